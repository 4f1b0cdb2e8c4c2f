/*
 * Defines RootStage2013, the base for the 2013x stages, and Stage20131, a stage with six item
 * buttons and six shadow buttons. RootStage2013 fixes six matches and, like RootStage2012, runs
 * Align(true) between a subclass's anchoring and RootStage201's layout. Stage20131 sets its
 * background and main_theme before base initialization.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
	public class RootStage2013 : RootStage201
	{
		/// <summary>
		/// Unlike RootStage2012, this constructor does not assign _gameState.
		/// </summary>
		public RootStage2013(GameDirector director) : base(director) { _totalMatches = 6; }

        protected override void LayoutControls()
        {
            // Each subclass calls this last, so it runs after all of that subclass's anchor calls.
            Align(true);

            base.LayoutControls();
        }
	}

    public class Stage20131 : RootStage2013
    {
        public Stage20131(GameDirector director) : base(director) { }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter01/Backgrounds/back_20131";
            BackgroundMusic = "main_theme";

            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            float scale = 0.65f;

            // Ids "0" to "5" equal the slot index of each element.
            AnchorControl<ButtonFrame>(
                _elements[0], "0", scale, 0, 
                -220f, -113f, 
                "20131_bicchiere");
            
            AnchorControl<ButtonFrame>(
                _elements[1], "1", scale, 0,
                210f, -106f, 
                "20131_bottiglia");
            
            AnchorControl<ButtonFrame>(
                _elements[2], "2", scale, 0,
                125f, -260f, 
                "20131_piatto");
            
            AnchorControl<ButtonFrame>(
                _elements[3], "3", scale, 0,
                -235f, -240f, 
                "20131_presina");
            
            AnchorControl<ButtonFrame>(
                _elements[4], "4", scale, 0, 
                35f, -80f, 
                "20131_pentola");
            
            AnchorControl<ButtonFrame>(
                _elements[5], "5", scale, 0, 
                -35f, 110f, 
                "20131_pollo");

            // Each shadow reuses its element's id, is listed in element order, and sits at the
            // origin.
            AnchorControl<ButtonFrame>(
                _shadows[0], "0", scale, 0, 
                0f, 0f, 
                "20131_ombra_bicchiere");
            
            AnchorControl<ButtonFrame>(
                _shadows[1], "1", scale, 0, 
                0f, 0f, 
                "20131_ombra_bottiglia");
            
            AnchorControl<ButtonFrame>(
                _shadows[2], "2", scale, 0, 
                0f, 0f, 
                "20131_ombra_piatto");
            
            AnchorControl<ButtonFrame>(
                _shadows[3], "3", scale, 0, 
                0f, 0f, 
                "20131_ombra_presina");
            
            AnchorControl<ButtonFrame>(
                _shadows[4], "4", scale, 0, 
                0f, 0f, 
                "20131_ombra_pentola");
            
            AnchorControl<ButtonFrame>(
                _shadows[5], "5", scale, 0, 
                0f, 0f, 
                "20131_ombra_pollo");

            base.LayoutControls();
        }
    }
}
