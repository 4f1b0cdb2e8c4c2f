/*
 * A 3×3 sliding-puzzle stage. Initialize picks the background and piano music. LoadControls
 * supplies the grid size, the nine card images and the full image name before base.LoadControls
 * builds the cards from them.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Localization;
using GalveVel.Kids.View;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
    public class Stage20713 : RootStage2071
    {
        #region Construction and Destruction

        public Stage20713(GameDirector director)
            : base(director)
        {
        }

        #endregion

        #region Override Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter07/Backgrounds/back_20713";
            this.BackgroundMusic = "main_theme_piano";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _row = 3;
            _column = 3;

            // String i lists its row's images left to right, so the image at position j becomes
            // the card whose home cell is i_j.
            _puzzleConfig = new string[] { "20713_33_00,20713_33_01,20713_33_02", 
                                                "20713_33_10,20713_33_11,20713_33_12", 
                                                "20713_33_20,20713_33_21,20713_33_22" };

            _puzzleFullName = "20713_full";

            base.LoadControls();
        }

        #endregion
    }
}
