/*
 * Configures a four-match stage on RootStageS041a: the constructor sets the match total,
 * Initialize sets background and music, and LayoutControls sets sprites, coordinates, free
 * alignment and a 0.65 scale, each before the base call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class StageS0414 : RootStageS041a
	{
		public StageS0414(GameDirector director) : base(director)
        {
            // Runs after the base constructor, replacing any total set there; every sprite and
            // position array below also has four entries.
            _totalMatches = 4;
        }
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize so both are already in place when the base method runs.
			BackgroundImage = "Chapters/Stickers04/Backgrounds/back_S0414";
			BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Element 3 is leftmost at x -326, yet shadow x rises by index from -318 to 322, so
		/// element i and shadow i need not share a column.
		/// </summary>
		protected override void LayoutControls()
		{
            // Aligment
            _alignment = RootStage201.Alignment.Free;

            // Scale
            _scale = 0.65f;

            // Elements sprites
            _elementsSprite = new string[] { "201_cavaliere0", "201_cavaliere1", "201_cavaliere2", "201_cavaliere3" };

            // Shadows sprites
            _shadowsSprite = new string[] { "201_ombra_cavaliere0", "201_ombra_cavaliere1", "201_ombra_cavaliere2", "201_ombra_cavaliere3" };
            
            // Elements position
            _elementsPosition = new Vector2[4] {
                new Vector2(-108f, -118f),  
                new Vector2(109f, -129f),  
                new Vector2(322f, -128f),
                new Vector2(-326f, -121f)
            };

            // Shadow sprite's shadowing element position
            _shadowsPosition = new Vector2[4] {
                new Vector2(-318f, 170f),
                new Vector2(-113f, 162f),
                new Vector2(100f, 165f),
                new Vector2(322f, 166f)
            };

			base.LayoutControls();
		}
	}
}
