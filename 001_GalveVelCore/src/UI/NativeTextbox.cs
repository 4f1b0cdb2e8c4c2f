/*
 * Wraps an Android EditText as a single-line text box for the game UI, keeping the field values
 * and the native view in step. Each public setter stores its value in a field, then pushes it to
 * the view through a matching protected Set method; font name, scale and colour come from the base
 * fields. The constructor must create the view before applying the font, since every Set method
 * writes to _textView. Text also flows the other way: the view's change listeners copy its text
 * back into _text and raise EditBegin and EditEnd.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Text;

using Color = Microsoft.Xna.Framework.Color;

namespace GalveVel.Core.UI
{
	public class NativeTextbox : NativeControl
	{
		#region Events

		public event EventHandler<EventArgs> EditBegin;
		public event EventHandler<EventArgs> EditEnd;

		#endregion

		#region Members

		/// <summary>
		/// Cached copy of the view's text; the change listeners refresh it, so it can change
		/// without going through the Text setter.
		/// </summary>
		private string _text;
		private string _placeholder;
		private bool _isPassword;
		private TextAlign _textAlign;
		/// <summary>
		/// Base size before scaling; SetFontName multiplies it by _fontScale, e.g. 16 × 1.5 = 24
		/// before conversion to native units.
		/// </summary>
		private float _fontSize = 16f;

		// Native implementation

		private EditText _textView;

		#endregion

		#region Constructors

		public NativeTextbox()
			: base()
		{
			_fontName = "default";
			_fontScale = 1f;
			_fontColor = Color.Black;

			_textView = new EditText(
				NativeUI.Activity
			);
			// No-suggestions text input; SetIsPassword restores this same type when password mode
			// is turned off.
			_textView.InputType = InputTypes.TextFlagNoSuggestions;
			_textView.ImeOptions = ImeAction.Done;
			_textView.SetSingleLine();
			_textView.SetMaxLines(1);
			_textView.SetBackgroundResource(17301526);
			_textView.SetPadding(0, 0, 0, 0);			
			// Before a change lands, _text receives the old content; after it, the new content.
			// Both events fire for every single change, including assignments through Text, since
			// setting an EditText's text notifies its listeners.
			_textView.BeforeTextChanged += (s, e) =>
			{
				_text = _textView.Text;
				this.OnEditBegin();
			};
			_textView.AfterTextChanged += (s, e) => 
			{ 
				_text = _textView.Text;
				this.OnEditEnd(); 
			};
			
			// Applied only after the view exists and the base font fields are set, because both
			// calls read them.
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
				this.SetTextContent(_text);
			}
		}

		public string Placeholder
		{
			get { return _placeholder; }
			set
			{
				_placeholder = value;
				this.SetPlaceholder(_placeholder);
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
				this.SetFontColor(_fontColor);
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

		public bool IsPassword
		{
			get { return _isPassword; }
			set
			{
				_isPassword = value;
				this.SetIsPassword(value);
			}
		}

		#endregion

		#region Methods

		public void ShowKeyboard()
		{
			// Focuses the view, then asks the input method manager to show the soft keyboard for it.
			_textView.RequestFocus();

			var imm = _textView.Context.GetSystemService(
				Android.Content.Context.InputMethodService
			) as InputMethodManager;

			imm.ShowSoftInput(_textView, ShowFlags.Implicit);
		}

		public void DismissKeyboard()
		{
			// The keyboard is hidden only while this view has focus, so a keyboard opened for
			// another view is not hidden from here.
			if(_textView.HasFocus)
			{
				var imm = _textView.Context.GetSystemService(
					Android.Content.Context.InputMethodService
				) as InputMethodManager;

				imm.HideSoftInputFromWindow(
					_textView.WindowToken, 
					HideSoftInputFlags.NotAlways
				);				
			}
		}

		protected void OnEditBegin()
		{
			if (this.EditBegin != null)
				this.EditBegin(this, EventArgs.Empty);
		}

		protected void OnEditEnd()
		{
			if (this.EditEnd != null)
				this.EditEnd(this, EventArgs.Empty);
		}

		#endregion

		#region Native implementation

		protected override object GetContentView()
		{
			return _textView;
		}

		protected void SetFontName(string font)
		{
			// An empty, whitespace or "default" name picks the system typeface; any other name
			// loads "<name>.ttf" from the app assets, e.g. "title" loads "title.ttf".
			_textView.SetTypeface(
				string.IsNullOrWhiteSpace(font) || font == "default" 
				? Typeface.Default 
				: Typeface.CreateFromAsset(NativeUI.Activity.Assets, font + ".ttf"),
				TypefaceStyle.Normal
			);
			float unscaledSize = _fontSize * _fontScale;
			// The scaled size is converted by NativeUI.ToNative and applied in raw pixel units.
			_textView.SetTextSize(
				Android.Util.ComplexUnitType.Px,
				NativeUI.ToNative(unscaledSize)
			);
		}

		protected void SetFontColor(Color color)
		{
			_textView.SetTextColor(NativeUI.ToNative(color));
		}

		protected void SetTextContent(string content)
		{
			_textView.Text = content;
		}

		protected void SetPlaceholder(string placeholder)
		{
			_textView.Hint = placeholder;
		}

		protected void SetTextAlignment(TextAlign alignTo)
		{
			GravityFlags[] gravity = new GravityFlags[]
			{
				GravityFlags.Left, 
				GravityFlags.Center, 
				GravityFlags.Right
			};

			// The enum's integer value indexes the array: 0 gives Left, 1 Center, 2 Right; any
			// other value throws IndexOutOfRangeException.
			_textView.Gravity = gravity[(int)alignTo];
		}

		protected void SetIsPassword(bool isPassword)
		{
			// Password mode combines the text class with the password variation, which masks the
			// typed characters.
			_textView.InputType = isPassword 
				? InputTypes.ClassText | InputTypes.TextVariationPassword 
				: InputTypes.TextFlagNoSuggestions;
		}

		#endregion
	}
}
