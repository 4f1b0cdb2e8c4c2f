/*
 * Shows a keyframe animation as the face of a button and sizes the button from the animation's
 * first frame. Setting Animation loads the descriptor through the game resources. When a
 * descriptor is found, AdjustSizeByImage measures that frame's bounding box into _innerSize and
 * _animationCenterOffset, and the scale properties then resize the control rectangle against that
 * measured size. Each Update advances the animation and, while IsPushing is set, shrinks the
 * button when pressed and grows it back when released. Draw places the animation at the control
 * center, moved by the scaled and rotated center offset and tinted by AnimationColor and per-piece
 * colors.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core.Logic;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;

namespace GalveVel.Core.UI
{
	public class AnimatedButton : Button
	{
		#region Private Fields

		private string _animationFileName;
		private KeyframeAnimation _renderer;
        private bool _isPushing;
		/// <summary>
		/// Extra factor applied only to the drawn animation size in Draw, never to the control
		/// rectangle; it starts at 1.
		/// </summary>
		private float _animationRescale;
		private Vector2 _innerCenter;
		/// <summary>
		/// Unscaled size of the first frame's bounding box, written only by AdjustSizeByImage; the
		/// scale properties divide and multiply by it.
		/// </summary>
		private Vector2 _innerSize;
		/// <summary>
		/// Distance from the bounding box center to the animation origin, in unscaled units.
		/// </summary>
		private Vector2 _animationCenterOffset;
        private bool _flipped;
        private Color _animationColor;
        /// <summary>
        /// Per-sprite tint colors; this stays null until PiecesColors is first read, and Draw
        /// passes the field as it stands.
        /// </summary>
        private Color[] _piecesColors;

        #endregion

        #region Construction

        public AnimatedButton()
            : base()
        {
            _animationRescale = 1;

            _renderer = new KeyframeAnimation();
            _flipped = false;
            _animationColor = Color.White;
            _isPushing = false;
        }

        #endregion

        #region Public Properties

        public bool IsPushing
        {
            get { return _isPushing; }
            set { _isPushing = value; }
        }

        public Color AnimationColor
        {
            get { return _animationColor; }
            set { _animationColor = value; }
        }

        public Color[] PiecesColors
        {
            get
            {
                if(_piecesColors == null)
                {
                    // Needs an animation descriptor to be set already; it makes one entry per
                    // sprite name, all white.
                    _piecesColors = new Color[_renderer.AnimationDescriptor.SpritesName.Count];
                    for (int i = 0; i < _piecesColors.Length; i++)
                        _piecesColors[i] = Color.White;
                }

                return _piecesColors;
            }
        }

        public String Animation
        {
            get { return _animationFileName; }
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    _animationFileName = value;
                    // Blank names are ignored and keep the current animation; a name that resolves
                    // to no descriptor leaves the descriptor null and skips resizing.
                    _renderer.AnimationDescriptor = GameContext.Current.Resources.GetResource<KeyframeAnimationDescriptor>(value);

                    if(_renderer.AnimationDescriptor != null)
                        this.AdjustSizeByImage();
                }
            }
        }

        public float AnimationRescale
        {
            get { return _animationRescale; }
            set { _animationRescale = value; }
        }

        public float AnimationScale
        {
            // Average of the two axes, so a scale of 2 by 1 reads as 1.5.
            get { return (AnimationScaleXY.X + AnimationScaleXY.Y) * 0.5f; }
            set { AnimationScaleXY = new Vector2(value); }
        }

        public Vector2 AnimationScaleXY
        {
            get 
            {
                Vector2 rect = new Vector2(_rectangle.Width, _rectangle.Height);
                // Control size over measured size: an 80x40 rectangle over an inner size of 40x40
                // gives (2, 1).
                return rect / _innerSize;
            }
            set
            {
                // Resizes around the current center: with inner size 40x40 and scale 2, a
                // rectangle centered at (100,100) becomes 80x80 with its corner at (60,60).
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

        public Vector2 AnimationCenterOffset
        {
            get { return _animationCenterOffset; }
        }

        #endregion

        #region Public Methods

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            
			// These requests are made on every Update while pushing is on: pressed scales 1 to
			// 0.95, and released scales 0.95 back to 1, both over 90.
			if(_isPushing)
			{
				if(_isPressed)
					this.AnimateShrink(1, 0.95f, 90);
				else
					this.AnimateGrow(0.95f, 1, 90);
			}

            // Without a descriptor the animation is not advanced.
            if(_renderer.AnimationDescriptor != null)
			    _renderer.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
			base.Draw(gameTime);
		
            SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
			RectangleF absRect = GetRectangle();
			
            // Update trasparency for the animation
            _renderer.Opaqueness = Trasparency;
            // The drawn scale combines AnimationScale, the push animation's _grow factor and
            // AnimationRescale. The center offset uses the same scale without AnimationRescale and
            // then turns with the control angle, so the animation stays anchored to its own origin
            // as the button grows or rotates.
            if (_renderer != null && IsVisible)
            {
                // Calculate the position of the renderer, the center of the animation is moved by the center offset
				Vector2 offset = _animationCenterOffset * this.AnimationScale * _grow;
                // Apply rotation to center offset
                offset = MathCommon.Rotate2DVector(offset, _angle);
                // The new position of the animation becomes the coordinates of the center of the control + the center offset
				Vector2 animationPosition = GameUI.ToAbsolute(absRect.Center + offset);
                // Do the drawing
                if (_renderer.AnimationDescriptor != null)
                    _renderer.Draw(spriteBatch, animationPosition, GameUI.ToAbsolute(_animationRescale * new Vector2(this.AnimationScale) * _grow), LayerDepth.GetAdjacentZ(_renderDepth, AdjacentDepth.Front, 3), _flipped, _angle, _animationColor, _piecesColors);
            }
        }

        public override void AdjustSizeByImage(float scale = 1, float maxWidth = Single.MaxValue, float maxHeight = Single.MaxValue)
        {
            // Measures frame 0 only. Each element's box spans its position plus or minus the
            // sprite center times its scale, and elements are matched to SpritesName by order.
            // Elements whose sprite is missing still advance the index but add nothing to the box.
            if (_renderer != null && _renderer.AnimationDescriptor != null && _renderer.AnimationDescriptor.Frames != null)
            {
                Vector2 min = new Vector2(float.MaxValue);
                Vector2 max = new Vector2(float.MinValue);

                int i = 0;
                foreach (var item in _renderer.AnimationDescriptor.Frames[0].Elements)
                {
                    var sprite = GameContext.Current.Resources.GetXTexture(_renderer.AnimationDescriptor.SpritesName[i]);
                    i++;
                    if (sprite == null)
                        continue;

					Vector2 itemMin = item.Position - sprite.Center * item.Scale;
                    Vector2 itemMax = item.Position + sprite.Center * item.Scale;

					min.X = Math.Min(itemMin.X, min.X);
					min.Y = Math.Min(itemMin.Y, min.Y);
                    max.X = Math.Max(itemMax.X, max.X);
                    max.Y = Math.Max(itemMax.Y, max.Y);
                }

                // Example: min (-10,-20) and max (30,20) give inner center (10,20), center offset
                // (10,20) - (20,20) = (-10,0) and inner size (40,40).
                _innerCenter = -min;
                _animationCenterOffset = _innerCenter - (max - min) * 0.5f;
                _innerSize = max - min;

                // The top-left corner is kept, and the size becomes the measured size times scale.
                _rectangle = new RectangleF(_rectangle.Left, _rectangle.Top, _innerSize.X * scale, _innerSize.Y * scale);

                return;
            }

            // Without an animation that has frames, sizing falls back to the base method, with
            // only scale passed on.
            base.AdjustSizeByImage(scale);
        }

		#endregion
	}
}
