/*
 * A landscape painting screen with no Initialize override, so RootStage2052 sets its music. The
 * constructor names the picture asset, and LayoutControls anchors a single-line landscape palette
 * to the top.
 */
namespace GalveVel.Kids.View
{
	using Microsoft.Xna.Framework;
	using GalveVel.Core;
	using GalveVel.Core.View;
	using GalveVel.Core.UI;

	using GalveVel.Kids.UI;

	public class Stage20523 : RootStage2052
	{
	        public Stage20523(GameDirector director)
			: base(director)
		{
			_drawFilename = "Chapters/Chapter05/GUI/Draw23";
		}

	    protected override void LayoutControls()
		{
			_palette.Layout = ControlLayout.Landscape;
			_palette.Style = Kids.UI.PaletteStyle.SingleLine;
			_palette.AnchorPosition = AnchorPosition.Top;

			base.LayoutControls();
		}
	}
}
