/*
 * Declares rendering enums for depth ordering, sprite placement, particle blending and camera
 * motion. Also declares the ICamera contract, which converts positions between world, view and
 * viewport space with a parallax factor.
 */
using System;
using Microsoft.Xna.Framework;

namespace GalveVel.Core.Render
{
	public enum AdjacentDepth
	{
		Front = 0,
		Back = 1
	}

	/// <summary>
	/// Shares its name with GalveVel.Core.Media.CameraType, so code that imports both namespaces
	/// must qualify it.
	/// </summary>
	public enum CameraType
	{
		Instant = 0,
		Smooth = 1
	}

	public enum CoordSystem
	{
		World = 0,
		Clip = 1,
		Viewport = 2
	}

	[Flags]
	public enum DrawingMode
	{
		/// <summary>
		/// These are bit flags with Default as zero, so a combination such as Centered | TiledX
		/// equals 48.
		/// </summary>
		Default = 0,
		TopLeft = 1,
		TopCenter = 2,
		BottomCenter = 4,
		BottomLeft = 8,
		Centered = 16,
		TiledX = 32,
		TiledY = 64,
		Mirrored = 128,
		Sky = 256,
		Element = 1024,
		Sheet = 2048
	}

	public interface ICamera
	{
		void Transform(ref Vector2 position, ref float scale, ref float angle, float parallax = 1f);
		Vector2 FromWorldToView(Vector2 position, float parallax = 1f);
		Vector2 FromWorldToViewport(Vector2 position, float parallax = 1f);
		Vector2 FromViewportToWorld(Vector2 position, float parallax = 1f);
		float TransformScale(float scale);
	}

	public enum ParticleAlphaMode
	{
		Premultiplied = 0,
		NotPremultiplied = 1
	}

	public enum ParticlePosition
	{
		Back = 0,
		Front = 1,
		Aligned = 2
	}

	public enum ParticleScalingMethod
	{
		Fixed = 0,
		Increasing = 1,
		Decreasing = 2
	}

	public enum RenderDepthLevel
	{
		Farthest = 0,
		Farther = 1,
		Far = 2,
		Default = 3,
		Near = 4,
		Nearer = 5,
		Nearest = 6
	}

	public enum RenderDepthRange
	{
		NoRange = 0,
		FarScenario = 1,
		PlayableArea = 2,
		NearScenario = 3,
		Messages = 4,
		Debug = 5
	}
}
