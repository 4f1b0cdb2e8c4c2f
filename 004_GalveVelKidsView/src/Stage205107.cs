namespace GalveVel.Kids.View
{
	/// <summary>
	/// Dot-to-dot stage over image "205107", using two point groups and one offset.
	/// </summary>
	public class Stage205107 : RootStage2051
	{
		// #fields

		// #constructors

		public Stage205107(GalveVel.Core.View.GameDirector director)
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
			// The image name matches the class number, as in the other stages.
			_linesDots.SetImage("205107", 0.0f, Kids.UI.ImageRatio.Squared);
			// Thirteen points in group 0, then two in group 1; AddOffset of (-40, -40) is chained
			// after the last point.
			_linesDots
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 198f, 705f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 127f, 591f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 87f, 474f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 205f, 492f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 205f, 387f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 479f, 437f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 492f, 308f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 583f, 324f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 559f, 456f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 622f, 464f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 640f, 281f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 825f, 310f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 805f, 497f))
				.AddPoint(1, new Microsoft.Xna.Framework.Vector2( 938f, 633f))
				.AddPoint(1, new Microsoft.Xna.Framework.Vector2( 911f, 773f))
				.AddOffset(new Microsoft.Xna.Framework.Vector2(-40f, -40f));

			_palette.Layout = GalveVel.Core.UI.ControlLayout.Anchored;
			_palette.Style = Kids.UI.PaletteStyle.Vertical;

			_paintTools.Layout = GalveVel.Core.UI.ControlLayout.Anchored;
			_paintTools.AnchorPosition = GalveVel.Core.UI.AnchorPosition.TopCenter;

			// Called after the points and controls are configured so the base works on them.
			base.LayoutControls();
		}
	}
}
