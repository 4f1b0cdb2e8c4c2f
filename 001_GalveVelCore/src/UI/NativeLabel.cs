/*
 * Keeps an Android TextView in step with the label's text, font and size limits, and sizes the
 * control to the measured text. Each setter stores its value and pushes it to the TextView.
 * Setters that can change how much room the text takes then call AdjustSizeToText, which applies
 * the limits in native pixels, measures the view and resizes the control in reference units. Font
 * changes go through SetFontName, which sets the typeface and the scaled pixel size before
 * resizing.
 */
using System;

using Android.Graphics;
using Android.Views;
using Android.Widget;

using Color = Microsoft.Xna.Framework.Color;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Read-only text hosted as a native control: an Android TextView. The control takes the size
	/// of its text, wrapped at MaxWidth when multiline and cut at MaxHeight.
	/// </summary>
	public class NativeLabel : NativeControl
	{
		#region Members

		private string _text;
		private TextAlign _textAlign;
		private bool _isMultiline;
		/// <summary>
		/// float.MaxValue means no limit; AdjustSizeToText then passes int.MaxValue to the TextView
		/// instead of converting it.
		/// </summary>
		private float _maxWidth = float.MaxValue;
		private float _maxHeight = float.MaxValue;
		/// <summary>
		/// Base size before scaling, as in NativeTextbox.
		/// </summary>
		private float _fontSize = 16f;

		// Native implementation

		private TextView _textView;

		#endregion

		#region Constructors

		public NativeLabel()
			: base()
		{
			// These base fields are set before the TextView exists and are applied to it by the
			// SetFontName and SetFontColor calls below.
			_fontName = "default";
			_fontScale = 1f;
			_fontColor = Color.Black;

			_textView = new TextView(
				NativeUI.Activity
			);
			_textView.SetSingleLine();
			_textView.SetPadding(0, 0, 0, 0);

			// This must follow the creation of _textView, since SetFontName writes to it and then
			// resizes the control to the measured text.
			this.SetFontName(_fontName);
			this.SetFontColor(_fontColor);

			this.Move(0, 0);
		}

		#endregion

		#region Properties

		public string Text
		{
			get { return _text; }
			set
			{
				_text = value;
				_textView.Text = value;
				this.AdjustSizeToText();
			}
		}

		public bool IsMultiline
		{
			get { return _isMultiline; }
			set
			{
				_isMultiline = value;
				// Unlimited lines let the text wrap at MaxWidth; SetSingleLine turns wrapping off
				// again.
				if (value)
					_textView.SetMaxLines(int.MaxValue);
				else
					_textView.SetSingleLine();
				this.AdjustSizeToText();
			}
		}

		public float MaxWidth
		{
			get { return _maxWidth; }
			set
			{
				_maxWidth = value;
				this.AdjustSizeToText();
			}
		}

		public float MaxHeight
		{
			get { return _maxHeight; }
			set
			{
				_maxHeight = value;
				this.AdjustSizeToText();
			}
		}

		public TextAlign TextAlignment
		{
			get { return _textAlign; }
			set
			{
				_textAlign = value;
				this.SetTextAlignment(_textAlign);
			}
		}

		public override string Font
		{
			get { return base.Font; }
			set
			{
				base.Font = value;
				this.SetFontName(_fontName);
			}
		}

		public override float FontScale
		{
			get { return base.FontScale; }
			set
			{
				base.FontScale = value;
				this.SetFontName(_fontName);
			}
		}

		public override Color FontColor
		{
			get { return base.FontColor; }
			set
			{
				base.FontColor = value;
				// Colour does not change the text's extent, so no resize follows here.
				this.SetFontColor(_fontColor);
			}
		}

		#endregion

		#region Native implementation

		protected override object GetContentView()
		{
			return _textView;
		}

		protected void SetFontName(string font)
		{
			_textView.SetTypeface(
				string.IsNullOrWhiteSpace(font) || font == "default"
				? Typeface.Default
				: Typeface.CreateFromAsset(NativeUI.Activity.Assets, font + ".ttf"),
				TypefaceStyle.Normal
			);
			// For example, a scale of 1.5 gives 16 × 1.5 = 24 reference units, which ToNative
			// converts to the pixel size set with the Px unit.
			float unscaledSize = _fontSize * _fontScale;
			_textView.SetTextSize(
				Android.Util.ComplexUnitType.Px,
				NativeUI.ToNative(unscaledSize)
			);
			this.AdjustSizeToText();
		}

		protected void SetFontColor(Color color)
		{
			_textView.SetTextColor(NativeUI.ToNative(color));
		}

		protected void SetTextAlignment(TextAlign alignTo)
		{
			GravityFlags[] gravity = new GravityFlags[]
			{
				GravityFlags.Left,
				GravityFlags.Center,
				GravityFlags.Right
			};

			// Same mapping as NativeTextbox: 0 left, 1 centre, 2 right.
			_textView.Gravity = gravity[(int)alignTo];
		}

		/// <summary>
		/// Measures the text within the maximum size and resizes the control to it, so Width and
		/// Height follow the text.
		/// </summary>
		protected void AdjustSizeToText()
		{
			_textView.SetMaxWidth(_maxWidth == float.MaxValue ? int.MaxValue : (int)NativeUI.ToNative(_maxWidth));
			_textView.SetMaxHeight(_maxHeight == float.MaxValue ? int.MaxValue : (int)NativeUI.ToNative(_maxHeight));
			_textView.Measure(-1, -1);

			this.Resize(
				NativeUI.ToRelative(_textView.MeasuredWidth),
				NativeUI.ToRelative(_textView.MeasuredHeight)
			);
		}

		#endregion
	}
}
