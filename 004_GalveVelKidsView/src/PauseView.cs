/*
 * Shows the pause menu over the play view. A MenuConsole is built to match the play view's
 * orientation and navigation settings, and each command from it is mapped to a player or context
 * call or to an exit. LoadControls needs exactly one play view in the director. Menu-cancel input
 * closes the pause view.
 */
using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using System;
using System.Linq;

namespace GalveVel.Kids.View
{
    public class PauseView : GameView
    {
        #region Constructors

        public PauseView(GameDirector director) : base(director)
        {
        }

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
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
            // Single throws unless exactly one play view is registered; the pause menu copies that
            // view's layout and navigation setting.
            var playView = (PlayView)this.Director.Views.Single(v => v.ViewType == ViewType.Play);

            var player = GameContext.Current.Player as Player;

            var menuConsole = new MenuConsole();
            menuConsole.ID = "MenuConsole";
            menuConsole.Layout = playView.IsLandscape ?
                ControlLayout.Landscape :
                ControlLayout.Portrait;
            // The level back and next buttons of the console follow whether the play view has
            // navigation buttons.
            menuConsole.IsNavigationEnabled = playView.HasNavigationButtons;
            menuConsole.MenuCommand += MenuConsole_ItemCommand;
            this.UI.Controls.Add(menuConsole);

            base.LoadControls();
        }

        public override void HandleInput(InputController input)
        {
            PlayerIndex playerIndex = default(PlayerIndex);

            // Menu-cancel from any controller resumes the game by closing the pause view.
            if(input.IsMenuCancel(null, out playerIndex))
            {
                base.Exit();
            }

            base.HandleInput(input);
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        #endregion

        #region Event Handlers

        private void MenuConsole_ItemCommand(object sender, CommandClickEventArgs e)
        {
            var player = GameContext.Current.Player as Player;

            // Command strings coming from the console are matched exactly, and any string not
            // listed here is ignored.
            switch (e.Command)
            {
                // SkipIntro is set before changing level in both directions, so a jump made from
                // the pause menu skips the level intro.
                case "GoBack": player.SkipIntro = true; player.GoToPreviousLevel(); break;
                case "GoNext": player.SkipIntro = true; player.GoToNextLevel(); break;
                case "Play": this.Exit(); break;
                // AudioOn and AudioOff both call the same toggle; the music state flips whichever
                // command arrives.
                case "AudioOn": GameContext.Current.ToggleMusic(); break;
                case "AudioOff": GameContext.Current.ToggleMusic(); break;
                // Leaving to the menu exits with the BackToHome action, while Help exits with
                // ShowHint.
                case "Menu": this.Exit(DirectorAction.BackToHome, true); break;
                case "Help": this.Exit(DirectorAction.ShowHint); break;
                default: break;
            }
        }
        #endregion
    }
}
