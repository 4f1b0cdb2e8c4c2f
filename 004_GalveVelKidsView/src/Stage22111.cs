/*
 * Sets up three playable stages that differ only in base class, background and ideogram scale, and
 * all share the "WRDSCRMBL.11" localization context. Stage22111 uses the RootStage2211a logic,
 * while the _ja and _zh variants use the RootStage2211b picture-matching round.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
	public class Stage22111 : RootStage2211a
	{
		public Stage22111(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter21/Backgrounds/back_22111";

			// The context must be set before base.Initialize so that resources loaded later, such
			// as the word list, come from it.
			this.Localization.SetContext("WRDSCRMBL.11");
			base.Initialize(controllingPlayer, settings);
		}
	}

	public class Stage22111_ja : RootStage2211b
	{
		public Stage22111_ja(GameDirector director)
			: base(director)
		{
			// Set in the constructor because RootStage2211b.LoadControls reads it when creating
			// the ideogram buttons.
			this._ideogramScale = 1.2f;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter21/Backgrounds/back_22112";

			this.Localization.SetContext("WRDSCRMBL.11");
			base.Initialize(controllingPlayer, settings);
		}
	}

	public class Stage22111_zh : RootStage2211b
	{
		public Stage22111_zh(GameDirector director)
			: base(director)
		{
			// A larger font scale than the _ja variant (2.2 against 1.2), applied to each ideogram
			// button.
			this._ideogramScale = 2.2f;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter21/Backgrounds/back_22112";

			this.Localization.SetContext("WRDSCRMBL.11");
			base.Initialize(controllingPlayer, settings);
		}
	}
}
