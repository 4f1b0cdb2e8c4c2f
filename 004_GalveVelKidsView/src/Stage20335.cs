/*
 * Sets the four-item RootStage2033 round to the back_20335 background, main_theme music and four
 * "20335_" images. Each source starts in column i of row _PosY[0] and each target in column i of
 * row _PosY[1], scaled to 0.76, and base.LayoutControls then swaps the source positions at random
 * ahead of the fade-in.
 */
using System;
using GalveVel.Core.UI;
using GalveVel.Core;

using GalveVel.Core.Helpers;
using GalveVel.Core.Render;

using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalveVel.Kids.View
{
    public class Stage20335 :
        RootStage2033
    { 
		public Stage20335(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = @"Chapters/Chapter03/Backgrounds/back_20335";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			Single scale = 0.76f;

            #region Luoghi Area
            {
                #region Shuffled

                // "0" to "3" are the same characters that open the target strings, the ones
                // compared when a source is dropped.
                this.AnchorControl<ButtonFrame>(_shuffled[0], "0", scale, 0f, _PosX[0], _PosY[0], "20335_1", true, null);
                this.AnchorControl<ButtonFrame>(_shuffled[1], "1", scale, 0f, _PosX[1], _PosY[0], "20335_2", true, null);
                this.AnchorControl<ButtonFrame>(_shuffled[2], "2", scale, 0f, _PosX[2], _PosY[0], "20335_3", true, null);
                this.AnchorControl<ButtonFrame>(_shuffled[3], "3", scale, 0f, _PosX[3], _PosY[0], "20335_4",true, null);
                #endregion

                #region Ordered

                // In each "i_i" the part before the underscore is the match key and the part after
                // it the column RootStage2033 uses to re-anchor the filled target.
                this.AnchorControl<ButtonFrame>(_ordered[0], "0_0", scale, 0f, _PosX[0], _PosY[1], "buttonDown", true, null);
                this.AnchorControl<ButtonFrame>(_ordered[1], "1_1", scale, 0f, _PosX[1], _PosY[1], "buttonDown", true, null);
                this.AnchorControl<ButtonFrame>(_ordered[2], "2_2", scale, 0f, _PosX[2], _PosY[1], "buttonDown", true, null);
                this.AnchorControl<ButtonFrame>(_ordered[3], "3_3", scale, 0f, _PosX[3], _PosY[1], "buttonDown", true, null);
                #endregion
            }
            #endregion

			base.LayoutControls();
		}

    }
}
