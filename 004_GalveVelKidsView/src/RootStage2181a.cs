/*
 * Runs an eight-level letter game: each level draws an unplayed localized letter, shows it with
 * six picture buttons, and the player clicks every picture whose content marks it as a match, then
 * drags the revealed word names onto the labels beside those pictures. Update drives a state
 * machine Begin → MatchImage → MatchLabel → NextLevel, while the click and drag handlers advance
 * the match counters and call SetState when a phase is complete. LayoutControls starts the first
 * level through NextLevel, which needs the controls made in LoadControls. SetupButton encodes each
 * button's word and audio in its Tag, which later steps split on '_'.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Localization;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalveVel.Kids.View
{
    public class RootStage2181a : RootStage218
    {
        /// <summary>
        /// Phases of a level; Begin lasts a single Update before switching to MatchImage, and after
        /// the last level the stage stays in NextLevel.
        /// </summary>
        protected enum GameState
        {
            Begin,
            MatchImage,
            MatchLabel,
            NextLevel
        }
        
        protected ImageFrame _letter;        
        /// <summary>
        /// _elements, _circles, _labels, _labelsBorder and _names are lists of six filled in
        /// LoadControls; index i of the first four belongs to anchor slot i, while _names is filled
        /// by match order.
        /// </summary>
        protected List<Button> _elements;
        protected List<ImageFrame> _circles;
        protected List<Button> _labels;        
        protected List<ImageFrame> _labelsBorder;
        protected List<Button> _names;

        /// <summary>
        /// Correct buttons in the order they were clicked; MatchLabel fills _names in this order,
        /// and the list is cleared on entering NextLevel.
        /// </summary>
        protected List<Button> _rightElements;

        /// <summary>
        /// One offset per button slot; labels and borders sit 110 units to the right of their slot.
        /// </summary>
        protected Vector2[] _anchors;
        protected float _elementScale;
        protected float _controlsAngle;
        /// <summary>
        /// Frames, not seconds, left in the MatchLabel slide; NextLevel sets it to 20.
        /// </summary>
        protected int _offsetCountdown;

        protected Color[] _colors; 
        protected XTexture2D[] _backs; 
        /// <summary>
        /// Counts the correct buttons of the level during MatchImage and the names to place during
        /// MatchLabel; _currMatches counts progress toward it and restarts at each switch.
        /// </summary>
        protected int _totalMatches;
        protected int _currMatches;
		protected int _currLevel;
        protected int _totalLevels;
        /// <summary>
        /// Seconds of pause after a level is won, set to 3.5 on entering NextLevel.
        /// </summary>
        protected float _nextEventTime;
		/// <summary>
		/// Letter numbers already drawn, so no letter repeats within a run.
		/// </summary>
		protected List<int> _playedLevels;

        protected GameState _gameState;
        protected bool _isFinished;

        protected string[] _backNames;

        protected float _countDown;

        protected float _pulseTime;
        protected float _pulseSpeed;

        /// <summary>
        /// Every control created in LoadControls, _letter included; OffsetControls slides all of
        /// them.
        /// </summary>
        protected List<GameControl> _allControls;        

        /// <summary>
        /// _letterScale and _letterPosition feed the per-frame anchoring of _letter in Update;
        /// _letterImage also supplies the letter whose name is spoken.
        /// </summary>
        protected float _letterScale;
        protected Vector2 _letterPosition;
        protected string _letterImage;

		protected bool _testMode;

        protected string _audio;
        /// <summary>
        /// _audioTime is the length of the intro prompt, and _stateAge, reset in SetState, is
        /// compared with it to speak the letter right after the prompt ends.
        /// </summary>
        protected float _audioTime;
        protected float _stateAge;

        public RootStage2181a(GameDirector director)
            : base(director)
        {
            _playedLevels = new List<int>();
            _totalLevels = 8;
            _currMatches = 0;
			_currLevel = 0;
            _isFinished = false;
            _circles = new List<ImageFrame>();
            _elements = new List<Button>();
            _rightElements = new List<Button>();
            _labels = new List<Button>();
            _labelsBorder = new List<ImageFrame>();
            _names = new List<Button>();

            _allControls = new List<GameControl>();

            // 29 background names indexed by the drawn letter number minus one, so the localized
            // letter count must not exceed 29.
            _backNames = new string[] 
			{ "back_21811", "back_21812", "back_21813", "back_21814", "back_21811", "back_21813", "back_21814",
              "back_21811", "back_21812", "back_21812", "back_21814", "back_21811", "back_21812", "back_21813",
              "back_21814", "back_21812", "back_21813", "back_21814", "back_21813", "back_21811", "back_21812",
              "back_21813", "back_21813", "back_21811", "back_21812", "back_21814", "back_21811", "back_21812",
              "back_21814" };

            _countDown = 10.0f;

            _pulseSpeed = 1.5f;
            _pulseTime = _pulseTime = MathHelper.Pi * _pulseSpeed;
        }

        /// <summary>
        /// Creates the letter and six groups of controls, each added both to UI.Controls and to
        /// _allControls; NextLevel indexes the six lists by slot, so this must run before the first
        /// layout.
        /// </summary>
        public override void LoadControls()
        {
            _elementScale = 0.9f;
            _anchors = new Vector2[] {
                new Vector2(-200f, -210f),
                new Vector2(-300f, 0),
                new Vector2(200f, -210f),
                new Vector2(-200f, 210f),
                new Vector2(290f, 0),
                new Vector2(200f, 210f)
            };
            
            _letter = new ImageFrame() { ID = "Letter" };
            _allControls.Add(_letter);
            UI.Controls.Add(_letter);

            for (int i = 0; i < 6; i++)
            {           

                var circle = new ImageFrame() { ID = "circle" + i };
                _circles.Add(circle);
                _allControls.Add(circle);
                UI.Controls.Add(circle);

                var elem = new Button() { ID = i + "button"  };
                _elements.Add(elem);
                _allControls.Add(elem);
                UI.Controls.Add(elem);

                // Labels and their borders stay hidden until MatchLabel reveals those beside the
                // matched pictures.
                var labelBorder = new ImageFrame() { ID = i + "labelBorder", IsVisible = false };
                _labelsBorder.Add(labelBorder);
                _allControls.Add(labelBorder);
                UI.Controls.Add(labelBorder);

                var label = new Button() { ID = i + "label", IsVisible = false };
                _labels.Add(label);
                _allControls.Add(label);
                UI.Controls.Add(label);

                var name = new Button() { ID = i + "name", IsVisible = true };
                _names.Add(name);
                _allControls.Add(name);
                UI.Controls.Add(name);
            }

            base.LoadControls();
        }

        public override void HandleInput(InputController input)
        {
            base.HandleInput(input);           
        }

        public override void Update(GameTime gameTime)
        {
            // Frame time in seconds drives the state timers; the MatchLabel slide below is counted
            // in frames instead.
            var k = (float)gameTime.ElapsedGameTime.TotalSeconds;
            _stateAge += k;

            _nextEventTime -= k;
			
			_countDown -= k;
            
            // letter
            AnchorControl(_letter, "-", _letterScale * (float)(1 + 0.03f * Math.Sin((float)gameTime.TotalGameTime.TotalSeconds)), _letter.Angle,
                _letterPosition.X, _letterPosition.Y, imageName: _letterImage, refreshArea: true);
            
            foreach (var item in _circles)
            {
                item.AnimateRotate(70000);
            }

            // Update our logic based on current game state
            switch (_gameState)
            {
                // Begin only hands over to MatchImage, so the intro prompt in SetState plays on
                // the first frame.
                case GameState.Begin:                                        
                    
                    SetState(GameState.MatchImage);
                    
                    break;              
                case GameState.MatchImage:
                    // True on the single frame where _stateAge crosses _audioTime, when the intro
                    // prompt has finished. The letter is the first character after the first '_'
                    // in _letterImage, and subtracting 65 ('A') turns it into an index into
                    // LK.Lettere: an image named "x_C" gives index 2.
                    if (_stateAge >= _audioTime && _stateAge - k < _audioTime)
                    {
                        Audio.Play(GameContext.Current.Dictionary.GetResource<string>(LK.Lettere[_letterImage.Split('_')[1][0] - 65]));
                    }
                    break;
                case GameState.MatchLabel:
                    // For the 20 frames set by NextLevel the letter drifts left and loses one
                    // scale unit per second of frame time, while OffsetControls eases every
                    // control toward the left edge.
                    if (_offsetCountdown > 0)    // transition animation
                    {
                        // The step shrinks with the countdown: 20 * 0.3 = 6 units on the first
                        // frame, 0.3 on the last, 63 units in all before conversion to absolute
                        // units.
                        _letterPosition.X -= GameUI.ToAbsolute(_offsetCountdown * 0.3f);
                        _letterScale -= k;
                        
                        OffsetControls(80.0f);

                        _offsetCountdown--;

                    }
                    break;          
                case GameState.NextLevel:

                    // _currLevel was already advanced by NextLevel, so comparing it with
                    // _totalLevels ends the game after the eighth level without loading a ninth.
                    if (_nextEventTime < 0)
                    {
                        if (_currLevel == _totalLevels)                       
                        {
                            // Makes CheckGoalStatus report success; the state stays NextLevel from
                            // here on.
                            _isFinished = true;
                        }
                        else
                        {
                            // NextLevel runs before SetState so the new buttons and _totalMatches
                            // are ready when MatchImage re-enables the buttons.
                            NextLevel();

                            SetState(GameState.MatchImage);
                        }
                    }
                    break;               
                default:
                    break;
            }           

            base.Update(gameTime);
        }


        /// <summary>
        /// The first level is built during layout, taking _currLevel from 0 to 1.
        /// </summary>
        protected override void LayoutControls()
        {
			NextLevel();

            base.LayoutControls();
        }

        /// <summary>
        /// Resets counters and the slide countdown, re-anchors the six slots at their anchor
        /// offsets, draws an unplayed letter number, switches the localization context to it and
        /// loads that letter's image, background and six button contents. _totalMatches starts at 0
        /// here and is rebuilt by the SetupButton calls at the end.
        /// </summary>
        protected void NextLevel()
        {
			_currLevel++;
			_currMatches = 0;

			_offsetCountdown = 20;
			            
            _totalMatches = 0;
            
            _letterScale = 1.1f;
            _letterPosition.X = 0;

            for (int i = 0; i < _circles.Count; i++)
            {
                // Buttons are first anchored with generic up/down images and made togglers;
                // SetupButton then re-anchors each with its level content and scale.
                AnchorControl(_elements[i], i.ToString(), scale: 1.2f, angle: _elements[i].Angle, offsetX: _anchors[i].X, offsetY: _anchors[i].Y, imageName: "buttonUp, buttonDown",
                    refreshArea: true, fn: e => e.IsToggler = true);
                
                _labels[i].Width = 200f;
                _labels[i].Height = 50.0f;
                
                _labels[i].FontColor = Color.Green;
                _labels[i].FontScale = 0.85f;                

                _labels[i].IsEnabled = false;
                _labels[i].IsVisible = false;
                _labels[i].Text = "";
                _labels[i].ImageColor = Color.Beige;
                AnchorControl(_labels[i], i.ToString(), 1.0f, _labels[i].Angle, _anchors[i].X + 110, _anchors[i].Y, imageName: "dot_1");

                _labelsBorder[i].Width = 206f;
                _labelsBorder[i].Height = 56.0f;
                _labelsBorder[i].IsVisible = false;
                _labelsBorder[i].IsEnabled = false;
                _labelsBorder[i].ImageColor = Color.Red * 0.5f;
                AnchorControl(_labelsBorder[i], i.ToString(), 1.0f, _labelsBorder[i].Angle, _anchors[i].X + 110, _anchors[i].Y, imageName: "dot_1");

                var circleScale = 0.8f;
                AnchorControl(_circles[i], i.ToString(), scale: circleScale, angle: _circles[i].Angle, offsetX: _anchors[i].X, offsetY: _anchors[i].Y, imageName: "218_bollino", 
                    fn: (e) => { e.ImageColor = Color.White * 0.95f; });

                // Name slots: index 0 at (480, -150), 1 at (480, 150), 2 at (580, -150), 3 at
                // (580, 150); MatchLabel later fills and re-anchors them.
                AnchorControl(_names[i], "", 1.0f, _names[i].Angle, offsetX: 480 + (i == 0 || i == 1? 0 : 100), offsetY: -150 + (i == 1 || i == 3 ? 300 : 0), imageName: "dot_1");
            }            

            var buttonDescr = new[] { 0, 1, 2, 3, 4, 5 };

            // Si recupera il numero di lettere per la localizzazione..
            int fView = Convert.ToInt32(this.Localization.GetResource<string>("218_LettersCount"));

            // .. si sceglie un numero random da 1 a questo numero
            int randomView = Randomizer.RandomInt(1, fView);

            // ..e se non è già stato scelto si usa questo
            while (_playedLevels.Contains(randomView))
            {
                // The loop ends only when an unplayed number comes up, so the localization must
                // offer at least _totalLevels letters.
                randomView = Randomizer.RandomInt(1, fView);
            }

            _playedLevels.Add(randomView);

            // Every later 218_ resource, including the button contents, is read in this letter's
            // context.
            this.Localization.SetContext(string.Format("APE.11.{0}", randomView));
            
            _letterImage = this.Localization.GetResource<string>("218_LetterImage");
            // Six strings, one per slot, in the comma-separated form that SetupButton parses.
            var contents = this.Localization.GetResource<string[]>("218_ButtonContents");

            AnchorControl(_letter, "-", _letterScale, _letter.Angle, offsetX: 0, offsetY: 0, imageName: _letterImage, refreshArea: true);

            // set the background image
            ChangeBackground(_backNames[randomView - 1]);     

            for (int i = 0; i < 6; i++)
            {
                // buttonDescr maps slot i to content i unchanged.
                SetupButton(buttonDescr[i], contents[i]);
            }
        }

        protected override GoalStatus CheckGoalStatus()
        {
            if (_isFinished)
            {
                return GoalStatus.YouSucceeded;
            }

            return GoalStatus.ContinuePlaying;
        }  
       
        /// <summary>
        /// Prepares one slot for the level. Content with three comma-separated parts marks a
        /// correct button: "apple,Apple,a_apple" at slot 3 gives the image pair "apple,apple_C" and
        /// Tag "3_Apple_a_apple", which later splits on '_' into slot, word and audio; any other
        /// part count gives "3_wrongButton". The word therefore must not contain '_'.
        /// </summary>
        protected void SetupButton(int buttonIdx, string content, float rescale = 1.0f)
        {
            var elem = _elements[buttonIdx];

            elem.IsToggled = false;
            // Removing before adding keeps exactly one Element_Click handler, since SetupButton
            // runs on the same buttons every level.
            elem.Click -= Element_Click;
            elem.Click += Element_Click;
            
            // Split the content choice
            // content = "immagine, righebottone"
            var words = content.Split(',');
            // One part gives just words[0] as the image; more parts append a second image named
            // words[0] + "_C" after a comma.
            var img = words[0] + (words.Length > 1 ? "," + words[0] + "_C" : "");

            if (words.Length == 3)
            {
                elem.Tag = buttonIdx + "_" + words[1].Trim(' ') + "_" + words[2];
                // Counts this level's correct buttons, starting from the 0 set in NextLevel.
                _totalMatches++;
            }
            else
            {
                elem.Tag = buttonIdx + "_wrongButton";
            }

            AnchorControl(elem, elem.Tag, scale: _elementScale * rescale, angle: elem.Angle, offsetX: _anchors[buttonIdx].X, offsetY: _anchors[buttonIdx].Y,
                imageName: img, 
                refreshArea: true);
        }
        
        /// <summary>
        /// Entry actions of each phase run once per switch, and _stateAge restarts at 0 so phase
        /// timings are measured from the switch.
        /// </summary>
        protected virtual void SetState(GameState gameState)
        {
            if (gameState == _gameState)
            {
                // We're already in this state, which could happen when
                // Update is called repeatedly but our goal hasn't been
                // reached yet
                return;
            }
            
            _gameState = gameState;

            // Reset timer
            _stateAge = 0.0f;            

            switch (_gameState)
            {
                case GameState.MatchImage:

                    foreach (var e in _elements)
                    { 
                        e.IsEnabled = true;              
                    }

                    // The prompt's length becomes _audioTime; if the resource is missing,
                    // _audioTime keeps its previous value.
                    _audio = this.GetAudioResource<string>("QualiParoleInizianoPer");
                    if (_audio != null)
                        _audioTime = (float)GameContext.Current.Resources.GetXSound(_audio).SoundEffect.Duration.TotalSeconds;

                    Audio.Play(_audio);

				break;               
                case GameState.MatchLabel:

                    // Font used to measure the name texts, falling back to the default font.
                    var content = GameContext.Current.Fonts[_names[0].Font] ?? GameContext.Current.Fonts.DefaultFont;  

                    // Fills one name per correct button in click order, shrinking its font in 5%
                    // steps until the text fits the 200-unit width, then 2% more: a text measuring
                    // 260 at the starting scale needs six steps (0.95^6 ≈ 0.735, giving 191).
                    for (int i = 0; i < _totalMatches; i++)
                    {
                        var sc = _rightElements[i].Tag.Split('_')[1];

                        _names[i].ImageColor = Color.White;
                        _names[i].FontColor = Color.Goldenrod;
                        _names[i].FontScale = 0.85f * _fontScaleFactor;
                        _names[i].Text = sc;
                        // The name takes the button's Tag, which MouseDragEnd compares to find the
                        // matching label.
                        _names[i].Tag = _rightElements[i].Tag;
						_names[i].Width = 200f;
                        _names[i].Height = 50.0f;
                        _names[i].Image = "dot_1";
						_names[i].IsEnabled = true;
						_names[i].IsVisible = true;
                        _names[i].Trasparency = 1.0f;

                        var size = content.MeasureString(sc) * _names[i].FontScale;
                        while (size.X > _names[i].Width)
                        {
                            _names[i].FontScale *= 0.95f;
                            size = content.MeasureString(sc) * _names[i].FontScale;
                        }

                        _names[i].FontScale *= 0.98f;

                        AnchorControl(_names[i], 480 + (i == 0 || i == 1 ? 0 : 100), -150 + (i == 1 || i == 3 ? 300 : 0));
                        // Reveals the label and border at the slot number in the Tag's first part,
                        // beside the clicked picture.
                        _labels[Convert.ToInt32(_rightElements[i].Tag.Split('_')[0])].IsVisible = true;
                        _labelsBorder[Convert.ToInt32(_rightElements[i].Tag.Split('_')[0])].IsVisible = true;
                    }

                    foreach (var e in _elements)
                    {
                        e.IsEnabled = false;   
                    }
                    
                    // _currMatches equals _totalMatches here, since this phase is entered only
                    // when they match; _currMatches then restarts to count placed names.
                    _totalMatches = _currMatches;
                    _currMatches = 0;

                    // Drag handlers are attached only for this phase and detached on entering
                    // NextLevel, so each level attaches them once.
                    MouseDragBegin += this.RootStage218_MouseDragBegin;
                    MouseDragEnd += this.RootStage218_MouseDragEnd;

                    Audio.Play("218_esconoParole");

                    break;              
                case GameState.NextLevel:

                    _nextEventTime = 3.5f;
                    _rightElements.Clear();

                    Audio.Play("218_vittoria");

                    MouseDragBegin -= this.RootStage218_MouseDragBegin;
                    MouseDragEnd -= this.RootStage218_MouseDragEnd;

                    break;
                            
                default:
                    break;
            }
        }

        /// <summary>
        /// Moves every control by 1/k of its Left toward x = 0 on each call: with k = 80 a control
        /// at Left 400 moves to 395, and after the 20 frames of the slide it is near 311
        /// ((79/80)^20 ≈ 0.78).
        /// </summary>
        private void OffsetControls(float k)
        {
            foreach (var item in _allControls)
            {                     
                var scrollAmount = item.Left/k;
                item.Move(item.Left - scrollAmount, item.Top);
            }
        }

        /// <summary>
        /// Handles picture clicks outside MatchLabel. An enabled correct button is counted,
        /// remembered and disabled, so it cannot count twice; a wrong one only plays the error
        /// sound and stays enabled. The success sound is skipped on the last match because entering
        /// MatchLabel plays its own audio.
        /// </summary>
        private void Element_Click(object sender, EventArgs e)
        {
            if (_gameState == GameState.MatchLabel)
                return;

            var b = sender as Button;

            if (b.IsEnabled)
            {
                if (b.Tag.Split('_')[1] != "wrongButton")
                {
                    _currMatches++;
                    _rightElements.Add(b);
                    b.IsEnabled = false;
                    
                    if(_currMatches != _totalMatches)
                        Audio.Play("218_oggettoGiusto");
                }
                else
                {
                    Audio.Play("218_oggettoSbagliato");
                }
            }

            // Checked after every click, whatever the button; if a level has no correct buttons,
            // the first click already starts MatchLabel.
            if (_currMatches == _totalMatches)
            {
                SetState(GameState.MatchLabel);
            }
        }


        /// <summary>
        /// Image frames are let through untouched; any other control may be dragged only if it is
        /// an enabled entry of _names, and an accepted drag plays a touch sound.
        /// </summary>
        private void RootStage218_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            if (e.Control as ImageFrame != null) return;

            e.Cancel = !e.Control.IsEnabled || !_names.Contains(e.Control as Button);

            if (e.Cancel == false)
            {
                Audio.Play("218_toccoParola");
            }
        }

        /// <summary>
        /// The drop defaults to cancelled with the name pushed back. It is accepted when the name's
        /// Tag equals a correct button's Tag and its center lies within 140 units of that button's
        /// label; the label then shows the word, the name is disabled and vanishes over 0.5 s, and
        /// the word's audio plays.
        /// </summary>
        private void RootStage218_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            e.Cancel = true;
            e.Action = MouseDropAction.PushBack;

            foreach (var elem in this._rightElements)
            {
                if (e.Control.Tag == elem.Tag)
                {
                    var dist = e.Control.Rectangle.Center - _labels[Convert.ToInt32(elem.Tag.Split('_')[0])].Rectangle.Center;
                    float d = dist.Length();

                    if (d < 140.0f)
                    {
                        e.Cancel = false;
                        e.Action = MouseDropAction.Nothing;
                        e.Control.IsEnabled = false;
                        int idx = Convert.ToInt32(e.Control.Tag.Split('_')[0]);
                        
                        string word = e.Control.Tag.Split('_')[1];
                        string audio = "";                        
                        // Tags with more than three parts carry an audio name in parts 2 and 3, so
                        // "3_Apple_a_apple" gives "a_apple"; otherwise the audio stays empty.
                        if (e.Control.Tag.Split('_').Length > 3)
                        {
                            var audioCat = e.Control.Tag.Split('_')[2];
                            audio = audioCat + "_" + e.Control.Tag.Split('_')[3];
                        }

                        _labels[idx].Text = word;
                        // Copies the fitted font scale from the name with the same text, compared
                        // ignoring case.
                        _labels[idx].FontScale = _names.First(x => String.Compare(x.Text, word, true) == 0).FontScale;

                        _currMatches++;

                        Actions.AddAction(new ActionDescriptor()
                        {
                            Widget = e.Control,
                            Criteria = ActionCriteria.Duration,
                            Effect = ActionEffect.Vanish,
                            Duration = 0.5f
                        });

                        // The last correct drop starts NextLevel before the word audio plays.
                        if (_currMatches == _totalMatches)
                        {
                            SetState(GameState.NextLevel);
                        }

						Audio.Play(audio);
                        return;
                    }
                }
            }

            // A miss near any correct picture, rather than its label, plays the error sound; a
            // miss elsewhere just sends the name back silently.
            var flag = false;
            foreach (var elem in this._rightElements)
            {                
                var dist = e.Control.Rectangle.Center - elem.Rectangle.Center;
                float d = dist.Length();

                if (d < 140.0f)
                {
                    flag = true;
                    break;
                }
            }

            if (flag)
                Audio.Play("218_oggettoSbagliato");
        }
    }
}
