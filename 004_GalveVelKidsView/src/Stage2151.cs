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
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Addition stage: the child drags the matching number onto the answer slot. Five candidate
	/// answers are laid out, and only the one tagged as correct is accepted when dropped.
	/// </summary>
	public class RootStage2151
		: RootStage215a
	{	
		public RootStage2151(GameDirector director)
			: base(director)
		{
			// Init default variables

			// Set the radius of items' rectangles
			this._interRad = new float[] { 24.0f, 24.0f, 24.0f };
			// Reduce items' scale factor a little bit
			this._itemsScale = 0.49f;

			// By default the funcionality of this story is Additions...
			this._symbolColor = Color.Red;
			// Set total avaiable levels
			this._totalAvaiableLevels = 10;
		}

        /// <summary>
        /// Drag handlers are attached before base initialisation, so they are already wired when
        /// the base sets up the controls.
        /// </summary>
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
			this.MouseDragBegin += RootStage2151_MouseDragBegin;
			this.MouseDragEnd += RootStage2151_MouseDragEnd;

            base.Initialize(controllingPlayer, settings);
        }

		#region Protected Methods

		protected override void LayoutControls()
		{
			// 
            // Results
            // 
			this.AnchorControl(this._results[0], -292, -241).FontColor = Color.Magenta;
            this.AnchorControl(this._results[1], -123, -241).FontColor = Color.White;
            this.AnchorControl(this._results[2], 42, -241).FontColor = Color.Magenta;
            this.AnchorControl(this._results[3], 204, -241).FontColor = Color.White;
            this.AnchorControl(this._results[4], 360, -241).FontColor = Color.Magenta;

			// 
            // Numbers
            // 
			this.AnchorControl(this._number1, -322, 231);
			this.AnchorControl(this._number2, -70, 231);

			// 
            // Operators
            // 
			this.AnchorControl(this._equal2, "", 0.7f, 0.0f, +067, -29, "2151_ugualeRosso", true);
			this.AnchorControl(this._equal1, "", 0.7f, 0.0f, +067, +229, "2151_ugualeRosso", true);
			this.AnchorControl(this._operator1, "", 0.7f, 0.0f, -201, +230, "2151_somma", true);

			// Calculate the rectangle containers
			base.LayoutControls();
		}

        protected override void SetState(GameState gameState)
        {
			// This stage never shows the difference in the result group. That state is remapped to
			// ShowAnswers, so the base flow jumps straight to the answer buttons.
			gameState = gameState == GameState.ShowDiffInResult ? GameState.ShowAnswers : gameState;
            base.SetState(gameState);
        }

		protected override void SetLevel(int index)
        {
			// Choose two integers in order that the sum is <= 20
            this._operand1 = Randomizer.RandomInt(5, 15);
            // Operand1 is in 5..15 and operand2 starts at 4 with a maximum of 20 - operand1, which
            // keeps the sum at or below 20. For example 15 gives 4..5. If RandomInt excludes its
            // upper bound, 16 and above would leave an empty range, but 15 is the highest shown
            // here.
            this._operand2 = Randomizer.RandomInt(4, 20 - this._operand1);

			// Crreate the result
			this._result = this._operand1 + this._operand2;
			// For a sum the result group shows the answer itself, for example 9 + 6 shows 15
			// items.
			this._resultToShow = this._result;

			// Setup operands number
			this._number1.Text = this._operand1.ToString();
			this._number2.Text = this._operand2.ToString();

			// Prepare and shuffle answers
			this._answers = (new int[] {
				this._result,
				this._result + 1,
				this._result - 1,
				this._result + 2,
				this._result - 2
			}).Shuffle().ToArray();

			// Distractors are result ±1 and ±2, so every value is distinct and only one button
			// carries the correct tag. The smallest sum is 5 + 4 = 9, so no answer goes below 7.
			int i;
			Button result;
			for (i = 0; i < this._answers.Length; i++)
			{
				result = this._results[i];
				result.Text = this._answers[i].ToString();
				// Buttons start hidden. The base state machine is expected to reveal them when it
				// reaches ShowAnswers.
				result.IsVisible = false;
                result.AdjustSizeByText();
				// Correctness is read back from this tag in MouseDragEnd, so the text must stay
				// identical in both places.
				result.Tag = this._answers[i] == this._result ? "IAmTheCorrectAnswer" : "";
			}

			// Background Image, items, operator positions
			switch (index)
			{
				// Cases that don't set _itemsScale or _interRad keep whatever the previous level
				// or the constructor left. Cases 0 and 1 overwrite the scale and cases 3, 4, 6, 7
				// and 9 enlarge the radius, so the order in which levels are played changes cases
				// 2, 5 and 8. Likewise _itemAngle is set only in case 0 and then persists.
				case 0:
					// Setup background image
					this._backgroundImage = "back_21511";
					// Setup items angle
					this._itemAngle = (float)Math.PI / -6.0f;
					// Setup items Scale
					this._itemsScale = 0.42f;

					// Setup sprites
					this._operandSpriteName = "21511_melanzana";

					// Setup container positions
					this._containerPos = new Vector2[]
					{
						new Vector2(-300, -27), // Left group container position
						new Vector2(-95, -32), // Right group container position	
						new Vector2(274, -29), // Result group container position
					};

					break;

				case 1:
					// Setup background image
					this._backgroundImage = "back_21512";
					// Setup items Scale
					this._itemsScale = 0.49f;

					// Setup sprites
					this._operandSpriteName = "21512_carota";

					// Setup container positions
					this._containerPos = new Vector2[]
					{
						new Vector2(-300, -27), // Left group container position
						new Vector2(-95, -32), // Right group container position	
						new Vector2(274, -29), // Result group container position
					};

					break;

				case 2:
					// Setup background image
					this._backgroundImage = "back_21513";

					// Setup sprites
					this._operandSpriteName = "21513_cetriolo";

					// Setup container positions
					this._containerPos = new Vector2[]
					{
						new Vector2(-300, -27), // Left group container position
						new Vector2(-95, -32), // Right group container position	
						new Vector2(274, -29), // Result group container position
					};

					break;

				case 3:
					// Setup background image
					this._backgroundImage = "back_21514";
					// Setup items Scale
					this._itemsScale = 0.56f;
					// Set the radius of items' rectangles
                    this._interRad = new float[] { 28.0f, 28.0f, 28.0f };

					// Setup sprites
					this._operandSpriteName = "21514_costa";

					// Setup container positions
					this._containerPos = new Vector2[]
					{
						new Vector2(-300, -27), // Left group container position
						new Vector2(-95, -32), // Right group container position	
						new Vector2(274, -29), // Result group container position
					};

					break;

				case 4:
					// Setup background image
					this._backgroundImage = "back_21515";
					// Setup items Scale
					this._itemsScale = 0.455f;
					// Set the radius of items' rectangles
                    this._interRad = new float[] { 28.0f, 28.0f, 28.0f };

					// Setup sprites
					this._operandSpriteName = "21515_pomodoro";

					// Setup container positions
					this._containerPos = new Vector2[]
					{
						new Vector2(-300, -27), // Left group container position
						new Vector2(-95, -32), // Right group container position	
						new Vector2(274, -29), // Result group container position
					};

					break;

				case 5:
					// Setup background image
					this._backgroundImage = "back_21516";

					// Setup sprites
					this._operandSpriteName = "21516_piselli";

					// Setup container positions
					this._containerPos = new Vector2[]
					{
						new Vector2(-300, -27), // Left group container position
						new Vector2(-95, -32), // Right group container position	
						new Vector2(274, -29), // Result group container position
					};

					break;

				case 6:
					// Setup background image
					this._backgroundImage = "back_21517";
					// Setup items Scale
					this._itemsScale = 0.455f;
					// Set the radius of items' rectangles
                    this._interRad = new float[] { 28.0f, 28.0f, 28.0f };

					// Setup sprites
					this._operandSpriteName = "21517_verza";

					// Setup container positions
					this._containerPos = new Vector2[]
					{
						new Vector2(-300, -27), // Left group container position
						new Vector2(-95, -32), // Right group container position	
						new Vector2(274, -29), // Result group container position
					};

					break;

				case 7:
					// Setup background image
					this._backgroundImage = "back_21518";
					// Setup items Scale
					this._itemsScale = 0.525f;
					// Set the radius of items' rectangles
                    this._interRad = new float[] { 28.0f, 28.0f, 28.0f };

					// Setup sprites
					this._operandSpriteName = "21518_peperone";

					// Setup container positions
					this._containerPos = new Vector2[]
					{
						new Vector2(-300, -27), // Left group container position
						new Vector2(-95, -32), // Right group container position	
						new Vector2(274, -29), // Result group container position
					};

					break;

				case 8:
					// Setup background image
					this._backgroundImage = "back_21519";

					// Setup sprites
					this._operandSpriteName = "21519_lattuga";

					// Setup container positions
					this._containerPos = new Vector2[]
					{
						new Vector2(-300, -27), // Left group container position
						new Vector2(-95, -32), // Right group container position	
						new Vector2(274, -29), // Result group container position
					};

					break;

				case 9:
					// Setup background image
					this._backgroundImage = "back_2151A";
					// Setup items Scale
					this._itemsScale = 0.56f;
					// Set the radius of items' rectangles
                    this._interRad = new float[] { 28.0f, 28.0f, 28.0f };

					// Setup sprites
					this._operandSpriteName = "215110_cipolla";

					// Setup container positions
					this._containerPos = new Vector2[]
					{
						new Vector2(-300, -27), // Left group container position
						new Vector2(-95, -32), // Right group container position	
						new Vector2(274, -29), // Result group container position
					};

					break;
			}

			// Any index outside 0..9 leaves _containerPos from an earlier call. With no earlier
			// level it is not set here at all.
			this.ArrangeGroup(this._containerPos[2], new Vector2(2.0f, 2.0f) * 70.0f, this._resultItems, this._itemsScale, this._interRad[0], this._operandSpriteName);
			this.ArrangeGroup(this._containerPos[0], new Vector2(0.8f, 2.0f) * 70.0f, this._leftItems, this._itemsScale, this._interRad[1], this._operandSpriteName);
            this.ArrangeGroup(this._containerPos[1], new Vector2(0.8f, 2.0f) * 70.0f, this._rightItems, this._itemsScale, this._interRad[2], this._operandSpriteName);
		}

		#endregion

		#region Control Events

		void RootStage2151_MouseDragBegin(object sender, MouseDragEventArgs e)
		{
			Button result = e.Control as Button;
			if (result == null || !this._results.Contains(result))
				return;

			// Once the right answer has been placed, further drags are refused, so the placed
			// number stays where it is.
			e.Cancel = this._gameState == GameState.CorrectAnswer;

			// Play sound
			if (!e.Cancel)
			{
				Audio.Play("215_scelgoNumero");
				Particles.Spawn("ChooseNumber", "Stars2", new Vector2(
				   result.Rectangle.Center.X.ToAbsolute(),
				   result.Rectangle.Center.Y.ToAbsolute()));
			}
		}

		void RootStage2151_MouseDragEnd(object sender, MouseDragEventArgs e)
		{
			// By default the drop is rejected and the button snaps back. Only a drop that lands
			// near the slot overrides this.
			e.Cancel = true;
			e.Action = Kids.UI.MouseDropAction.Reposition;

			// The check uses the correct button's position, not the dragged one. A wrong button
			// dropped on the slot still plays the failure sound, because the correct button stays
			// far away.
			Button correctResult = this._results.FirstOrDefault(b => b.Tag == "IAmTheCorrectAnswer");

			if (correctResult != null)
			{
				float distance = (this.GetRelativeFromAnchor(282, 235) - correctResult.Rectangle.Center).Length();

				// The drop is accepted within 100 units of the answer slot at anchor (282, 235).
				// The button is then re-anchored exactly onto the slot.
				if (distance < 100.0f)
				{
					e.Cancel = false;
					e.Action = Kids.UI.MouseDropAction.Nothing;

					this.AnchorControl(correctResult, 282, 235);
					Particles.Spawn("CorrectAnswer", "Stars3", correctResult.Rectangle.Center.ToAbsolute());
					Audio.Play("215_vittoria");
					this.SetState(GameState.CorrectAnswer);
					return;
				}
			}

			Audio.Play("215_sbagliato");
		}

		#endregion
	}

	/// <summary>
	/// Concrete first addition stage. Its only change is the background and music.
	/// </summary>
	public class Stage21511
		: RootStage2151
	{
		public Stage21511(GameDirector director)
			: base(director)
		{
		}

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
			this.BackgroundImage = "Chapters/Chapter15/Backgrounds/?";
			this.BackgroundMusic = "main_theme";

            base.Initialize(controllingPlayer, settings);
        }
	}
}
