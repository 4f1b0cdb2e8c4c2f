/*
 * Sets up a five-item variant on RootStage2032 with its own background, music, localized message
 * and blue marker. Five sources and five targets are anchored, each target given a
 * "<first>_<column>" string; the source list is then shuffled and the sources re-placed left to
 * right from _startX, so the random order becomes the order on screen.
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
	public class Stage20325 :
		RootStage2032
	{
		private float _startX;

		public Stage20325(GameDirector director)
			: base(director)
		{
			_PosX =  new float[] {-323,  -158,   3,    161,  325};
			_PosY =  new float[] {220,      277};    
			_startX=-395;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = @"Chapters/Chapter03/Backgrounds/back_20325";
			this.BackgroundMusic = "main_theme";
			// The context is set before base.Initialize runs; LayoutControls later reads
			// "203_Message" through the same Localization.
			this.Localization.SetContext("SEQUENCES.25");
			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
            _whatToDo = this.Localization.GetResource<string>("203_Message");
            _markerColor = Color.Blue;

			_scale = 0.6f;
            #region Luoghi Area
            {
                #region Shuffled

                // The loop below re-anchors every source at (_startX, -150), so these X and Y
                // values last only until then.
                this.AnchorControl<ButtonFrame>(_shuffled[0], "0", _scale, 0f, -271f, -159f, "20325_anziano", true, null);
                this.AnchorControl<ButtonFrame>(_shuffled[1], "1", _scale, 0f, -123f, -162f, "20325_ragazzo", true, null);
                this.AnchorControl<ButtonFrame>(_shuffled[2], "2", _scale, 0f, 31f, -135f, "20325_neonato", true, null);
                this.AnchorControl<ButtonFrame>(_shuffled[3], "3", _scale, 0f, 188f, -150f, "20325_bambino",true, null);
                this.AnchorControl<ButtonFrame>(_shuffled[4], "4", _scale, 0f, 325f, -154f, "20325_adulto", true, null);

                #endregion


                #region Ordered

                // The part after the underscore is the column: "2_0" goes at _PosX[0], "0_4" at
                // _PosX[4].
                this.AnchorControl<ButtonFrame>(_ordered[0], "2_0", 1f, 0f, _PosX[0], _PosY[0], "buttonDown", true, null);
                this.AnchorControl<ButtonFrame>(_ordered[1], "3_1", 1f, 0f, _PosX[1], _PosY[0], "buttonDown", true, null);
                this.AnchorControl<ButtonFrame>(_ordered[2], "1_2", 1f, 0f, _PosX[2], _PosY[0], "buttonDown", true, null);
                this.AnchorControl<ButtonFrame>(_ordered[3], "4_3", 1f, 0f, _PosX[3], _PosY[0], "buttonDown", true, null);
                this.AnchorControl<ButtonFrame>(_ordered[4], "0_4", 1f, 0f, _PosX[4], _PosY[0], "buttonDown", true, null);

                ButtonFrame t;
                // Swaps list entries, not positions; an index equal to count leaves the list as it
                // was.
                for (Int32 i = 0; i < 10; ++i)
                {
                    Int32 index = Randomizer.RandomInt(0, _totalMatches - 1);
                    Int32 count = Randomizer.RandomInt(0, _totalMatches - 1);
                    t = _shuffled[index];
                    _shuffled[index] = _shuffled[count];
                    _shuffled[count] = t;
                }

                Single sum = 0f;
                for (Int32 i = 0; i < 5; i++)
                {
                    // sum is the offset from _startX: a 25-pixel gap and half the item's width are
                    // added before it is placed, the other half after. With five widths of 100 the
                    // offsets are 75, 200, 325, 450 and 575, a 125-pixel pitch.
                    sum += 25 + _shuffled[i].Width / 2;
                    AnchorControl(_shuffled[i], _scale, _startX, -150);
                    _shuffled[i].Left += sum;
                    sum += _shuffled[i].Width / 2;
                }
                #endregion
            }
            #endregion

			base.LayoutControls();
		}

	}
}
