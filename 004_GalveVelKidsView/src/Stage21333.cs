/*
 * Configures a RootStage2133 stage with its background, music, frame names, colors and screen
 * positions. It then fills _operation with two problems. The first is r + b = res, with res placed
 * among three close values in slots P3 to P5. The second is num - r2 = res2, with r2 placed among
 * three close values in slots P7 to P9. LoadControls fills every position table and calls
 * NewOperation before base.LoadControls runs.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
    public class Stage21333 : RootStage2133
    {
        public Stage21333(GameDirector director)
            : base(director)
        {

        }

        #region Game Overrides

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            //Bakcgorund details
            this.BackgroundImage = "Chapters/Chapter13/Backgrounds/back_21333";

            //Music details
            this.BackgroundMusic = "main_theme";

            // The frame names and effect name below are assigned only after base.Initialize has
            // returned.
            base.Initialize(controllingPlayer, settings);

            //frames name
            _framesName = new string[5]
            {
                "213_rana0",
                "213_rana1",
                "213_rana2",
                "213_rana3",
                "213_rana4"
            };

            _movementEffectName = "BubblesBig";

        }

        public override void LoadControls()
        {
            _opColor = new Color(0, 104, 255);
            _numberColor = new Color(207, 0, 176);
            _circleName = "2133_circle";
            _operationName = new string[4]
            {
                "2133_plus",
                "2133_equals",
                "2133_minus",
                "2133_equals"
            };

            //dock position
            _operationDock[(int)eOpPosition.P1] = new Vector2(-350, 187);
            _operationDock[(int)eOpPosition.P2] = new Vector2(-270, 187);
            _operationDock[(int)eOpPosition.P3] = new Vector2(84, 184f);
            _operationDock[(int)eOpPosition.P4] = new Vector2(327, 187);

            //Avatar
            _routeNumberColor = new Color(255, 93, 255);
            _avatarName = "21333_rana";

            // The avatar starts at index 0 of the eleven-entry route and anchor tables that
            // follow.
            _avatarCurrPos = 0;

            //Avatar path
            _dockPositionRoute[0] = new Vector2(-379, 35);
            _dockPositionRoute[1] = new Vector2(-295f, 65f);
            _dockPositionRoute[2] = new Vector2(-198f, 10f);
            _dockPositionRoute[3] = new Vector2(-137f, -54f);
            _dockPositionRoute[4] = new Vector2(-60f, -98f);
            _dockPositionRoute[5] = new Vector2(16f, -77f);
            _dockPositionRoute[6] = new Vector2(95, -17);
            _dockPositionRoute[7] = new Vector2(165, 45);
            _dockPositionRoute[8] = new Vector2(259, 90);
            _dockPositionRoute[9] = new Vector2(330f, 23f);
            _dockPositionRoute[10] = new Vector2(385f, -47f);

            //Avatar anchor
            _avatarPos[0] = new Vector2(-372, -81);
            _avatarPos[1] = new Vector2(-289, -34);
            _avatarPos[2] = new Vector2(-228, -89);
            _avatarPos[3] = new Vector2(-161, -153);
            _avatarPos[4] = new Vector2(-73, -206);
            _avatarPos[5] = new Vector2(37, -177);
            _avatarPos[6] = new Vector2(110, -125);
            _avatarPos[7] = new Vector2(176, -55);
            _avatarPos[8] = new Vector2(253, -15);
            _avatarPos[9] = new Vector2(320, -75);
            _avatarPos[10] = new Vector2(365, -161);

            _dockPositionOp[0] = new Vector2(-392, 186);
            _dockPositionOp[1] = new Vector2(-312, 190);
            _dockPositionOp[2] = new Vector2(-215, 188);
            _dockPositionOp[3] = new Vector2(-150, 188);
            _dockPositionOp[4] = new Vector2(-87, 188);
            _dockPositionOp[5] = new Vector2(44, 188);
            _dockPositionOp[6] = new Vector2(142, 188);
            _dockPositionOp[7] = new Vector2(206, 188);
            _dockPositionOp[8] = new Vector2(270, 188);
            _dockPositionOp[9] = new Vector2(373, 190);

            //Call to NewOperation
            NewOperation();

            base.LoadControls();
        }
        #endregion

        #region Private Methods

        protected override void NewOperation()
        {
            //Get new operation
            int r = Randomizer.RandomInt(2, 7);
            int b = Randomizer.RandomInt(1, 9 - r);
            int res = r + b;

            _operation[(int)eOpPosition.P1] = r;//op1
            _operation[(int)eOpPosition.P2] = b;//op2
            // P3 to P5 first get near misses: res + 1 (res - 3 if that passes 9), res - 1 and res
            // - 2. One randomly chosen slot is then overwritten with res. Example: r = 4 and b = 3
            // give res 7 and slots 8, 6, 5; if P4 is chosen they read 8, 7, 5.
            _operation[(int)eOpPosition.P3] = res + 1 > 9 ? res - 3 : res + 1;//right
            _operation[(int)eOpPosition.P4] = res - 1;//right
            _operation[(int)eOpPosition.P5] = res - 2;//right
            _rightAnswer1 = Randomizer.RandomInt((int)eOpPosition.P3, (int)eOpPosition.P5);
            _operation[(int)_rightAnswer1] = res;//result

            //Get new operation 2
            int num = Randomizer.RandomInt(2, 9);
            int r2 = Randomizer.RandomInt(1, num - 1);
            int res2 = num - r2;

            _operation[(int)eOpPosition.P6] = num;//op1
            _operation[(int)eOpPosition.P10] = res2;//result
            // The near misses are r2 - 1, r2 + 1 and r2 + 2 (r2 - 2 if that passes 9), and one
            // chosen slot then gets r2. Example: num = 8 and r2 = 3 give res2 5 and slots 2, 4, 5;
            // choosing P8 yields 2, 3, 5. With r2 = 1 the first near miss is 0.
            _operation[(int)eOpPosition.P7] = r2 - 1;//right
            _operation[(int)eOpPosition.P8] = r2 + 1;//right
            _operation[(int)eOpPosition.P9] = r2 + 2 > 9 ? r2 - 2 : r2 + 2;//right
            _rightAnswer2 = Randomizer.RandomInt((int)eOpPosition.P7, (int)eOpPosition.P9);
            _operation[(int)_rightAnswer2] = r2;//op2
        }
        #endregion

    }
}
