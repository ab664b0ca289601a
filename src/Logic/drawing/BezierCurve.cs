/*
 * Represents a quadratic Bezier curve by its start, control and end points, and sets up equations
 * for where two such curves meet. findIntersectionTime expands both curves as polynomials in a
 * shared parameter t and passes the differences for each coordinate to QuadraticEquationSolver.
 */
using System;
using System.Linq;
using dynsys.Logic;
using dynsys.logic.math;


namespace dynsys.logic.drawing
{
    public class BezierCurve
    {
        public DoublePoint Begin { get; private set; }
        public DoublePoint End { get; private set; }
        public DoublePoint Center { get; private set; }

        public BezierCurve(DoublePoint begin, DoublePoint center, DoublePoint end)
        {
            Begin = begin;
            Center = center;
            End = end;
        }

        /// <summary>
        /// Expanding B(t) = (1-t)^2 P0 + 2t(1-t) P1 + t^2 P2 gives P0 + 2(P1-P0)t + (P0-2P1+P2)t^2.
        /// Each solver receives this curve's coefficients minus the other curve's, constant term
        /// first, one solver for x and one for y. A t that is a root of both equations puts both
        /// curves at the same point at that t.
        /// </summary>
        public Tuple<QuadraticEquationSolver, QuadraticEquationSolver> findIntersectionTime(BezierCurve curve)
        {
            return new Tuple<QuadraticEquationSolver, QuadraticEquationSolver>(
                new QuadraticEquationSolver(
                    Begin.x - curve.Begin.x,
                    2 * (Center.x - Begin.x) - 2 * (curve.Center.x - curve.Begin.x),
                    Begin.x - 2 * Center.x + End.x - (curve.Begin.x - 2 * curve.Center.x + curve.End.x)
                ),
                new QuadraticEquationSolver(
                    Begin.y - curve.Begin.y,
                    2 * (Center.y - Begin.y) - 2 * (curve.Center.y - curve.Begin.y),
                    Begin.y - 2 * Center.y + End.y - (curve.Begin.y - 2 * curve.Center.y + curve.End.y)
                )
            );
        }

        //static class for easy initializing from another classes or structs
        public static class SimpleBuilder
        {
            public static BezierCurve fromGiperbola(double a, double b)
            {
                return null;
            }

            public static BezierCurve fromParabolaY()
            {
                return null;
            }

            public static BezierCurve fromParabolaX()
            {
                return null;
            }

            public static BezierCurve fromOperator(Operator root)
            {
                return null;
            }
        }
    }
}
