/*
 * Serves as an image frame for a polygonal piece. The caller registers vertices in image pixel
 * coordinates, and the frame keeps their average as a centroid plus a small radius around it.
 * Mouse-over needs the cursor inside the polygon as well as the rectangle. ToRotate reports
 * whether a point falls in the circle around the centroid, which Draw shows as a grey disc until
 * the piece is marked on its spot. Both tests account for the frame's rotation about its half
 * size, so they follow the piece as it turns.
 */
namespace GalveVel.Kids.UI
{
	using System.Collections.Generic;
	using Microsoft.Xna.Framework;
	using Microsoft.Xna.Framework.Graphics;
	using Microsoft.Xna.Framework.Input;
	
	using GalveVel.Core;
	using GalveVel.Core.Render;
	using GalveVel.Core.UI;
	using GalveVel.Core.Helpers;

	public class TangramFrame : ImageFrame
    {
        #region Fields

		/// <summary>
		/// Vertices relative to the image source rectangle's origin, scaled with the frame by
		/// AdjustSizeByImage.
		/// </summary>
		protected List<Vector2> _points;
        protected Vector2 _centroid;
		protected float _innerRadius;
		protected bool _isOnSpot;

        #endregion

        #region Methods

        public TangramFrame() : base()
        {
            _points = new List<Vector2>();

            _imageColor = Color.White;
			_canBecomeActive = true;
            _isOnSpot = false;
        }

        #endregion

        #region Proprieties
        public bool IsOnSpot
        {
            get { return _isOnSpot; }
            set { _isOnSpot = value; }
        }

        public Vector2 Centroid
        {
            get{ return _centroid; }
        }
        #endregion

        #region Methods

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            if(!_isOnSpot)
            {
                GameContext.Current.SpriteBatch.DrawCircle(GameUI.ToAbsolute(
                MathCommon.Rotate2DVector(_centroid, _angle, HalfSize.ToVector2()) + GetRectangle().Location),
                GameUI.ToAbsolute(_innerRadius), Color.LightGray * 0.7f,
                LayerDepth.GetAdjacentZ(_renderDepth, -3.0f));
            }
        }

        /// <summary>
        /// Adjust the size of the component by image_size * scale
        /// </summary>
        /// <param name="scale">How much you want increase the size of the component image_size * scale</param>
        /// <param name="maxWidth">Max width of the component</param>
        /// <param name="maxHeight">Max height of the component</param>
        public override void AdjustSizeByImage(float scale = 1.0f, float maxWidth = float.MaxValue, float maxHeight = float.MaxValue)
        {
            // The width and height limits are not forwarded, so the frame always grows by exactly
            // the scale and stays in step with its points.
            base.AdjustSizeByImage(scale, float.MaxValue, float.MaxValue);

			// Only points added so far are scaled, so vertices must be added before this call.
			for(int i = 0; i < _points.Count; i++)
				_points[i] *= scale;
			_centroid *= scale;
        }

        public bool ToRotate(Vector2 point)
        {
            // The screen point is turned into relative local space and compared with the centroid
            // rotated with the frame, using the same radius as the drawn disc.
            Vector2 rpoint = GameUI.ToRelative(point) - GetRectangle().Location;

			float l = (rpoint - MathCommon.Rotate2DVector(_centroid, _angle, HalfSize.ToVector2())).Length();
            return (l < _innerRadius);
        }
        public void AddPolygonPoint(Vector2 point)
        {

			// Requires the image to be set, since the vertex is made relative to its source
			// rectangle.
			point -= _ximage.Rectangle.Location.ToVector2();
            _points.Add(point);

            // Let's compute the centroid
            _centroid = Vector2.Zero;
            // Vertex average: for (0,0), (100,0) and (0,100) the centroid is (33.3, 33.3).
            foreach(Vector2 p in _points)
            {
                _centroid += p;
            }

            _centroid /= _points.Count;


            // Let's compute the inner radius
            _innerRadius = float.MaxValue;
            foreach (Vector2 p in _points)
            {
                _innerRadius = MathHelper.Min(((p - _centroid).Length() / 2.2f), _innerRadius);
            }

			_innerRadius = 0f;
			foreach(Vector2 p in _points)
			{
				_innerRadius += (p - _centroid).Length() / (2f)/ _points.Count;
			}

			_innerRadius = 0f;

			for (int i = 0; i < _points.Count; i++)
			{
				// Edge lengths, including the closing edge back to vertex 0, are each divided by 5
				// and then averaged and capped at 80. A 100-unit square gives 4 * 20 / 4 = 20.
				_innerRadius += (_points[i] - _points[(i == _points.Count - 1) ? 0 : (i + 1) ]).Length() / 5f;
			}
			_innerRadius /= _points.Count;

			_innerRadius = MathHelper.Min(_innerRadius, 80f);
        }

		protected override bool IsMouseOver()
		{
			bool flag = base.IsMouseOver();
			// _points is created in the constructor, so the polygon test applies whenever the base
			// hit test passes.
			if(_points != null)
				return flag && IsPointIn(Input.CursorPosition);
			return flag;
		}
		
		private bool IsPointIn(Vector2 point, float offset = 0.0f)
		{
			Vector2 v = GameUI.ToRelative(point) - GetRectangle().Location;
			// Rotating by minus the angle brings the cursor back into the unrotated space where
			// the vertices are stored.
			v = MathCommon.Rotate2DVector(v, -_angle, HalfSize.ToVector2());
			return MathCommon.IsPointInsideConvex(_points, v, offset);
		}

        #endregion
    }
}
