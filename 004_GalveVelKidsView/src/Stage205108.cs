namespace GalveVel.Kids.View
{
	/// <summary>
	/// Dot-to-dot stage over image "205108", shown in portrait.
	/// </summary>
	public class Stage205108 : RootStage2051
	{
		// #fields

		// #constructors

		public Stage205108(GalveVel.Core.View.GameDirector director)
			: base(director)
		{

		}

		// #properties

		// #methods

		public override void Initialize(Microsoft.Xna.Framework.PlayerIndex? controllingPlayer, GalveVel.Core.View.ViewSettings settings)
		{
            // Must be set before base.Initialize, which runs after it.
            this.IsLandscape = false;

			this.BackgroundColor = Microsoft.Xna.Framework.Color.White;
			this.BackgroundMusic = "main_theme_piano";
			
			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_linesDots.SetImage("205108", 0.0f, Kids.UI.ImageRatio.Squared);
            // Seventeen points, all in group 0, joined in the listed order.
            _linesDots
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(903f, 411f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(853f, 447f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(763f, 447f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(666f, 282f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(500f, 209f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(407f, 215f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(321f, 289f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(232f, 447f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(231f, 568f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(103f, 560f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(189f, 813f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(432f, 663f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(414f, 582f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(320f, 573f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(335f, 445f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(443f, 355f))
                .AddPoint(0, new Microsoft.Xna.Framework.Vector2(546f, 352f));

			// Absolute layout here, where the landscape dot stages use Anchored; the TopCenter
			// anchor below is still set.
			_palette.Layout = GalveVel.Core.UI.ControlLayout.Absolute;
			_palette.Style = Kids.UI.PaletteStyle.Vertical;

			_paintTools.Layout = GalveVel.Core.UI.ControlLayout.Absolute;
			_paintTools.AnchorPosition = GalveVel.Core.UI.AnchorPosition.TopCenter;

			// Runs last so the base sees the layout settings above.
			base.LayoutControls();
		}
	}
}
