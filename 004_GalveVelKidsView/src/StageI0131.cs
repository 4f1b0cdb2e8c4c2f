/*
 * Keeps all RootStageI031 behaviour and only sets circus background music, assigned before
 * base.Initialize so the base sees it.
 */
namespace GalveVel.Kids.View
{
	using GalveVel.Kids.Logic;
	using GalveVel.Core.View;
	using GalveVel.Core.UI;
	using Microsoft.Xna.Framework;
	using GalveVel.Core;
	
    public class StageI0131 : RootStageI031
	{
		public StageI0131(GameDirector director) : base(director)
        {
		}
			
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {						
			BackgroundMusic = "main_theme_circus";
				
			base.Initialize(controllingPlayer, settings);
        }
    }
}
