/*
 * Declares UI enums for anchoring, layout flow, fades, fonts, credits and presentation steps. Also
 * declares a struct for a named anchor location and a callback that receives a canvas pixel
 * buffer.
 */
using Microsoft.Xna.Framework;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Pairs a name with a position. As a struct it is copied on assignment, so edits to a copy
	/// don't change the stored value.
	/// </summary>
	public struct AnchorPoint
	{
		public string Name;
		public Vector2 Location;
	}

	public enum AnchorPosition
	{
		Top = 0,
		Right = 1,
		Bottom = 2,
		Left = 3
	}

	public enum CollectionChange
	{
		Added = 0,
		Removed = 1
	}

	public enum ControlFlow
	{
		Horizontal = 0,
		Vertical = 1
	}

	public enum ControlLayout
	{
		Portrait = 0,
		Landscape = 1
	}

	public enum CreditType
	{
		Text = 0,
		Image = 1,
		Spacer = 2
	}

	public enum DirectionFlow
	{
		TopDown = 0,
		DownTop = 1,
		LeftRight = 2,
		RightLeft = 3
	}

	public enum FadeFrameState
	{
		In = 0,
		Out = 1
	}

	public enum FadeState
	{
		Still = 0,
		FadingIn = 1,
		FadingOut = 2
	}

	public enum FontStyle
	{
		Default = 0,
		Stroke = 1,
		Shadow = 2,
		Expanded = 3
	}

	public enum LeadearboardStyle
	{
		Default = 0,
		Classic = 1,
		Compact = 2
	}

	public delegate void NativeCanvasRenderDelegate(Color[] renderBuffer);

	public enum PresentationState
	{
		Begin = 0,
		ZoomingIn = 1,
		Paused = 2,
		Sliding = 3,
		ZoomingOut = 4,
		Ended = 5
	}
}
