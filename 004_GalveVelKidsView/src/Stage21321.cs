/*
 * Sets this stage's background image and music, then leaves the rest of initialization to
 * RootStage2132.
 */
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.View
{
	public class Stage21321 : RootStage2132
	{
		public Stage21321(GameDirector director) : base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = @"Chapters/Chapter13/Backgrounds/back_21321";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
