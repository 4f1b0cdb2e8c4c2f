/*
 * Sets up a portrait maze stage on RootStageZ011, the only one of these stages that turns the goal
 * sprite, sets a trace colour and clears IsLandscape. The constructor fills the inherited fields
 * and loads an outline with the second LoadFromString argument set to true, where the others pass
 * false. Initialize sets the jingle, the orientation and the background, then calls the base. The
 * System import is needed only for Math.PI.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

using GalveVel.Core.View;
using GalveVel.Core.UI;

using GalveVel.Kids;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    public class StageZ0119 : RootStageZ011
    {
        /// <summary>
        /// Relies on the base constructor having created _object and _maze.
        /// </summary>
        public StageZ0119(GameDirector director)
            : base(director)
        {
            _objectSprite = "20623_elementbegin";
            _goalSprite = "20623_elementend";
            _hasGoalMarker = false;

            // Going from (-4.6, 32) to (0, 382) moves 350 units in y, so this portrait stage is
            // crossed top to bottom.
            _startPosition = new Vector2(-4.6f, 32);
            _endPosition = new Vector2(0, 382);

            _object.Scale = 0.53f;

            // -π/2 radians, about -1.5708, is a quarter turn, that is -90 degrees.
            _goalSpriteAngle = -(float)Math.PI/2;

            // Only this stage overrides the trace colour, here to DarkCyan.
            _traceColor = Color.DarkCyan;

            // Separators in this string mix tabs and spaces, and some fragments end in a comma
            // with no space. The count-then-pairs layout still holds: the "14" group, for example,
            // spans 28 numbers across three fragments.
            _maze.LoadFromString(
                1,
                true,
                "2, 2297, 1544, 2692, 1334, " +
                "2, 2297,	1580, 2662,	1768," +
                "2,	2208,	1811,	2115,	1811," +
                "2,	2109,	1792,	2109,	1704," +
                "2,	1971,	1751,	2107,	1751," +
                "2,	2154,	1810,	2154,	1648,	" +
                "4,	2019,	1650,	2109,	1650,	2109,	1523,	2021,	1523," +
                "4,	2108,	1613,	2249,	1613,	2249,	1642,	2208,	1642," +
                "2,	2205,	1679,	2299,	1679," +
                "14, 2108,	1544,	2298,	1544,	2298,	1379,	2251,	1379,	" +
                "2251,	1322, 2202,	1322,	2202,	1293,	2062,	1293,	2062,	1322,	" +
                "2015,	1322,	2015,	1378,	1971,	1378,	1971,	1552,	2067,	1552,	" +
                "2,	1971,	1486,	2157,	1486," +
                "2, 2157,	1524,	2157,	1436," +
                "4, 2108,	1457,	2108,	1399,	2249,	1399,	2249,	1474," +
                "2,	2202,	1544,	2202,	1437," +
                "2, 2202,	1507,	2252,	1507," +
                "2, 1971,	1427,	2108,	1427," +
                "3,	2062,	1486,	2062,	1458,	2021,	1458,	" +
                "2,	2017,	1428,	2017,	1396," +
                "2,	1971,	1681,	2017,	1681,	" +
                "4,	2019,	1712,	2064,	1712,	2064,	1682,	2155,	1682,	" +
                "2,	1971,	1618,	2065,	1618," +
                "13,1971, 1580,	1971,	1753,	2017,	1753,	2017,	1811,	2062,	1811,	" +
                "2062,	1840, 2204,	1840, 2204,	1811, 2249,	1811,	2249,	1753,	2298,	1753,	" +
                "2298,	1581,	2161,	1581," +
                "2,	2015,	1585,	2109,	1585," +
                "3,	2155,	1700,	2204,	1700,	2204,	1774," +
                "2,	2249,	1754,	2249,	1710," +
                "2,	2062,	1397,	2062,	1322," +
                "2,	2108,	1381,	2108,	1294," +
                "2,	2155,	1398,	2155,	1311," +
                "2,	2062,	1811,	2062,	1772," +
                "2,	2202,	1352,	2202,	1322," +
                "2,	2206,	1379,	2255,	1379");

            // The y offset of -279 is much larger than in the landscape stages, in keeping with
            // the portrait layout set in Initialize.
            _mazeOffset = new Vector2(-28.7f, -279);
            _mazeScale = 0.7311f;

            _foot = 20;

            _objectRadius = 0.08f;

            _reverseSound = "206_pizzaReverse";
            _forwardSound = "206_pizzaAvanza";
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            _successJingle = "20623_vittoria";

            // Cleared before base.Initialize so that the portrait setting is in place when the
            // base runs.
            IsLandscape = false;

            BackgroundImage = "Chapters/Mazes01/Backgrounds/back_19";

            base.Initialize(controllingPlayer, settings);
        }
    }
}
