/*
 * Configures a RootStageS011 stage. The constructor sets the SpawnFlowers particle name, and
 * Initialize assigns background and music before the base call. LayoutControls sets vertical
 * alignment, scale 0.65, five du values, two dv values and five sprites.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
	public class StageS0114 : RootStageS011
	{
		public StageS0114(GameDirector director) : base(director)
		{
			_spawnParticle = "SpawnFlowers";
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{	
			BackgroundImage = "Chapters/Stickers01/Backgrounds/back_S0114";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{	
			_alignment = Alignment.VerticallyAligned;
			_scale = 0.65f;

			// Steps between neighbouring du values run 148, 151, 152 and 148, with the middle
			// entry at -1.
			du = new float[5] { -300.0f, -152.0f, -1.0f, 151.0f, 299.0f };
			dv = new float[2] {-149f, 143f };

			_elementsSprite = new string[5] {	"201_giglio",
												"201_margherita",
												"201_tulipano",
												"201_rosa",
												"201_papavero"  };

			base.LayoutControls();
		}
	
	}

}
