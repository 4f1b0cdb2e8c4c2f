/*
 * Runs a four-picture ordering puzzle: four picture frames in a top row swap positions at random,
 * fade in one after another, and are then dragged onto four hidden slots in a bottom row. Each
 * stage subclass anchors the pictures and slots in LayoutControls, then the base LayoutControls
 * shuffles them and enters ShowImg; Update counts _nextEventTime down and switches to Play, which
 * hooks the drag handlers. A drop near a slot whose tag starts with the same character fills that
 * slot through ElementMatched, and reaching _totalMatches sets _close. The five stage classes
 * differ only in background, pictures and slot strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Render;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Shared logic for the stage family; subclasses must anchor all eight frames before calling
    /// this LayoutControls, because it swaps locations that must already be set.
    /// </summary>
    public class RootStage2034 : RootStage203
    {
        #region Controls

        protected Label _title;

        /// <summary>
        /// Top-row draggable pictures, indexes 0 to 3, made visible by the ShowImg fade.
        /// </summary>
        protected List<ButtonFrame> _shuffled;

        /// <summary>
        /// Bottom-row drop slots; ElementMatched copies a picture into one and shows it.
        /// </summary>
        protected List<ButtonFrame> _ordered;

        /// <summary>
        /// Column X offsets shared by both rows; ElementMatched indexes it with the digit in a slot
        /// tag's third character.
        /// </summary>
        protected float[] _PosX;

        /// <summary>
        /// Row Y offsets: index 0 is the picture row, index 1 the slot row.
        /// </summary>
        protected float[] _PosY;

        #endregion

        #region Public Interface

        public RootStage2034(GameDirector director) : base(director)
        {
            // Replaces the base count; ElementMatched ends the stage when _currMatches reaches it,
            // one match per slot.
            _totalMatches = 4;

            _shuffled = new List<ButtonFrame>();
            _ordered = new List<ButtonFrame>();
            _PosX = new float[] { -305, -99, 105, 310 };
            _PosY = new float[] { -152, 164 };
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Exactly four are built because LayoutControls and the subclasses index _shuffled[0]
            // to _shuffled[3] directly.
            for (int i = 0; i < 4; i++)
            {
                var shuffled = new ButtonFrame
                {ID = i + "shuffledImage"};
                _shuffled.Add(shuffled);
                UI.Controls.Add(_shuffled[i]);
            }

            for (int i = 0; i < 4; i++)
            {
                var ordered = new ButtonFrame {ID = i + "orderedImage"};

                _ordered.Add(ordered);
                // Hidden so a slot appears only once ElementMatched gives it a picture.
                _ordered[i].IsVisible = false;
                UI.Controls.Add(_ordered[i]);
            }

            // Controls are added before the base call, so they already sit in UI.Controls when it
            // runs.
            base.LoadControls();
        }

        public override void Update(GameTime gameTime)
        {
            // Counts down in seconds; SetState(ShowImg) sets it to the length of the fade-in
            // sequence.
            _nextEventTime -= (float) gameTime.ElapsedGameTime.TotalSeconds;

            switch (_gameState)
            {
                case GameState.ShowImg:

                    // Once the staggered fade-ins have had time to finish, dragging is enabled.
                    if (_nextEventTime < 0)
                    {
                        SetState(GameState.Play);
                    }
                    break;

                case GameState.Play:

                    break;
            }
            base.Update(gameTime);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stores the state and runs its entry actions; LayoutControls calls it for ShowImg and
        /// Update calls it for Play.
        /// </summary>
        void SetState(GameState gameState)
        {
            _gameState = gameState;
            switch (gameState)
            {
                case GameState.ShowImg:
                {
                    // Each picture starts fading 0.2 s after the previous one: delays 0, 0.2, 0.4
                    // and 0.6 for the four pictures.
                    float delay = 0;

                    foreach (var control in _shuffled)
                    {
                        control.IsVisible = true;
                        // Made visible but fully transparent, so the picture appears only through
                        // the fade.
                        control.Trasparency = 0.0f;
                        Actions.AddAction(new ActionDescriptor
                        {
                            Widget = control,
                            Criteria = ActionCriteria.Duration,
                            Effect = ActionEffect.FadeIn, Duration = 0.3f, Delay = delay, WhenBegin = PopUpItem,
                            BringToFront = false
                        });
                        delay += 0.2f;
                    }

                    // After the loop delay is 0.8 (four steps of 0.2), so ShowImg lasts 0.8 + 0.3
                    // = 1.1 s before Update switches to Play.
                    _nextEventTime = delay + 0.3f;
                }
                    break;

                case GameState.Play:
                    // Drag handling is attached only here, so pictures cannot be dragged during
                    // the fade-in.
                    MouseDragBegin += this.RootStage234_MouseDragBegin;
                    MouseDragEnd += this.RootStage234_MouseDragEnd;
                    break;
            }
        }

        /// <summary>
        /// Runs as each fade action begins, via WhenBegin: plays the pop sound and spawns sparks at
        /// the control's center converted to absolute coordinates.
        /// </summary>
        void PopUpItem(GameControl me)
        {
            Audio.Play("203_popUpOggetti1");
            Particles.Spawn("PopUp", "Sparks0", GameUI.ToAbsolute(me.Rectangle.Center), Vector2.Zero, 0.0f, 0.1f, ParticlePosition.Front);
        }

        protected override void LayoutControls()
        {
            // Ten random swaps of the pictures' current locations; when id1 equals id2 the swap
            // leaves both in place, and tags stay with the frames, so only where each picture sits
            // changes.
            for (int i = 0; i < 10; i++)
            {
                int id1 = Randomizer.RandomInt(0, 3);
                int id2 = Randomizer.RandomInt(0, 3);

                // The first location is saved before the first Move overwrites it.
                Vector2 old = _shuffled[id1].Rectangle.Location;

                _shuffled[id1].Move(_shuffled[id2].Rectangle.Location);
                _shuffled[id2].Move(old);
            }

            base.LayoutControls();

            // The fade-in starts only after both the shuffle and the base layout have run.
            SetState(GameState.ShowImg);
        }

        /// <summary>
        /// Called by the drag-end handler on a correct drop: the dragged picture is hidden and
        /// disabled, and its image and size are copied into the slot.
        /// </summary>
        protected void ElementMatched(ButtonFrame source, ButtonFrame dest)
        {
            source.IsVisible = false;
            source.IsEnabled = false;
            dest.Image = source.Image;
            dest.Width = source.Width;
            dest.Height = source.Height;

            // The slot's column is the digit in its tag's third character; for a tag of "3_0" that
            // is '0', giving _PosX[0] = -305 on row _PosY[1] = 164.
            AnchorControl(dest, _PosX[System.Convert.ToInt32(dest.Tag[2].ToString())], _PosY[1]);

            dest.IsVisible = true;

            _currMatches++;

            // With _totalMatches set to 4 in the constructor, the match that brings the count to 4
            // sets _close and plays the win sound.
            if (_currMatches == _totalMatches)
            {
                _close = true;
                Audio.Play("203_vittoria");
            }
        }

        #endregion

        #region Events

        private void RootStage234_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            // Drags of anything other than a ButtonFrame return without touching e.Cancel.
            if (!(e.Control is ButtonFrame))
                return;

            // Cancels drags of enabled frames outside _shuffled, which keeps the bottom-row slots
            // from moving; shuffled pictures and disabled frames pass.
            e.Cancel =  e.Control.IsEnabled && !_shuffled.Contains((ButtonFrame) e.Control);

            if (!e.Cancel)
            {
                Audio.Play("203_trascinamentoOggetti");
            }
        }

        private void RootStage234_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            // Starts from a cancelled drop with the Reposition action and clears Cancel only on a
            // correct match.
            e.Cancel = true;
            e.Action = Kids.UI.MouseDropAction.Reposition;

            foreach (ButtonFrame b in _ordered)
            {
                // Distance between centers; with centers 60 apart horizontally and 80 vertically
                // it is exactly 100, which does not count as near.
                float d = (e.Control.Rectangle.Center - b.Rectangle.Center).Length();
                
                if (d < 100)
                {
                    // A match needs equal first tag characters, e.g. a picture tagged "3" and a
                    // slot tagged "3_0".
                    if (System.Convert.ToInt32(e.Control.Tag[0]) == System.Convert.ToInt32(b.Tag[0]))
                    {
                        e.Cancel = false;

                        ElementMatched((ButtonFrame)e.Control, b);

                        Audio.Play("203_vignettaCorretta");
                        Particles.Spawn("RightMatch", "Wordsearch", GameUI.ToAbsolute(b.Rectangle.Center),
                            Vector2.Zero, 0.0f, 0.1f, ParticlePosition.Front);
                        // Returns so the wrong-drop check below does not run after a match.
                        return;
                    }
                }
            }

            // Error sound
            {
                // The wrong sound plays only when the drop landed near some slot; a drop far from
                // every slot stays silent.
                bool fair = false;
                foreach (ButtonFrame b in _ordered)
                {
                    float d = (e.Control.Rectangle.Center - b.Rectangle.Center).Length();

                    if (d < 100)
                    {
                        fair = true;
                    }
                }

                if (fair)
                    Audio.Play("203_vignettaSbagliata");
            }
        }
        #endregion
    }

    #region Classes

    /// <summary>
    /// The string given to each top frame and the digit before the underscore in each slot string
    /// decide which picture fits which slot.
    /// </summary>
    public class Stage20341 : RootStage2034
    {
        public Stage20341(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Set before the base Initialize so they are already assigned when it runs.
            BackgroundImage = "Chapters/Chapter03/Backgrounds/back_20341";
            BackgroundMusic = "main_theme";
            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            // Used for all eight frames here; Stage20342 to Stage20344 pass 1f for the slots
            // instead.
            float factor = 0.66f;

            this.AnchorControl(_shuffled[0], "0", factor, 0, _PosX[0], _PosY[0], "20341_3");
            this.AnchorControl(_shuffled[1], "1", factor, 0, _PosX[1], _PosY[0], "20341_2");
            this.AnchorControl(_shuffled[2], "2", factor, 0, _PosX[2], _PosY[0], "20341_4");
            this.AnchorControl(_shuffled[3], "3", factor, 0, _PosX[3], _PosY[0], "20341_1");

            // Slot strings read "<picture string>_<column>": column 0 accepts the frame anchored
            // with "3", column 2 the one anchored with "0", and so on.
            this.AnchorControl(_ordered[0], "3_0", factor, 0, _PosX[0], _PosY[1], "buttonDown");
            this.AnchorControl(_ordered[1], "1_1", factor, 0, _PosX[1], _PosY[1], "buttonDown");
            this.AnchorControl(_ordered[2], "0_2", factor, 0, _PosX[2], _PosY[1], "buttonDown");
            this.AnchorControl(_ordered[3], "2_3", factor, 0, _PosX[3], _PosY[1], "buttonDown");

            // Runs RootStage2034.LayoutControls last, so the shuffle swaps the locations just
            // anchored and then starts the fade-in.
            base.LayoutControls();
        }
    }

    public class Stage20342 : RootStage2034
    {
        public Stage20342(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter03/Backgrounds/back_20342";
            BackgroundMusic = "main_theme";
            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            float factor = 0.66f;

            this.AnchorControl(_shuffled[0], "0", factor, 0, _PosX[0], _PosY[0], "20342_1");
            this.AnchorControl(_shuffled[1], "1", factor, 0, _PosX[1], _PosY[0], "20342_4");
            this.AnchorControl(_shuffled[2], "2", factor, 0, _PosX[2], _PosY[0], "20342_2");
            this.AnchorControl(_shuffled[3], "3", factor, 0, _PosX[3], _PosY[0], "20342_3");

            // Slots here use 1f rather than the 0.66f given to the pictures; they accept pictures
            // "0", "2", "3", "1" in column order.
            this.AnchorControl(_ordered[0], "0_0", 1f, 0, _PosX[0], _PosY[1], "buttonDown");
            this.AnchorControl(_ordered[1], "2_1", 1f, 0, _PosX[1], _PosY[1], "buttonDown");
            this.AnchorControl(_ordered[2], "3_2", 1f, 0, _PosX[2], _PosY[1], "buttonDown");
            this.AnchorControl(_ordered[3], "1_3", 1f, 0, _PosX[3], _PosY[1], "buttonDown");

            base.LayoutControls();
        }
    }

    public class Stage20343 : RootStage2034
    {
        public Stage20343(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter03/Backgrounds/back_20343";
            BackgroundMusic = "main_theme";
            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            float factor = 0.66f;

            this.AnchorControl(_shuffled[0], "0", factor, 0, _PosX[0], _PosY[0], "20343_2");
            this.AnchorControl(_shuffled[1], "1", factor, 0, _PosX[1], _PosY[0], "20343_1");
            this.AnchorControl(_shuffled[2], "2", factor, 0, _PosX[2], _PosY[0], "20343_3");
            this.AnchorControl(_shuffled[3], "3", factor, 0, _PosX[3], _PosY[0], "20343_4");

            // Column 0 accepts picture "1" and column 1 picture "0"; columns 2 and 3 accept the
            // picture with their own number.
            this.AnchorControl(_ordered[0], "1_0", 1f, 0, _PosX[0], _PosY[1], "buttonDown");
            this.AnchorControl(_ordered[1], "0_1", 1f, 0, _PosX[1], _PosY[1], "buttonDown");
            this.AnchorControl(_ordered[2], "2_2", 1f, 0, _PosX[2], _PosY[1], "buttonDown");
            this.AnchorControl(_ordered[3], "3_3", 1f, 0, _PosX[3], _PosY[1], "buttonDown");

            base.LayoutControls();
        }
    }

    public class Stage20344 : RootStage2034
    {
        public Stage20344(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter03/Backgrounds/back_20344";
            BackgroundMusic = "main_theme";
            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            float factor = 0.66f;

            this.AnchorControl(_shuffled[0], "0", factor, 0, _PosX[0], _PosY[0], "20344_1");
            this.AnchorControl(_shuffled[1], "1", factor, 0, _PosX[1], _PosY[0], "20344_2");
            this.AnchorControl(_shuffled[2], "2", factor, 0, _PosX[2], _PosY[0], "20344_3");
            this.AnchorControl(_shuffled[3], "3", factor, 0, _PosX[3], _PosY[0], "20344_4");

            // Slots accept pictures "3", "0", "1", "2" in column order.
            this.AnchorControl(_ordered[0], "3_0", 1f, 0, _PosX[0], _PosY[1], "buttonDown");
            this.AnchorControl(_ordered[1], "0_1", 1f, 0, _PosX[1], _PosY[1], "buttonDown");
            this.AnchorControl(_ordered[2], "1_2", 1f, 0, _PosX[2], _PosY[1], "buttonDown");
            this.AnchorControl(_ordered[3], "2_3", 1f, 0, _PosX[3], _PosY[1], "buttonDown");

            base.LayoutControls();
        }
    }

    public class Stage20345 : RootStage2034
    {
        public Stage20345(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter03/Backgrounds/back_20345";
            BackgroundMusic = "main_theme";
            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            float factor = 0.66f;

            this.AnchorControl(_shuffled[0], "0", factor, 0, _PosX[0], _PosY[0], "20345_3");
            this.AnchorControl(_shuffled[1], "1", factor, 0, _PosX[1], _PosY[0], "20345_1");
            this.AnchorControl(_shuffled[2], "2", factor, 0, _PosX[2], _PosY[0], "20345_4");
            this.AnchorControl(_shuffled[3], "3", factor, 0, _PosX[3], _PosY[0], "20345_2");

            // Slots are anchored 3 units above _PosY[1]; ElementMatched re-anchors a filled slot
            // at _PosY[1] itself.
            this.AnchorControl(_ordered[0], "3_0", factor, 0, _PosX[0], _PosY[1] - 3, "buttonDown");
            this.AnchorControl(_ordered[1], "0_1", factor, 0, _PosX[1], _PosY[1] - 3, "buttonDown");
            this.AnchorControl(_ordered[2], "2_2", factor, 0, _PosX[2], _PosY[1] - 3, "buttonDown");
            this.AnchorControl(_ordered[3], "1_3", factor, 0, _PosX[3], _PosY[1] - 3, "buttonDown");

            base.LayoutControls();
        }
    }
    #endregion
}
