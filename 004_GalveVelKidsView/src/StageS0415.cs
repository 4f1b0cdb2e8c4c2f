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
	public class StageS0415 : RootStageS041a
	{
		public StageS0415(GameDirector director) : base(director)
        {
            // Runs after the base constructor, replacing any total set there; every sprite and
            // position array below also has four entries.
            _totalMatches = 4;
        }
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize so both are already in place when the base method runs.
			BackgroundImage = "Chapters/Stickers04/Backgrounds/back_S0415";
			BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// All elements share y -140 and each shadow reuses its element's x, with shadow y
		/// alternating 170 and 125 by index.
		/// </summary>
		protected override void LayoutControls()
		{
            // Aligment
            _alignment = RootStage201.Alignment.Free;

            // Scale
            _scale = 0.85f;

            // Elements sprites
            _elementsSprite = new string[] { "stickers_elemento11", "stickers_elemento12", "stickers_elemento13", "stickers_elemento14" };

            // Shadows sprites
            _shadowsSprite = new string[] { "stickers_elemento1A", "stickers_elemento1B", "stickers_elemento1C", "stickers_elemento1D" };

            // Elements position
            _elementsPosition = new Vector2[4] {
                new Vector2(-305f, -140f),  
                new Vector2(-95f, -140f),  
                new Vector2(105f, -140f),
                new Vector2(315f, -140f)
            };

            // Shadow sprite's shadowing element position
            _shadowsPosition = new Vector2[4] {
                new Vector2(-305f, 170f),
                new Vector2(-95f, 125f),
                new Vector2(105f, 170f),
                new Vector2(315f, 125f)
            };

			base.LayoutControls();
		}
	}
}
