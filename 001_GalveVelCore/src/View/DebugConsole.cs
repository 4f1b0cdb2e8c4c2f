/*
 * Shows a debug overlay listing a frame rate, free-form messages and named integer counters, drawn
 * only when the game is in debug mode and IsVisible is on. Update turns the number of Draw calls
 * in each second into FrameRate. Draw prints the messages followed by the counters, one line each.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Core.View
{
	public class DebugConsole : ViewComponent
	{
		TimeSpan _elapsedTime = TimeSpan.Zero;
		
		int _frameRate;
		/// <summary>
		/// Draw calls counted since the last one-second rollover.
		/// </summary>
		int _frameCounter;
					
		List<string> _messages;
		Dictionary<string, int> _counters;
		bool _isVisible;
		
		public DebugConsole(GameView view): base(view)
		{
			this._messages = new List<string>();
			this._counters = new Dictionary<string, int>();
			this._isVisible = false;
			
			this.FontColor = Color.White;
			this.FontScale = 0.8f;
		}
		
		public float FontScale { get;set; }
		public Color FontColor { get; set; }

		public int FrameRate { get { return this._frameRate; } }
		public bool IsVisible
		{
			get { return this._isVisible; }
			set { this._isVisible = value; }
		}

		public override void Update(GameTime gameTime)
		{
			if(!GameContext.Current.IsDebug || !this._isVisible)
				return;
			
			// The time past one second is kept, so each window starts where the last one ended.
			this._elapsedTime += gameTime.ElapsedGameTime;
			if (this._elapsedTime > TimeSpan.FromSeconds(1))
			{
				this._elapsedTime -= TimeSpan.FromSeconds(1);
				this._frameRate = this._frameCounter;
				this._frameCounter = 0;
			}
			
		}

		public override void Draw(GameTime gameTime)
		{
			var spriteBatch = GameContext.Current.SpriteBatch;
			var font = GameContext.Current.Fonts.DefaultFont;
			
			if(!GameContext.Current.IsDebug || !this._isVisible)
				return;
			
			this._frameCounter++;
			// The FPS line goes into the message list itself, so it stays there with the other
			// messages until Clear.
			this._messages.Insert(0, string.Format("FPS: {0}", this._frameRate));
			
			int messagesCount = 0;
			messagesCount += this._messages.Count;
			messagesCount += this._counters.Count;
			
			string[] messages = new string[messagesCount];
			this._messages.CopyTo(messages, 0);
			this._counters.Select(kvp => string.Format("{0}: {1}", kvp.Key, kvp.Value)).ToArray().CopyTo(messages, this._messages.Count);
			
			var x = 4.0f;
			var y = 0.0f;
			foreach (var message in messages)
			{
				spriteBatch.DrawString(
					font,
					message,
					GalveVel.Core.UI.GameUI.ToAbsolute(x,y),
					this.FontColor, 
					0.0f,
					new Vector2(0.0f, 0.0f),
					this.FontScale,
					SpriteEffects.None,
					0.0f);
				
				// Lines step by the font's unscaled line spacing, whatever FontScale is.
				y += font.LineSpacing;
								
			}
			
		}

		public void WriteLine(string message)
		{
			this._messages.Add(message);
		}
		public void WriteLine(string message, params object[] arguments)
		{
			this._messages.Add(string.Format(message, arguments));
		}

		/// <summary>
		/// Registers a counter with a start value; an existing counter keeps its value.
		/// </summary>
		public void SetCounter(string name, int value)
		{
			if(!this._counters.ContainsKey(name))
				this._counters.Add(name, value);
		}
		/// <summary>
		/// Increments an existing counter by one; unknown names are ignored.
		/// </summary>
		public void SetCounter(string name)
		{
			if(this._counters.ContainsKey(name))
				this._counters[name]++;
		}

		public void ResetCounter(string name, int value)
		{
			if(this._counters.ContainsKey(name))
				this._counters[name] = value;
		}
		public void ResetCounter(string name)
		{
			if(this._counters.ContainsKey(name))
				this._counters[name] = 0;
		}
		public void ResetAllCounters()
		{
			// Keys are copied first so the dictionary is not written while its own key collection
			// is being enumerated.
			foreach (var name in this._counters.Keys.ToList())
			{
				this._counters[name] = 0;
			}
		}

		public void Clear()
		{
			this._messages.Clear();
			this._counters.Clear();
		}
	}
}
