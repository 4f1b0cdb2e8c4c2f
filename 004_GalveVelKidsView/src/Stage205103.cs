/*
 * Sets up one portrait dot-to-dot picture on top of the RootStage2051 drawing flow, with a white
 * background and the piano theme. LayoutControls sets the picture, adds ten points in sequence,
 * and uses a portrait double-line palette and a portrait tool bar anchored to the left before
 * handing over to the base layout.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Kids.UI;
using GalveVel.Kids.Logic;
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class Stage205103 : RootStage2051
	{
		public Stage205103(GameDirector director)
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
			this._linesDots.SetImage("205103", 0f, ImageRatio.Squared);

			// The order of these ten chained points is the order they hold in LinesDots.
			this._linesDots
				.AddPoint(0, new Vector2(252f, 744f))
				.AddPoint(0, new Vector2(156f, 548f))
				.AddPoint(0, new Vector2(133f, 457f))
				.AddPoint(0, new Vector2(170f, 438f))
				.AddPoint(0, new Vector2(212f, 483f))
				.AddPoint(0, new Vector2(251f, 533f))
				.AddPoint(0, new Vector2(766f, 228f))
				.AddPoint(0, new Vector2(812f, 301f))
				.AddPoint(0, new Vector2(293f, 599f))
				.AddPoint(0, new Vector2(334f, 702f));

			this._palette.Layout = ControlLayout.Portrait;
			this._palette.Style = PaletteStyle.DoubleLine;
			
			this._paintTools.Layout = ControlLayout.Portrait;
			this._paintTools.AnchorPosition = AnchorPosition.Left;

			base.LayoutControls ();
		}
	}
}
