/*
 * Recovers the coefficients of A x^2 + B x + C y^2 + D y + E xy + F by evaluating an expression
 * tree at six points, with no symbolic work. The result is exact only for expressions of at most
 * this degree. The private constructor leaves Builder as the only way to create an instance.
 */
using System;
using dynsys.Logic;


namespace dynsys.logic.drawing.Curves
{
    public class QuadraticCurve
    {
        public double A { get; private set; }
        public double B { get; private set; }
        public double C { get; private set; }
        public double D { get; private set; }
        public double E { get; private set; }
        public double F { get; private set; }

        public static class Builder
        {
            /// <summary>
            /// Sets (x, y) to (0,0), (1,0), (0.5,0), (0,1), (0,0.5) and (1,1) in turn, so both
            /// variables are left at 1, and both must be non-null. For 3x^2 + 4x + 17 the steps
            /// give F = 17, tmp = 7, tmp1 = 2.75, B = 4*2.75 - 7 = 4 and A = 7 - 4 = 3.
            /// </summary>
            public static QuadraticCurve buildFromExpression(Operator root, Variable x, Variable y)
            {
                QuadraticCurve result = new QuadraticCurve();

                x.Value = 0.0d;
                y.Value = 0.0d;
                result.F = root.evaluate();

                y.Value = 0.0d;
                x.Value = 1.0d;
                double tmp = root.evaluate() - result.F;
                x.Value = 0.5d;

                double tmp1 = root.evaluate() - result.F;
                result.B = 4 * tmp1 - tmp;
                result.A = tmp - result.B;
                
                x.Value = 0.0d;
                y.Value = 1.0d;
                tmp = root.evaluate() - result.F;
                y.Value = 0.5d;
                tmp1 = root.evaluate() - result.F;
                result.D = 4 * tmp1 - tmp;
                result.C = tmp - result.D;

                x.Value = 1.0d;
                y.Value = 1.0d;
                result.E = root.evaluate() - (result.A + result.B + result.C + result.D + result.F);
                
                System.Console.WriteLine("A = " + result.A + " B = " + result.B);
                System.Console.WriteLine("C = " + result.C + " D = " + result.D);
                System.Console.WriteLine("E = " + result.E + " F = " + result.F);

                return result;
            }
        }
        QuadraticCurve()
        {
            
        }
    }
}
