/*
 * Sets up one portrait dot-to-dot picture on top of the RootStage2051 drawing flow, with a white
 * background and the piano theme. LayoutControls sets the picture first, then adds ten points in
 * sequence, gives the palette a portrait double-line style and anchors the portrait tool bar to
 * the left before the base layout runs.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Kids.UI;
using GalveVel.Kids.Logic;
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class Stage205102 : RootStage2051
	{
		public Stage205102(GameDirector director)
			: base(director)
		{
			
		}
		
		public override void Initialize (System.Nullable<Microsoft.Xna.Framework.PlayerIndex> controllingPlayer, ViewSettings settings)
		{
			// RootStage2051.LoadControls copies this flag into LinesDots, so it is set before
			// base.Initialize.
			this.IsLandscape = false;
			BackgroundColor = Color.White;
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize (controllingPlayer, settings);
		}
		
		protected override void LayoutControls ()
		{
			this._linesDots.SetImage("205102", 0f, ImageRatio.Squared);

			// The order of these ten chained points is the order they hold in LinesDots.
			this._linesDots
				.AddPoint(0, new Vector2(171f, 375f))
				.AddPoint(0, new Vector2(141f, 556f))
				.AddPoint(0, new Vector2(338f, 734f))
				.AddPoint(0, new Vector2(485f, 623f))
				.AddPoint(0, new Vector2(472f, 383f))
				.AddPoint(0, new Vector2(353f, 262f))
				.AddPoint(0, new Vector2(269f, 330f))
				.AddPoint(0, new Vector2(201f, 468f))
				.AddPoint(0, new Vector2(275f, 614f))
				.AddPoint(0, new Vector2(392f, 613f));

			this._palette.Layout = ControlLayout.Portrait;
			this._palette.Style = PaletteStyle.DoubleLine;	
			
			this._paintTools.Layout = ControlLayout.Portrait;
			this._paintTools.AnchorPosition = AnchorPosition.Left;

			base.LayoutControls ();
		}
	}
}
