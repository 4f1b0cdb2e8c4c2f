using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Number-catching game with a single stage and no navigation buttons. The subclasses below
	/// only chain constructors, so every stage built from them shares these settings.
	/// </summary>
	public class RootStageI01n : RootStage2115
	{
		/// <summary>
		/// Public and not readonly, so any assignment changes the name for every instance.
		/// </summary>
		public static string GameName = "AcchiappaNumeri";

		public RootStageI01n(GameDirector director)
			: base(director)
		{
			// Configure game properties
			this.GoalDelay = 2000;
			this._totalStages = 1;
            this.HasNavigationButtons = false;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Configure audio properties before initializing the base class, because
			// they are required by the initialization stage
			this.BackgroundMusic = "main_theme_circus";
			// Configure sprites before initializing the base class, because
			// they are required by initialization
			this.BackgroundImage = "Chapters/CompilationA/Backgrounds/back_21151";
			// Do initialize with base implementation
			base.Initialize(controllingPlayer, settings);
		}

	}

	public class RootStageI0D1 : RootStageI01n
	{
		public RootStageI0D1(GameDirector director)
			: base(director)
		{
		}
	}

	public class StageI01D1 : RootStageI0D1
	{
		public StageI01D1(GameDirector director)
			: base(director)
		{
		}
	}

}
