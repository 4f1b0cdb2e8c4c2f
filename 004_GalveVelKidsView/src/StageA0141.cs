/*
 * RootStageA014 is a variant of the RootStageA013 settings. It keeps the same backgrounds folder,
 * scale and number image, and adds a shadow scale of 1.1, a range of 500 and a hint countdown of
 * 12. StageA0141 picks scenario 9.
 */
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    public class RootStageA014 : RootStageA01
    {
        public RootStageA014(GameDirector director)
            : base(director)
        {
            _backgroundsRoot = "Chapters/Paths01/Backgrounds/";

            _shadowScale = 1.1f;
            _scale = 0.88f;
            _numberImage = "21503_bollinoBianco";

            _totalMatches = 10;
            _range = 500;

            _hintCountdown = 12f;
        }

        /// <summary>
        /// Uses the same naming as RootStageA013. For idx 9, k is "09", slots 0 to 8 become
        /// path_09A to path_09I, and slots 9 and 10 become path_09_endCorrect and path_09_endWrong.
        /// </summary>
        protected void GenerateSpriteNames(int idx)
        {
            _shadowName = new string[12];
            var k = idx < 10 ? string.Format("0{0}", idx) : idx.ToString();

            for (var i = 0; i < 9; i++)
                _shadowName[i] = string.Format("path_{0}{1}", k, (char)('A' + i));

            _shadowName[9] = string.Format("path_{0}_endCorrect", k);
            _shadowName[10] = string.Format("path_{0}_endWrong", k);
        }
    }

    public class StageA0141 : RootStageA014
    {
        public StageA0141(GameDirector director)
            : base(director)
        {
            SetScenario(9);
        }
    }
}
