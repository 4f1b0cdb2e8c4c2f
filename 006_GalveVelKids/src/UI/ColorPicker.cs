using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Core.UI;

namespace GalveVel.Kids.UI
{
    /// <summary>
    /// One colour of a ColorPicker: the image of its button and the command it reports.
    /// </summary>
    public class ColorItem
    {
        public string Image { get; set; }
        public string Command { get; set; }
    }

    /// <summary>
    /// Carries the colour item the user picked.
    /// </summary>
    public class ColorPickerColorSelectedEventArgs : EventArgs
    {
        public ColorPickerColorSelectedEventArgs(ColorItem colorItem)
        {
            this.ColorItem = colorItem;
        }

        public ColorItem ColorItem { get; private set; }
    }

    /// <summary>
    /// A strip of colour buttons that scrolls by swiping along its length; a click on a button
    /// raises ColorSelected with that button's item.
    /// </summary>
    public class ColorPicker : GameControl
    {
        #region Fields

        private SwipePanel _strip;
        private Dictionary<GameControl, ColorItem> _items;

        #endregion

        #region Events

        public event EventHandler<ColorPickerColorSelectedEventArgs> ColorSelected;

        #endregion

        #region Constructors

        public ColorPicker()
            : base()
        {
            this._items = new Dictionary<GameControl, ColorItem>();

            // The picker itself never becomes the active control; its strip and buttons take the
            // input.
            this._canBecomeActive = false;

            this.EnsureChildControls();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds one button per item, after those already there, each sized to the picker's
        /// width.
        /// </summary>
        public void AddColorItems(IEnumerable<ColorItem> colorItems)
        {
            foreach (ColorItem item in colorItems)
            {
                PushingButton button = new PushingButton();
                button.ID = this._ID + "_" + item.Command;
                button.Image = item.Image;
                button.AdjustSizeByImage(1, this._rectangle.Width * 0.9f, float.MaxValue);
                button.Click += Button_Click;

                this._items.Add(button, item);
                this._strip.Controls.Add(button);
            }
        }

        #endregion

        #region Control Content

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            this.LayoutStrip();

            this.UpdateChildControls(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            this.DrawChildControls(gameTime);
        }

        protected override void CreateChildControls()
        {
            this._strip = new SwipePanel()
            {
                ID = "ColorStrip",
                SwipeMode = SwipeMode.Flowing,
                IsTitleVisible = false,
                IsMultiselect = true,
                FrameOrientation = ControlFlow.Vertical
            };
            this.Controls.Add(this._strip);

            base.CreateChildControls();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The strip fills the picker; each frame of it is as wide as the picker and as tall as
        /// the tallest button.
        /// </summary>
        private void LayoutStrip()
        {
            this._strip.Move(0, 0);
            this._strip.Resize(this._rectangle.Width, this._rectangle.Height);

            float height = 0;
            foreach (GameControl button in this._items.Keys)
                height = Math.Max(height, button.Height);

            this._strip.FrameSize = new SizeF(this._rectangle.Width, height * 1.1f);
            this._strip.FrameSpacing = height * 0.1f;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            ColorItem item;
            if (!this._items.TryGetValue((GameControl)sender, out item))
                return;

            if (this.ColorSelected != null)
                this.ColorSelected(this, new ColorPickerColorSelectedEventArgs(item));
        }

        #endregion
    }
}
