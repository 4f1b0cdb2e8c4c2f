/*
 * Configures the subtraction variant of the number-line stage. Initialize sets the background,
 * music, avatar scale, walk frames and movement effect; LoadControls sets colors, route tint,
 * image names and every anchor position. LoadControls draws the first numbers through NewOperation
 * before the base LoadControls turns them into button texts. NewOperation writes one difference to
 * choose and one equation with a missing subtrahend.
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
	public class Stage21332 : RootStage2133
	{
		#region Constructor

		public Stage21332(GameDirector director) : base(director) 
		{

		}
		#endregion

		#region VSGameStage
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = @"Chapters/Chapter13/Backgrounds/back_21332";
			this.BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
			// Read by the base LayoutControls and Update for the avatar's scale and walk frames.
			_avatarRescale = 1.2f;
			_framesName = new string[] {"213_formica0", "213_formica1", "213_formica2", "213_formica3", "213_formica4", "213_formica5"};
			_movementEffectName = "DustSmall";

		}

		public override void LoadControls()
		{
			_opColor = new Color(255,119,255);
			_numberColor = Color.White;
			// Overrides the white default tint that LayoutControls applies to every route button.
			_routeColor = new Color(239,228,176);
			_circleName = "2133_circle";
			_operationName = new string[]{"2133_minus","2133_equals","2133_minus","2133_equals"};
			_operationDock[0] = new Vector2(-350,185);
			_operationDock[1] = new Vector2(-266,188);
			_operationDock[2] = new Vector2(83,188);
			_operationDock[3] = new Vector2(321,188);
			
			_routeNumberColor = new Color(255, 93, 0);
			
			_avatarName = "21332_formica";
			_avatarCurrPos = 0;
			
			this._dockPositionRoute[0] = new Vector2(-379f, 37f);
			this._dockPositionRoute[1] = new Vector2(-295f, 47f);
			this._dockPositionRoute[2] = new Vector2(-206f, 62f);	
			this._dockPositionRoute[3] = new Vector2(-124f, 53f);
			this._dockPositionRoute[4] = new Vector2(-45, 48);
			this._dockPositionRoute[5] = new Vector2(31, 44);
			this._dockPositionRoute[6] = new Vector2(103f, 46f);
			this._dockPositionRoute[7] = new Vector2(168f, 46f);
			this._dockPositionRoute[8] = new Vector2(244, 49);
			this._dockPositionRoute[9] = new Vector2(320, 44);
			this._dockPositionRoute[10] = new Vector2(386f, 40f);
			
			// Avatar stand points, index-matched to the route buttons; the avatar starts at index
			// 0.
			this._avatarPos[0] = new Vector2(-355, -29);
			this._avatarPos[1] = new Vector2(-296, -21);
			this._avatarPos[2] = new Vector2(-212, -11);
			this._avatarPos[3] = new Vector2(-131, -16);
			this._avatarPos[4] = new Vector2(-51, -19);
			this._avatarPos[5] = new Vector2(27, -23);
			this._avatarPos[6] = new Vector2(97f, -24f);
			this._avatarPos[7] = new Vector2(164, -21);
			this._avatarPos[8] = new Vector2(243, -20);
			this._avatarPos[9] = new Vector2(309, -21);
			this._avatarPos[10] = new Vector2(356, -25);
			
			this._dockPositionOp[0] = new Vector2(-387f,189f);
			this._dockPositionOp[1] = new Vector2(-309f,188f);
			this._dockPositionOp[2] = new Vector2(-208f,188f);
			this._dockPositionOp[3] = new Vector2(-146f,188f);
			this._dockPositionOp[4] = new Vector2(-83f,188f);
			this._dockPositionOp[5] = new Vector2(40f,192f);
			this._dockPositionOp[6] = new Vector2(140f,188f);
			this._dockPositionOp[7] = new Vector2(201f,188f);
			this._dockPositionOp[8] = new Vector2(265f,188f);
			this._dockPositionOp[9] = new Vector2(364f,191f);

			// The numbers must exist before the base builds button texts from _operation.
			this.NewOperation ();

			base.LoadControls();	
		}
		
		/// <summary>
		/// First equation: operation[0] − operation[1] = ?. Capping secondNum1 at firstNum1−1 keeps
		/// the difference positive. The distractors diff+2 (or diff−2 when diff+2 passes 9), diff+1
		/// and diff−1 fill slots 2–4 before the slot from RandomInt(2,4) gets the difference.
		/// Example: 7 − 3 gives 6, 5, 3, and slot 4 makes them 6, 5, 4.
		/// </summary>
		protected override void NewOperation()
		{
			int firstNum1 = GalveVel.Core.Helpers.Randomizer.RandomInt(2,9);
			int secondNum1 = GalveVel.Core.Helpers.Randomizer.RandomInt(1,firstNum1-1);
			int sottra = firstNum1 - secondNum1;
			
			this._operation [0] = firstNum1;
			this._operation [1] = secondNum1;
			this._operation [2] = (sottra+2) > 9 ? sottra-2 : sottra+2;
			this._operation[3] = sottra+1;
			this._operation[4] = sottra-1;
			this._rightAnswer1 = GalveVel.Core.Helpers.Randomizer.RandomInt(2,4);
			this._operation[this._rightAnswer1] = sottra;
			
			// Second equation: operation[5] − ? = operation[9], and the avatar later walks to
			// operation[9]. Choices 6–8 start as subtrahend−1, subtrahend+1 and subtrahend+2 (or
			// −2 when +2 passes 9) before one becomes the subtrahend. Example: 8 − 2 = 6 gives 1,
			// 3, 4, and slot 6 makes them 2, 3, 4.
			var firstNum2 = GalveVel.Core.Helpers.Randomizer.RandomInt(2,9);
			var secondNum2 = GalveVel.Core.Helpers.Randomizer.RandomInt(1,firstNum2-1);
			var sottra1 = firstNum2 - secondNum2;
			
			this._operation [5] = firstNum2;
			this._operation[9] = sottra1;
			this._operation[6] = secondNum2 - 1;
			this._operation [7] = secondNum2 + 1;
			this._operation [8] = (secondNum2+2) > 9 ? secondNum2-2 : secondNum2+2;
			this._rightAnswer2 = GalveVel.Core.Helpers.Randomizer.RandomInt(6,8);
			this._operation[this._rightAnswer2] = secondNum2;

		}
		#endregion
	}
}
