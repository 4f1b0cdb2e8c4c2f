/*
 * Configures a four-match stage on RootStageS041a: the constructor sets the match total,
 * Initialize sets background and music, and LayoutControls sets sprites, coordinates, free
 * alignment and a 0.7 scale, each before the base call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class StageS041B : RootStageS041a
	{
		public StageS041B(GameDirector director) : base(director)
        {
            // Runs after the base constructor, replacing any total set there; every sprite and
            // position array below also has four entries.
            _totalMatches = 4;
        }
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize so both are already in place when the base method runs.
			BackgroundImage = "Chapters/Stickers04/Backgrounds/back_S041B";
			BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Element 3 at x -112 falls between elements 0 and 1, while shadow x rises by index from
		/// -332.6 to 329.4; elements keep y near -171, shadows near 137.
		/// </summary>
		protected override void LayoutControls()
		{
            // Aligment
            _alignment = RootStage201.Alignment.Free;

            // Scale
            _scale = 0.7f;

            // Elements sprites
            _elementsSprite = new string[] { "stickers_elementoB1", "stickers_elementoB2", "stickers_elementoB3", "stickers_elementoB4" };

            // Shadows sprites
            _shadowsSprite = new string[] { "stickers_elementoBA", "stickers_elementoBB", "stickers_elementoBC", "stickers_elementoBD" };
            
            // Elements position
            _elementsPosition = new Vector2[4] {
                new Vector2(-326.8f, -175.6f),  
                new Vector2(116.2f, -172.8f),  
                new Vector2(332.3f, -164.4f),
                new Vector2(-112f, -172f)
            };

            // Shadow sprite's shadowing element position
            _shadowsPosition = new Vector2[4] {
                new Vector2(-332.6f, 135.6f),
                new Vector2(-108.6f, 136.2f),
                new Vector2(109.6f, 141f),
                new Vector2(329.4f, 133.4f)
            };

			base.LayoutControls();
		}
	}
}
