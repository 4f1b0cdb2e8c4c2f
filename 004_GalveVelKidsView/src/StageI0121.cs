/*
 * Customizes the RootStageI021 boats stage: the constructor swaps the background and sets _scale
 * to 0.8 and _boatScale to 0.6, which replace any base constructor values because base
 * constructors run first; Initialize adds circus music.
 */
namespace GalveVel.Kids.View
{
	using GalveVel.Kids.Logic;
	using GalveVel.Core.View;
	using GalveVel.Core.UI;
	using Microsoft.Xna.Framework;
	using GalveVel.Core;
	
    public class StageI0121 : RootStageI021
	{
		public StageI0121(GameDirector director) : base(director)
        {
			//change background image
			_backgroundFilename = "Chapters/CompilationA/Backgrounds/back_21111";
			_scale = 0.8f;
			_boatScale = 0.6f;
		}
			
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {						
			BackgroundMusic = "main_theme_circus";
				
			base.Initialize(controllingPlayer, settings);
        }
    }
}
