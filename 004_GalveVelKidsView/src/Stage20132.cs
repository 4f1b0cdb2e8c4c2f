/*
 * Stage on RootStage2013 with six item buttons, six shadow buttons and a disabled image. Shadows
 * are stored in a different order from the elements and are tied back to them only by id. The
 * image is set up after the twelve buttons and before the base layout.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class Stage20132 : RootStage2013
    {
        public Stage20132(GameDirector director) : base(director) { }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter01/Backgrounds/back_20132";
            // The same track that Stage20131 and Stage20114 set.
            BackgroundMusic = "main_theme";

            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            float scale = 0.65f;

            AnchorControl<ButtonFrame>(
                _elements[0], "0", scale, 0, 
                170f, 57f, 
                "20132_comodino");
            
            AnchorControl<ButtonFrame>(
                _elements[1], "1", scale, 0,
                166f, -57f, 
                "20132_lampada");
            
            AnchorControl<ButtonFrame>(
                _elements[2], "2", scale, 0,
                -268f, -210f, 
                "20132_cuscino");
            
            AnchorControl<ButtonFrame>(
                _elements[3], "3", scale, 0,
                322f, -220f, 
                "20132_foglioConDisegno");
            
            AnchorControl<ButtonFrame>(
                _elements[4], "4", scale, 0, 
                0f, 93f, 
                "20132_orsacchiotto");
            
            AnchorControl<ButtonFrame>(
                _elements[5], "5", scale, 0, 
                117f, 180f, 
                "20132_giocattolini");
                        
            // Shadow slot and id differ here. _shadows[0] carries "4", the id of _elements[4]
            // (20132_orsacchiotto), and _shadows[5] carries "0" for 20132_comodino.
            AnchorControl<ButtonFrame>(
                _shadows[0], "4", scale, 0, 
                0f, 0f, 
                "20132_ombra_orsacchiotto");
            
            AnchorControl<ButtonFrame>(
                _shadows[1], "3", scale, 0, 
                0f, 0f, 
                "20132_ombra_foglioConDisegno");
            
            AnchorControl<ButtonFrame>(
                _shadows[2], "5", scale, 0, 
                0f, 0f, 
                "20132_ombra_giocattolini");
            
            AnchorControl<ButtonFrame>(
                _shadows[3], "1", scale, 0, 
                0f, 0f, 
                "20132_ombra_lampada");
            
            AnchorControl<ButtonFrame>(
                _shadows[4], "2", scale, 0, 
                0f, 0f, 
                "20132_ombra_cuscino");
            
            AnchorControl<ButtonFrame>(
                _shadows[5], "0", scale, 0, 
                0f, 0f, 
                "20132_ombra_comodino");
				
			// Scaled 2.4 × 0.65 = 1.56 at (313, 20), with an empty id.
			AnchorControl<ImageFrame>
				(_extraElement, "", 2.4f * scale, 0, 313f, 20f, "20132_mobile");
			// The image is disabled but shown. It is drawn at the depth of _elements[2]
			// (20132_cuscino), which is read after that button was anchored.
			_extraElement.IsEnabled = false;
			_extraElement.IsVisible = true;
			_extraElement.RenderDepth = _elements[2].RenderDepth;
			
            base.LayoutControls();
        }
    }
}
