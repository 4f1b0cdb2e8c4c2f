/*
 * Sets the background, circus music and the GUESS.11 localization context for the RootStage2241
 * word game, all before base.Initialize, so the base starts with them in place.
 */
namespace GalveVel.Kids.View
{
	using GalveVel.Kids.Logic;
	using GalveVel.Core.View;
	using GalveVel.Core.UI;
	using Microsoft.Xna.Framework;
	using GalveVel.Core;
	
    public class Stage22411 : RootStage2241
	{
		public Stage22411(GameDirector director) : base(director)
        {
        }
			
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {			
			BackgroundImage = "Chapters/Chapter24/Backgrounds/back_22411";
			BackgroundMusic = "main_theme_circus";
				
			Localization.SetContext("GUESS.11");
			
			base.Initialize(controllingPlayer, settings);
        }
    }
}
