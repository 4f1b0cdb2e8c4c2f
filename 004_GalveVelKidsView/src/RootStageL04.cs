/*
 * Configures a stage derived from RootStage2211a, with RootStageL041 and StageL0141 as
 * pass-through subclasses. The constructor sets a single match, a list of image names to keep,
 * music, background, localization context, goal delay and no navigation buttons. Initialize sets
 * the music again before the base initialization runs.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core.Localization;

namespace GalveVel.Kids.View
{
    public class RootStageL01d : RootStage2211a
    {

        #region Constructors

        public RootStageL01d(GameDirector director)
            : base(director)
        {
            _totalMatches = 1;

            // ToList, from System.Linq, turns the 34 names into a list that is assigned to the
            // inherited field.
            _imagesToKeep = new string[]{ "221_fuoco", "221_gatto", "221_gelato", "221_letto", "221_mago", "221_maiale", "221_occhio", "221_orologio", "221_palma", "221_panda", "221_pannocchia", "221_pavone", "221_pecora", "221_pera", "221_polipo", "221_principessa", "221_rana", "221_riccio", "221_scimmia", "221_scopa", "221_semaforo", "221_squalo", "221_stella", "221_strega", "221_telefono", "221_topo", "221_treno", "221_tromba", "221_uccello", "221_uova", "221_valigia", "221_violino", "221_vulcano", "221_zaino" }.ToList();

            BackgroundMusic = "main_theme_circus";

            BackgroundImage = "Chapters/CompilationB/Backgrounds/back_22111";

            // Switches the inherited Localization object to this game's context string.
            this.Localization.SetContext("WRDSCRMBL.11");

            GoalDelay = 2000;

            HasNavigationButtons = false;
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Sets the same track again right before the base initialization, so that step sees it
            // even if the property changed after construction.
            BackgroundMusic = "main_theme_circus";
            
            base.Initialize(controllingPlayer, settings);
        }
        #endregion

        #region Public Methods

        public static string GameName = "WordScramble";

        #endregion
    }

    public class RootStageL041 : RootStageL01d
    {
        #region Constructors

        public RootStageL041(GameDirector director)
            : base(director)
        {
        }

        #endregion
    }

    public class StageL0141 : RootStageL041
    {
        #region Constructors

        public StageL0141(GameDirector director)
            : base(director)
        {
        }

        #endregion
    }
}
