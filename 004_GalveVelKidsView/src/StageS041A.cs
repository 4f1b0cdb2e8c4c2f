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
	public class StageS041A : RootStageS041a
	{
		public StageS041A(GameDirector director) : base(director)
        {
            // Runs after the base constructor, replacing any total set there; every sprite and
            // position array below also has four entries.
            _totalMatches = 4;
        }
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize so both are already in place when the base method runs.
			BackgroundImage = "Chapters/Stickers04/Backgrounds/back_S041A";
			BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Elements step diagonally with y rising by index from -195.6 to 211.2, while shadows 0
		/// and 1 sit near y 193 and shadows 2 and 3 near y -197, so the two sets overlap in y.
		/// </summary>
		protected override void LayoutControls()
		{
            // Aligment
            _alignment = RootStage201.Alignment.Free;

            // Scale
            _scale = 0.7f;

            // Elements sprites
            _elementsSprite = new string[] { "stickers_elementoA1", "stickers_elementoA2", "stickers_elementoA3", "stickers_elementoA4" };

            // Shadows sprites
            _shadowsSprite = new string[] { "stickers_elementoAA", "stickers_elementoAB", "stickers_elementoAC", "stickers_elementoAD" };
            
            // Elements position
            _elementsPosition = new Vector2[4] {
                new Vector2(-332.8f, -195.6f),  
                new Vector2(-113.8f, -100.8f),  
                new Vector2(122.6f, 44.4f),
                new Vector2(336.2f, 211.2f)
            };

            // Shadow sprite's shadowing element position
            _shadowsPosition = new Vector2[4] {
                new Vector2(-320.6f, 193.2f),
                new Vector2(-124.6f, 193f),
                new Vector2(133.8f, -198.6f),
                new Vector2(315.6f, -195.8f)
            };

			base.LayoutControls();
		}
	}
}
