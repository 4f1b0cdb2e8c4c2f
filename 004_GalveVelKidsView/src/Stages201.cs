/*
 * Lays out two six-item stages on RootStage2013. Each sets its background and the main theme in
 * Initialize, then anchors six named elements at fixed coordinates and six matching shadows, all
 * at scale 0.65, before the base LayoutControls runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class Stage20133 : RootStage2013
	{
		public Stage20133(GameDirector director)
			: base(director)
		{
		}

		/// <summary>
		/// Background and music are assigned before base.Initialize is called.
		/// </summary>
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = @"Chapters/Chapter01/Backgrounds/back_20133";
			this.BackgroundMusic = "main_theme";
			
			// Complete initialization
			base.Initialize(controllingPlayer, settings);
		}

		#region GameView Members

		/// <summary>
		/// Element i and shadow i share the id string i and the same asset suffix; for example,
		/// element 3 is 20133_phon and shadow 3 is 20133_ombra_phon.
		/// </summary>
		protected override void LayoutControls()
		{
			// A local scale is used here, not a _scale field as in the RootStage2014 stages.
			float scale = 0.65f;

			//elements
			this.AnchorControl(_elements[0], "0", scale, 0.0f, 156, -157, "20133_specchio");
			this.AnchorControl(_elements[1], "1", scale, 0.0f, 99, -109, "20133_tubetto");
			this.AnchorControl(_elements[2], "2", scale, 0.0f, 0, 145, "20133_sgabello");
			this.AnchorControl(_elements[3], "3", scale, 0.0f, 247, -25, "20133_phon");
			this.AnchorControl(_elements[4], "4", scale, 0.0f, -272, 187, "20133_tappetino");
			this.AnchorControl(_elements[5], "5", scale, 0.0f, -165, -159, "20133_spazzolini");
			
			//shadows
			this.AnchorControl(_shadows[0], "0", scale, 0.0f, 0, 0, "20133_ombra_specchio");
			// Like shadow 0, every shadow is anchored at (0, 0). No other coordinates for them are
			// given in this class.
			this.AnchorControl(_shadows[1], "1", scale, 0.0f, 0, 0, "20133_ombra_tubetto");
			this.AnchorControl(_shadows[2], "2", scale, 0.0f, 0, 0, "20133_ombra_sgabello");
			this.AnchorControl(_shadows[3], "3", scale, 0.0f, 0, 0, "20133_ombra_phon");
			this.AnchorControl(_shadows[4], "4", scale, 0.0f, 0, 0, "20133_ombra_tappetino");
			this.AnchorControl(_shadows[5], "5", scale, 0.0f, 0, 0, "20133_ombra_spazzolini");
			
			// Called last, after all twelve controls are anchored.
			base.LayoutControls();
		}

		#endregion
	}

	public class Stage20134 : RootStage2013
	{
		public Stage20134(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = @"Chapters/Chapter01/Backgrounds/back_20134";
			this.BackgroundMusic = "main_theme";
			
			// Complete initialization
			base.Initialize(controllingPlayer, settings);
		}

		#region GameView Members

		/// <summary>
		/// Same pattern as Stage20133 with its own six assets; element x positions range from -403
		/// to 350 and y positions from -240 to 105.
		/// </summary>
		protected override void LayoutControls()
		{
			float scale = 0.65f;

			//elements
			this.AnchorControl(_elements[0], "0", scale, 0.0f, 268, -217, "20134_guanti");
			this.AnchorControl(_elements[1], "1", scale, 0.0f, -403, -62, "20134_scatola");
			this.AnchorControl(_elements[2], "2", scale, 0.0f, 350, -240, "20134_spruzzatore");
			this.AnchorControl(_elements[3], "3", scale, 0.0f, -98, -229, "20134_lattaVernice");
			this.AnchorControl(_elements[4], "4", scale, 0.0f, 31, -240, "20134_tanica");
			this.AnchorControl(_elements[5], "5", scale, 0.0f, -318, 105, "20134_stivali");

			//shadows
			this.AnchorControl(_shadows[0], "0", scale, 0.0f, 0, 0, "20134_ombra_guanti");
			// Shadows here are again all anchored at (0, 0).
			this.AnchorControl(_shadows[1], "1", scale, 0.0f, 0, 0, "20134_ombra_scatola");
			this.AnchorControl(_shadows[2], "2", scale, 0.0f, 0, 0, "20134_ombra_spruzzatore");
			this.AnchorControl(_shadows[3], "3", scale, 0.0f, 0, 0, "20134_ombra_lattaVernice");
			this.AnchorControl(_shadows[4], "4", scale, 0.0f, 0, 0, "20134_ombra_tanica");
			this.AnchorControl(_shadows[5], "5", scale, 0.0f, 0, 0, "20134_ombra_stivali");

			// Runs after all twelve controls are anchored.
			base.LayoutControls();
		}

		#endregion
	}
}
