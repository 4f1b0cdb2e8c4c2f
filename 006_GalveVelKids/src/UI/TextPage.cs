/*
 * Shows word-wrapped text that scrolls vertically. Setting Text splits it into lines that fit the
 * control's width and records the tallest line. The font and size must therefore be in place
 * before Text is assigned. Update adds the cursor's drag delta to the scroll while the pointer is
 * held inside the page, then clamps it. Draw lays the lines out from that scroll position, one
 * tallest-line height apart, and fades lines at the edges when VanishingText is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using GalveVel.Core.Render;
using GalveVel.Core.Input;
using GalveVel.Core.UI;

namespace GalveVel.Kids.UI
{
	public class TextPage : GameControl
	{
		private List<string> _textLines;

		private string _text;

		private float _totalTime;

        /// <summary>
        /// Y is the offset of the first line from the page top, and only Y is used for drawing.
        /// </summary>
        private Vector2 _scroll;

	    private bool _scrolling;

	    private float _maxLineHeight;
		

		public string Text
		{
			set
			{
				_text = value;

				this.UpdateTextLines();
			}
			get { return _text; }
		}

		public bool VanishingText { get; set; }
		
		public TextPage()
			: base()
		{
			_textLines = new List<string>();

			this.VanishingText = true;

            this.Move(0, 0);
            this.Resize(GameUI.ReferenceWidth, GameUI.ReferenceHeight);
            this.EnsureChildControls();
		}

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

			_totalTime += dt;

            Vector2 touchPos = 
                GameUI.ToRelative(GameContext.Current.Input.CursorPosition);

            bool isTouching =
				this._userInterface.IsInputEnabled 
                && GameContext.Current.Input.IsButtonDown(MouseButton.LeftButton);
		    
            bool isTouchingInside = 
                isTouching
                && this.Rectangle.Contains(touchPos);
            if (isTouchingInside)
            {
                // The first frame inside the page only arms scrolling, so movement from before the
                // press is not applied.
                if (_scrolling)
                {
                    _scroll += GameUI.ToRelative(
                        GameContext.Current.Input.CursorDelta);                    
                }
                else
                {
                    _scrolling = true;
                }
            }
            if (_scrolling 
                && !isTouchingInside)
            {
                _scrolling = false;
            }

		    
            float lineHeight = _maxLineHeight * _fontScale * _grow;
            float totalHeight = _textLines.Count * lineHeight;

            // The last line can rise no higher than two lines above the bottom, and the first line
            // can drop no lower than one line below the top. With H 600, line height 30 and 30
            // lines, the bound is −330. With short text, the Min wins.
            _scroll.Y = Math.Max(_scroll.Y, Height - totalHeight - lineHeight);
            _scroll.Y = Math.Min(_scroll.Y, lineHeight);

			this.UpdateChildControls(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;

			RectangleF rectangle = this.GetRectangle();

            float depth = _renderDepth;

            // Draw text
		    float y = _scroll.Y; 
            float lineHeight = _maxLineHeight * _fontScale * _grow;

            foreach (string line in _textLines)
		    {
		        var p = GameUI.ToAbsolute(rectangle.Left , rectangle.Top + y);

                float transparency = 0; 
		        // Lines are fully opaque for y in [lh, H−2lh), fade over the band one line high at
		        // each edge, and are hidden outside. With H 600 and lh 30, y 15 gives 0.5.
		        if (this.VanishingText)
		        {
		            if (y >= lineHeight && y < Height - 2 * lineHeight)
		            {
		                transparency = 1;
		            }
                    else if (y >= 0 && y < Height - lineHeight)
		            {
                        transparency = Math.Min(Math.Abs(y), Math.Abs(y - Height + lineHeight)) / lineHeight;
		            }
		        }
		        else
		        {
		            // Without fading, only lines starting within [0, H−lh) are drawn.
		            if (y >= 0 && y < Height - lineHeight)
                    {
                        transparency = 1;
                    }
		        }

                if (transparency > 0)
                {
                    spriteBatch.DrawString(
                        _font,
                        line,
                        p,
                        _fontColor * _transparency * transparency,
                        _angle,
                        Vector2.Zero,
                        GameUI.ToAbsolute(_fontScale * _grow),
                        SpriteEffects.None,
                        LayerDepth.GetAdjacentZ(ref depth, AdjacentDepth.Front));
                }
                
                y +=  _maxLineHeight * _fontScale * _grow;
		    }

			this.DrawChildControls(gameTime);
		}

		private void UpdateTextLines()
		{
			// Divided by _fontScale so it can be compared with MeasureString results at scale 1.
			float lineWidth = this.Width / _fontScale;
			
			_textLines.Clear();

			// CRLF is normalized first so that it does not yield an extra empty line; any
			// remaining CR or LF splits.
			string[] originalLines =
				this._text.Replace("\r\n", "\n").Split(new char[] { '\n', '\r' });

			foreach (string line in originalLines)
			{
				string[] words = line.Split(new char[] { ' ', '\t' }).ToArray();

				// Greedy wrap: the test joins words i..j, one more word than the current line, and
				// j grows while the test fits. A line therefore gets at least one word, even one
				// too wide. An empty source line adds an empty entry.
				for (int i = 0; i != words.Length;)
				{
					int j = i + 1; 
					while (true)
					{
                        if (j > words.Length)
						{
							j = words.Length;
							break;
						}

						string test = String.Join(" ", words.Take(j + 1).Skip(i).ToArray());

						float wdth = _font.MeasureString(test).X;
						if (wdth > lineWidth)
						{
							break;
						}

						j ++;
					}

					// If the word is too long for the line. 
					// Embrace it and let it run across the screen 
				    string words2 = String.Join(" ", words.Take(j).Skip(i).ToArray());
					_textLines.Add(words2);
                    
					i = j;
				}
			}

            // The tallest measured line sets a uniform spacing for Update and Draw; with no lines
            // it stays 0.
            _maxLineHeight = 0;
			foreach (string line in _textLines)
			{
			    var lineSize = _font.MeasureString(line);
                // Measure height of line
                float lineHeight = lineSize.Y;
                _maxLineHeight = Math.Max(_maxLineHeight, lineHeight);
			}
		}
    }
}
