using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Localization;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Shared base for the picture puzzle stages; it owns the state machine and the hold-to-show
    /// button, and never reports success by itself.
    /// </summary>
    public class RootStage207 : PlayView
    {
        #region Instance Variables

        protected enum GameState
        {
            Begin,
            ShowPuzzle,
            Play,
            ShowEnd
        }

        protected GameState _gameState;
        /// <summary>
        /// Countdown in seconds, decreased by subclasses in Update; a state changes once it goes
        /// below zero.
        /// </summary>
        protected float _nextEventTime;
        
        protected Button _showPuzzleButton;
        protected ImageFrame _puzzleFull;

        #endregion

        #region Construction and Destruction

        public RootStage207(GameDirector director)
            : base(director)
        {
            _gameState = GameState.Begin;
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            base.Initialize(controllingPlayer, settings);
        }

        #endregion

        #region Override Methods

        public override void LoadControls()
        {

            _showPuzzleButton = new PushingButton();
            _showPuzzleButton.ID = "ShowPuzzleButton";
            _showPuzzleButton.Image = "button_show";
            _showPuzzleButton.IsVisible = false;

            _showPuzzleButton.AdjustSizeByImage(0.7f);
            _showPuzzleButton.Pressed += showPuzzleButton_Pressed;
            // Click and Released both hide the picture, so it hides however the press ends; the
            // click sound can play twice.
            _showPuzzleButton.Click += showPuzzleButton_Released;
            _showPuzzleButton.Released += showPuzzleButton_Released;
            this.UI.Controls.Add(_showPuzzleButton);

            base.LoadControls();
        }

        public override void HandleInput(InputController input)
        {
            // Any release during the preview sets the countdown to zero so play starts on the next
            // update.
            if (input.IsButtonRelease(MouseButton.Left))
                if (_gameState == GameState.ShowPuzzle)
                    _nextEventTime = 0;

            base.HandleInput(input);
        }

        protected override void LayoutHUD()
        {
            float m = 4;

            var anchor = this.IsLandscape ?
                new Vector2(GameUI.ReferenceWidth - _showPuzzleButton.Width * 0.5f - m, GameUI.ReferenceHeight - _showPuzzleButton.Height * 0.5f - m) :
               new Vector2(GameUI.ReferenceWidth - _showPuzzleButton.Height * 0.5f - m, _showPuzzleButton.Width * 0.5f + m);
            anchor = GetAnchorFromRelative(anchor.X, anchor.Y);

            this.AnchorControl<Button>(_showPuzzleButton, relativeWidth: null, relativeHeight: 0, anchorX: anchor.X, anchorY: anchor.Y, applyLayoutTransform: true);
            this.AddControlToHUD(_showPuzzleButton);

            base.LayoutHUD();
        }

        protected virtual void SetState(GameState gameState)
        {
            _gameState = gameState;
        }

        protected override GoalStatus CheckGoalStatus()
        {
            return GoalStatus.Executing;
        }

        #endregion

        #region Event Handlers

        private void showPuzzleButton_Pressed(object sender, EventArgs e)
        {
            Audio.Play("207_clickMostra");
            // _puzzleFull is created by subclasses in LoadControls, so the button works only once
            // a subclass has done that.
            _puzzleFull.IsVisible = true;
        }

        private void showPuzzleButton_Released(object sender, EventArgs e)
        {
            Audio.Play("207_clickMostra");
            _puzzleFull.IsVisible = false;
        }

        #endregion
    }
}
