/*
 * RootStageA013's constructor fixes what its path stages share: backgrounds folder, scale 0.88,
 * number image, 10 matches, range 100 and hint countdown 11. StageA0131 adds only scenario 2.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class RootStageA013 : RootStageA01
    {
        public RootStageA013(GameDirector director)
            : base(director)
        {
            _backgroundsRoot = "Chapters/Paths01/Backgrounds/";
            _scale = 0.88f;
            _numberImage = "21503_bollinoBianco";

            _totalMatches = 10;
            _range = 100;

            _hintCountdown = 11f;
        }

        /// <summary>
        /// Builds the _shadowName sprite names from a zero-padded key. For idx 3, k is "03", slots
        /// 0 to 8 become path_03A to path_03I, slot 9 is path_03_endCorrect and slot 10 is
        /// path_03_endWrong. For idx 12, k stays "12".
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
    public class StageA0131 : RootStageA013
    {
        public StageA0131(GameDirector director)
            : base(director)
        {
            SetScenario(2);
        }
    }
}
