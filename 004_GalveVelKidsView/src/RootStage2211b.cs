/*
 * Runs a picture-matching round: each turn shows a picture, plays its audio, and offers three
 * ideogram buttons; the player drags the matching one onto the picture. Prepare fills a queue of
 * distinct random database indices, and LayoutControls then calls SetState(SetNewWord), which
 * takes the first one from that queue, so Prepare must run first. Update drives the timed changes
 * SetNewWord→Play, WordComplete→SetNewWord and EndGame→finished, while the drag-end handler is the
 * only way out of Play. CheckGoalStatus reports success once _finished is set, after the last of
 * _totalMatches correct drops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Core.UI;
using GalveVel.Kids.UI;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Render;

namespace GalveVel.Kids.View
{
	public class RootStage2211b : RootStage221
	{
		#region Constructors

		public RootStage2211b(GameDirector director)
			: base(director)
		{
			// We want to increase the turning speed of ligths
			this._lightsSpeed = 6.0f;
		
			// The count of independent match an a single game
			this._totalMatches = 15;
			// The count of matches already done
			this._currMatches = 0;

			// The words in the set are set randomly indexed during the prepare phase
			this._extractions = new Queue<int>();

			// The collection of lights to bound with the progress indicator
			this._lights = new List<ImageFrame>();

			// When all the matches are done the game is over
			this._finished = false;
		}

		#endregion

		#region Declarations

		protected List<string> _database;
		/// <summary>
		/// Indices into _database queued by Prepare and taken one per SetNewWord; it holds 25
		/// entries while at most 15 are used.
		/// </summary>
		protected Queue<int> _extractions;

		protected GameState _gameState;
		/// <summary>
		/// Seconds left before Update moves the timed states on; Play ignores it.
		/// </summary>
		protected float _nextEventTime;

		protected float _scale;
		protected int _totalMatches;
		protected int _currMatches;
		protected bool _finished;

		protected ImageFrame _image;
		protected Vector2 _imagePosition;

		protected Button[] _ideograms;
		protected string _currIdeogram;
		protected float _ideogramScale;

		protected List<ImageFrame> _lights;
		/// <summary>
		/// Seconds of blinking left; SetNewWord sets it to 8π/_lightsSpeed, so the cosine in Update
		/// runs through exactly four on/off cycles.
		/// </summary>
		protected float _doLightsCountdown;
		protected float _lightsSpeed;

		protected Vector2[] _effectPosition;

		protected Queue<int> _tempQueue;

		protected bool _testMode;
		protected string _audio;

		#endregion

		#region Methods

		#region Game State

		protected enum GameState
		{
			SetNewWord,
			Play,
			WordComplete,
			EndGame
		}

		#endregion

		public override void LoadControls()
		{
			// We must initialize the set with the ugly string loaded from resource
			this._database = new List<string>();
			// Each entry is a comma-separated record: field 0 is the ideogram text, field 1 the
			// image name, field 2 the audio name, as read by GetNewWord.
			foreach (var dbEntry in Localization.GetResource<string[]>("221_WordsAndImages"))
				this._database.Add(dbEntry);

			this._imagePosition = new Vector2(0, -186);

			this._ideograms = new Button[3];
			for (int i = 0; i < this._ideograms.Length; i++)
			{
				var ideogram = new Button()
				{
					ID = i + "ideogram",
					Text = i.ToString(),
					Tag = i.ToString(),
					IsVisible = false,
					FontScale = this._ideogramScale,
					ImageColor = Microsoft.Xna.Framework.Color.Transparent
				};
				this._ideograms[i] = ideogram;
				this.UI.Controls.Add(ideogram);
			}

			this._image = new ImageFrame()
			{
				ID = "imagetowrite",
				Image = "circle",
				IsVisible = false,
				IsEnabled = false
			};
			this.UI.Controls.Add(this._image);

			for (int i = 0; i < 20; i++)
			{
				ImageFrame light = new ImageFrame()
				{
					ID = i + "light"
				};
				this._lights.Add(light);
				this.UI.Controls.Add(light);
			}

			// Screen spots for the firework particles spawned on each correct match.
			this._effectPosition = new Vector2[4];

			this._effectPosition[0] = new Vector2(-270, 160);
			this._effectPosition[1] = new Vector2(-80, 160);
			this._effectPosition[2] = new Vector2(80, 160);
			this._effectPosition[3] = new Vector2(270, 160);

			base.LoadControls();
		}

		public override void Prepare()
		{
			// We extract X distinct random indices from the set, where X = this._totalMatches + 10
			var extraction = Randomizer.RandomInt(this._database.Count - 1);
			// Needs at least _totalMatches + 10 (25) distinct indices reachable from RandomInt,
			// otherwise the inner while loop cannot find a new one.
			for (int i = 0; i < this._totalMatches + 10; i++)
			{
				// While the new index is contained in the queue we must extract another one
				while (this._extractions.Contains(extraction)) extraction = Randomizer.RandomInt(this._database.Count - 1);

				// The new index is added to the queue
				this._extractions.Enqueue(extraction);
			}

			base.Prepare();
		}

		public override void HandleInput(InputController input)
		{
			base.HandleInput(input);
		}

		public override void Update(GameTime gameTime)
		{
			// Get game time as float seconds
			float gameTimeAsSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

			// Simple countdown used to trigger the next game state change
			this._nextEventTime -= gameTimeAsSeconds;

			// Simple countdown used to handle lights state every time the static content is shown
			this._doLightsCountdown -= gameTimeAsSeconds;

            switch (this._gameState)
            {
                case GameState.SetNewWord:
                {
                    // SetNewWord waits 3 s before enabling Play; the lights (≈4.19 s at speed 6)
                    // keep blinking into Play.
                    if (this._nextEventTime < 0)
                    {
                        this.SetState(GameState.Play);
                    }
                }
                break;
                case GameState.WordComplete:
                {
                    if (this._nextEventTime < 0)
                    {
                        this.SetState(GameState.SetNewWord);
                    }
                }
                break;
                case GameState.EndGame:
                {
                    if (this._nextEventTime < 0)
                    {
                        this._finished = true;
                    }
                }
                break;
            }

			// The lights blink together according to a cosine function
			if (this._doLightsCountdown > 0)
			{
				for (int i = 0; i < this._lights.Count; i++)
				{
					// a = (1 − cos(t·speed))/2 stays in 0..1; e.g. t·speed = π gives a = 1, fully
					// faded, and t·speed = 0 gives 0.
					var a = (float)((-Math.Cos(this._doLightsCountdown * this._lightsSpeed) + 1) / 2);
					this._lights[i].IsVisible = true;
					this._lights[i].Trasparency = a;
				}
			}
			else
			{
				for (int i = 0; i < this._lights.Count; i++)
				{
					this._lights[i].IsVisible = false;
				}
			}

			base.Update(gameTime);
		}

		protected override void LayoutControls()
		{
			// Positions of the lights around the picture
			Vector2[] polars = new Vector2[]
			{
				new Vector2(-130f, -294f),
				new Vector2(-206f, -292f),
				new Vector2(-46f, -292f),
				new Vector2(48f, -292f),
				new Vector2(113f, -293f),
				new Vector2(186f, -293f),
				new Vector2(233f, -305f),
				new Vector2(279f, -261f),
				new Vector2(258f, -195f),
				new Vector2(278f, -144f),
				new Vector2(265f, -88f),
				new Vector2(213f, -78f),
				new Vector2(125f, -84f),
				new Vector2(27f, -88f),
				new Vector2(-67f, -86f),
				new Vector2(-164f, -81f),
				new Vector2(-250f, -80f),
				new Vector2(-277f, -131f),
				new Vector2(-261f, -179f),
				new Vector2(-279f, -257f)
			};

			// Takes as many positions as there are lights, so the 20 lights created in
			// LoadControls need all 20 entries.
			for (int i = 0; i < this._lights.Count; i++)
			{
				this.AnchorControl<ImageFrame>(this._lights[i], "", 0.5f, 0.0f, polars[i].X, polars[i].Y, "circleLight", true, null);
				this._lights[i].ImageColor = Microsoft.Xna.Framework.Color.Yellow;
			}

			this._scale = 0.9425f;
			this.AnchorControl(this._image, this._scale, this._imagePosition.X, this._imagePosition.Y);

			this.MouseDragBegin += RootStage2211_MouseDragBegin;
			this.MouseDragEnd += RootStage2211_MouseDragEnd;

			// Starts the first turn here, after the image and lights are anchored.
			this.SetState(GameState.SetNewWord);

			base.LayoutControls();
		}

		private void SetState(GameState gameState)
		{
			this._gameState = gameState;
			switch (gameState)
			{
				case GameState.SetNewWord:
				{
					this.GetNewWord();
					// With _lightsSpeed 6 this is 8π/6 ≈ 4.19 s.
					this._doLightsCountdown = (float)(Math.PI * 8) / this._lightsSpeed;
					this._nextEventTime = 3f;
				}
				break;
				case GameState.WordComplete:
				{
					this._nextEventTime = 2.8f;

					Audio.Play("221_jingle");

					foreach (var p in this._effectPosition)
					{
						Particles.Spawn(
							"RightMatch",
							"FireworkExplosion2",
							GameUI.ToAbsolute(this.GetRelativeFromAnchor(p.X, p.Y)),
							Vector2.Zero,
							0f,
							0.1f,
							ParticlePosition.Front);
					}
				}
				break;
				case GameState.EndGame:
				{
					this._nextEventTime = 3f;

					Audio.Play("221_vittoria");
				}
				break;
				case GameState.Play:
				{
				}
				break;
			}
		}

		/// <summary>
		/// _finished turns true only in Update, 3 s after EndGame is entered.
		/// </summary>
		protected override GoalStatus CheckGoalStatus()
		{
			return this._finished ? GoalStatus.YouSucceeded : GoalStatus.ContinuePlaying;
		}

		private void GetNewWord()
		{
			// We get the index of a 'random' ideogram in the words set
			var k = this._extractions.Dequeue();

			// Splits the same record three times; the trimmed fields are the answer text, picture
			// and spoken audio.
			this._currIdeogram = this._database[k].Split(',')[0].Trim(' ');
			this._image.Image = this._database[k].Split(',')[1].Trim(' ');
			this._audio = this._database[k].Split(',')[2].Trim(' ');

			this._image.IsVisible = true;

			// We produce 2 random indices different from next's one
			var k1 = (k + Randomizer.RandomInt(1, (this._database.Count / 2) - 1)) % this._database.Count;
			var k2 = (k + Randomizer.RandomInt((this._database.Count / 2), (this._database.Count - 1))) % this._database.Count;

			// We ensure that new indices are different one another and the order will be random
			var z = new int[] { k, k1, k2 }.Shuffle().ToArray();

			// We re-assign canvas ideograms
			var d2 = 222f;

			// x[1] stays 0, so the three buttons sit at −222, 0 and 222 on the same row.
			float[] x = new float[3];
			x[0] = -d2;
			x[2] = d2;

			for (int i = 0; i < 3; i++)
			{
				this._ideograms[i].FontScale = this._ideogramScale;
				this._ideograms[i].Text = this._database[z[i]].Split(',')[0].Trim(' ');
				this._ideograms[i].AdjustSizeByText(this._ideograms[i].FontScale);

				// Only the button holding the correct word gets the "KISSME" marker, which the
				// drop handler compares against Tag.
				this.AnchorControl(this._ideograms[i], z[i] == k ? "KISSME" : "", 1, 0, x[i], 170f, "", true).IsVisible = true;
			}

			this.AnchorControl(this._image, this._scale, this._imagePosition.X, this._imagePosition.Y);

			Audio.Play("221_immagine");
			Audio.Play(this._audio);
		}

		private void RootStage2211_MouseDragBegin(object sender, MouseDragEventArgs e)
		{
			// Drags are ignored for anything but the three ideograms, and during the WordComplete
			// pause.
			if (!this._ideograms.Contains(e.Control) || this._gameState == GameState.WordComplete) return;

			e.Control.FontColor = Microsoft.Xna.Framework.Color.Black;
			e.Cancel = false;

			if (!e.Cancel)
				Audio.Play("221_toccoLettera");
		}

		private void RootStage2211_MouseDragEnd(object sender, MouseDragEventArgs e)
		{
			e.Cancel = true;
			e.Action = MouseDropAction.PushBack;
			var ci = (Button)e.Control;
			// Distance in pixels between the dropped button's centre and the picture's centre.
			var d = (ci.Rectangle.Center - this._image.Rectangle.Center).Length();

			e.Control.FontColor = Microsoft.Xna.Framework.Color.White;
			// A drop counts only when it is within 150 px of the picture and the button carries
			// the correct-answer marker; anything else is pushed back with the wrong-answer sound.
			if (d < 150 && ci.Tag == "KISSME")
			{
				Particles.Spawn(
					"ColorShot0",
					GameUI.ToAbsolute(ci.Rectangle.Center),
					0f);
				e.Action = MouseDropAction.Nothing;
				ci.IsVisible = false;

				// The 15th correct drop goes to EndGame instead of another WordComplete, so no
				// further word is dequeued.
				this._currMatches++;
				if (this._currMatches == this._totalMatches)
				{
					SetState(GameState.EndGame);
				}
				else
				{
					SetState(GameState.WordComplete);
				}
			}
			else
			{
				e.Action = MouseDropAction.PushBack;
				Audio.Play("221_letteraSbagliata");
			}
		}

		#endregion
	}
}
