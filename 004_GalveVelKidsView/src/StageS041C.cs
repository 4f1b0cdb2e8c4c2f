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
	public class StageS041C : RootStageS041a
	{
		public StageS041C(GameDirector director) : base(director)
        {
            // Runs after the base constructor, replacing any total set there; every sprite and
            // position array below also has four entries.
            _totalMatches = 4;
        }
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize so both are already in place when the base method runs.
			BackgroundImage = "Chapters/Stickers04/Backgrounds/back_S041C";
			BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Elements sit toward the corners (x about ±300, y about -238 and 132), while shadows lie
		/// inside them, with x from -148.8 to 152 and y from -205.8 to 179.4.
		/// </summary>
		protected override void LayoutControls()
		{
            // Aligment
            _alignment = RootStage201.Alignment.Free;

            // Scale
            _scale = 0.85f;

            // Elements sprites
            _elementsSprite = new string[] { "stickers_elementoC1", "stickers_elementoC2", "stickers_elementoC3", "stickers_elementoC4" };

            // Shadows sprites
            _shadowsSprite = new string[] { "stickers_elementoCA", "stickers_elementoCB", "stickers_elementoCC", "stickers_elementoCD" };
            
            // Elements position
            _elementsPosition = new Vector2[4] {
                new Vector2(-300f, -238.8f),  
                new Vector2(284.8f, -236.8f),  
                new Vector2(-290.6f, 133.6f),
                new Vector2(303f, 129.7f)
            };

            // Shadow sprite's shadowing element position
            _shadowsPosition = new Vector2[4] {
                new Vector2(9.8f, -205.8f),
                new Vector2(-148.8f, -6.8f),
                new Vector2(152f, -4.6f),
                new Vector2(10.6f, 179.4f)
            };

			base.LayoutControls();
		}
	}
}
