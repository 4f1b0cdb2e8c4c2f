/*
 * Configures a four-pair memory game with a treasure chest and fills in the level-specific assets
 * for the shared memory logic in RootStageM01. The constructor fixes the tuning values, and
 * Initialize asks Flow for the next level index. SetLevel then turns that index into a background,
 * a card-back image and four face images, and only after that does base initialization build and
 * lay out the cards.
 */
using System;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
    public class RootStageI01f : RootStageM01
    {
        public static String GameName = "Memory4";
        /// <summary>
        /// Lists the level indexes that SetLevel handles, 0 through 6.
        /// </summary>
        public static String Indexes = "0,1,2,3,4,5,6";

        private int _levelIndex;
        private String _backgroundFilename;

        public RootStageI01f(GameDirector director)
            : base(director)
        {
            this.GoalDelay = 3500;
            this.HasNavigationButtons = false;

            // The chest is drawn at 80% of the card scale: 0.8863636 × 0.8 ≈ 0.709.
            this._scale = 0.8863636f;
            this._chestScale = this._scale * 0.8f;
            this._showCardsDuration = 4f;
			this._rightPairEffect = "Stars5";
			// Must equal the number of comma-separated names in every _cardsName below, because
			// LoadControls indexes names[i % _totalPair] and a shorter list would run past its
			// end.
			this._totalPair = 4;
        }

        public override void Initialize(Nullable<Microsoft.Xna.Framework.PlayerIndex> controllingPlayer, ViewSettings settings)
        {
            // SetLevel has to run first because it fills _backgroundFilename, which the next line
            // reads.
            this.SetLevel(Flow.Current.GetNextLevel(this));

            this.BackgroundImage = this._backgroundFilename;

            this.BackgroundMusic = "main_theme_piano";
            base.Initialize(controllingPlayer, settings);
        }

        private void SetLevel(Int32 levelIndex)
        {
            this._levelIndex = levelIndex;
            // Every level gets a chest, so matched pairs always take the DropOnTheChest path
            // rather than CorrectMatch.
            this._chestName = "memory_Acontenitore5";
            // An index outside 0–6 matches no case, which leaves the background, card back and
            // card names unset.
            switch (this._levelIndex)
            {
                case 0:
                    this._backgroundFilename = "Chapters/CompilationA/Backgrounds/back_M0111";
                    this._hideCard = "memory_21011_X";
                    this._cardsName = "memory_21011_A,memory_21011_B,memory_21011_C,memory_21011_D";
                    break;
                case 1:
                    this._backgroundFilename = "Chapters/CompilationA/Backgrounds/back_M0112";
                    this._hideCard = "memory_21012_X";
                    this._cardsName = "memory_21012_A,memory_21012_B,memory_21012_C,memory_21012_D";
                    break;
                case 2:
                    this._backgroundFilename = "Chapters/CompilationA/Backgrounds/back_M0111";
                    this._hideCard = "memory_21013_X";
                    this._cardsName = "memory_21013_A,memory_21013_B,memory_21013_C,memory_21013_D";
                    break;

                case 3:
                    this._backgroundFilename = "Chapters/CompilationA/Backgrounds/back_M0112";
                    this._hideCard = "memory_cartaCoperta4";
                    this._cardsName = "memory_Acostume,memory_Amaglietta,memory_Apantaloni,memory_Ascarpe";
                    break;
                case 4:
                    this._backgroundFilename = "Chapters/CompilationA/Backgrounds/back_M0112";
                    this._hideCard = "memory_cartaCoperta3";
                    this._cardsName = "memory_Aaltalena,memory_Abicicletta,memory_Apalla,memory_Ascivolo";
                    break;
                case 5:
                    this._backgroundFilename = "Chapters/CompilationA/Backgrounds/back_M0112";
                    this._hideCard = "memory_cartaCoperta2";
                    this._cardsName = "memory_Aarmadio,memory_Adivano,memory_Aletto,memory_Afinestra";
                    break;
                case 6:
                    this._backgroundFilename = "Chapters/CompilationA/Backgrounds/back_M0112";
                    this._hideCard = "memory_cartaCoperta3";
                    this._cardsName = "memory_Aaltalena,memory_Apalla,memory_Ascivolo,memory_Abicicletta";
                    break;
            }
        }
    }
}
