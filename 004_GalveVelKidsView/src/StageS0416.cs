/*
 * Configures a four-match stage on RootStageS041a: the constructor sets the match total,
 * Initialize sets background and music, and LayoutControls sets sprites, coordinates, free
 * alignment and a 0.85 scale, each before the base call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class StageS0416 : RootStageS041a
	{
		public StageS0416(GameDirector director) : base(director)
        {
            // Runs after the base constructor, replacing any total set there; every sprite and
            // position array below also has four entries.
            _totalMatches = 4;
        }
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize so both are already in place when the base method runs.
			BackgroundImage = "Chapters/Stickers04/Backgrounds/back_S0416";
			BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Each shadow shares its element's x and has a y exactly 278 greater, e.g. element 1 at
		/// -114 and shadow 1 at 164.
		/// </summary>
		protected override void LayoutControls()
		{
            // Aligment
            _alignment = RootStage201.Alignment.Free;

            // Scale
            _scale = 0.85f;

            // Elements sprites
            _elementsSprite = new string[] { "stickers_elemento21", "stickers_elemento22", "stickers_elemento23", "stickers_elemento24" };

            // Shadows sprites
            _shadowsSprite = new string[] { "stickers_elemento2A", "stickers_elemento2B", "stickers_elemento2C", "stickers_elemento2D" };
            
            // Elements position
            _elementsPosition = new Vector2[4] {
                new Vector2(-301f, -174f),  
                new Vector2(-98f, -114f),  
                new Vector2(132f, -111f),
                new Vector2(325f, -174f)
            };

            // Shadow sprite's shadowing element position
            _shadowsPosition = new Vector2[4] {
                new Vector2(-301f, 104f),
                new Vector2(-98f, 164f),
                new Vector2(132f, 167f),
                new Vector2(325f, 104f)
            };

			base.LayoutControls();
		}
	}
}
