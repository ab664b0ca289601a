/*
 * Tests the expression Evaluator: evaluate registers the given variables, parses the text and
 * evaluates it. The tests cover operator precedence and order, brackets, unary minus, functions
 * and the constant e, decimal points under a comma culture, when variable values are read,
 * division by zero, and input that yields 0.
 */
using System;
using System.Globalization;
using dynsys.Logic;
using Xunit;

namespace dynsys.Tests
{
    public class ExpressionTests
    {
        private static double evaluate(string expression, params Variable[] variables)
        {
            Evaluator evaluator = new Evaluator();
            foreach (Variable variable in variables)
            {
                evaluator.addVariable(variable);
            }
            evaluator.parse(expression);
            return evaluator.evaluate();
        }

        [Fact]
        public void SystemExpressionIsEvaluatedAtTheVariablesValues()
        {
            Variable x = new Variable('x', 2), y = new Variable('y', 3);
            // With x = 2 and y = 3, the expected value is 12 - 9/3 + sin 2 = 9 + sin 2.
            Assert.Equal(2 * 2 * 3 - Math.Pow(3, 2) / 3 + Math.Sin(2), evaluate("2*x*y - y^2/3 + sin(x)", x, y), 10);
            // A decimal constant keeps its point where the culture writes a comma.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // ru-RU writes decimals with a comma. The finally block puts the thread's culture
            // back, so later tests do not run under it.
            CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                Assert.Equal(1.5, evaluate("y - 1.5", x, y), 10);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// "8-3-2" = 3 and "12/3/2" = 2 prove left-to-right order; grouping from the right would
        /// give 7 and 8. "2*3^2" = 18 proves that the power binds first, since (2*3)^2 is 36.
        /// </summary>
        [Theory]
        [InlineData("8-3-2", 3)]
        [InlineData("2+3*4", 14)]
        [InlineData("2*3^2", 18)]
        [InlineData("12/3/2", 2)]
        [InlineData("(2+3)*4", 20)]
        [InlineData("-3+5", 2)]
        [InlineData("2*-3", -6)]
        public void OperatorsFollowPrecedenceLeftToRightOrderAndBrackets(string expression, double expected)
        {
            Assert.Equal(expected, evaluate(expression), 10);
        }

        [Fact]
        public void FunctionsAndTheConstantE()
        {
            Assert.Equal(Math.Sin(0.5) + Math.Cos(0.5) + Math.Tan(0.5), evaluate("sin(0.5)+cos(0.5)+tan(0.5)"), 10);
            Assert.Equal(2, evaluate("ln(e^2)"), 10);
            Assert.Equal(Math.E, evaluate("e"), 10);
        }

        [Fact]
        public void VariableIsReadWhenEvaluatedNotWhenParsed()
        {
            Variable x = new Variable('x', 1);
            Evaluator evaluator = new Evaluator();
            evaluator.addVariable(x);
            evaluator.parse("3*x");
            // The value changes after parse, so 3 * 5 = 15 shows that evaluation reads the
            // Variable object at that moment.
            x.Value = 5;
            Assert.Equal(15, evaluator.evaluate(), 10);
        }

        [Fact]
        public void DivisionByZeroGivesInfinity()
        {
            // x = 2 makes the denominator 0, and double division gives infinity instead of
            // throwing.
            Assert.True(double.IsInfinity(evaluate("1/(x-2)", new Variable('x', 2))));
        }

        [Theory]
        [InlineData("")]
        [InlineData("abc")]
        public void EmptyOrUnparsablePartIsZero(string expression)
        {
            // An empty expression and one that does not parse both evaluate to 0 and do not throw.
            Assert.Equal(0, evaluate(expression, new Variable('x', 4)));
        }
    }
}
