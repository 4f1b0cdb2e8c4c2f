/*
 * Sets up a RootStage2142b path stage on a 7-by-9 grid of wooden tiles. LoadControls fills in the
 * grid size, start cell, counters, avatar, positions, route number table and tile images, and then
 * calls the base loader. Prepare and Active each request the background track, with no weather
 * effect.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core.UI;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Kids.UI;


namespace GalveVel.Kids.View
{    
    public class Stage21424 : RootStage2142b
    {
        public Stage21424(GameDirector director)
            : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // The background is assigned before base.Initialize so that the base class loads it.
            BackgroundImage = "Chapters/Chapter14/Backgrounds/back_21424";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // The 7 by 9 size matches the route table (7 rows of 9) and the 9 entries in each
            // image string.
            _row = 7;
            _column = 9;
            // _startX is 3 and _startY is 0, unlike Stage21422, where both are 0.
            _startX = 3;
            _startY = 0;
            _currNumber = -1;
            _totalMatches = 20;
            _step = 1;
            _anchorStart = new Vector2(-365f, -156f);
            _dockPosition = new Vector2(-259, -255);
            _avatarName = "21424_indiano";
            _deathSound = "21424_gridoJones";
            _endPosition = new Vector2(335, 76);
            // Values range from -1 to 20. Rows 0–2, 5 and 6 are -1 from column 4 onward, and only
            // rows 3 and 4 fill all nine columns.
            _routeConfig = new int[,]
            { { 10, 1, 0, -1, -1, -1, -1, -1, -1 }, 
              { 9, 2, 7, 16, -1, -1, -1, -1, -1 }, 
              { 4, 3, 14, 20, -1, -1, -1, -1, -1 }, 
              { 8, 4, 12, 17, 9, 4, 16, 14, 18 }, 
              { 6, 5, 14, 15, 16, 17, 18, 19, 20 }, 
              { 7, -1, 13, 12, -1, -1, -1, -1, -1 }, 
              { 8, 9, 10, 11, -1, -1, -1, -1, -1 }
            };



            // The tiles are ';'-separated, 9 per row. "21424_legno0" is used wherever there is no
            // numbered plank.
            _routeImage = new string[]
            { "21424_legno0;21424_legno1;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0", 
              
                "21424_legno0;21424_legno2;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0",

                "21424_legno0;21424_legno3;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0",

                "21424_legno0;21424_legno4;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0",

                "21424_legno6;21424_legno5;21424_legno14;21424_legno15;21424_legno16;21424_legno17;21424_legno18;21424_legno19;21424_legno20",

                "21424_legno7;21424_legno0;21424_legno13;21424_legno12;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0",

                "21424_legno8;21424_legno9;21424_legno10;21424_legno11;21424_legno0;21424_legno0;21424_legno0;21424_legno0;21424_legno0"
            
            };
            _borderColor = new Color(203, 255, 0);
            // The border is 2 units thick here, against 1 in Stage21422.
            _borderT = 2;

            base.LoadControls();
        }

        public override void Prepare()
        {
            // The track is started before base.Prepare runs.
            Audio.Play("background", "21424_jonesBackground");

            base.Prepare();
        }

        public override void Active()
        {
            // The track is requested again every time the view becomes active.
            Audio.Play("background", "21424_jonesBackground");

            base.Active();
        }
    }
}
