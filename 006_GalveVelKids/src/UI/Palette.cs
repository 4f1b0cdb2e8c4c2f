/*
 * Shows a color palette control made of one pushing button per palette entry, placed into one or
 * two swipe panels according to style, layout and anchor. The constructor sets the fields and then
 * builds the child controls. Each Update first re-runs the layout, which sets panel visibility,
 * size and position and rebuilds the hit areas, and only then updates the children. Buttons go
 * into the target panels only while those panels are empty, and the panels of the other style are
 * cleared at that point. Clicking a button stores its color and raises ChangeColor.
 * PopupPanelEventArgs carries a single command string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.UI
{
	/// <summary>
	/// Buttons are never added to the palette's own Controls; LayoutControls places them inside the
	/// swipe panels.
	/// </summary>
	public class Palette : GameControl
	{
		#region Fields

		/// <summary>
		/// Together with _anchorPosition this picks the branch in LayoutControls. A value that
		/// matches no branch leaves the panels hidden or where they were last placed.
		/// </summary>
		protected ControlLayout _layout;

        protected PaletteStyle _style;
        protected AnchorPosition _anchorPosition;

        /// <summary>
        /// Overlay image names, one per button, matched to _colors by index. The button loop runs
        /// over _xcolors.Length, so _colors must hold at least as many entries; both hold 23 here.
        /// </summary>
        private string[] _xcolors;
        private Color[] _colors;

        private Color _backColor;
        private float _spriteScale;
        private float _outerPan;
        /// <summary>
        /// Offset along the length of a strip (down a column, across a row) passed to
        /// GameUI.Location; it is read only during layout, so a change takes effect on the next
        /// Update.
        /// </summary>
        private float _pickeOuterPan;
        /// <summary>
        /// Gap between a strip and the screen edge it is anchored to.
        /// </summary>
        private float _borderSpacing;

        /// <summary>
        /// The current color; it starts equal to _colors[0] and is replaced on every button click.
        /// </summary>
        protected Color _brushColor;
        /// <summary>
        /// Rebuilt from scratch on every layout pass and read by IsMouseOver, so it reflects only
        /// the strips visible after the last Update.
        /// </summary>
        protected List<RectangleF> _activableAreas;

        protected SwipePanel _colorPicker;
        protected SwipePanel _leftColorPicker;
        protected SwipePanel _rightColorPicker;

        /// <summary>
        /// Filled once in CreateChildControls. LayoutControls reads entries 0 and 1, so the palette
        /// needs at least two colors.
        /// </summary>
        protected List<Button> _buttons;

		#endregion

		#region Events

		/// <summary>
		/// Raised after _brushColor has been updated, so handlers can read SelectedColor.
		/// </summary>
		public event EventHandler<EventArgs> ChangeColor;

		#endregion

		#region Constructors

        /// <summary>
        /// Order matters here: every field that CreateChildControls reads (_outerPan, _backColor,
        /// _spriteScale, _xcolors, _colors) must be assigned before EnsureChildControls runs at the
        /// end.
        /// </summary>
        public Palette(float spriteScale) :
            base()
		{
			this._style = PaletteStyle.DoubleLine;

			this._backColor = Color.Beige;
			this._imageColor = Color.White;

            this._canBecomeActive = false;
            
            this._spriteScale = spriteScale;
			this._brushColor = new Color(0x00, 0x00, 0x10);

            // Scales with the reference width; for example, a width of 1500 gives 100.
            this._outerPan = GameUI.ReferenceWidth / 15.0f;

			this._activableAreas = new List<RectangleF>(10);
			this._buttons = new List<Button>();

            this._xcolors = new string[] 
            { 
				"Palette_Nero",
				"Palette_Bianco", 
				"Palette_Blu", 
				"Palette_Verde", 
				"Palette_Rosso", 
				"Palette_Giallo", 
				"Palette_BluChiaro", 
				"Palette_Azzurro", 
				"Palette_AcquaMarina", 
				"Palette_VerdeChiaro", 
				"Palette_VerdeGiallo", 
				"Palette_Fucsia", 
				"Palette_Magenta", 
				"Palette_Rosa", 
				"Palette_RosaChiaro", 
				"Palette_RossoScuro", 
				"Palette_Arancione", 
				"Palette_Ocra", 
				"Palette_Marrone", 
				"Palette_MarroneChiaro", 
				"Palette_Terra", 
				"Palette_Grigio", 
				"Palette_GrigioChiaro"
            };

            this._colors = new Color[] 
            { 
                new Color(0x00, 0x00, 0x10),                
				new Color(0xFF, 0xFF, 0xFF),
				new Color(0x22, 0x00, 0xCC),
				new Color(0x00, 0x99, 0x44),
				new Color(0xFF, 0x00, 0x00),
				new Color(0xFF, 0xFF, 0x00),
				new Color(0x22, 0x66, 0xFF),
				new Color(0x00, 0xDD, 0xFF),
				new Color(0x00, 0xFF, 0xCC),
				new Color(0x00, 0xDD, 0x00),
				new Color(0xCC, 0xFF, 0x00),
				new Color(0xAA, 0x00, 0xAA),
				new Color(0xDD, 0x11, 0xAA),
				new Color(0xFF, 0x99, 0xFF),
				new Color(0xFF, 0xBB, 0xCC),
				new Color(0x88, 0x00, 0x00),
				new Color(0xFF, 0x77, 0x00),
				new Color(0xFF, 0xBB, 0x00),
				new Color(0x55, 0x33, 0x1F),
				new Color(0x88, 0x55, 0x22),
				new Color(0xAA, 0x77, 0x44),
				new Color(0xAA, 0xAA, 0x99),
				new Color(0xCC, 0xCC, 0xBB)
            };

            // Resize sets _rectangle, which Width and Height return.
            this.Resize(GameUI.ReferenceWidth, GameUI.ReferenceHeight);

			this.EnsureChildControls();
		}

        /// <summary>
        /// Uses a sprite scale of 0.9.
        /// </summary>
        public Palette() :
            this(0.9f)
        {
		}

        #endregion

        #region Public Properties

        public float SpriteScale
        {
            get { return this._spriteScale; }
        }

        public float Width
        {
            get { return this._rectangle.Width; }
        }

        public float Height
        {
            get { return this._rectangle.Height; }
        }

        public ControlLayout Layout
        {
            get { return this._layout; }
            set { this._layout = value; }
        }

        public PaletteStyle Style
        {
            get { return _style; } 
            set { _style = value; }
        }

        public AnchorPosition AnchorPosition
        {
            get { return this._anchorPosition; }
            set { this._anchorPosition = value; }
        }

        public float PickeOuterPan
        {
            get { return this._pickeOuterPan; }
            set { this._pickeOuterPan = value; }
        }

        /// <summary>
        /// The setter also pushes the value to all three panels, so it needs the child controls to
        /// exist. The constructor guarantees that by calling EnsureChildControls.
        /// </summary>
        public float OuterPan
        {
            get { return this._outerPan; }
            set 
            { 
                this._outerPan = value;
                this._colorPicker.OuterPan = this._outerPan;
                this._leftColorPicker.OuterPan = this._outerPan;
                this._rightColorPicker.OuterPan = this._outerPan;
            }
        }

		public float BorderSpacing
		{
            get { return this._borderSpacing; }
            set { this._borderSpacing = value; }
		}

        /// <summary>
        /// The setter neither raises ChangeColor nor checks that the value is one of the palette's
        /// colors.
        /// </summary>
        public Color SelectedColor
        {
            get { return this._brushColor; }
            set { this._brushColor = value; }
        }

        /// <summary>
        /// The setter changes the tint of the single-line panel only; the two double-line panels
        /// keep the Beige set in CreateChildControls.
        /// </summary>
        public Color BackColor
        {
            get { return this._backColor; }
            set 
            { 
                this._colorPicker.ImageColor = value; 
                this._backColor = value; 
            }
        }

        #endregion

        #region Control Content

        /// <summary>
        /// Layout runs before the children update, so every child works with the current sizes,
        /// positions and visibility in the same frame.
        /// </summary>
        public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			LayoutControls();

			UpdateChildControls(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			DrawChildControls(gameTime);
		}

		/// <summary>
		/// The null check skips raising when nothing is subscribed.
		/// </summary>
		private void OnChangeColor()
		{
			if (ChangeColor != null)
			{
				ChangeColor(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// All three panels start hidden, and LayoutControls decides which ones to show. Each
		/// button gets a random rotation and keeps its Color in UserData, which Button_Click casts
		/// back.
		/// </summary>
		protected override void CreateChildControls()
		{
            this._colorPicker = new SwipePanel()
            {
                ID = "ColorPicker",                    
                OuterPan = this._outerPan,
                Image = "dot_1",
                ImageColor = this._backColor,
                SwipeMode = SwipeMode.Flowing,
                IsVisible = false,
                IsMultiselect = true
            };
            this.Controls.Add(this._colorPicker);

            this._leftColorPicker = new SwipePanel()
            {
                ID = "LeftColorPicker",                    
                OuterPan = this._outerPan,
                Image = "dot_1",
                ImageColor = Color.Beige,
                SwipeMode = SwipeMode.Flowing,
                IsVisible = false,
                IsMultiselect = true
            };
            this.Controls.Add(this._leftColorPicker);

            this._rightColorPicker = new SwipePanel()
            {
                ID = "RightColorPicker",               
                OuterPan = this._outerPan,
                Image = "dot_1",
                ImageColor = Color.Beige,
                SwipeMode = SwipeMode.Flowing,
                IsVisible = false,
                IsMultiselect = true
            };
            this.Controls.Add(this._rightColorPicker);

			// Create all the palette's color button

			for (int i = 0; i < this._xcolors.Length; i++)
			{
                var button = new PushingButton()
                {
                    ID = "PaletteColor" + i,
                    Angle = Randomizer.RandomAngle360(),
                    Image = "circle",
                    ImageColor = Color.BurlyWood * 0.75f,                    
                    Overlay = this._xcolors[i], 
                    OverlayScale = 1.1f * this._spriteScale,
                    UserData = this._colors[i]
                };
                // With the default scale of 0.9, the button is sized to 0.72 of its image and the
                // overlay is drawn at 0.99.
                button.AdjustSizeByImage(0.8f * this._spriteScale);
				button.Click += Button_Click;
				this._buttons.Add(button);
			}

            base.CreateChildControls();
        }

        /// <summary>
        /// Any failed guard (no focus, inactive game, inactive view, hidden or disabled control)
        /// reports no hover. Otherwise the result is true when the mouse lies in any recorded area.
        /// Before the first layout pass the list is empty, so the result is false.
        /// </summary>
        protected override bool IsMouseOver()
        {
            if (!GameContext.Current.HasFocus)
                return false;

            if (!GameContext.Current.Game.IsActive)
                return false;

            if (this._userInterface.View.ViewState != ViewState.Active)
                return false;

            if (!this.IsVisible)
                return false;

			if (!this.IsEnabled)
				return false;

            MouseState ms = this.Input.Mouse;
			Point mp = new Point((int)ms.X, (int)ms.Y);

            bool isOver = false;
            // Every area is tested; the loop never stops early, and |= keeps a hit once one is
            // found.
            foreach (var area in this._activableAreas)
            {
                var rect = GameUI.ToAbsolute(area);
                isOver |= rect.Contains(0.0f, mp);
            }

            return isOver;
        }

		/// <summary>
		/// Called every frame from Update. It hides all panels, shows and places the ones the
		/// current style needs, and rebuilds _activableAreas from their rectangles after they have
		/// been moved.
		/// </summary>
		private void LayoutControls()
		{
			// Recalculate palette activable areas

			this._activableAreas.Clear();

			// Calculate buttons size

			var w = this._buttons[0].Width * 1.1f;
			// The frame size takes the width from the first button and the height from the second,
			// each enlarged by 10%; a button 80 wide gives frames 88 wide. This assumes all
			// buttons have about the same size.
			var h = this._buttons[1].Height * 1.1f;

			this._colorPicker.IsVisible = false;
			this._leftColorPicker.IsVisible = false;
			this._rightColorPicker.IsVisible = false;

			switch (this._style)
			{
				case PaletteStyle.SingleLine:
					{
						this._colorPicker.IsVisible = true;
						this._colorPicker.IsTitleVisible = false;
						this._colorPicker.FrameSize = new SizeF(w, h);
						this._colorPicker.FrameSpacing = 40.0f;
                        // Each branch pairs an anchor in landscape with a different anchor in
                        // portrait. Here Top in landscape and Left in portrait both give a
                        // full-height vertical strip at the left edge.
                        if ((this._anchorPosition == AnchorPosition.Top && this._layout == ControlLayout.Landscape) ||
                            (this._anchorPosition == AnchorPosition.Left && this._layout == ControlLayout.Portrait))
                        {
                            this._colorPicker.Width = w;
                            this._colorPicker.Height = GameUI.ReferenceHeight;
                            this._colorPicker.FrameOrientation = ControlFlow.Vertical;
                            this._colorPicker.Move(GameUI.Location(ViewLocation.LeftTop,
                                this._borderSpacing, this._pickeOuterPan));					
                        }
                        else if ((this._anchorPosition == AnchorPosition.Left && this._layout == ControlLayout.Landscape) ||
                            (this._anchorPosition == AnchorPosition.Bottom && this._layout == ControlLayout.Portrait))
                        {
                            this._colorPicker.Width = GameUI.ReferenceWidth;
                            this._colorPicker.Height = h;
                            this._colorPicker.FrameOrientation = ControlFlow.Horizontal;
                            this._colorPicker.Move(GameUI.Location(ViewLocation.LeftTop,
                                this._pickeOuterPan, this._borderSpacing));
                        }
                        else if ((this._anchorPosition == AnchorPosition.Bottom && this._layout == ControlLayout.Landscape) ||
                            (this._anchorPosition == AnchorPosition.Right && this._layout == ControlLayout.Portrait))
                        {
                            this._colorPicker.Width = w;
                            this._colorPicker.Height = GameUI.ReferenceHeight;
                            this._colorPicker.FrameOrientation = ControlFlow.Vertical;
                            // The negative x offset from the right-top corner puts the strip's
                            // right edge _borderSpacing inside the screen's right edge.
                            this._colorPicker.Move(GameUI.Location(ViewLocation.RightTop,
                                -(this._colorPicker.Width + this._borderSpacing), this._pickeOuterPan));					
                        }
                        else if ((this._anchorPosition == AnchorPosition.Right && this._layout == ControlLayout.Landscape) ||
                            (this._anchorPosition == AnchorPosition.Top && this._layout == ControlLayout.Portrait))
                        {
                            this._colorPicker.Width = GameUI.ReferenceWidth;
                            this._colorPicker.Height = h;
                            this._colorPicker.FrameOrientation = ControlFlow.Horizontal;
                            // The negative y offset from the left-bottom corner lifts the strip by
                            // its own height plus _borderSpacing, so it sits just above the bottom
                            // edge.
                            this._colorPicker.Move(GameUI.Location(ViewLocation.LeftBottom, 
                                this._pickeOuterPan, -(this._colorPicker.Height + this._borderSpacing)));
                        }

						// Buttons are added only while this panel is empty, so switching back from
						// DoubleLine refills it once. Clearing the two side panels at the same
						// time lets the DoubleLine branch refill them on a later switch.
						if (this._colorPicker.Controls.Count == 0)
						{
							// Add color palette's buttons

							foreach (var b in this._buttons)
								this._colorPicker.Controls.Add(b);

							this._leftColorPicker.Controls.Clear();
							this._rightColorPicker.Controls.Clear();
						}
						// The rectangle is recorded after Move, so the hit area matches the final
						// position.
						this._activableAreas.Add(this._colorPicker.Rectangle);

						break;
					}
				// This style ignores _anchorPosition; only _layout decides between two columns and
				// two rows. Any other layout value leaves every panel hidden and no hit areas
				// recorded.
				case PaletteStyle.DoubleLine:
					{
						if (this._layout == ControlLayout.Landscape)
						{
							this._leftColorPicker.IsVisible = true;
							this._leftColorPicker.Width = w;
							this._leftColorPicker.Height = GameUI.ReferenceHeight;
							this._leftColorPicker.IsTitleVisible = false;
							this._leftColorPicker.FrameSize = new SizeF(w, h);
							this._leftColorPicker.FrameSpacing = 40.0f;
                            this._leftColorPicker.FrameOrientation = ControlFlow.Vertical;
							// The 16-pixel extra inset is added to the border spacing on both
							// sides in landscape.
							this._leftColorPicker.Move(GameUI.Location(ViewLocation.LeftTop,
                                this._borderSpacing + 16.0f, this._pickeOuterPan));
							this._activableAreas.Add(this._leftColorPicker.Rectangle);

							this._rightColorPicker.IsVisible = true;
							this._rightColorPicker.Width = w;
							this._rightColorPicker.Height = GameUI.ReferenceHeight;
							this._rightColorPicker.IsTitleVisible = false;
							this._rightColorPicker.FrameSize = new SizeF(w, h);
							this._rightColorPicker.FrameSpacing = 40.0f;
                            this._rightColorPicker.FrameOrientation = ControlFlow.Vertical;
							this._rightColorPicker.Move(GameUI.Location(ViewLocation.RightTop,
                                -(this._rightColorPicker.Width + this._borderSpacing + 16.0f), this._pickeOuterPan));
							this._activableAreas.Add(this._rightColorPicker.Rectangle);

							if (this._leftColorPicker.Controls.Count == 0 && this._rightColorPicker.Controls.Count == 0)
							{
								// Add color palette' buttons

								var i = 0;
								foreach (var b in this._buttons)
								{
									// Buttons alternate between the two panels by index: even
									// indices go left and odd ones right, so 23 colors split 12
									// and 11.
									if (i++ % 2 == 0)
										this._leftColorPicker.Controls.Add(b);
									else
										this._rightColorPicker.Controls.Add(b);
								}

								// Emptying the single-line panel lets the SingleLine branch detect
								// that it must refill itself after a style switch.
								this._colorPicker.Controls.Clear();
							}
						}
						else if (this._layout == ControlLayout.Portrait)
						{
							this._leftColorPicker.IsVisible = true;
							this._leftColorPicker.Width = GameUI.ReferenceWidth;
							this._leftColorPicker.Height = h;
							this._leftColorPicker.IsTitleVisible = false;
							this._leftColorPicker.FrameSize = new SizeF(w, h);
							this._leftColorPicker.FrameSpacing = 40.0f;
							this._leftColorPicker.FrameOrientation = ControlFlow.Horizontal;
							this._leftColorPicker.Move(GameUI.Location(ViewLocation.LeftTop,
                                this._pickeOuterPan, 16.0f));
							this._activableAreas.Add(this._leftColorPicker.Rectangle);

							this._rightColorPicker.IsVisible = true;
							this._rightColorPicker.Width = GameUI.ReferenceWidth;
							this._rightColorPicker.Height = h;
							this._rightColorPicker.IsTitleVisible = false;
							this._rightColorPicker.FrameSize = new SizeF(w, h);
							this._rightColorPicker.FrameSpacing = 40.0f;
							this._rightColorPicker.FrameOrientation = ControlFlow.Horizontal;
							// Mirrors the top row: the row is lifted by its height plus 16 so it
							// sits 16 pixels above the bottom edge.
							this._rightColorPicker.Move(GameUI.Location(ViewLocation.LeftBottom,
                                this._pickeOuterPan, -(this._rightColorPicker.Height + 16.0f)));
							this._activableAreas.Add(this._rightColorPicker.Rectangle);

							if (this._leftColorPicker.Controls.Count == 0 && this._rightColorPicker.Controls.Count == 0)
							{
								// Add color palette' buttons

								var i = 0;
								foreach (var b in this._buttons)
								{
									if (i++ % 2 == 0)
										this._leftColorPicker.Controls.Add(b);
									else
										this._rightColorPicker.Controls.Add(b);
								}

								this._colorPicker.Controls.Clear();
							}
						}
						break;
					}
			}
		}

        private void Button_Click(object sender, EventArgs e)
		{
            // The sender must be a Button whose UserData holds a Color, as set in
            // CreateChildControls; otherwise the casts throw.
            var button = (Button)sender;
            this._brushColor = (Color)button.UserData;
                
            // The color is stored before the event is raised, so SelectedColor already returns the
            // new value inside handlers.
            this.OnChangeColor();
		}
				
		#endregion
	}

	/// <summary>
	/// Carries one command string, which the constructor stores in a public field.
	/// </summary>
	public class PopupPanelEventArgs : EventArgs
	{
		public string Command;

		public PopupPanelEventArgs(string command)
		{
			this.Command = command;
		}
	}
}
