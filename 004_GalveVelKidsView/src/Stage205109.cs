namespace GalveVel.Kids.View
{
	/// <summary>
	/// Dot-to-dot stage over image "205109" with two point groups.
	/// </summary>
	public class Stage205109 : RootStage2051
	{
		// #fields

		// #constructors

		public Stage205109(GalveVel.Core.View.GameDirector director)
			: base(director)
		{

		}

		// #properties

		// #methods

		public override void Initialize(Microsoft.Xna.Framework.PlayerIndex? controllingPlayer, GalveVel.Core.View.ViewSettings settings)
		{
			this.BackgroundColor = Microsoft.Xna.Framework.Color.White;
			this.BackgroundMusic = "main_theme_piano";
			
			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_linesDots.SetImage("205109", 0.0f, Kids.UI.ImageRatio.Squared);
			// Ten points in group 0, then ten in group 1. The point (271, 432) is written with an
			// int X; C# converts it to float.
			_linesDots
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2(530f, 487f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2(588f, 362f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2(662f, 265f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2(818f, 177f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2(750f, 485f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2(703f, 655f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2(745f, 716f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2(753f, 787f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2(641f, 767f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2(575f, 710f))
				.AddPoint(1, new Microsoft.Xna.Framework.Vector2(440f, 478f))
				.AddPoint(1, new Microsoft.Xna.Framework.Vector2(354f, 370f))
				.AddPoint(1, new Microsoft.Xna.Framework.Vector2(205f, 279f))
				.AddPoint(1, new Microsoft.Xna.Framework.Vector2(271, 432f))
				.AddPoint(1, new Microsoft.Xna.Framework.Vector2(279f, 575f))
				.AddPoint(1, new Microsoft.Xna.Framework.Vector2(356f, 672f))
				.AddPoint(1, new Microsoft.Xna.Framework.Vector2(353f, 787f))
				.AddPoint(1, new Microsoft.Xna.Framework.Vector2(393f, 845f))
				.AddPoint(1, new Microsoft.Xna.Framework.Vector2(458f, 749f))
				.AddPoint(1, new Microsoft.Xna.Framework.Vector2(501f, 628f));

			// Anchored layout, the same as the other landscape dot stages.
			_palette.Layout = GalveVel.Core.UI.ControlLayout.Anchored;
			_palette.Style = Kids.UI.PaletteStyle.Vertical;

			_paintTools.Layout = GalveVel.Core.UI.ControlLayout.Anchored;
			_paintTools.AnchorPosition = GalveVel.Core.UI.AnchorPosition.TopCenter;

			// Called after configuration so the base uses these values.
			base.LayoutControls();
		}
	}
}
