/*
 * Runs a number-matching stage. A row of numbered circle buttons is blown to random positions, and
 * the child drags them back one at a time onto hidden shadow slots, in the order set by
 * _currNumber and _step. Update drives a state machine (Begin, BeforeExplosion, Tutorial, Play,
 * End) timed by _nextEventTime, and SetState sets each state's timer and subscribes or
 * unsubscribes the drag handlers. Drag begin plays the spoken number and refuses new drags until
 * it ends. Drag end accepts a drop only onto the matching shadow, and ElementMatched counts
 * matches until all are placed and CheckGoalStatus reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;
using GalveVel.Kids.Localization;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    public class RootStage2112a: RootStage211a
    {
        /// <summary>
        /// Target slots, one per number; index i holds the slot whose Tag is i. A slot is hidden
        /// until filled, or while it is hinted in the tutorial.
        /// </summary>
        protected List<Button> _shadows;
        /// <summary>
        /// Draggable numbered circles; index i carries Text and Tag i, so list index, tag and
        /// number agree.
        /// </summary>
        protected List<Button> _elements;
        protected List<ImageFrame> _items;

        protected string _numberImage;
        /// <summary>
        /// Each name is used as both the frame's ID and its image.
        /// </summary>
        protected string[] _itemName;

        /// <summary>
        /// Number the child must place next. It advances by _step on each correct drop, and Update
        /// moves it past _lock1 and _lock2.
        /// </summary>
        protected int _currNumber;
        protected int _step;
        /// <summary>
        /// Indices that Shuffle leaves in place and matches at once; Update skips them when they
        /// become the current number.
        /// </summary>
        protected int _lock1;
        protected int _lock2;
        /// <summary>
        /// Count of numbers, elements, shadows and required matches; LoadControls builds this many
        /// of each button.
        /// </summary>
        protected int _totalMatches = 11;

        protected int _currMatches = 0;

        protected GameState _gameState = GameState.Begin;
        protected float _stateAge;
        /// <summary>
        /// Countdown in seconds for the current state. Update lowers it every frame and SetState
        /// sets it.
        /// </summary>
        protected float _nextEventTime;

        protected bool _finished = false;

        protected Color _circleColor;
        protected Color _shadowColor;
        protected Color _elementColor;

        /// <summary>
        /// Free destination points for the scattered elements. Shuffle removes one per unlocked
        /// element, so it needs at least that many entries.
        /// </summary>
        protected List<Vector2> _positions;

        protected string _explosionEffect;
        protected string _placementEffect;
        protected string _initialVoiceOver = "";
        /// <summary>
        /// Seconds left of the spoken number; while positive, new drags are refused.
        /// </summary>
        protected float _audioEnd;

        public RootStage2112a( GameDirector director )
            : base( director )
        {
            _shadows = new List<Button>();
            _elements = new List<Button>();
            _items = new List<ImageFrame>();
        }

        public override void Initialize( PlayerIndex? controllingPlayer, ViewSettings settings )
        {
            base.Initialize( controllingPlayer, settings );
        }

        public override void LoadControls()
        {
            // Both lists are filled in the same order, so _elements[i] and _shadows[i] share Tag i
            // and a match can be checked by tag.
            for( int i = 0; i < _totalMatches; i++ )
            {
                Button b = new Button();
                b.ID = i + "ElementImage";
                b.Tag = i.ToString();
                b.Text = i.ToString();
                b.FontColor = _elementColor;
                b.Image = this._numberImage;
                b.ImageColor = _circleColor;
                b.FontScale = 1.45f;
                _elements.Add( b );
                this.UI.Controls.Add( _elements[i] );
            }

            for( int i = 0; i < _totalMatches; i++ )
            {
                Button b = new Button();
                b.ID = i + "ShadowImage";
                b.Tag = i.ToString();
                b.Image = this._numberImage;
                b.ImageColor = _circleColor;
                b.FontColor = _shadowColor;
                b.FontScale = 1.45f;
                // Shadows start hidden; SetState shows the current one for the tutorial, and
                // ElementMatched shows each one when it is filled.
                b.IsVisible = false;
                _shadows.Add( b );
                this.UI.Controls.Add( _shadows[i] );
            }

            foreach( string s in _itemName )
            {
                ImageFrame imf = new ImageFrame();
                imf.ID = s;
                imf.Image = s;
                imf.IsEnabled = false;
                _items.Add( imf );
                this.UI.Controls.Add( imf );
            }

            base.LoadControls();
        }

        public override void Update( GameTime gameTime )
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            _stateAge += elapsed;
            this._nextEventTime -= elapsed;
            this._audioEnd -= elapsed;

            switch( this._gameState )
            {
                case GameState.Begin:
                    SetState( GameState.BeforeExplosion );
                    break;
                case GameState.BeforeExplosion:
                    if( _nextEventTime < 0 )
                    {
                        Audio.Play( "211_esplosioneNumeri" );
                        Shuffle();
                        SetState( GameState.Tutorial );
                    }
                    break;
                case GameState.Tutorial:
                    if( _nextEventTime > 0 )
                    {
                        // Blinks the target shadow and the element every half second. At
                        // _nextEventTime 4.3 the doubled value truncates to 8, which is even, so
                        // magenta shows; at 4.7 it gives 9, which is odd, so the normal circle
                        // color shows.
                        _shadows[_currNumber].ImageColor = ( ( int )( _nextEventTime * 2 ) % 2 == 1 ? this._circleColor : Color.Magenta * 0.7f );
                        _elements[_currNumber].ImageColor = ( ( int )( _nextEventTime * 2 ) % 2 == 1 ? this._circleColor : Color.Magenta * 0.7f );
                    }

                    if( _nextEventTime < 0 )
                    {
                        SetState( GameState.Play );
                    }
                    break;
                case GameState.End:
                    if( _nextEventTime < 0 )
                    {
                        _finished = true;
                    }
                    break;
            }

            // Locked numbers were already placed by Shuffle, so the current number steps past
            // them. The check runs once per frame, stepping over one locked number per frame.
            if( _currNumber == _lock1 || _currNumber == _lock2 )
            {
                _currNumber += _step;
            }

            base.Update( gameTime );
        }

        protected override void LayoutControls()
        {
            Audio.Play( _initialVoiceOver );

            base.LayoutControls();
        }

        protected void SetState( GameState gameState )
        {
            _gameState = gameState;

            switch( _gameState )
            {
                case GameState.BeforeExplosion:
                    _nextEventTime = 2.0f;
                    break;
                case GameState.Tutorial:
                    // Reveals the shadow of the first number as a hint. The drag handlers are
                    // subscribed only here, so nothing can be dragged before the explosion.
                    _shadows[_currNumber].IsVisible = true;
                    MouseDragBegin += RootStage2112_MouseDragBegin;
                    MouseDragEnd += RootStage2112_MouseDragEnd;
                    _nextEventTime = 5.0f;
                    break;
                case GameState.Play:
                    // Ends the tutorial hint by restoring both blinking circles to their normal
                    // color and hiding the shadow again.
                    _shadows[_currNumber].ImageColor = _circleColor;
                    _shadows[_currNumber].IsVisible = false;
                    _elements[_currNumber].ImageColor = _circleColor;
                    break;
                case GameState.End:
                    Audio.Play( "211_vittoria" );
                    // Unsubscribes the drag handlers so no further drops count; the 2 second timer
                    // then lets Update set _finished.
                    MouseDragBegin -= RootStage2112_MouseDragBegin;
                    MouseDragEnd -= RootStage2112_MouseDragEnd;
                    _nextEventTime = 2.0f;
                    break;
            }
        }

        protected override GoalStatus CheckGoalStatus()
        {
            if( _finished )
            {
                return GoalStatus.YouSucceeded;
            }

            return GoalStatus.ContinuePlaying;
        }

        /// <summary>
        /// Moves a match onto its slot: the dragged element is hidden and disabled, and the shadow
        /// takes its number and becomes visible. When the count reaches _totalMatches the stage
        /// enters End. Locked numbers matched in Shuffle also count toward this total.
        /// </summary>
        protected void ElementMatched( Button source, Button dest )
        {
            source.IsVisible = false;
            source.IsEnabled = false;
            dest.Text = source.Text;
            dest.IsVisible = true;

            _currMatches++;

            if( _currMatches == _totalMatches )
            {
                SetState( GameState.End );
            }
        }

        void Shuffle()
        {
            // Locked indices stay where they are and are matched at once. Every other element gets
            // an explosion particle at its current spot and a translation to a random free
            // position.
            for( int i = 0; i < _totalMatches; i++ )
            {
                if( i == _lock1 || i == _lock2 )
                {
                    this.ElementMatched( _elements[i], _shadows[i] );
                }
                else
                {
                    // The chosen position is removed below, so no position is handed out twice.
                    int j = Randomizer.RandomInt( 0, _positions.Count - 1 );
                    Vector2 p = _positions[j];

                    Particles.Spawn( _explosionEffect, new Vector2( _elements[i].Left, _elements[i].Top ), 0.0f );

                    Actions.AddAction( new ActionDescriptor()
                    {
                        Widget = _elements[i],
                        Criteria = ActionCriteria.Translation,
                        Effect = ActionEffect.ExponentialVelocity,
                        Destination = this.GetRelativeFromAnchor( p.X, p.Y ),
                        Delay = 0.0f,
                        MovementSpeed = 0.12f,
                        BringToFront = false
                    } );

                    _positions.RemoveAt( j );
                }
            }
        }

        void RootStage2112_MouseDragEnd( object sender, MouseDragEventArgs e )
        {
            // By default, we cancel the drag action, and then
            // if everything goes allright, we allow it ;)

            e.Cancel = true;
            e.Action = MouseDropAction.PushBack;

            // A drop counts only when all of these hold: the element's center is within 100 units
            // of a shadow's center, the tags agree, and that shadow is the number currently
            // expected. A correct element dropped out of order is refused.
            foreach( Button B in _shadows )
            {
                float dist = ( e.Control.Rectangle.Center - B.Rectangle.Center ).Length();

                if( dist < 100.0f && e.Control.Tag == B.Tag && _currNumber == Convert.ToInt32( B.Tag ) )
                {
                    e.Cancel = false;
                    this.ElementMatched( (Button)e.Control, B );
                    Audio.Play( "21121_casellaGiusta" );
                    Particles.Spawn( "RightMatch", _placementEffect, GameUI.ToAbsolute( B.Rectangle.Center ), Vector2.Zero, 0.0f, 0.1f, ParticlePosition.Front );
                    // Advances to the next expected number; the return ends the search so one drop
                    // fills one slot.
                    _currNumber += _step;
                    return;
                }
            }

            // A refused drop near any shadow plays the wrong-slot sound; a drop far from all
            // shadows is silent.
            bool vicinoAA = false;

            foreach( Button B in _shadows )
            {
                float dist = ( e.Control.Rectangle.Center - B.Rectangle.Center ).Length();

                if( dist < 100.0 )
                {
                    vicinoAA = true;
                }
            }

            if( vicinoAA )
            {
                Audio.Play( "21121_casellaSbagliata" );
            }
        }

        void RootStage2112_MouseDragBegin( object sender, MouseDragEventArgs e )
        {
            // Refuses a new drag while the previous spoken number is still playing.
            if( _audioEnd > 0.0f )
            {
                return;
            }

            if( !( e.Control is Button ) )
            {
                return;
            }

            // Starting a drag during the tutorial ends it early and clears the hint.
            if( _gameState == GameState.Tutorial )
            {
                SetState( GameState.Play );
            }

            // Cancels the drag for an enabled button that is not an element, such as a shadow, so
            // element circles can be picked up.
            e.Cancel = ( e.Control.IsEnabled && !_elements.Contains( (Button)e.Control ) );

            if( !e.Cancel ) 
            {
                Audio.Play( "21121_clickPrendoOggetto" );
                // Finds the number's spoken name from the control's Tag through LK.Numeri. Its
                // length goes into _audioEnd, which Update counts down.
                string resName = GameContext.Current.Dictionary.GetResource<string>( LK.Numeri[int.Parse( e.Control.Tag )] );
                _audioEnd = (float)GameContext.Current.Resources.GetXSound( resName ).SoundEffect.Duration.TotalSeconds;
                Audio.Play( resName );
            }
        }

        protected enum GameState
        {
            Begin,
            BeforeExplosion,
            Tutorial,
            Play,
            End
        }
    }
}//end namespace
