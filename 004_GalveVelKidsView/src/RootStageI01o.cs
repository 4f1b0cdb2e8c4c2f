/*
 * Sets up a stage built on RootStage2211a that plays one match. The constructor fills in the list
 * of images to keep, the music, the background, the localization context and the timing.
 * Initialize sets the music again before it calls the base initialization. RootStageI0E1 and
 * StageI01E1 only pass the director through to their base constructors.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    public class RootStageI01o : RootStage2211a
    {
		public static string GameName = "WordScramble";

        public RootStageI01o(GameDirector director)
			: base(director)
		{
			this._totalMatches = 1;

			// Thirty image names, turned into a List with LINQ's ToList, which is why System.Linq
			// is imported.
			this._imagesToKeep = new string[] { 
				"221_aereo", "221_albero", "221_altalena", "221_ananas", "221_anatra", "221_ape", 
				"221_aquila", "221_auto", "221_balena", "221_banana", "221_barca", "221_bicicletta", 
				"221_bruco", "221_camion", "221_cammello", "221_campana", "221_cane", "221_carota", 
				"221_casa", "221_chitarra", "221_cintura", "221_computer", "221_cuore", "221_dado", 
				"221_delfino", "221_divano", "221_doccia", "221_elefante", "221_farfalla", "221_forbici" }
				.ToList(); 

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/CompilationA/Backgrounds/back_22111";
			// This runs inside the constructor, so Localization must already exist once the base
			// constructor returns.
			this.Localization.SetContext("WRDSCRMBL.11");
			this.GoalDelay = 2000;
            this.HasNavigationButtons = false;
        }

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Configure audio properties before initializing the base class, because
			// they are required by the initialization stage
			this.BackgroundMusic = "main_theme_circus";
			// Do initialize with base implementation
			base.Initialize(controllingPlayer, settings);
		}
    }

	public class RootStageI0E1 : RootStageI01o
	{
		public RootStageI0E1(GameDirector director)
			: base(director)
		{
		}
	}

	public class StageI01E1 : RootStageI0E1
	{
		public StageI01E1(GameDirector director)
			: base(director)
		{
		}
    }

}
