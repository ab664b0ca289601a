using System;

namespace dynsys.Logic
{
    /// <summary>
    /// A node of the expression tree that Evaluator builds: a number, a variable or an operation.
    /// A variable is read at evaluation time, so changing its Value changes the result.
    /// </summary>
    public class Operator
    {
        public const int ADD = 0;
        public const int SUB = 1;
        public const int MUL = 2;
        public const int DIV = 3;
        public const int POWER = 4;
        public const int SIN = 5;
        public const int COS = 6;
        public const int TAN = 7;
        public const int LN = 8;
        public const int NUMBER = 9;
        public const int VARIABLE = 10;

        public int Type { get; private set; }
        /// <summary>
        /// The operands; OperatorRight is null for the functions.
        /// </summary>
        public Operator OperatorLeft { get; private set; }
        public Operator OperatorRight { get; private set; }

        private double value;
        private Variable variable;

        public Operator(double value)
        {
            this.Type = NUMBER;
            this.value = value;
        }

        public Operator(Variable variable)
        {
            this.Type = VARIABLE;
            this.variable = variable;
        }

        public Operator(Operator left, Operator right, int type)
        {
            this.Type = type;
            this.OperatorLeft = left;
            this.OperatorRight = right;
        }

        public double evaluate()
        {
            switch (this.Type)
            {
                case NUMBER:
                    return this.value;
                case VARIABLE:
                    return this.variable.Value;
                case ADD:
                    return OperatorLeft.evaluate() + OperatorRight.evaluate();
                case SUB:
                    return OperatorLeft.evaluate() - OperatorRight.evaluate();
                case MUL:
                    return OperatorLeft.evaluate() * OperatorRight.evaluate();
                case DIV:
                    // A zero divisor gives infinity, which the hyperbola drawing skips.
                    return OperatorLeft.evaluate() / OperatorRight.evaluate();
                case POWER:
                    return Math.Pow(OperatorLeft.evaluate(), OperatorRight.evaluate());
                case SIN:
                    return Math.Sin(OperatorLeft.evaluate());
                case COS:
                    return Math.Cos(OperatorLeft.evaluate());
                case TAN:
                    return Math.Tan(OperatorLeft.evaluate());
                default:
                    return Math.Log(OperatorLeft.evaluate());
            }
        }
    }
}
