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
	public class StageS0417 : RootStageS041a
	{
        public StageS0417(GameDirector director) : base(director)
        {
            // Runs after the base constructor, replacing any total set there; every sprite and
            // position array below also has four entries.
            _totalMatches = 4;
        }

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize so both are already in place when the base method runs.
			BackgroundImage = "Chapters/Stickers04/Backgrounds/back_S0417";
			BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Shadows reuse each element's x; the y gap is 254 at indices 0, 1 and 3 (e.g. -163 to 91)
		/// but 239 at index 2.
		/// </summary>
		protected override void LayoutControls()
		{
            // Aligment
            _alignment = RootStage201.Alignment.Free;

            // Scale
            _scale = 0.85f;

            // Elements sprites
            _elementsSprite = new string[] { "stickers_elemento31", "stickers_elemento32", "stickers_elemento33", "stickers_elemento34" };

            // Shadows sprites
            _shadowsSprite = new string[] { "stickers_elemento3A", "stickers_elemento3B", "stickers_elemento3C", "stickers_elemento3D" };
            
            // Elements position
            _elementsPosition = new Vector2[4] {
                new Vector2(-312f, -163f),  
                new Vector2(-93f, -60f),  
                new Vector2(85f, -150f),
                new Vector2(301f, -84f)
            };

            // Shadow sprite's shadowing element position
            _shadowsPosition = new Vector2[4] {
                new Vector2(-312f, 91f),
                new Vector2(-93f, 194f),
                new Vector2(85f, 89f),
                new Vector2(301f, 170f)
            };

			base.LayoutControls();
		}
	}
}
