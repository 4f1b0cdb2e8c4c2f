/*
 * Runs a three-row matching game: each row scrolls six of its ten boat buttons, with row 2 showing
 * pictures, row 1 digits and row 0 number words, and the player stops each row by clicking one
 * boat. Update scrolls the moving rows and polls a state machine (Begin, RunningSequence,
 * CheckSequence, Animation, ShowEnd) whose entry actions live in SetState. Button_Click stops or
 * restarts a row and records the pick in _currentChoice. Once all three rows are stopped, it
 * either starts the check or, when the picked column indices differ, arms a two-second timer after
 * which the boats sink. Correct triples raise _currentMatch, and reaching _totalMatches ends the
 * stage through CheckGoalStatus.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
    public class Stage21111 : RootStage2111a
    {
        protected enum GameState
        {
            Begin, RunningSequence, CheckSequence, Animation, ShowEnd
        }

        /// <summary>
        /// Holds all ten buttons of each row; each button's Tag "row_column_card" is how clicks and
        /// the match check recover its position.
        /// </summary>
        protected Button[,]             _itemsDB;
        protected int                   _row;
        protected int                   _column;
        protected int                   _visibleColumn;
        /// <summary>
        /// True while a row scrolls, false once the player has stopped it on a pick, which then
        /// sits in _currentChoice for that row.
        /// </summary>
        protected bool[]                _isMoving = new bool[3];
        protected float[]               _posY;              // row position
        protected float[]               _offset = new float[3];             // row empty spane
        /// <summary>
        /// Slot 0 is drawn at the largest x; Update shifts slots up one index as they scroll toward
        /// smaller x and refills slot 0.
        /// </summary>
        protected Button[,]             _currentShow;       // show cards
        protected Button[]              _currentChoice;     // selected cards
        /// <summary>
        /// Counts correct triples and is the counter compared with _totalMatches to end the stage.
        /// </summary>
        protected int                   _currentMatch;
        protected ImageFrame[]          _wave;
        protected float                 _boatScale = 0.5f;
        protected string                _coloredBoat;
        protected string                _backgroundFilename = "Chapters/Chapter11/Backgrounds/back_21111";
        protected GameState             _gameState;
        /// <summary>
        /// Only ever grows in this class, so the Begin wait is measured from the first Update.
        /// </summary>
        protected float                 _stateAge;
        /// <summary>
        /// Countdown used by CheckSequence, Animation and ShowEnd; SetState loads it and Update
        /// lets it run below zero.
        /// </summary>
        protected float                 _nextEventTime;
        protected bool                  _finished;
        protected int                   _currMatches = 0;
        protected int                   _totalMatches = 5;
        protected float                 _baseVelocity = -150;
        /// <summary>
        /// Number of picked boats still travelling to the row center; each stopping click adds one
        /// and traslationComplete removes one.
        /// </summary>
        protected int                   _traslationCheck = 0;
        protected bool                  _rightMatch = false;
        /// <summary>
        /// Seconds left before a mismatched triple is checked and sunk; restarting a row in that
        /// window clears _wrongSequence.
        /// </summary>
        protected float                 _destroyTime;
        protected bool                  _wrongSequence = false;

        /// <summary>
        /// Slot i of a row is drawn at x = _baseX + i * _offsetX + _offset[row], so slots sit 240
        /// apart with slot 0 near 600.
        /// </summary>
        protected float                 _baseX = 600;
        protected float                 _offsetX = -240;
        protected float                 _scale = 0.65f;

        protected SpringUpFrame[]       _aniBoat;

        /// <summary>
        /// Sizes the grids for three rows of ten boats with six visible per row; _posY gives each
        /// row's base height.
        /// </summary>
        public Stage21111(GameDirector director)
            : base(director)
        {
            _row = 3; _column = 10; _visibleColumn = 6;
            _posY = new float[] { -109, 105, 318 };
            _itemsDB = new Button[_row, _column];
            _currentShow = new Button[_row, _visibleColumn];
            _currentChoice = new Button[_row];
            _wave = new ImageFrame[_row];
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_piano";
            this.BackgroundImage = _backgroundFilename;
            this.Localization.SetContext("NUMBERS010.11");

            base.Initialize(controllingPlayer, settings);
        }
        public override void LoadControls()
        {
            // One overlay picture per column of the picture row.
            string[] images = { "21111_nave01", "21111_nave02", "21111_nave03", "21111_nave04", 
                  "21111_nave05", "21111_nave06", "21111_nave07", "21111_nave08", "21111_nave09", "21111_nave10"};
            _coloredBoat = "21111_barcaColorata";

            int row = 2; // first row only with images
            for (int i = 0; i < _column; ++i)
            {
                var b = new Button();
                // Button_Click and the match check split this Tag on '_' to get the row and column
                // back.
                b.ID = row + "_" + i + "_card";
                b.Tag = row + "_" + i + "_card";
                b.Image = "21111_naveFumo";
                b.Overlay = images[i];
                b.OverlayScale = _boatScale;
                b.OverlayOffset = new Vector2(0, 50);
                b.Click += Button_Click;
                _itemsDB[row, i] = b;
                this.UI.Controls.Add(b);
            }
            --row; // second row only with numbers
            for (int i = 0; i < _column; ++i)
            {
                var b = new Button();
                b.ID = row + "_" + i + "_card";
                b.Tag = row + "_" + i + "_card";
                b.Image = "21111_naveFumo";
                // Column i carries the number i + 1 in every row; the match uses the Tag column,
                // not this text.
                b.Text = " " + (i +1) + " ";
                b.FontColor = Color.ForestGreen;
                b.TextOffset = new Vector2(0, 50);
                b.Click += Button_Click;
                _itemsDB[row, i] = b;
                this.UI.Controls.Add(b);
            }
            --row; // third row only with numbers
            for (int i = 0; i < _column; ++i)
            {
                var b = new Button();
                b.ID = row + "_" + i + "_card";
                b.Tag = row + "_" + i + "_card";
                b.Image = "21111_naveFumo";
                // Same column numbering as the other rows, written as a word.
                b.Text = NumberToString(i+1);
                b.FontColor = Color.Orange;
                b.TextOffset = new Vector2(0, 50);
                b.Click += Button_Click;
                _itemsDB[row, i] = b;
                this.UI.Controls.Add(b);
            }

            // One animation frame per row, hidden until a wrong triple is sunk in Animation.
            _aniBoat = new SpringUpFrame[_row];
            for (int i = 0; i < _row; ++i)
            {
                _aniBoat[i] = new SpringUpFrame();
                _aniBoat[i].Image = "21111_naveFumo";
                _aniBoat[i].ID = string.Format("aniBoat{0}", i);
                _aniBoat[i].Mode = DirectionFlow.DownTop;
                _aniBoat[i].IsVisible = false;
                this.UI.Controls.Add(_aniBoat[i]);
            }

            // A wave strip per row, which LayoutControls stretches across the screen at the row's
            // height.
            for (int i = 0; i < _row; ++i)
            {
                var w = new ImageFrame();
                w.ID = i + "_onda";
                w.Image = "21111_onda";
                w.IsEnabled = false;
                _wave[i] = w;
                this.UI.Controls.Add(w);
            }

            base.LoadControls();
        }
        public override void Update(GameTime gameTime)
        {
            // Both timers and the scroll advance by the same frame time.
            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
            _nextEventTime -= dt;
            _stateAge += dt;

            // Update Selection of Boat
            for (int j = 0; j < _row; ++j)
            {
                // With _baseVelocity -150, row 0 moves at 1 × -150 = -150, row 1 at 2 × -150 =
                // -300, and row 2 at 0.7 × -150 = -105 units per second; negative means toward
                // smaller x.
                float velocity = (j == 2 ? 0.7f : (j % 2) + 1) * _baseVelocity;
                if (_isMoving[j])
                {
                    // If this frame would carry the offset past one full slot (-240), the strip
                    // advances: every slot moves up one index, 240 further left, and a new boat
                    // enters at slot 0.
                    if (_offset[j] + dt * velocity < _offsetX)
                    {
                        for (int i = _visibleColumn - 1; i > 0; --i)
                            _currentShow[j, i] = _currentShow[j, i - 1];
                        int rand = 0;
                        bool update = true;
                        // Draws until the new boat is not already in slots 1-5; with ten buttons
                        // in the row and only five to avoid, a free one always exists.
                        while (update)
                        {
                            update = false;
                            rand = Randomizer.RandomInt(0, _column - 1);
                            for (int i = 1; i < _visibleColumn; ++i)
                                if (_currentShow[j, i] == _itemsDB[j, rand])
                                    update = true;
                        }
                        _currentShow[j, 0] = _itemsDB[j, rand];
                    }
                    // The C# remainder keeps the dividend's sign, so the offset stays in (-240,
                    // 0]; for example, -230 plus a -20 step gives -250, the strip shifts, and the
                    // offset becomes -10.
                    _offset[j] = (_offset[j] + dt * velocity) % _offsetX;
                    for (int i = 0; i < _visibleColumn; ++i)
                    {
                        // Boats bob by up to 7 units around _posY - 3 on a sine of game time; Move
                        // then raises each boat by half its height.
                        AnchorControl(_currentShow[j, i], _scale, _baseX + (i * _offsetX + _offset[j]), _posY[j] - 3 + (int)(7 * Math.Sin(5 * gameTime.TotalGameTime.TotalSeconds)));
                        _currentShow[j, i].Move(_currentShow[j, i].Left, _currentShow[j, i].Top - _currentShow[j, i].Height / 2);
                    }
                }
            }

            switch (_gameState)
            {

                case GameState.Begin:
                    // Begin lasts until _stateAge passes 2.5 seconds.
                    if (_stateAge > 2.5f)
                        SetState(GameState.RunningSequence);
                    break;
                case GameState.RunningSequence:
                    // Only a mismatched triple needs work here, because a matching triple enters
                    // CheckSequence directly from Button_Click.
                    if (_wrongSequence == true)
                    {
                        _destroyTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                        
                        // After the two-second grace period all input is turned off and the check
                        // runs with _rightMatch cleared.
                        if (_destroyTime < 0)
                        {
                            DisableInput();
                            _rightMatch = false;
                            SetState(GameState.CheckSequence);
                        }
                    }
                        break;
                case GameState.CheckSequence:
                    // Waits both for the check delay and for every picked boat to finish its move
                    // to the center.
                    if (_nextEventTime < 0 && _traslationCheck == 0)
                        SetState(GameState.Animation);
                    break;
                case GameState.Animation:

                    if (_nextEventTime < 0)
                    {

                        // Undoes what SetState did for a wrong triple: the hidden picks reappear
                        // and the frames hide, so RunningSequence restarts each row centered on
                        // its old pick.
                        if (_rightMatch == false)
                        {
                            for (int i = 0; i < _row; ++i)
                            {
                                if (_isMoving[i] != true)
                                {
                                    _currentChoice[i].IsVisible = true;
                                    _aniBoat[i].IsVisible = false;
                                }
                            }
                        }
                        Particles.RemoveAll();
                        // Five correct triples end the stage; otherwise a new round starts.
                        if (_currentMatch == _totalMatches)
                        {
                            SetState(GameState.ShowEnd);
                        }
                        else
                            SetState(GameState.RunningSequence);
                    }
                    break;
                case GameState.ShowEnd:
                    // ShowEnd waits one second after the victory sound before CheckGoalStatus
                    // reports success.
                    if (_nextEventTime < 0)
                        _finished = true;
                    break;
            }

            base.Update(gameTime);
        }
        protected override GoalStatus CheckGoalStatus()
        {
            if (_finished)
                return GoalStatus.YouSucceeded;
            return GoalStatus.ContinuePlaying;
        }
        /// <summary>
        /// Clears the picks, places the animation frames and wave strips, then starts every row
        /// scrolling around a random center.
        /// </summary>
        protected override void LayoutControls()
        {
            for (int i = 0; i < _row; ++i)
            {
                _currentChoice[i] = null;
            }
            for (int i = 0; i < _row; ++i)
            {
                // move
                AnchorControl(_aniBoat[i], _scale, 0, 0);
                AnchorControl(_wave[i], _scale, 0, _posY[i]);
                // The wave is 20 wider than the reference width and shifted to x = -10, so it
                // overhangs each edge by 10.
                _wave[i].Width = GameUI.ReferenceWidth + 20;
                _wave[i].Move(-10, _wave[i].Top);
            }

            // Set directly rather than through SetState, which has no entry action for Begin.
            _gameState = GameState.Begin;
            Audio.Play(GameContext.Current.Dictionary.GetResource<string>("CiaoGiochiamoInsieme"));
            for (int i = 0; i < _row; ++i)
            {
                // The picks were just cleared, so each row gets a random center.
                if (!_isMoving[i])
                    NewRowCenteredOnWithAnimation(i, _currentChoice[i]);
                _isMoving[i] = true;
            }
            base.LayoutControls();
        }
        /// <summary>
        /// Stores the new state and runs its entry action; Update then polls that state every
        /// frame.
        /// </summary>
        private void SetState(GameState gameState)
        {
            _gameState = gameState;
            switch (gameState)
            {
                case GameState.RunningSequence:
                    EnableInput();
                    for (int i = 0; i < _row; ++i)
                    {
                        // Stopped rows restart centered on their pick; after a correct triple the
                        // picks are null, so a random center is chosen.
                        if (!_isMoving[i])
                            NewRowCenteredOnWithAnimation(i, _currentChoice[i]);
                        _isMoving[i] = true;
                    }
                    break;
                case GameState.CheckSequence:
                    _rightMatch = false;
                    // Only a normal triple is compared; a triple already known to differ goes
                    // straight to the timer.
                    if (!_wrongSequence)
                    {
                        for (int i = 0; i < 3; ++i)
                        {
                            if (_isMoving[i] != true)
                                _currentChoice[i].IsEnabled = false;
                        }

                        // Compares the column part of each Tag: "2_3_card", "1_3_card" and
                        // "0_3_card" all give "3", which is a match.
                        string first = _currentChoice[0].Tag.Split('_')[1];
                        if (first == _currentChoice[1].Tag.Split('_')[1])
                        {
                            if (first == _currentChoice[2].Tag.Split('_')[1])
                            {
                                ++_currentMatch;
                                _rightMatch = true;
                            }
                        }
                    }
                    // A known mismatch moves to Animation on the next Update, while a normal check
                    // waits 1.5 seconds.
                    if (_wrongSequence)
                        _nextEventTime = 0f;
                    else
                        _nextEventTime = 1.5f;
                    _wrongSequence = false;
                    break;

                case GameState.Animation:
                    // Allows 3.5 seconds for the sinking or smoke effect before Update moves on.
                    _nextEventTime = 3.5f;
                    // Each stopped row's pick is hidden and replaced by its animation frame at the
                    // same anchor, which is then sent out with a bubble effect.
                    if (!_rightMatch)
                    {
                        for (int i = 0; i < _row; ++i)
                        {
                            if (_isMoving[i] != true)
                            {
                                _currentChoice[i].IsVisible = false;
                                _aniBoat[i].IsVisible = true;
                                AnchorControl(_aniBoat[i], _scale, GetAnchorFromControl(_currentChoice[i]).X, GetAnchorFromControl(_currentChoice[i]).Y);
                                Particles.Spawn("Water" + i, "MegaBubble", GameUI.ToAbsolute(_aniBoat[i].Rectangle.Center + new Vector2(0, _aniBoat[i].Height / 2)), Vector2.Zero, 0f, 0.1f, ParticlePosition.Back);
                                _aniBoat[i].TransitionPosition = 1.0f;
                                _aniBoat[i].Speed = 0.8f;
                                _aniBoat[i].State = TransitionState.Opened;
                                _aniBoat[i].SendOut();                               
                            }
                        }
                        Audio.Play("211_naveAffonda");
                    }
                    else
                    {
                        Audio.Play("211_suonoFornace");
                        // A match keeps the buttons in place, adds smoke and clears every pick.
                        for (int i = 0; i < _row; ++i)
                        {
                            Particles.Spawn("Smoke" + i, "MegaSmoke", GameUI.ToAbsolute(_currentChoice[i].Rectangle.Center - new Vector2(-_aniBoat[i].Width / 4 + 30, _aniBoat[i].Height / 2 - 80)), Vector2.Zero, 0f, 0.1f, ParticlePosition.Back);
                            _currentChoice[i] = null;
                        }
                        ++_currMatches;
                    }
                    break;
                case GameState.ShowEnd:
                    Audio.Play("211_vittoria");
                    _nextEventTime = 1f;
                    break;
            }
        }
        // set new row
        private void NewRowCenteredOnWithAnimation(int row, Button centerButton = null)
        {

            //anchor all buttons
            for (int i = 0; i < _column; i++)
            {
                // Parks every button of the row at anchor y -800, away from the three row heights,
                // and resets the transparency, image and enabled state that a pick or sinking may
                // have changed.
                AnchorControl(_itemsDB[row, i], _scale, 0, -800);
                _itemsDB[row, i].Trasparency = 1f;
                if (row == 1)
                    _itemsDB[row, i].FontScale = 1.4f * _fontScaleFactor;
                else
                    _itemsDB[row, i].FontScale = 1.0f * _fontScaleFactor;
                _itemsDB[row, i].IsEnabled = true;
                _itemsDB[row, i].Image = "21111_naveFumo";
            }

            // show new row
            if (centerButton == null)
                centerButton = _itemsDB[row, Randomizer.RandomInt(0, 2)];

            // Without a given center, Randomizer.RandomInt(0, 2) chooses one of the row's first
            // items.
            _currentShow[row, 0] = centerButton;

            // generate new line with at least one choice card
            for (int i = 1; i < _visibleColumn; i++)
            {
                // Each slot redraws until it differs from every earlier slot, center included, so
                // the six slots hold six distinct buttons.
                bool check = true;
                while (check)
                {
                    check = false;
                    _currentShow[row, i] = _itemsDB[row, Randomizer.RandomInt(0, _column - 1)];
                    for (int j = 0; j < i; ++j)
                    {
                        if (_currentShow[row, j] == _currentShow[row, i])
                            check = true;
                    }
                }
            }

            // Animation of first scroll
            for (int i = 1; i < _visibleColumn; i++)
            {
                // Only slots 1-5 fade in, since the center is already visible.
                Actions.AddAction(new ActionDescriptor() { Widget = _currentShow[row, i], Criteria = ActionCriteria.Duration, Effect = ActionEffect.FadeIn | ActionEffect.Enlarging, Duration = 0.25f, Delay = 0.0f, BringToFront = false });
            }
            // Put central Control to the center
            _currentShow[row, 0] = _currentShow[row, _visibleColumn / 2 - 1];
            // The center swaps into slot _visibleColumn / 2 - 1 = 2.
            _currentShow[row, _visibleColumn / 2 - 1] = centerButton;

            // With offset -120, slot 2 sits at x = 600 - 2 × 240 - 120 = 0, the spot a stopped
            // pick travels to.
            _offset[row] = _offsetX / 2;
        }

        /// <summary>
        /// EnableInput, run on entering RunningSequence, turns these buttons back on.
        /// </summary>
        private void DisableInput()
        {
            for (int i = 0; i < _row; ++i)
            {
                for (int j = 0; j < _column; ++j)
                    _itemsDB[i, j].IsEnabled = false;
            }
        }
        private void EnableInput()
        {
            for (int i = 0; i < _row; ++i)
            {
                for (int j = 0; j < _column; ++j)
                    _itemsDB[i, j].IsEnabled = true;
            }
        }
        /// <summary>
        /// Completion callback of a pick's move to the center; Animation cannot start until this
        /// count is back to zero.
        /// </summary>
        private void traslationComplete(GameControl gameControl = null)
        {
            --_traslationCheck;
        }
        /// <summary>
        /// A click on a scrolling row stops it on the clicked boat; a click on a stopped row
        /// restarts it once no move is running; the three rows are then checked.
        /// </summary>
        void Button_Click(object sender, EventArgs e)
        {
            if (_gameState == GameState.Begin)
                return;
            var b = (sender as Button);
            // The spoken number plays only while all three rows scroll; its index is the Tag
            // column plus 1, so "1_4_card" plays Numeri[5], matching the label " 5 ".
            if (_isMoving[0] && _isMoving[1] && _isMoving[2])
               Audio.Play(GalveVel.Core.GameContext.Current.Dictionary.GetResource<string>(GalveVel.Kids.Localization.LK.Numeri[1 + int.Parse(b.Tag.Split('_')[1])]));

            int row = Convert.ToInt32(b.Tag.Split('_')[0]);
            if (_isMoving[row])
            {
                for (int i = 0; i < _visibleColumn; ++i)
                {
                    // Every other visible boat of the row fades out and stops taking clicks.
                    if (_currentShow[row, i] != b)
                    {
                        _currentShow[row, i].IsEnabled = false;
                        Actions.AddAction(new ActionDescriptor()
                        {
                            Widget = _currentShow[row, i],
                            Criteria = ActionCriteria.Duration,
                            Effect = ActionEffect.Vanish | ActionEffect.Diminish,
                            Duration = 0.5f,
                            BringToFront = false,
                            Delay = 0.0f
                        });
                    }
                }
                Audio.Play("211_clickScelta");
                ++_traslationCheck;
                // The pick moves to anchor x 0 of its row, raised by half its height like the
                // scrolling boats, and switches to the colored image.
                Vector2 destination = GetRelativeFromAnchor(0, _posY[row]);
                b.Image = _coloredBoat;
                Actions.AddAction(new ActionDescriptor()
                {
                    Widget = b,
                    Destination = new Vector2(destination.X, destination.Y - b.Height / 2),
                    Delay = 0f,
                    BringToFront = false,
                    Criteria = ActionCriteria.Translation,
                    Effect = ActionEffect.ExponentialVelocity,
                    WhenCompleted = traslationComplete
                });
                _currentChoice[row] = b;
                _isMoving[row] = !_isMoving[row];
            }
            else if (_traslationCheck == 0)
            {
                // Runs only when no pick is still moving.
                NewRowCenteredOnWithAnimation(row, b);
                _isMoving[row] = !_isMoving[row];
            }

            bool checkSame = true;
            int defCard = -1;
            // checkSame turns false only when all rows are stopped and their columns differ,
            // because any scrolling row resets it to true and ends the loop.
            for (int i = 0; i < 3; ++i)
            {
                if (_isMoving[i] != true)
                {
                    if (defCard == -1)
                        defCard = System.Convert.ToInt32(_currentChoice[i].Tag.Split('_')[1]);
                    else if(defCard != System.Convert.ToInt32(_currentChoice[i].Tag.Split('_')[1]))
                    {
                        checkSame = false;
                    }
                }
                else
                {
                    checkSame = true;
                    break;
                }
            }
            // A click that leaves any row scrolling clears a pending mismatch, so restarting a row
            // within the two seconds cancels the sinking.
            _wrongSequence = false;
            // A mismatch arms the two-second timer handled in Update, while three stopped equal
            // picks go straight to CheckSequence.
            if (checkSame == false)
            {
                _destroyTime = 2f;
                _wrongSequence = true;
            }
            else if (_isMoving[0] != true && _isMoving[1] != true && _isMoving[2] != true)
                SetState(GameState.CheckSequence);
        }
    }
}
