/*
 * Configures a RootStage2142b path stage on a 7-by-8 grid of ice tiles. LoadControls fills the
 * grid size, start cell, counters, avatar, positions, a route number table and matching tile
 * images, then calls the base loader. Prepare starts falling snow and the background track. Active
 * requests the same track again each time the view becomes active.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core.UI;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Kids.UI;


namespace GalveVel.Kids.View
{    
    public class Stage21422 : RootStage2142b
    {
        public Stage21422(GameDirector director)
            : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // The background must be set before base.Initialize reads it.
            BackgroundImage = "Chapters/Chapter14/Backgrounds/back_21422";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // _row and _column give the grid size. The route table below has 7 rows of 8 values,
            // and each image string has 8 entries.
            _row = 7;
            _column = 8;
            _startX = 0;
            _startY = 0;
            // The counter starts at -1 and moves by _step = 1 toward _totalMatches = 20.
            _currNumber = -1;
            _totalMatches = 20;
            _step = 1;
            _anchorStart = new Vector2(-291, -160);
            _dockPosition = new Vector2(-336, -221);
            _avatarName = "21422_eschimese";
            _deathSound = "21422_gridoPinguino";
            _endPosition = new Vector2(-221, 160);
            // The cells hold values from -1 to 20, and -1 is the only negative value.
            _routeConfig = new int[,]
            { { -1, 0, 1, 2, 3, 4, 11, 20 }, 
              { -1, 4, 5, 15, 3, 5, 7, 1 }, 
              { 10, 20, 18, 8, 2, 6, 7, 10 }, 
              { 11, 3, 15, 1, 10, 16, 8, 19 }, 
              { 19, 18, 17, 7, 9, 10, 9, 4 }, 
              { 20, -1, 16, 3, 12, 11, 3, 16 }, 
              { -1, -1, 15, 14, 13, -1, -1, -1 }
            };



            // Each string holds 8 tile names separated by ';', one per column of the matching
            // _routeConfig row. "21422_ghiaccio0" fills the cells that have no numbered tile.
            _routeImage = new string[]
            { 
                "21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio1;21422_ghiaccio2;21422_ghiaccio3;21422_ghiaccio4;21422_ghiaccio0;21422_ghiaccio0", 
              
                "21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio5;21422_ghiaccio0;21422_ghiaccio0",

                "21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio6;21422_ghiaccio7;21422_ghiaccio0",

                "21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio8;21422_ghiaccio0",

                "21422_ghiaccio19;21422_ghiaccio18;21422_ghiaccio17;21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio10;21422_ghiaccio9;21422_ghiaccio0",

                "21422_ghiaccio20;21422_ghiaccio0;21422_ghiaccio16;21422_ghiaccio0;21422_ghiaccio12;21422_ghiaccio11;21422_ghiaccio0;21422_ghiaccio0",

                "21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio15;21422_ghiaccio14;21422_ghiaccio13;21422_ghiaccio0;21422_ghiaccio0;21422_ghiaccio0"
            
            };

            _borderColor = new Color(0, 225, 255);
            // _borderT is 1 here, against 2 in Stage21424.
            _borderT = 1;

            base.LoadControls();
        }

        public override void Prepare()
        {
            // The snow runs from the top with the arguments 4 and 0.9f, and it starts before
            // base.Prepare.
            _rainEffect.Start("snow", EntranceDirection.FromTop, 4, 0.9f);
            
            Audio.Play("background", "21422_pinguinoBackground");

            base.Prepare();
        }

        public override void Active()
        {
            Audio.Play("background", "21422_pinguinoBackground");

            base.Active();
        }
    }
}
