/*
 * Draws a word as a row or column of block images, one block per character, with each character
 * centred on its block. Changing the image, scale, spacing, text or flow recomputes the block size
 * and resizes the control so every block fits. Update then spreads the letter centres evenly along
 * the control's width or height, rotated by the control's angle. Draw renders a block and its
 * glyph at each of those centres, so nothing is drawn until Update has stored positions for
 * non-empty text.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections;
using System.Collections.Generic;

namespace GalveVel.Kids.UI
{
    public class BlockyWord : GameControl
    {
        #region Members

        /// <summary>
        /// Resource name of the block sprite. The setter resolves it into _xblockImage, whose size
        /// drives both layout and draw scaling.
        /// </summary>
        protected String _blockImage;
        protected XTexture2D _xblockImage;

        protected float _blockScale;
        protected float _blockSpacing;

        protected Vector2 _blockSize;
        protected Color _blockColor;

        protected String _text;

        protected ControlFlow _wordFlow;
        protected ControlFlow _lastFlow;

        /// <summary>
        /// Centres of each character, in the same order as _text. They are rebuilt on every Update
        /// and read by index in Draw.
        /// </summary>
        protected List<Vector2> _letterPositions;

        #endregion

        #region Constructors

        public BlockyWord()
        {
            _blockScale = 1.0f;
            _blockSpacing = 0;
            _blockColor = Color.White;
            _wordFlow = ControlFlow.Horizontal;
            _lastFlow = ControlFlow.Horizontal;
            _canBecomeActive = true;

            _letterPositions = new List<Vector2>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Yields the centres stored by the last Update as boxed objects. Enumerating while Update
        /// clears the list would invalidate the enumerator.
        /// </summary>
        public IEnumerable LetterPositions
        {
            get
            {
                foreach(Vector2 pos in _letterPositions)
                    yield return pos;
            }
        }

        public float Width 
        { 
            get
            {
                return _rectangle.Width;
            }
        }

        public float Height
        {
            get
            {
                return _rectangle.Height;
            }
        }

        public override float Angle
        {
            get { return base.Angle; }
            set { base.Angle = value; }
        }

        /// <summary>
        /// The texture is looked up before SetBlockMetrics runs, so text set earlier is laid out as
        /// soon as the image exists.
        /// </summary>
        public String BlockImage
        {
            get { return _blockImage; }
            set { _blockImage = value;
                _xblockImage = GameContext.Current.Resources.GetXTexture(value);
                SetBlockMetrics(_text);
            }
        }

        public float BlockScale
        {
            get { return _blockScale; }
            set 
            { 
                _blockScale = value;
                SetBlockMetrics(_text);
            }
        }

        public float BlockSpacing
        {
            get { return _blockSpacing; }
            set 
            { 
                _blockSpacing = value;
                SetBlockMetrics(_text);
            }
        }

        public Color BlockColor
        {
            get { return _blockColor; }
            set { _blockColor = value; }
        }

        public String Text
        {
            get { return _text; }
            set 
            { 
                _text = value;
                SetBlockMetrics(_text);
            }
        }

        public ControlFlow WordFlow
        {
            get { return _wordFlow; }
            set 
            {
                _wordFlow = value;
                SetBlockMetrics(_text);
            }
        }

        #endregion

        #region Methods

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            RectangleF rect = GetRectangle();

            bool isHorizontally = _wordFlow == ControlFlow.Horizontal;

            // The span is split evenly among the characters, so spacing is absorbed into the step.
            // For example, with 64-wide blocks, 3 letters and spacing 8, the width is 208 and the
            // step is about 69.33.
            float step = (isHorizontally ? rect.Width : rect.Height) / _text.Length;

            // The line starts at the left-middle edge for horizontal flow or the top-centre edge
            // for vertical flow. It is then rotated about the centre so it follows the control's
            // angle.
            Vector2 pos = isHorizontally ? new Vector2(rect.X, rect.Center.Y) : new Vector2(rect.Center.X, rect.Y);
            pos = MathCommon.Rotate2DVector(pos, _angle, rect.Center);

            _letterPositions.Clear();

            foreach (char c in _text)
            {
                Vector2 posInc = pos;

                // Vertical flow walks a quarter turn from the control's angle, which points down
                // the column.
                Vector2 dir = MathCommon.GetDirectionFromAngle(_angle + (isHorizontally ? 0 : MathHelper.PiOver2));
                // Offsetting by half a step places the point at the letter's centre. In the
                // 208-wide example, the centres fall at about 34.67, 104 and 173.33 from the left.
                posInc += dir * step * 0.5f;

                _letterPositions.Add(posInc);

                pos += dir * step;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            SpriteBatch sb = GameContext.Current.SpriteBatch;

            SpriteFont font = _font != null ? _font : GameContext.Current.Fonts["default"];

            RectangleF rect = GetRectangle();

            // Compute main layer depth w/ respect to this control render depth
            float depth = _renderDepth;

            Vector2 center = rect.Center;

            // This return also skips DrawChildControls, so child controls stay hidden until
            // positions exist.
            if (_letterPositions.Count == 0)
                return;

            for (int i = 0; i < _text.Length; i++)
            {
                // The ratio of the target block size to the sprite's source rectangle gives the
                // per-axis stretch that SpriteBatch expects.
                Vector2 scale = new Vector2(_blockSize.X / _xblockImage.Rectangle.Width, _blockSize.Y / _xblockImage.Rectangle.Height);

                // Draw the block
                sb.Draw(
                    _xblockImage.Texture2D,//the texture i want to draw
                    GameUI.ToAbsolute(_letterPositions[i]),
                    _xblockImage.Rectangle,
                    _blockColor * _transparency,
                    _angle,
                    _xblockImage.Center,// the rotation origin
                    GameUI.ToAbsolute(scale),
                    SpriteEffects.None,
                    LayerDepth.GetAdjacentZ(ref depth));

                // Drawing word
                char c = _text[i];

                // The glyph is rotated with the block and centred on the same point by using half
                // its measured size as the origin.
                sb.DrawString(
                    font, c.ToString(),
                    GameUI.ToAbsolute(_letterPositions[i]),
                    _fontColor * _transparency,
                    _angle,
                    font.MeasureString(c.ToString()) * 0.5f,
                    GameUI.ToAbsolute(_fontScale * _grow),
                    SpriteEffects.None,
                    LayerDepth.GetAdjacentZ(ref depth, AdjacentDepth.Back, 2));
            }
            
            DrawChildControls(gameTime);
        }

        /// <summary>
        /// Block size is the sprite size times _blockScale. The control becomes n blocks plus n-1
        /// gaps along the flow and one block across it. If text is blank or the image is not
        /// loaded, it returns early and keeps the previous size. A flow other than Horizontal or
        /// Vertical resizes to 0 by 0.
        /// </summary>
        private void SetBlockMetrics(String text)
        {
            float width = 0;
            float height = 0;

            if (String.IsNullOrWhiteSpace(_text) || _xblockImage == null)
                return;

            _blockSize = _xblockImage.Size * _blockScale;

            if(_wordFlow == ControlFlow.Horizontal)
            {
                width = _blockSize.X * _text.Length + _blockSpacing * (text.Length - 1);
                height = _blockSize.Y;
            }
            else if(_wordFlow == ControlFlow.Vertical)
            {
                width = _blockSize.X;
                height = _blockSize.Y * _text.Length + _blockSpacing * (text.Length - 1);
            }

            Resize(width, height);
        }

        #endregion
    }
}
