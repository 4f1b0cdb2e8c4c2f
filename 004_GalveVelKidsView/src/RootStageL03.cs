/*
 * Configures a stage built on RootStageS01b and exposes it through two pass-through subclasses,
 * RootStageL031 and StageL0131. The constructor sets inherited settings such as clock duration,
 * match count, goal delay, navigation buttons and element rescale. It then asks Flow.Current for
 * the next level and passes that index to SetLevel, which picks one of four sets of card names and
 * images. The background path is held in a field and only copied into BackgroundImage when
 * Initialize runs, just before the base initialization.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.View
{
    public class RootStageL01c : RootStageS01b
    {
        #region Fields

        /// <summary>
        /// Holds the index last passed to SetLevel; the switch there reads it to choose the card
        /// and image set.
        /// </summary>
        private int _levelIndex;

        /// <summary>
        /// Background asset path kept until Initialize runs. It is the same for every level,
        /// because SetLevel never changes it.
        /// </summary>
        private string _backgroundFilename;

        #endregion

        #region Constructors

        public RootStageL01c(GameDirector director)
            : base(director)
        {
            // These inherited settings are assigned after the base constructor has finished, so
            // they replace whatever RootStageS01b set for the same fields.
            _clockDuration = 40.0f;

            _totalMatches = 1;

            GoalDelay = 2000;

            HasNavigationButtons = false;

            _elementsRescale = 1.27f;

            // SetLevel runs inside the constructor, so the chosen image set is already in place
            // before Initialize is called. The level index comes from Flow.Current.GetNextLevel,
            // with this stage as the argument.
            this.SetLevel(Flow.Current.GetNextLevel(this));

			_backgroundFilename = "Chapters/CompilationB/Backgrounds/back_S011D";
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Public, static and writable, so one value is shared by every instance of this class and
        /// its subclasses.
        /// </summary>
        public static string GameName = "StickersSpeed";

        public static string Indexes = "1,2,3";

		/// <summary>
		/// Copies the stored background path into BackgroundImage before delegating, so the
		/// property is already set when the base initialization runs.
		/// </summary>
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = _backgroundFilename;
            
			base.Initialize(controllingPlayer, settings);
		}
        #endregion

        #region Private Methods
        /// <summary>
        /// Selects one of four sets by index: 0 to 3 map to card names ending in 1 to 4. For
        /// example, index 2 gives stickers_cartaCoperta3 and stickers_cartaScoperta3 with its own
        /// twenty images. Any other index matches no case and leaves _backCardName, _faceCardName
        /// and _images as they were before the call.
        /// </summary>
        private void SetLevel(int levelIndex)
        {
            _levelIndex = levelIndex;

            switch (_levelIndex)
            {
                case 0:
                    _backCardName = "stickers_cartaCoperta1";
                    _faceCardName = "stickers_cartaScoperta1";
                    // Each case builds a new array of exactly twenty names and replaces the
                    // previous _images reference rather than modifying the old array.
                    _images = new string[]
                    {
                        "stickers_anatra",
                        "stickers_ape",
                        "stickers_asino",
                        "stickers_balena",
                        "stickers_cavalletta",
                        "stickers_coccinella",
                        "stickers_delfino",
                        "stickers_farfalla",
                        "stickers_formica",
                        "stickers_gatto",
                        "stickers_granchio",
                        "stickers_leone",
                        "stickers_pesce",
                        "stickers_polipo",
                        "stickers_puzzola",
                        "stickers_stellaMarina",
                        "stickers_tasso",
                        "stickers_uccello",
                        "stickers_volpe",
                        "stickers_gufo"
                    };
                    break;
                case 1:
                    _backCardName = "stickers_cartaCoperta2";
                    _faceCardName = "stickers_cartaScoperta2";
                    _images = new string[]
                    {
                        "stickers_altalena",
                        "stickers_bottiglia",
                        "stickers_casa",
                        "stickers_ciotola",
                        "stickers_divano",
                        "stickers_doccia",
                        "stickers_forbice",
                        "stickers_letto",
                        "stickers_libro",
                        "stickers_orologio",
                        "stickers_palla",
                        "stickers_penna",
                        "stickers_pettine",
                        "stickers_piatto",
                        "stickers_posata",
                        "stickers_scivolo",
                        "stickers_sedia",
                        "stickers_tavolo",
                        "stickers_televisore",
                        "stickers_valigia"
                    };
                    break;
                case 2:
                    _backCardName = "stickers_cartaCoperta3";
                    _faceCardName = "stickers_cartaScoperta3";
                    _images = new string[]
                    {
                        "stickers_ananas",
                        "stickers_anguria",
                        "stickers_banana",
                        "stickers_bibita",
                        "stickers_caffe",
                        "stickers_caramella",
                        "stickers_ciambella",
                        "stickers_ciliegia",
                        "stickers_cioccolata",
                        "stickers_fico",
                        "stickers_fungo",
                        "stickers_gelato",
                        "stickers_muffin",
                        "stickers_pera",
                        "stickers_pollo",
                        "stickers_teiera",
                        "stickers_torta",
                        "stickers_uova",
                        "stickers_uva",
                        "stickers_yoghurt"
                    };
                    break;
                case 3:
                    _backCardName = "stickers_cartaCoperta4";
                    _faceCardName = "stickers_cartaScoperta4";
                    _images = new string[]
                    {
                        "stickers_aereo",
                        "stickers_autobus",
                        "stickers_barca",
                        "stickers_bicicletta",
                        "stickers_calze",
                        "stickers_camicia",
                        "stickers_camion",
                        "stickers_cintura",
                        "stickers_corriera",
                        "stickers_furgone",
                        "stickers_gonna",
                        "stickers_macchina",
                        "stickers_maglietta",
                        "stickers_nave",
                        "stickers_pantaloni",
                        "stickers_scarpe",
                        "stickers_sciarpa",
                        "stickers_stivali",
                        "stickers_top",
                        "stickers_treno"
                    };
                    break;
            }
        }

        #endregion
    }

    /// <summary>
    /// Adds nothing to RootStageL01c. It and StageL0131 only forward the director, so both behave
    /// exactly like RootStageL01c.
    /// </summary>
    public class RootStageL031 : RootStageL01c
    {
        #region Constructors

        public RootStageL031(GameDirector director)
            : base(director)
        {
        }

        #endregion
    }

    public class StageL0131 : RootStageL031
    {
        #region Constructors

        public StageL0131(GameDirector director)
            : base(director)
        {
        }

        #endregion
    }
}
