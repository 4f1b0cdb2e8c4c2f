/*
 * Declares the enums and the tweening delegate that game logic uses for animation, collision
 * surfaces, movement, positioning, scoring backends, scrolling and zooming. ScrollType and
 * ZoomType are bit flags, so several input sources can be combined in one value.
 */
using System;

namespace GalveVel.Core.Logic
{
	public enum AnimationState
	{
		Looping = 0,
		Advancing = 1,
		Ended = 2,
		Paused = 3
	}

	public enum AnimationTransition
	{
		Linear = 0,
		Sinusoidal = 1,
		Sinusoidal2 = 2,
		FastEnd = 3,
		FastBegin = 4,
		HoldBegin = 5,
		HoldEnd = 6,
		Bow = 7,
		Elastic = 8,
		InverseElastic = 9
	}

	public enum BoundingSurface
	{
		None = 0,
		AABB = 1,
		RoundedAABB = 2,
		RoundedAABB_low = 3,
		Circle = 4,
		Ellipse = 5,
		Capsule = 6
	}

	public enum DistanceCriterion
	{
		Edge = 0,
		Center = 1
	}

	public enum EntityMovement
	{
		RotateLeft = 0,
		RotateRight = 1,
		MoveTo = 2,
		MoveForward = 3,
		MoveBackward = 4,
		MoveUp = 5,
		MoveDown = 6
	}

	public enum ParticleSystemMode
	{
		CameraCoordinates = 0,
		ScreenCoordinates = 1
	}

	public enum PositionType
	{
		Default = 0,
		World = 1,
		Centered = 2,
		CenteredTop = 3,
		CenteredX = 4,
		CenteredAndVertical = 5,
		Assigned = 6
	}

	public enum ScoringPlatform
	{
		NotConfigured = 0,
		Scoreoid = 1,
		GameCenter = 2,
		GooglePlay = 3,
		Custom = 4
	}

	[Flags]
	public enum ScrollType
	{
		/// <summary>
		/// Each member is a distinct bit, so KeyboardScroll | TouchScroll gives 10 and each part
		/// can be tested with HasFlag.
		/// </summary>
		NoScroll = 1,
		KeyboardScroll = 2,
		MouseScroll = 4,
		TouchScroll = 8,
		AccelerometerScroll = 16,
		ScriptedScroll = 32,
		AutoScroll = 64
	}

	/// <summary>
	/// Takes the elapsed time, start value, total change and duration as parameters, in that order.
	/// </summary>
	public delegate float TweeningFunction(float timeElapsed, float start, float change, float duration);

	public enum WindowBoundary
	{
		None = 0,
		Left = 1,
		Right = 2,
		Lower = 3,
		Upper = 4
	}

	[Flags]
	public enum ZoomType
	{
		NoZoom = 1,
		MouseZoom = 4,
		TouchZoom = 8,
		ScriptedZoom = 16
	}
}
