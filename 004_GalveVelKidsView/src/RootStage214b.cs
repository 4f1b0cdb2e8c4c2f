/*
 * Builds a chain of stage classes, RootStage2113 to RootStage214b to RootStage2143 to Stage21431,
 * where only the last one sets anything. Stage21431 sets a count, a background image and asset and
 * effect names on inherited fields. The base classes then read these fields during initialization
 * and loading.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    public class RootStage214b : RootStage2113
    {
        public RootStage214b(GameDirector director)
            : base(director)
        {
        }
    }

    public class RootStage2143 : RootStage214b
    {
        public RootStage2143(GameDirector director)
            : base(director)
        {
        }
    }

    public class Stage21431 : RootStage2143
    {
        public Stage21431(GameDirector director)
            : base(director)
        {
            // The constructor sets the count, so it is already in place before Initialize or
            // LoadControls runs.
            _count = 20;
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter14/Backgrounds/back_21431";

            // BackgroundImage is assigned first so that the base initialization sees this stage's
            // background.
            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _frameSpaceship = "21431_astronave";
            _frameBalloon = "21431_sfera";
            _frameSquare = "21431_quadrato";
            _frameBar = "21431_vassoio";

            _audioBackground = "21431_spaceBackground";
            _shipTouchSound = "21431_toccoAstronave";
            _catcherTouchSound = "21431_barraGrigia";
            _sequenceDoneSound = "21431_concludoBarra";
            _victorySound = "211_vittoria";
            _insertNumberSound = "21131_inserimentoNumero";

            _catchNumberEffect = "Wordsearch";
            _completeSequenceEffect = "Wordsearch";
            _starshipTraceEffect = "StarshipTrace";


            // The base call comes after all frame, sound and effect names are assigned, because it
            // loads controls from these fields. The same "Wordsearch" effect serves both the catch
            // and the sequence-complete events.
            base.LoadControls();
        }
    }
}
