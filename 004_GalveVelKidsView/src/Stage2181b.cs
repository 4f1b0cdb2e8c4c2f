/*
 * Runs a drag-and-match word game: the word being played is shown in a draggable button, and the
 * child drops it onto the matching one of six pictures laid out on circles. LoadControls builds
 * the controls, Prepare queues random distinct database indices, and GetNewWord dequeues six of
 * them at a time to fill the pictures, then picks which one is the target. A drop within 170 units
 * of the target's centre counts as a match; SetState and Update then step through timed states
 * until the set number of matches ends the game. The language subclasses set the starting word
 * font scale and the localization context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalveVel.Core;
using GalveVel.Core.Localization;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalveVel.Kids.UI;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class RootStage2181b : RootStage218
    {
        #region Private Consts

        /// <summary>
        /// Update moves SetNewWord, WordComplete and EndGame on when _nextEventTime runs out; Play
        /// has no timer and only ends when a drop matches.
        /// </summary>
        protected enum GameState
        {
            SetNewWord,
            Play,
            WordComplete,
            EndGame,
        }

        #endregion

        #region Variables

        /// <summary>
        /// Each entry is comma separated: field 0 is the word and field 1 is the picture name
        /// wrapped in "(@" and ")".
        /// </summary>
        protected List<String> _database;
        /// <summary>
        /// Distinct database indices, consumed six at a time whenever GetNewWord reloads the
        /// pictures.
        /// </summary>
        protected Queue<int> _extractions;

        protected Vector2[] _anchors;

        protected GameState _gameState;
        protected float _nextEventTime;

        protected float _scale;

        protected int _totalMatches;
        protected int _currMatches;

        protected Boolean _isFinished;
        protected Boolean _toReload;

        protected Button _ideogram;
        protected Vector2 _ideogramPosition;

        /// <summary>
        /// Parallel six-slot arrays and lists, all indexed by anchor slot 0 to 5.
        /// </summary>
        protected ImageFrame[] _circles;
        protected ImageFrame _ideogramCircle;

        protected Button[] _images;
        protected List<Button> _labels;
        protected List<ImageFrame> _labelsBorder;

        protected float _ideogramScale;
        protected float _initialIdeogramScale;
        /// <summary>
        /// The picture the current word belongs to; drops are measured against its centre.
        /// </summary>
        protected Button _correctImage;

        protected float _labelFontScale;

        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        protected Boolean _testMode;

        protected String _audio;

        #endregion

        #region Constructors

        public RootStage2181b(GameDirector director)
            : base(director)
        {
            _toReload = true;
            // Each set of six pictures yields three words, so 24 matches use eight sets.
            _totalMatches = 24;
            _currMatches = 0;
            _extractions = new Queue<int>();
            _isFinished = false;

            _labels = new List<Button>();
            _labelsBorder = new List<ImageFrame>();

            this.MouseDragBegin += RootStage2211_MouseDragBegin;
            this.MouseDragEnd += RootStage2211_MouseDragEnd;

            // English labels are drawn at full size and every other culture at 0.65.
            _labelFontScale = GameContext.Current.Dictionary.IsCulture(GameLanguage.English) ? 1f : 0.65f;
        }

        #endregion

        #region Button Events handlers

        private void RootStage2211_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            // Drags of any control other than the word button leave the event unchanged here.
            if (e.Control != _ideogram)
                return;

            e.Cancel = false;

            //NOTE: the speaker should say the ‘sentence’ each time the child drag the picture.
			Audio.Play("218_toccoParola");
        }

        private void RootStage2211_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            // Starts from the rejected case, pushing the word back; a match overrides the action
            // below.
            e.Cancel = true;
            e.Action = MouseDropAction.PushBack;

            // have to check it the image has been moved onto the correct image box
            Button b = e.Control as Button;

            // Measured centre to centre, so for example a word dropped 100 units right and 120 up
            // of the target is about 156 away and counts.
            float dist = (b.Rectangle.Center - _correctImage.Rectangle.Center).Length();
            if (dist < 170f)
            {
                Particles.Spawn("ColorShot1", GameUI.ToAbsolute(b.Rectangle.Center), 0f);
                Particles.Spawn("ColorShot1", GameUI.ToAbsolute(b.Rectangle.Center), 0f);

                e.Action = MouseDropAction.Nothing;
                b.IsVisible = false;

                _currMatches++;
				// The "_C" suffix marks the picture as matched; GetNewWord checks the last two
				// characters to skip it.
				_correctImage.Image += "_C";

                // The tag is "databaseIndex,slot", set in GetNewWord, so the slot picks the label
                // beside the picture and the index supplies its word.
                int index = Convert.ToInt32(_correctImage.Tag.Split(',')[0]);
                Button label = _labels[Convert.ToInt32(_correctImage.Tag.Split(',')[1])];
                label.Text = _database[index].Split(',')[0];
                // Reaching the total ends the game; otherwise WordComplete waits 2.8 seconds and
                // then moves on to a new word.
                if (_currMatches == _totalMatches)
                    this.SetState(GameState.EndGame);
                else
                    this.SetState(GameState.WordComplete);

                Audio.Play("218_oggettoGiusto");
            }
            else
            {
                //NOTE: the speaker should say: ‘no’ each time the child is wrong.
                Audio.Play("218_oggettoSbagliato");
                // A wrong drop uses Reposition rather than the PushBack set at the start.
                e.Action = MouseDropAction.Reposition;
            }
        }

        #endregion

        #region Base Class Overrides

        public override void LoadControls()
        {
            _database = new List<string>();
            // Copied into a list so entries can be read by index when pictures and words are
            // picked.
            String[] data = Localization.GetResource<String[]>("221_WordsAndImages");
            foreach (String r in data)
                _database.Add(r);

            _ideogramPosition = new Vector2(0f, -186f);

            // These are the anchor points which identify the position where the images/circles should be placed onto
            _anchors = new Vector2[]{
                 new Vector2(-200f, -210f),
                 new Vector2(-300f, 0f),
                 new Vector2(200f, -210f),
                 new Vector2(-200f, 210f),
                 new Vector2(290f, 0f),
                 new Vector2(200f, 210f),
            };

            _images = new Button[6];
            _circles = new ImageFrame[6];

            // Each slot gets a circle, a picture button, a label border and a label, added in that
            // order, so later controls are added over earlier ones.
            for (int i = 0; i < 6; i++)
            {
                // the circles - used to place the images onto
                ImageFrame circ = new ImageFrame();
                circ.ID = "circle" + i;
                _circles[i] = circ;
                this.UI.Controls.Add(circ);

                // the images
                Button img = new Button();
                img.ID = i + "button";
                _images[i] = img;
                this.UI.Controls.Add(img);

                // the labels showing the word once the matching picture is found
                ImageFrame labelBorder = new ImageFrame();
                labelBorder.ID = i + "labelBorder";
                _labelsBorder.Add(labelBorder);
                this.UI.Controls.Add(labelBorder);

                Button label = new Button();
                label.ID = i + "label";
                _labels.Add(label);
                this.UI.Controls.Add(label);
            }

            _ideogramCircle = new ImageFrame();
            _ideogramCircle.ID = "ideogramCircle";
            this.UI.Controls.Add(_ideogramCircle);

            _ideogram = new Button();
            _ideogram.ID = "ideogram";
            this.UI.Controls.Add(_ideogram);
            
			// Called after every control exists, so the base sees the full set.
			base.LoadControls();
        }

        public override void Prepare()
        {
            // get the pictures to show
            int r = Randomizer.RandomInt(_database.Count - 1);

            // Queues 24 / 3 * 6 = 48 indices, one for every picture of the eight sets; the while
            // loop only ends if Randomizer can return at least 48 distinct values.
            for (int i = 0; i < _totalMatches / 3 * 6; i++)
            {
                // can't have repetitions - if a repetition is computed pick another image
                while (_extractions.Contains(r))
                    r = Randomizer.RandomInt(_database.Count - 1);

                _extractions.Enqueue(r);
            }

            // GetNewWord dequeues from _extractions, so this queue must be filled before
            // LayoutControls enters SetNewWord.
            base.Prepare();
        }

        public override void HandleInput(InputController input)
        {
            base.HandleInput(input);
        } // HandleInput

        public override void Update(GameTime gameTime)
        {
			float time;
            time = (float)gameTime.ElapsedGameTime.TotalSeconds;

			// One countdown serves every timed state; SetState resets it on each transition.
			_nextEventTime -= time;
			foreach (ImageFrame frame in _circles)
				frame.AnimateRotate(70000f);

			switch (_gameState)
            {
                case GameState.SetNewWord:
                    if (_nextEventTime < 0f)
                        this.SetState(GameState.Play);
                    break;
                case GameState.WordComplete:
                    if (_nextEventTime < 0f)
                        this.SetState(GameState.SetNewWord);
                    break;
                case GameState.EndGame:
                    if (_nextEventTime < 0)
                        _isFinished = true;
                    break;
            }

			base.Update(gameTime);
		} // Update

        #endregion

        #region Base Class Abstract Methods Implementations

        protected override void LayoutControls()
        {
			_scale = 0.9425f;

            // The word to drag onto the matching picture
            _ideogram.Overlay = "dot_1";
			_ideogram.OverlayColor = Color.White * 0.8f;
			_ideogram.OverlayScaleXY = new Vector2(4f, 1f);
			AnchorControl(_ideogram, _scale, _ideogramPosition.X, _ideogramPosition.Y);
            
            // Another circle on top of what is being shown right now - acts as a frame
			_ideogramCircle.Image = "218_bollino";
            _ideogramCircle.ImageColor = Color.Yellow;
            this.AnchorControl(_ideogramCircle, "", _scale * 1.3f, 0f, 0f, 0f, "", true, null);

            // Entering SetNewWord loads the first six pictures and the first word straight away.
            this.SetState(GameState.SetNewWord);

			base.LayoutControls();
		} // LayoutControls

		private void SetState(GameState gameState)
		{
			_gameState = gameState;
			switch (gameState)
			{
				case GameState.SetNewWord:
					GetNewWord();
					_nextEventTime = 3f;
					break;
				case GameState.WordComplete:
					_nextEventTime = 2.8f;
					Audio.Play("221_jingle");
					break;
				case GameState.EndGame:
					_nextEventTime = 3f;
					Audio.Play("221_vittoria");
					break;
			}
		} // SetState

		protected override GoalStatus CheckGoalStatus()
		{
            if (_isFinished)
				return GoalStatus.YouSucceeded;

			return GoalStatus.ContinuePlaying;
		} // CheckGoalStatus

        #endregion Base Class Abstract Methods Implementations

        #region Private Methods

		private void GetNewWord()
		{
            // Only used on a reload, when any of the six fresh pictures may be the first target.
            int num = Randomizer.RandomInt(0, 5);

            // Re-lays all six slots with the next six queued indices and clears the labels, which
            // drops the matched state from the previous set.
            if (_toReload)
            {
                _ideogramScale = _initialIdeogramScale;
                _toReload = false;
                for (int i = 0; i < 6; i++)
                {
                    int index = _extractions.Dequeue();

					// the circles, upon which the image is placed
					this.AnchorControl(
                       _circles[i],
                       "",
                       0.85f,
                       null,
                       _anchors[i].X,
                       _anchors[i].Y,
                       "218_bollino"
                   );

                    // the images themselves, with the markup around the image name stripped
                    this.AnchorControl(
                        _images[i],
                        index + "," + i,
                        1f,
                        null,
                        _anchors[i].X,
                        _anchors[i].Y,
                        _database[index].Split(',')[1].Replace("(@", String.Empty).Replace(")", String.Empty).Trim()
                    );

                    // the white labels below the images
                    _labels[i].Width = 200f;
                    _labels[i].Height = 50f;
                    _labels[i].FontColor = Color.Green;
                    _labels[i].FontScale = _labelFontScale;
                    _labels[i].IsEnabled = false;
                    _labels[i].Text = "";
                    _labels[i].ImageColor = Color.Beige;
                    this.AnchorControl(
                        _labels[i],
                        i.ToString(),
                        1f,
                        _labels[i].Angle,
                        _anchors[i].X + 110f,
                        _anchors[i].Y,
                        "dot_1",
                        false
                    );

                    _labelsBorder[i].Width = 206f;
                    _labelsBorder[i].Height = 56f;
                    _labelsBorder[i].IsEnabled = false;
                    _labelsBorder[i].ImageColor = Color.Red * .5f;
                    this.AnchorControl(
                        _labelsBorder[i],
                        i.ToString(),
                        1f,
                        _labelsBorder[i].Angle,
                        _anchors[i].X + 110f,
                        _anchors[i].Y,
                        "dot_1",
                        false
                    );
                }
            }
            else
            {
                // collect the images which have not been matched yet
                List<int> list = new List<int>();
                for (int i = 0; i < _images.Length; i++)
                {
					if (_images[i].Image.Substring(_images[i].Image.Length - 2, 2) != "_C")
						list.Add(i);
                }
                // Shuffling and then taking the first entry picks a random unmatched picture. With
                // two matched there are four left, and _toReload is set so the next call lays out
                // a fresh set, making three words per set.
                list.Shuffle<int>();

                // if two pictures have already been matched, reload after this word
                if (6 - list.Count == 2)
                    _toReload = true;
                
				// make sure to use the first available picture from the list
                num = list.First();
            }

            // select one image randomnly
            int index1 = Convert.ToInt32(_images[num].Tag.Split(',')[0]);

            // The slot's tag gives the database index whose word becomes the text to drag.
            _correctImage = _images[num];


            String ideo = _database[index1].Split(',')[0].Trim();

            _ideogramScale = _initialIdeogramScale;
            _ideogram.Text = ideo;
            _ideogram.FontScale = _ideogramScale;
            _ideogram.AdjustSizeByText(_ideogram.FontScale);

            // Falls back to the default font when the button's font name is not registered, so the
            // text can still be measured.
            SpriteFont f = GameContext.Current.Fonts[_ideogram.Font] ?? GameContext.Current.Fonts.DefaultFont;
            Vector2 s = f.MeasureString(ideo) * _ideogramScale;

            // The height is set by AdjustSizeByText at the starting scale and not changed in the
            // loop. For example, at scale 1.6 with a width of 900 and a height of 200 (limit 800),
            // it steps 855, 812, 772 and stops at about 1.372.
            while (s.X > _ideogram.Height * 4f)
            {
                _ideogramScale *= 0.95f;
                s = f.MeasureString(ideo) * _ideogramScale;
            }

            // A further 2% margin, so 1.372 becomes about 1.344.
            _ideogramScale *= .98f;

            _ideogram.FontScale = _ideogramScale;
            _ideogram.FontColor = Color.Black;
            _ideogram.IsVisible = true;
            // Moves the word button to the centre, replacing the position given in LayoutControls.
            AnchorControl(_ideogram, _scale, 0f, 0f);

            // the speaker says the word
            Audio.Play("218_esconoParole");
		}
        #endregion
    }

    public class Stage21811 : RootStage2181a
    {
        public Stage21811(GameDirector director)
			: base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer = null, ViewSettings settings = null)
        {
            this.IsLandscape = false;
            this.BackgroundMusic = "main_theme_circus";
            this.BackgroundImage = "Chapters/Chapter18/Backgrounds/?";

            base.Initialize(controllingPlayer, settings);
        }
    }

	public class Stage21811_ja : RootStage2181b
	{
        public Stage21811_ja(GameDirector director)
			: base(director)
        {
			// Set in the constructor so GetNewWord can read it when the word is first scaled.
			_initialIdeogramScale = 1.2f;
        }

		public override void Initialize(PlayerIndex? controllingPlayer = null, ViewSettings settings = null)
		{
			this.IsLandscape = false;
			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter18/Backgrounds/back_21811";

            // Sets the localization context before base.Initialize runs.
            Localization.SetContext("APE.11.1");
			
			base.Initialize(controllingPlayer, settings);
		}
	}

	public class Stage21811_zh : RootStage2181b
	{
        public Stage21811_zh(GameDirector director)
			: base(director)
        {
			_initialIdeogramScale = 1.6f;
        }

		public override void Initialize(PlayerIndex? controllingPlayer = null, ViewSettings settings = null)
		{
			this.IsLandscape = false;
			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter18/Backgrounds/back_21811";

            Localization.SetContext("APE.11.1");
			
			base.Initialize(controllingPlayer, settings);
		}
	}
}
