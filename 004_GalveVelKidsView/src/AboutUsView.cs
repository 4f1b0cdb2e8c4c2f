/*
 * Shows an about page made of a text block, a title image and a back button, and closes itself
 * when the button is clicked or a menu-cancel input arrives. Initialize wires the UI and audio
 * components into the input, update and draw pipelines before the base view initializes.
 * LoadControls then builds the controls from the two protected fields. The constructor fills those
 * fields with defaults, so a subclass can replace them in its own constructor before the controls
 * are built.
 */
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;

using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Services;

using GalveVel.Kids.Logic;
using GalveVel.Kids;
using GalveVel.Kids.Services;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
	public class AboutUsView : GameView
	{
		#region Constants

		/// <summary>
		/// The about us info text.
		/// </summary>
		public const string ABOUT_US_TEXT = @"
Brightleaf Studio is an Italian start-up that creates and produces animated, interactive applications and ebooks dedicated to all children from 3 to 10 years, with playful-educational content in logical ability, observation, memory, as well as enhancing the mathematical knowledge and writing and reading skills.

We believe that having fun for a child is the best way to learn, to develop and strengthen capabilities.

We build our apps paying attention to the beauty of images and designs, to the variety and brightness of all colors and to the richness of peculiar sounds. This brings the kids to a playful and cheerful world: starting from what the kids enjoy, our apps capture their attention to widen their knowledge, stimulating their brain to produce and organize new information.

Everyday, our Team constantly pays attention to every little detail to make sure that each game is educational but at the same time exciting and fun.
";
		#endregion

		#region Fields

		/// <summary>
		/// Image resource name for the title, read only in LoadControls, so changing it after the
		/// controls are loaded has no effect.
		/// </summary>
		protected string _titleImage;
		/// <summary>
		/// Body text shown by the text page, also read only in LoadControls.
		/// </summary>
		protected string _text;

		#endregion

		#region Constructors

		public AboutUsView(GameDirector director)
			: base(director)
		{
			_titleImage = "image_aboutUsTitle";
			_text = ABOUT_US_TEXT;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Initializes this game view.
		/// </summary>
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Components are registered and placed in pipelines before base.Initialize runs. Input
			// goes to the user interface only, while update and draw also run the audio system.
			this.Components
				.Register<UserInterface>()
				.Register<AudioSystem>()
				.InPipeline(ViewPipelineType.HandleInput)
					.Call<UserInterface>()
				.InPipeline(ViewPipelineType.Update)
					.Call<UserInterface>()
					.Call<AudioSystem>()
				.InPipeline(ViewPipelineType.Draw)
					.Call<UserInterface>()
					.Call<AudioSystem>();

			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Loads the controls conatined in this game view.
		/// </summary>
		public override void LoadControls()
		{
			#region DEVELOPER EDITABLE SECTION (Place here any logic to initialize UI elements)

			AnchorBoard ab = new AnchorBoard();
			// Layout is given as offsets from the anchor board's reference point: the text page
			// sits at (5, -36), the title at (0, -220) and the back button at (290, 192).
			Vector2 cp = ab.GetRelativeFromAnchor(new Vector2(5, -36));
			
			TextPage t = new TextPage();
			t.ID = "TEXT";
			t.Width = 840;
			t.Height = 370;
			t.Center(cp);
			t.Text = _text;
			UI.Controls.Add(t);

			ImageFrame b = new ImageFrame();
			b.ID = "Title";
			b.Image = _titleImage;
			b.AdjustSizeByImage();
			b.Center(ab.GetRelativeFromAnchor(new Vector2(0, -220)));
			UI.Controls.Add(b);

			PushingButton b2 = new PushingButton();
			b2.ID = "Back";
			b2.Image = "image_back";
			b2.ClickSound = "click2";
			// The back button is sized to 90% of its image.
			b2.AdjustSizeByImage(0.9f);
			b2.Click += (sender, e) =>
			{
				Exit();
			};
			b2.Center(ab.GetRelativeFromAnchor(new Vector2(290, 192)));
			UI.Controls.Add(b2);

			#endregion

			// The base call comes after all three controls are in UI.Controls.
			base.LoadControls();
		}

		/// <summary>
		/// Handles user input whenever GameDirector.IsPaused is false.
		/// </summary>
		public override void HandleInput(InputController input)
		{
			PlayerIndex index;
			// Passing null accepts a cancel from any player, so any controller can close the page.
			if (input.IsMenuCancel(null, out index))
				Exit();

			base.HandleInput(input);
		}

		#endregion
	}
}
