/*
 * A portrait painting screen built on RootStage2052. The constructor names the picture asset,
 * which LoadContent later loads. LayoutControls sets a single-line portrait palette anchored to
 * the left edge before the base layout hands the picture to the brush.
 */
namespace GalveVel.Kids.View
{
	using Microsoft.Xna.Framework;
	using GalveVel.Core;
	using GalveVel.Core.View;
	using GalveVel.Core.UI;

	using GalveVel.Kids.UI;

	public class Stage20521 : RootStage2052
	{
		// #fields

		// #constructors

		public Stage20521(GameDirector director)
			: base(director)
		{
			// Set in the constructor, so the name is ready before LoadContent reads it.
			_drawFilename = "Chapters/Chapter05/GUI/Draw21";
		}

		// #properties

		// #methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
            this.IsLandscape = false;

			BackgroundMusic = "main_theme_piano";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			
			_palette.Layout = ControlLayout.Portrait;
			_palette.Style = Kids.UI.PaletteStyle.SingleLine;
			_palette.AnchorPosition = AnchorPosition.Left;

			base.LayoutControls();
		}
	}
}
