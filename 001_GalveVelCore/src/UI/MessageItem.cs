/*
 * Holds the data for an on-screen text message and its lifetime. MessageStyle groups font, scale,
 * style, color, presentation and opening/closing timings, which the second MessageItem constructor
 * copies one by one. MessageItem adds text, placement, vanish position, angle and an optional
 * entity, and tracks a countdown. Callers advance it with Count each tick and read IsExpired,
 * while Expire ends it at once.
 */
using GalveVel.Core.Logic;
using Microsoft.Xna.Framework;
using System;
namespace GalveVel.Core.UI
{
    public class MessageStyle
    {
        public MessageStyle(
		    string font,
			float fontScale,
			FontStyle fontStyle,
			Color fontColor,
			PresentationStyle presentationStyle,
			float openingDuration,
			float closingDuration
			)
        {
			FontColor = fontColor;
			FontScale = fontScale;
			FontStyle = fontStyle;
			Font = font;
			PresentationStyle = presentationStyle;
			OpeningDuration = openingDuration;
			ClosingDuration = closingDuration;
		}

		public string Font { get; set; }
		public float FontScale { get; set; }
		public FontStyle FontStyle { get; set; }
		public Color FontColor { get; set; }
		public PresentationStyle PresentationStyle { get; set; }
		public float ClosingDuration { get; set; }
		public float OpeningDuration { get; set; }
    }

	public class MessageItem
	{
		public MessageItem(
			string text,
			float duration,
			string font,
			float fontScale,
			FontStyle fontStyle,
			Color fontColor,
			PresentationStyle presentationStyle,
			float openingDuration,
			float closingDuration,
		    Vector2 position,
			PositionType positionType,
			Vector2? vanishPosition,
		    float angle
		    )
		{
		    Duration = duration;
		    // Countdown starts equal to Duration and is the only one of the two that Count lowers.
		    Countdown = duration;
		    Text = text;
		    Font = font;
		    FontScale = fontScale;
		    FontStyle = fontStyle;
		    FontColor = fontColor;
		    PresentationStyle = presentationStyle;
		    OpeningDuration = openingDuration;
		    ClosingDuration = closingDuration;
		    Position = position;
		    PositionType = positionType;
		    VanishPosition = vanishPosition;
		    Angle = angle;
		}

		/// <summary>
		/// Each style value is copied here, so later changes to the MessageStyle do not alter this
		/// item.
		/// </summary>
		public MessageItem(
		    string text,
		    float duration,
		    MessageStyle messageStyle,
			Vector2 position,
			PositionType positionType,
			Vector2? vanishPosition,
		    float angle
		    )
		{
			Duration = duration;
			Countdown = duration;
			Text = text;
			Font = messageStyle.Font;
			FontScale = messageStyle.FontScale;
			FontStyle = messageStyle.FontStyle;
			FontColor = messageStyle.FontColor;
			PresentationStyle = messageStyle.PresentationStyle;
			OpeningDuration = messageStyle.OpeningDuration;
			ClosingDuration = messageStyle.ClosingDuration;
			Position = position;
			PositionType = positionType;
			VanishPosition = vanishPosition;
			Angle = angle;
		}

		/// <summary>
		/// With Countdown at zero, an item built this way reports IsExpired straight away.
		/// </summary>
		public MessageItem()
		{
			Duration = 0;
			Countdown = 0;
		}

		public float ClosingDuration { get; set; }
		public float OpeningDuration { get; set; }
		public string Font { get; internal set; }
		public float FontScale { get; set; }
		public FontStyle FontStyle { get; set; }
		public Color FontColor { get; set; }
		public PresentationStyle PresentationStyle { get; set; }
		public string Text { get; set; }
		public float Duration { get; private set; }
		public float Countdown { get; private set; }
		public Vector2 Position { get; set; }
		public PositionType PositionType { get; set; }
		public Vector2? VanishPosition { get; set; }
		public float Angle { get; set; }
		public GameEntity Entity { get; set; }

		public bool IsExpired
		{
			get
			{
				// NOTE: we use this tecnique to avoid settings particular 
				// items that must not vanish
				return this.Countdown <= 0f;
			}
		}

		public void Expire()
		{
			// Both values go negative; a later Count call clamps Countdown back to 0, which still
			// reads as expired.
			this.Duration = -1f;
			this.Countdown = -1f;
		}

		public bool Count(float elapsedTime)
		{
			// The countdown never drops below zero. For example, Countdown 2 with Count(0.5)
			// leaves 1.5 and returns false, then Count(2) leaves 0 and returns true.
			this.Countdown = Math.Max(0, Countdown - elapsedTime);
			return Countdown <= 0f;
		}
	}
}
