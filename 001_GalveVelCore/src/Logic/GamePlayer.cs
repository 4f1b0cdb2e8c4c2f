namespace GalveVel.Core.Logic
{
	using System;

    using Microsoft.Xna.Framework;

    using GalveVel.Core.View;
	
	/// <summary>
	/// Defines a game player with the following responsibilities:
	/// 1. messaging (handled through the Message Handler class)
	/// 2. audio (handled through the Audio Handler class)
	/// </summary>
	public class GamePlayer
	{
		protected Int32 _score;
		
		private GameEntity _entity;
		private MessageHandler _messages;
		private AudioHandler _audio;

		/// <summary>
		/// Initializes a new instance of the <see cref="GalveVel.Core.Logic.GamePlayer"/> class.
		/// </summary>
		public GamePlayer()
		{
			_score = 0;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GalveVel.Core.Logic.GamePlayer"/> class.
		/// </summary>
		/// <param name="entity">Entity.</param>
		public GamePlayer(GameEntity entity)
		{
			// The score is not set here and stays at zero, the Int32 default.
			_entity = entity;
		}
		
		public GameEntity Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		public Int32 Score 
		{
			get { return _score; }
			set { _score = value; }
		}

		public MessageHandler Messages
		{
			get 
			{ 
				// Created on first read, so GameContext.Current must hold the "UserInterface"
				// component by then. Later reads reuse the same handler.
				if(_messages == null)
				{
					var ui = GameContext.Current.GetViewComponent<UserInterface>("UserInterface");
					_messages = new MessageHandler(ui); 
				}

				return _messages;
			}
		}

		public AudioHandler Audio
		{
			get 
			{
				if(_audio == null)
				{
					var audioSystem = GameContext.Current.GetViewComponent<AudioSystem>("AudioSystem");
					// The entity is captured once here. Setting Entity afterwards does not change
					// the one this handler holds.
					_audio = new AudioHandler(audioSystem, _entity); 
				}

				return _audio;
			}
		}

		/// <summary>
		/// Update the specified gameTime.
		/// </summary>
		/// <param name="gameTime">Game time.</param>
		public virtual void Update(GameTime gameTime)
		{
		}
	}
}
