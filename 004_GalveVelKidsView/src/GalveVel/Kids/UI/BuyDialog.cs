using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Store;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;

namespace GalveVel.Kids.UI
{
    public class BuyDialog : Panel
    {
        #region Events

        public event EventHandler<EventArgs> BuyClick;
        public event EventHandler<EventArgs> RestoreClick;
        public event EventHandler<EventArgs> CloseDialog;

        #endregion

        #region Members

        private StoreProduct _product;
        private bool _updateProductInfo;

        private RotatingFrame _loading;
        private NativeLabel _descriptionLabel;
        private NativeLabel _priceLabel;
        private NativeLabel _nameLabel;
        private PushingButton _closeButton;
        private PushingButton _buyButton;
        private PushingButton _restoreButton;

        private float _scaleFactor = 1.0f; 


        #endregion

        #region Constructors

        /// <summary>
        /// Sizes the dialog from its background image and centres it before the children are built,
        /// because the child layout reads this Width and Height.
        /// </summary>
        public BuyDialog()
        {
            this.Image = "menuIAP_back";
            this.ImageColor = Color.White;
            this.AdjustSizeByImage(1.0f, float.MaxValue, float.MaxValue);
            this.Center(GameUI.Location(ViewLocation.Center, Vector2.Zero));

            this.EnsureChildControls();
        }

        #endregion

        #region Properties

        public override bool IsVisible
        {
            get
            {
                return base.IsVisible;
            }
            set
            {
                base.IsVisible = value;

                // Visibility is pushed down to every child. This also re-shows children that
                // LoadProduct hid, such as the buy and restore buttons.
                foreach(GameControl c in this.Controls)
                    c.IsVisible = value;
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

                foreach (GameControl c in this.Controls)
                    c.IsEnabled = value;
            }
        }

        #endregion

        #region Methods

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // The store callbacks only raise this flag. The labels and buttons are changed here,
            // on the update pass, rather than inside the callback.
            if (_updateProductInfo)
            {
                _loading.IsEnabled = false;
                _loading.IsVisible = false;

                _nameLabel.IsVisible = true;
                _nameLabel.Text = _product.Name;
                // Name, price and description are stacked at 48%, 56.5% and 68% of the dialog
                // height.
                _nameLabel.Center(this.Width * 0.5f, this.Height * 4.8f / 10);

                _priceLabel.IsVisible = true;
                _priceLabel.Text = _product.Price;
                _priceLabel.Center(this.Width * 0.5f, this.Height * 5.65f / 10);

                _descriptionLabel.IsVisible = true;
                _descriptionLabel.MaxWidth = this.Width * 0.95f;
                _descriptionLabel.MaxHeight = 100;
                _descriptionLabel.Text = _product.Description;
                _descriptionLabel.Center(this.Width * 0.5f, this.Height * 6.8f / 10);

                _buyButton.IsVisible = true;
                _restoreButton.IsVisible = true;

                // Cleared so the labels are not laid out again on every frame.
                _updateProductInfo = false;
            }
        }

        /// <summary>
        /// Shows the spinner and hides the product details until the store answers. On success the
        /// callback runs even when no product came back, and in that case the details stay hidden.
        /// On an error the dialog asks to be closed and the callback never runs.
        /// </summary>
        public void LoadProduct(String productID, Action callback)
        {
            _loading.IsVisible = true;
            _loading.IsEnabled = true;
            this._descriptionLabel.IsVisible = false;
            this._nameLabel.IsVisible = false;
            this._priceLabel.IsVisible = false;
            this._buyButton.IsVisible = false;
            this._restoreButton.IsVisible = false;
            GameContext.Current.Store.RequestProducts(
                new String[] { productID },
                (products, error) =>
                {
                    if (error == null)
                    {
                        _product = products.FirstOrDefault();
                        if (_product != null)
                            _updateProductInfo = true;

                        callback();
                    }
                    else
                    {
                        OnCloseDialog();
                    }
                });
        }

        /// <summary>
        /// Checks whether the current product was already bought. A match reports true and leaves
        /// the spinner showing. In every other case the product details are shown again instead,
        /// and the callback is not called. _product must already be loaded.
        /// </summary>
        public void CheckPurchases(Action<bool> callback)
        {
            _loading.IsVisible = true;
            _loading.IsEnabled = true;
            this._descriptionLabel.IsVisible = false;
            this._nameLabel.IsVisible = false;
            this._priceLabel.IsVisible = false;
            this._buyButton.IsVisible = false;
            this._restoreButton.IsVisible = false;
            GameContext.Current.Store.RestoreProducts(
                new StoreProduct[] { _product },
                (p, error) =>
                {
                    // Counts as owned only when exactly one restored entry carries the current
                    // product ID.
                    if (error == null && p.Count(x => x.ProductID == _product.ProductID) == 1)
                        callback(true);
                    else
                        _updateProductInfo = true;
                });
        }

        /// <summary>
        /// When purchasing is unavailable, this returns without ever calling the callback.
        /// </summary>
        public void PurchaseProduct(Action<bool> callback)
        {
            if (!GameContext.Current.IsPurchasingAvailable)
                return;

            GameContext.Current.Store.BuyProduct(_product, (p, error) => 
            {
                callback(error == null);
            });
        }

        /// <summary>
        /// Like PurchaseProduct, the callback is skipped when purchasing is unavailable. Otherwise
        /// it reports true only for exactly one restored entry matching the product ID.
        /// </summary>
        public void RestoreProduct(Action<bool> callback)
        {
            if (!GameContext.Current.IsPurchasingAvailable)
                return;

            GameContext.Current.Store.RestoreProducts(
                new StoreProduct[] { _product }, 
                (p, error) => 
                {
                    callback(error == null && p.Count(x => x.ProductID == _product.ProductID) == 1);
                });
        }

        protected void OnRestoreClick()
        {
            if (RestoreClick != null)
                RestoreClick(this, EventArgs.Empty);
        }

        protected void OnBuyClick()
        {
            if (BuyClick != null)
                BuyClick(this, EventArgs.Empty);
        }

        protected void OnCloseDialog()
        {
            if (CloseDialog != null)
                CloseDialog(this, EventArgs.Empty);
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            
            _loading = new RotatingFrame();
            _loading.ID = "_loading";
            _loading.Image = "image_girandola";
            _loading.IsVisible = false;
            _loading.AdjustSizeByImage(0.5f, float.MaxValue, float.MaxValue);
            // Placed around the dialog's middle, 100 units below its centre.
            _loading.Center(
                this.Width / 2 - _loading.Rectangle.X,
                this.Height / 2 - _loading.Rectangle.Y + 100);
            _loading.RotationDuration = 3000;
            Controls.Add(_loading);

            _nameLabel = new NativeLabel();
            _nameLabel.ID = "Name";
            _nameLabel.Font = "Floraless";
            _nameLabel.FontScale = 0.9f;
            _nameLabel.FontColor = Color.White;
            _nameLabel.IsVisible = false;
            Controls.Add(_nameLabel);

            _priceLabel = new NativeLabel();
            _priceLabel.ID = "Price";
            _priceLabel.Font = "Floraless";
            _priceLabel.FontScale = 0.9f;
            _priceLabel.FontColor = Color.White;
            _priceLabel.IsVisible = false;
            Controls.Add(_priceLabel);

            _descriptionLabel = new NativeLabel();
            _descriptionLabel.ID = "Description";
            _descriptionLabel.Font = "Floraless";
            _descriptionLabel.FontScale = 0.75f;
            _descriptionLabel.FontColor = Color.White;
            _descriptionLabel.IsMultiline = true;
            _descriptionLabel.TextAlignment = TextAlign.Centered;
            _descriptionLabel.IsVisible = false;
            Controls.Add(_descriptionLabel);

            _closeButton = new PushingButton();
            _closeButton.ID = "CloseButton";
            _closeButton.Image = "menuIAP_x";
            _closeButton.AdjustSizeByImage(_scaleFactor, float.MaxValue, float.MaxValue);
            // The close button hangs a third of its height above the top edge and a third of its
            // width past the right edge.
            _closeButton.Top = - _closeButton.Rectangle.Height * 1 / 3;
            _closeButton.Left = this.Width - _closeButton.Rectangle.Width * 2 / 3;
            _closeButton.Click += CloseButton_Click;
            Controls.Add(_closeButton);

            _buyButton = new PushingButton();
            _buyButton.ID = "BuyButton";
            _buyButton.Image = "menuIAP_buy";
            _buyButton.AdjustSizeByImage(_scaleFactor * 0.7f, float.MaxValue, float.MaxValue);
            // Buy sits 32 in from the right edge and restore 32 in from the left, both on the same
            // line.
            _buyButton.Center(new Vector2(this.Width - (_buyButton.Width * 0.5f + 32), this.Height - _buyButton.Height * 5 / 6));
            _buyButton.Click += BuyButton_Click;
            _buyButton.IsVisible = false;
            Controls.Add(_buyButton);

            _restoreButton = new PushingButton();
            _restoreButton.ID = "RestoreButton";
            _restoreButton.Image = "menuIAP_restore";
            _restoreButton.AdjustSizeByImage(_scaleFactor * 0.7f, float.MaxValue, float.MaxValue);
            // Uses the buy button's height so both buttons share one vertical centre.
            _restoreButton.Center(new Vector2(_restoreButton.Width * 0.5f + 32, this.Height - _buyButton.Height * 5 / 6));
            _restoreButton.Click += RestoreButton_Click;
            _restoreButton.IsVisible = false;
            Controls.Add(_restoreButton);
        }

        public void CloseButton_Click(object sender, EventArgs e)
        {
            OnCloseDialog();
        }

        public void BuyButton_Click(object sender, EventArgs e)
        {
            OnBuyClick();
        }

        public void RestoreButton_Click(object sender, EventArgs e)
        {
            OnRestoreClick();
        }

        #endregion
    }
}
