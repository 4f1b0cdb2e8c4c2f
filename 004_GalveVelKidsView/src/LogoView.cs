/*
 * Runs the splash sequence: an animated logo and falling confetti are shown, then the player is
 * moved on to the next level. LoadControls builds both controls and copies the play view's
 * orientation onto them. Prepare resets a countdown and sends both controls in. Update runs the
 * countdown only after something arms it. The logo's Completed event arms it with the 2000 ms
 * delay left by Prepare. A click or a menu-cancel arms it with zero delay instead. When the
 * countdown falls below zero, the current Player's GoToNextLevel is called.
 */
using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;
using XnaKeys = Microsoft.Xna.Framework.Input.Keys;

namespace GalveVel.Kids.View
{
    public class LogoView : GameView
    {
        #region Private Members

        /// <summary>
        /// Confetti layer; it is created in LoadControls and started again by each Prepare.
        /// </summary>
        private Confetti _confetti;

        /// <summary>
        /// Logo animation; its Completed event is what starts the timed move to the next level.
        /// </summary>
        private AnimatedLogo _animatedLogo;

        /// <summary>
        /// Set once the view should leave: by the logo finishing, or by the player clicking or
        /// cancelling. Update counts down only while this is true.
        /// </summary>
        private bool _mustChangeLevel;

        /// <summary>
        /// Milliseconds left before GoToNextLevel is called; Update lowers it only while
        /// _mustChangeLevel is set.
        /// </summary>
        private float _changeLevelInterval;

        #endregion

        #region Constructors

        public LogoView(GameDirector director) : base(director)
        {
            // Prepare sets these same starting values, so every showing of the view starts from an
            // idle 2000 ms countdown.
            _mustChangeLevel = false;
            _changeLevelInterval = 2000;
        }

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Three components are registered; only the user interface receives input, while
            // update and draw both call particles, then UI, then audio.
            this.Components
                .Register<ParticleSystem>()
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

        public override void LoadControls()
        {
            // Single throws unless the director holds exactly one view of type Play, so the play
            // view must be registered before this view loads its controls.
            var playView = (PlayView)this.Director.Views.Single(v => v.ViewType == ViewType.Play);

            _confetti = new Confetti();
            _confetti.ID = "Confetti";
            // Both controls take their orientation from the play view, so the splash matches the
            // screen layout used during play.
            _confetti.Layout = playView.IsLandscape ? ControlLayout.Landscape : ControlLayout.Portrait;
            // Each of the four image properties receives one string of eight comma-joined asset
            // names, with no trailing comma.
            _confetti.ConfettiImages1 = "200_coriandolo0_0," +
                "200_coriandolo0_1," +
                "200_coriandolo0_2," +
                "200_coriandolo0_3," +
                "200_coriandolo0_4," +
                "200_coriandolo0_5," +
                "200_coriandolo0_6," +
                "200_coriandolo0_7";
            _confetti.ConfettiImages2 = "200_coriandolo1_0," +
                "200_coriandolo1_1," +
                "200_coriandolo1_2," +
                "200_coriandolo1_3," +
                "200_coriandolo1_4," +
                "200_coriandolo1_5," +
                "200_coriandolo1_6," +
                "200_coriandolo1_7";
            _confetti.ConfettiImages3 = "200_coriandolo2_0," +
                "200_coriandolo2_1," +
                "200_coriandolo2_2," +
                "200_coriandolo2_3," +
                "200_coriandolo2_4," +
                "200_coriandolo2_5," +
                "200_coriandolo2_6," +
                "200_coriandolo2_7";
            _confetti.ConfettiImages4 = "200_coriandolo3_0," +
                "200_coriandolo3_1," +
                "200_coriandolo3_2," +
                "200_coriandolo3_3," +
                "200_coriandolo3_4," +
                "200_coriandolo3_5," +
                "200_coriandolo3_6," +
                "200_coriandolo3_7";
            this.UI.Controls.Add(_confetti);

            _animatedLogo = new AnimatedLogo();
            _animatedLogo.ID = "AnimatedLogo";
            _animatedLogo.Layout = playView.IsLandscape ? ControlLayout.Landscape : ControlLayout.Portrait;
            // Subscribed before the control is added, so no completion can be missed once the UI
            // starts updating it.
            _animatedLogo.Completed += AnimatedLogo_Completed;
            this.UI.Controls.Add(_animatedLogo);

            base.LoadControls();
        }

        public override void Prepare()
        {
            // Reset on every showing. Without it, a view shown a second time would still be armed
            // from the last run and would skip ahead at once.
            _mustChangeLevel = false;
            _changeLevelInterval = 2000;

            // Both controls are restarted here rather than in LoadControls, so their animations
            // replay each time the view is prepared.
            _confetti.SendIn();

            _animatedLogo.SendIn();

            base.Prepare();
        }

        public override void HandleInput(InputController input)
        {
            PlayerIndex playerIndex = default(PlayerIndex);

            // Either a left mouse press or a menu-cancel from any controller skips the wait for
            // the logo.
            if (input.IsButtonPress(MouseButton.LeftButton) ||
                input.IsMenuCancel(null, out playerIndex))
            {
                _mustChangeLevel = true;

                // A zero delay means the next Update with any elapsed time takes the count below
                // zero at once; a frame with zero elapsed time leaves it at 0, which is not below
                // zero.
                _changeLevelInterval = 0;
            }

            base.HandleInput(input);       
        }

        public override void Update(GameTime gameTime)
        {
            if (_mustChangeLevel)
            {
                // Example: after the logo completes, 16 ms frames leave 2000 - 125 × 16 = 0, which
                // is not below zero, so the 126th Update is the first to call GoToNextLevel.
                _changeLevelInterval -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                if (_changeLevelInterval < 0)
                {
                    // The current player is cast with as; the level change is left to the Player
                    // object.
                    var player = GameContext.Current.Player as Player;
                    player.GoToNextLevel();
                }
            }

            base.Update(gameTime);
        }

        #endregion

        #region Private Methods

        private void AnimatedLogo_Completed(object sender, EventArgs e)
        {
            // Only the flag is set here; the delay stays at whatever Prepare left (2000 ms unless
            // input already zeroed it), so the end effect has time to show.
            _mustChangeLevel = true;
            // Spawns the LogoEnd effect at the centre of the current viewport.
            base.Particles.SpawnParticle("LogoEnd", GameContext.Current.Viewport.Bounds.Center.ToVector2(), 0, 0.1f);
        }

        #endregion
    }
}
