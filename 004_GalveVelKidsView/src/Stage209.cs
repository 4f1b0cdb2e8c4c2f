/*
 * Runs a drag-and-drop picture sudoku. Each stage supplies a solution grid of image indices, a
 * mask of cells shown from the start and a list of image names, and RootStage209 turns these into
 * a grid of ButtonFrame cells plus one draggable piece per image. LoadControls builds the
 * controls, and LayoutControls, which needs them, anchors them and starts the tutorial. Update
 * then drives a state machine: Tutorial blinks the first hidden cell until a timeout or a left
 * click, Play attaches drag handlers, and dropping a piece near a hidden cell with the same tag
 * reveals it. Once reveals reach _totalMatches the view passes through Closing to End, where
 * CheckGoalStatus reports success; RootStage210 never reports a goal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalveVel.Core.Logic;
using GalveVel.Core.Input;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Render;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    #region Sub-Stages

    /// <summary>
    /// Shared engine for the picture-sudoku stages. A subclass sets _count and allocates _sudoku
    /// and _sudokuElements in its constructor. It fills _posX, _posY and _scale before calling base
    /// LayoutControls. It sets _sudokuLogic, _sudokuLayout and _sudokuImg before calling base
    /// LoadControls.
    /// </summary>
    public class RootStage209 : PlayView
    {
        /// <summary>
        /// Update moves Begin on to Tutorial and Closing on to End, each on the next frame after it
        /// is entered, so only Tutorial, Play and End last.
        /// </summary>
        protected enum GameState
        {
            Begin,
            Tutorial,
            Play,
            Closing,
            End
        }

        protected Label _title;

        /// <summary>
        /// Particle effect spawned on a cell when a correct piece is dropped on it.
        /// </summary>
        protected string _particleEffect = "Sparks1";
        /// <summary>
        /// Scale passed to AnchorControl for every cell and piece.
        /// </summary>
        protected float _scale;
        /// <summary>
        /// Cell controls indexed [row, column]; a cell is visible when it is a given or has been
        /// filled by a correct drop.
        /// </summary>
        protected ButtonFrame[,] _sudoku;
        /// <summary>
        /// One draggable piece per image index; only these may start a drag, and piece i carries
        /// the same tag as the cells whose solution value is i.
        /// </summary>
        protected ButtonFrame[] _sudokuElements;
        /// <summary>
        /// Solution grid whose entries index the split _sudokuImg list and decide each cell's image
        /// and tag.
        /// </summary>
        protected int[,] _sudokuLogic;
        /// <summary>
        /// True marks a cell shown from the start; false cells are the ones the player fills and
        /// the only ones a drop checks.
        /// </summary>
        protected bool[,] _sudokuLayout;
        /// <summary>
        /// Side of the square grid, which is also the number of pieces and the index of the piece
        /// column in _posX.
        /// </summary>
        protected int _count;
        /// <summary>
        /// Cell shown and blinked during the tutorial, then hidden again when play begins.
        /// </summary>
        protected ButtonFrame _blinkingPiece;
        /// <summary>
        /// Semicolon-separated image names; entry i is the picture for value i, so there must be at
        /// least _count entries.
        /// </summary>
        protected string _sudokuImg;

        /// <summary>
        /// Column offsets for AnchorControl: entries 0 to _count-1 are grid columns and entry
        /// _count is the piece column, so _count+1 values are needed.
        /// </summary>
        protected float[] _posX;
        protected float[] _posY;
        /// <summary>
        /// Correct drops so far, compared with _totalMatches after each reveal.
        /// </summary>
        protected int _currMatches;
        /// <summary>
        /// Correct drops needed to finish; if it is still zero or below, LoadControls counts the
        /// false entries of _sudokuLayout.
        /// </summary>
        protected int _totalMatches;

        protected GameState _gameState;
        /// <summary>
        /// Seconds spent in the current state, reset by SetState; End uses it to remove the closing
        /// particles after 2.5 seconds.
        /// </summary>
        protected float _stateAge = 0;

        /// <summary>
        /// Countdown in seconds, lowered every frame in every state; only Tutorial acts when it
        /// goes below zero.
        /// </summary>
        protected float _nextEventTime = 0.0f;

        /// <summary>
        /// Optional background asset, applied by Initialize when non-blank, so a stage can choose
        /// its background in its constructor.
        /// </summary>
        protected string _backgroundFileName;

        public RootStage209(GameDirector director) : base(director)
        {
            // Its position becomes the blinking piece's transparency during the tutorial; Update
            // reverses and resets it each time it ends, so the value swings back and forth.
            _tweener = new Tweener(0.1f, 0.8f, 300, Easing.Sinusoidal.EaseInOut);
            _gameState = GameState.Begin;
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Stages that override Initialize set BackgroundImage themselves and leave this field
            // unset, so the assignment is skipped for them.
            if (!string.IsNullOrWhiteSpace(_backgroundFileName))
                this.BackgroundImage = _backgroundFileName;

            this.BackgroundMusic = "main_theme_piano";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Only when no total was assigned: each false layout entry counts as one required
            // drop. Stage20911's layout, with 2 + 2 + 1 hidden cells, would give 5.
            if (_totalMatches <= 0)
            {
                foreach (var item in _sudokuLayout)
                {
                    if (!item)
                        _totalMatches++;
                }
            }


            // Names are indexed by solution value, so value 2 uses the third name.
            var sudokuImg = _sudokuImg.Split(';');
            // Row i builds its _count cells and then piece i, so one piece is created per row even
            // though a piece is not tied to that row.
            for (int i = 0; i < _count; i++)
            {
                for (int j = 0; j < _count; j++)
                {
                    ButtonFrame bf = new ButtonFrame();
                    // For cell (1,2) of Stage20911 the ID is "1_2card" and the tag "0element".
                    // Tags use the same form as piece tags, and a drop compares them.
                    bf.ID = "" + i + "_" + j + "card";
                    bf.Tag = "" + _sudokuLogic[i, j] + "element";
                    bf.Image = sudokuImg[_sudokuLogic[i, j]];
                    // Hidden cells stay in the control list, so they are anchored like the others
                    // and can later be revealed in place.
                    bf.IsVisible = _sudokuLayout[i, j];
                    _sudoku[i, j] = bf;
                    UI.Controls.Add(bf);
                }

                // Piece i shows image i and carries the tag "ielement", matching every cell whose
                // solution value is i.
                ButtonFrame element = new ButtonFrame();
                element.Image = sudokuImg[i];
                element.ID = "" + i + "element";
                element.Tag = "" + i + "element";
                _sudokuElements[i] = element;
                UI.Controls.Add(element);
            }

            base.LoadControls();
        }

        public override void Update(GameTime gameTime)
        {
            float delta = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Both timers advance before the switch, so a state sees the time including this
            // frame.
            _nextEventTime -= delta;
            _stateAge += delta;

            switch (_gameState)
            {
                // Starts the tutorial on the first frame if LayoutControls has not already done
                // so.
                case GameState.Begin:
                    SetState(GameState.Tutorial);
                    break;
                case GameState.Tutorial:
                    _tweener.Update(gameTime);
                    if (_tweener.IsEnded)
                    {
                        // Reversing and restarting at each end makes the blinking piece fade back
                        // and forth for as long as the tutorial lasts.
                        _tweener.Reverse();
                        _tweener.Reset();
                    }

                    _blinkingPiece.Trasparency = _tweener.Position;

                    // Ends after the 4 seconds set on entering Tutorial, or on the first frame
                    // after a click zeroes the countdown.
                    if (_nextEventTime  < 0)
                        SetState(GameState.Play);
                    break;
                // Closing lasts a single frame; its work is done on entry in SetState.
                case GameState.Closing:
                    SetState(GameState.End);
                    break;
                // CheckGoalStatus already reports success in End; this only clears the closing
                // particles once End is 2.5 seconds old.
                case GameState.End:
                    if (_stateAge > 2.5f)
                        this.Particles.Remove("Closure");
                    break;
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// Switches state and runs that state's entry work. Asking for the current state does
        /// nothing, so whichever of Update or LayoutControls requests Tutorial first does its setup
        /// and the other request is ignored.
        /// </summary>
        protected void SetState(GameState gameState)
        {
            if (gameState == _gameState)
                return;

            _stateAge = 0;
            _gameState = gameState;

            switch (gameState)
            {
                case GameState.Tutorial:
                    // foreach over a two-dimensional array walks row by row, so this picks the
                    // first hidden cell in reading order (row 0, column 1 in Stage20911). The grid
                    // needs at least one hidden cell, and LoadControls must already have filled
                    // it.
                    foreach (var item in _sudoku)
                    {
                        if (!item.IsVisible)
                        {
                            _blinkingPiece = item;
                            break;
                        }
                    }

                    _blinkingPiece.IsVisible = true;
                    // Tutorial length in seconds, counted down by Update.
                    _nextEventTime = 4.0f;
                    break;
                case GameState.Play:
                    // Restores full opacity and hides the demo cell, so it counts as unfilled
                    // again.
                    _blinkingPiece.Trasparency = 1;
                    _blinkingPiece.IsVisible = false;
                    // Handlers are attached only on entering Play, so no drag is handled during
                    // the tutorial.
                    this.MouseDragBegin += RootStage209_MouseDragBegin;
                    this.MouseDragEnd += RootStage209_MouseDragEnd;
                    break;
                case GameState.Closing:
                    _nextEventTime = 0f;

                    // Detaching stops further drags and drops once the puzzle is solved.
                    this.MouseDragBegin -= RootStage209_MouseDragBegin;
                    this.MouseDragEnd -= RootStage209_MouseDragEnd;
                    this.Audio.Play("209_vittoria");

                    // Centred horizontally, 50 reference units below the reference height, and
                    // converted to absolute coordinates.
                    this.Particles.Spawn("Closure", "Closure3", GameUI.ToAbsolute(GameUI.ReferenceWidth / 2, GameUI.ReferenceHeight + 50));
                    break;
            }
        }

        /// <summary>
        /// Subclasses fill _posX, _posY and _scale before calling this, since it reads them for
        /// every cell and piece before entering the tutorial.
        /// </summary>
        protected override void LayoutControls()
        {
            for (int i = 0; i < _count; i++)
            {
                // Cell (i, j) uses column offset j and row offset i; in RootStage2091, cell (2,0)
                // goes to (-288, 176).
                for (int j = 0; j < _count; j++)
                    AnchorControl(_sudoku[i, j], _scale, _posX[j], _posY[i]);


                // Pieces sit in the extra column _posX[_count], on the grid's row offsets, e.g. x
                // 342 in the 3-cell grid.
                AnchorControl(_sudokuElements[i], _scale, _posX[_count], _posY[i]);
            }

            SetState(GameState.Tutorial);
            base.LayoutControls();
        }

        /// <summary>
        /// Succeeds once End is reached, which is the frame after the last correct drop.
        /// </summary>
        protected override GoalStatus CheckGoalStatus()
        {
            if (_gameState == GameState.End)
                return GoalStatus.YouSucceeded;
            return GoalStatus.ContinuePlaying;
        }

        public override void HandleInput(InputController input)
        {
            if (input.IsButtonPress(MouseButton.LeftButton))
            {
                // Zeroing the countdown lets the next Update push it below zero, which starts
                // play.
                if (this._gameState == GameState.Tutorial)
                    _nextEventTime = 0;
            }

            base.HandleInput(input);
        }

        /// <summary>
        /// Spawns a highlight on any ButtonFrame that is touched, then lets the drag go on only for
        /// enabled pieces; cells are refused.
        /// </summary>
        void RootStage209_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            if (!(e.Control is ButtonFrame))
                return;

            // The highlight appears even when the drag is then cancelled.
            Particles.Spawn("choice0", "Choice0", GameUI.ToAbsolute(e.Control.Rectangle.Center));

            e.Cancel = !e.Control.IsEnabled || !_sudokuElements.Contains((ButtonFrame)e.Control);
            if (!e.Cancel)
                Audio.Play("209_prendoOggetto");
        }

        /// <summary>
        /// Each drop starts cancelled with PushBack, and only a correct match switches the action
        /// to Reposition.
        /// </summary>
        void RootStage209_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            e.Cancel = true;
            e.Action = MouseDropAction.PushBack;

            // Set when the piece lands near a hidden cell without matching it; it selects the
            // wrong-drop sound.
            bool foundOneMotch = false;

            // Look for the sudoku match.   
            for (int r = 0; r < _count; r++)
            {
                for (int c = 0; c < _count; c++)
                { 
                    // Givens are skipped, so dropping on one is neither a match nor a near miss.
                    if (this._sudokuLayout[r, c])
                        continue;

                    var distance = (e.Control.Rectangle.Center - _sudoku[r, c].Rectangle.Center).Length();
                    // Only centres less than 75 units apart count. The first matching cell in row
                    // order is filled; a cell in range that does not match only marks a near miss,
                    // and the search goes on.
                    if (distance <  75)
                    {
                        // A hidden cell that was already filled is visible, so another drop on it
                        // counts as a near miss rather than a second match.
                        if (e.Control.Tag == _sudoku[r, c].Tag && !_sudoku[r, c].IsVisible)
                        {
                            _sudoku[r, c].IsVisible = true;
                            _currMatches++;

                            // The last match moves to Closing, whose victory sound replaces the
                            // correct-drop sound.
                            if (_currMatches == _totalMatches)
                                SetState(GameState.Closing);
                            else
                                Audio.Play("209_lascioOggettoGiusto");

                            this.Particles.Spawn("RightMatch", _particleEffect, GameUI.ToAbsolute(_sudoku[r, c].Rectangle.Center), Vector2.Zero, 0f, 0.1f, ParticlePosition.Front);

                            // Queues a fade-in of the revealed cell without bringing it to the
                            // front.
                            this.Actions.AddAction(new ActionDescriptor()
                            {
                                Widget = _sudoku[r, c],
                                Criteria = ActionCriteria.Duration,
                                Effect = ActionEffect.FadeIn,
                                Duration = 1,
                                Delay = 0.0f,
                                BringToFront = false
                            });
                            e.Cancel = true;
                            e.Action = MouseDropAction.Reposition;
                            return;
                        }
                        else
                            foundOneMotch = true;
                    }
                }
            }

            // A drop far from every hidden cell plays no sound and is pushed back silently.
            if (foundOneMotch)
                Audio.Play("209_lascioOggettoSbagliato");
        }
    }

    /// <summary>
    /// Three-by-three variant; the arrays are sized here, before LoadControls fills them.
    /// </summary>
    public class RootStage2091 : RootStage209
    {
        public RootStage2091(GameDirector director) : base(director)
        {
            _count = 3;
            _sudoku = new ButtonFrame[_count, _count];
            _sudokuElements = new ButtonFrame[_count];
        }

        protected override void LayoutControls()
        {
            // Four column offsets (three grid columns plus the piece column) and three row
            // offsets.
            _posX = new float[] { -288, -80, 129, 342 };
            _posY = new float[] { -176, 0, 176 };
            _scale = 0.65f;

            base.LayoutControls();
        }
    }

    public class Stage20911 : RootStage2091
    {
        public Stage20911(GameDirector director) : base(director)
        {
        }

        /// <summary>
        /// Sets its background directly; the base leaves it alone because _backgroundFileName stays
        /// unset.
        /// </summary>
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter09/Backgrounds/back_20911";
            this.BackgroundMusic = "main_theme_piano";


            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Each row and column of this solution holds 0, 1 and 2 once.
            _sudokuLogic = new int[,] 
            {
                { 0, 1, 2 }, 
                { 1, 2, 0 }, 
                { 2, 0, 1 }
            };
            _sudokuLayout = new bool[,] 
            {
                { true, false, false }, 
                { false, true, false }, 
                { false, true, true }
            };
            _sudokuImg = "20911_a;20911_b;20911_c";

            // Assigned explicitly, so the base skips its own count; it equals the hidden cells 2 +
            // 2 + 1.
            this._totalMatches = 5;

            base.LoadControls();
        }
    }

    public class Stage20912 : RootStage2091
    {
        public Stage20912(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter09/Backgrounds/back_20912";
            this.BackgroundMusic = "main_theme_piano";


            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,] 
            {
                { 0, 1, 2 }, 
                { 2, 0, 1 }, 
                { 1, 2, 0 }
            };
            _sudokuLayout = new bool[,] 
            {
                { false, true, false }, 
                { true, true, false }, 
                { false, false, false }
            };
            _sudokuImg = "20912_a;20912_b;20912_c";

            // Equals the hidden cells: 2 in row 0, 1 in row 1, 3 in row 2.
            this._totalMatches = 6;



            base.LoadControls();
        }
    }

    public class Stage20913 : RootStage2091
    {
        public Stage20913(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter09/Backgrounds/back_20913";
            this.BackgroundMusic = "main_theme_piano";


            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,] 
            {
                { 2, 1, 0 }, 
                { 1, 0, 2 }, 
                { 0, 2, 1 }
            };
            _sudokuLayout = new bool[,] 
            {
                { true, false, true }, 
                { false, false, false }, 
                { true, false, true }
            };
            _sudokuImg = "20913_a;20913_b;20913_c";

            // Equals the hidden cells: 1 + 3 + 1 by row.
            this._totalMatches = 5;



            base.LoadControls();
        }
    }

    public class Stage20914 : RootStage2091
    {
        public Stage20914(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter09/Backgrounds/back_20914";
            this.BackgroundMusic = "main_theme_piano";


            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,] 
            {
                { 1, 0, 2 }, 
                { 0, 2, 1 }, 
                { 2, 1, 0 }
            };
            _sudokuLayout = new bool[,] 
            {
                { false, false, true }, 
                { true, false, true }, 
                { false, true, false }
            };
            _sudokuImg = "20914_a;20914_b;20914_c";

            // Equals the hidden cells: 2 + 1 + 2 by row.
            this._totalMatches = 5;

            base.LoadControls();
        }
    }

    /// <summary>
    /// Four-by-four variant, sizing the arrays for four cells per side and four pieces.
    /// </summary>
    public class RootStage2092 : RootStage209
    {
        public RootStage2092(GameDirector director)
            : base(director)
        {
            _count = 4;
            _sudoku = new ButtonFrame[_count, _count];
            _sudokuElements = new ButtonFrame[_count];
        }

        protected override void LayoutControls()
        {
            // Five column offsets: four grid columns plus the piece column.
            _posX = new float[] { -328, -162, 8, 173, 341 };
            _posY = new float[] { -226, -77, 77, 228 };
            _scale = 0.65f;

            base.LayoutControls();
        }
    }

    public class Stage20921 : RootStage2092
    {
        public Stage20921(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter09/Backgrounds/back_20921";
            this.BackgroundMusic = "main_theme_piano";


            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,] 
            {
                { 3, 0, 1, 2 }, 
                { 1, 2, 3, 0 }, 
                { 0, 3, 2, 1 },
                { 2, 1, 0, 3 }
            };
            _sudokuLayout = new bool[,] 
            {
                { false, false, true, false }, 
                { true, false, false, true }, 
                { false, true, true, false },
                { true, false, false, false }
            };
            _sudokuImg = "20921_a;20921_b;20921_c;20921_d";

            // Equals the hidden cells: 3 + 2 + 2 + 3 by row.
            this._totalMatches = 10;

            base.LoadControls();
        }
    }

    public class Stage20922 : RootStage2092
    {
        public Stage20922(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter09/Backgrounds/back_20921";
            this.BackgroundMusic = "main_theme_piano";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,] 
            {
                { 0, 3, 1, 2 }, 
                { 2, 1, 3, 0 }, 
                { 1, 0, 2, 3 },
                { 3, 2, 0, 1 }
            };
            _sudokuLayout = new bool[,] 
            {
                { false, true, true, false }, 
                { true, true, false, true }, 
                { false, false, true, false },
                { true, false, false, false }
            };
            _sudokuImg = "20922_a;20922_b;20922_c;20922_d";

            // Equals the hidden cells: 2 + 1 + 3 + 3 by row.
            this._totalMatches = 9;


            base.LoadControls();
        }
    }

    public class Stage20923 : RootStage2092
    {

        public Stage20923(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter09/Backgrounds/back_20923";
            this.BackgroundMusic = "main_theme_piano";


            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,] 
            {
                { 0, 3, 1, 2 }, 
                { 3, 0, 2, 1 }, 
                { 2, 1, 3, 0 },
                { 1, 2, 0, 3 }
            };
            _sudokuLayout = new bool[,] 
            {
                { true, false, false, true }, 
                { false, false, true, false }, 
                { false, true, true, true },
                { false, false, false, true }
            };
            _sudokuImg = "20923_a;20923_b;20923_c;20923_d";

            // Equals the hidden cells: 2 + 3 + 1 + 3 by row.
            this._totalMatches = 9;

            base.LoadControls();
        }
    }

    public class Stage20924 : RootStage2092
    {
        public Stage20924(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter09/Backgrounds/back_20924";
            this.BackgroundMusic = "main_theme_piano";


            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,] 
            {
                { 0, 3, 2, 1 }, 
                { 1, 2, 3, 0 }, 
                { 3, 0, 1, 2 },
                { 2, 1, 0, 3 }
            };
            _sudokuLayout = new bool[,] 
            {
                { false, true, true, false }, 
                { true, true, false, false }, 
                { false, false, true, true }, 
                { false, true, true, false }
            };
            _sudokuImg = "20924_a;20924_b;20924_c;20924_d";

            // Equals the hidden cells: 2 in each of the four rows.
            this._totalMatches = 8;


            base.LoadControls();
        }
    }

    /// <summary>
    /// Six-by-six variant, sizing the arrays for six cells per side and six pieces.
    /// </summary>
    public class RootStage2093 : RootStage209
    {
        public RootStage2093(GameDirector director)
            : base(director)
        {
            _count = 6;
            _sudoku = new ButtonFrame[_count, _count];
            _sudokuElements = new ButtonFrame[_count];
        }

        protected override void LayoutControls()
        {
            // Seven column offsets: six grid columns plus the piece column.
            _posX = new float[] { -367, -253, -139, -25, 91, 206, 343};
            _posY = new float[] { -253, -152, -51, 51, 153, 253 };
            _scale = 0.65f;

            base.LayoutControls();
        }
    }

    public class Stage20931 : RootStage2093
    {
        public Stage20931(GameDirector director)
            : base(director)
        {
            // This stage sets the background in its constructor instead of overriding Initialize;
            // the base Initialize applies it.
            this._backgroundFileName = "Chapters/Chapter09/Backgrounds/back_20931";
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,] 
            {
                { 4, 2, 0, 5, 3, 1 }, 
                { 1, 5, 3, 0, 4, 2 }, 
                { 3, 4, 5, 1, 2, 0 },
                { 2, 0, 1, 4, 5, 3 },
                { 0, 3, 4, 2, 1, 5 },
                { 5, 1, 2, 3, 0, 4 }
            };
            _sudokuLayout = new bool[,] 
            {
                { true, false, true, true, true, true }, 
                { true, true, true, true, true, false }, 
                { true, true, false, false, true, true },
                { true, false, true, true, false, true },
                { true, false, false, true, true, false },
                { false, true, true, true, false, true }
            };
            _sudokuImg = "20931_a;20931_b;20931_c;20931_d;20931_e;20931_f";

            // Equals the hidden cells: 1 + 1 + 2 + 2 + 3 + 2 by row.
            this._totalMatches = 11;


            base.LoadControls();
        }
    }

    public class Stage20932 : RootStage2093
    {
        public Stage20932(GameDirector director) : base(director)
        {
            this._backgroundFileName = "Chapters/Chapter09/Backgrounds/back_20932";
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,] 
            {
                { 5, 1, 2, 0, 4, 3 }, 
                { 0, 3, 1, 4, 5, 2 }, 
                { 4, 2, 3, 5, 1, 0 },
                { 3, 4, 5, 2, 0, 1 },
                { 2, 5, 0, 1, 3, 4 },
                { 1, 0, 4, 3, 2, 5 }
            };
            _sudokuLayout = new bool[,] 
            {
                { true, true, false, false, true, true }, 
                { true, true, true, false, true, true }, 
                { true, false, false, true, true, true },
                { true, true, false, true, true, true },
                { false, true, false, false, true, false },
                { true, true, false, true, true, true }
            };
            _sudokuImg = "20932_a;20932_b;20932_c;20932_d;20932_e;20932_f";

            // Equals the hidden cells: 2 + 1 + 2 + 1 + 4 + 1 by row.
            this._totalMatches = 11;


            base.LoadControls();
        }
    }

    public class Stage20933 : RootStage2093
    {
        public Stage20933(GameDirector director)
            : base(director)
        {
            this._backgroundFileName = "Chapters/Chapter09/Backgrounds/back_20933";
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,] 
            {
                { 0, 5, 1, 2, 3, 4 }, 
                { 1, 4, 3, 5, 0, 2 }, 
                { 3, 2, 0, 4, 1, 5 },
                { 2, 3, 5, 1, 4, 0 },
                { 5, 0, 4, 3, 2, 1 },
                { 4, 1, 2, 0, 5, 3 }
            };
            _sudokuLayout = new bool[,] 
            {
                { true, false, true, false, true, true }, 
                { true, false, true, true, true, true }, 
                { false, true, true, false, true, false },
                { true, true, true, false, false, false },
                { true, false, true, true, true, true },
                { true, false, false, true, true, true }
            };
            _sudokuImg = "20933_a;20933_b;20933_c;20933_d;20933_e;20933_f";

            // Equals the hidden cells: 2 + 1 + 3 + 3 + 1 + 2 by row.
            this._totalMatches = 12;


            base.LoadControls();
        }
    }

    public class Stage20934 : RootStage2093
    {
        public Stage20934(GameDirector director)
            : base(director)
        {
            this._backgroundFileName = "Chapters/Chapter09/Backgrounds/back_20934";
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,] 
            {
                { 1, 3, 0, 4, 5, 2 }, 
                { 5, 4, 2, 0, 1, 3 }, 
                { 0, 5, 3, 2, 4, 1 },
                { 2, 1, 4, 3, 0, 5 },
                { 3, 0, 1, 5, 2, 4 },
                { 4, 2, 5, 1, 3, 0 }
            };
            _sudokuLayout = new bool[,] 
            {
                { true, true, true, true, false, true }, 
                { true, true, false, true, true, true }, 
                { false, true, false, true, false, false },
                { false, false, true, true, true, true },
                { true, false, true, false, false, false },
                { true, true, true, true, false, true }
            };
            _sudokuImg = "20934_a;20934_b;20934_c;20934_d;20934_e;20934_f";

            // Equals the hidden cells: 1 + 1 + 4 + 2 + 4 + 1 by row.
            this._totalMatches = 13;


            base.LoadControls();
        }
    }

    #endregion

    /// <summary>
    /// Play view that only forwards initialization to its base and never reaches a goal, since
    /// CheckGoalStatus always returns ContinuePlaying.
    /// </summary>
    public class RootStage210 : PlayView
    {
        public RootStage210(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            base.Initialize(controllingPlayer, settings);
        }

        protected override GoalStatus CheckGoalStatus()
        {
            return GoalStatus.ContinuePlaying;
        }
    }

}
