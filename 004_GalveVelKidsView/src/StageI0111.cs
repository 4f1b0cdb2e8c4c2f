/*
 * Gives the RootStageI011 sequence stage its own background file, set in the constructor, and
 * circus music, set before base initialization runs.
 */
namespace GalveVel.Kids.View
{
	using GalveVel.Kids.Logic;
	using GalveVel.Core.View;
	using GalveVel.Core.UI;
	using Microsoft.Xna.Framework;
	using GalveVel.Core;
	
    public class StageI0111 : RootStageI011
	{
		public StageI0111(GameDirector director) : base(director)
        {
			_backgroundFilename = "Chapters/CompilationA/Backgrounds/back_20421";
        }
			
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {			
			BackgroundMusic = "main_theme_circus";
			
			base.Initialize(controllingPlayer, settings);
        }
    }
}
