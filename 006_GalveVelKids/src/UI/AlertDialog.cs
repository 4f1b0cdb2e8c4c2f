/*
 * Shows a dialog panel with an optional title, wrapped message, picture and question, plus a row
 * of buttons chosen by Style, and raises DoCommand when one of those buttons is clicked. The
 * constructor sizes and centres the panel from its background image before the children exist,
 * because child layout reads Width and Height. The Title, Message, Picture and Question setters
 * each store their content, hide the child when the value is empty or whitespace, and re-centre
 * it. The buttons are created up front but enter Controls only through SetDialogStyle, so no
 * button shows until Style is assigned.
 */
using GalveVel.Core;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.UI
{
    public class AlertDialog : GameControl
    {
        #region Public Events

        /// <summary>
        /// Raised with Ok, Cancel, Yes or No once the matching button's Click reaches
        /// DialogButton_Click.
        /// </summary>
        public event EventHandler<DialogCommandEventArgs> DoCommand;

        #endregion

        #region Protected Fields

        protected DialogStyle _dialogStyle;
        protected Label _titleLabel;
        protected TextFrame _textFrame;
        protected Label _questionLabel;
        protected ImageFrame _pictureImage;
        /// <summary>
        /// Size multiplier passed to the picture's AdjustSizeByImage, starting at 1.0; both Picture
        /// and PictureScale apply it.
        /// </summary>
        protected float _pictureScale;
        /// <summary>
        /// Shift added to the picture's anchor at half width and 35% height, letting the picture
        /// sit apart from the message.
        /// </summary>
        protected Vector2 _pictureOffset;
        /// <summary>
        /// The four buttons are built once in CreateChildControls and moved in and out of Controls
        /// by SetDialogStyle rather than recreated.
        /// </summary>
        protected PushingButton _noButton;
        protected PushingButton _yesButton;
        protected PushingButton _cancelButton;
        protected PushingButton _okButton;

        #endregion

        #region Constructors

        public AlertDialog() : base()
        {
            _pictureScale = 1.0f;
            _pictureOffset = Vector2.Zero;

            this.Image = "GUI_dialog";
            this.ImageColor = Color.White;
            // The size must come from the image before centring and before the children are laid
            // out, since both use Width and Height.
            this.AdjustSizeByImage();
            this.Center(GameUI.Location(ViewLocation.CenterMiddle, Vector2.Zero));

            // The content setters dereference the child fields, so the children have to exist
            // before any caller sets them.
            this.EnsureChildControls();
        }

        #endregion

        #region Public Properties

        public DialogStyle Style
        {
            get
            {
                return _dialogStyle;
            }
            set
            {
                _dialogStyle = value;
                // Assigning the same style again still rebuilds the button row.
                this.SetDialogStyle(_dialogStyle);
            }
        }

        public string Title
        {
            get
            {
                return _titleLabel.Text;
            }
            set
            {
                _titleLabel.Text = value;
                // Empty or whitespace text hides the label rather than removing it, so it stays in
                // Controls.
                _titleLabel.IsVisible = !string.IsNullOrWhiteSpace(value);
                // Centred on half the dialog width at y 40, recomputed on each assignment.
                _titleLabel.Center(this.Width * 0.5f, 40);
            }
        }

        public string Message
        {
            get
            {
                return _textFrame.Text;
            }
            set
            {
                _textFrame.Text = value;
                _textFrame.IsVisible = !string.IsNullOrWhiteSpace(value);
                // Message and picture share the anchor at 35% of height, which is y 140 when
                // Height is 400; only PictureOffset separates them.
                _textFrame.Center(this.Width * 0.5f, this.Height * 0.35f);
            }
        }

        public string Picture
        {
            get
            {
                return _pictureImage.Image;
            }
            set
            {
                _pictureImage.Image = value;
                _pictureImage.IsVisible = !string.IsNullOrWhiteSpace(value);
                // Uses the current PictureScale, so a scale set earlier still applies to a newly
                // assigned image.
                _pictureImage.AdjustSizeByImage(_pictureScale);
                _pictureImage.Center(new Vector2(this.Width * 0.5f, this.Height * 0.35f) + _pictureOffset);
            }
        }

        public float PictureScale
        {
            get { return _pictureScale; }
            set
            {
                _pictureScale = value;
                // Resizing changes the picture's extent, so it is re-centred on the same anchor
                // afterwards.
                _pictureImage.AdjustSizeByImage(_pictureScale);
                _pictureImage.Center(new Vector2(this.Width * 0.5f, this.Height * 0.35f) + _pictureOffset);
            }
        }

        public Vector2 PictureOffset
        {
            get { return _pictureOffset; }
            set
            {
                _pictureOffset = value;
                _pictureImage.Center(new Vector2(this.Width * 0.5f, this.Height * 0.35f) + _pictureOffset);
            }
        }

        public string Question
        {
            get
            {
                return _questionLabel.Text;
            }
            set
            {
                _questionLabel.Text = value;
                _questionLabel.IsVisible = !string.IsNullOrWhiteSpace(value);
                // Keeps the question above the button row. Buttons are placed at Height minus
                // (button height + 16) and the question at Height minus (label height + 120). With
                // Height 400 and a 40-high label, y is 240.
                _questionLabel.Center(this.Width * 0.5f, this.Height - (_questionLabel.Height + 120));
            }
        }

        public override bool IsVisible
        {
            get
            {
                return base.IsVisible;
            }
            set
            {
                base.IsVisible = value;
                // Pushes the value to every control currently in Controls; buttons left out by the
                // current style are not touched.
                foreach (GameControl m in this.Controls)
                    m.IsVisible = value;
            }
        }

        public override bool IsEnabled
        {
            get
            {
                return base.IsEnabled;
            }
            set
            {
                base.IsEnabled = value;
                // Propagates the same way as IsVisible, limited to the controls currently in
                // Controls.
                foreach (GameControl m in this.Controls)
                    m.IsEnabled = value;
            }
        }

        #endregion

        #region Public Methods

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            this.UpdateChildControls(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            SpriteBatch s = GameContext.Current.SpriteBatch;

            RectangleF rect = this.GetRectangle();
            float depth = _renderDepth;

            if (_image != null)
            {
                // Draw the image
                Vector2 c = rect.Center;
                // Scales each axis as the target rectangle over the source rectangle. A 600x400
                // rect with a 300x200 source gives k (2, 2), which ToAbsolute then converts.
                Vector2 k = new Vector2((float)rect.Width / _ximage.Rectangle.Width, (float)rect.Height / _ximage.Rectangle.Height);
                // The origin is the source centre and the position is the rect centre, so rotation
                // by _angle turns the image around its middle.
                s.Draw(_ximage.Texture2D, GameUI.ToAbsolute(c), _ximage.Rectangle, _imageColor * _transparency, _angle, _ximage.Center, GameUI.ToAbsolute(k), SpriteEffects.None, LayerDepth.GetAdjacentZ(ref depth, AdjacentDepth.Front));
            }

            // Children are drawn after the background image call.
            this.DrawChildControls(gameTime);
        }

        #endregion

        #region Protected Methods

        protected void OnDoCommand(DialogCommand command)
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // instance if a handler unsubscribes in between.
            EventHandler<DialogCommandEventArgs> handler = this.DoCommand;
            if (handler != null)
                handler(this, new DialogCommandEventArgs(command));
        }

        protected void SetDialogStyle(DialogStyle style)
        {
            // Walks backwards so that removing an item does not shift the next unvisited index.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                GameControl g = this.Controls[i];
                if (g is PushingButton)
                    this.Controls.Remove(g);
            }

            // Each case re-centres the buttons it adds; a style value without a case here leaves
            // the dialog with no buttons.
            switch (style)
            {
                case DialogStyle.Message:
                    _okButton.Center(this.Width * 0.5f, this.Height - (_okButton.Height + 16));
                    this.Controls.Add(_okButton);
                    break;

                case DialogStyle.OkCancel:
                    // With Width 600, cancel is passed x 200 and ok x 420, which is not symmetric
                    // around the centre; YesNo uses ±80 around 300.
                    _cancelButton.Center(this.Width * 0.5f - 100, this.Height - (_cancelButton.Height + 16));
                    this.Controls.Add(_cancelButton);
                    _okButton.Center(this.Width * 0.5f + 120, this.Height - (_okButton.Height + 16));
                    this.Controls.Add(_okButton);
                    break;

                case DialogStyle.YesNo:
                    _noButton.Center(this.Width * 0.5f - 80, this.Height - (_noButton.Height + 16));
                    this.Controls.Add(_noButton);
                    _yesButton.Center(this.Width * 0.5f + 80, this.Height - (_yesButton.Height + 16));
                    this.Controls.Add(_yesButton);
                    break;
            }
        }

        protected override void CreateChildControls()
        {
            _titleLabel = new Label();
            _titleLabel.ID = "TitleLabel";
            _titleLabel.Font = "floraless";
            _titleLabel.FontScale = 1.0f;
            _titleLabel.FontColor = new Color(0, 154, 255);
            _titleLabel.IsVisible = false;
            this.Controls.Add(_titleLabel);

            _textFrame = new TextFrame();
            _textFrame.ID = "TextFrame";
            // Sized as 80% by 45% of the dialog, so the dialog's own size must already be set.
            _textFrame.Width = this.Width * 0.8f;
            _textFrame.Height = this.Height * 0.45f;
            _textFrame.IsMultiline = true;
            _textFrame.TextAlignment = TextAlign.Centered;
            _textFrame.Font = "floraless";
            _textFrame.FontColor = new Color(71, 204, 0);
            // Initial anchor at 45% of height; the Message setter moves it to 35% on first
            // assignment.
            _textFrame.Center(this.Width * 0.5f, this.Height * 0.45f);
            _textFrame.IsVisible = false;
            this.Controls.Add(_textFrame);

            _pictureImage = new ImageFrame();
            _pictureImage.ID = "ContentImage";
            _pictureImage.IsVisible = false;
            this.Controls.Add(_pictureImage);

            _questionLabel = new Label();
            _questionLabel.ID = "QuestionLabel";
            _questionLabel.Font = "floraless";
            _questionLabel.FontScale = 0.65f;
            _questionLabel.FontColor = Color.Black;
            _questionLabel.IsVisible = false;
            this.Controls.Add(_questionLabel);

            _noButton = new PushingButton();
            _noButton.ID = "NoButton";
            _noButton.Image = "GUI_dialogNo";
            _noButton.ClickSound = "clickOk";
            _noButton.AdjustSizeByImage(0.85f);
            // Buttons are not added to Controls here; SetDialogStyle adds the ones the chosen
            // style needs. All four share one Click handler that dispatches on ID.
            _noButton.Click += DialogButton_Click;

            _yesButton = new PushingButton();
            _yesButton.ID = "YesButton";
            _yesButton.Image = "GUI_dialogYes";
            _yesButton.ClickSound = "clickOk";
            _yesButton.AdjustSizeByImage(0.85f);
            _yesButton.Click += DialogButton_Click;

            _cancelButton = new PushingButton();
            _cancelButton.ID = "CancelButton";
            _cancelButton.Image = "GUI_dialogCancel";
            _cancelButton.ClickSound = "clickOk";
            _cancelButton.AdjustSizeByImage(0.85f);
            _cancelButton.Click += DialogButton_Click;

            _okButton = new PushingButton();
            _okButton.ID = "OkButton";
            _okButton.Image = "GUI_dialogOk";
            _okButton.ClickSound = "clickOk";
            _okButton.AdjustSizeByImage(0.85f);
            _okButton.Click += DialogButton_Click;
        }

        #endregion

        #region Private Methods

        private void DialogButton_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;
            // These IDs must match the ones assigned in CreateChildControls; an unmatched ID
            // raises no command.
            switch (b.ID)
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
