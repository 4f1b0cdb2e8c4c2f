/*
 * Runs a word-matching game. Each stage shows a target word, then rounds of rabbits rise carrying
 * words on buttons, and the player taps the buttons whose first character matches the target's
 * until a random total for the stage is reached. Update drives a state machine by counting
 * _nextEventTime down and checking animation flags, while SetState does each state's entry work,
 * such as picking words, raising rabbits and resetting counters. SetState, Update and the click
 * handler share the per-round and per-stage counters. Update relies on LoadControls having filled
 * _stars and on LayoutControls having set _starsColor, _words and _lettersPos. After three stages
 * the view reports success.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalveVel.Kids.View
{
    public class RootStage2191 : RootStage219
    {
        /// <summary>
        /// States are listed in the order the flow normally visits them. PrepareNewPhase through
        /// WaitingHidden repeat once per stage, and WaitingHidden goes back to Raising for another
        /// round until the stage total is met.
        /// </summary>
        protected enum GameState
        {
            Init,
            Begin,
            OpeningCurtains,

            PrepareNewPhase,
            SetNewPhase,
            SetHowMany,

            Raising,
            WaitingShown,

            Hiding,
            WaitingHidden,

            End
        }

        /// <summary>
        /// Per-slot flag that records whether that rabbit was chosen to rise in the current round.
        /// Update uses it so rabbits that stay down do not block the wait for opening or closing.
        /// </summary>
        protected class RaisingRabbit
        {
            public bool toRaise;
        }

        protected GameState _gameState;

        // Controls
        protected bool _hasCurtains;
        protected ImageFrame[] _curtains;
        protected ImageFrame _baloons;
        protected ImageFrame _board;
        protected ImageFrame[] _hats;
        protected ImageFrame _rabbit;
        /// <summary>
        /// Index i of _rabbits, _letters, _raising and _lettersPos describes the same slot, and the
        /// button at index i follows the rabbit at index i.
        /// </summary>
        protected SpringUpFrame[] _rabbits;
        protected Button[] _letters;
        protected Label _letter;
        protected Label _score;
        protected ImageFrame _bigStar;
        protected List<ImageFrame> _stars;
        protected Color[] _starsColor;

        /// <summary>
        /// Set only after the End state's delay, and CheckGoalStatus reports success from it.
        /// </summary>
        protected bool _finished;

        /// <summary>
        /// Countdown in seconds shared by all timed states. SetState sets it on entry, Update
        /// subtracts frame time, and a state advances once it drops below zero.
        /// </summary>
        protected float _nextEventTime;

        protected RaisingRabbit[] _raising;
        protected int _lettersCount;
        /// <summary>
        /// _totalMatched and _totalToMatch count correct taps against the stage goal, which can
        /// span several rounds. _stageMatched and _stageToMatch count only within the current
        /// round.
        /// </summary>
        protected int _totalMatched;
        protected int _totalToMatch;
        protected int _stageMatched;
        protected int _stageToMatch;
        protected int _totalStages;
        /// <summary>
        /// _currStage is incremented on entering PrepareNewPhase. With _totalStages at 3 it reads
        /// 1, 2 and 3, and the game ends once the third stage's total is met.
        /// </summary>
        protected int _currStage;

        /// <summary>
        /// Countdown until Update recolors the next star.
        /// </summary>
        protected float _nextLightTime;

        // Data
        protected List<string> _playedWords;
        protected string[] _words;

        // Layout
        protected float _scale;
        /// <summary>
        /// Distance below its rest position at which a word button sits while its rabbit is down.
        /// AnchorLetter shrinks it to zero as the rabbit rises.
        /// </summary>
        protected float _letterOffset;
        protected Vector2[] _lettersPos;

        public RootStage2191(GameDirector director)
            : base(director)
        {
            _currStage = 0;
            _totalStages = 3;
            _finished = false;

            _curtains = new ImageFrame[4];
            _letters = new Button[6];
            _hats = new ImageFrame[7];
            _rabbits = new SpringUpFrame[6];
            _letterOffset = 80;
            _stars = new List<ImageFrame>();

            _playedWords = new List<string>();

            // _gameState already equals Init by default, so this call returns at the same-state
            // guard. Because _nextEventTime is still 0, the first Update moves straight to Begin.
            SetState(GameState.Init);

            // One RaisingRabbit per rabbit slot, matching the six SpringUpFrames.
            _raising = new RaisingRabbit[6];
            for (int i = 0; i < _raising.Length; i++)
            {
                _raising[i] = new RaisingRabbit();
            }
        }

        public override void LoadControls()
        {
            _board = new ImageFrame()
            {
                ID = "board",
            };
            UI.Controls.Add(_board);

            _bigStar = new ImageFrame()
            {
                ID = "bigStar",
            };
            UI.Controls.Add(_bigStar);

            _letter = new Label
            {
                ID = "letter"};
            UI.Controls.Add(_letter);

            // Hat 6 and _rabbit lie outside the six indexed slots and are placed apart from them
            // in LayoutControls. The loop then adds each slot's rabbit, button and hat together,
            // counting down from 5, and every button shares Letter_Click.
            var hat = new ImageFrame()
            {
                ID = "hat" + 6,
            };
            _hats[6] = hat;
            UI.Controls.Add(hat);
            for (int i = 5; i >= 0; i--)
            {
                var rabbit = new SpringUpFrame()
                {
                    ID = "rabbit" + i,
                };
                _rabbits[i] = rabbit;
                UI.Controls.Add(rabbit);

                var letter = new Button()
                {
                    ID = "letter" + i,
                };
                letter.Click += Letter_Click;
                _letters[i] = letter;
                UI.Controls.Add(letter);

                var h = new ImageFrame()
                {
                    ID = "hat" + i,
                };
                _hats[i] = h;
                UI.Controls.Add(h);
            }

            _rabbit = new ImageFrame() { ID = "The Fucking Boss"};
            UI.Controls.Add(_rabbit);

            _baloons = new ImageFrame()
            {
                ID = "baloons",
            };
            UI.Controls.Add(_baloons);

            _score = new Label()
            {
                ID = "score",
            };
            UI.Controls.Add(_score);

            // Seven stars, matching the seven entries of spotStars in LayoutControls.
            for (int i = 0; i < 7; i++)
            {
                var s = new ImageFrame()
                {
                    ID = "star" + i,
                };
                _stars.Add(s);
                UI.Controls.Add(s);
            }

            for (int i = 0; i < _curtains.Length; i++)
            {
                var c = new ImageFrame()
                {
                    ID = "curtain" + i,
                };
                _curtains[i] = c;
                UI.Controls.Add(c);
            }

            base.LoadControls();
        }

        public override void Update(GameTime gameTime)
        {
            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

            _nextEventTime -= dt;

            // Every 0.3 to 1.5 seconds, one randomly picked star gets a random color from
            // _starsColor.
            _nextLightTime -= dt;
            if (_nextLightTime < 0)
            {
                _nextLightTime = Randomizer.RandomFloat(0.3f, 1.5f);
                _stars[Randomizer.RandomInt(0, _stars.Count - 1)].ImageColor = Randomizer.RandomObject(_starsColor);
            }

            switch (_gameState)
            {
                case GameState.Init:
                    if (_nextEventTime < 0)
                        SetState(GameState.Begin);
                    break;
                // Waits out the 1.5 seconds set on entry, then opens the curtains only when the
                // stage has them.
                case GameState.Begin:
                    if (_nextEventTime < 0)
                    {
                        if (_hasCurtains)
                            SetState(GameState.OpeningCurtains);
                        else
                            SetState(GameState.PrepareNewPhase);
                    }
                    break;
                // The two front curtains slide apart at 150 units per second, which is 2.5 units
                // per frame at a dt of 1/60 s. Once the left curtain passes -600, both are
                // disabled and play begins.
                case GameState.OpeningCurtains:
                    _curtains[0].Left -= (dt * 150);
                    _curtains[1].Left += (dt * 150);
                    if (_curtains[0].Left < -600)
                    {
                        _curtains[0].IsEnabled = false;
                        _curtains[1].IsEnabled = false;
                        SetState(GameState.PrepareNewPhase);
                    }
                    break;
                // PrepareNewPhase, SetNewPhase and SetHowMany only wait out the delays set on
                // entry, which are 2, 2.5 and 1 seconds.
                case GameState.PrepareNewPhase:
                    if (_nextEventTime < 0)
                        SetState(GameState.SetNewPhase);
                    break;
                case GameState.SetNewPhase:
                    if (_nextEventTime < 0)
                        SetState(GameState.SetHowMany);
                    break;
                case GameState.SetHowMany:
                    if (_nextEventTime < 0)
                        SetState(GameState.Raising);
                    break;
                // Keeps each word button following its rabbit's rise. The state ends once every
                // rabbit flagged toRaise reports IsOpened, and unflagged rabbits do not hold it
                // back.
                case GameState.Raising:
                    _score.Text = _totalMatched.ToString() + "/" + _totalToMatch;
                    bool allRaised = true;
                    for (int i = 0; i < _rabbits.Length; i++)
                    {
                        AnchorLetter(i);

                        if (!_rabbits[i].IsOpened && _raising[i].toRaise)
                            allRaised = false;
                    }
                    if (allRaised)
                        SetState(GameState.WaitingShown);
                    break;
                // Shows the running score for 3 seconds. Once the round's or stage's target is
                // reached, Math.Min cuts the wait to at most 0.4 seconds: 2.1 s left becomes 0.4
                // s, while 0.2 s left stays 0.2 s.
                case GameState.WaitingShown:
                    _score.Text = _totalMatched.ToString() + "/" + _totalToMatch;

                    // Acceleriamo se è finita la fase
                    if (_stageMatched == _stageToMatch || _totalToMatch == _totalMatched)
                        _nextEventTime = Math.Min(_nextEventTime, 0.4f);

                    if (_nextEventTime < 0)
                        SetState(GameState.Hiding);
                    break;
                // SendOut was called on all six rabbits on entry. This waits until each rabbit
                // that rose reports IsClosed.
                case GameState.Hiding:
                    bool allHidden = true;
                    for (int i = 0; i < _rabbits.Length; i++)
                    {
                        AnchorLetter(i);

                        if (!_rabbits[i].IsClosed && _raising[i].toRaise)
                            allHidden = false;
                    }
                    if (allHidden)
                        SetState(GameState.WaitingHidden);
                    break;
                // After the 2-second pause, clears particles. It then ends the game, starts a new
                // stage, or runs another round of the same stage if the stage total is not yet
                // met.
                case GameState.WaitingHidden:
                    if (_nextEventTime < 0)
                    {
                        Particles.RemoveAll();
                        if (_totalToMatch == _totalMatched)
                        {
                            if (_currStage == _totalStages)
                                SetState(GameState.End);
                            else
                                SetState(GameState.PrepareNewPhase);
                        }
                        else
                            SetState(GameState.Raising);
                    }
                    break;
                case GameState.End:
                    if (_nextEventTime < 0)
                        _finished = true;
                    break;
            }

            base.Update(gameTime);
        }

        protected override void LayoutControls()
        {
            // Words come from a comma-separated localized resource, and Split keeps each entry as
            // written, including any spaces around the commas. This must run before SetNewPhase,
            // since GetNewWord and Raising draw from _words.
            Localization.SetContext(string.Format("RABBIT.11"));
            _words = Localization.GetResource<string>("219_Words").Split(',');

            _scale = 0.81f;

            _score.FontScale = 1.7f * _fontScaleFactor;
            _score.FontColor = Color.Black;
            _score.Text = GameContext.Current.Dictionary.GetResource<string>("HelloMessage");
            AnchorControl(_score, "", _scale, -0.1833f, 240, 170);

            AnchorControl(_bigStar, "", _scale * 0.8f, 0, 0, -77, "2191_stellaBianca");

            _letter.FontScale = 2.3f * _fontScaleFactor;
            _letter.FontColor = Color.Red;

            // The side curtains are placed only when _hasCurtains is set, matching the
            // OpeningCurtains step that moves _curtains[0] and _curtains[1].
            if (_hasCurtains)
            {
                AnchorControl(_curtains[0], "", _scale, 0, -230, 0, "2191_siparioSx");
                AnchorControl(_curtains[1], "", _scale, 0, 230, 0, "2191_siparioDx");
                AnchorControl(_curtains[2], "", _scale, 0, -408, 0, "2191_siparioLegato");
                AnchorControl(_curtains[3], "", _scale, 0, 408, 0, "2191_siparioLegato", true, e => { e.IsFlipped = true; });
            }

            AnchorControl(_baloons, "", _scale, 0, 0, -273, "2191_palloncini");

            AnchorControl(_board, "", _scale, 0, 0, -70, "2191_cerchio");

            AnchorControl(_hats[6], "", _scale, 0, 270, 275, "2191_cappello1");
            AnchorControl(_rabbit, "", _scale, 0, 241, 63, "2191_coniglio1");

            AnchorControl(_hats[0], "", _scale, 0, -127, 284, "2191_cappello2", true, e => { e.IsFlipped = true; });
            AnchorControl(_hats[1], "", _scale, 0, 62, 280, "2191_cappello2");
            AnchorControl(_hats[2], "", _scale, 0, -274, 233, "2191_cappello2");
            AnchorControl(_hats[3], "", _scale, 0, -34, 202, "2191_cappello2", true, e => { e.IsFlipped = true; });
            AnchorControl(_hats[4], "", _scale, 0, 122, 127, "2191_cappello2");
            AnchorControl(_hats[5], "", _scale, 0, -188, 117, "2191_cappello2");

            // Each rabbit's offsets sit near the hat and word position with the same index, so the
            // order must stay aligned with _hats and _lettersPos.
            AnchorControl(_rabbits[0], "", _scale, 0, -135, 152, "2191_coniglio2", true, e => { e.IsFlipped = true; });
            AnchorControl(_rabbits[1], "", _scale, 0, 49, 148, "2191_coniglio2", true, e => { e.IsFlipped = false; });
            AnchorControl(_rabbits[2], "", _scale, 0, -278, 101, "2191_coniglio2", true, e => { e.IsFlipped = true; });
            AnchorControl(_rabbits[3], "", _scale, 0, -42, 83, "2191_coniglio2", true, e => { e.IsFlipped = true; });
            AnchorControl(_rabbits[4], "", _scale, 0, 112, -4, "2191_coniglio2", true, e => { e.IsFlipped = false; });
            AnchorControl(_rabbits[5], "", _scale, 0, -198, -14, "2191_coniglio2", true, e => { e.IsFlipped = false; });

            // Rest positions of the six word buttons. Each button is first anchored _letterOffset
            // lower, and AnchorLetter moves it toward these values as its rabbit rises.
            _lettersPos = new Vector2[]
            {
                new Vector2(-140, 203),
                new Vector2(53, 198),
                new Vector2(-288, 152),
                new Vector2(-46, 125),
                new Vector2(116 , 46),
                new Vector2(-193, 36)
            };
            for (int i = 0; i < _letters.Length; i++)
            {
                _letters[i].Width = 80;
                _letters[i].Height = 80;
                _letters[i].ImageColor = Color.Transparent;
                _letters[i].FontColor = Color.Black;
                _letters[i].FontScale = 1.6f * _fontScaleFactor;
                AnchorControl(_letters[i], "", _scale, 0, _lettersPos[i].X, _lettersPos[i].Y + _letterOffset, "dot_1");
            }

            Vector2[] spotStars = new Vector2[]
            {
                new Vector2(-159, -241),
                new Vector2(-113, -241),
                new Vector2(-32, -210),
                new Vector2(12, -195),
                new Vector2(46, -214),
                new Vector2(122, -239),
                new Vector2(-72, -220),
            };
            // Each star's scale is randomized to between 1 and 2 times _scale on every layout
            // call.
            for (int i = 0; i < _stars.Count; i++)
            {
                AnchorControl(_stars[i], "", _scale * Randomizer.RandomFloat(1, 2), 0, spotStars[i].X, spotStars[i].Y, "2191_stellaCerchio");
            }

            // Colors for the star flicker in Update. They are assigned here, so LayoutControls
            // must run before Update.
            _starsColor = new Color[]
            {
                Color.White,
                Color.Orange,
                Color.GreenYellow,
                Color.Red
            };

            base.LayoutControls();
        }

        /// <summary>
        /// Success is reported only after End has set _finished; otherwise the base class decides.
        /// </summary>
        protected override GoalStatus CheckGoalStatus()
        {
            if (_finished)
                return GoalStatus.YouSucceeded;

            return base.CheckGoalStatus();
        }

        /// <summary>
        /// Maps the rabbit's TransitionPosition to the button's vertical offset. The button stays
        /// fully lowered for the first 35% of the transition and rises over the rest. At 0.35,
        /// offsetTime is 0 and the button sits 80 below its rest Y; at 0.675 it is 0.5, so 40
        /// below; at 1 the button is at rest. Values below 0.35 clamp to 0 through Math.Max.
        /// </summary>
        private void AnchorLetter(int idx)
        {
            float offsetPerc = 0.35f;
            float offsetTime = Math.Max(0.0f, _rabbits[idx].TransitionPosition - offsetPerc) / (1 - offsetPerc);
            AnchorControl(_letters[idx], "", -1, 0, _lettersPos[idx].X,
                _lettersPos[idx].Y + (_letterOffset * (1 - offsetTime)));
        }

        /// <summary>
        /// Picks a random word not yet used in this view, retrying until it finds one and then
        /// recording it. The loop ends only if _words still holds a word missing from _playedWords,
        /// so the list needs at least as many distinct entries as there are stages.
        /// </summary>
        private string GetNewWord()
        {
            string[] arr = _words.ToArray();
            string word = Randomizer.RandomObject(arr);
            while (_playedWords.Contains(word))
                word = Randomizer.RandomObject(arr);
            _playedWords.Add(word);
            return word;
        }

        /// <summary>
        /// Applies a state and runs its entry actions once. A repeated request for the current
        /// state is ignored, except for Begin, which restarts its 1.5-second delay.
        /// </summary>
        private void SetState(GameState gameState)
        {
            if (_gameState == gameState && _gameState != GameState.Begin)
                return;

            _gameState = gameState;

            switch (_gameState)
            {
                case GameState.Begin:
                    _nextEventTime = 1.5f;
                    break;
                case GameState.OpeningCurtains:
                    // Riproduciamo il rumore del sipario
                    Audio.Play("219_sipario");
                    break;
                // Counts the stage up front, so the check against _totalStages in WaitingHidden
                // sees the number of stages already started.
                case GameState.PrepareNewPhase:
                    _letter.IsVisible = false;
                    _score.Text = "";
                    _nextEventTime = 2;
                    _currStage++;
                    break;
                // Gives every rabbit a new random speed between 1.5 and 4, shows the new target
                // word and waits 2.5 seconds before the count is announced.
                case GameState.SetNewPhase:
                    _letter.IsVisible = true;
                    _score.Text = "";
                    foreach (SpringUpFrame rabbit in _rabbits)
                        rabbit.Speed = Randomizer.RandomFloat(1.5f, 4);
                    _letter.Text = GetNewWord();
                    AnchorControl(_letter, "#2222_Goal", -1, 0, 0, -67);
                    _nextEventTime = 2.5f;
                    Audio.Play("219_lettera");
                    break;
                // The stage goal is drawn with Randomizer.RandomInt(2, 10) and shown as " X"
                // followed by the number. The score label is then re-anchored at a slightly
                // different offset than in LayoutControls.
                case GameState.SetHowMany:
                    Audio.Play("219_quantita");
                    _totalToMatch = Randomizer.RandomInt(2, 10); ;
                    _score.Text = " X" + _totalToMatch;
                    _totalMatched = 0;
                    _nextEventTime = 1f;
                    AnchorControl(_score, "", _scale, -0.1833f, 231, 170);
                    break;
                case GameState.Raising:
                    _stageMatched = 0;
                    Audio.Play("219_coniglietti");

                    // Decidiamo chi alzare e chi no
                    bool[] flags = new bool[6];
                    // Each slot gets a random coin flip, then one random slot is forced on, so at
                    // least one rabbit always rises.
                    for (int i = 0; i < 6; i++)
                        flags[i] = Randomizer.TrueOrFalse();
                    flags[Randomizer.RandomInt(0, flags.Length - 1)] = true;

                    List<int> choices = new List<int>();
                    // Every button first gets a random entry from _words. Raised slots also get a
                    // particle burst above the button, are recorded in choices and have their
                    // rabbit sent in.
                    for (int i = 0; i < _raising.Length; i++)
                    {
                        _raising[i].toRaise = flags[i];
                        _letters[i].Text = Randomizer.RandomObject(_words);
                        _letters[i].IsVisible = flags[i];
                        if (flags[i])
                        {
                            Particles.Spawn("Stars2", GameUI.ToAbsolute(_letters[i].Rectangle.Center + new Vector2(0, -90)), 0);
                            choices.Add(i);
                            _rabbits[i].SendIn();
                        }
                    }

                    _lettersCount = choices.Count;
                    // Squaring a uniform draw favors small values before it is scaled by the
                    // raised count. A draw of 0.5 gives 0.25, and with 4 raised rabbits
                    // Ceiling(1.0) asks for 1 match. A draw of 0.9 gives 0.81, and Ceiling(3.24)
                    // asks for 4. A draw of exactly 0 asks for none.
                    float weight = Randomizer.RandomFloat(0, 1);
                    weight = (float)Math.Pow(weight, 2);
                    _stageToMatch = (int)Math.Ceiling(weight * _lettersCount);
                    // Copies the target word onto _stageToMatch distinct raised buttons, removing
                    // each pick from choices so none is chosen twice. Filler words that share the
                    // target's first character also count when tapped, since clicks compare only
                    // first characters.
                    for (int i = 0; i < _stageToMatch; i++)
                    {
                        int idx = choices[Randomizer.RandomInt(0, choices.Count - 1)];
                        choices.Remove(idx);
                        _letters[idx].Text = _letter.Text;
                    }
                    break;
                case GameState.WaitingShown:
                    _nextEventTime = 3;
                    break;
                // All six rabbits are sent out, including those that never rose.
                case GameState.Hiding:
                    foreach (SpringUpFrame rabbit in _rabbits)
                        rabbit.SendOut();
                    break;
                // Hides every button. When the stage goal is met, it also spawns a closing
                // particle effect and plays the completion sound.
                case GameState.WaitingHidden:
                    foreach (Button letter in _letters)
                        letter.IsVisible = false;
                    if (_totalMatched == _totalToMatch)
                    {
                        Particles.Spawn("Closure1", GameUI.ToAbsolute(GameUI.Location(ViewLocation.CenterBottom, 0, 0)), 0);
                        Audio.Play("219_completato");
                    }
                    _nextEventTime = 2;
                    break;
                // Restores the greeting text, clears the target word and waits 2 seconds before
                // Update sets _finished.
                case GameState.End:
                    _score.Text = GameContext.Current.Dictionary.GetResource<string>("HelloMessage");
                    _letter.Text = "";
                    Audio.Play("219_vittoria");
                    _nextEventTime = 2;
                    break;
            }
        }

        /// <summary>
        /// Handles taps on any word button. Buttons with empty text are ignored, and taps count
        /// only while the stage goal is unmet. A match compares just the first character of the
        /// button's text with the target word's. A correct tap raises both counters and hides that
        /// button, while a wrong one only plays a sound.
        /// </summary>
        private void Letter_Click(object sender, EventArgs e)
        {
            Button letter = sender as Button;
            if (string.IsNullOrEmpty(letter.Text))
                return;

            if (_totalMatched < _totalToMatch)
            {
                if (letter.Text[0] == _letter.Text[0])
                {
                    Audio.Play("219_giusto");
                    _totalMatched++;
                    _stageMatched++;
                    Particles.Spawn("CircleStars1", GameUI.ToAbsolute(letter.Rectangle.Center), 0);
                    letter.IsVisible = false;
                }
                else
                    Audio.Play("219_sbagliato");
            }
        }
    }

    /// <summary>
    /// Concrete stage that assigns the circus music and background image before calling
    /// base.Initialize.
    /// </summary>
    public class Stage21911 : RootStage2191
    {
        public Stage21911(GameDirector director) :
            base(director)
        { }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme_circus";
            BackgroundImage = "Chapters/Chapter19/Backgrounds/back_21911";

            base.Initialize(controllingPlayer, settings);
        }
    }
}
