using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.Store;
using GalveVel.Core.Social;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.UI.Platform;

using GalveVel.Kids.UI;
using GalveVel.Kids.Logic;
using GalveVel.Kids.Localization;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Store screen that sells the first feature of the game store; buying or restoring needs the
    /// parental check first, and a successful purchase unlocks the feature and closes the screen.
    /// </summary>
    public class StoreView : GameView
    {
        BuyDialog _buyDialog;
        NativeOverlay _waitOverlay;

        bool _loaded;
        bool _check;

        bool _exit;

        public StoreView(GameDirector director)
            : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // The particle system runs in dual mode at normal speed; the three pipelines below
            // call components in the order they are listed.
            base.Components
                .Register<ParticleSystem>()
                .Configure<ParticleSystem>().Set(x => x.Mode = ParticleSystemMode.Dual)
                .Set(x => x.Speed = 1)
                .Register<UserInterface>()
                .Register<AudioSystem>();
            base.Components.InPipeline(ViewPipelineType.HandleInput)
                .Call<UserInterface>();
            base.Components.InPipeline(ViewPipelineType.Update)
                .Call<ParticleSystem>()
                .Call<UserInterface>()
                .Call<AudioSystem>();
            base.Components.InPipeline(ViewPipelineType.Draw)
                .Call<ParticleSystem>()
                .Call<UserInterface>()
                .Call<AudioSystem>();

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _buyDialog = new BuyDialog();
            _buyDialog.ID = "BuyDialog";
            _buyDialog.BuyClick += BuyDialog_BuyClick;
            // Restore has its own handler even though its name follows the buy pattern.
            _buyDialog.RestoreClick += RestoreDialog_BuyClick;
            _buyDialog.CloseDialog += BuyDialog_CloseDialog;
            this.UI.Controls.Add(_buyDialog);

            _waitOverlay = new NativeOverlay();
            _waitOverlay.ID = "WaitOverlay";
            this.UI.Controls.Add(_waitOverlay);

            base.LoadControls();
        }

        public override void Prepare()
        {
            GameStore store = GameContext.Current.Store;
            // Only the first feature is offered, so the store must list at least one feature or
            // this throws.
            GameFeature feature = store.Features[0];
            // The callback marks the product as loaded so a later resume knows it may recheck
            // purchases.
            _buyDialog.LoadProduct(feature.ProductID, () => _loaded = true);

            base.Prepare();
        }

        public override void Resume()
        {
            // Purchases are rechecked only after the product has loaded, because a resume before
            // that has nothing to compare against.
            if (_loaded)
            {
                _check = true;
            }

            base.Resume();
        }

        public override void HandleInput(InputController input)
        {
            PlayerIndex playerIndex;
            if (input.IsMenuCancel(null, out playerIndex))
            {
                this.Exit();
            }

            base.HandleInput(input);
        }

        public override void Update(GameTime gameTime)
        {
            // The check and the exit are handled on separate frames: the check runs first, and the
            // exit waits for a later update after the callback sets the flag.
            if (_check)
            {
                _check = false;
                GameStore store = GalveVel.Core.GameContext.Current.Store;
                var feature = store.Features[0];
                // If the purchase check finds the feature already bought, it is unlocked and the
                // screen closes on the next update.
                _buyDialog.CheckPurchases(success =>
                    {
                        if (success)
                        {
                            store.UnlockFeature(feature.FeatureID);
                            _exit = true;
                        }
                    });
            }
            else if (_exit)
            {
                // Closing here removes the store screen after an unlock, unlike the plain exit
                // used for cancel and close.
                this.Exit(DirectorAction.BackToHome, true, true);
            }

            base.Update(gameTime);
        }

        #region Buy Dialog Event Handlers

        void BuyDialog_BuyClick(object sender, EventArgs e)
        {
            // Nothing happens unless the parental check passes; the wait overlay covers the screen
            // while the purchase runs.
            ParentalGuard.VerifyUser(allowed =>
            {
                if (allowed)
                {
                    _waitOverlay.SendIn();
                    GameStore store = GalveVel.Core.GameContext.Current.Store;
                    var feature = store.Features[0];
                    _buyDialog.PurchaseProduct(result =>
                    {
                        if (result)
                        {
                            store.UnlockFeature(feature.FeatureID);
                            _exit = true;
                        }
                        // The overlay is removed whether the purchase succeeded or not.
                        _waitOverlay.SendOut();
                    });
                }
            });
        }

        void RestoreDialog_BuyClick(object sender, EventArgs e)
        {
            ParentalGuard.VerifyUser(allowed =>
            {
                if (allowed)
                {
                    _waitOverlay.SendIn();
                    GameStore store = GalveVel.Core.GameContext.Current.Store;
                    var feature = store.Features[0];
                    _buyDialog.RestoreProduct(result =>
                    {
                        if (result)
                        {
                            store.UnlockFeature(feature.FeatureID);
                            _exit = true;
                        }
                    });
                    // This runs right after the restore starts, not from inside its callback, so
                    // the overlay may close before the result arrives.
                    _waitOverlay.SendOut();

                }
            });
        }

        void BuyDialog_CloseDialog(object sender, EventArgs e)
        {
            this.Exit();
        }

        #endregion
    }
}
