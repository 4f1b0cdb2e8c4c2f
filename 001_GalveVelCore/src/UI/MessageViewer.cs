using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Shows short text messages over a view, each for its duration, in a named style added with
	/// AddStyle. Durations of messages are milliseconds; the opening and closing times of a style
	/// are seconds. It takes no input.
	/// </summary>
	public class MessageViewer : GameControl
	{
		#region Fields

		private readonly Dictionary<string, MessageStyle> _styles;
		private readonly List<MessageItem> _messages;

		#endregion

		#region Constructors

		public MessageViewer()
		{
			_styles = new Dictionary<string, MessageStyle>();
			_messages = new List<MessageItem>();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Messages still showing.
		/// </summary>
		public int TotalMessages
		{
			get { return _messages.Count; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// A style added again under the same name replaces the earlier one.
		/// </summary>
		public void AddStyle(string name, MessageStyle style)
		{
			_styles[name] = style;
		}

		/// <summary>
		/// A style name that was never added shows the message in the default font, white, with no
		/// opening or closing effect.
		/// </summary>
		public void AddMessage(string message, float duration, string messageStyle, Vector2 position, PositionType positionType, Vector2? vanishPosition, float angle)
		{
			MessageStyle style;
			if (messageStyle == null || !_styles.TryGetValue(messageStyle, out style))
				style = new MessageStyle("default", 1, FontStyle.Default, Color.White, PresentationStyle.Still, 0, 0);

			_messages.Add(new MessageItem(message, duration, style, position, positionType, vanishPosition, angle));
		}

		public void Clear()
		{
			_messages.Clear();
		}

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			float elapsed = (float)gameTime.ElapsedGameTime.TotalMilliseconds;

			for (int i = _messages.Count - 1; i >= 0; i--)
			{
				if (_messages[i].Count(elapsed))
					_messages.RemoveAt(i);
			}
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			if (!IsVisible || _messages.Count == 0)
				return;

			SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
			float depth = _renderDepth;

			foreach (MessageItem item in _messages)
			{
				if (string.IsNullOrEmpty(item.Text))
					continue;

				SpriteFont font = string.IsNullOrWhiteSpace(item.Font) ? _font : GameContext.Current.Fonts[item.Font];
				if (font == null)
					continue;

				float opening, closing;
				GetPresentation(item, out opening, out closing);

				float alpha = 1;
				float zoom = 1;
				switch (item.PresentationStyle)
				{
					case PresentationStyle.FadingOut:
						alpha = closing;
						break;
					case PresentationStyle.FadingInOut:
						alpha = Math.Min(opening, closing);
						break;
					case PresentationStyle.ZoomInOut:
						zoom = Math.Min(opening, closing);
						break;
				}

				Vector2 size = font.MeasureString(item.Text) * item.FontScale;
				Vector2 center = GetCenter(item, size);
				float angle = item.Angle + (item.PositionType == PositionType.CenteredAndVertical ? -MathHelper.PiOver2 : 0);

				// While closing, a message with a vanish position moves there.
				if (item.VanishPosition.HasValue)
					center = Vector2.Lerp(item.VanishPosition.Value, center, closing);

				Vector2 origin = font.MeasureString(item.Text) * 0.5f;
				Vector2 position = GameUI.ToAbsolute(center);
				float scale = GameUI.ToAbsolute(item.FontScale * zoom);
				Color color = item.FontColor * (alpha * _transparency);
				Color outline = Color.Black * (alpha * _transparency);

				float textDepth = LayerDepth.GetAdjacentZ(ref depth, AdjacentDepth.Front);

				if (item.FontStyle == FontStyle.Shadow)
				{
					spriteBatch.DrawString(font, item.Text, position + GameUI.ToAbsolute(new Vector2(2, 2)), outline, angle, origin, scale, SpriteEffects.None, LayerDepth.GetAdjacentZ(textDepth, AdjacentDepth.Back));
				}
				else if (item.FontStyle == FontStyle.Stroke)
				{
					float d = GameUI.ToAbsolute(1.5f);
					foreach (Vector2 offset in new[] { new Vector2(-d, 0), new Vector2(d, 0), new Vector2(0, -d), new Vector2(0, d) })
						spriteBatch.DrawString(font, item.Text, position + offset, outline, angle, origin, scale, SpriteEffects.None, LayerDepth.GetAdjacentZ(textDepth, AdjacentDepth.Back));
				}

				spriteBatch.DrawString(font, item.Text, position, color, angle, origin, scale, SpriteEffects.None, textDepth);
			}
		}

		/// <summary>
		/// Progress of the opening and of the closing, each 1 when done or not used: opening goes
		/// 0 to 1 over the first OpeningDuration seconds, closing 1 to 0 over the last
		/// ClosingDuration seconds.
		/// </summary>
		private static void GetPresentation(MessageItem item, out float opening, out float closing)
		{
			float age = item.Duration - item.Countdown;
			float openingMs = item.OpeningDuration * 1000;
			float closingMs = item.ClosingDuration * 1000;

			opening = openingMs > 0 ? MathHelper.Clamp(age / openingMs, 0, 1) : 1;
			closing = closingMs > 0 ? MathHelper.Clamp(item.Countdown / closingMs, 0, 1) : 1;
		}

		/// <summary>
		/// Centre of the text in reference units. Centred kinds measure Position from the screen
		/// centre (CenteredX and CenteredTop only across), CenteredTop puts the top of the text at
		/// Position.Y; the others take Position as the centre itself.
		/// </summary>
		private static Vector2 GetCenter(MessageItem item, Vector2 size)
		{
			Vector2 screenCenter = new Vector2(GameUI.ReferenceWidth, GameUI.ReferenceHeight) * 0.5f;
			Vector2 position = item.Position;

			switch (item.PositionType)
			{
				case PositionType.Centered:
				case PositionType.CenteredAndVertical:
					return screenCenter + position;
				case PositionType.CenteredX:
					return new Vector2(screenCenter.X + position.X, position.Y);
				case PositionType.CenteredTop:
					return new Vector2(screenCenter.X + position.X, position.Y + size.Y * 0.5f);
				default:
					return position;
			}
		}

		protected override RectangleF GetActivableArea()
		{
			return RectangleF.Empty;
		}

		#endregion
	}
}
