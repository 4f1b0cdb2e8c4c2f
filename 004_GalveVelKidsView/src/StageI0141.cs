/*
 * Gives the RootStageI041 GuessWho stage its own background file in the constructor, and circus
 * music in Initialize, set before the base initializes.
 */
namespace GalveVel.Kids.View
{
	using GalveVel.Kids.Logic;
	using GalveVel.Core.View;
	using GalveVel.Core.UI;
	using Microsoft.Xna.Framework;
	using GalveVel.Core;
	
    public class StageI0141 : RootStageI041
	{
		public StageI0141(GameDirector director) : base(director)
        {
			this._backgroundFilename = "Chapters/CompilationA/Backgrounds/back_20811";
        }
			
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {		
		
			BackgroundMusic = "main_theme_circus";				
			base.Initialize(controllingPlayer, settings);
        }
    }
}
