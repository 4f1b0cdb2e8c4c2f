/*
 * A landscape painting screen built on RootStage2052. The constructor names the picture asset for
 * LoadContent to load. LayoutControls sets a single-line landscape palette anchored to the top
 * before calling the base layout.
 */
namespace GalveVel.Kids.View
{
	using Microsoft.Xna.Framework;
	using GalveVel.Core;
	using GalveVel.Core.View;
	using GalveVel.Core.UI;

	using GalveVel.Kids.UI;

	public class Stage20522 : RootStage2052
	{
		// #fields

		// #constructors

		public Stage20522(GameDirector director)
			: base(director)
		{
			_drawFilename = "Chapters/Chapter05/GUI/Draw22";
		}

		// #properties

		// #methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundMusic = "main_theme_piano";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_palette.Layout = ControlLayout.Landscape;
			_palette.Style = Kids.UI.PaletteStyle.SingleLine;
			// Set before the base call, so the palette is placed when the base layout runs.
			_palette.AnchorPosition = AnchorPosition.Top;

			base.LayoutControls();
		}
	}
}
