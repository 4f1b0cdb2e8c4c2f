/*
 * Configures another RootStage2153 stage with its own music, background, colours, match count,
 * image names and layout offsets. LoadControls and LayoutControls set fields before calling into
 * the base. AdjustAtWin changes the colours of the most recently matched shadow and its image
 * before the base handles the win.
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
	public class Stage21532 : RootStage2153
	{
		public Stage21532(GameDirector director) : base(director)
		{
		}

		public override void Initialize(
				PlayerIndex? controllingPlayer,
				ViewSettings settings)
		{
			// Assigned before base.Initialize so the base sees this stage's music and background.
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/Chapter15/Backgrounds/back_21532";

			base.Initialize(
				controllingPlayer,
				settings);
		}

		public override void LoadControls()
		{
			this._shadowTextColor = Color.Yellow;
			this._numberColor = Color.White;
			this._stepTextColor = Color.LightBlue;
			this._shadowColor = Color.Black;
			// Eleven matches against twelve shadow names. LayoutControls likewise anchors eleven
			// _shadows entries and twelve _shadowsImage entries.
			this._totalMatches = 11;
			this._numberImage = "21502_bollinoNero";
			this._shadowName = new string[]{
							"21502_luna1",
							"21502_luna2",					
							"21502_luna3",
							"21502_luna4",
							"21502_luna5",
							"21502_luna6",
							"21502_luna7",
							"21502_luna8",
							"21502_luna9",
							"21502_luna10",
							"21502_luna11a",
							"21502_luna11b"};

			// The base loads controls only after the colours, counts and names above are in place.
			base.LoadControls();
		}

		/// <summary>
		/// A single scale of 0.65 is used for every shadow, shadow image and step, unlike the three
		/// separate scales of the other stage.
		/// </summary>
		protected override void LayoutControls()
		{
			float shadowsScale = 0.65f;
			this.AnchorControl(this._shadows[0], shadowsScale, -350, -206);
			this.AnchorControl(this._shadows[1], shadowsScale, -162, -237);
			this.AnchorControl(this._shadows[2], shadowsScale, 60, -237);
			this.AnchorControl(this._shadows[3], shadowsScale, 221, -207);
			this.AnchorControl(this._shadows[4], shadowsScale, 368, -53);
			this.AnchorControl(this._shadows[5], shadowsScale, 149, 15);
			this.AnchorControl(this._shadows[6], shadowsScale, -85, 18);
			this.AnchorControl(this._shadows[7], shadowsScale, -280, 150);
			this.AnchorControl(this._shadows[8], shadowsScale, -117,252);
			this.AnchorControl(this._shadows[9], shadowsScale, 90, 254);
			// Shadow 10 shares the offset (281, 200) with shadow images 10 and 11 below, so all
			// three are drawn at the same spot.
			this.AnchorControl(this._shadows[10], shadowsScale, 281, 200);
	
			this.AnchorControl(this._shadowsImage[0], shadowsScale, -374, -205);
			this.AnchorControl(this._shadowsImage[1], shadowsScale, -192, -235);
			this.AnchorControl(this._shadowsImage[2], shadowsScale, 33, -237);
			this.AnchorControl(this._shadowsImage[3], shadowsScale, 191, -209);
			this.AnchorControl(this._shadowsImage[4], shadowsScale, 341, -54);
			this.AnchorControl(this._shadowsImage[5], shadowsScale, 108, 15);
			this.AnchorControl(this._shadowsImage[6], shadowsScale, -120, 19);
			this.AnchorControl(this._shadowsImage[7], shadowsScale, -321, 153);
			this.AnchorControl(this._shadowsImage[8], shadowsScale, -162, 252);
			this.AnchorControl(this._shadowsImage[9], shadowsScale, 36, 256);
			this.AnchorControl(this._shadowsImage[10], shadowsScale, 281, 200);
			this.AnchorControl(this._shadowsImage[11], shadowsScale, 281, 200);

			// Ten steps for eleven shadows, indices 0–9.
			this.AnchorControl(this._steps[0], shadowsScale, -270, -224);
			this.AnchorControl(this._steps[1], shadowsScale, -63, -242);
			this.AnchorControl(this._steps[2], shadowsScale, 132, -223);
			this.AnchorControl(this._steps[3], shadowsScale, 310, -147);
			this.AnchorControl(this._steps[4], shadowsScale, 250, 6);
			this.AnchorControl(this._steps[5], shadowsScale, -1, 11);
			this.AnchorControl(this._steps[6], shadowsScale, -241, 56);
			this.AnchorControl(this._steps[7], shadowsScale, -243, 235);
			this.AnchorControl(this._steps[8], shadowsScale, -41, 260);
			this.AnchorControl(this._steps[9], shadowsScale, 175, 240);


			// Twenty number offsets, converted to a List before the base layout uses them.
			this._numbersPosition = new Vector2[]{
							new Vector2(-365, -94),
							new Vector2(-281, -81),
							new Vector2(-365, -42),
							new Vector2(-130,-80),
							new Vector2(65,-95),
							new Vector2(15, -129),
							new Vector2(-390, 105),
							new Vector2(-396, 220),
							new Vector2(-354, 264),
							new Vector2(-302, 295),
							new Vector2(-150, 141),
							new Vector2(18, 112),
							new Vector2(75, 150),
							new Vector2(283, 300),
							new Vector2(344, 299),
							new Vector2(378, 239),
							new Vector2(354, 107),
							new Vector2(390, 70),
							new Vector2(401, -242),
							new Vector2(385, -196)}.ToList();

			// Runs after the anchors and _numbersPosition are set.
			base.LayoutControls();
		}

		/// <summary>
		/// Uses _currMatches - 1 as the index of the latest match: after the third match it
		/// recolours index 2. This needs at least one match, since a count of 0 would index -1 and
		/// throw.
		/// </summary>
		protected override void AdjustAtWin()
		{			
			this._shadowsImage[this._currMatches-1].FontColor = Color.Black;
			this._shadows[this._currMatches-1].FontColor = Color.Black;
			// A transparent image color together with a black font leaves only the shadow's text
			// showing.
			this._shadows[this._currMatches-1].ImageColor = Color.Transparent;

			// Base win handling runs after the recolouring, so the colours are already changed
			// when it runs.
			base.AdjustAtWin();
		}

	}
}
