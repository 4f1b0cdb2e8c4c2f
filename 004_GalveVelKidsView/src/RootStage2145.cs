/*
 * Runs a drag-and-drop comparison exercise on a 5×4 grid of number labels, where each row holds
 * two number pairs and a dock slot sits between the two numbers of each pair. Update drives a
 * Begin→Tutorial→Play state machine, and in Play a new random pair fades in every few seconds up
 * to a cap. NewOperator picks a shown pair with an empty dock and exposes only the symbol button
 * that matches that pair's comparison. Dropping that symbol on the right dock fills it, chains
 * three narration clips through XActions, then clears the pair and calls NewOperator again.
 * Subclasses must fill _operatorName before LoadControls and set _scale and positions in
 * LayoutControls.
 */
using GalveVel.Core;
using GalveVel.Core.UI;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Core.Logic;
using GalveVel.Kids.Logic;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using GalveVel.Kids.UI;
using GalveVel.Kids.Localization;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using System;
using System.Collections.Generic;
using GalveVel.Core.Logic.Easing;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.View
{
    public class RootStage2145 : RootStage214a
    {
        #region Fields

        /// <summary>
        /// Begin runs for a single Update, Tutorial lasts until its timer runs out or the first
        /// drag starts, and Play holds until the stage ends.
        /// </summary>
        protected enum GameState
        {
            Begin,
            Tutorial,
            Play
        }

        /// <summary>
        /// The three symbol buttons, indexed by comparison result: 0 when left &lt; right, 1 when
        /// equal, 2 when greater. Their Tag is that index as a string, which the drop handler
        /// compares against.
        /// </summary>
        protected ButtonFrame[] _operator;

        /// <summary>
        /// Grid of number labels; columns 2j and 2j+1 form pair j of a row, so most loops walk
        /// pairs with j and index labels as j*2 and j*2+1.
        /// </summary>
        protected Label[,] _elements;

        /// <summary>
        /// One dock per pair, [row, pair index], which receives the dropped symbol image on a
        /// correct match.
        /// </summary>
        protected ButtonFrame[,] _operationDock;

        /// <summary>
        /// Image names for the three symbols in result order; must be set before LoadControls runs,
        /// which reads entries 0 to 2.
        /// </summary>
        protected string[] _operatorName;

        protected ImageFrame _tutorial;

        protected int _row;
        protected int _column;

        /// <summary>
        /// _minShow is the pair count NewOperator tops up to, _maxShow caps how many pairs NewItem
        /// shows at once, and _currShow tracks that count (raised in NewItem, lowered in
        /// ElementMatched).
        /// </summary>
        protected int _minShow;
        protected int _maxShow;
        protected int _totalMatches;
        protected int _currMatches;
        protected int _currShow;

        /// <summary>
        /// Base scale for every anchored control, set by the subclass in LayoutControls.
        /// </summary>
        protected float _scale;

        /// <summary>
        /// Countdown in seconds shared by the Tutorial and Play states; each state reloads it when
        /// it fires.
        /// </summary>
        protected float _nextEventTime;
        protected float _timeInterval;

        protected Label _title;

        protected GameState _gameState;

        /// <summary>
        /// Pair chosen for the tutorial demonstration, stored by NewOperator while the state is
        /// Tutorial.
        /// </summary>
        protected int _tutorialI;
        protected int _tutorialJ;

        /// <summary>
        /// False while the three-clip narration of a match is playing; it blocks new drags and
        /// holds back the success status until the last clip ends.
        /// </summary>
        protected bool _playSoundEnded;

        /// <summary>
        /// Delay before the second star highlight; after it fires it is reset to 3600 seconds, so
        /// it does not return for an hour of play.
        /// </summary>
        protected float _secondStarCountdown;

        protected XActionHandler<GameControl> _xActions;

        #endregion

        #region Properties

        /// <summary>
        /// Created on first use; Update only advances the handler once it exists.
        /// </summary>
        protected XActionHandler<GameControl> XActions
        {
            get
            {
                if (_xActions == null)
                    _xActions = new XActionHandler<GameControl>();

                return _xActions;
            }
        }

        #endregion

        public RootStage2145(GameDirector director)
            : base(director)
        {

            // With 25 matches needed and 10 pairs on the board, pairs are reused as they clear.
            _secondStarCountdown = 1.3f;

            _currMatches = 0;
            _totalMatches = 25;

            // Five rows of four labels give two pairs per row and ten docks in all.
            _row = 5;
            _column = 4;

            _currShow = 0;
            _minShow = 3;
            _maxShow = 5;

            // Seconds between new pairs in Play; also the first countdown value.
            _timeInterval = 5;
            _nextEventTime = _timeInterval;


            _elements = new Label[_row, _column];
            // One dock per pair, hence half the column count.
            _operationDock = new ButtonFrame[_row, _column / 2];
            _operator = new ButtonFrame[3];

            // Pulses the tutorial board's scale between 1 and 1.2; Update reverses it each time it
            // ends, so it swings back and forth.
            _tweener= new Tweener(1, 1.2f, 500, Easing.Elastic.EaseInOut);

            _gameState = GameState.Begin;
            _playSoundEnded = true;
        }
		
        #region Public Methods

        /// <summary>
        /// Hooks the drag handlers before the base initialization runs.
        /// </summary>
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.MouseDragBegin += RootStage2145_MouseDragBegin;
            this.MouseDragEnd += RootStage2145_MouseDragEnd;
            base.Initialize(controllingPlayer, settings);
        }

        /// <summary>
        /// Every label, dock and symbol starts hidden and disabled; NewItem, NewOperator and
        /// SetState reveal them as play goes on.
        /// </summary>
        public override void LoadControls()
        {
            for (int y = 0; y < _row; y++)
            {
                for (int x = 0; x < _column; x++)
                {
                    // Labels start fully transparent so that NewItem's fade-in shows them; the
                    // drop handler only accepts pairs whose left label has reached Trasparency 1.
                    var element = new Label
                    {
                        ID = y + "_" + x + "ElementImage",
                        Tag = y + "_" + x + "ElementImage",
                        Text = "11",
                        FontColor = Color.White,
                        IsEnabled = false,
                        IsVisible = false,
                        Trasparency = 0f,

                    };
                    _elements[y, x] = element;
                    this.UI.Controls.Add(element);
                }
            }

            for (int y = 0; y < _row; y++)
            {
                for (int x = 0; x < _column / 2; x++)
                {
                    // Each dock starts with the first symbol image; NewOperator or ElementMatched
                    // replaces it before it is shown.
                    var element = new ButtonFrame
                    {
                        ID = y + "_" + x + "_Operator",
                        Tag = y + "_" + x + "_Operator",
                        Image = _operatorName[0],
                        IsEnabled = false,
                        IsVisible = false,
                    };
                    _operationDock[y, x] = element;
                    this._operationDock[y, x].ImageColor = Color.Fuchsia;
                    this.UI.Controls.Add(_operationDock[y, x]);
                }
            }

            //Inizializzo i simboli
            for (int i = 0; i < 3; i++)
            {
                _operator[i] = new ButtonFrame
                {
                    ID = (i + "_operator"),
                    Tag = i.ToString(),
                    Image = _operatorName[i],
                    IsVisible = false,
                    IsEnabled = false,
                };

                this.UI.Controls.Add(_operator[i]);
            }

            //LAVAGNA TUTORIAL
            _tutorial = new ImageFrame
            {
                ID = "tutorial",
                IsVisible = false,
                IsEnabled = false,
            };
            this.UI.Controls.Add(_tutorial);

            base.LoadControls();

        }

        /// <summary>
        /// Advances both timers by the frame's elapsed seconds, fires the one-time star highlight,
        /// steps the state machine, then the chained narration actions, then the base stage.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            var elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            _nextEventTime -= elapsed;
            _secondStarCountdown -= elapsed;

            if (_secondStarCountdown < 0f)
            {
                _secondStarCountdown = 3600f;
                Particles.Spawn("highlight1", "StarHighlight", GameUI.ToAbsolute(new Vector2(840, 80)));
            }

            switch (_gameState)
            {
                // The opening instruction is played in the same frame that Tutorial starts.
                case (GameState.Begin):
                    Audio.Play(GameContext.Current.Dictionary.GetResource<string>("CompletaConIlSimboloEsatto"));
                    SetState(GameState.Tutorial);
                    break;
                case (GameState.Tutorial):

                    // While the countdown runs, the tutorial board is re-anchored at its current
                    // position each frame with _scale multiplied by the tweener, which makes the
                    // pulsing effect.
                    if (_nextEventTime > 0)
                    {
                        _tweener.Update(gameTime);
                        if (_tweener.IsEnded)
                            _tweener.Reverse();

                        //chalkboard scale effect
                        this.AnchorControl(_tutorial, _scale * _tweener.Position, this.GetAnchorFromControl(_tutorial).X, this.GetAnchorFromControl(_tutorial).Y);
                    }
                    // At exactly zero neither branch runs, so the switch to Play waits for the
                    // next frame.
                    if (_nextEventTime < 0)
                    {
                        _tutorial.IsVisible = false;
                        SetState(GameState.Play);
                    }
                    break;

                // Each time the countdown expires one more pair is tried (NewItem skips it at the
                // cap) and the interval is reloaded, e.g. with 5 s a pair appears at about 5, 10,
                // 15 s.
                case (GameState.Play):
                    if (_nextEventTime < 0)
                    {
                        NewItem();
                        _nextEventTime = _timeInterval;
                    }
                    break;
                default:
                    break;
            }


            // Runs the timed narration chain set up in the drop handler.
            if (_xActions != null)
                this._xActions.Update();

            base.Update(gameTime);
        }

        protected override void LayoutControls()
        {
            base.LayoutControls();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Entering Tutorial builds the demonstration; entering Play only hides the board and
        /// reloads the pair timer.
        /// </summary>
        private void SetState(GameState gameState)
        {
            this._gameState = gameState;
            switch (gameState)
            {
                case (GameState.Tutorial):

                    // Anchors the board at the symbol spot first, so it has a valid scale and
                    // position before NewOperator picks the pair.
                    this.AnchorControl(this._tutorial, _scale, 0, -212);
                    NewOperator();
                    // NewOperator has just put the correct symbol image on the chosen dock, so the
                    // board shows that same symbol.
                    this._tutorial.Image = this._operationDock[_tutorialI, _tutorialJ].Image;
                    _tutorial.IsVisible = true;
                    _tutorial.ImageColor = Color.Fuchsia;
                    // The board starts on the first symbol button's anchor and slides to the
                    // target dock centre, showing the move the player is meant to make.
                    this.AnchorControl(_tutorial, _scale, GetAnchorFromControl(_operator[0]).X, GetAnchorFromControl(_operator[0]).Y);
                    this.Actions.AddAction(new ActionDescriptor
                    {
                        Widget = _tutorial,
                        Criteria = ActionCriteria.Translation,
                        Effect = ActionEffect.ExponentialVelocity,
                        Destination = this._operationDock[_tutorialI, _tutorialJ].Rectangle.Center,
                        Delay = 0,
                        BringToFront = false,
                    });

                    // The demonstration lasts five seconds unless a drag starts earlier.
                    _nextEventTime = 5f;
                    break;

                case (GameState.Play):
                    _tutorial.IsVisible = false;
                    _nextEventTime = _timeInterval;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Adds one random pair to an empty slot, unless _maxShow pairs are already shown.
        /// </summary>
        private void NewItem()
        {
            if (_currShow < _maxShow)
            {
                int i = GalveVel.Core.Helpers.Randomizer.RandomInt(0, _row - 1);
                int j = GalveVel.Core.Helpers.Randomizer.RandomInt(0, _column / 2 - 1);

                // Redraws until the pair's left label is hidden, so a shown pair is never
                // overwritten.
                while (_elements[i, j * 2].IsVisible)
                {
                    i = GalveVel.Core.Helpers.Randomizer.RandomInt(0, _row - 1);
                    j = GalveVel.Core.Helpers.Randomizer.RandomInt(0, _column / 2 - 1);
                }

                // The right number is drawn in relation to the left one so each relation is chosen
                // about a third of the time: identifier 0 gives a smaller number, 1 an equal one,
                // 2 a larger one. For example, num1 = 7 with identifier 2 draws num2 from
                // RandomInt(8, 20). Both values are later parsed as indexes into LK.Numeri for
                // narration.
                int num1 = GalveVel.Core.Helpers.Randomizer.RandomInt(1, 19);
                int num2 = 0;
                int identifier = GalveVel.Core.Helpers.Randomizer.RandomInt(0, 2);
                if (identifier == 0)//number < num1
                    num2 = GalveVel.Core.Helpers.Randomizer.RandomInt(0, num1 - 1);
                if (identifier == 1)//number == num1
                    num2 = num1;
                if (identifier == 2)//number > num1
                    num2 = GalveVel.Core.Helpers.Randomizer.RandomInt(num1 + 1, 20);

                Label sx2 = _elements[i, j * 2];
                Label dx2 = _elements[i, j * 2 + 1];
                Vector2 angsx2 = GetAnchorFromControl(sx2);
                Vector2 angdx2 = GetAnchorFromControl(dx2);

                sx2.Text = num1.ToString();
                sx2.IsVisible = true;

                dx2.Text = num2.ToString();
                dx2.IsVisible = true;

                // Re-anchors both labels at their own positions at 0.9 of the base scale before
                // the fade-in.
                this.AnchorControl(sx2, _scale * 0.9f, angsx2.X, angsx2.Y);
                this.AnchorControl(dx2, _scale * 0.9f, angdx2.X, angdx2.Y);

                this.Actions.AddAction(new ActionDescriptor
                {
                    Widget = _elements[i, j * 2],
                    Criteria = ActionCriteria.Duration,
                    Effect = ActionEffect.FadeIn,
                    Duration = 0.5f,
                    Delay = 0,
                    BringToFront = false,
                });

                this.Actions.AddAction(new ActionDescriptor
                {
                    Widget = _elements[i, j * 2 + 1],
                    Criteria = ActionCriteria.Duration,
                    Effect = ActionEffect.FadeIn,
                    Duration = 0.5f,
                    Delay = 0,
                    BringToFront = false,
                });

                // Counts the new pair toward _maxShow and _minShow.
                _currShow++;
            }
        }

        /// <summary>
        /// Ensures at least _minShow pairs are shown, picks a shown pair with an empty dock, and
        /// makes only the matching symbol button visible and draggable.
        /// </summary>
        private void NewOperator()
        {
            // Adding pairs first guarantees a candidate for the search below.
            while (_currShow < _minShow)
                NewItem();

            int i = GalveVel.Core.Helpers.Randomizer.RandomInt(0, _row - 1);
            int j = GalveVel.Core.Helpers.Randomizer.RandomInt(0, _column / 2 - 1);

            // Redraws until the pair is shown and its dock is still empty.
            while (!(_elements[i, j * 2].IsVisible) || _operationDock[i, j].IsVisible)
            {
                i = GalveVel.Core.Helpers.Randomizer.RandomInt(0, _row - 1);
                j = GalveVel.Core.Helpers.Randomizer.RandomInt(0, _column / 2 - 1);
            }

            int result = 0;

            // The three tests cover every case of two integers, so result is always set by exactly
            // one of them. E.g. 4 vs 9 gives 0, 9 vs 9 gives 1, 12 vs 3 gives 2.
            if (Convert.ToInt32(_elements[i, j * 2].Text) < Convert.ToInt32(_elements[i, j * 2 + 1].Text))
                result = 0;
            if (Convert.ToInt32(_elements[i, j * 2].Text) == Convert.ToInt32(_elements[i, j * 2 + 1].Text))
                result = 1;
            if (Convert.ToInt32(_elements[i, j * 2].Text) > Convert.ToInt32(_elements[i, j * 2 + 1].Text))
                result = 2;

            // During the tutorial, the dock gets the correct symbol image so SetState can copy it
            // onto the demonstration board.
            if (_gameState == GameState.Tutorial)
            {
                _tutorialI = i;
                _tutorialJ = j;
                _operationDock[i, j].Image = _operator[result].Image;
                Vector2 ang = GetAnchorFromRelative(_operationDock[i, j].Rectangle.Center.X, _operationDock[i, j].Rectangle.Center.Y);
                this.AnchorControl(_operationDock[i, j], _scale, ang.X, ang.Y);
            }

            // Only the one symbol that fits the chosen pair is offered; the other two are hidden
            // and disabled.
            for (int s = 0; s < 3; s++)
            {
                _operator[s].IsVisible = s == result;
                _operator[s].IsEnabled = s == result;
            }
        }

        /// <summary>
        /// The stage is won only after the final match's narration has finished, not at the moment
        /// of the drop.
        /// </summary>
        protected override GoalStatus CheckGoalStatus()
        {
            if (_currMatches == _totalMatches && _playSoundEnded)
            {
                return GoalStatus.YouSucceeded;
            }

            return GoalStatus.ContinuePlaying;
        }

        /// <summary>
        /// Fills the dock with the dropped symbol's image, shows it opaque at its own centre,
        /// bursts stars there, frees one shown slot and counts the match.
        /// </summary>
        protected void ElementMatched(ButtonFrame source, ButtonFrame dest)
        {
            dest.Image = source.Image;
            dest.Trasparency = 1f;
            Vector2 ang = GetAnchorFromRelative(dest.Rectangle.Center.X, dest.Rectangle.Center.Y);
            dest.IsVisible = true;
            dest.Trasparency = 1f;

            this.AnchorControl(dest, _scale, ang.X, ang.Y);
            Particles.Spawn("Stars3", GameUI.ToAbsolute(dest.Rectangle.Center), 0);
            // Lowering _currShow lets NewItem add a pair again once it is under the cap.
            _currShow--;
            _currMatches++;
        }

        /// <summary>
        /// Decides where a dropped symbol goes: by default it is pushed back, and it stays only
        /// when dropped within 100 units of a fitting dock.
        /// </summary>
        private void RootStage2145_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            // Cancel with PushBack is the default outcome; only a correct drop changes the action
            // to Reposition.
            e.Cancel = true;
            e.Action = MouseDropAction.PushBack;
            bool sound = false;

            for (int i = 0; i < _row; i++)
            {
                for (int j = 0; j < _column / 2; j++)
                {
                    // Only pairs whose left label is fully opaque are tested, so pairs that are
                    // still fading in or vanishing do not take drops.
                    if (_elements[i, j * 2].Trasparency == 1f)
                    {
                        RectangleF bounds = e.Control.Rectangle; //position in Drag&Drop (mouse)
                        float distance = (bounds.Center - _operationDock[i, j].Rectangle.Center).Length();
                        // A drop near a dock whose pair does not fit is remembered as wrong, but
                        // the loop goes on in case another nearby dock fits.
                        if (distance < 100)
                        {
                            // Tag "0", "1" and "2" must match left < right, equal and greater, the
                            // same order NewOperator uses.
                            if ((e.Control.Tag == "0" && Convert.ToInt32(_elements[i, j * 2].Text) < Convert.ToInt32(_elements[i, j * 2 + 1].Text)) ||
                                (e.Control.Tag == "1" && Convert.ToInt32(_elements[i, j * 2].Text) == Convert.ToInt32(_elements[i, j * 2 + 1].Text))||
                                (e.Control.Tag == "2" && Convert.ToInt32(_elements[i, j * 2].Text) > Convert.ToInt32(_elements[i, j * 2 + 1].Text)))
                            {
                                e.Action = MouseDropAction.Reposition;
                                ElementMatched((ButtonFrame)e.Control, _operationDock[i, j]);

                                // Both numbers are parsed back from the label text and used as
                                // indexes into LK.Numeri to get their spoken resources.
                                string resourceNum = GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[int.Parse(_elements[i, j * 2].Text)]);
                                string num2 = GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[int.Parse(_elements[i, j * 2 + 1].Text)]);
                                string operatore = "";
                                switch (e.Control.Tag)
                                {
                                    case "0":
                                        operatore = GameContext.Current.Dictionary.GetResource<string>("MinoreDi");
                                        break;
                                    case "1":
                                        operatore = GameContext.Current.Dictionary.GetResource<string>("UgualeA");
                                        break;
                                    case "2":
                                        operatore = GameContext.Current.Dictionary.GetResource<string>("MaggioreDi");
                                        break;
                                }

                                // Clip lengths are read up front so each chained step waits
                                // exactly as long as the previous clip before starting the next
                                // one.
                                var time = GameContext.Current.Resources.GetXSound(resourceNum).SoundEffect.Duration;
                                var time2 = GameContext.Current.Resources.GetXSound(operatore).SoundEffect.Duration;
                                var time3 = GameContext.Current.Resources.GetXSound(num2).SoundEffect.Duration;

                                // Blocks new drags and the success status until the last clip
                                // ends.
                                _playSoundEnded = false;
                                Audio.Play(resourceNum);

                                // Plays first number, symbol and second number one after another;
                                // each XActions step does nothing while it waits and starts the
                                // next clip in its completion callback.
                                XActions.AddAction(null, (float)time.TotalSeconds, (c1, t) => { }, c1 =>
                                {
                                    Audio.Play(operatore);
                                    XActions.AddAction(null, (float)time2.TotalSeconds, (c2, t) => { }, c2 =>
                                    {
                                        Audio.Play(num2);
                                        XActions.AddAction(null, (float)time3.TotalSeconds, (c3, t) => { }, c3 =>
                                        {
                                            // After the last clip, the pair and its dock vanish
                                            // over one second and a new target symbol is chosen.
                                            _playSoundEnded = true;

                                            this.Actions.AddAction(new ActionDescriptor
                                            {
                                                Widget = _elements[i, j * 2],
                                                Criteria = ActionCriteria.Duration,
                                                Effect = ActionEffect.Vanish,
                                                Duration = 1f,
                                                Delay = 0,
                                                BringToFront = false,
                                            });

                                            this.Actions.AddAction(new ActionDescriptor
                                            {
                                                Widget = _elements[i, j * 2 + 1],
                                                Criteria = ActionCriteria.Duration,
                                                Effect = ActionEffect.Vanish,
                                                Duration = 1f,
                                                Delay = 0,
                                                BringToFront = false,
                                            });

                                            this.Actions.AddAction(new ActionDescriptor
                                            {
                                                Widget = _operationDock[i, j],
                                                Criteria = ActionCriteria.Duration,
                                                Effect = ActionEffect.Vanish,
                                                Duration = 1f,
                                                Delay = 0,
                                                BringToFront = false,
                                            });

                                            // The lambdas capture i and j; the return after this
                                            // block ends the loops, so they still hold the matched
                                            // pair when this runs.
                                            NewOperator();

                                        }, 0);
                                    }, 0);
                                }, 0);

                                

                                // On the last match every later drag is cancelled by replacing the
                                // drag-start handler, and the victory sound replaces the usual
                                // correct-answer sound.
                                if (_currMatches == _totalMatches)
                                {
                                    this.MouseDragBegin -= RootStage2145_MouseDragBegin;
                                    this.MouseDragBegin += (src, args) => args.Cancel = true;
                                    Audio.Play("214_vittoria");
                                }
                                else
                                    Audio.Play("214_rispostaGiusta");

                                // Leaves at once so no later dock can also play the wrong-answer
                                // sound.
                                return;
                            }
                            else
                                sound = true;
                        }
                    }
                }
            }

            // Plays only when the symbol landed near at least one open pair that did not fit; a
            // drop far from every dock is pushed back silently.
            if (sound)
                Audio.Play("214_rispostaSbagliata");
        }
        /// <summary>
        /// Blocks drags during narration and on Button controls; the first accepted drag also ends
        /// the tutorial early.
        /// </summary>
        private void RootStage2145_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            if (!_playSoundEnded)
            {
                e.Cancel = true;
                return;
            }

            if (e.Control is Button)
            {
                e.Cancel = true;
                return;
            }

            if (_gameState == GameState.Tutorial)
                SetState(GameState.Play);

            // Cancel holds for enabled controls that are not one of the three symbol buttons; an
            // enabled symbol button passes and plays the touch sound.
            e.Cancel = e.Control.IsEnabled && !_operator.Contains((ButtonFrame)e.Control);

            //If operator symbol is clicked, it will play it
            if (!e.Cancel)
                Audio.Play("21451_toccoSimbolo");

        }

        #endregion
    }
}
