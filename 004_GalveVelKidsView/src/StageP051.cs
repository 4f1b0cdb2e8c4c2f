/*
 * Two puzzle stages on RootStageP051 that differ only in the image set they name. Each sets a dark
 * blue background and music in Initialize. In LoadControls, each fills _puzzleFullName and a
 * four-row _puzzleConfig before calling base.LoadControls.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
    public class StageP0513 : RootStageP051 
    {
        public StageP0513(GameDirector director) : base(director) { }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundColor = Color.DarkBlue;
            this.BackgroundMusic = "main_theme_piano";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _puzzleFullName = "puzzle_T443";
            // Each of the four strings is one row of four comma-separated piece names. The first
            // digit after the last underscore equals the row's array index and the second equals
            // the piece's position in the row, from 00 to 33.
            _puzzleConfig = new string[]
            {   
                "puzzle_T443_00,puzzle_T443_01,puzzle_T443_02,puzzle_T443_03",
                "puzzle_T443_10,puzzle_T443_11,puzzle_T443_12,puzzle_T443_13",
                "puzzle_T443_20,puzzle_T443_21,puzzle_T443_22,puzzle_T443_23",
                "puzzle_T443_30,puzzle_T443_31,puzzle_T443_32,puzzle_T443_33"
            };

            base.LoadControls();
        }
    }

    public class StageP0514 : RootStageP051 
    {
        public StageP0514(GameDirector director) : base(director) { }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundColor = Color.DarkBlue;
            this.BackgroundMusic = "main_theme_piano";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _puzzleFullName = "puzzle_T444";
            // Same 4 by 4 layout as StageP0513, naming the T444 pieces instead.
            _puzzleConfig = new string[]
            {   
                "puzzle_T444_00,puzzle_T444_01,puzzle_T444_02,puzzle_T444_03",
                "puzzle_T444_10,puzzle_T444_11,puzzle_T444_12,puzzle_T444_13",
                "puzzle_T444_20,puzzle_T444_21,puzzle_T444_22,puzzle_T444_23",
                "puzzle_T444_30,puzzle_T444_31,puzzle_T444_32,puzzle_T444_33"
            };

            base.LoadControls();
        }
    }
}
