/*
 * Sets up a maze stage on RootStageZ011 with a tighter goal tolerance and a shorter step than most
 * siblings. The constructor fills the inherited sprite, position, tolerance, outline, placement,
 * step, radius and sound fields. Prepare starts a falling "feather" effect tinted light yellow
 * before the base preparation runs. Initialize sets the background and the jingle before calling
 * the base.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

using GalveVel.Core.View;
using GalveVel.Core.UI;

using GalveVel.Kids;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    public class StageZ0118 : RootStageZ011
    {
        /// <summary>
        /// Runs after the base constructor, which must have created _object and _maze.
        /// </summary>
        public StageZ0118(GameDirector director)
            : base(director)
        {
            _objectSprite = "20622_elementbegin";
            _goalSprite = "20622_elementend";
            _object.Scale = 0.4f;

            _hasGoalMarker = false;

            // Going from (-128, -10) to (131, 4) moves 259 units in x and only 14 in y, so this
            // route runs sideways.
            _startPosition = new Vector2(-128, -10);
            _endPosition = new Vector2(131, 4);
            // Set to 0.5 here and to 0.4 in StageZ011A. The other stages leave it at whatever the
            // base sets.
            _goalDistanceTol = 0.5f;

            // The string starts with a space before the first count, and the groups follow the
            // count-then-pairs layout. The "8" group runs around a rectangle with corners
            // (1271,861), (1799,861), (1799,1305) and (1271,1305). Its first and last pairs,
            // (1297,1061) and (1375,1087), branch off that frame.
            _maze.LoadFromString(
                1,
                false,
                " 2, 1271, 1060, 1000, 994, " +
                "2, 1271, 1086, 1001, 1162, " +
                "8, 1297, 1061, 1271, 1061, " +
                "1271, 861, 1799, 861, " +
                "1799, 1305, 1271, 1305, 1271, 1087, 1375, 1087, " +
                "3, 1351, 878, 1457, 878, 1457, 903, " +
                "3, 1272, 903, 1535, 903, 1535, 928, " +
                "3, 1706, 930, 1770, 930, 1770, 861, " +
                "2, 1298, 930, 1665, 930, " +
                "2, 1272, 956, 1323, 956, " +
                "2, 1352, 930, 1352, 957, " +
                "2, 1429, 861, 1429, 878, " +
                "2, 1297, 982, 1379, 982, " +
                "2, 1272, 1009, 1349, 1009, " +
                "3, 1325, 1035, 1325, 1062, 1404, 1062, " +
                "4, 1404, 1115, 1299, 1115, 1299, 1139, 1375, 1139, " +
                "3, 1298, 1168, 1352, 1168, 1352, 1192, " +
                "2, 1270, 1194, 1376, 1194, " +
                "2, 1378, 1169, 1404, 1169, " +
                "2, 1299, 1220, 1770, 1220, " +
                "5, 1746, 1008, 1746, 957, 1379, 957, 1379, 1034, 1297, 1034, " +
                "3, 1669,981, 1717, 981, 1717, 1011, " +
                "5, 1694, 1009, 1694, 1035, 1775, 1035, 1775, 1008, 1798, 1008, " +
                "7, 1745, 1061, 1668, 1061, 1667,981, 1404, 981, 1404, 1195, 1667, 1195, 1667, 1087, " +
                "2, 1721, 1088, 1799, 1088, " +
                "2, 1669, 1114, 1770, 1114, " +
                "2, 1693, 1140, 1798, 1140, " +
                "2, 1668, 1169, 1771, 1169, " +
                "2, 1694, 1193, 1798, 1193, " +
                "2, 1692, 1087, 1692, 1112, " +
                "2, 1772, 1061, 1772, 1088, " +
                "2, 1747, 981, 1771, 981, " +
                "2, 1771, 956, 1800, 956, " +
                "2, 1272, 1245, 1297, 1245, " +
                "3, 1323, 1273, 1323, 1246, 1400, 1246, " +
                "3, 1428, 1297, 1428, 1246, 1509, 1246, " +
                "2, 1535, 1218, 1535, 1274, " +
                "2, 1455, 1274, 1588, 1274, " +
                "2, 1562, 1245, 1612, 1245, " +
                "2, 1588, 1246, 1588, 1306, " +
                "3, 1298, 1273, 1404, 1273, 1404, 1306, " +
                "2, 1642, 1221, 1642, 1273, " +
                "2, 1613, 1274, 1770, 1274, " +
                "3, 1694, 1221, 1694, 1247, 1669, 1247, " +
                "3, 1719, 1273, 1719, 1246, 1799, 1246, " +
                "2, 1531, 957, 1531, 981, " +
                "2, 1445, 1195, 1445, 1219, " +
                "4, 1739, 862, 1739, 903, 1573, 903, 1573, 881");

            _mazeOffset = new Vector2(-183.5f, -1.2f);
            _mazeScale = 0.7286f;

            // The smallest step value among these stages, against 20 or 30 elsewhere.
            _foot = 15;

            _objectRadius = 0.07f;

            _reverseSound = "206_pulcinoReverse";
            _forwardSound = "206_pulcinoAvanza";
        }

        public override void Prepare()
        {
            // "feather" names the particle used for the falling effect, entering from the top.
            _rainEffect.Start("feather",
                EntranceDirection.FromTop, 1.5f, 0.6f);
            // A one-element array gives every falling particle the same light-yellow tint. It is
            // assigned after Start on the same _rainEffect instance.
            _rainEffect.Colors = new Color[] { Color.LightYellow };

            base.Prepare();
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Assigned before the base call, like the jingle below.
            BackgroundImage = "Chapters/Mazes01/Backgrounds/back_18";

            _successJingle = "20622_vittoria";

            base.Initialize(controllingPlayer, settings);
        }
    }
}
