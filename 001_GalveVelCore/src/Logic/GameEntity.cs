/*
 * Base class for objects in the game world, holding position, scale, angle, opacity, render depth,
 * colour, an ID, a tag and an arbitrary data object. Subclasses override Initialize, Update and
 * the Draw overloads, which do nothing here. Age is measured from the spawn time, which only the
 * copy constructor sets from the shared game clock, and Remove only sets the ToRemove flag without
 * removing anything.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.Render;
using GalveVel.Core.Data;

namespace GalveVel.Core.Logic
{
	public abstract class GameEntity
	{
		#region Protected Members

		protected int _ID;

		protected bool _toRemove;

		protected float _spawnTime;

        protected object _data;

		private string _tag;

		protected Vector2 _position;

		protected Vector2 _scale;

		protected float _angle;

		protected float _opacity;

		protected float _renderDepth;

		protected Color _color;
		
		#endregion

		#region Constructors
		
		/// <summary>
		/// Spawn time stays 0 here, so Age reports total game seconds; scale stays at the zero
		/// vector until it is set.
		/// </summary>
		public GameEntity()
		{
			_toRemove = false;
            _color = Color.White;
            _angle = 0f;
            _opacity = 1f;
            _renderDepth = 1f;
		}

		/// <summary>
		/// Copies only transform and appearance; ID, Tag and Data are not copied, and spawn time is
		/// taken from the current game time, so Age starts at zero.
		/// </summary>
		public GameEntity(GameEntity baseEntity)
		{
			_spawnTime = (float)GameContext.Current.GameTime.TotalGameTime.TotalSeconds;
			_position = baseEntity._position;
			_scale = baseEntity._scale;
			_angle = baseEntity._angle;
			_opacity = baseEntity._opacity;
			_renderDepth = baseEntity._renderDepth;
			_color = baseEntity._color;
		}
		
		#endregion

		#region Public Properties
		
		public string Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public bool ToRemove
		{
			get { return _toRemove; }
			set { _toRemove = value; }
		}

		public virtual float Opacity
		{
			get { return _opacity; }
			// Clamped, so 1.5 is stored as 1 and -0.2 as 0.
			set { _opacity = MathHelper.Clamp(value, 0f, 1f); }
		}

        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

		public float RenderDepth
		{
			get { return _renderDepth; }
			set { _renderDepth = value; }
		}

		public Vector2 Position
		{
			get { return _position; }
			set { _position = value; }
		}

		public float Angle
		{
			get { return _angle; }
			set { _angle = value; }
		}

		public Vector2 ScaleXY
		{
			get { return _scale; }
			set { _scale = value; }
		}

		public virtual float Scale
		{
			// Average of both axes: a ScaleXY of (2, 4) reads as 3, and setting 3 makes both axes
			// 3, dropping any difference between them.
			get { return (_scale.X + _scale.Y) / 2f; }
			set { _scale = new Vector2(value); }
		}

		public float Age
		{
			// Seconds since spawn, read from the shared game clock at the moment of each call.
			get { return (float)GameContext.Current.GameTime.TotalGameTime.TotalSeconds - _spawnTime; }
		}
		
		#endregion

        protected object Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

		#region Public Methods
		
		public void Remove()
		{
			_toRemove = true;
		}

		public virtual void Initialize(object initializer = null)
		{
		}
		
		public virtual void Update(GameTime gameTime)
		{
		}

		public virtual void Draw(SpriteBatch spriteBatch, ICamera camera, float renderDepth = -1f)
		{
		}

		public virtual void Draw(SpriteBatch spriteBatch, float renderDepth = -1f)
		{
		}

		public virtual void Draw(SpriteBatch spriteBatch, Vector2 position, Vector2 scale, float angle, float renderDepth = -1)
		{
		}
		
		#endregion
	}
}
