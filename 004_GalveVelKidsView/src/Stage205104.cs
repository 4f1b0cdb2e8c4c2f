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
	public class Stage205104 : RootStage2051
	{
		public Stage205104(GameDirector director)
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
			this._linesDots.SetImage("205104", 0f, ImageRatio.Squared);

			// The order of these ten chained points is the order they hold in LinesDots.
			this._linesDots
				.AddPoint(0, new Vector2(899f, 506f))
				.AddPoint(0, new Vector2(895f, 463f))
				.AddPoint(0, new Vector2(868f, 422f))
				.AddPoint(0, new Vector2(788f, 405f))
				.AddPoint(0, new Vector2(688f, 414f))
				.AddPoint(0, new Vector2(441f, 296f))
				.AddPoint(0, new Vector2(331f, 306f))
				.AddPoint(0, new Vector2(507f, 441f))
				.AddPoint(0, new Vector2(285f, 461f))
				.AddPoint(0, new Vector2(226f, 333f));

			this._palette.Layout = ControlLayout.Landscape;
			this._palette.Style = PaletteStyle.DoubleLine;
			
			this._paintTools.Layout = ControlLayout.Landscape;
			this._paintTools.AnchorPosition = AnchorPosition.Left;

			base.LayoutControls ();
		}
	}
}
