/*
 * Draws a keyframe animation as a control sized from the animation's first frame. Setting
 * Animation loads the descriptor, and AdjustSizeByImage measures frame 0's bounding box and moves
 * the rectangle to the origin. AnimationScaleXY then resizes the rectangle against that measured
 * size. Update advances the animation before the base update. Draw places the animation at the
 * rectangle center, shifted by the center offset scaled per axis.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core.Logic;
using GalveVel.Core.Helpers;

namespace GalveVel.Core.UI
{
	public class AnimatedFrame : GameControl
	{
		#region Private Fields

		private string _animationFileName;
		private KeyframeAnimation _renderer;
		private Vector2 _innerCenter;
		private Vector2 _innerSize;
		/// <summary>
		/// Offset from the measured box center to the animation origin, unscaled; Draw multiplies
		/// it per axis by AnimationScaleXY.
		/// </summary>
		private Vector2 _animationCenterOffset;
		private bool _flipped;

		#endregion

		#region Construction

        public AnimatedFrame()
            : base()
        {
			_renderer = new KeyframeAnimation();
			_flipped = false;
        }

		#endregion
		
		#region Public Properties

		public String Animation
		{
			get { return _animationFileName; }
			set
			{
				// Blank names are ignored; a name with no descriptor clears the animation and
				// skips resizing.
				if (!string.IsNullOrWhiteSpace(value))
				{
					_animationFileName = value;
                    _renderer.AnimationDescriptor = GameContext.Current.Resources.GetResource<KeyframeAnimationDescriptor>(value);

                    if (_renderer.AnimationDescriptor != null)
                        this.AdjustSizeByImage();
                }
			}
		}

		public float AnimationScale
		{
			// Reads only the X axis, unlike AnimatedButton, which averages both axes; setting it
			// applies the same value to both axes.
			get { return this.AnimationScaleXY.X; }
			set { this.AnimationScaleXY = new Vector2(value); }
		}

		public Vector2 AnimationScaleXY
        {
			get 
			{
				Vector2 rect = new Vector2(_rectangle.Width, _rectangle.Height);
				// The measured size must be set by AdjustSizeByImage first; a 100x50 rectangle
				// over a 50x50 measured size reads as (2, 1).
				return rect / _innerSize;
			}
			set
			{
				// Keeps the rectangle centered while its size becomes the measured size times the
				// scale.
				Vector2 center = _rectangle.Center;
                Vector2 newSize = (_innerSize * value);
				Vector2 newPosition = center - newSize * 0.5f;

				_rectangle.X = newPosition.X;
                _rectangle.Y = newPosition.Y;
                _rectangle.Width = newSize.X;
                _rectangle.Height = newSize.Y;
			}
		}

		public String CurrentAnimationName
		{
			get { return _renderer.CurrentAnimationName; }
		}

		public bool IsOver
		{
			get { return _renderer.IsOver; }
		}

		public bool Flipped
		{
			get { return _flipped; }
			set { _flipped = value; }
		}

		public KeyframeAnimation KeyframeAnimation
		{
			get { return _renderer; }
		}

		#endregion
		
		#region Public Methods

		protected override RectangleF GetActivableArea()
		{
			// Reports an empty activable area for this control.
			return RectangleF.Empty;
		}
		
		public override void Update(GameTime gameTime)
		{
			if(_renderer.AnimationDescriptor != null)
				_renderer.Update(gameTime);

			base.Update(gameTime);
		}

		public override void Draw(GameTime gameTime)
        {
			base.Draw(gameTime);
		
			SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
			RectangleF absRect = GetRectangle();
			
            // Update trasparency for the animation
            _renderer.Opaqueness = Trasparency;
            // Unlike AnimatedButton, the offset is neither rotated nor multiplied by a grow
            // factor, and the depth is the control's own render depth; the angle still goes to the
            // renderer.
            if (_renderer != null)
			{
				// The new position of the animation becomes the coordinates of the center of the control + the center offset
				Vector2 animationPosition = GameUI.ToAbsolute(absRect.Center + _animationCenterOffset*this.AnimationScaleXY);
				// Do the drawing
                if (_renderer.AnimationDescriptor != null)
                    _renderer.Draw(spriteBatch, animationPosition, GameUI.ToAbsolute(this.AnimationScaleXY), _renderDepth, _flipped, _angle);
			}
		}
		
		public override void AdjustSizeByImage(float scale = 1, float maxWidth = Single.MaxValue, float maxHeight = Single.MaxValue)
		{
            if (_renderer != null && _renderer.AnimationDescriptor != null && _renderer.AnimationDescriptor.Frames != null)
            {
                Vector2 min = new Vector2(float.MaxValue);
                Vector2 max = new Vector2(float.MinValue);

                int i = 0;
                // Same bounding-box pass as AnimatedButton: frame 0 elements are matched to
                // SpritesName in order, and a missing sprite is skipped after the index advances.
                foreach (var item in _renderer.AnimationDescriptor.Frames[0].Elements)
                {
                    var sprite = GameContext.Current.Resources.GetXTexture(_renderer.AnimationDescriptor.SpritesName[i++]);
                    if (sprite == null)
                        continue;

					Vector2 itemMin = item.Position - sprite.Center * item.Scale;
					Vector2 itemMax = item.Position + sprite.Center * item.Scale;

					min.X = Math.Min(itemMin.X, min.X);
					min.Y = Math.Min(itemMin.Y, min.Y);
					max.X = Math.Max(itemMax.X, max.X);
					max.Y = Math.Max(itemMax.Y, max.Y);
                }

				_innerCenter = -min;
				_innerSize = max - min;
				_animationCenterOffset = _innerCenter - _innerSize * 0.5f;

				// The rectangle is placed at (0,0), so any earlier position is lost whenever
				// Animation is set.
				_rectangle = new RectangleF
				(
                    0,
                    0,
                    _innerSize.X * scale, 
                    _innerSize.Y * scale
				);

                return;
            }

			base.AdjustSizeByImage(scale);
		}

		#endregion
	}
}
