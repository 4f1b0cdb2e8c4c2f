using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.UI;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;

namespace GalveVel.Core.Render 
{             
    /// <summary>
    /// Represents a camera that support follow target View, Parallax and Bounds.
    /// </summary>
    public class Camera : ICamera
    {
        #region Private Attributes

        private CameraType _type;
        private Vector2 _position;
        private float _angle;
        private float _zoom;
        private Vector2 _parallaxXYStrength;
        private Vector2 _viewportCenter;
        private Vector2 _viewportSize;
        private Vector2 _windowSize;
        private float _vwratio;

        #endregion

        #region Constructors

        /// <summary>
        /// Instantiates a new camera.
        /// </summary>
        /// <param name="viewportSize">Viewport size.</param>
        /// <param name="windowSize">Window size.</param>
        /// <param name="type">Type.</param>
        public Camera(Point viewportSize, Vector2 windowSize, CameraType type = CameraType.Instant)
        {
            _type = type;

            _movementSpeed = 0.75f;

            _parallaxXYStrength = new Vector2(1, 1);

            this.Position = new Vector2(0, 0);
            // No bound is set yet, so FartestZoom is 0. For a Smooth camera the setter only stores
            // _targetZoom, which is why _zoom is set directly below.
            this.Zoom = 1;
            _zoom = 1;

            // Integer division: an 801-pixel width gives a centre of 400 and a stored size of 800.
            _viewportCenter = new Vector2(viewportSize.X / 2, viewportSize.Y / 2);

            _viewportSize = _viewportCenter * 2;

            Vector2 diff = _viewportSize / windowSize;
            // Average of the two axis ratios. Viewport 800×600 with window 1600×900 gives (0.5 +
            // 0.667) / 2 ≈ 0.583, so _windowSize becomes about 1371×1029, not the given window
            // size.
            _vwratio = (diff.X + diff.Y) * 0.5f;

            _windowSize = _viewportSize / _vwratio;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the velocity, only valid for camera of type Smooth.
        /// </summary>
        /// <value>The velocity.</value>
        public float Velocity
        {
            get { return _type == CameraType.Smooth ? _velocity : 0; }
        }
        
        /// <summary>
        /// The position smoothing speed, only valid for camera of type Smooth.
        /// </summary>
        public float MovementSpeed 
        {
            get { return _movementSpeed; }
            set { _movementSpeed = value; }
        }

        public Vector2 TargetPosition
        {
            get { return _targetPosition; }
            // Bypasses the bound clamp that the Position setter applies.
            set { _targetPosition = value; }
        }

        ///<summary>A swipe between 0.0 and 1.0 where 0 mean no parallax and 1 mean full parallax.</summary>
        ///<remarks>Lower values are more suitable for background content. Applies value on x and y.</remarks> 
        public Vector2 ParallaxXYStrength 
        {
            get { return _parallaxXYStrength; }
            set { _parallaxXYStrength = value; }
        }

        private Rectangle _bound;
        public Rectangle Bound
        {
            get { return _bound; }
            set { _bound = value; }
        }

        /// <summary>
        /// Gets the aspect ratio of the camera.
        /// </summary>
        public float AspectRatio
        {
            // Height over width (480 / 800 = 0.6), the inverse of the usual width/height ratio.
            get { return _viewportSize.Y / _viewportSize.X; }
        }

        /// <summary>
        /// Gets the center of the viewport.
        /// </summary>        
        public Vector2 ViewportCenter
        {
            get { return _viewportCenter; }
        }       
       
        /// <summary>
        /// The viewport size with units you can use with SpriteBatch
        /// </summary>
        public Point Viewport
        {
            get { return _viewportSize.ToPoint(); }
        }

        /// <summary>
        /// The farthest zoom allowed, depending by the fact that the view area cannot be bigger than the bound.
        /// </summary>
        public float FartestZoom
        {
            get
            {
                if (_bound.Width > 0 && _bound.Height > 0)
                    return (_windowSize / new Vector2(_bound.Width, _bound.Height)).Max();
                // Without a bound this returns 0, so the Math.Max in Zoom places no limit.
                return 0;
            }
        }

		float _lowestZoom = -1;
		/// <summary>
		/// Gets or sets the lowest zoom. Must be a positive value... 
		/// use -1 for no minimum (although the zoom is not able to be less than the bound)
		/// </summary>
		public float LowestZoom
		{
			get { return _lowestZoom; }
			set { _lowestZoom = value; }
		}

		float _highestZoom = -1;
		/// <summary>
		/// Gets or sets the highest zoom. Must be a positive value... 
		/// use -1 for no maximum
		/// </summary>
		public float HighestZoom
		{
			get { return _highestZoom; }
			set { _highestZoom = value; }
		}

        private float _movementSpeed;
        private float _targetZoom;
        /// <summary>
        /// The zoom property that is simply doing a scale to the transformations. 
        /// Zoom will be capped at the farthest zoom level that ensures you are not viewing outside the bounds. 
        /// The farthest zoom level is found in the FartestZoom property.
        /// </summary>
        public float Zoom
        {
            get { return _zoom; }
            // Order matters: bound floor, then lowest, then highest. A highest zoom below the
            // bound floor wins. With no bound and no lowest, a value of 0 or less passes through
            // and ViewArea divides by it.
            set
            {
                // We always check against the bound, the zoom can't be less than
                float z = Math.Max(FartestZoom, value);

                // We also check the lowest zoom specified by the user
                if (_lowestZoom > 0 && z < _lowestZoom)
                    z = _lowestZoom;

                // And also check the higest zoom specified by the user
                if (_highestZoom > 0 && z > _highestZoom)
                    z = _highestZoom;

                if (_type == CameraType.Instant)
                    _zoom = z;
                else if (_type == CameraType.Smooth)
                    _targetZoom = z;
            }
        }

        private Vector2 _targetPosition;
        private float _velocity;
        /// <summary>
        /// A position of the camera. camera will be capped at the edges of its bounds, if they are set.
        /// </summary>
        public Vector2 Position
        {
            get { return _position; }
            set 
            {
                Vector2 p = value;
                if (_bound.Width > 0 && _bound.Height > 0)
                {
                    // Uses the current _zoom, not _targetZoom. On a Smooth camera the clamp
                    // reflects the zoom at the moment of setting.
                    Vector2 va = this.ViewArea / 2;
                    p.X = MathHelper.Clamp(p.X, _bound.X + va.X, _bound.X + _bound.Width - va.X);
                    p.Y = MathHelper.Clamp(p.Y, _bound.Y + va.Y, _bound.Y + _bound.Height - va.Y);
                }

                if (_type == CameraType.Instant)
                    _position = p;
                else if (_type == CameraType.Smooth)
                    _targetPosition = p;
            }
        }

        public Vector2 WindowSize
        {
            get { return _windowSize; }
        }

        /// <summary>
        /// Area seeable in the window
        /// The current area that can be seen through the camera.
        /// </summary>
        public Vector2 ViewArea
        {
            get { return _windowSize / _zoom; }
        }

        /// <summary>
        /// An angle for the camera in radians.
        /// </summary>
        public float Angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        public RectangleF ViewRectangle
        {
            get 
            {
                var area = ViewArea;
                return new RectangleF(_position.X - area.X / 2, _position.Y - area.Y / 2, area.X, area.Y);
            }
        }

        public CameraType CameraType
        {
            get { return _type; }
            set { _type = value; }
        }       

        #endregion
        
        #region Public Methods
        
        /// <summary>
        /// Instantly transform a world position and scale to viewport 
        /// </summary>
        /// <param name="position">Position in world coordinates</param>
        /// <param name="scale">Scale in world coordinates</param>
        /// <param name="angle">Angle in radians</param>
        /// <param name="parallax">Speed of the parallax.</param>
        public void Transform(ref Vector2 position, ref float scale, ref float angle, float parallax = 1)
        {
            position = this.TransformPosition(position, parallax);

            scale = this.TransformScale(scale);

            angle = angle - _angle;                       
        }                               

        /// <summary>
        /// Transforms position from world to view, considering parallax, zoom and angle 
        /// </summary>
        /// <param name="position">Position in world coordinates</param>
        /// <param name="parallax">Speed of the parallax.</param>
        public Vector2 FromWorldToView(Vector2 position, float parallax = 1)
        {
            Vector2 par = this.GetParallaxWeight(parallax);
            // The result is relative to the camera centre, in window units, rotated by the camera
            // angle and scaled by zoom and parallax.
            Vector2 result = (position - _position).Rotate2DVector(-_angle) * _zoom * par;
            return result;
        }

        /// <summary>
        /// Transforms position considering view, parallax, zoom and angle
        /// </summary>
        /// <param name="position">Position in world coordinates</param>
        /// <param name="parallax">Speed of the parallax.</param>
        public Vector2 FromWorldToViewport(Vector2 position, float parallax = 1)
        {
            return this.TransformPosition(position, parallax);
        }

        /// <summary>
        /// Transforms a viewport position to world coordinates, considering parallax, zoom and angle
        /// </summary>
        /// <param name="position">Position in viewport coordinates</param>
        /// <param name="parallax">Speed of the parallax.</param>
        public Vector2 FromViewportToWorld(Vector2 position, float parallax = 1)
        {
            return InversePosition(position, parallax);
        }

        /// <summary>
        /// Inverses the position.
        /// </summary>
        /// <param name="viewportPosition">Viewport position.</param>
        /// <param name="parallax">Parallax.</param>
        public Vector2 InversePosition(Vector2 viewportPosition, float parallax = 1)
        {
            Vector2 par = GetParallaxWeight(parallax);

            Vector2 w = viewportPosition / this._viewportSize;
            // Inverse of TransformPosition. For example, the viewport centre gives w = (0.5, 0.5)
            // and p = 0, so the result is _position.
            Vector2 p = (w - new Vector2(0.5f, 0.5f)) * _windowSize;
            var pos = (p / (_zoom * par)).Rotate2DVector(_angle) + _position;
            return pos;
        }

        /// <summary>
        /// Transforms scale based on the ViewToWindowRatio and the zoom
        /// </summary>
        /// <param name="scale">Scale in world coordinates</param>
        public float TransformScale(float scale)
        {
            // Sprite scale converted to viewport pixels: with _vwratio 0.5 and zoom 2, a scale of
            // 1 stays 1.
            return _vwratio * scale * _zoom;
        }

        /// <summary>
        /// Block position to be inside viewport
        /// </summary>
        /// <param name="pos">Position</param>
        public Vector2 CapInsideViewport(Vector2 pos)
        {
            RectangleF viewRect = this.ViewRectangle;
            pos.X = MathHelper.Clamp(pos.X, viewRect.Left, viewRect.Right);
            pos.Y = MathHelper.Clamp(pos.Y, viewRect.Top, viewRect.Bottom);
            return pos;
        }

        /// <summary>
        /// Inherits the orientation.
        /// </summary>
        /// <remarks>
        /// It's used to sync offscreen cameras with other cameras
        /// </remarks>
        /// <param name="camera">Camera.</param>
        public void InheritOrientation(Camera camera)
        {
            // Copies the fields directly, bypassing bound clamps and leaving this camera's
            // smoothing targets unchanged.
            this._position = camera.Position;
            this._angle = camera.Angle;
            this._zoom = camera.Zoom;
        }

        public void Update(GameTime gameTime)
        {
            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
            switch (_type)
            {
                case CameraType.Instant:
                    
                    break;

                case CameraType.Smooth:

                    // Smooth position
                    float xf = Math.Min(1f, dt * this._movementSpeed);
                    Vector2 currentVelocity = (_targetPosition - _position) * xf;
                    _position += currentVelocity;
                    // This is the distance moved this frame, not a per-second speed.
                    _velocity = currentVelocity.Length();

                    // Smoth zoom
                    float zf = Math.Min(1f, dt * 1f);
                    _zoom += (_targetZoom - _zoom) * zf;
                    break;
            }
        }

        /// <summary>
        /// Sets both values so a Smooth camera jumps without gliding. The bound clamp is not
        /// applied.
        /// </summary>
        public void InstantPosition(Vector2 position)
        {
            _targetPosition = position;
            _position = position;
        }

        #endregion

        #region Private Methods

        private Vector2 GetParallaxWeight(float parallax)
        {
            // Blends the per-axis strength s with the layer parallax: 1 − s + s × parallax. With s
            // = 0.5 and parallax 0.2 the weight is 0.6; s = 0 always gives 1.
            return new Vector2(1 - _parallaxXYStrength.X + _parallaxXYStrength.X * parallax,
                1 - _parallaxXYStrength.Y + _parallaxXYStrength.Y * parallax);
        }

        private Vector2 TransformPosition(Vector2 worldPosition, float parallax = 1)
        {
            var v1 = this.FromWorldToView(worldPosition, parallax);
            // InversePosition undoes this step by subtracting (0.5, 0.5) before scaling by
            // _windowSize.
            var v2 = v1 / _windowSize + MathCommon.Vector05;
            return v2 * _viewportSize;
        }

        #endregion
    }
}
