/*
 * Tests of the phase-portrait core: most tests build a Core for a two-equation system over a
 * square window with coreFor, add a start point, and check the segments that the traced curve
 * holds. The forward helper cuts a curve's segment list where the backward pass restarts, so a
 * test can check the forward end and the backward end apart. Other tests check that isoclines are
 * split by factor and that quadratic coefficients are read from an expression, and they check
 * additional lines and Interval parsing without any trajectory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dynsys.Logic;
using dynsys.logic.drawing;
using dynsys.logic.drawing.Curves;
using dynsys.logic.math;
using Xunit;

namespace dynsys.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Uses the same bounds on both axes. updateSystem is called after the system is set, as
        /// every test here does after changing the system or its window, before points are added or
        /// curves rebuilt.
        /// </summary>
        private static Core coreFor(string dxdt, string dydt, double min, double max)
        {
            Core core = new Core();
            core.currentDynamicSystem = new DynamicSystem(dxdt, dydt, "", "") { minX = min, maxX = max, minY = min, maxY = max };
            core.updateSystem();
            return core;
        }

        private static double radius(DoublePoint point)
        {
            return Math.Sqrt(point.x * point.x + point.y * point.y);
        }

        /// <summary>
        /// The forward pass, up to the segment where the backward pass starts again from point.
        /// </summary>
        private static List<Tuple<DoublePoint, DoublePoint>> forward(Curve curve, DoublePoint point)
        {
            List<Tuple<DoublePoint, DoublePoint>> lines = curve.getLines();
            // The search starts at index 1 so that the first segment is never taken as the
            // restart. The index found is the count of forward segments; if no later segment
            // starts at point, FindIndex gives -1 and Take returns an empty list.
            return lines.Take(lines.FindIndex(1, line => line.Item1 == point)).ToList();
        }

        [Fact]
        public void HarmonicOscillatorTrajectoryStaysOnItsCircleAndCloses()
        {
            Core core = coreFor("y", "-x", -5, 5);
            DoublePoint point = new DoublePoint(0, 2);
            core.addPoint(point);
            List<Tuple<DoublePoint, DoublePoint>> lines = core.getCurves().Single().getLines();
            // For x' = y, y' = -x, x² + y² stays constant, so every segment end must stay within
            // 1% of radius 2.
            Assert.All(lines, line => Assert.InRange(radius(line.Item2), 1.98, 2.02));
            // Assert.Same needs the closing segment to end on the very DoublePoint object that was
            // added, not just on equal coordinates.
            Assert.Same(point, lines.Last().Item2);
            Assert.Same(point, core.getCurves().Single().getDirectionVector().Item1);
        }

        [Fact]
        public void DampedOscillatorComesToRestAndLeavesTheWindowBackwards()
        {
            Core core = new Core();
            core.currentDynamicSystem = new DynamicSystem("y", "-x-k*y", "", "") { minX = -5, maxX = 5, minY = -5, maxY = 5 };
            // k = 1 lies inside [0; 5]. The system spirals in to the origin going forward and
            // grows going backward until it reaches an edge of the ±5 window.
            core.currentDynamicSystem.parameters.Add(new Tuple<Variable, Interval>(new Variable('k', 1), new Interval("[0; 5]")));
            core.updateSystem();
            DoublePoint point = new DoublePoint(0, 2);
            core.addPoint(point);
            Curve curve = core.getCurves().Single();
            Assert.True(radius(forward(curve, point).Last().Item2) < 0.1);
            DoublePoint end = curve.getLines().Last().Item2;
            Assert.True(Math.Abs(end.x) == 5 || Math.Abs(end.y) == 5);
        }

        [Fact]
        public void TrajectoryThatLeavesTheWindowEndsOnItsEdges()
        {
            // x' = 1, y' = 0 moves straight right along y = 1, so the forward pass stops at x = 5
            // and the backward pass stops at x = -5.
            Core core = coreFor("1", "0", -5, 5);
            DoublePoint point = new DoublePoint(0, 1);
            core.addPoint(point);
            Curve curve = core.getCurves().Single();
            Assert.Equal(5, forward(curve, point).Last().Item2.x);
            Assert.Equal(-5, curve.getLines().Last().Item2.x);
            Assert.All(curve.getLines(), line => Assert.Equal(1, line.Item2.y));
        }

        [Fact]
        public void FixedStepIsUsedUntilResetToTheAutomaticStep()
        {
            Core core = coreFor("1", "0", -5, 5);
            // With a fixed step of 0.5 and x' = 1, the first step from x = 0 ends at x = 0.5.
            core.getPhasePortraitBuilder().H = 0.5;
            core.addPoint(new DoublePoint(0, 0));
            Assert.Equal(0.5, core.getCurves()[0].getLines()[0].Item2.x, 10);
            core.getPhasePortraitBuilder().resetH();
            core.rebuildCurves();
            // After resetH and a rebuild, the automatic step for this window gives a first step of
            // 0.002.
            Assert.Equal(0.002, core.getCurves()[0].getLines()[0].Item2.x, 10);
        }

        [Fact]
        public void IsoclinesOfEachFactorGoToTheirOwnList()
        {
            Core core = coreFor("y", "x*(y-1)", -5, 5);
            // dy/dt = 0 on x = 0 and on y - 1 = 0.
            Assert.Equal(2, core.HorizontalIzoclines.Count);
            QuadraticCurve first = core.HorizontalIzoclines[0], second = core.HorizontalIzoclines[1];
            // Coefficients are listed in the order A x², B x, C y², D y, E xy, F, as the next test
            // shows, so the first factor is x = 0 and the second is y - 1 = 0.
            Assert.Equal(new double[] { 0, 1, 0, 0, 0, 0 }, new[] { first.A, first.B, first.C, first.D, first.E, first.F });
            Assert.Equal(new double[] { 0, 0, 0, 1, 0, -1 }, new[] { second.A, second.B, second.C, second.D, second.E, second.F });
            // dx/dt = 0 on y = 0.
            QuadraticCurve vertical = core.VerticalIzoclines.Single();
            Assert.Equal(new double[] { 0, 0, 0, 1, 0, 0 }, new[] { vertical.A, vertical.B, vertical.C, vertical.D, vertical.E, vertical.F });
        }

        [Fact]
        public void QuadraticCurveCoefficientsAreRecoveredFromTheExpression()
        {
            Evaluator evaluator = new Evaluator();
            Variable x = new Variable('x'), y = new Variable('y');
            evaluator.addVariable(x);
            evaluator.addVariable(y);
            evaluator.parse("3*x^2 + 4*x + 5*y^2 + 7*y + 13*x*y + 17");
            QuadraticCurve curve = QuadraticCurve.Builder.buildFromExpression(evaluator.Root, x, y);
            // Every coefficient in the expression is a different number, so any term read into the
            // wrong coefficient fails the check.
            Assert.Equal(new double[] { 3, 4, 5, 7, 13, 17 }, new[] { curve.A, curve.B, curve.C, curve.D, curve.E, curve.F });
        }

        [Fact]
        public void ShrunkWindowRebuildsTrajectoriesToItsEdges()
        {
            Core core = coreFor("y", "-x", -5, 5);
            DoublePoint point = new DoublePoint(0, 0.5);
            core.addPoint(point);
            // The trajectory is the circle of radius 0.5, which crosses x = -0.3. Both the forward
            // and the backward pass must stop on that new left edge after the rebuild.
            core.currentDynamicSystem.minX = -0.3;
            core.updateSystem();
            core.rebuildCurves();
            Curve curve = core.getCurves().Single();
            Assert.Equal(-0.3, forward(curve, point).Last().Item2.x);
            Assert.Equal(-0.3, curve.getLines().Last().Item2.x);
        }

        [Fact]
        public void AdditionalLineSpansTheWindow()
        {
            Tuple<DoublePoint, DoublePoint> line = new Line("2*x + y - 4").getLine(new DoublePoint(-10, -10), new DoublePoint(10, 10));
            Assert.Equal(-10, line.Item1.x);
            // Solving 2x + y - 4 = 0 for y gives y = 4 - 2x, which is 24 at x = -10 and -16 at x =
            // 10.
            Assert.Equal(24, line.Item1.y, 10);
            Assert.Equal(10, line.Item2.x);
            Assert.Equal(-16, line.Item2.y, 10);
            // "5" has no variable, so no line can be drawn and getLine throws with this message.
            Exception error = Assert.Throws<Exception>(() => new Line("5").getLine(new DoublePoint(-10, -10), new DoublePoint(10, 10)));
            Assert.Equal("Неправильно задана прямая: 5", error.Message);
        }

        /// <summary>
        /// A square bracket includes its end and a round one excludes it. When a bound cannot be
        /// read, as with "a", the interval falls back to (-inf; inf) with both ends open.
        /// </summary>
        [Theory]
        [InlineData("[0; 5]", 0, true, 5, true)]
        [InlineData("(0; 5)", 0, false, 5, false)]
        [InlineData("(-inf; inf)", double.NegativeInfinity, false, double.PositiveInfinity, false)]
        [InlineData("[a; 5]", double.NegativeInfinity, false, double.PositiveInfinity, false)]
        public void IntervalReadsItsBoundsAndEnds(string text, double from, bool includeFrom, double to, bool includeTo)
        {
            Interval interval = new Interval(text);
            Assert.Equal(new object[] { from, includeFrom, to, includeTo }, new object[] { interval.from, interval.include_from, interval.to, interval.include_to });
        }
    }
}
