/*
 * Classifies and solves a·x² + b·x + c = 0 in the constructor, storing the result in RootsCount,
 * X1 and X2.
 */
using System;

namespace dynsys.logic.math
{
    public class QuadraticEquationSolver
    {
        /// <summary>
        /// A coefficient whose absolute value is below this is treated as zero.
        /// </summary>
        private static double epsilon = 1e-6;
        public const int NO_ROOTS = 0;
        /// <summary>
        /// RootsCount holds 1 or 2 when there are real roots, or one of these codes otherwise. X1
        /// and X2 stay 0 in the code cases.
        /// </summary>
        public const int COMPLEX_ROOTS = -1;
        public const int INFINITY_ROOTS = -2;

        public int RootsCount { get; private set; }
        public double X1 { get; private set; }
        public double X2 { get; private set; }

        public QuadraticEquationSolver(double a, double b, double c)
        {
            if (Math.Abs(a) < epsilon)
            {
                if (Math.Abs(b) < epsilon)
                {
                    if (Math.Abs(c) < epsilon)
                    {
                        RootsCount = INFINITY_ROOTS;
                    }
                    else
                    {
                        RootsCount = NO_ROOTS;
                    }
                }
                else
                {
                    X1 = X2 = (c/b);
                    RootsCount = 1;
                }
            }
            else
            {
                double discriminant = b*b - 4*a*c;
                // Example: a = 1, b = 2, c = 5 gives 4 − 20 = −16, so the result is COMPLEX_ROOTS.
                // The discriminant is compared with 0 exactly, without epsilon.
                if (discriminant < 0)
                {
                    X1 = 0.0;
                    X2 = 0.0;
                    RootsCount = QuadraticEquationSolver.COMPLEX_ROOTS;
                }
                else if (discriminant == 0)
                {
                    X1 = X2 = b/(2*a);
                    RootsCount = 1;
                }
                else
                {
                    X1 = (b + Math.Sqrt(discriminant))/(2*a);
                    X2 = (b - Math.Sqrt(discriminant))/(2*a);
                    RootsCount = 2;
                }
            }
        }
    }
}
