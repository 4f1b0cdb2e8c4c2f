/*
 * Sets up one dot-to-dot picture on top of the RootStage2051 drawing flow, with a white background
 * and the piano theme. It leaves IsLandscape at its inherited value, yet LayoutControls still
 * gives both the palette and the tool bar a landscape layout. It sets the picture, adds ten points
 * in sequence and anchors the tool bar to the left.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Kids.UI;
using GalveVel.Kids.Logic;
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class Stage205105 : RootStage2051
	{
		public Stage205105(GameDirector director)
			: base(director)
		{
			
		}
		
		public override void Initialize (System.Nullable<Microsoft.Xna.Framework.PlayerIndex> controllingPlayer, ViewSettings settings)
		{
			BackgroundColor = Color.White;
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize (controllingPlayer, settings);
		}

		protected override void LayoutControls ()
		{
			this._linesDots.SetImage("205105", 0f, ImageRatio.Squared);

			// The order of these ten chained points is the order they hold in LinesDots.
			this._linesDots
				.AddPoint(0, new Vector2(207f, 706f))
				.AddPoint(0, new Vector2(291f, 665f))
				.AddPoint(0, new Vector2(352f, 582f))
				.AddPoint(0, new Vector2(356f, 555f))
				.AddPoint(0, new Vector2(391f, 548f))
				.AddPoint(0, new Vector2(401f, 505f))
				.AddPoint(0, new Vector2(517f, 321f))
				.AddPoint(0, new Vector2(642f, 207f))
				.AddPoint(0, new Vector2(567f, 376f))
				.AddPoint(0, new Vector2(456f, 539f));

			this._palette.Layout = ControlLayout.Landscape;
			this._palette.Style = PaletteStyle.DoubleLine;
			
			this._paintTools.Layout = ControlLayout.Landscape;
			this._paintTools.AnchorPosition = AnchorPosition.Left;

			base.LayoutControls ();
		}
	}
}
