/*
 * Stage on RootStage2012 with six item buttons, six shadow buttons and their six sounds, all
 * listed in the same item order. Unlike the other 2012x stages shown, it gives the shadows
 * explicit positions instead of the origin.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class Stage20123 : RootStage2012
	{
		public Stage20123(GameDirector director) : base(director) { }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
			 BackgroundImage = "Chapters/Chapter01/Backgrounds/back_20123";

            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            float scale = 0.65f;

            // Sound i belongs to _elements[i] and _shadows[i]. For example, index 4 is
            // 201_versoElefante, 20123_elefante and 20123_ombra_elefante.
            _itemsSound = new string[] {
				"201_versoZebra",
				"201_versoGazzella",
				"201_versoGiraffa",
				"201_versoIppopotamo",
				"201_versoElefante",
				"201_versoLeone"
			};

			// Element ids mix plain digits and digit-plus-name forms. The leading digit equals the
			// slot index in all six.
			AnchorControl<ButtonFrame>(
                _elements[0], "0versoZebra", scale, 0, 
                -304f, -235f,
                "20123_zebra");
            
			AnchorControl<ButtonFrame>(
                _elements[1], "1", scale, 0,
                283f, -163f, 
                "20123_gazzella");
            
			AnchorControl<ButtonFrame>(
                _elements[2], "2", scale, 0,
                135f, -208f, 
                "20123_giraffa");
            
			AnchorControl<ButtonFrame>(
                _elements[3], "3versoIppopotamo", scale, 0,
                250f, 55f, 
                "2123_ippopotamo");
            
			AnchorControl<ButtonFrame>(
                _elements[4], "4versoElefante", scale, 0, 
                -71f, -107f, 
                "20123_elefante");
            
			AnchorControl<ButtonFrame>(
                _elements[5], "5versoLeone", scale, 0, 
                -278f, -9f, 
                "20123_leone");

            // Shadows form one row at y 119, spaced 150 apart from x -450 to 450 with no slot at x
            // 0. This keeps the row symmetric around the centre.
            AnchorControl<ButtonFrame>(
                _shadows[0], "0", scale, 0, 
                -450, 119f, 
                "20123_ombra_zebra");
            
			AnchorControl<ButtonFrame>(
                _shadows[1], "1", scale, 0, 
                -300, 119f, 
                "20123_ombra_gazzella");
            
			AnchorControl<ButtonFrame>(
                _shadows[2], "2", scale, 0, 
                -150, 119f, 
                "20123_ombra_giraffa");
            
			AnchorControl<ButtonFrame>(
                _shadows[3], "3", scale, 0, 
                150, 119f, 
                "20123_ombra_ippopotamo");
            
			AnchorControl<ButtonFrame>(
                _shadows[4], "4", scale, 0, 
                300, 119f, 
                "20123_ombra_elefante");
            
			AnchorControl<ButtonFrame>(
                _shadows[5], "5", scale, 0, 
                450, 119f, 
                "20123_ombra_leone");
            
            base.LayoutControls();
        }
    }
}
