/*
 * Configures a stage by assigning its background music and image, then hands the rest of
 * initialization to the base class.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.View
{
	public class Stage21311 : RootStage2131
	{
		public Stage21311(GameDirector director)
		: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/Chapter13/Backgrounds/?";

			// Runs after both assignments, so base initialization sees these values.
			base.Initialize(controllingPlayer, settings);
		}

	}
}
