/*
 * Draws text inside the control's rectangle, either as one string at its top-left corner or, in
 * multiline mode, wrapped into rows that fit the rectangle. SetTextRows does the wrapping: it
 * splits the text into words, fills rows up to the width limit, and shrinks the font scale until
 * every word is placed within the height limit. It stores the rows, the row height and the
 * shrunken scale, and Draw reads all three. The Width, Height, Text, Font, FontScale and
 * IsMultiline setters rerun SetTextRows only while multiline is on, so that state follows each
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalveVel.Core;
using GalveVel.Core.Render;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Core.UI
{
    /// <summary>
    /// Alignment of text inside a TextFrame control.
    /// </summary>
    public enum TextAlign
    {
        Left = 0,
        Centered,
		Right
    }

	/// <summary>
	/// A game control to display a single line of text.
	/// <para>Type: Display.</para>
	/// </summary>
	public class TextFrame : GameControl
    {
		#region Inner Fields
		
		/// <summary>
		/// Font scale that SetTextRows settled on after shrinking; only multiline drawing uses it.
		/// </summary>
		protected int _verticalSpacing;
		protected float _usedFontScale;
        protected string _text;
        protected TextAlign _textAlign;
        protected List<string> _rows;      
        /// <summary>
        /// Height of one wrapped row at the used scale, taken as the average measured height of
        /// four sample glyphs.
        /// </summary>
        protected float _rowHeight;
        protected Color _backgroundColor;
        protected bool _isMultiline;
        
        #endregion
        
        #region Constructors

        /// <summary>
        /// Creates a new instance of TextFrame.
        /// </summary>
        public TextFrame()
            : base()
        {
        	// Set the default font to use
        	_font = GameContext.Current.Fonts.DefaultFont;
        	_fontName = "default";
        	
        	// Set the default font scaling
        	_fontScale = 1.0f;
        	
        	// Set the font color
        	_fontColor = Color.White;

        	// Everything assumes we want single line text area
            _isMultiline = false;
            
            // Set the default text alignment
            _textAlign = TextAlign.Centered;

            // Set the default size
            this.Resize(100, 50);
        }

        #endregion
        
        #region Public Properties

        public override float Width
        {
            get { return base.Width; }
            set
            {
                base.Width = value;
                if (_isMultiline)
                {
                    SetTextRows();
                }
            }
        }

        public override float Height
        {
            get { return base.Height; }
            set
            {
                base.Height = value;
                if (_isMultiline)
                {
                    SetTextRows();
                }
            }
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                if (_isMultiline)
                {
                    SetTextRows();
                }
            }
        }

        public TextAlign TextAlignment
        {
            get { return _textAlign; }
            set { _textAlign = value; }
        }

        public override String Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                if (_isMultiline)
                {
                    SetTextRows();
                }
            }
        }

        public override float FontScale
        {
            get
            {
                return base.FontScale;
            }
            set
            {
                base.FontScale = value;
                if (_isMultiline)
                {
                    SetTextRows();
                }
            }
        }

        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; }
        }

        public bool IsMultiline
        {
            get { return _isMultiline; }
            set
            {
                _isMultiline = value;
                if (_isMultiline)
                {
                    SetTextRows();
                }
            }
        }
        

        #endregion

        #region Public Methods
        
        /// <summary>
        /// Draw the control.
        /// </summary>
        /// <param name="gameTime">The time since the last draw call.</param>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);



            SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;

            RectangleF rect = this.GetRectangle();

            // Get the text draw position
            var shadowPosition = rect.Location;	
            
            // The same depth variable is passed by reference to each GetAdjacentZ call, so the
            // background and each text row get their depth in turn from its updated value.
            float y = _renderDepth;

            // Draw the background
            if (_backgroundColor != Color.Transparent)
            {
                spriteBatch.DrawRectangle(GameUI.ToAbsolute(rect), _backgroundColor, LayerDepth.GetAdjacentZ(ref y, AdjacentDepth.Front));
            }


            // Draw the text
            if (!String.IsNullOrWhiteSpace(_text))
            {
                if (this._isMultiline)
                {
                    int j = 0;
                    // Leaves an equal gap above, between and below the rows, counting each row as
                    // 0.8 of its height; e.g. height 100, row height 20 and 3 rows give (100 - 48)
                    // / 4 = 13.
                    var spacing = (rect.Height - (_rowHeight * 0.8f * _rows.Count)) / (_rows.Count + 1);

					
                    foreach (string s in _rows)
                    {
                        // Skipped rows do not advance j, so the rows that are drawn stay packed
                        // together.
                        if (String.IsNullOrWhiteSpace(s)) continue;
                        if (rect.Width == 0 || rect.Height == 0) continue;
                        if (_usedFontScale <= 0) continue;

                        var stringWidth = _font.MeasureString(s).X * _usedFontScale;
                        
                        if (stringWidth <= 0) continue;

                        float left = 0;
                        // Alignment only shifts multiline rows; the single-line branch always
                        // draws at the rectangle's top-left.
                        if(_textAlign == TextAlign.Left)
                        {
                            left = 0;
                        }
                        else if (_textAlign == TextAlign.Centered)
                        {
                            left = (rect.Width - stringWidth) * 0.5f;
                        }
						else if (_textAlign == TextAlign.Right)
						{
							left = rect.Width - stringWidth;
						}


                        // Get the text draw position
                        var textPosition = new Vector2(rect.X, rect.Y);
                        textPosition.X += left;
                        // Rows are placed a full row height apart, starting after the first gap.
                        textPosition.Y += spacing + (_rowHeight * j);

                        // Draw the string
                        
                        spriteBatch.DrawString(
                            this._font,
                            s,
                            GameUI.ToAbsolute(textPosition),
                            this._fontColor * this._transparency,
                            GameUI.ToAbsolute(_usedFontScale),
                            LayerDepth.GetAdjacentZ(ref y, AdjacentDepth.Front));

                        j++;
                    }
                }
                else
                {
                    
                    // Single-line text uses the unshrunk _fontScale and is not wrapped or clipped.
                    spriteBatch.DrawString(
                        this._font,
                        _text,
                        GameUI.ToAbsolute(shadowPosition),
                        this._fontColor * this._transparency,
                        GameUI.ToAbsolute(_fontScale),
                        LayerDepth.GetAdjacentZ(ref y, AdjacentDepth.Front));

                }
            }


        }

		#endregion

		#region Protected Methods

		protected void SetTextRows()
        {
            // On null text or a zero-sized rectangle the previous rows, row height and scale are
            // kept.
            if (_text == null) return;
            if (_rectangle.Width == 0 || _rectangle.Height == 0) return;

            _rows = new List<string>();

            String[] words = _text.Split(' ');

            
            _usedFontScale = _fontScale;

            int i = 0;
            // Rows may fill only 95% of the rectangle in each direction.
            float maxLineWidth = _rectangle.Width * 0.95f;
            float maxLineHeight = _rectangle.Height * 0.95f;

            var actualLineHeight = 0f;
            int firstTry = 0;

            // Repeats until every word is placed and the rows fit the height limit; e.g. at
            // 200x100 the limit is 95, so four rows of height 30 give 120 and force another pass
            // at 0.9 scale, where rows are 27 high.
            while (i != words.Length || (i == words.Length && actualLineHeight > maxLineHeight))
            {
                _rows.Clear();
                i = 0;
                
                if (firstTry > 0)
                {
                    // Each retry shrinks the scale by a further 10% from the previous attempt.
                    _usedFontScale *= 0.9f;
                }
                firstTry++;
       
                // Get the height of a text row
                actualLineHeight = 0;
                _rowHeight = ((_font.MeasureString("a").Y * _usedFontScale +
                   _font.MeasureString("i").Y * _usedFontScale +
                   _font.MeasureString("g").Y * _usedFontScale +
                   _font.MeasureString("0").Y * _usedFontScale) / 4);

                // A single row taller than the limit skips layout and goes straight to a smaller
                // scale.
                if (_rowHeight > maxLineHeight) continue;

                // One more row is still added while the accumulated height is under the limit, so
                // the total can exceed it; the outer condition then catches that.
                while (i < words.Length && actualLineHeight < maxLineHeight)
                {
                    String line = "";
                    float lineWidth = 0f;

                    while (i < words.Length)
                    {
                        // The trailing space makes the measured width include word spacing; the
                        // row is trimmed when stored.
                        String word = words[i] + " ";

                        // A backslash anywhere in a word is removed and ends the row after that
                        // word.
                        bool newLine = word.Contains("\\");
                        word = word.Replace("\\",string.Empty);

                        lineWidth += _font.MeasureString(word).X * _usedFontScale;

                        // The word that overflows is not consumed, so it starts the next row.
                        if (lineWidth >= maxLineWidth) break;

                        line += word;
                        i++;

                        if (newLine) break;
                    }

                    // An empty row means one word alone is too wide; i then falls short of the
                    // word count and the outer loop retries at a smaller scale.
                    if (line.Length == 0) break;

                    _rows.Add(line.Trim());

                    actualLineHeight += _rowHeight;
                }
            }


        }

		#endregion
	}




}
