/*
 * Defines RootStage2012, the shared base for the 2012x stages, and Stage20121, which pairs six
 * item buttons with six shadow buttons and six sounds. RootStage2012 fixes six matches and a
 * SlideIn start state. Each subclass anchors its controls and then calls
 * RootStage2012.LayoutControls, which runs Align(true) before passing on to RootStage201.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class RootStage2012 : RootStage201
    {
        public RootStage2012(GameDirector director) : base(director) 
        { 
            // Six matches, one for each element/shadow pair that every 2012x stage anchors.
            _totalMatches = 6; 
            _gameState = GameState.SlideIn;
        }
        
        protected override void LayoutControls()
        {
            // Because every subclass calls this method last, this runs after all of the subclass's
            // anchor calls.
            Align(true);

            base.LayoutControls();
        }
    }

	public class Stage20121 : RootStage2012
	{
		public Stage20121(GameDirector director) : base(director) { }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter01/Backgrounds/back_20121";

            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            // A local scale, unlike the _scale field Stage20114 uses.
            float scale = 0.65f;

            // Sound i goes with _elements[i], since both lists follow the same order. For example,
            // index 2 is 201_versoMaiale and 20121_maialino.
            _itemsSound = new string[] {
				"201_versoMucca",
				"201_versoCavallo",
				"201_versoMaiale",
				"201_versoPavone",
				"201_versoAsino",
				"201_versoGallina"
			};
			
            AnchorControl<ButtonFrame>(
                _elements[0], "0", scale, 0, 
                -20f, -111f,
                "20121_mucca");
            
            AnchorControl<ButtonFrame>(
                _elements[1], "1", scale, 0,
                277f, -23f, 
                "20121_cavallo");
            
            AnchorControl<ButtonFrame>(
                _elements[2], "2", scale, 0,
                -246f, 70f, 
                "20121_maialino");
            
            AnchorControl<ButtonFrame>(
                _elements[3], "3", scale, 0,
                -193f, -90, 
                "20121_pavone");
            
            AnchorControl<ButtonFrame>(
                _elements[4], "4", scale, 0, 
                -302f, -176f, 
                "20121_asino");
            
            AnchorControl<ButtonFrame>(
                _elements[5], "5", scale, 0, 
                115f, 80f, 
                "20121_gallina");

            // All six shadows are anchored at the origin with ids equal to their slot, so only the
            // element buttons get scene positions here.
            AnchorControl<ButtonFrame>(
                _shadows[0], "0", scale, 0, 
                0f, 0f, 
                "20121_ombra_mucca");
            
            AnchorControl<ButtonFrame>(
                _shadows[1], "1", scale, 0, 
                0f, 0f, 
                "20121_ombra_cavallo");
            
            AnchorControl<ButtonFrame>(
                _shadows[2], "2", scale, 0, 
                0f, 0f, 
                "20121_ombra_maialino");
            
            AnchorControl<ButtonFrame>(
                _shadows[3], "3", scale, 0, 
                0f, 0f, 
                "20121_ombra_pavone");
            
            AnchorControl<ButtonFrame>(
                _shadows[4], "4", scale, 0, 
                0f, 0f, 
                "20121_ombra_asino");
            
            AnchorControl<ButtonFrame>(
                _shadows[5], "5", scale, 0, 
                0f, 0f, 
                "20121_ombra_gallina");
            
            base.LayoutControls();
        }
    }
}
