/*
 * Base for parts of a GameView that receive its lifecycle and input calls; each hook is an empty
 * virtual, so subclasses override only what they need.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using System;

namespace GalveVel.Core.View
{	
	public abstract class ViewComponent
	{
		private GameView _gameView;

		public ViewComponent(GameView view)
		{		
			this._gameView = view;	
		}
		
		public GameView View { get { return this._gameView; } }

		public Vector2 ViewportSize
		{ 
			get 
			{ 
				// Read from the current graphics device on each access.
				Viewport viewport = GameContext.Current.GraphicsDevice.Viewport;
				return new Vector2(viewport.Width, GameContext.Current.GraphicsDevice.Viewport.Height);
			} 
		}

		#region Public Methods

		public virtual void Initialize() { }

		public virtual void LoadContent() { }

		public virtual void UnloadContent() { }

		public virtual void Prepare() { }
		
		public virtual void HandleInput(InputController input) { }
		
		public virtual void Update(GameTime gameTime) { }
			
		public virtual void Draw(GameTime gameTime) { }

		/// <summary>
		/// True only for the exact type or its direct base; a deeper ancestor or an interface gives
		/// false.
		/// </summary>
		public bool IsType(Type type) 
		{ 
			Type derivedType = this.GetType();
			return derivedType == type || derivedType.BaseType == type;
		}

		#endregion
	}
}
