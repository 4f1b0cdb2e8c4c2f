/*
 * Configures a four-match stage on RootStageS041a: the constructor sets the match total,
 * Initialize sets background and music, and LayoutControls sets sprites, coordinates, free
 * alignment and a 0.82 scale, each before the base call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class StageS0419 : RootStageS041a
	{
		public StageS0419(GameDirector director) : base(director)
        {
            // Runs after the base constructor, replacing any total set there; every sprite and
            // position array below also has four entries.
            _totalMatches = 4;
        }
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize so both are already in place when the base method runs.
			BackgroundImage = "Chapters/Stickers04/Backgrounds/back_S0419";
			BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Coordinates are fractional; elements span y -193.6 to 15.6 and shadows 43 to 231, so
		/// every shadow has a larger y than any element.
		/// </summary>
		protected override void LayoutControls()
		{
            // Aligment
            _alignment = RootStage201.Alignment.Free;

            // Scale
            _scale = 0.82f;

            // Elements sprites
            _elementsSprite = new string[] { "stickers_elemento91", "stickers_elemento92", "stickers_elemento93", "stickers_elemento94" };

            // Shadows sprites
            _shadowsSprite = new string[] { "stickers_elemento9A", "stickers_elemento9B", "stickers_elemento9C", "stickers_elemento9D" };
            
            // Elements position
            _elementsPosition = new Vector2[4] {
                new Vector2(-278f, -179.6f),  
                new Vector2(-66.6f, -36f),  
                new Vector2(147.2f, -193.6f),
                new Vector2(287.4f, 15.6f)
            };

            // Shadow sprite's shadowing element position
            _shadowsPosition = new Vector2[4] {
                new Vector2(-307f, 43f),
                new Vector2(-180.8f, 205.8f),
                new Vector2(93.8f, 173.4f),
                new Vector2(280f, 231f)
            };

			base.LayoutControls();
		}
	}
}
