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
	public class StageS0418 : RootStageS041a
	{
        public StageS0418(GameDirector director) : base(director)
        {
            // Runs after the base constructor, replacing any total set there; every sprite and
            // position array below also has four entries.
            _totalMatches = 4;
        }

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize so both are already in place when the base method runs.
			BackgroundImage = "Chapters/Stickers04/Backgrounds/back_S0418";
			BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Here x differs between element and shadow at the same index, e.g. element 1 at -73 but
		/// shadow 1 at -179; element 3 alone has a positive y.
		/// </summary>
		protected override void LayoutControls()
		{
            // Aligment
            _alignment = RootStage201.Alignment.Free;

            // Scale
            _scale = 0.85f;

            // Elements sprites
            _elementsSprite = new string[] { "stickers_elemento41", "stickers_elemento42", "stickers_elemento43", "stickers_elemento44" };

            // Shadows sprites
            _shadowsSprite = new string[] { "stickers_elemento4A", "stickers_elemento4B", "stickers_elemento4C", "stickers_elemento4D" };
            
            // Elements position
            _elementsPosition = new Vector2[4] {
                new Vector2(-308f, -210f),  
                new Vector2(-73f, -120f),  
                new Vector2(180f, -216f),
                new Vector2(273f, 2f)
            };

            // Shadow sprite's shadowing element position
            _shadowsPosition = new Vector2[4] {
                new Vector2(-304f, 74f),
                new Vector2(-179f, 213f),
                new Vector2(33f, 83f),
                new Vector2(168f, 221f)
            };

			base.LayoutControls();
		}
	}
}
