using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;

using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.IO;
using GalveVel.Core.View;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Subtraction stage: a bird flies in and the child taps one of three answer buttons. A wrong
	/// answer is turned red and disabled, so it cannot be picked again.
	/// </summary>
	public class RootStage2152
		: RootStage215a
	{
		#region Protected Variables

		protected string _birdSpriteName;
		protected string _seedSpriteName;
		protected Vector2 _seedAnchorPosition;

		protected float _nextBirdRotationTime;

		protected ImageFrame _bird;

		protected Vector2 _operand1Area;
		protected Vector2 _operand2Area;
		protected Vector2 _resultArea;

		#endregion

		public RootStage2152(GameDirector director)
			: base(director)
		{
			this._totalAvaiableLevels = 10;
			this._itemsScale = 0.49f;

			// Init default variables
			this._nextBirdRotationTime = 5.0f;

			// Areas are sized in 70-unit steps, for example 1.8 × 70 = 126 wide by 140 high.
			// Levels 5 and 9 replace operand1 and result areas with fixed sizes, and those values
			// persist into later levels.
			this._operand1Area = new Vector2(1.8f, 2.0f) * 70;
			this._operand2Area = new Vector2(0.8f, 2.0f) * 70;
			this._resultArea = new Vector2(2.0f, 2.0f) * 70;

			// Per group radius in the order left, right, result. Levels 3, 5 and 9 replace it, and
			// the new values carry over to levels played after them.
			this._interRad = new float[] { 35.0f, 25.0f, 37.5f };
			this._containerPos = new Vector2[]
			{
				new Vector2(-298, -58), // Left group container position
				new Vector2(-4, -36), // Right group container position	
				new Vector2(316, -58), // Result group container position
			};

            this._symbolColor = Color.Blue;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";

            base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Bird and seed are added before base.LoadControls, so the base and its children can still
		/// adjust them afterwards.
		/// </summary>
		public override void LoadControls()
		{
            // Init ui controls
            this._bird = new ImageFrame();
			this._bird.ID = "Bird";
			this.UI.Controls.Add(this._bird);

            this._peel = new ImageFrame();
			this._peel.ID = "Seed";
			this.UI.Controls.Add(this._peel);


			// IMPORTANT: why base.LoadControls() is at the end of this method?
			// In this way we give possibility to child classes to have the last word about load required items
			// For example, child classes can change anchor points, etc... 
			base.LoadControls();
		}

		public override void Update(GameTime gameTime)
		{
			// The bird flips after a countdown, the first after 5 s and then at random intervals
			// of 0.8..3 s, so it looks around at irregular moments.
			this._nextBirdRotationTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
			if (this._nextBirdRotationTime < 0.0f)
			{
				this._nextBirdRotationTime = Randomizer.RandomFloat(0.8f, 3.0f);
				this._bird.IsFlipped = !this._bird.IsFlipped;
			}

			base.Update(gameTime);
		}

		#region Protected Methods

		protected override void SetLevel(int index)
        {
			// Choose two integers in order that the difference is > 0
			this._operand1 = Randomizer.RandomInt(5, 20);
			// Operand2 ranges from 1 to operand1 - 1, so the difference is never zero. The
			// smallest minuend is 5, which keeps that range non-empty.
			this._operand2 = Randomizer.RandomInt(1, this._operand1 - 1);

			// Crreate the result
			this._result = this._operand1 - this._operand2;
			// The result group shows the minuend, for example 12 - 5 shows 12 items. The base
			// presumably removes the subtracted ones as defined by _subMode.
			this._resultToShow = this._operand1;

			// Setup operands number
			this._number1.Text = this._operand1.ToString();
			this._number2.Text = this._operand2.ToString();

			// Prepare and shuffle answers
			this._answers = (new int[] {
				this._result,
				this._result + 1,
				this._result - 1
			}).Shuffle().ToArray();

			int i;
			for (i = 0; i < 3; i++)
			{
				this._results[i].Text = this._answers[i].ToString();
                this._results[i].AdjustSizeByText();
				this._results[i].Tag = this._answers[i] == this._result ? "IAmTheCorrectAnswer" : "";
			    // Re-enables and whitens the buttons, because a wrong tap or a win in the previous
			    // level left them disabled or red.
			    this._results[i].IsEnabled = true;
                this._results[i].FontColor = Color.White;
			}

			// Setup first seeds label 
			this._operandDiffSpriteName= "";

			// Setup second seeds label 
			this._resultSpriteName = "";
			// Only the tilted fruit levels (5 and 9) set an angle.
			this._itemAngle = 0;

			// Background Image, items, operator positions
			switch (index)
			{
				// Levels 0 and 1 don't set _seedSpriteName, so the seed from an earlier Peel level
				// is still drawn if one was played before. Levels 7 and 8 leave _resultSpriteName
				// empty.
				case 0:
					// Setup items Scale
					this._itemsScale = 0.525f;
					// Setup the subtraction type
					this._subMode = SubstractionMode.FallGround;

					// Setup background image
					this._backgroundImage = "back_21521";

					// Setup sprites
					this._operandSpriteName = "21521_mela";
					this._resultSpriteName = "21521_mela2";
					this._birdSpriteName = "21521_uccello";

					// Setup background image
					this._backgroundImage = "back_21521";

					break;

				case 1:
					// Setup items Scale
					this._itemsScale = 0.595f;
					// Setup the subtraction type
					this._subMode = SubstractionMode.FallGround;

					// Setup background image
					this._backgroundImage = "back_21522";

					// Setup sprites
					this._operandSpriteName = "21522_pera";
					this._resultSpriteName = "21522_pera2";
					this._birdSpriteName = "21522_uccello";

					// Setup background image
					this._backgroundImage = "back_21522";

					break;

				case 2:
					// Setup items Scale
					this._itemsScale = 0.56f;
					// Setup the subtraction type
					this._subMode = SubstractionMode.Peel;

					// Setup background image
					this._backgroundImage = "back_21523";

					// Setup sprites
					this._operandSpriteName = "21523_banana";
					this._resultSpriteName = "21523_banana";
					this._birdSpriteName = "21523_uccello";
					this._seedSpriteName = "21523_bucce";

					this._seedAnchorPosition = new Vector2(290, 125);

					// Setup background image
					this._backgroundImage = "back_21523";

					break;

				case 3:
					// Setup items container radius
					this._interRad = new float[] { 32.5f, 22.0f, 32.5f };

					// Setup background image
					this._backgroundImage = "back_21521";
					// Setup the subtraction type
					this._subMode = SubstractionMode.Peel;
					// Setup items Scale
					this._itemsScale = 0.56f;

					// Setup sprites
					this._operandSpriteName = "21524_ciliegia";
					this._resultSpriteName = "21524_ciliegia";
					this._birdSpriteName = "21524_uccello";
					this._seedSpriteName = "21524_seme";

					this._seedAnchorPosition = new Vector2(310, 107);

					break;

				case 4:
					// Setup background image
					this._backgroundImage = "back_21521";
					// Setup the subtraction type
					this._subMode = SubstractionMode.Peel;
					// Setup items Scale
					this._itemsScale = 0.56f;

					// Setup sprites
					this._operandSpriteName = "21525_albicocca";
					this._resultSpriteName = "21525_albicocca";
					this._birdSpriteName = "21525_uccello";
					this._seedSpriteName = "21525_semi";

					this._seedAnchorPosition = new Vector2(286, 118);

					break;

				case 5:
					// Setup background image
					this._backgroundImage = "back_21526";
					// Setup items angle
					this._itemAngle = (float)Math.PI / -10.0f;
					// Setup items Scale
					this._itemsScale = 0.56f;
					// Setup items container radius
					this._interRad = new float[] { 45.0f, 26.0f, 45.0f };
					// Setup the subtraction type
					this._subMode = SubstractionMode.FruitGround;

					// Setup sprites
					this._operandSpriteName = "21526_ananas";
					this._operandDiffSpriteName = "21526_ananas2";
					this._resultSpriteName = "21526_ananas";
					this._birdSpriteName = "21526_uccello";

					// Setup operand area
					this._operand1Area = new Vector2(100, 250);
					this._resultArea = new Vector2(100, 250);

					// Setup container positions
					this._containerPos = new Vector2[]
					{
						new Vector2(-280, -30), // Left group container position
						new Vector2(-4, -36), // Right group container position	
						new Vector2(270, -30), // Result group container position
					};

					break;

				case 6:
					// Setup background image
					this._backgroundImage = "back_21521";
					// Setup the subtraction type
					this._subMode = SubstractionMode.Peel;
					// Setup items Scale
					this._itemsScale = 0.56f;

					// Setup sprites
					this._operandSpriteName = "21527_noce";
					this._resultSpriteName = "21527_noce";
					this._birdSpriteName = "21527_uccello";
					this._seedSpriteName = "21527_noce2";

					this._seedAnchorPosition = new Vector2(309, 125);

					break;

				case 7:
					// Setup background image
					this._backgroundImage = "back_21528";
					// Setup items Scale
					this._itemsScale = 0.56f;
					// Setup the subtraction type
					this._subMode = SubstractionMode.Peel;

					// Setup sprites
					this._operandSpriteName = "21528_arancia";
					this._birdSpriteName = "21528_uccello";
					this._seedSpriteName = "21528_arancia2";

					this._seedAnchorPosition = new Vector2(282, 118);

					break;

				case 8:
					// Setup background image
					this._backgroundImage = "back_21529";
					// Setup items Scale
					this._itemsScale = 0.56f;
					// Setup the subtraction type
					this._subMode = SubstractionMode.Peel;

					// Setup sprites
					this._operandSpriteName = "21529_limone";
					this._birdSpriteName = "21529_uccello";
					this._seedSpriteName = "21529_limone2";

					this._seedAnchorPosition = new Vector2(309, 125);

					break;

				case 9:
					// Setup background image
					this._backgroundImage = "back_2152A";
					// Setup items angle
					this._itemAngle = (float)Math.PI / -10.0f;
					// Setup items Scale
					this._itemsScale = 0.56f;
					// Setup items container radius
					this._interRad = new float[] { 50.0f, 26.0f, 50.0f };
					// Setup the subtraction type
					this._subMode = SubstractionMode.FruitGround;

					// Setup sprites
					this._operandSpriteName = "215210_fragola3";
					this._operandDiffSpriteName = "215210_fragola";
					this._resultSpriteName = "215210_fragola3";
					this._birdSpriteName = "215210_uccello";

					// Setup operand area
					this._operand1Area = new Vector2(110, 250);
					this._resultArea = new Vector2(110, 250);

					// Setup container positions
					this._containerPos = new Vector2[]
					{
						new Vector2(-270, -40), // Left group container position
						new Vector2(-4, -36), // Right group container position	
						new Vector2(270, -40), // Result group container position
					};

					break;
			}
		}

		protected override void LayoutControls()
		{
            // 
            // Bird
            // 
			this.AnchorControl(this._bird, "", 0.95f, 0.0f, -400, -400, this._birdSpriteName, true);
			// The bird enters from off-screen at (-400, -400) and moves to its perch. It is
			// brought to the front so the fruit doesn't cover it.
			this.Actions.AddAction(new ActionDescriptor()
				{
					Widget = this._bird,
					MovementSpeed = 0.08f,
					Criteria = ActionCriteria.Translation,
					Effect = ActionEffect.ExponentialVelocity,
					Destination = this.GetRelativeFromAnchor(-12, -170),
					BringToFront = true
				});
			Audio.Play("215_entraUccello");

            // 
            // Seed
            // 
            if (!String.IsNullOrEmpty(this._seedSpriteName))
            {
                // The seed is loaded hidden. Presumably the Peel subtraction reveals it later.
                this.AnchorControl(this._peel, "", 0.67f, 0.0f, this._seedAnchorPosition.X, this._seedAnchorPosition.Y, this._seedSpriteName, true, (e) =>
                    {
                        e.IsVisible = false;
                    });
            }

            // 
            // Results
            // 
			this.AnchorControl(this._results[0], 193, 205);
            this.AnchorControl(this._results[1], 284, 205);
            this.AnchorControl(this._results[2], 375, 205);

            // 
            // Operators
            // 
            this.AnchorControl(this._operator2, "", 0.6f, 0.0f,-126, -035, "2152_meno", true);
            this.AnchorControl(this._operator1, "", 0.6f, 0.0f,-126, 207, "2152_meno", true);
            this.AnchorControl(this._equal1, "", 0.6f, 0.0f, 105, -035, "2152_uguale", true);
            this.AnchorControl(this._equal2, "", 0.6f, 0.0f, 105, 207, "2152_uguale", true);

			// 
            // Numbers
            // 
			this.AnchorControl(this._number1, -305, 205);
			this.AnchorControl(this._number2, -15, 205);

			//Operands numbers and sprite name
			this.ArrangeGroup(this._containerPos[0], this._operand1Area, this._leftItems, this._itemsScale, this._interRad[0],this._operandSpriteName);
			// Subtracted items use the distinct diff sprite when one is set, for example the
			// second pineapple in level 5, and otherwise fall back to the operand sprite.
			this.ArrangeGroup(this._containerPos[1], this._operand2Area, this._rightItems, this._itemsScale, this._interRad[1], !String.IsNullOrEmpty(this._operandDiffSpriteName) ? this._operandDiffSpriteName : this._operandSpriteName);
            this.ArrangeGroup(this._containerPos[2], this._resultArea, this._resultItems, this._itemsScale, this._interRad[2],this._operandSpriteName);

			base.LayoutControls();
		}

		#endregion

        #region Public Methods

		/// <summary>
		/// Handlers are attached once, in Prepare, and reused across levels. Click decides
		/// correctness, while Pressed and Released only give colour feedback.
		/// </summary>
		public override void Prepare()
        {
			this._results[0].Click += this.Result_Click;
			this._results[1].Click += this.Result_Click;
			this._results[2].Click += this.Result_Click;

            this._results[0].Pressed += this.Result_Pressed;
			this._results[1].Pressed += this.Result_Pressed;
			this._results[2].Pressed += this.Result_Pressed;

            this._results[0].Released += this.Result_Released;
			this._results[1].Released += this.Result_Released;
			this._results[2].Released += this.Result_Released;

            base.Prepare();
        }

        #endregion

		#region Control Events

		void Result_Click(object sender, EventArgs e)
		{
			Button result = sender as Button;
			if (result == null)
				return;

			if (result.Tag == "IAmTheCorrectAnswer")
			{
				// Every button is disabled after a correct answer, so no further taps can change
				// state or play sounds.
				foreach (var r in this._results)
					r.IsEnabled = false;

				Particles.Spawn("CorrectAnswer", "Stars3", result.Rectangle.Center.ToAbsolute());
				this.SetState(GameState.CorrectAnswer);
				Audio.Play("215_vittoria");
			}
			else
			{
			    // The wrong button stays red and disabled until SetLevel resets it. A Released
			    // event that arrives after this click would turn it back to white.
			    result.FontColor = Color.Red;
				result.IsEnabled = false;
				Audio.Play("215_sbagliato");
			}
		}

		void Result_Released(object sender, EventArgs e)
		{
			Button result = sender as Button;
			if (result == null)
				return;

            result.FontColor = Color.White;
		}

		void Result_Pressed(object sender, EventArgs e)
		{
			Button result = sender as Button;
			if (result == null)
				return;

            result.FontColor = Color.Black;
		}

        #endregion
	}

	public class Stage21521
		: RootStage2152
	{
		public Stage21521(GameDirector director)
			: base(director)
		{
			this.BackgroundImage = "Chapters/Chapter15/Backgrounds/?";
		}
	}
}
