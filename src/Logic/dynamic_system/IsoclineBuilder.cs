/*
 * Fits a QuadraticCurve to each factor of the product at the top of a parsed expression. The
 * evaluator's variables 'x' and 'y' are used for the sampling.
 */
using System;
using System.Collections.Generic;
using dynsys.Logic;
using dynsys.logic.drawing.Curves;


namespace dynsys.logic.dynamic_system
{
    public static class IsoclineBuilder
    {
        public static List<QuadraticCurve> buildIsoclines(Evaluator evaluator)
        {
            List<QuadraticCurve> result = new List<QuadraticCurve>();
            // Any exception ends the walk, and the curves fitted so far are returned.
            try
            {
                Operator root = evaluator.Root;
                Variable x = evaluator.getVariableById('x');
                Variable y = evaluator.getVariableById('y');
                QuadraticCurve curve = null;
                // Follows the right child of each top-level product. Parsing groups products to
                // the left, so "a*b*c" is (a*b)*c: the left child a*b is fitted as one curve and c
                // as another.
                while (root.Type == Operator.MUL)
                {
                    curve = QuadraticCurve.Builder.buildFromExpression(root.OperatorLeft, x, y);
                    if (curve != null)
                    {
                        result.Add(curve);
                    }
                    root = root.OperatorRight;
                }
                curve = QuadraticCurve.Builder.buildFromExpression(root, x, y);
                if (curve != null)
                {
                    result.Add(curve);
                }
            }
            catch (Exception e)
            {

            }
            return result;
        }
    }
}
