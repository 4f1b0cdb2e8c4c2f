/*
 * Draws a centred dialog panel from an image, with a multiline message frame and a button row
 * (single OK, OK/Cancel or Yes/No) chosen by Style. Clicks on those buttons become a DoCommand
 * event carrying the matching DialogCommand. The constructor sets the image, calls
 * EnsureChildControls and lays the dialog out, and CreateChildControls builds the text frame and
 * the four buttons. Only the text frame joins Controls at creation. Buttons are added when Style
 * is assigned, which first removes any buttons already present. Each frame, Update advances the
 * children and then the XActions handler, and Draw paints the panel before the children.
 */
using GalveVel.Core;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.Render;
using System;
using System.Collections.Generic;

namespace GalveVel.Kids.UI
{
    public class SimpleDialog : GameControl
    {
        #region Protected Properties

        /// <summary>
        /// Holds the last value given to Style. SetDialogStyle works from its argument, not from
        /// this field.
        /// </summary>
        protected DialogStyle _dialogStyle;

        /// <summary>
        /// Stays null until CreateChildControls runs, which is why LayoutChildControls tests it
        /// before sizing it.
        /// </summary>
        protected TextFrame _textFrame;
        /// <summary>
        /// The four buttons exist from CreateChildControls onward but sit in Controls only while
        /// the current Style uses them.
        /// </summary>
        protected PushingButton _noButton;
        protected PushingButton _yesButton;
        protected PushingButton _cancelButton;
        protected PushingButton _okButton;

        /// <summary>
        /// Ticked once per Update, after the children. Subclasses reach it through XActions.
        /// </summary>
        protected XActionHandler<GameControl> _XActionHandler;

        #endregion

        #region Public Events

        /// <summary>
        /// Raised by OnDoCommand with the command mapped from the clicked button's ID. With no
        /// subscribers, a click has no further effect.
        /// </summary>
        public event EventHandler<DialogCommandEventArgs> DoCommand;

        #endregion

        #region Constructors

        public SimpleDialog()
        {
            // This goes through the Image override, so LayoutChildControls runs here while
            // _textFrame is still null, and only the panel is sized and centred.
            this.Image = "GUI_dialog";

            this._XActionHandler = new XActionHandler<GameControl>();

            this.EnsureChildControls();

            // This second layout pass runs now that the text frame exists, so the frame gets its
            // 80% by 45% box.
            this.LayoutChildControls();
        }

        #endregion

        #region Public Properties

        public DialogStyle Style
        {
            get { return this._dialogStyle; }
            // Assigning the same style again still rebuilds the button row, removing and re-adding
            // the buttons at positions based on the current Width and Height.
            set
            {
                this._dialogStyle = value;
                this.SetDialogStyle(this._dialogStyle);
            }
        }

        /// <summary>
        /// Only the setter is overridden. Every new image re-runs LayoutChildControls, but buttons
        /// already placed by Style are not moved.
        /// </summary>
        public override string Image
        {
            set
            {
                base.Image = value;

                this.LayoutChildControls();
            }
        }

        public string Message
        {
            get { return this._textFrame.Text; }
            // Null or whitespace hides the frame. The text is recentred at half the width and 45%
            // of the height, the same point LayoutChildControls uses.
            set
            {
                this._textFrame.Text = value;
                this._textFrame.IsVisible = !string.IsNullOrWhiteSpace(value);
                this._textFrame.Center(this.Width * 0.5f, this.Height * 0.45f);
            }
        }

        public override bool IsVisible
        {
            get { return base.IsVisible; }
            // Pushes the value only to controls in Controls at this moment, so buttons that Style
            // adds later keep their own visibility.
            set
            {
                base.IsVisible = value;

                foreach (var control in this.Controls)
                    control.IsVisible = value;
            }
        }

        public override bool IsEnabled
        {
            get { return base.IsEnabled; }
            // As with IsVisible, only the children currently in Controls are changed.
            set
            {
                base.IsEnabled = value;

                foreach (var control in this.Controls)
                    control.IsEnabled = value;
            }
        }

        #endregion

        #region Protected Properties

        protected XActionHandler<GameControl> XActions { get { return this._XActionHandler; } }

        /// <summary>
        /// The getter reads the No button alone, while the setter writes all four buttons. Both
        /// need CreateChildControls to have run.
        /// </summary>
        public string ClickSound
        {
            get
            {
                return this._noButton.ClickSound;
            }
            set
            {
                this._noButton.ClickSound = value;
                this._yesButton.ClickSound = value;
                this._okButton.ClickSound = value;
                this._cancelButton.ClickSound = value;
            }
        } 
        #endregion

        #region Public Methods

        /// <summary>
        /// Order is base, then children, then XActions, so queued actions run after the children
        /// have updated this frame.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            this.UpdateChildControls(gameTime);

            this._XActionHandler.Update();
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            var sb = GameContext.Current.SpriteBatch;

            var controlBounds = this.GetRectangle();

            // GetAdjacentZ takes currentZ by ref, so the depth that starts at _renderDepth is
            // passed through it for the panel draw.
            Single currentZ = this._renderDepth;

            if (_image != null)
            {
                // Scale stretches the image's source rectangle to the control bounds. For example,
                // bounds 400 wide over an 800-wide source gives 0.5 on X. It is converted with
                // GameUI.ToAbsolute, like the centre point.
                var scale = new Vector2((float)controlBounds.Width / (float)this._ximage.Rectangle.Width,
                            (float)controlBounds.Height / (float)this._ximage.Rectangle.Height);

                var absoluteScale = GameUI.ToAbsolute(scale);

                var centerLocation = controlBounds.Center;

                // The origin is the image centre and the position is the bounds centre, so
                // rotation by _angle pivots about the middle. The colour is multiplied by
                // _transparency.
                sb.Draw(this._ximage.Texture2D,
                            GameUI.ToAbsolute(centerLocation),
                            this._ximage.Rectangle,
                            this._imageColor * _transparency,
                            this._angle,
                            this._ximage.Center,
                            absoluteScale,
                            SpriteEffects.None,
                            LayerDepth.GetAdjacentZ(ref currentZ));
            }

            this.DrawChildControls(gameTime);
        }

        protected void OnDoCommand(DialogCommand command)
        {
            if (this.DoCommand != null)
                this.DoCommand(this, new DialogCommandEventArgs(command));
        }

        #endregion

        #region Protected Methods

        protected void LayoutChildControls()
        {
            // The tint is reset to white on every layout, so any other ImageColor is replaced
            // whenever Image is set.
            this.ImageColor = Microsoft.Xna.Framework.Color.White;

            // The first argument is used as a percentage to shrink the image ratio so 
            // that it can fit our standard color scaling (which in turn is proportional
            // to the resolution.
            this.AdjustSizeByImage(1f, float.MaxValue, float.MaxValue);

            // Centres the whole dialog on the screen's centre-middle point after sizing it from
            // the image.
            this.Center(GameUI.Location(ViewLocation.CenterMiddle, Vector2.Zero));

            // This is null on the constructor's first pass through the Image setter. Example: a
            // 500×400 dialog gives a 400×180 frame centred at (250, 180).
            if (this._textFrame != null)
            {
                this._textFrame.Width = Width * 0.8f;
                this._textFrame.Height = Height * 0.45f;
                this._textFrame.Center(this.Width * 0.5f, this.Height * 0.45f);
            }
        }

        protected void SetDialogStyle(DialogStyle style)
        {
            int i = 0;
            // Walks backwards so that removing an item doesn't shift the next unvisited one. Every
            // PushingButton is dropped, whichever style added it.
            for (i = this.Controls.Count - 1; i >= 0; i--)
            {
                var control = this.Controls[i];

                if (control is PushingButton)
                    this.Controls.Remove(control);
            }

            // Buttons sit 16 units above the bottom edge, offset from the centre line. With Width
            // 600, OK alone sits at x 300; OK/Cancel puts Cancel at 200 and OK at 420; Yes/No puts
            // No at 220 and Yes at 380. A style not listed leaves no buttons.
            switch (style)
            {
                case DialogStyle.Message:
                    {
                        this._okButton.Center(this.Width * 0.5f, this.Height - (this._okButton.Height + 16));
                        this.Controls.Add(this._okButton);
                    }
                    break;

                case DialogStyle.OkCancel:
                    {
                        this._cancelButton.Center(this.Width * 0.5f - 100, this.Height - (this._cancelButton.Height + 16));
                        this.Controls.Add(this._cancelButton);

                        this._okButton.Center(this.Width * 0.5f + 120, this.Height - (this._okButton.Height + 16));
                        this.Controls.Add(this._okButton);
                    }
                    break;

                case DialogStyle.YesNo:
                    {
                        this._noButton.Center(this.Width * 0.5f - 80, this.Height - (this._noButton.Height + 16));
                        this.Controls.Add(this._noButton);

                        this._yesButton.Center(this.Width * 0.5f + 80, this.Height - (this._yesButton.Height + 16));
                        this.Controls.Add(this._yesButton);
                    }
                    break;
            }
        }

        #endregion

        #region Control Creation

        protected override void CreateChildControls()
        {
            this._textFrame = new TextFrame();
            this._textFrame.ID = "TextFrame";
            this._textFrame.IsMultiline = true;
            this._textFrame.TextAlignment = TextAlign.Centered;
            this._textFrame.Font = "floraless";
            this._textFrame.FontColor = new Color(71, 204, 0);
            // Starts hidden. Message shows it once it is given non-blank text.
            this._textFrame.IsVisible = false;
            this.Controls.Add(this._textFrame);

            // The buttons are built but not added to Controls, because SetDialogStyle adds them.
            // All four share DialogButton_Click, which tells them apart by ID, so these IDs must
            // match its cases.
            this._noButton = new PushingButton();
            this._noButton.ID = "NoButton";
            this._noButton.Image = "button_no";
            this._noButton.ClickSound = "clickOk";
            this._noButton.AdjustSizeByImage(0.85f);
            this._noButton.Click += this.DialogButton_Click;

            this._yesButton = new PushingButton();
            this._yesButton.ID = "YesButton";
            this._yesButton.Image = "button_yes";
            this._yesButton.ClickSound = "clickOk";
            this._yesButton.AdjustSizeByImage(0.85f);
            this._yesButton.Click += this.DialogButton_Click;

            this._cancelButton = new PushingButton();
            this._cancelButton.ID = "CancelButton";
            this._cancelButton.Image = "button_cancel";
            this._cancelButton.ClickSound = "clickOk";
            this._cancelButton.AdjustSizeByImage(0.85f);
            this._cancelButton.Click += this.DialogButton_Click;

            this._okButton = new PushingButton();
            this._okButton.ID = "OkButton";
            this._okButton.Image = "button_ok";
            this._okButton.ClickSound = "clickOk";
            this._okButton.AdjustSizeByImage(0.85f);
            this._okButton.Click += this.DialogButton_Click;

        }

        #endregion

        #region Event Handlers

        private void DialogButton_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;

            // Dispatches on the ID string. An ID not listed here raises no event.
            switch (button.ID)
            {
                case "NoButton":
                    this.OnDoCommand(DialogCommand.No);
                    break;

                case "YesButton":
                    this.OnDoCommand(DialogCommand.Yes);
                    break;

                case "CancelButton":
                    this.OnDoCommand(DialogCommand.Cancel);
                    break;

                case "OkButton":
                    this.OnDoCommand(DialogCommand.Ok);
                    break;
            }
        }

        #endregion
    }
}
