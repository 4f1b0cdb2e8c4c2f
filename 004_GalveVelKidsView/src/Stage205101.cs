/*
 * Sets up one landscape dot-to-dot picture on top of the RootStage2051 drawing flow, with a white
 * background and the piano theme. LayoutControls adds ten points, the picture and a landscape
 * double-line palette, and anchors the tool bar to the left. Unlike its sibling stages, it adds
 * the points before calling SetImage.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Kids.UI;
using GalveVel.Kids.Logic;
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class Stage205101 : RootStage2051
	{
		public Stage205101(GameDirector director)
			: base(director)
		{
			
		}
		
		public override void Initialize (System.Nullable<Microsoft.Xna.Framework.PlayerIndex> controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize, and RootStage2051.LoadControls copies this value into
			// LinesDots.
			this.IsLandscape = true;
			BackgroundColor = Color.White;
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize (controllingPlayer, settings);
		}

		protected override void LayoutControls ()
		{
			// Ten points are chained in sequence, and that sequence fixes their order in
			// LinesDots.
			this._linesDots
				.AddPoint(0, new Vector2(485f, 247f))
				.AddPoint(0, new Vector2(147f, 247f))
				.AddPoint(0, new Vector2(147f, 611f))
				.AddPoint(0, new Vector2(347f, 785f))
				.AddPoint(0, new Vector2(347f, 351f))
				.AddPoint(0, new Vector2(451f, 454f))
				.AddPoint(0, new Vector2(635f, 451f))
				.AddPoint(0, new Vector2(720f, 344f))
				.AddPoint(0, new Vector2(718f, 543f))
				.AddPoint(0, new Vector2(714f, 772f));

			this._linesDots.SetImage ("205101", 0f, ImageRatio.Squared);

			this._palette.Layout = ControlLayout.Landscape;
			this._palette.Style = PaletteStyle.DoubleLine;

			this._paintTools.Layout = ControlLayout.Landscape;
			this._paintTools.AnchorPosition = AnchorPosition.Left;

			base.LayoutControls ();
		}
	}
}
