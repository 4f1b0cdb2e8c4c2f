/*
 * A portrait painting screen built on RootStage2052. The constructor names the picture asset.
 * Initialize clears IsLandscape, and RootStage2052 sets the music. LayoutControls sets a
 * single-line portrait palette at the top with a border spacing derived from the reference width.
 */
namespace GalveVel.Kids.View
{
    using Microsoft.Xna.Framework;
    using GalveVel.Core;
    using GalveVel.Core.View;
    using GalveVel.Core.UI;

    using GalveVel.Kids.UI;

    public class Stage20524 : RootStage2052
    {
        // #fields

        // #constructors

        public Stage20524(GameDirector director)
            : base(director)
        {
            _drawFilename = "Chapters/Chapter05/GUI/Draw24";
        }

        // #properties

        // #methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
			// No music is set here, because RootStage2052.Initialize sets it when the base runs.
			this.IsLandscape = false;

            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            _palette.Layout = ControlLayout.Portrait;
            _palette.Style = Kids.UI.PaletteStyle.SingleLine;
            _palette.AnchorPosition = AnchorPosition.Top;
            // The spacing is the reference width scaled by BorderPercentage. For example, a width
            // of 1000 and a percentage of 0.05 give a spacing of 50.
            _palette.BorderSpacing = GameUI.ReferenceWidth * this.BorderPercentage;

            base.LayoutControls();
        }
    }
}
