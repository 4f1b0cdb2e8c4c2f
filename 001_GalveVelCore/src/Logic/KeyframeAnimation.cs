/*
 * Plays keyframe animations built from a KeyframeAnimationDescriptor, where each animation is a
 * pair of frames (start and end) and the current pose blends matching pieces of the two by an
 * eased fraction of age over duration. Setting the descriptor copies its frames and selects
 * animation 0; Update then advances the age each tick, bouncing looping animations back and forth.
 * Switching animations with interpolation appends a snapshot of the current pose to the frame list
 * and plays a linear "Transition" from it to the target's start frame. Update swaps in the target
 * and drops the snapshot when that transition ends. Draw renders every piece with its own texture,
 * tint, flip and rotation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Core.Logic
{
	public class KeyframeAnimation
	{
		KeyframeAnimationDescriptor _animationDescriptor;

		#region Runtime variables

		/// <summary>
		/// Starts as a copy of the descriptor's frames, so snapshots appended here never change the
		/// descriptor's list; entries past the descriptor's frame count are transition snapshots.
		/// </summary>
		List<Frame> _frames;
		SingleAnimation _currAnimation;
		/// <summary>
		/// Direction flag: looping animations play forward, then backward, instead of wrapping.
		/// </summary>
		bool _revertingAnimation;
		/// <summary>
		/// Seconds into the current animation, clamped by Update to [0, Duration]; drives
		/// GetModulatedT. Unlike _currentAnimationAge, it stops at the ends and bounces on loops.
		/// </summary>
		float _animationAge;
		bool _isOver;
		bool _pause;
		bool _isLoopOver;
		/// <summary>
		/// Non-null only while a "Transition" plays; the animation to switch to once it ends.
		/// </summary>
		SingleAnimation _targetAnimation;
		float _opaqueness;
		float _currentAnimationAge;
		/// <summary>
		/// Default 0.5 s, used for transitions unless the target has FastTransition, which uses 0.1
		/// s.
		/// </summary>
		float _transitionDuration;

		float _speed;
		public float Speed
		{
			get { return _speed; }
			set { _speed = value; }
		}

		#endregion
		
		#region Properties

		public float TransitionDuration
		{
			get { return _transitionDuration; }
			set { _transitionDuration = value; }
		}


		public bool Pause {
			get { return _pause; }
			set { _pause = value; }
		}

		RectangleF _rectangle;
		/// <summary>
		/// Origin and Size come from _rectangle, recomputed by SetAnimation unless it returns
		/// early.
		/// </summary>
		public Vector2 Origin {
			get { return new Vector2 (_rectangle.X, _rectangle.Y); }
		}

		public Vector2 Size {
			get { return new Vector2 (_rectangle.Width, _rectangle.Height); }
		}

		public float Width {
			get { return Size.X; }
		}

		public float Height {
			get { return Size.Y; }
		}

		public float Opaqueness {
			get { return _opaqueness; }
			set { _opaqueness = value; }
		}

		public KeyframeAnimationDescriptor AnimationDescriptor {
			get { return _animationDescriptor;}
			set { 
				// Takes a fresh copy of the frames and asks for animation 0 with interpolation
				// off; with no animations, SetAnimation(int) returns null and the current
				// animation is left as it was.
				_animationDescriptor = value;
				_frames = new List<Frame>(_animationDescriptor.Frames);
				SetAnimation(0, false); 
			}
		}

		public string CurrentAnimationName {
			get { return CurrentAnimation.Name; }
		}

		public bool IsOver {
			get { return _isOver; }
		}

		public bool IsLoopOver {
			get { return _isLoopOver; }
		}

		/// <summary>
		/// During a transition this returns the target, so callers see the animation being moved
		/// to, not "Transition".
		/// </summary>
		public SingleAnimation CurrentAnimation {
			get { 
				if(_targetAnimation != null)
					return _targetAnimation;
				return _currAnimation; 
			}
		}

		public float CurrentAnimationAge
		{
			get { return _currentAnimationAge; }
			set { _currentAnimationAge = value; }
		}

		#endregion

		#region Constructors

		public KeyframeAnimation()
		{
			_transitionDuration = 0.5f;
			_isLoopOver = false;
			_currentAnimationAge = 0;
			_opaqueness = 1;
			_animationDescriptor = new KeyframeAnimationDescriptor();
			_speed = 1;
		}

		#endregion

		#region Public methods

		public IEnumerable<FrameElement> GetAnimationData()
		{
			// One scratch element is interpolated per piece and a new FrameElement is built from
			// it to be yielded. The iterator runs lazily, so the pose reflects the animation state
			// at enumeration time.
			var element = new FrameElement();

			if(_currAnimation == null || _animationDescriptor.SpritesEffects.Count <= 0)
				yield break;

			Frame f0 = _frames[_currAnimation.StartFrame];
			Frame f1 = _frames[_currAnimation.EndFrame];

			int count = f0.Elements.Count;
			for(int i = 0; i < count; ++i)
			{
				FrameElement e0 = f0.Elements[i];
				FrameElement e1 = f1.Elements[i];

				element.Interpolate(e0, e1, GetModulatedT());

				yield return new FrameElement(element);
			}
		}

		public SingleAnimation SetAnimation(int animationIdx, bool interpolateAnimations = true)
		{
			// An out-of-range index returns null and changes nothing.
			if (animationIdx >= 0 && animationIdx < _animationDescriptor.Animations.Count) {
				SingleAnimation animation = _animationDescriptor.GetAnimation (animationIdx);
				return SetAnimation(animation, interpolateAnimations);
			}
			return null;
		}

		public SingleAnimation SetAnimation(string name, bool interpolateAnimations = true)
		{

			// An unknown name leaves the current animation. SingleOrDefault throws if two
			// animations share the name.
			var animation = _animationDescriptor.Animations.SingleOrDefault (a => a.Name == name);
			if (animation == null)
				return _currAnimation;
			return SetAnimation (_animationDescriptor.Animations.SingleOrDefault (a => a.Name == name), interpolateAnimations);
		}

		public SingleAnimation SetAnimation(SingleAnimation targetAnimation, bool interpolateAnimation = true)
		{
			// Asking for the playing animation or the pending target is a no-op returning
			// _currAnimation, which is "Transition" while one plays.
			if (_currAnimation != null) {
				if (_currAnimation.Name == targetAnimation.Name || (_targetAnimation != null && _targetAnimation.Name == targetAnimation.Name))
					return _currAnimation;
			}

			_currentAnimationAge = 0;


			bool start = false;

			// Switch instantly when nothing is playing or interpolation is off.
			if(_currAnimation == null || !interpolateAnimation)
			{
				_currAnimation = targetAnimation;
				_targetAnimation = null;
				start = true;
			}
			else if(_currAnimation.Name != targetAnimation.Name)
			{
				// Captures the pose shown right now as a new frame, so the transition starts from
				// it even if an earlier transition was interrupted midway.
				Frame f0 = _frames[_currAnimation.StartFrame];
				Frame f1 = _frames[_currAnimation.EndFrame];

				Frame f = new Frame(f0, f1, GetModulatedT());

				// Trims older snapshots so at most one exists. Example: 10 descriptor frames and
				// an interrupted transition leave 11 entries; index 10 is removed, and the new
				// snapshot takes index 10.
				for(int i = _frames.Count - 1; i >= _animationDescriptor.Frames.Count; i--)
					_frames.RemoveAt(i);
				_frames.Add(f);

				// Runs from the snapshot (the last index) to the target's first frame with linear
				// easing.
				_currAnimation = new SingleAnimation 
					(
						"Transition", 
						_frames.Count - 1, targetAnimation.StartFrame, 
						targetAnimation.FastTransition ? 0.1f : _transitionDuration, false, 
						AnimationTransition.Linear, false
				);

				_targetAnimation = targetAnimation;
			}

			ResetAnimation();

			_rectangle = ComputeRectangle();

			// A directly started animation begins at a random point within its first 80 percent.
			if(start)
			{
				_animationAge = Helpers.Randomizer.RandomFloat(0, _currAnimation.Duration*0.8f);
			}

			return _currAnimation;
		}

		/// <summary>
		/// Position is the origin of the graphical object rotation
		/// </summary>
		public void Draw (SpriteBatch spriteBatch, Vector2 position, Vector2 scale, float renderDepth, bool flipped, float angle, int selectedPiece, Color color, Color[] piecesColors)
		{

			// Each piece blends its start and end elements, then is mirrored, scaled, rotated
			// about position and drawn just in front of renderDepth, offset by its index.
			FrameElement f = new FrameElement();

			if(_currAnimation != null && _animationDescriptor.SpritesEffects.Count > 0)
			{
					// Frame indices can exceed the list, e.g. after DescriptorUpdated or
					// ForceFrame, so drawing stops.
					if(_currAnimation.StartFrame >= _frames.Count || _currAnimation.EndFrame >= _frames.Count)
						return;
					Frame f0 = _frames[_currAnimation.StartFrame];
					Frame f1 = _frames[_currAnimation.EndFrame];

					int count = f0.Elements.Count;
					for(int i = 0; i < count; ++i)
					{
						FrameElement e0 = f0.Elements[i];
						FrameElement e1 = f1.Elements[i];

						f.Interpolate(e0, e1, GetModulatedT());

						XTexture2D texture = null;
						// Textures come from the descriptor if present, else from the resource
						// lookup by sprite name. A missing texture returns and skips every
						// remaining piece.
						if(_animationDescriptor.Textures != null)
						{
							texture = _animationDescriptor.Textures[i];
						}
						else
						{
							texture = GameContext.Current.Resources.GetXTexture(_animationDescriptor.SpritesName[i]);
						}

						if(texture == null)
							return;

						Color c = color;

						// Per-channel multiply, e.g. R 200 with piece R 128 gives 200*128/255 ≈
						// 100.4, stored as 100.
						if(piecesColors != null)
						{
							c.R = (byte)(c.R * piecesColors[i].R / 255f);
							c.G = (byte)(c.G * piecesColors[i].G / 255f);
							c.B = (byte)(c.B * piecesColors[i].B / 255f);
							c.A = (byte)(c.A * piecesColors[i].A / 255f);
						}
						// A selection overrides piece tints: the selected piece gets the plain
						// color and the others it at half strength.
						if(selectedPiece != -1)
						{
							c = i == selectedPiece ? color : color * 0.5f;
						}

						SpriteEffects effect = _animationDescriptor.SpritesEffects[i];
						// Flipping toggles: FlipHorizontally becomes None, and any other effect
						// becomes FlipHorizontally.
						if(flipped)
							effect = effect == SpriteEffects.FlipHorizontally ? SpriteEffects.None : SpriteEffects.FlipHorizontally;

						// The piece offset is mirrored in X when flipped, rotated by angle, then
						// moved to position; the piece angle is negated when flipped to match.
						Vector2 position2 = f.Position * scale * (flipped ? new Vector2 (-1, 1) : new Vector2 (1, 1));
						position2 = Helpers.MathCommon.Rotate2DVector (position2, angle) + position;

						float z = LayerDepth.GetAdjacentZ(renderDepth, AdjacentDepth.Front, i);				
						spriteBatch.Draw
							(
								texture.Texture2D,
								position2,
								texture.Rectangle,
								c * _opaqueness,
								f.Angle * (flipped ? -1 : 1) + angle,
								texture.Center,
								f.Scale * scale,
								effect,
								z
							);
					}
			}
		}

		/// <summary>
		/// Position is the middle of the graphical object
		/// </summary>
		public void Draw (SpriteBatch spriteBatch, Vector2 position, Vector2 scale, float renderDepth, bool flipped = false, float angle = 0, int selectedPiece = -1)
		{
			Draw (spriteBatch, position, scale, renderDepth, flipped, angle, selectedPiece, Color.White, null);
		}

		/// <summary>
		/// Position is the middle of the graphical object
		/// </summary>
		public void Draw (SpriteBatch spriteBatch, Vector2 position, Vector2 scale, float renderDepth, bool flipped, float angle, Color color, Color[] piecesColors = null)
		{
			Draw (spriteBatch, position, scale, renderDepth, flipped, angle, -1, color, piecesColors);
		}

		/// <summary>
		/// Position is the middle of the graphical object
		/// </summary>
		public void Draw(SpriteBatch spriteBatch, Vector2 position, Vector2 scale, float angle, Camera camera, float renderDepth, bool flipped = false, float parallaxValue = 1)
		{
			// The camera adjusts position, angle and a scale factor starting at 1, which
			// multiplies scale.
			float s = 1f;
			camera.Transform(ref position, ref s, ref angle, parallaxValue);
			this.Draw(spriteBatch, position, scale * s, renderDepth, flipped, angle);
		}

		/// <summary>
		/// Notifies the animation the amount of time passed in a single frame update
		/// </summary>
		/// <param name="gameTime">Game time.</param>
		public void Update(GameTime gameTime)
		{
			// _currentAnimationAge grows even with no animation or a static one.
			float ds = (float)gameTime.ElapsedGameTime.TotalSeconds * _speed;

			_currentAnimationAge += ds;

			// A negative Duration marks a static animation, as in ForceFrame, whose age never
			// advances.
			if(_currAnimation == null || _currAnimation.Duration < 0)
				return;

			// Pause is ignored during "Transition", so transitions still finish.
			bool pause = _currAnimation.Name != "Transition" && _pause;
			if(!_isOver && !pause)
				_animationAge +=  ds * (_revertingAnimation ? -1 : 1);

			if(_animationAge > _currAnimation.Duration || _animationAge < 0)
			{
				// Example: Duration 1, age 0.95, step 0.1 gives 1.05, clamped to 1.
				_animationAge = MathHelper.Clamp(_animationAge, 0, _currAnimation.Duration);

				// A loop reverses direction at each end; _isLoopOver stays true until reset or a
				// non-looping end.
				if(_currAnimation.Loop)
				{
					_isLoopOver = true;
					_revertingAnimation = !_revertingAnimation;
					return;
				}

				_isLoopOver = false;

				if(_targetAnimation != null)
				{
					// The target starts at age 0, without the random offset of a direct start.
					_animationAge = 0;
					_currAnimation = _targetAnimation;
					_targetAnimation = null;
					_revertingAnimation = false;
					// The finished transition's snapshot frame, if still present, is the last
					// entry, so removing it leaves only the descriptor frames.
					if(_frames.Count > _animationDescriptor.Frames.Count)
						_frames.RemoveAt(_frames.Count - 1);
					return;
				}
				// A finished non-looping animation holds its end pose and stops advancing.
				_isOver = true;
			}
		}

		#endregion

		#region Utility methods

		public Vector2 GetPieceOffset(int pieceIndex, bool fromCenter = false)
		{
			Frame f0 = _frames[_currAnimation.StartFrame];
			Frame f1 = _frames[_currAnimation.EndFrame];

			FrameElement e0 = f0[pieceIndex];
			FrameElement e1 = f1[pieceIndex];
			
			// With fromCenter, the blended position; without it, only the displacement from the
			// start frame.
			if(fromCenter)
				return e0.Position + (e1.Position - e0.Position) * GetModulatedT();	
			
			return (e1.Position - e0.Position) * GetModulatedT();	
		}

		public Vector2 GetPieceScale(int pieceIndex)
		{
			Frame f0 = _frames[_currAnimation.StartFrame];
			Frame f1 = _frames[_currAnimation.EndFrame];

			FrameElement e0 = f0[pieceIndex];
			FrameElement e1 = f1[pieceIndex];

			return e0.Scale + (e1.Scale - e0.Scale) * GetModulatedT();		
		}

		public float GetPieceAngle(int pieceIndex)
		{
			Frame f0 = _frames[_currAnimation.StartFrame];
			Frame f1 = _frames[_currAnimation.EndFrame];

			FrameElement e0 = f0[pieceIndex];
			FrameElement e1 = f1[pieceIndex];

			return e0.Angle + (e1.Angle - e0.Angle) * GetModulatedT();
		}

		/// <summary>
		/// Maps t = age/duration (in [0,1] after Update's clamp) through the easing curve. At t =
		/// 0.5: Linear 0.5, FastEnd 0.25, FastBegin ≈0.707, Sinusoidal 0.5, Sinusoidal2 0.25, Bow
		/// −0.0625. An unlisted transition yields 0.
		/// </summary>
		public float GetModulatedT()
		{
			float t = _animationAge/_currAnimation.Duration;
			float modt = 0;

			float b = 1.5f; // elasticity

			switch (_currAnimation.AnimationTransition)
			{
				case AnimationTransition.Linear:
					modt = t;
					break;
				case AnimationTransition.FastEnd:
					modt = (float)Math.Pow(t, 2);
					break;
				case AnimationTransition.FastBegin:
					modt = (float)Math.Pow(t, 0.5);
					break;
				case AnimationTransition.Sinusoidal:
					modt = (float)(Math.Sin(-MathHelper.PiOver2 + t * MathHelper.Pi) + 1) / 2;
					break;
				case AnimationTransition.Sinusoidal2:
					modt = (float)(Math.Sin(-MathHelper.PiOver2 + t * MathHelper.Pi) + 1) / 2;
					modt *= modt;
					break;
				case AnimationTransition.HoldBegin:
					// HoldBegin stays at 0 for the first half, then rises along a half sine wave
					// to 1 at t = 1.
					if(t < 0.5) 
						modt = 0;
					else         
						modt = (float)(Math.Sin(-MathHelper.PiOver2 + (t-0.5) * 2 * MathHelper.Pi) + 1) / 2;
					break;
				case AnimationTransition.HoldEnd:
					// HoldEnd rises to 1 at t = 0.25, is back at 0 by t = 0.5 and stays there.
					if(t > 0.5) 
						modt = 0;
					else  
						modt = (float)(Math.Sin(-MathHelper.PiOver2 + t * 2 * MathHelper.Pi * 2) + 1) / 2;
					break;
				case AnimationTransition.Bow:
					modt = (float)(Math.Pow(t, 2) * ((b + 1) * t - b));
					break;
				case AnimationTransition.Elastic:
					// Ends at 2^0·cos(10π) = 1; InverseElastic below ends at 0.
					modt = (float)(Math.Pow(2, 10 * (t - 1)) * Math.Cos(20 * Math.PI * b / 3 * t));
					break;
				case AnimationTransition.InverseElastic:
					modt = (float)(1-Math.Pow(2, 10 * (t - 1)) * Math.Cos(20 * Math.PI * b / 3 * t));
					break;
			}

			return modt;
		}

		public void DescriptorUpdated()
		{
			// Drops any transition snapshot; the current animation and its indices are left
			// untouched.
			_frames = new List<Frame>(_animationDescriptor.Frames);
		}

		#endregion

		#region Utility methods

		/// <summary>
		/// Bounding box of the first descriptor frame: each piece spans its texture Center times
		/// scale on both sides of its position; pieces whose texture the resources lookup cannot
		/// find are skipped.
		/// </summary>
		RectangleF ComputeRectangle()
		{
			if(AnimationDescriptor == null || AnimationDescriptor.Frames == null)
				return RectangleF.Empty;

			Vector2 min = new Vector2(float.MaxValue);
			Vector2 max = new Vector2(float.MinValue);

			var i = 0;

			foreach(var e in AnimationDescriptor.Frames[0].Elements)
			{
				var t = GameContext.Current.Resources.GetXTexture(AnimationDescriptor.SpritesName[i++]);
				
				if(t == null)
					continue;

				var t1 = e.Position - t.Center * e.Scale;
				var t2 = e.Position + t.Center * e.Scale;

				min.X = Math.Min(t1.X, min.X);
				min.Y = Math.Min(t1.Y, min.Y);

				max.X = Math.Max(t2.X, max.X);
				max.Y = Math.Max(t2.Y, max.Y);
			}

			var s = max - min;
			return new RectangleF(min.X, min.Y, s.X, s.Y);
		}

		public void ForceFrame(int frameIdx)
		{
			// Start and end are the same frame, so the pose is that frame for any t, and Duration
			// −1 keeps Update from advancing it.
			_currAnimation = new SingleAnimation ("DummyAnimation", frameIdx, frameIdx, -1);
			ResetAnimation();
		}

		public void ResetAnimation()
		{
			// Clears both end flags and the direction and restarts the age; _currentAnimationAge
			// is left alone.
			_isLoopOver = false;
			_isOver = false;
			_animationAge = 0;
			_revertingAnimation = false;
		}

		#endregion
	}
}
