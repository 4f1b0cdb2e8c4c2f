/*
 * Configures the addition variant of the number-line stage. Initialize sets the background, music,
 * avatar scale, walk frames and movement effect; LoadControls sets colors, image names and every
 * anchor position. LoadControls draws the first numbers through NewOperation before the base
 * LoadControls builds button texts from them. NewOperation writes one sum to choose and one
 * equation with a missing addend.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Core.View;
using Microsoft.Xna.Framework.Input;
using System.Timers;
using GalveVel.Core.Render;
using GalveVel.Kids.Logic;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
	public class Stage21331 : RootStage2133
	{
		#region Constructor

		public Stage21331(GameDirector director) : base(director) 
		{

		}
		#endregion

		#region VSGameStage
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = @"Chapters/Chapter13/Backgrounds/back_21331";
			this.BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
			// Read by the base LayoutControls and Update for the avatar's scale and walk frames.
			_avatarRescale = 1.5f;
			_framesName = new string[] {"213_talpa0", "213_talpa1", "213_talpa2", "213_talpa3", "213_talpa4"};
			_movementEffectName = "DustSmall";
		}

		public override void LoadControls()
		{	
			// Each value here is read by the base LoadControls or LayoutControls, so it must be
			// set before the base call at the end.
			_opColor = new Color(255,30,60); 
			_numberColor = new Color(117,245,34);
			_circleName = "2133_circle";
			_operationName = new string[]{"2133_plus","2133_equals","2133_plus","2133_equals"};
			_operationDock[0] = new Vector2(-335,232);
			_operationDock[1] = new Vector2(-256,234);
			_operationDock[2] = new Vector2(92,238);
			_operationDock[3] = new Vector2(330,234);

			_routeNumberColor = new Color(0, 184, 0);

			_avatarName = "21331_talpa";
			_avatarCurrPos = 0;

			this._dockPositionRoute[0] = new Vector2(-379f, 107f);
			this._dockPositionRoute[1] = new Vector2(-305f, 92f);
			this._dockPositionRoute[2] = new Vector2(-226f, 111f);	
			this._dockPositionRoute[3] = new Vector2(-147f, 107f);
			this._dockPositionRoute[4] = new Vector2(-71, 94);
			this._dockPositionRoute[5] = new Vector2(3, 108);
			this._dockPositionRoute[6] = new Vector2(77f, 130f);
			this._dockPositionRoute[7] = new Vector2(156f, 108f);
			this._dockPositionRoute[8] = new Vector2(229, 94);
			this._dockPositionRoute[9] = new Vector2(304, 92);
			this._dockPositionRoute[10] = new Vector2(380f, 83f);

			// Avatar stand points, one per route button in the same order, since route index i
			// walks to _avatarPos[i].
			this._avatarPos[0] = new Vector2(-381f, 35);
			this._avatarPos[1] = new Vector2(-303, 19);
			this._avatarPos[2] = new Vector2(-225, 33);
			this._avatarPos[3] = new Vector2(-149, 36);
			this._avatarPos[4] = new Vector2(-72, 24);
			this._avatarPos[5] = new Vector2(4, 36);
			this._avatarPos[6] = new Vector2(76f, 58f);
			this._avatarPos[7] = new Vector2(152, 38);
			this._avatarPos[8] = new Vector2(232, 26);
			this._avatarPos[9] = new Vector2(301, 19);
			this._avatarPos[10] = new Vector2(377, 9);

			this._dockPositionOp[0] = new Vector2(-374f,236f);
			this._dockPositionOp[1] = new Vector2(-297f,237f);
			this._dockPositionOp[2] = new Vector2(-202f,232f);
			this._dockPositionOp[3] = new Vector2(-136f,232f);
			this._dockPositionOp[4] = new Vector2(-70f,232f);
			this._dockPositionOp[5] = new Vector2(48f,240f);
			this._dockPositionOp[6] = new Vector2(150f,236f);
			this._dockPositionOp[7] = new Vector2(213f,236f);
			this._dockPositionOp[8] = new Vector2(275f,235f);
			this._dockPositionOp[9] = new Vector2(373f,236f);

			// The numbers must exist before the base builds button texts from _operation.
			this.NewOperation ();

			base.LoadControls();	
		}

		/// <summary>
		/// First equation: operation[0] + operation[1] = ?, with choices at 2–4. The distractors
		/// sum+1 (or sum−3 when sum+1 passes 9), sum−1 and sum−2 are written first, then the slot
		/// returned by RandomInt(2,4) is overwritten with the sum. Example: 3 and 4 give 8, 6, 5,
		/// and with slot 3 the choices read 8, 7, 5.
		/// </summary>
		protected override void NewOperation()
		{
			int firstNum1 = GalveVel.Core.Helpers.Randomizer.RandomInt(2,7);
			int secondNum1 = GalveVel.Core.Helpers.Randomizer.RandomInt(1,9-firstNum1);
			int sum = firstNum1 + secondNum1;

			this._operation [0] = firstNum1;
			this._operation [1] = secondNum1;
			this._operation [2] = (sum+1) > 9 ? sum-3 : sum+1;
			this._operation[3] = sum - 1;
			this._operation[4] = sum - 2;
			this._rightAnswer1 = GalveVel.Core.Helpers.Randomizer.RandomInt(2,4);
			this._operation[this._rightAnswer1] = sum;

			// Second equation: operation[5] + ? = operation[9]. Choices 6–8 start as addend+1,
			// addend+2 and addend−1, and one is replaced by the addend. Example: 2 and 5 give sum
			// 7 and choices 6, 7, 4, which with slot 7 become 6, 5, 4.
			var firstNum2 = GalveVel.Core.Helpers.Randomizer.RandomInt(2,7);
			var secondNum2 = GalveVel.Core.Helpers.Randomizer.RandomInt(1,9-firstNum2);
			var sum1 = firstNum2 + secondNum2;

			this._operation [5] = firstNum2;
			this._operation[9] = sum1;
			this._operation[6] = secondNum2 + 1;
			this._operation [7] = secondNum2 + 2;
			this._operation [8] = secondNum2 - 1;
			this._rightAnswer2 = GalveVel.Core.Helpers.Randomizer.RandomInt(6,8);
			this._operation[this._rightAnswer2] = secondNum2;

		}

		#endregion

	}
}
