/*
 * Configures the card-matching stage from RootStageS01b as a single round with a 40-second clock
 * and larger cards. It picks its card art and twenty image names from the level number that
 * Flow.Current.GetNextLevel returns. The constructor does all of the setup: timings and scale go
 * into the inherited fields, SetLevel fills _backCardName, _faceCardName and _images, and the
 * background path is stored for Initialize to hand to the base view. The base layout shuffles
 * _images and the base state machine reads these fields, so they are in place before any inherited
 * method runs.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using System;

namespace GalveVel.Kids.View
{
    public class RootStageI01g : RootStageS01b
    {
        #region Constants And Defaults

        public static String GameName = "StickersSpeed";

        public static String Indexes = "0,1,2";

        #endregion

        #region Instance Variables

        /// <summary>
        /// Level number chosen at construction; SetLevel stores it and switches on it.
        /// </summary>
        private Int32 _levelIndex;

        /// <summary>
        /// Background path kept from the constructor until Initialize assigns it to
        /// BackgroundImage.
        /// </summary>
        private String _backgroundFilename;

        #endregion

        #region Constructors

        public RootStageI01g(GameDirector director)
            : base(director)
        {
            // The Guess phase lasts 40 seconds, against 45 in the base constructor, and the clock
            // hand makes one full turn in that time.
            this._clockDuration = 40;
            // One round only: entering Start raises _currMatches to 1, which then equals
            // _totalMatches, so the first EndGuess leads to End.
            this._totalMatches = 1;

            this.GoalDelay = 2000f;
            this.HasNavigationButtons = false;
            // The base layout scales each cell by 0.7 × 1.27 ≈ 0.89, while the grid spacing of 135
            // by 136 stays the same.
            this._elementsRescale = 1.27f;

            // SetLevel runs inside the constructor, so the image set exists before LayoutControls
            // shuffles it.
            this.SetLevel(Flow.Current.GetNextLevel(this));

            this._backgroundFilename = "Chapters/CompilationA/Backgrounds/back_S011D";
        }

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Assigned before base.Initialize so the stored path is already set when the base
            // runs.
            this.BackgroundImage = this._backgroundFilename;

            base.Initialize(controllingPlayer, settings);
        }

        #endregion

        #region Private Members
        /// <summary>
        /// Each level case supplies a matching back and face card pair and exactly twenty image
        /// names, one per grid cell, because the base indexes _images by cell number 0 to 19. For
        /// example, level 1 selects stickers_cartaCoperta2 and stickers_cartaScoperta2. Any other
        /// value falls to default and leaves the card names from the base constructor and _images
        /// unchanged.
        /// </summary>
        private void SetLevel(Int32 levelIndex)
        {
            this._levelIndex = levelIndex;

            switch (this._levelIndex)
            {
                case 0:
                    this._backCardName = "stickers_cartaCoperta1";
                    this._faceCardName = "stickers_cartaScoperta1";
                    // The order of these names does not decide placement, because ResetMatch
                    // shuffles the array before each round.
                    this._images = new String[]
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
                    this._backCardName = "stickers_cartaCoperta2";
                    this._faceCardName = "stickers_cartaScoperta2";
                    this._images = new String[]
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
                    this._backCardName = "stickers_cartaCoperta3";
                    this._faceCardName = "stickers_cartaScoperta3";
                    this._images = new String[]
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
                    this._backCardName = "stickers_cartaCoperta4";
                    this._faceCardName = "stickers_cartaScoperta4";
                    this._images = new String[]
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
                default:
                    break;
            }
        }

        #endregion
    }
}
