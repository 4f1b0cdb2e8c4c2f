/*
 * Runs a path-following stage on a grid of numbered cells. The child taps cells in order; each
 * tapped cell must hold the current number plus _step and sit orthogonally next to the last one,
 * and an avatar walks along the path. LayoutControls sizes and places the grid from cell [0,0],
 * resets the position to the start and picks the first cell to blink as a hint. Button_Pressed
 * checks each tap and queues avatar moves in _actionQueue, and NextTraslation plays them one after
 * another through WhenCompleted callbacks, with _isRunning marking an active chain. A wrong tap
 * disables the grid and ends in ResetPath and Respawn; reaching _totalMatches queues a final move,
 * and success follows two seconds after the avatar stops.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;
using GalveVel.Kids.Localization;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Kids.Logic;
using System.Timers;

namespace GalveVel.Kids.View
{
    public class RootStage2112b: RootStage211a
    {
        protected bool _isRunning = false;
        /// <summary>
        /// Number of pending moves in _actionQueue; entries 0 to _actionNumber-1 are waiting, and
        /// entry 0 plays next.
        /// </summary>
        protected int _actionNumber = 0;

        /// <summary>
        /// Fixed room for 20 pending moves, written at index _actionNumber by Button_Pressed and
        /// WrongStep.
        /// </summary>
        protected ActionQueue[] _actionQueue = new ActionQueue[ 20 ];

        // Configurations
        protected int _row;
        protected int _column;
        /// <summary>
        /// Cell buttons indexed [row, column]; each cell's number is in _routeConfig at the same
        /// indices.
        /// </summary>
        protected Button[,] _routeMatrix;
        protected ImageFrame _avatar;
        protected string[] _routeImage;
        protected string _avatarName;
        /// <summary>
        /// Number of each cell. Cells equal to _nullNumber are off the route: they get no text and
        /// no border, and taps on them are ignored.
        /// </summary>
        protected int[,] _routeConfig;
        /// <summary>
        /// Column of the avatar's current cell, compared with c.
        /// </summary>
        protected int _currPosX;
        /// <summary>
        /// Row of the avatar's current cell, compared with r.
        /// </summary>
        protected int _currPosY;
        protected int _currNumber;
        protected int _startX;
        protected int _startY;
        protected int _step;
        /// <summary>
        /// Copied from the configured starting _currNumber in LayoutControls. It is both the number
        /// restored on reset and the marker for empty cells.
        /// </summary>
        protected int _nullNumber;
        protected Vector2 _anchorStart;
        protected Vector2 _dockPosition;

        /// <summary>
        /// Row and column of the cell that blinks as a hint at the start; nextStep gives {0,0} when
        /// no cell fits.
        /// </summary>
        protected int[] _blinkingPosition;

        // Other config variables
        protected float _offX;
        protected float _offY;
        protected float _baseX;
        protected float _baseY;
        protected float _scale;
        protected CanvasPanel _canvas;
        protected Color _borderColor;
        protected float _borderT;

        // GameStates
        protected GameState _gameState = GameState.Begin;
        protected float _nextEventTime;
        protected bool _finished = false;
        protected int _totalMatches;
        protected string _deathSound;
        protected Vector2 _endPosition;

        protected float _audioEnd;

        protected enum GameState
        {
            Begin,
            Play,
            End
        }

        /// <summary>
        /// One queued avatar move: the point to walk to, and the callback run when the walk
        /// completes. The callback is NextTraslation to keep going, or ResetPath after a wrong
        /// cell.
        /// </summary>
        protected struct ActionQueue
        {
            public Vector2 Destination;
			public ControlActionCallback Continue;
        }

        public RootStage2112b( GameDirector director )
            : base( director )
        {
            _gameState = GameState.Begin;
        }

        public override void Initialize( PlayerIndex? controllingPlayer, ViewSettings settings )
        {
            base.Initialize( controllingPlayer, settings );
        }

        public override void LoadControls()
        {
            _routeMatrix = new Button[_row,_column];

            for( int r = 0; r < _row; r++ )
            {
                // Each row's image string is split on ';' and must give at least _column names.
                string[] image = _routeImage[r].Split( ';' );

                for( int c = 0; c < _column; c++ )
                {
                    Button b = new Button();
                    b.ID = r + "_" + c + "_card";
                    b.Tag = r + "_" + c + "_element";
                    b.Image = image[c];
                    b.Pressed += Button_Pressed;
                    b.IsVisible = true;
                    b.FontScale = 1.5f;

                    _routeMatrix[r,c] = b;

                    this.UI.Controls.Add( b );
                }
            }

            _canvas = new CanvasPanel();
            _canvas.ID = "Canvas";
            _canvas.Render += Canvas_Render;
            this.UI.Controls.Add( _canvas );

            _avatar = new ImageFrame();
            _avatar.ID = "avatar";
            _avatar.Tag = "avatar";
            _avatar.Image = _avatarName;
            _avatar.IsEnabled = false;

            this.UI.Controls.Add( _avatar );

            base.LoadControls();
        }

        public override void Update( GameTime gameTime )
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            _nextEventTime -= elapsed;
            _audioEnd -= elapsed;

            switch( this._gameState )
            {
                case GameState.Begin:
                    // Plays the start cue once, blocks taps for its length through _audioEnd, then
                    // moves straight to Play.
                    string resName = GameContext.Current.Dictionary.GetResource<string>( "ProntiPartenzaVia" );
                     _audioEnd = (float)GameContext.Current.Resources.GetXSound( resName ).SoundEffect.Duration.TotalSeconds;

                    Audio.Play( resName );
                    SetState( GameState.Play );
                    break;
                case GameState.Play:
                    // Blinks the hint cell during the first six seconds, switching each whole
                    // second. At 5.5 the truncated value 5 is odd and shows white; at 4.5 it gives
                    // 4 and shows transparent.
                    if( _nextEventTime> 0)
                    {
                        _routeMatrix[_blinkingPosition[0],_blinkingPosition[1]].ImageColor =
                            ( ( int )_nextEventTime % 2 == 1 ? Color.White : Color.Transparent );
                    }
                    break;
                case GameState.End:
                    // While the avatar is still walking its last moves, the countdown is held at 2
                    // seconds, so success comes two seconds after the last move ends.
                    if( this._isRunning )
                    {
                        _nextEventTime = 2.0f;
                    }

                    if( _nextEventTime < 0 )
                    {
                        _finished = true;
                    }
                    break;
            }

            base.Update( gameTime );
        }

        protected override void LayoutControls()
        {
            _scale = 0.65f;
            // The configured starting number doubles as the empty-cell marker and as the number to
            // restart from.
            _nullNumber = _currNumber;
            _currPosX = _startX;
            _currPosY = _startY;

            for( int r = 0; r < _row; r++ )
            {
                for( int c = 0; c < _column; c++ )
                {
                    if( this._routeConfig[r,c] != _nullNumber )
                    {
                        _routeMatrix[r,c].Text = _routeConfig[r,c].ToString();
                    }

                    this._routeMatrix[r, c].ImageColor = Color.Transparent;
                    this._routeMatrix[r, c].FontColor = Color.Black;
                }
            }

            // Cell [0,0] is anchored first to learn the scaled cell size and the grid origin.
            // Every cell is then anchored with the same scale and moved to origin plus column and
            // row offsets. With a 100×80 cell at (50, 40), cell [1,2] lands at (250, 120).
            this.AnchorControl( _routeMatrix[0,0], _scale, _anchorStart.X, _anchorStart.Y );

             _offX = _routeMatrix[0,0].Width;
             _offY = _routeMatrix[0,0].Height;
             _baseX = _routeMatrix[0, 0].Left;
             _baseY = _routeMatrix[0, 0].Top;

            for( int r = 0; r < _row; r++ )
            {
                for( int c = 0; c < _column; c++ )
                {
                    AnchorControl( _routeMatrix[r,c], _scale, 0.0f, 0.0f );
                }
            }

            for( int r = 0; r < _row; r++ )
            {
                for( int c = 0; c < _column; c++ )
                {
                    _routeMatrix[r,c].Width = _offX;
                    _routeMatrix[r,c].Height = _offY;
                    _routeMatrix[r,c].Move( _baseX + _offX * c, _baseY + _offY * r);
                }
            }

            // _endPosition is configured relative to the anchor and converted here; Button_Pressed
            // queues it as the final destination.
            _endPosition = GetRelativeFromAnchor( _endPosition.X, _endPosition.Y );

            this.AnchorControl( _avatar, _scale, _dockPosition.X, _dockPosition.Y );

            // Computed after the position reset, so the hint is the first correct cell next to the
            // start.
            _blinkingPosition = nextStep();

            base.LayoutControls();
        }

        protected void SetState( GameState gameState )
        {
            _gameState = gameState;

            switch( _gameState )
            {
                case GameState.Play:
                    _nextEventTime = 6.0f;
                    break;
                case GameState.End:
                    _nextEventTime = 2.0f;
                    // Disabling the grid stops further taps while the final moves play.
                    DisableControl();
                    break;
            }
        }   

        #region Stage logic
        protected override GoalStatus CheckGoalStatus()
        {
            if( _finished )
            {
                return GoalStatus.YouSucceeded;
            }

            return GoalStatus.ContinuePlaying;
        }

        /// <summary>
        /// Runs when the avatar reaches a wrong cell. It plays _deathSound and spins the avatar
        /// away over two seconds, with Respawn as the completion. Position and number go back to
        /// the start at once, before the animation ends.
        /// </summary>
        private void ResetPath( GameControl gameControl = null )
        {
            _isRunning = false;
            Audio.Play( _deathSound );

            Actions.AddAction( new ActionDescriptor()
            {
                Widget = _avatar,
                Criteria = ActionCriteria.Duration,
                Effect = ActionEffect.SpinIn | ActionEffect.Vanish,
                Duration = 2.0f,
                Delay = 0.0f,
                WhenCompleted = new ControlActionCallback( Respawn )
            } );

            _currPosX = _startX;
            _currPosY = _startY;
            _currNumber = _nullNumber;
        }

        /// <summary>
        /// Restores the grid after a failure: plays the try-again voice, clears every highlight and
        /// re-enables the cells that WrongStep disabled. The avatar returns to its dock with a
        /// half-second fade-in.
        /// </summary>
        private void Respawn(GameControl gameControl = null)
        {
            Audio.Play( GameContext.Current.Dictionary.GetResource<string>( "ProvaAncora" ) );

            for( int r = 0; r < _row; r++ )
            {
                for( int c = 0; c < _column; c++ )
                {
                    this._routeMatrix[r, c].ImageColor = Color.Transparent;
                    this._routeMatrix[r, c].IsEnabled = true;
                }
            }

            _avatar.Trasparency = 1.0f;

            this.AnchorControl( _avatar, _scale, _dockPosition.X, _dockPosition.Y );

            Actions.AddAction( new ActionDescriptor()
            {
                Widget = _avatar,
                Criteria = ActionCriteria.Duration,
                Effect = ActionEffect.FadeIn | ActionEffect.Enlarging,
                Duration = 0.5f,
                Delay = 0.0f
            } );
        }

        /// <summary>
        /// Starts the next queued move, if any, and chains itself through that move's
        /// WhenCompleted. When nothing is pending it clears _isRunning, so the next tap restarts
        /// the chain.
        /// </summary>
        private void NextTraslation(GameControl gameControl = null)
        {
            if( _actionNumber > 0 )
            {
                _actionNumber--;

                // A finishing tap queues two moves: to the last cell, then to _endPosition. In End
                // the move that empties the queue plays the victory sound; every other move plays
                // the step sound.
                if( _actionNumber == 0 && _gameState == GameState.End )
                {
                    Audio.Play( "211_vittoria" );
                }
                else
                {
                    Audio.Play( "21122_casellaGiusta" );
                }

                Actions.AddAction( new ActionDescriptor()
                {
                    Widget = _avatar,
                    Criteria = ActionCriteria.Translation,
                    Effect = ActionEffect.ExponentialVelocity,
                    Destination = new Vector2( _actionQueue[0].Destination.X, _actionQueue[0].Destination.Y ),
                    Delay = 0.0f,
                    MovementSpeed = 0.15f,
                    WhenCompleted = _actionQueue[0].Continue
                } );

                // Shifts the remaining entries down one slot so index 0 is the next move; the
                // entry just started was already copied into the action.
                for( int i = 0; i < _actionNumber; i++ )
                {
                    _actionQueue[i] = _actionQueue[i + 1];
                }

            }
            else
            {
                _isRunning = false;
            }
        }

        private void DisableControl()
        {
            for( int r = 0; r < _row; r++ )
            {
                for( int c = 0; c < _column; c++ )
                {
                    this._routeMatrix[r, c].IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Scans row by row for the first cell holding _currNumber + _step at Manhattan distance 1
        /// from the current cell. From column 2, row 1, the cells at columns and rows (1,1), (3,1),
        /// (2,0) and (2,2) qualify. Returns {0,0} when none fits.
        /// </summary>
        private int[] nextStep()
        {
            int r;
            int c;

            for( r = 0; r < _row; r++)
            {
                for( c = 0; c < _column; c++)
                {
                    if(this._routeConfig[r, c] == _currNumber + _step && Math.Abs(_currPosX - c) + Math.Abs(_currPosY - r) == 1)
                    {
                        return new int[] { r, c };
                    }
                }
            }

            int[] noStep = new int[ 2 ];
            return noStep;
        }

        #endregion

        /// <summary>
        /// Disables the whole grid so no more taps are queued, then walks the avatar onto the wrong
        /// cell with ResetPath as the completion.
        /// </summary>
        private void WrongStep( Button B )
        {
            DisableControl();

            // Destination is the cell center raised by a quarter of the avatar height, the same
            // offset used for correct steps.
            _actionQueue[_actionNumber].Destination =
                new Vector2( B.Rectangle.Center.X,
                             B.Rectangle.Center.Y - _avatar.Height / 4f );
            _actionQueue[_actionNumber].Continue = ResetPath;
            _actionNumber++;

            // Starts the chain only when no move is playing; a running chain reaches this entry by
            // itself.
            if( !_isRunning )
                NextTraslation();

            _isRunning = true;
        }
        #region Events Handling
        void Button_Pressed( object sender, EventArgs e )
        {
            // Taps during a spoken number or the start cue are dropped.
            if( _audioEnd > 0.0f )
            {
                return;
            }

            // Any accepted tap stops the hint blinking in Update.
            _nextEventTime = -1;
            Button tmpButton = sender as Button;

            for( int r = 0; r < _row; r++ )
            {
                for( int c = 0; c < _column; c++ )
                {
                    // Finds the pressed cell by reference. Taps on empty cells, and on the
                    // avatar's own cell, fall through both branches and are ignored.
                    if( _routeMatrix[r,c] == tmpButton )
                    {
                        if( this._routeConfig[r, c] == this._currNumber + _step )
                        {
                            // The right number must also be orthogonally adjacent; the right
                            // number anywhere else counts as a wrong step.
                            if( Math.Abs( this._currPosX - c ) + Math.Abs( this._currPosY - r ) == 1 )
                            {
                                this._currNumber += _step;
                                this._currPosX = c;
                                this._currPosY = r;

                                tmpButton.ImageColor = Color.White;

                                // LK.Numeri is indexed by the new number, so every route number
                                // must be a valid index.
                                string resName = GameContext.Current.Dictionary.GetResource<string>( LK.Numeri[_currNumber] );
                                _audioEnd = (float)GameContext.Current.Resources.GetXSound( resName ).SoundEffect.Duration.TotalSeconds;

                                Audio.Play( resName );

                                _actionQueue[_actionNumber].Destination =
                                    new Vector2( _routeMatrix[r, c].Rectangle.Center.X,
                                        _routeMatrix[r, c].Rectangle.Center.Y - _avatar.Height / 4f );
                                _actionQueue[_actionNumber].Continue = NextTraslation;
                                _actionNumber++;

                                // Reaching _totalMatches ends the stage: SetState disables the
                                // grid, and the move to _endPosition is queued after this cell.
                                if( _currNumber == this._totalMatches )
                                {
                                    SetState( GameState.End );
                                    _actionQueue[_actionNumber].Destination = _endPosition;
                                    _actionQueue[_actionNumber].Continue = NextTraslation;
                                    _actionNumber++;
                                }

                                if( !_isRunning )
                                    NextTraslation();

                                _isRunning = true;
                            }
                            else
                            {
                                this.WrongStep( _routeMatrix[r, c] );
                            }
                        }
                        else if( _routeConfig[r, c] != _nullNumber )
                        {
                            // A numbered cell holding anything but the next number is a wrong
                            // step, unless it is the current cell.
                            if( r != _currPosY || c != _currPosX )
                            {
                                this.WrongStep( _routeMatrix[r, c] );
                            }
                        }
                    }
                }
            }         
        }
        #endregion

        /// <summary>
        /// Draws a frame around every route cell using four lines of thickness _borderT. Each line
        /// sits half a thickness outside its edge and runs a full thickness past both corners, so
        /// the corners close. Positions are converted with GameUI.ToAbsolute before drawing.
        /// </summary>
        void Canvas_Render( object sender, CanvasRenderEventArgs e )
        {
            SpriteBatch sb = e.SpriteBatch;
            float layerDepth = e.RenderDepth;

            for( int r = 0; r < _row; r++ )
            {
                for( int c = 0; c < _column; c++ )
                {
                    if( this._routeConfig[r, c] != _nullNumber )
                    {
                        Vector2 pos = new Vector2( _routeMatrix[r,c].Left, _routeMatrix[r,c].Top );

                        sb.DrawLine( GameUI.ToAbsolute(
                                new Vector2( pos.X - _borderT, pos.Y - _borderT / 2.0f ) ),
                            GameUI.ToAbsolute( new Vector2( pos.X + _offX + _borderT, pos.Y - _borderT / 2.0f ) ),
                            _borderColor, _borderT, layerDepth );

                        sb.DrawLine( GameUI.ToAbsolute(
                                new Vector2( pos.X - _borderT, pos.Y + _offY + _borderT / 2.0f ) ),
                            GameUI.ToAbsolute( new Vector2( pos.X + _offX + _borderT, pos.Y + _offY + _borderT / 2.0f ) ),
                            _borderColor, _borderT, layerDepth );

                        sb.DrawLine( GameUI.ToAbsolute(
                                new Vector2( pos.X - _borderT / 2.0f, pos.Y - _borderT ) ),
                            GameUI.ToAbsolute( new Vector2( pos.X - _borderT / 2.0f, pos.Y + _offY + _borderT ) ),
                            _borderColor, _borderT, layerDepth );

                        sb.DrawLine( GameUI.ToAbsolute(
                                new Vector2( pos.X + _offX + _borderT / 2.0f, pos.Y - _borderT ) ),
                            GameUI.ToAbsolute( new Vector2( pos.X + _offX + _borderT / 2.0f, pos.Y + _offY + _borderT ) ),
                            _borderColor, _borderT, layerDepth );
                    }
                }
            }
        }
    }
}//end namespace
