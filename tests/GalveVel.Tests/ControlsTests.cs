/*
 * Runs Tweener, the easing functions, RectangleF and the hit-test and geometry helpers in
 * MathCommon on fixed inputs whose expected results are worked out by hand. Frame feeds a tween a
 * set number of milliseconds per Update, so each tween test can trace its position leg by leg. The
 * easing functions are also called directly, sampled across a whole run or compared between their
 * two namespaces. The geometry tests pair a point on each side of an edge, before and after a
 * quarter turn.
 */
using System;
using GalveVel.Core.Helpers;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;
using Microsoft.Xna.Framework;
using Xunit;
using EasingFunctions = GalveVel.Core.Logic.Easing;

namespace GalveVel.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Only the elapsed time is set, and total stays zero, so each Update advances a tween by
        /// exactly the given milliseconds.
        /// </summary>
        private static GameTime Frame(double milliseconds)
        {
            return new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(milliseconds));
        }

        /// <summary>
        /// The theory runs once for each name here.
        /// </summary>
        public static TheoryData<string> EasingNames()
        {
            return new TheoryData<string>
            {
                "Linear.EaseNone", "Quadratic.EaseOut", "Cubic.EaseIn", "Cubic.EaseOut",
                "Sinusoidal.EaseInOut", "Exponential.EaseOut", "Elastic.EaseOut",
                "Elastic.EaseInOut", "Bounce.EaseOut"
            };
        }

        /// <summary>
        /// Names outside the listed cases fall to the default, Bounce.EaseOut, so a misspelt name
        /// would quietly test bounce.
        /// </summary>
        private static TweeningFunction Function(string name)
        {
            switch (name)
            {
                case "Linear.EaseNone": return EasingFunctions.Linear.EaseNone;
                case "Quadratic.EaseOut": return EasingFunctions.Quadratic.EaseOut;
                case "Cubic.EaseIn": return EasingFunctions.Cubic.EaseIn;
                case "Cubic.EaseOut": return EasingFunctions.Cubic.EaseOut;
                case "Sinusoidal.EaseInOut": return EasingFunctions.Sinusoidal.EaseInOut;
                case "Exponential.EaseOut": return EasingFunctions.Exponential.EaseOut;
                case "Elastic.EaseOut": return EasingFunctions.Elastic.EaseOut;
                case "Elastic.EaseInOut": return EasingFunctions.Elastic.EaseInOut;
                default: return EasingFunctions.Bounce.EaseOut;
            }
        }

        [Theory]
        [MemberData(nameof(EasingNames))]
        public void TweenStartsAtFromAndEndsExactlyAtToWithEachEasing(string easing)
        {
            // Thirty frames of 16 ms give 480 ms against a 300 ms duration; the tween ends during
            // the 19th frame and still gets eleven more updates.
            var tweener = new Tweener(0.95f, 1.2f, 300, Function(easing));
            int ended = 0;
            tweener.Ended += (sender, e) => ended++;

            // Before any update the position is already From and the tween counts as running.
            Assert.Equal(0.95f, tweener.Position);
            Assert.True(tweener.IsRunning);

            for (int i = 0; i < 30; i++)
                tweener.Update(Frame(16));

            Assert.Equal(1.2f, tweener.Position);
            Assert.True(tweener.IsEnded);
            Assert.False(tweener.IsRunning);
            // The extra updates after the end must neither move the position past To nor raise
            // Ended again.
            Assert.Equal(1, ended);
        }

        [Fact]
        public void LinearTweenIsHalfwayAtHalfTheDurationAndStopsWhenStopped()
        {
            // Linear from 0 to 10 over 1000 ms: after 500 ms the position is 500 / 1000 × 10 = 5.
            var tweener = new Tweener(0, 10, 1000, EasingFunctions.Linear.EaseNone);

            tweener.Update(Frame(500));
            Assert.Equal(5f, tweener.Position, 3);

            // While stopped, elapsed time is ignored, so 400 ms change nothing.
            tweener.Stop();
            tweener.Update(Frame(400));
            Assert.Equal(5f, tweener.Position, 3);

            // Start resumes from 500 ms rather than from zero: 900 ms gives 9.
            tweener.Start();
            tweener.Update(Frame(400));
            Assert.Equal(9f, tweener.Position, 3);
        }

        [Fact]
        public void ReverseAndResetOnEndMakeAPulseThatGoesBackToTheStart()
        {
            // The pulse of GameControl.AnimatePulse: at each end the tween turns round and runs again.
            var tweener = new Tweener(0.8f, 1.3f, 100, EasingFunctions.Sinusoidal.EaseInOut);
            // Both calls run inside the Ended handler, so the turn happens on the same update that
            // reaches the end.
            tweener.Ended += (sender, e) => { tweener.Reverse(); tweener.Reset(); };

            // After exactly the full 100 ms, the handler has already swapped From and To and
            // restarted the tween, so it no longer reads as ended.
            tweener.Update(Frame(100));
            Assert.Equal(1.3f, tweener.From);
            Assert.Equal(0.8f, tweener.To);
            Assert.False(tweener.IsEnded);

            tweener.Update(Frame(50));
            // Halfway through the new leg, sinusoidal in-out is at half the change: 1.3 + (0.8 −
            // 1.3) × 0.5 = 1.05.
            Assert.Equal(1.05f, tweener.Position, 3);

            // Back at the start it turns round again: the next leg rises from 0.8 once more.
            tweener.Update(Frame(50));
            // The second leg ends on 0.8 and turns round again, leaving From and To as they were
            // at the start.
            Assert.Equal(0.8f, tweener.From);
            Assert.Equal(1.3f, tweener.To);
            Assert.Equal(0.8f, tweener.Position, 3);
        }

        [Fact]
        public void ResetWithADurationReplaysOverTheNewDuration()
        {
            // Linear from 1 to 1.15 over 400 ms; one 400 ms frame runs it to its end.
            var tweener = new Tweener(1, 1.15f, 400, EasingFunctions.Linear.EaseNone);
            tweener.Update(Frame(400));
            Assert.True(tweener.IsEnded);

            tweener.Reverse();
            // Reverse swaps the ends and Reset(200) replays the tween over 200 ms, starting at the
            // new From of 1.15.
            tweener.Reset(200);

            Assert.Equal(1.15f, tweener.Position);
            tweener.Update(Frame(100));
            // 100 of 200 ms is halfway: 1.15 − 0.15 × 0.5 = 1.075.
            Assert.Equal(1.075f, tweener.Position, 3);
            tweener.Update(Frame(100));
            // The end is compared exactly, with no tolerance, so the last frame must land on To
            // itself.
            Assert.Equal(1f, tweener.Position);
        }

        [Fact]
        public void BounceNeverPassesItsEndWhileElasticOvershoots()
        {
            // Both easings are sampled 201 times, every 5 ms from 0 to 1000, on a run from 0 to 1.
            float maxBounce = float.MinValue, maxElastic = float.MinValue;
            for (int t = 0; t <= 1000; t += 5)
            {
                maxBounce = Math.Max(maxBounce, EasingFunctions.Bounce.EaseOut(t, 0, 1, 1000));
                maxElastic = Math.Max(maxElastic, EasingFunctions.Elastic.EaseOut(t, 0, 1, 1000));
            }

            // The small margin over 1 allows for float rounding; elastic has to go more than 5%
            // past its end.
            Assert.True(maxBounce <= 1.0001f);
            Assert.True(maxElastic > 1.05f);
        }

        [Fact]
        public void EasingNamesUnderUiAreTheSameFunctions()
        {
            // The same arguments must give the same result under both namespaces.
            Assert.Equal(EasingFunctions.Bounce.EaseOut(350, 2, 3, 700), GalveVel.Core.UI.Easing.Bounce.EaseOut(350, 2, 3, 700));
            Assert.Equal(EasingFunctions.Elastic.EaseInOut(120, 0, 1, 300), GalveVel.Core.UI.Easing.Elastic.EaseInOut(120, 0, 1, 300));
        }

        [Fact]
        public void RectangleInflateGrowsEachSideAndKeepsTheCentre()
        {
            // The rectangle spans x 10 to 110 and y 20 to 60, so its centre is (60, 40).
            var rectangle = new RectangleF(10, 20, 100, 40);
            Vector2 center = rectangle.Center;

            // GameControl grows a control of width 100 by 1.25 with an inflate of 12.5 on each side.
            rectangle.Inflate(12.5f, 5);

            // Inflate adds its amount to each side: width 100 + 2 × 12.5 = 125 and height 40 + 2 ×
            // 5 = 50, with the centre unchanged.
            Assert.Equal(125f, rectangle.Width);
            Assert.Equal(50f, rectangle.Height);
            Assert.Equal(center, rectangle.Center);
        }

        [Fact]
        public void RectangleContainsItsLeftTopEdgesButNotItsRightBottomEdges()
        {
            var rectangle = new RectangleF(0, 0, 10, 10);

            Assert.True(rectangle.Contains(new Vector2(0, 0)));
            Assert.True(rectangle.Contains(new Vector2(9.9f, 9.9f)));
            // The right edge at x = 10 lies outside: left and top edges are included, right and
            // bottom are not.
            Assert.False(rectangle.Contains(new Vector2(10, 5)));
            // Empty contains no point, not even the origin where it sits.
            Assert.False(RectangleF.Empty.Contains(Vector2.Zero));
            // An overlap of one unit intersects, but a rectangle that only touches the edge at x =
            // 10 does not.
            Assert.True(rectangle.Intersects(new RectangleF(9, 9, 5, 5)));
            Assert.False(rectangle.Intersects(new RectangleF(10, 0, 5, 5)));
        }

        [Fact]
        public void RectangleOffsetLocationAndRounding()
        {
            var rectangle = new RectangleF(1.4f, 2.6f, 10.5f, 3.2f);
            // Offset moves only the location: (1.4, 2.6) becomes (2.4, 3.6), and the size stays
            // 10.5 by 3.2.
            rectangle.Offset(1, 1);

            Assert.Equal(new Vector2(2.4f, 3.6f), rectangle.Location);
            // X and Y round to the nearest (2.4 to 2, 3.6 to 4), and a width of 10.5 comes out as
            // 10, not 11.
            Assert.Equal(new Rectangle(2, 4, 10, 3), rectangle.ToRectangle());
            // The offset rectangle compares unequal to Empty through the != operator.
            Assert.True(rectangle != RectangleF.Empty);
        }

        [Fact]
        public void HitTestOfATurnedControlFollowsItsTurn()
        {
            // A 100 x 20 button centred on (150, 110).
            var rectangle = new Rectangle(100, 100, 100, 20);
            // Unturned, the button spans x 100 to 200 and y 100 to 120: (190, 110) lies inside,
            // and (150, 150) lies 40 below the centre, which is past its bottom edge.
            var farRight = new Point(190, 110);
            var farBelow = new Point(150, 150);

            Assert.True(rectangle.Contains(0f, farRight));
            Assert.False(rectangle.Contains(0f, farBelow));

            // Turned a quarter: it now stands upright, so the point below is on it and the one to
            // the right is not.
            Assert.False(rectangle.Contains(MathHelper.PiOver2, farRight));
            // Turned about its centre, it spans x 140 to 160 and y 60 to 160, so the two points
            // change places.
            Assert.True(rectangle.Contains(MathHelper.PiOver2, farBelow));
        }

        [Fact]
        public void WheelItemHitBoxTurnsWithTheItem()
        {
            // WheelPicker tests a touch against an item box turned by the item angle.
            var center = new Vector2(400, 300);
            // Unturned, the box reaches 50 either side and 10 above and below its centre.
            var size = new Vector2(100, 20);

            // (445, 300) is 45 to the right, within 50; (400, 345) is 45 below, past 10.
            Assert.True(MathCommon.IsPointInRectangle(new Vector2(445, 300), center, size, 0));
            Assert.False(MathCommon.IsPointInRectangle(new Vector2(400, 345), center, size, 0));
            // A quarter turn swaps those reaches, and with them both results.
            Assert.False(MathCommon.IsPointInRectangle(new Vector2(445, 300), center, size, MathHelper.PiOver2));
            Assert.True(MathCommon.IsPointInRectangle(new Vector2(400, 345), center, size, MathHelper.PiOver2));
        }

        [Fact]
        public void ConvexOutlineHitTestHonoursTheOffsetAndEitherWinding()
        {
            // TangramFrame tests the cursor against the outline of the piece.
            var square = new System.Collections.Generic.List<Vector2>
            {
                new Vector2(0, 0), new Vector2(100, 0), new Vector2(100, 100), new Vector2(0, 100)
            };
            // The same square in the opposite winding must give the same inside result.
            var reversed = new System.Collections.Generic.List<Vector2>(square);
            reversed.Reverse();

            Assert.True(MathCommon.IsPointInsideConvex(square, new Vector2(50, 50)));
            Assert.True(MathCommon.IsPointInsideConvex(reversed, new Vector2(50, 50)));
            Assert.False(MathCommon.IsPointInsideConvex(square, new Vector2(105, 50)));
            // With an offset of 10 the outline is widened, so a point 5 outside the edge counts as
            // inside.
            Assert.True(MathCommon.IsPointInsideConvex(square, new Vector2(105, 50), 10));
        }

        [Fact]
        public void AnglesAndDirectionsRoundTripAndTurnAboutACentre()
        {
            // The direction (0, −1) gives an angle of three quarter turns, 3π/2, and turning that
            // angle back into a direction returns (0, −1).
            float angle = MathCommon.GetAngleFromDirection(new Vector2(0, -1));
            Assert.Equal(3 * MathHelper.PiOver2, angle, 4);

            Vector2 direction = MathCommon.GetDirectionFromAngle(angle);
            Assert.Equal(0f, direction.X, 4);
            Assert.Equal(-1f, direction.Y, 4);

            // Relative to (10, 10), the point (20, 10) is (10, 0); a quarter turn makes it (0,
            // 10), which gives (10, 20).
            Vector2 turned = MathCommon.Rotate2DVector(new Vector2(20, 10), MathHelper.PiOver2, new Vector2(10, 10));
            Assert.Equal(10f, turned.X, 4);
            Assert.Equal(20f, turned.Y, 4);

            // The raw gap is 2π − π/4, but the delta taken across the 2π wrap is π/4.
            Assert.Equal(MathHelper.PiOver4, MathCommon.AngleDelta(0.1f, MathHelper.TwoPi - MathHelper.PiOver4 + 0.1f), 4);
        }

        [Fact]
        public void TracePointsAreEvenlySpacedAndEndOnTheTarget()
        {
            // Steps of 10 from the origin to (25, 0) give 10 and 20, then a shorter last step onto
            // 25; the start point itself is left out.
            Vector2[] points = MathCommon.DiscretePointInterpolation(Vector2.Zero, new Vector2(25, 0), 10);

            Assert.Equal(new[] { new Vector2(10, 0), new Vector2(20, 0), new Vector2(25, 0) }, points);
            // When the target, at distance 5, is nearer than one step, only the target comes back.
            Assert.Equal(new[] { new Vector2(3, 4) }, MathCommon.DiscretePointInterpolation(Vector2.Zero, new Vector2(3, 4), 10));
        }

        [Fact]
        public void BezierCurveStartsAndEndsOnItsEndPoints()
        {
            var control = new[] { new Vector2(0, 0), new Vector2(0, 100), new Vector2(100, 100), new Vector2(100, 0) };
            // Eleven samples of a cubic curve; the middle one, at t = 0.5, has x = 100 × 0.375 +
            // 100 × 0.125 = 50 and y = 100 × 0.375 + 100 × 0.375 = 75.
            Vector2[] curve = MathCommon.GetBezier2D(control, 11);

            Assert.Equal(11, curve.Length);
            Assert.Equal(control[0], curve[0]);
            Assert.Equal(control[3], curve[10]);
            Assert.Equal(50f, curve[5].X, 3);
            Assert.Equal(75f, curve[5].Y, 3);
        }

        [Fact]
        public void ClampVectorKeepsTheDirection()
        {
            // (30, 40) has length 50; clamped to a maximum of 10 it is scaled by 0.2 to (6, 8) and
            // keeps its direction.
            Vector2 v = MathCommon.ClampVector(new Vector2(30, 40), 0, 10);
            Assert.Equal(6f, v.X, 4);
            Assert.Equal(8f, v.Y, 4);
            // A zero vector stays zero even with a minimum of 1, since it has no direction to
            // stretch along.
            Assert.Equal(Vector2.Zero, MathCommon.ClampVector(Vector2.Zero, 1, 10));
        }
    }
}
