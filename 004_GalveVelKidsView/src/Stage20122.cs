/*
 * Stage built on RootStage2012 with six item buttons, six shadows, six sounds and a disabled
 * image. Elements are stored in a different order from the sounds. Each element id therefore
 * starts with the digit of its sound index, and each shadow id repeats that digit.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class Stage20122 : RootStage2012
	{
		public Stage20122(GameDirector director) : base(director) { }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
			 BackgroundImage = "Chapters/Chapter01/Backgrounds/back_20122";

            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            float scale = 0.65f;

            // Index order here is gufo 0, castoro 1, scoiattolo 2, volpe 3, orso 4, cervo 5. The
            // ids below refer to these indices, not to slots.
            _itemsSound = new string[] {
				"201_versoGufo",
				"201_versoCastoro",
				"201_versoScoiattolo",
				"201_versoVolpe",
				"201_versoOrso",
				"201_versoCervo"
			};

			// _elements[0] is 20122_volpe, but its id begins with 3, the index of 201_versoVolpe.
			AnchorControl<ButtonFrame>(
                _elements[0], "3versoVolpe", scale, 0, 
                304f, 129f,
                "20122_volpe");
            
			AnchorControl<ButtonFrame>(
                _elements[1], "4versoOrso", scale, 0,
                -160f, 69f, 
                "20122_orso");
            
			AnchorControl<ButtonFrame>(
                _elements[2], "5versoCervo", scale, 0,
                149f, -20f, 
                "20122_cervo");
            
			AnchorControl<ButtonFrame>(
                _elements[3], "1versoCastoro", scale, 0,
                312f, -10f, 
                "20122_castoro");
            
			AnchorControl<ButtonFrame>(
                _elements[4], "0versoGufo", scale, 0, 
                -134f, -179f, 
                "20122_gufo");
            
			AnchorControl<ButtonFrame>(
                _elements[5], "2verspScoiattolo", scale, 0, 
                -310f, -190f, 
                "20122_scoiattolo");

            // Shadow ids use the same digits. The 20122_ombra_orso shadow gets "4", the leading
            // digit of element "4versoOrso" and the index of 201_versoOrso.
            AnchorControl<ButtonFrame>(
                _shadows[0], "4", scale, 0, 
                0f, 0f, 
                "20122_ombra_orso");
            
			AnchorControl<ButtonFrame>(
                _shadows[1], "0", scale, 0, 
                0f, 0f, 
                "20122_ombra_gufo");
            
			AnchorControl<ButtonFrame>(
                _shadows[2], "3", scale, 0, 
                0f, 0f, 
                "20122_ombra_volpe");
            
			AnchorControl<ButtonFrame>(
                _shadows[3], "1", scale, 0, 
                0f, 0f, 
                "20122_ombra_castoro");
            
			AnchorControl<ButtonFrame>(
                _shadows[4], "5", scale, 0, 
                0f, 0f, 
                "20122_ombra_cervo");
            
			AnchorControl<ButtonFrame>(
                _shadows[5], "2", scale, 0, 
                0f, 0f, 
                "20122_ombra_scoiattolo");
			
			// Scaled 1.85 × 0.65 = 1.2025, larger than the buttons, and given an empty id.
			AnchorControl<ImageFrame>
				(_extraElement, "", 1.85f * scale, 0, -291f, -67f, "20122_albero");
			// The image is disabled but shown. It is drawn at the depth of _elements[2]
			// (20122_cervo), which is read after that button was anchored above.
			_extraElement.IsEnabled = false;
			_extraElement.IsVisible = true;
			_extraElement.RenderDepth = _elements[2].RenderDepth;
			
            base.LayoutControls();
        }
    }
}
