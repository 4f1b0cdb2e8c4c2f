/*
 * Builds the parents' area: a board of anchored buttons for contact, rating, about, privacy
 * policy, back and the store, together with the effects the store button fires. Initialize sets up
 * particles in screen coordinates plus UI and audio components. LoadContent creates a named
 * resource context and loads this view's atlas into it, and UnloadContent releases that same
 * context. Each button's click either calls an external service (email, store review), stacks
 * another view on top, asks the director for an action, or exits. Menu-cancel input also exits.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using System;

namespace GalveVel.Kids.View
{
    public class ParentsView : GameView
    {
        #region Private Members

        private PushingButton _contacts;

        private PushingButton _rateUs;

        private PushingButton _about;

        private PushingButton _back;

        private PushingButton _privacyPolicy;

        #endregion

        #region Constructors

        public ParentsView(GameDirector director) : base(director)
        {
        }

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // The particle system is configured right after registration. Screen-coordinate mode
            // places effects in screen space, which is why StoreButton_Trembling converts its
            // positions with GameUI.ToAbsolute.
            this.Components
                .Register<ParticleSystem>()
                    .Configure<ParticleSystem>()
                        .Set(x => x.Mode = ParticleSystemMode.ScreenCoordinates)
                        .Set(x => x.Speed = 1.0f)
                .Register<UserInterface>()
                .Register<AudioSystem>()
                .InPipeline(ViewPipelineType.HandleInput)
                    .Call<UserInterface>()
                .InPipeline(ViewPipelineType.Update)
                    .Call<ParticleSystem>()
                    .Call<UserInterface>()
                    .Call<AudioSystem>()
                .InPipeline(ViewPipelineType.Draw)
                    .Call<ParticleSystem>()
                    .Call<UserInterface>()
                    .Call<AudioSystem>();

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadContent()
        {
            // The context must exist before the atlas is loaded under its name. UnloadContent
            // releases it by the same name, so the two strings must stay in step.
            GameContext.Current.Resources.CreateContext("ParentalContext");

            GameContext.Current.Resources.LoadAtlas("ParentalContext", "Parental/GUI/ParentalAtlas");

            base.LoadContent();
        }

        public override void LoadControls()
        {
            // Scale factor passed to every menu button's AdjustSizeByImage; float.MaxValue for
            // both limits means size is bounded only by this factor.
            var padding = 0.9f;

            var c = new AnchorBoard();
            c.ID = "AnchorBoard";
            // Defines six named anchor points, p0 to p5, each as an x,y offset; the buttons below
            // are attached to them by name.
            c.Anchors.LoadAnchors(@"
                @p0=-180,-100;
                @p1=186,-100;
                @p2=-180,40;
                @p3=190,40;
                @p4=290,192;
                @p5=-290,200;");
            this.UI.Controls.Add(c);

            _contacts = new PushingButton();
            _contacts.ID = "Contacts";
            _contacts.Image = "image_contactUs";
            _contacts.ClickSound = "click1";
            // Sizing by image uses the atlas loaded in LoadContent, so that content load has to
            // come before this call.
            _contacts.AdjustSizeByImage(padding, float.MaxValue, float.MaxValue);
            _contacts.Click += ContactsButton_Click;
            c.AnchorControl("p0", _contacts);

            _rateUs = new PushingButton();
            _rateUs.ID = "RateButton";
            _rateUs.Image = "image_rateUs";
            _rateUs.ClickSound = "click1";
            _rateUs.AdjustSizeByImage(padding, float.MaxValue, float.MaxValue);
            _rateUs.Click += RateUsClick_Click;
            c.AnchorControl("p1", _rateUs);

            _about = new PushingButton();
            _about.ID = "AboutButton";
            _about.Image = "image_aboutUs";
            _about.ClickSound = "click1";
            _about.AdjustSizeByImage(padding, float.MaxValue, float.MaxValue);
            _about.Click += AboutButton_Click;
            c.AnchorControl("p2", _about);

            _privacyPolicy = new PushingButton();
            _privacyPolicy.ID = "PrivacyPolicyButton";
            _privacyPolicy.Image = "image_privacyPolicy";
            _privacyPolicy.ClickSound = "click1";
            _privacyPolicy.AdjustSizeByImage(padding, float.MaxValue, float.MaxValue);
            _privacyPolicy.Click += PrivacyPolicyButton_Click;
            c.AnchorControl("p3", _privacyPolicy);

            _back = new PushingButton();
            _back.ID = "BackButton";
            _back.Image = "image_back";
            _back.ClickSound = "click2";
            _back.AdjustSizeByImage(padding, float.MaxValue, float.MaxValue);
            // The back button leaves the view directly, the same way HandleInput does on
            // menu-cancel.
            _back.Click += (sender, e) => { this.Exit(); };
            c.AnchorControl("p4", _back);

            var storeButton = new RingButton();
            storeButton.ID = "StoreButton";
            storeButton.Image = "button_store";
            storeButton.ClickSound = "click1";
            // The store button is scaled by 1.3 rather than the 0.9 used for the menu buttons.
            storeButton.AdjustSizeByImage(1.3f, float.MaxValue, float.MaxValue);
            // Places the button 20 units from the left and 20 units above the bottom of the
            // reference height. For example, a reference height of 480 and a button height of 100
            // give y = 480 - 100 - 20 = 360.
            storeButton.Move(new Vector2(
                20,
                GameUI.ReferenceHeight - storeButton.Height - 20));
            // The Trembling handler adds the particle and sound effects, while Click triggers the
            // director action.
            storeButton.Trembling += StoreButton_Trembling;
            storeButton.Click += StoreButton_Click;
            c.AnchorControl("p5", storeButton);

            base.LoadControls();
        }

        public override void HandleInput(InputController input)
        {
            PlayerIndex playerIndex = default(PlayerIndex);

            // Any controller's menu-cancel leaves the view; input is still passed to the base
            // afterwards.
            if(input.IsMenuCancel(null, out playerIndex))
            {
                this.Exit();
            }

            base.HandleInput(input);
        }

        public override void UnloadContent()
        {
            // Frees the context created in LoadContent, and with it the atlas loaded into it.
            GameContext.Current.Resources.ReleaseContext("ParentalContext", true);

            base.UnloadContent();
        }

        #endregion

        #region Event Handlers

        private void ContactsButton_Click(object sender, EventArgs e)
        {
            // Opens an email to the single support address, with a fixed subject line.
            TaskHelper.SendEmail(
                new string[] { "support@storybay.example" }, 
                "Wee Kids Info");
        }

        private void RateUsClick_Click(object sender, EventArgs e)
        {
            // The store is asked to review the application matching the current context's
            // ApplicationID.
            var appId = GameContext.Current.ApplicationID;
            GameContext.Current.Store.ReviewApplication(appId);
        }

        private void AboutButton_Click(object sender, EventArgs e)
        {
            // Opens the about page as a top-most generic view. Its settings match the
            // privacy-policy handler except for the name, so both text pages share one background
            // and index.
            ViewLoader.LoadView(_gameDirector, new AboutUsView(_gameDirector),
                new ViewSettings()
                {
                    BackgroundImage = "Parental/Backgrounds/parentsText",
                    BackgroundColor = Color.White,
                    BackgroundFormat = BackgroundFormat.Default,
                    Name = "AboutUs",
                    ViewType = ViewType.Generic,
                    Index = 1.11f,
                    IsTopMost = true,
                    IsSlowLoading = false
                });
        }

        private void PrivacyPolicyButton_Click(object sender, EventArgs e)
        {
            ViewLoader.LoadView(_gameDirector, new PrivacyPolicyView(_gameDirector),
                new ViewSettings()
                {
                    BackgroundImage = "Parental/Backgrounds/parentsText",
                    BackgroundColor = Color.White,
                    BackgroundFormat = BackgroundFormat.Default,
                    Name = "PrivacyPolicy",
                    ViewType = ViewType.Generic,
                    Index = 1.11f,
                    IsTopMost = true,
                    IsSlowLoading = false
                });
        }

        private void StoreButton_Click(object sender, EventArgs e)
        {
            // This view does not open the store itself; it asks the director for the ShowReview
            // action.
            this.QueryAction(DirectorAction.ShowReview);
        }

        private void StoreButton_Trembling(object sender, EventArgs e)
        {
            // The sender's rectangle centre is converted to absolute coordinates so the two colour
            // bursts line up with the button in screen space.
            var b = sender as Button;
            base.Particles.SpawnParticle("ColorShot0", GameUI.ToAbsolute(b.Rectangle.Center), 0, 0, ParticlePosition.Aligned);
            base.Particles.SpawnParticle("ColorShot1", GameUI.ToAbsolute(b.Rectangle.Center), 0, 0, ParticlePosition.Aligned);
            base.Audio.PlaySound("bonusSound");
        }

        #endregion
    }
}
