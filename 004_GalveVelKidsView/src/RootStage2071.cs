using System;
using System.Linq;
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
    /// Sliding tile puzzle. Each tile's Tag holds its home row and column, and a tile is in place
    /// when its Tag matches its current cell. _currSwapY/_currSwapX mark the blank cell.
    /// </summary>
    public class RootStage2071 : RootStage207
    {
        #region Instance Variables

        protected int _row;
        protected int _column;
        protected Button[,] _puzzleMatrix;
        protected string[] _puzzleConfig;
        protected string _puzzleFullName;

        protected int _currSwapX;
        protected int _currSwapY;

        protected int _aniX;
        protected int _aniY;

        protected float _offX;
        protected float _offY;

        protected float _baseX;
        protected float _baseY;

        protected bool _showGrid;
        protected bool _finished;

        protected CanvasPanel _canvas;

        #endregion

        #region Construction and Destruction

        public RootStage2071(GameDirector director)
            : base(director)
        {
            _showGrid = false;
            _finished = false;

            _currSwapY = 0;
            _currSwapX = 0;
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            base.Initialize(controllingPlayer, settings);
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// _row, _column and _puzzleConfig must be set by the subclass before this runs, and each
        /// config row needs at least _column comma-separated image names.
        /// </summary>
        public override void LoadControls()
        {
            // Create cards according to the matrix size and config
            _puzzleMatrix = new Button[_row, _column];
            for (int i = 0; i < _row; i++)
            {
                string[] rows = _puzzleConfig[i].Split(',');
                for (int j = 0; j < _column; j++) 
                {
                    var card = new Button();
                    card.ID = i + "_" + j + "_" + "card";
                    // Tag stores the home cell as "row_column_element"; Shuffle and CheckIfOk
                    // parse its first two fields.
                    card.Tag = i + "_" + j + "_" + "element";
                    card.Image = rows[j];
                    card.Click += Button_Click;
                    card.IsVisible = true;

                    _puzzleMatrix[i, j] = card;
                    this.UI.Controls.Add(card);
                }
            }

            _puzzleFull = new ImageFrame();
            _puzzleFull.Image = _puzzleFullName;
            _puzzleFull.IsVisible = false;
            this.UI.Controls.Add(_puzzleFull);

            _canvas = new CanvasPanel();
            _canvas.ID = "Canvas";
            _canvas.Render += Canvas_Render;
            this.UI.Controls.Add(_canvas);

            base.LoadControls();
        }

        public override void Update(GameTime gameTime)
        {
            _nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;

            switch (_gameState)
            {
                case GameState.ShowPuzzle:
                        if (_nextEventTime < 0)
                            SetState(GameState.Play);
                    break;
                case GameState.ShowEnd:
                        if (_nextEventTime < 0)
                            _finished = true;
                    break;
            }

            base.Update(gameTime);
        }

        protected override void LayoutControls()
        {
            // Cards shortcut for 3x3
            float scaleFactor = 1;
            // Only 3x3 and 4x4 get a scale and anchor; any other size keeps scale 1 and whatever
            // size tile [0,0] already has.
            if (_row == 3)
            {
                scaleFactor = 0.72f;
                this.AnchorControl(_puzzleMatrix[0, 0], relativeScale: scaleFactor, anchorX: -260.0f, anchorY: -210.0f);
            }
            // Cards shortcut for 4x4
            else if (_row == 4)
            {
                scaleFactor = 0.72f;
                this.AnchorControl(_puzzleMatrix[0, 0], relativeScale: scaleFactor, anchorX: -290.0f, anchorY: -237.0f);
            }

            // Cards anchor and base positions
            _offX = _puzzleMatrix[0, 0].Width;
            _offY = _puzzleMatrix[0, 0].Height;
            
            // Centres the grid: a width of 1000 with three 200-wide tiles gives _baseX = (1000 -
            // 600) / 2 = 200.
            _baseX = (GameUI.ReferenceWidth - (_offX * _column)) / 2.0f;
            _baseY = (GameUI.ReferenceHeight - (_offY * _row)) / 2.0f;

            // Set cards to their default position
            for (int i = 0; i < _row; i++)
                for (int j = 0; j < _column; j++)
                {
                    this.AnchorControl(_puzzleMatrix[i, j], relativeScale: scaleFactor);
                    _puzzleMatrix[i, j].Move(_baseX + (_offX * j), _baseY + (_offY * i));
                }
                
            // Puzzle extended layout
            this.AnchorControl(_puzzleFull, relativeScale: scaleFactor);
            _puzzleFull.Top = _puzzleMatrix[0, 0].Top;
            _puzzleFull.Left = _puzzleMatrix[0, 0].Left;

            // Show puzzle button
            _showPuzzleButton.IsVisible = true;

            // The five-second preview starts only after layout, so the tile positions are known
            // before play begins.
            SetState(GameState.ShowPuzzle);

            base.LayoutControls();
        }

        protected override GoalStatus CheckGoalStatus()
        {
            if (_finished)
                return GoalStatus.Success;

            return GoalStatus.Executing;
        }

        protected override void SetState(GameState gameState)
        {
            _gameState = gameState;

            switch (gameState)
            {
                case GameState.ShowPuzzle:
                    // Set all cards to not enabled
                    for (int i = 0; i < _row; i++)
                        for (int j = 0; j < _column; j++)
                            _puzzleMatrix[i, j].IsEnabled = false;

                    // Preview length in seconds; a tap ends it early through HandleInput.
                    _nextEventTime = 5;
                    _showGrid = false;

                    break;   
                case GameState.Play:
                    // Shuffle the cards randomly
                    Shuffle();

                    // Set all the cards to enabled
                    for (int i = 0; i < _row; i++)
                        for (int j = 0; j < _column; j++)
                            _puzzleMatrix[i, j].IsEnabled = true;
                    // Set the currently swapping card to non enabled
                    _puzzleMatrix[_currSwapY, _currSwapX].IsEnabled = false;

                    _showGrid = true;

                    break;
                case GameState.ShowEnd:
                    Audio.Play("207_vittoria");
                    _showGrid = false;
                    _nextEventTime = 2;

                    break;
            }

            // Notify super class
            base.SetState(gameState);
        }

        /// <summary>
        /// Makes 20 random swaps of two cells, which may be the same cell. The layout is never
        /// checked afterwards, so it can end up already solved.
        /// </summary>
        private void Shuffle()
        {
            // Shuffle the cards randomly
            for (int i = 0; i < 20; ++i)
            {
                int src1 = Randomizer.RandomInt(0, _row - 1);
                int src2 = Randomizer.RandomInt(0, _column - 1);
                int dst1 = Randomizer.RandomInt(0, _row - 1);
                int dst2 = Randomizer.RandomInt(0, _column - 1);

                // Set the cards
                _puzzleMatrix[src1, src2].Move(_baseX + (_offX * dst2), _baseY + (_offY * dst1));
                _puzzleMatrix[dst1, dst2].Move(_baseX + (_offX * src2), _baseY + (_offY * src1));

                // Set the matrix
                var temp = _puzzleMatrix[src1, src2];
                _puzzleMatrix[src1, src2] = _puzzleMatrix[dst1, dst2];
                _puzzleMatrix[dst1, dst2] = temp;
            }

            // Hide the top left card and make it the currently swapping card
            for (int i = 0; i < _row; i++)
                for (int j = 0; j < _column; j++)
                    if (Convert.ToInt32(_puzzleMatrix[i, j].Tag.Split('_')[0]) == 0) // 1st Int
                        if (Convert.ToInt32(_puzzleMatrix[i, j].Tag.Split('_')[1]) == 0)  // 2nd Int
                        {
                            _puzzleMatrix[i, j].IsEnabled = false;
                            _puzzleMatrix[i, j].Trasparency = 0;
                            _puzzleMatrix[i, j].Click -= Button_Click;
                            
                            _currSwapY = i;
                            _currSwapX = j;
                        }

            // Play shuffle sound
            Audio.Play("207_rottura");
        }

        /// <summary>
        /// Runs after each pop animation ends. When every tile is home it plays the finishing pop;
        /// otherwise it hooks clicks up again except on the blank.
        /// </summary>
        private void CheckIfOk(GameControl gameControl = null)
        {
            int matchedCards = 0;
            for (int i = 0; i < _row; i++)
                for (int j = 0; j < _column; j++)
                    if(Convert.ToInt32(_puzzleMatrix[i, j].Tag.Split('_')[0]) == i) // 1st Int
                        if(Convert.ToInt32(_puzzleMatrix[i, j].Tag.Split('_')[1]) == j)  // 2nd Int
                            matchedCards++;

            // If all cards are matched check the success else continue the loop
            if(matchedCards == _row * _column)
            {
                Actions.AddAction(new ActionDescriptor
                {
                    Widget = _puzzleMatrix[0, 0],
                    Criteria = ActionCriteria.Immediate,
                    Effect = ActionEffect.Pop,
                    Duration = 0.25f,
                    Delay = 0,
                    WhenCompleted = Finished,
                    BringToFront = false
                });
            }
            else
            {
                for (int i = 0; i < _row; i++)
                    for (int j = 0; j < _column; j++)
                        _puzzleMatrix[i, j].Click += Button_Click;

                _puzzleMatrix[_currSwapY, _currSwapX].Click -= Button_Click;
            }
        }

        private void Finished(GameControl gameControl = null)
        {
            SetState(GameState.ShowEnd);
        }

        /// <summary>
        /// Swaps the clicked tile with the blank both on screen and in the matrix. No adjacency
        /// check is made, so any tile can jump to the blank.
        /// </summary>
        private void PopCard(GameControl gameControl = null)
        {
            _puzzleMatrix[_aniY, _aniX].Width = _offX;
            _puzzleMatrix[_aniY, _aniX].Height = _offY;
            _puzzleMatrix[_aniY, _aniX].Trasparency = 1;
            _puzzleMatrix[_aniY, _aniX].Move(_baseX + (_currSwapX * _offX), _baseY + (_currSwapY * _offY));
            _puzzleMatrix[_currSwapY, _currSwapX].Move(_baseX + (_aniX * _offX), _baseY + (_aniY * _offY));

            Actions.AddAction(new ActionDescriptor
            {
                Widget = _puzzleMatrix[_aniY, _aniX],
                Criteria = ActionCriteria.Immediate,
                Effect = ActionEffect.Pop,
                Duration = 0.25f,
                Delay = 0,
                BringToFront = false,
                WhenCompleted = CheckIfOk
            });

            var temp = _puzzleMatrix[_currSwapY, _currSwapX];
            // The matrix swap has to come after both Move calls, which read positions from the
            // cell indexes as they were before the swap.
            _puzzleMatrix[_currSwapY, _currSwapX] = _puzzleMatrix[_aniY, _aniX];
            _puzzleMatrix[_aniY, _aniX] = temp;
            
            _currSwapY = _aniY;
            _currSwapX = _aniX;

            Audio.Play("207_clickPuzzle2");
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Starts the flip on the clicked tile and removes the click handler from every tile, so no
        /// second click can come in until CheckIfOk restores them.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button.IsEnabled)
            {
                for (int i = 0; i < _row; i++ )
                    for (int j = 0; j < _column; j++ )
                        if ( button == _puzzleMatrix[i, j] )
                        {
                            Audio.Play("207_clickPuzzle1");
                            Actions.AddAction(new ActionDescriptor
                            {
                                Widget = _puzzleMatrix[i, j],
                                Criteria = ActionCriteria.Immediate,
                                Effect = ActionEffect.FlipY,
                                Duration = 0.25f,
                                Delay = 0,
                                BringToFront = false,
                                WhenCompleted = PopCard
                            });

                            for (int k = 0; k < _row; k++)
                                for (int l = 0; l < _column; l++)
                                    _puzzleMatrix[k, l].Click -= Button_Click;

                            _aniX = j;
                            _aniY = i;
                        }
            }
        }

        private void Canvas_Render(object sender, CanvasRenderEventArgs e)
        {
            var sb = e.SpriteBatch;
            float depth = e.RenderDepth;

            var lineColor = Color.Black * 0.9f;
            var lineScale = 1.0f;

            if (_showGrid)
            {
                // Draws _row+1 horizontal and _column+1 vertical lines, which gives the outer
                // border and the inner cell dividers.
                for (int i = 0; i < _row + 1 ; i++)
                    sb.DrawLine(
                        GameUI.ToAbsolute(new Vector2(_baseX, _baseY + (_offY * i))),
                        GameUI.ToAbsolute(new Vector2(_baseX + (_column * _offX), _baseY + (_offY * i))),
                        lineColor, lineScale, depth);

                for (int j = 0; j < _column + 1; j++)
                    sb.DrawLine(
                        GameUI.ToAbsolute(new Vector2(_baseX + (_offX * j), _baseY)),
                        GameUI.ToAbsolute(new Vector2(_baseX + (_offX * j), _baseY + (_row * _offY))),
                        lineColor, lineScale, depth);
                
            }
            // If not show grid draw 4 borders to divide it from text
            else
            {
                sb.DrawLine(
                        GameUI.ToAbsolute(new Vector2(_baseX, _baseY)),
                        GameUI.ToAbsolute(new Vector2(_baseX + (_column * _offX), _baseY)),
                        lineColor, lineScale, depth);
                sb.DrawLine(
                        GameUI.ToAbsolute(new Vector2(_baseX, _baseY + (_offY * _row))),
                        GameUI.ToAbsolute(new Vector2(_baseX + (_column * _offX), _baseY + (_offY * _row))),
                        lineColor, lineScale, depth);
                sb.DrawLine(
                        GameUI.ToAbsolute(new Vector2(_baseX, _baseY)),
                        GameUI.ToAbsolute(new Vector2(_baseX, _baseY + (_row * _offY))),
                        lineColor, lineScale, depth);
                sb.DrawLine(
                        GameUI.ToAbsolute(new Vector2(_baseX + (_offX * _column), _baseY)),
                        GameUI.ToAbsolute(new Vector2(_baseX + (_offX * _column), _baseY + (_row * _offY))),
                        lineColor, lineScale, depth);
            }

        }

        #endregion
    }
}
