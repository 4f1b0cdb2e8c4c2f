/*
 * Lays out a matching stage with five item buttons in an upper row near y -145 and five shadow
 * buttons in a lower row near y 145, over a chapter-one background with the main_theme music.
 * Initialize sets the assets and then defers to RootStage2011. LayoutControls anchors all ten
 * controls, fills the per-index offset arrays, and only then calls the base layout.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class Stage20114 : RootStage2011
    {
        public Stage20114(GameDirector director) : base(director)
        {
            this.du = new float[] { -305f, -154f, -3f, 149f, 297f };
            this.dv = new float[] { -149f, 143f };
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Both asset names are set before base.Initialize, so they are already in place when
            // the base initialization runs.
            BackgroundImage = "Chapters/Chapter01/Backgrounds/back_20114";
            BackgroundMusic = "main_theme";

            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            // Stored in the inherited _scale field rather than a local, and used for every control
            // below.
            _scale = 0.65f;

            AnchorControl<ButtonFrame>(
                _elements[0], "0", _scale, 0, 
                -298f, -149f, 
                "20112_giglio");

            AnchorControl<ButtonFrame>(
                _elements[1], "1", _scale, 0, 
                -151f, -145f, 
                "20112_margherita");

            AnchorControl<ButtonFrame>(
                _elements[2], "2", _scale, 0, 
                -3f, -143f, 
                "20112_tulipano");

            AnchorControl<ButtonFrame>(
                _elements[3], "3", _scale, 0, 
                152f, -146f, 
                "20112_rosa");

            AnchorControl<ButtonFrame>(
                _elements[4], "4", _scale, 0, 
                300f, -145f, 
                "20112_papavero");

            // Shadows reuse the ids "0" to "4" of their items but not their columns: 20112_giglio
            // sits at x -298 with its shadow at -297, while 20112_margherita sits at x -151 and
            // its shadow at 300.
            AnchorControl<ButtonFrame>(
                _shadows[0], "0", _scale, 0, 
                -297f, 142f, 
                "20112_ombra_giglio");

            AnchorControl<ButtonFrame>(
                _shadows[1], "1", _scale, 0, 
                300f, 146f, 
                "20112_ombra_margherita");

            AnchorControl<ButtonFrame>(
                _shadows[2], "2", _scale, 0,
                153f, 145f, 
                "20112_ombra_tulipano");

            AnchorControl<ButtonFrame>(
                _shadows[3], "3", _scale, 0, 
                -2f, 145f, 
                "20112_ombra_rosa");

            AnchorControl<ButtonFrame>(
                _shadows[4], "4", _scale, 0, 
                -146f, 147f, 
                "20112_ombra_papavero");

            // These hold five entries each, one per index 0 to 4. They are assigned after
            // anchoring and before base.LayoutControls runs.
            _offSetX = new float[] { 7, 3, 0f, 3, 3 };
            _offSetY = new float[] { 0, 4, 6, 3, 4 };

            base.LayoutControls();
        }
    }
}
