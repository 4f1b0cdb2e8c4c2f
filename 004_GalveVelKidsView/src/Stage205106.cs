namespace GalveVel.Kids.View
{
	/// <summary>
	/// Dot-to-dot stage over image "205106"; every shape setting is made before the base layout
	/// runs.
	/// </summary>
	public class Stage205106 : RootStage2051
	{
		// #fields

		// #constructors

		public Stage205106(GalveVel.Core.View.GameDirector director)
			: base(director)
		{

		}

		// #properties

		// #methods

		public override void Initialize(Microsoft.Xna.Framework.PlayerIndex? controllingPlayer, GalveVel.Core.View.ViewSettings settings)
		{
			// Set before base.Initialize so the base setup sees this stage's colour and music.
			this.BackgroundColor = Microsoft.Xna.Framework.Color.White;
			this.BackgroundMusic = "main_theme_piano";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			// The two numbers after the image name are passed unchanged to SetImage; the same
			// values are used in every dot stage.
			_linesDots.SetImage("205106", 0.0f, Kids.UI.ImageRatio.Squared);
			// Points are joined in the order they are added, so reordering changes the path the
			// child traces. All 21 points use group 0.
			_linesDots
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 267f, 418f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 284f, 361f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 348f, 321f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 397f, 321f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 547f, 269f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 701f, 286f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 808f, 333f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 882f, 405f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 872f, 453f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 886f, 560f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 887f, 676f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 875f, 754f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 775f, 754f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 750f, 605f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 662f, 629f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 590f, 624f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 580f, 754f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 483f, 754f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 473f, 704f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 478f, 636f))
				.AddPoint(0, new Microsoft.Xna.Framework.Vector2( 425f, 557f));

			_palette.Layout = GalveVel.Core.UI.ControlLayout.Anchored;
			_palette.Style = Kids.UI.PaletteStyle.Vertical;

			_paintTools.Layout = GalveVel.Core.UI.ControlLayout.Anchored;
			_paintTools.AnchorPosition = GalveVel.Core.UI.AnchorPosition.TopCenter;

			// Called last, so the base lays out controls with the settings made above.
			base.LayoutControls();
		}
	}
}
