/*
 * Plays the inherited digit-matching bird game without changing its logic, and only sets a circus
 * music track and a chapter background image during initialization.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class Stage21151 : RootStage2115
	{					
		public Stage21151(GameDirector director)
			: base(director)
		{		
		}
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundMusic = "main_theme_circus";
			BackgroundImage = "Chapters/Chapter11/Backgrounds/back_21151";
			
			// Both assets are assigned before base.Initialize runs, so they are already set when
			// the base initialization executes.
			base.Initialize(controllingPlayer, settings);
		}		
	}
}
