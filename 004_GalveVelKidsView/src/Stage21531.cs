/*
 * Sets up one RootStage2153 stage by filling in the data the base class works with: music and
 * background, colours, match count, image names, and the screen positions of every shadow, shadow
 * image, step and number. LoadControls and LayoutControls assign their fields first and call the
 * base method last, so the base runs with this stage's values. All positions are passed to
 * AnchorControl as x, y offsets together with a scale.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.Logic;
using GalveVel.Core.Helpers;
using GalveVel.Kids.UI;
using GalveVel.Kids.View;

namespace GalveVel.Kids.View
{
	public class Stage21531 : RootStage2153
	{
		public Stage21531(GameDirector director) : base(director)
		{
		}

		public override void Initialize(
				PlayerIndex? controllingPlayer,
				ViewSettings settings)
		{
			// Both properties are assigned before base.Initialize so they are already set when the
			// base initialisation runs.
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/Chapter15/Backgrounds/back_21531";

			base.Initialize(
				controllingPlayer,
				settings);
		}

		public override void LoadControls()
		{
			this._shadowTextColor = new Color(0, 112, 225);
			this._numberColor = Color.Black;
			this._stepTextColor = new Color(255, 112, 0);
			this._shadowColor = Color.White;
			// Ten matches but eleven names. This matches LayoutControls, which anchors ten
			// _shadows entries and eleven _shadowsImage entries.
			this._totalMatches = 10;
			this._numberImage = "21503_bollinoBianco";
			this._shadowName = new string[]{
							"21501_pesce1",
							"21501_pesce2",					
							"21501_pesce3",
							"21501_pesce4",
							"21501_pesce5",
							"21501_pesce6",
							"21501_pesce7",
							"21501_pesce8",
							"21501_pesce9",
							"21501_pesce10a",
							"21501_pesce10b"};


			// Called after every field above is set, so the base loads controls from this stage's
			// values and not from defaults.
			base.LoadControls();
		}

		/// <summary>
		/// Indexes _shadows 0–9, _shadowsImage 0–10 and _steps 0–8. The base must have built arrays
		/// at least that long from the values given in LoadControls, or an index here throws.
		/// </summary>
		protected override void LayoutControls()
		{
			float shadowsScale = 0.88f;
			float shadowsImageScale = 0.75f;
			// Smaller scale used only for the last two shadow images, indices 9 and 10, which sit
			// close together at (338, 147) and (315, 163).
			float shadowsImageScale2 = 0.65f;
			this.AnchorControl(this._shadows[0], shadowsScale, -297, -179);
			this.AnchorControl(this._shadows[1], shadowsScale, -111, -173);
			this.AnchorControl(this._shadows[2], shadowsScale, 84, -150);
			this.AnchorControl(this._shadows[3], shadowsScale, 315, -98);
			this.AnchorControl(this._shadows[4], shadowsScale, 42, -29);
			this.AnchorControl(this._shadows[5], shadowsScale, -31, 60);
			this.AnchorControl(this._shadows[6], shadowsScale, -178, 118);
			this.AnchorControl(this._shadows[7], shadowsScale, -208,223);
			this.AnchorControl(this._shadows[8], shadowsScale, 56, 250);
			this.AnchorControl(this._shadows[9], shadowsScale, 275, 224);
	
			this.AnchorControl(this._shadowsImage[0], shadowsImageScale, -349, -216 );
			this.AnchorControl(this._shadowsImage[1], shadowsImageScale, -160, -208 );
			this.AnchorControl(this._shadowsImage[2], shadowsImageScale, 52, -193 );
			this.AnchorControl(this._shadowsImage[3], shadowsImageScale, 233, -127 );
			this.AnchorControl(this._shadowsImage[4], shadowsImageScale, 133, -14 );
			this.AnchorControl(this._shadowsImage[5], shadowsImageScale, -90, 20 );
			this.AnchorControl(this._shadowsImage[6], shadowsImageScale, -270, 106 );
			this.AnchorControl(this._shadowsImage[7], shadowsImageScale, -126, 217 );
			this.AnchorControl(this._shadowsImage[8], shadowsImageScale, 97, 208 );
			this.AnchorControl(this._shadowsImage[9], shadowsImageScale2, 338, 147 );
			this.AnchorControl(this._shadowsImage[10],shadowsImageScale2, 315, 163 );

			// Nine step controls are anchored, one fewer than the ten shadows.
			this.AnchorControl(this._steps[0], shadowsScale, -250, -223);
			this.AnchorControl(this._steps[1], shadowsScale, -48, -213);
			this.AnchorControl(this._steps[2], shadowsScale, 159, -173);
			this.AnchorControl(this._steps[3], shadowsScale, 185, -67);
			this.AnchorControl(this._steps[4], shadowsScale, 3, 15);
			this.AnchorControl(this._steps[5], shadowsScale, -189, 57);
			this.AnchorControl(this._steps[6], shadowsScale, -247, 169);
			this.AnchorControl(this._steps[7], shadowsScale, -21, 229);
			this.AnchorControl(this._steps[8], shadowsScale, 204, 188);


			// Twenty offsets, converted to a List before the base layout runs.
			this._numbersPosition = new Vector2[]{
							new Vector2(-385, -110),
							new Vector2(-229, -103),
							new Vector2(-134, -97),
							new Vector2(-335,-55),
							new Vector2(-248,-49),
							new Vector2(-390, -10),
							new Vector2(-396, 55),
							new Vector2(-385, 211),
							new Vector2(-380, 287),
							new Vector2(-285, 293),
							new Vector2(235, 298),
							new Vector2(374, 294),
							new Vector2(117, -292),
							new Vector2(215, -280),
							new Vector2(294, -221),
							new Vector2(382, -175),
							new Vector2(362, -29),
							new Vector2(266, 2),
							new Vector2(203, 50),
							new Vector2(324, 44) }.ToList();

			// Runs last, so the base lays out controls with the anchors and _numbersPosition set
			// above.
			base.LayoutControls();
		}

	}
}
