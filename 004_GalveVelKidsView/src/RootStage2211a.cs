/*
 * Runs a spelling round: a picture is shown, and the child drags shuffled letter buttons, one at a
 * time and in order, onto the slots that spell its word. LoadControls reads comma-separated word,
 * image and sound entries and builds the buttons. Prepare queues the words to play. LayoutControls
 * places the controls, hooks the drag events and starts the first word, so Prepare has to run
 * before it. Update drives a timed state machine through SetState, and the drag-end handler moves
 * it out of Play once the last letter lands. After the final word, EndGame sets the flag that
 * CheckGoalStatus reports as success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using GalveVel.Kids.View;

namespace GalveVel.Kids.View
{
    public class RootStage2211a : RootStage221
    {
        // Types

        protected enum GameState
        {
            SetNewWord,
            Play,
            AudioPlay,
            WordComplete,
            EndGame
        }

        // Fields

        protected List<string> _imagesToKeep;
        /// <summary>
        /// Raw entries kept by LoadControls, each split at commas into word, image and sound.
        /// </summary>
        protected List<string> _database;
        protected ImageFrame _imageToWrite;
        protected Vector2 _imageToWritePosition;
        /// <summary>
        /// Index i holds the i-th letter of the shuffled word, while _orderedLetter index i is the
        /// slot for the i-th letter of the real word; both have _maxLetter buttons.
        /// </summary>
        protected Button[] _shuffledLetter;
        protected Button[] _orderedLetter;
        protected Vector2[] _shuffledPosition;
        protected Vector2[] _orderedPosition;
        protected int _maxLetter;
        /// <summary>
        /// Filled by Prepare and emptied one entry per round by GetNewWord.
        /// </summary>
        protected Queue<string> _extractions;
        protected string _currWord;
        /// <summary>
        /// Index of the next ordered slot to fill; it equals _currWord.Length once the word is
        /// spelled.
        /// </summary>
        protected int _currLetter;
        protected GameState _gameState;
        /// <summary>
        /// Seconds left before a timed state advances; Update lowers it in every state, including
        /// Play.
        /// </summary>
        protected float _nextEventTime;
        protected float _scale;

        protected int _totalMatches;
        protected int _currMatches;

        protected bool _finished;

        protected Vector2[] _effectPosition;

        protected List<ImageFrame> _lights;
        /// <summary>
        /// The lights pulse while this is positive; SetState sets it on each new word.
        /// </summary>
        protected float _doLightsCountdown;
        protected float _lightsSpeed;

        protected Interpolator2 _birilliPath;
        protected Interpolator2 _cerchiPath;
        /// <summary>
        /// Seconds into the current lap of _cerchiPath, wrapping back to 0 at _cerchiTTL.
        /// </summary>
        protected float _currCerchiPos;
        protected float _cerchiTTL;

        protected bool _testMode;
        protected int _testID;
        protected Queue<string> _tempQueue;

        /// <summary>
        /// Sound of the current word, played when entering AudioPlay.
        /// </summary>
        protected string _audio;

        // Constructors

        public RootStage2211a(GameDirector director)
            : base(director)
        {
            // While this stays null, LoadControls keeps entries for every image.
            _imagesToKeep = null;
            _lightsSpeed = 6.0f;

            // Rounds per game: Prepare queues this many words, and WordComplete ends the game when
            // _currMatches reaches it.
            _totalMatches = 10;
            _currMatches = 0;

            _extractions = new Queue<string>();
            _lights = new List<ImageFrame>();

            _finished = false;
        }

        // Methods

        public override void LoadControls()
        {
            _database = new List<string>();
            foreach (string item in Localization.GetResource<string[]>("221_WordsAndImages"))
            {
                string parola = item.Split(',')[0];

                // When an image list is set, entries whose trimmed image name is not on it are
                // skipped.
                if (_imagesToKeep != null)
                {
                    string image = item.Split(',')[1];

                    if (!_imagesToKeep.Contains(image.Trim()))
                        continue;
                }

                // Keeps words of at most 8 characters, one per letter button. The length is taken
                // before trimming, so surrounding spaces count.
                if (parola.Length < 9)
                    _database.Add(item);
            }

            _maxLetter = 8;

            _imageToWritePosition = new Vector2(0, -186);

            _shuffledPosition = new Vector2[]
            {
                new Vector2(-140, 7), new Vector2(-93, 7), new Vector2(-48, 7), new Vector2(-4, 7),
                new Vector2(41, 7), new Vector2(86, 7), new Vector2(132, 7), new Vector2(176, 7)
            };

            _orderedPosition = new Vector2[]
            {
                new Vector2(-329, 216), new Vector2(-233, 216), new Vector2(-135, 216), new Vector2(-40, 216),
                new Vector2(49, 216), new Vector2(141, 216), new Vector2(236, 216), new Vector2(325, 216)
            };

            // Twenty lights, matching the twenty positions in LayoutControls, which indexes that
            // array up to _lights.Count.
            for (int i = 0; i < 20; i++)
            {
                ImageFrame img = new ImageFrame();
                img.ID = i + "light";
                _lights.Add(img);
                UI.Controls.Add(img);
            }

            _shuffledLetter = new Button[_maxLetter];
            for (int i = 0; i < _maxLetter; i++)
            {
                Button img = new Button();
                img.ID = i + "_shuffledLetter";
                img.Image = "circle";
                img.Text = i.ToString();
                img.Tag = i.ToString();
                // Buttons start hidden. GetNewWord later overwrites Text with real letters and
                // shows only as many as the word has.
                img.IsVisible = false;
                img.ImageColor = Color.Transparent;
                _shuffledLetter[i] = img;
                UI.Controls.Add(img);
            }

            _orderedLetter = new Button[_maxLetter];
            for (int i = 0; i < _maxLetter; i++)
            {
                Button img = new Button();
                img.ID = i + "_orderedLetter";
                img.Image = "circle";
                img.Text = i.ToString();
                img.Tag = i.ToString();
                img.IsVisible = false;
                img.FontScale = 1.5f;
                img.ImageColor = Color.Transparent;
                _orderedLetter[i] = img;
                UI.Controls.Add(img);
            }

            _imageToWrite = new ImageFrame();
            _imageToWrite.ID = "imagetowrite";
            _imageToWrite.Image = "circle";
            _imageToWrite.IsVisible = false;
            _imageToWrite.IsEnabled = false;
            UI.Controls.Add(_imageToWrite);

            // Four points where fireworks go off when a word is completed.
            _effectPosition = new Vector2[4];
            _effectPosition[0] = new Vector2(-270, 160);
            _effectPosition[1] = new Vector2(-80, 160);
            _effectPosition[2] = new Vector2(80, 160);
            _effectPosition[3] = new Vector2(270, 160);

            base.LoadControls();
        }

        public override void Prepare()
        {
            for (int i = 0; i < _totalMatches; i++)
            {
                string word = null;
                bool trovata = false;

                // Redraws until an entry not already queued comes up. The loop can only end if the
                // database holds at least _totalMatches distinct entries.
                while (!trovata)
                {
                    word = _database[Randomizer.RandomInt(0, _database.Count - 1)];
                    trovata = !_extractions.Contains(word);
                }

                _extractions.Enqueue(word);
            }

            base.Prepare();
        }

        public override void HandleInput(InputController input)
        {
            base.HandleInput(input);
        }

        public override void Update(GameTime gameTime)
        {
            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

            _nextEventTime -= dt;
            _doLightsCountdown -= dt;

            // Advances along a 4-second lap, restarting at 0 when the lap time is reached.
            _currCerchiPos += dt;
            if (_currCerchiPos >= _cerchiTTL)
                _currCerchiPos = 0;

            Vector2 cerchiRelativePos = _cerchiPath.GetValue(_currCerchiPos / _cerchiTTL);

            // Only the timed states advance here; Play is left through the drag-end handler.
            switch (_gameState)
            {
                case GameState.SetNewWord:
                    if (_nextEventTime < 0)
                        SetState(GameState.Play);
                    break;
                case GameState.AudioPlay:
                    if (_nextEventTime < 0)
                        SetState(GameState.WordComplete);
                    break;
                case GameState.WordComplete:
                    if (_nextEventTime < 0)
                        SetState(GameState.SetNewWord);
                    break;
                case GameState.EndGame:
                    if (_nextEventTime < 0)
                        _finished = true;
                    break;
            }

            if (_doLightsCountdown > 0)
            {
                for (int i = 0; i < _lights.Count; i++)
                {
                    // The countdown starts at 8π/6, about 4.19 s, so with speed 6 the cosine
                    // argument falls from 8π to 0, giving four full pulses. The value is 0 at the
                    // start and reaches 1 after about 0.52 s, when the argument is 7π.
                    float val = (float)((-Math.Cos(_doLightsCountdown * _lightsSpeed) + 1) / 2.0);
                    _lights[i].IsVisible = true;
                    _lights[i].Trasparency = val;
                }
            }
            else
            {
                for (int i = 0; i < _lights.Count; i++)
                    _lights[i].IsVisible = false;
            }

            base.Update(gameTime);
        }

        protected override void LayoutControls()
        {
            Vector2[] positions = new Vector2[]
            {
                new Vector2(-130, -294), new Vector2(-206, -292), new Vector2(-46, -292), new Vector2(48, -292),
                new Vector2(113, -293), new Vector2(186, -293), new Vector2(233, -305), new Vector2(279, -261),
                new Vector2(258, -195), new Vector2(278, -144), new Vector2(265, -88), new Vector2(213, -78),
                new Vector2(125, -84), new Vector2(27, -88), new Vector2(-67, -86), new Vector2(-164, -81),
                new Vector2(-250, -80), new Vector2(-277, -131), new Vector2(-261, -179), new Vector2(-279, -257)
            };

            for (int i = 0; i < _lights.Count; i++)
            {
                AnchorControl(_lights[i], "", 0.5f, 0.0f, positions[i].X, positions[i].Y, "circleLight");
                _lights[i].ImageColor = Color.Yellow;
            }

            // _scale is reused. Here 0.65 gives the letter buttons a scale of 0.325; it then
            // becomes 0.9425 for the picture. GetNewWord re-anchors the picture with whatever
            // _scale holds, so that last value must stay.
            _scale = 0.65f;

            for (int i = 0; i < _maxLetter; i++)
            {
                AnchorControl(_shuffledLetter[i], _scale * 0.5f, _shuffledPosition[i].X, _shuffledPosition[i].Y);
                AnchorControl(_orderedLetter[i], _scale * 0.5f, _orderedPosition[i].X, _orderedPosition[i].Y);
            }

            // The first and last samples are the same point, so the lap wrap in Update causes no
            // jump.
            _cerchiPath = new Interpolator2();
            _cerchiPath.AddSample(new Vector2(-324, -14));
            _cerchiPath.AddSample(new Vector2(-352, -75));
            _cerchiPath.AddSample(new Vector2(-357, -148));
            _cerchiPath.AddSample(new Vector2(-325, -204));
            _cerchiPath.AddSample(new Vector2(-282, -140));
            _cerchiPath.AddSample(new Vector2(-282, -28));
            _cerchiPath.AddSample(new Vector2(-299, 5));
            _cerchiPath.AddSample(new Vector2(-324, -14));
            _currCerchiPos = 0;
            _cerchiTTL = 4.0f;

            _scale = 0.9425f;
            AnchorControl(_imageToWrite, _scale, _imageToWritePosition.X, _imageToWritePosition.Y);

            MouseDragBegin += RootStage2211_MouseDragBegin;
            MouseDragEnd += RootStage2211_MouseDragEnd;

            // Starting the first word dequeues from _extractions, which must already be filled.
            SetState(GameState.SetNewWord);

            base.LayoutControls();
        }

        private void SetState(GameState gameState)
        {
            _gameState = gameState;

            switch (gameState)
            {
                case GameState.Play:
                    Audio.Play(GameContext.Current.Dictionary.GetResource<string>("IndovinaLaParola"));
                    break;
                case GameState.SetNewWord:
                    {
                        GetNewWord();
                        // 8π divided by the speed makes four full light pulses.
                        _doLightsCountdown = (float)(8 * Math.PI) / _lightsSpeed;
                        _nextEventTime = 1.5f;
                    }
                    break;
                case GameState.AudioPlay:
                    {
                        Audio.Play(_audio);
                        // The state lasts exactly as long as the word's sound effect.
                        _nextEventTime = (float)GameContext.Current.Resources.GetXSound(_audio).SoundEffect.Duration.TotalSeconds;
                    }
                    break;
                case GameState.WordComplete:
                    {
                        // On the last word the drag handlers are removed, so no more letters can
                        // be dragged.
                        if (_currMatches == _totalMatches)
                        {
                            MouseDragBegin -= RootStage2211_MouseDragBegin;
                            MouseDragEnd -= RootStage2211_MouseDragEnd;
                        }

                        _nextEventTime = 2.8f;
                        Audio.Play("221_jingle");

                        foreach (Vector2 pos in _effectPosition)
                            Particles.Spawn("RightMatch", "FireworkExplosion2", GameUI.ToAbsolute(GetRelativeFromAnchor(pos.X, pos.Y)), Vector2.Zero, 0.0f, 0.1f, ParticlePosition.Front);
                        // On the last word EndGame starts at once, replacing the 2.8 s wait with
                        // 3.0 s; the jingle and fireworks above still play.
                        if (_currMatches == _totalMatches)
                            SetState(GameState.EndGame);
                    }
                    break;
                case GameState.EndGame:
                    _nextEventTime = 3.0f;
                    break;
            }
        }

        protected override GoalStatus CheckGoalStatus()
        {
            // Success is reported only after EndGame's 3 s have run out in Update.
            if (_finished)
                return GoalStatus.YouSucceeded;
            else
                return GoalStatus.ContinuePlaying;
        }

        private void GetNewWord()
        {
            string element = _extractions.Dequeue();

            // Fields are trimmed of spaces only: index 0 is the word, 1 the image and 2 the sound.
            _currWord = element.Split(',')[0].Trim(' ');
            _imageToWrite.Image = element.Split(',')[1].Trim(' ');
            _imageToWrite.IsVisible = true;
            _audio = element.Split(',')[2].Trim(' ');

            char[] charWord = _currWord.ToCharArray();
            // Reshuffles until the order differs from the word. That needs a word with at least
            // two different letters, or the loop cannot end.
            string shuffle = new string(charWord.Shuffle().ToArray());
            while (shuffle == _currWord)
                shuffle = new string(charWord.Shuffle().ToArray());

            _currLetter = 0;

            // Hides all eight buttons first, because the previous word may have been longer.
            for(int i = 0; i < _maxLetter; i++)
            {
                _shuffledLetter[i].IsVisible = false;
                _orderedLetter[i].IsVisible = false;
            }

            // Slots get the correct letters but stay hidden until ElementMatched shows them.
            for (int i = 0; i < _currWord.Length; i++)
            {
                _shuffledLetter[i].Text = shuffle[i].ToString();
                _shuffledLetter[i].IsVisible = true;
                _orderedLetter[i].Text = _currWord[i].ToString();
            }

            AnchorControl(_imageToWrite, _scale, _imageToWritePosition.X, _imageToWritePosition.Y);

            Audio.Play("221_immagine");
        }

        /// <summary>
        /// Called on a correct drop: hides the dragged letter, reveals its slot and moves
        /// _currLetter on by one.
        /// </summary>
        protected void ElementMatched(Button source, Button dest)
        {
            source.IsVisible = false;
            dest.IsVisible = true;

            _currLetter++;
            Particles.Spawn("ColorShot0", GameUI.ToAbsolute(dest.Rectangle.Center), 0.0f);

            // The correct-letter sound is skipped on the last letter, because the word's own sound
            // follows in AudioPlay.
            if (_currLetter != _currWord.Length)
                Audio.Play("221_letteraGiusta");
        }

        private void RootStage2211_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            // The default outcome is PushBack; only a correct drop below switches it to
            // Reposition.
            e.Cancel = true;
            e.Action = MouseDropAction.PushBack;

            Button b = (Button)e.Control;

            float dist;

            Vector2 btnPos = b.Rectangle.Center;
            {
                Vector2 diff = btnPos - _orderedLetter[_currLetter].Rectangle.Center;
                dist = diff.Length();
            }

            // A drop counts only near the next empty slot, with centres under 100 apart, and with
            // the same letter. Because Text is compared, either copy of a repeated letter is
            // accepted; for "anna", either "n" fills slot 1.
            if (dist < 100 && b.Text == _orderedLetter[_currLetter].Text)
            {
                e.Action = MouseDropAction.Reposition;

                ElementMatched(b, _orderedLetter[_currLetter]);

                if (_currLetter == _currWord.Length)
                {
                    _currMatches++;
                    // Completing the word starts the word's sound and the timed stages that lead
                    // to the next word or the end.
                    SetState(GameState.AudioPlay);
                }
            }
            else
            {
                // A wrong drop plays the error sound only if it lands within 100 of some slot;
                // drops elsewhere go back without a sound.
                bool play = false;
                Vector2 currentPos = e.Control.Rectangle.Center;
                foreach (Button b2 in _orderedLetter)
                {
                    dist = (currentPos - b2.Rectangle.Center).Length();

                    if (dist < 100)
                        play = true;
                }

                if (play)
                    Audio.Play("221_letteraSbagliata");
            }
        }

        private void RootStage2211_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            // Drags of controls that are not buttons are left as they are.
            if (!(e.Control is Button))
                return;

            // Only enabled shuffled letters may be dragged, so the ordered slots are refused.
            e.Cancel = !e.Control.IsEnabled || !_shuffledLetter.Contains((Button)e.Control);

            if (!e.Cancel)
                Audio.Play("221_toccoLettera");
        }
    }
}
