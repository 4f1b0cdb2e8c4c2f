/*
 * Draws a caption either as a single line or as word-wrapped rows fitted inside a Width × Height
 * box. In multiline mode, each setter that affects layout rebuilds the rows through SetTextRows,
 * which shrinks the font scale until the text fits. DrawText then centres each row horizontally
 * and applies Zoom and Offset, so the box can follow an image that zooms and moves. Layout is done
 * in unzoomed units; zoom only scales the result at draw time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using GalveVel.Core.Render;

namespace GalveVel.Core.UI
{
    class TextItem
    {
        #region Fields (10) 

        protected Vector2 _position;
        protected string _text;
        protected string _fontName;
        protected SpriteFont _font;
        protected float _fontScale;
        protected float _usedScale;
        protected Color _fontColor;
        protected float _transparency;
        protected float _zoom;
        protected Vector2 _offset;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Starts with the default font and in single-line mode. It also starts hidden, because
        /// _isVisible is not set here and defaults to false.
        /// </summary>
        public TextItem()
        {
            _font = GameContext.Current.Fonts.DefaultFont;
            _fontName = "default";
            _fontScale = 1;
            _fontColor = Color.White;
            _transparency = 1f;
            _zoom = 1f;

            _isMultiline = false;
        }

        #endregion Constructors 

        #region Properties (11) 

        public Vector2 Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public Vector2 Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public float Width
        {
            get { return _width; }
            set { _width = value;
                if(_isMultiline)
                    SetTextRows();
            }
        }

        public float Height
        {
            get { return _height; }
            set
            {
                _height = value;
                if (_isMultiline)
                    SetTextRows();
            }
        }

        /// <summary>
        /// Setting Text to null leaves the previous rows in place, because SetTextRows returns
        /// early on null.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set 
            {
                _text = value; 
                if(_isMultiline)
                    SetTextRows();
            }
        }

        /// <summary>
        /// Blank names are ignored, and the current font stays.
        /// </summary>
        public string Font
        {
            get { return _fontName; }
            set
            {
                if(!string.IsNullOrWhiteSpace(value))
                {
                    _fontName = value;
                    _font = GameContext.Current.Fonts[value];
                    if(_isMultiline)
                        SetTextRows();
                }
            }
        }

        public float FontScale
        {
            get { return _fontScale; }
            set { _fontScale = value;
                if (_isMultiline)
                    SetTextRows();
            }
        }

        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        public float Zoom
        {
            get { return _zoom; }
            set
            {
                _zoom = value;
                if(_isMultiline)
                    SetTextRows();
            }
        }

        public bool IsMultiline
        {
            get { return _isMultiline; }
            set { 
                _isMultiline = value;
                if (_isMultiline)
                    SetTextRows();
            }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        #endregion Properties 

        #region Methods (2) 

        // Public Methods (1) 

        public void DrawText(SpriteBatch spriteBatch, float renderDepth)
        {
            // Position is scaled by zoom and added to the offset, so a position given relative to
            // an image centre follows that image as it scales and moves.
            Vector2 localPosition = _offset + _position * _zoom;
            float localWidth = _width * _zoom;
            float localHeight = _height * _zoom;

            if (_isMultiline)
            {
                int i = 0;
                // The space the rows don't use (each row counted at 0.8 of its height) is split
                // into count + 1 equal gaps, and one gap is used as the top margin. A height of
                // 100 with a row height of 20, two rows and zoom 1 gives (100 - 32) / 3 ≈ 22.7.
                float offsetY = (localHeight - (_rowHeight * 0.8f * _zoom * _rows.Count)) / (_rows.Count + 1);

                foreach (var r in _rows)
                {
                    // Blank rows, an empty box or a non-positive fitted scale draw nothing, and
                    // skipped rows don't advance the row counter.
                    if (string.IsNullOrWhiteSpace(r) || localWidth == 0 || localHeight == 0 || _usedScale <= 0)
                        continue;

                    var rw = _font.MeasureString(r).X * _usedScale * _zoom;

                    if (rw <= 0)
                        continue;

                    // Centres the row: a 120-wide row in a 200-wide box starts 40 units in.
                    var offsetX = (localWidth - rw) * 0.5f;
                    var pos = localPosition;
                    pos.X += offsetX;
                    pos.Y += offsetY + _zoom * _rowHeight * i;
                    spriteBatch.DrawString(_font, r, pos.ToAbsolute(), _fontColor * _transparency, (_usedScale * _zoom).ToAbsolute(), renderDepth.GetAdjacentZ(AdjacentDepth.Front));

                    i++;
                }
            }
            else
            {
                // Single-line text uses _fontScale directly, and its scale is not multiplied by
                // zoom.
                if (!string.IsNullOrEmpty(_text))
                    spriteBatch.DrawString(_font, _text, localPosition.ToAbsolute(), _fontColor * _transparency, _fontScale.ToAbsolute(), renderDepth.GetAdjacentZ(AdjacentDepth.Front));
            }
        }

        // Protected Methods (1) 

        protected void SetTextRows()
        {
            if (_text == null)
                return;

            _rows = new List<string>();
            // A box with no area cannot hold any row, so no rows are built.
            if (_width <= 0 || _height <= 0)
                return;
            var text = _text;

            // A backslash marks a forced line break. Text with no spaces gets a space after each
            // backslash so the split still separates the parts.
            if (!_text.Contains(' ') && _text.Contains("\\"))
                text = text.Replace("\\", "\\ ");

            var words = text.Split(' ');
            _usedScale = _fontScale;

            var wi = 0;
            // Rows may use 95% of the box in each direction.
            var maxRowWidth = _width * 0.95f;
            var maxHeight = _height * 0.95f;

            var currentHeight = 0f;
            var loopCounter = 0;
            // Repeats the layout until every word is placed within the height limit. Each retry
            // after the first shrinks the scale by 10%: 1, 0.9, 0.81, and so on.
            while (wi != words.Length || (wi == words.Length && currentHeight > maxHeight))
            {
                _rows.Clear();
                wi = 0;

                if (loopCounter > 0)
                {
                    _usedScale *= 0.9f;
                }
                loopCounter++;

                currentHeight = 0f;
                // Row height is the average measured height of four sample glyphs at the current
                // scale. If even one row is too tall, the pass is skipped and the scale shrinks
                // again.
                _rowHeight = (_font.MeasureString("a").Y * _usedScale + _font.MeasureString("i").Y * _usedScale + _font.MeasureString("g").Y * _usedScale + _font.MeasureString("0").Y * _usedScale) / 4;
                if (_rowHeight > maxHeight)
                    continue;

                while (wi < words.Length && currentHeight < maxHeight)
                {
                    var row = "";
                    var rowWidth = 0f;

                    while (wi < words.Length)
                    {
                        // Each word is measured with its trailing space and without its backslash.
                        // It joins the row while the running width stays under the limit, and a
                        // word with a backslash ends the row after it is added.
                        var word = words[wi] + " ";
                        var wordBreak = word.Contains("\\");
                        word = word.Replace("\\", string.Empty);
                        rowWidth += _font.MeasureString(word).X * _usedScale;
                        if (rowWidth < maxRowWidth)
                        {
                            row += word;
                            wi++;

                            if (wordBreak)
                                break;
                        }
                        else
                            break;
                    }

                    // A word wider than a full row leaves the row empty. That ends this pass with
                    // words still unplaced, so the outer loop shrinks the scale and tries again.
                    if (row.Length == 0)
                        break;

                    _rows.Add(row.Trim());
                    currentHeight += _rowHeight;
                }
            }
        }

        #endregion Methods 

        #region Fields (7) 

        protected float _width;
        protected float _height;
        /// <summary>
        /// Rows built by the latest layout, each already trimmed.
        /// </summary>
        protected List<string> _rows = new List<string>();
        protected float _rowHeight;
        protected int _verticalSpacing;
        protected bool _isMultiline;
        protected bool _isVisible;

        #endregion Fields 




    }
}
