/*
 * Sets up one RootStage2051 screen in portrait orientation on a white background. Initialize
 * clears IsLandscape before the base runs. LayoutControls gives _linesDots the image named
 * "205110" and a chained list of points. It then sets portrait layouts for the palette and tool
 * bar before the base layout.
 */
namespace GalveVel.Kids.View
{
	public class Stage205110 : RootStage2051
	{
		// #fields

		// #constructors

		public Stage205110(GalveVel.Core.View.GameDirector director)
			: base(director)
		{

		}

		// #properties

		// #methods

		public override void Initialize(Microsoft.Xna.Framework.PlayerIndex? controllingPlayer, GalveVel.Core.View.ViewSettings settings)
		{
            // Set before base.Initialize, so the base sees portrait orientation while it
            // initializes.
            this.IsLandscape = false;

			this.BackgroundColor = Microsoft.Xna.Framework.Color.White;
			this.BackgroundMusic = "main_theme_piano";
			
			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_linesDots.SetImage("205110", 0.0f, Kids.UI.ImageRatio.Squared);
			// Adds twenty points, each with 0 as its first argument. Calls are chained on each
			// other's results, so the points are added in the listed order.
			_linesDots
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2(383f, 555f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(402f, 610f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(510f, 586f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(570f, 592f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(750f, 576f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(838f, 663f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(935f, 681f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(942f, 637f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(888f, 551f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(617f, 547f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(617f, 511f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(750f, 482f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(889f, 504f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(941f, 422f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(934f, 376f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(840f, 394f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(571f, 466f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(512f, 472f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(402f, 448f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(383f, 502f));

			// Portrait layouts match the IsLandscape value set in Initialize. The landscape
			// screens of this family use Landscape here.
			_palette.Layout = GalveVel.Core.UI.ControlLayout.Portrait;
			_palette.Style = Kids.UI.PaletteStyle.SingleLine;

			_paintTools.Layout = GalveVel.Core.UI.ControlLayout.Portrait;
			// Anchors the tool bar to the top edge.
			_paintTools.AnchorPosition = GalveVel.Core.UI.AnchorPosition.Top;

			// The layout values are set before the base call, so they are in place when it runs.
			base.LayoutControls();
		}
	}
}
