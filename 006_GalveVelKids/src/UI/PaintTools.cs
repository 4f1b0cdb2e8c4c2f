/*
 * Builds a six-button paint toolbar and places it on a screen edge chosen by the anchor position
 * and layout. Each Update first runs LayoutControls, which sets the flow direction, size, button
 * rotation and position, and hands the buttons to the base toolbar on first use. SetSelectedIndex
 * then keeps this class's index, in _buttons order, in step with the base index, mirroring the two
 * when portrait uses a vertical flow. Draw and IsMouseOver work with the control's angle set to
 * zero and restore it afterwards.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.UI
{
	public class PaintTools : Toolbar
	{
		#region Fields

        protected ControlLayout _layout;
        protected AnchorPosition _anchorPosition;

        /// <summary>
        /// _indexToSelect is in _buttons order; _lastIndexToSelect is the base (ItemButtons) index
        /// last applied or read back; -1 means none.
        /// </summary>
        int _indexToSelect;
        int _lastIndexToSelect;

        protected List<Button> _buttons;

		#endregion
		
		#region Constructors

		public PaintTools()
		{
			_imageColor = Color.White;
			_canBecomeActive = false;
			
			_buttonFlow = ControlFlow.Horizontal;
			_buttonHorizontalSpacing = 64;

            _indexToSelect = -1;
            _lastIndexToSelect = -1;

            _buttons = new List<Button>();

            // Initial size only; LayoutControls recomputes the rectangle on every update.
            Resize(775f, 110f);

            // Builds the buttons now, so _buttons is filled before the first Update.
            EnsureChildControls();
		}
		
		#endregion
		
		#region Properties

		
		public float Width
		{
			get { return _rectangle.Width; }
		}

		public float Height
		{
			get { return _rectangle.Height; }
		}
		
		public ControlLayout Layout
		{
			get { return _layout; }
			set
			{
				_layout = value;
			}
		}

        public AnchorPosition AnchorPosition
        {
            get { return _anchorPosition; }
            set { _anchorPosition = value; }
        }
        

        /// <summary>
        /// Index in _buttons (command) order; the base index differs from it when the buttons were
        /// added in reverse.
        /// </summary>
        public int SelectedIndex
        {
            get { return _indexToSelect;}
            set { _indexToSelect = value; }
        }


		#endregion
		
		#region Methods
        
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // Layout runs first because SetSelectedIndex depends on the flow it sets and the
            // ItemButtons it fills.
            LayoutControls();
            SetSelectedIndex();
        }

        
		public override void Draw(GameTime gameTime)
		{
			// The angle is held at zero during the base draw and the backdrop, then restored at
			// the end.
			float angle = _angle;
			_angle = 0;

            base.Draw(gameTime);

            _angle = 0;
			
			SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
			XTexture2D background = GameContext.Current.Resources.GetXTexture("dot_1");
			RectangleF rectangle = GetRectangle();

            float depth = _renderDepth;
            // Horizontal strips widen to the full reference width by inflating half the spare
            // width on each side, and grow 16 units taller; for example, a width of 530 with a
            // 1280 reference width gives w = 375, and 530 + 750 = 1280.
            if ((_anchorPosition == AnchorPosition.Right && _layout == ControlLayout.Landscape) ||
                (_anchorPosition == AnchorPosition.Top && _layout == ControlLayout.Portrait))
            {
                float w = (GameUI.ReferenceWidth - rectangle.Width) * 0.5f;
                rectangle.Inflate(w, 8f);
            }
            else if ((_anchorPosition == AnchorPosition.Top && _layout == ControlLayout.Landscape)
                || (_anchorPosition == AnchorPosition.Left && _layout == ControlLayout.Portrait))
            {
                // Vertical strips instead grow to the full reference height and 16 units wider;
                // the other anchor and layout pairs keep the bare rectangle.
                float h = (GameUI.ReferenceHeight - rectangle.Height) * 0.5f;
                rectangle.Inflate(8f, h);
            }

			// Backdrop drawn from the dot_1 texture scaled by the strip's size, tinted beige by
			// the transparency, at a depth adjacent on the back side of the control's.
			spriteBatch.Draw(
				texture: background.Texture2D,
				position: GameUI.ToAbsolute(rectangle.Center),
				sourceRectangle: background.Rectangle,
				color: Color.Beige * _transparency,
				rotation: 0,
				origin: background.Center,
				scale: new Vector2(rectangle.Width, rectangle.Height),
				effects: SpriteEffects.None,
                layerDepth: LayerDepth.GetAdjacentZ(ref depth, AdjacentDepth.Back));

			_angle = angle;
		}

		
        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            // The three arrays are parallel, with one entry per tool; a null overlay means the
            // button has no colour overlay.
            string[] commands = new string[] { "Trash", "BrushSize1", "BrushSize3", "Eraser", "Bucket", "Undo" };
            string[] images = new string[] { "tool_trash", "tool_brush1", "tool_brush3", "tool_eraser", "tool_bucket", "tool_undo" };
            string[] overlays = new string[] { null, "tool_brush1_color", "tool_brush3_color", null, "tool_bucket_color", null };
            
            for (int i = 0; i < commands.Length; i++)
            {
                Button button = new Button();
                button.Width = 80f;
                button.Height = 80f;
                button.ID = string.Format("ToolButton{0}", i);
                button.Command = commands[i];
                button.Image = images[i];
                button.Overlay = overlays[i];

                _buttons.Add(button);
            }

            // Goes through the property, so only _indexToSelect is set here; the base selection
            // follows in SetSelectedIndex.
            SelectedIndex = 0;
        }


        void LayoutControls()
        {
            Button firstButton = _buttons.FirstOrDefault();
            if (firstButton == null) return;

            float buttonWidth = firstButton.Width;
            float buttonHeight = firstButton.Height;
            int buttonCount = _buttons.Count;
            // Gap between buttons: 10 in portrait, 26 in landscape.
            float spacing = 10 + (_layout == ControlLayout.Landscape ? 16 : 0);
            
            // Each branch pairs one landscape anchor with one portrait anchor that give the same
            // placement; for example, Bottom in landscape and Left in portrait both make a column
            // at the left middle, 8 units in. With six 80-unit buttons in landscape, the column is
            // 6*80 + 5*26 = 610 high. Any other pair leaves flow, size and position unchanged.
            if (_anchorPosition == AnchorPosition.Bottom && _layout == ControlLayout.Landscape
                || _anchorPosition == AnchorPosition.Left && _layout == ControlLayout.Portrait)
            {
                _buttonFlow = ControlFlow.Vertical;
                _buttonVerticalSpacing = spacing;

                _rectangle.Width = buttonWidth;
                _rectangle.Height = buttonHeight * buttonCount + _buttonVerticalSpacing * (buttonCount - 1);

                // In portrait, each button is turned a quarter turn: this branch and the next two
                // use -PiOver2, and the last branch uses +PiOver2.
                foreach (Button button in _buttons)
                    button.Angle = _layout == ControlLayout.Landscape ? 0 : -MathHelper.PiOver2;

                Move(GameUI.Location(ViewLocation.LeftMiddle, 8, -_rectangle.Height / 2));
            }
            else if (_anchorPosition == AnchorPosition.Left && _layout == ControlLayout.Landscape
                || _anchorPosition == AnchorPosition.Top && _layout == ControlLayout.Portrait)
            {
                _buttonFlow = ControlFlow.Horizontal;
                _buttonHorizontalSpacing = spacing;

                _rectangle.Width = buttonWidth * buttonCount + _buttonHorizontalSpacing * (buttonCount - 1);
                _rectangle.Height = buttonHeight;

                foreach (Button button in _buttons)
                    button.Angle = _layout == ControlLayout.Landscape ? 0 : -MathHelper.PiOver2;

                Move(GameUI.Location(ViewLocation.CenterTop, -_rectangle.Width / 2, 8));
            }
            else if (_anchorPosition == AnchorPosition.Top && _layout == ControlLayout.Landscape
                || _anchorPosition == AnchorPosition.Right && _layout == ControlLayout.Portrait)
            {
                _buttonFlow = ControlFlow.Vertical;
                _buttonVerticalSpacing = spacing;

                _rectangle.Width = buttonWidth;
                _rectangle.Height = buttonHeight*buttonCount + _buttonVerticalSpacing * (buttonCount - 1);

                foreach (Button button in _buttons)
                    button.Angle = _layout == ControlLayout.Landscape ? 0 : -MathHelper.PiOver2;

                Move(GameUI.Location(ViewLocation.RightMiddle, -(_rectangle.Width + 8), -_rectangle.Height / 2));
            }
            else if (_anchorPosition == AnchorPosition.Right && _layout == ControlLayout.Landscape
                || _anchorPosition == AnchorPosition.Bottom && _layout == ControlLayout.Portrait)
            {
                _buttonFlow = ControlFlow.Horizontal;
                _buttonHorizontalSpacing = spacing;

                _rectangle.Width = buttonWidth * buttonCount + _buttonHorizontalSpacing * (buttonCount - 1);
                _rectangle.Height = buttonHeight;

                foreach (Button button in _buttons)
                    button.Angle = _layout == ControlLayout.Landscape ? 0 : MathHelper.PiOver2;

                Move(GameUI.Location(ViewLocation.CenterBottom, -_rectangle.Width / 2, -(_rectangle.Height + 8)));
            }

            // Buttons are handed to the base only while it has no controls. In portrait with
            // vertical flow they go in reversed, so ItemButtons[i] is _buttons[Count-1-i].
            if (base.Controls.Count == 0)
            {
                var addedButtons = _buttons.AsEnumerable();
                if(_buttonFlow == ControlFlow.Vertical && _layout == ControlLayout.Portrait)
                    addedButtons = addedButtons.Reverse();
                foreach (var button in addedButtons)
                    ItemButtons.Add(button);
            }
        }


        void SetSelectedIndex()
        {
            if (_indexToSelect != -1)
            {
                // Maps the _buttons index to the base index; for example, with six reversed
                // buttons, SelectedIndex 1 gives n = 4.
                int n = _buttonFlow == ControlFlow.Vertical && _layout == ControlLayout.Portrait ?
                    _buttons.Count - 1 - _indexToSelect : _indexToSelect;
                // A new target is pushed to the base. Otherwise the base index is read back, which
                // picks up selections made in the base toolbar; for example, if the base moves to
                // 2, _indexToSelect becomes 3, and the next update finds n equal to the stored 2
                // and stays put.
                if(n != _lastIndexToSelect)
                {
                    _lastIndexToSelect = n;
                    base.SelectedIndex = n;
                }
                else
                {
                    _indexToSelect = _buttonFlow == ControlFlow.Vertical && _layout == ControlLayout.Portrait ?
                        _buttons.Count - 1 - base.SelectedIndex : base.SelectedIndex;
                    _lastIndexToSelect = base.SelectedIndex;
                }
            }

            // Styling is by base index: the selected button is opaque and white, and the rest are
            // at 0.35 and light gray.
            for (int i = 0; i < ItemButtons.Count; i++)
            {
                ItemButtons[i].Trasparency = i == base.SelectedIndex ? 1f : 0.35f;
                ItemButtons[i].ImageColor = i == base.SelectedIndex ? Color.White : Color.LightGray;
            }
        }


		protected override bool IsMouseOver()
		{
			// Hit-testing uses the unrotated control, with the angle restored afterwards.
			float angle = _angle;
			_angle = 0;
			bool value = base.IsMouseOver();
			_angle = angle;

			return value;
		}
		#endregion
	}
}
