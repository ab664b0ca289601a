/*
 * Turns a linear expression in x and y into coefficients by evaluating it at (0,0), (0,1) and
 * (1,0), and returns the segment of that line spanning a given window. For f = p·x + q·y + r, the
 * constructors store c = -r, a = q and b = -p, so the line is a·y = b·x + c. Example: x + 2y - 4
 * gives c = 4, a = 2 and b = -1, that is y = -0.5·x + 2. The coefficients are exact only when the
 * expression is linear.
 */
namespace dynsys.logic.drawing
{
    using System;

    using dynsys.Logic;

    public class Line
    {
        private double a;
        private double b;
        private double c;

        public string lineString { get; private set; }
        
        /// <summary>
        /// Expects the evaluator to hold variables 'x' and 'y', and leaves their values at x = 1, y
        /// = 0 afterwards; lineString stays null on this path.
        /// </summary>
        public Line(Evaluator evaluator)
        {
            Variable x = evaluator.getVariableById('x');
            Variable y = evaluator.getVariableById('y');

            x.Value = 0.0;
            y.Value = 0.0;
            this.c = -evaluator.evaluate();
            y.Value = 1.0;
            this.a = evaluator.evaluate() + this.c;
            x.Value = 1.0;
            y.Value = 0.0;
            this.b = -(evaluator.evaluate() + this.c);


            Console.WriteLine("Line: a = " + a + " b = " + b +  "c = " + c);
        }

        public Line(string lineString)
        {
            this.lineString = lineString;
            // Builds its own evaluator with its own x and y, so no outside variable values are
            // changed.
            Evaluator e = new Evaluator();
            Variable x = new Variable('x');
            Variable y = new Variable('y');
            e.addVariable(x);
            e.addVariable(y);
            e.parse(lineString);


            x.Value = 0.0;
            y.Value = 0.0;
            this.c = -e.evaluate();
            y.Value = 1.0;
            this.a = e.evaluate() + this.c;
            x.Value = 1.0;
            y.Value = 0.0;
            this.b = -(e.evaluate() + this.c);

            Console.WriteLine("Line: a = " + this.a + " b = " + this.b + "c = " + this.c);
        }

        /// <summary>
        /// The line is vertical when a is 0, horizontal when b is 0 and sloped otherwise; it throws
        /// when both are 0.
        /// </summary>
        public Tuple<DoublePoint, DoublePoint> getLine(DoublePoint min, DoublePoint max)
        {
            DoublePoint startPoint = new DoublePoint();
            DoublePoint endPoint = new DoublePoint();

            if (a == 0)
            {
                if (b == 0)
                    throw new Exception("Неправильно задана прямая: " + this.lineString);

                startPoint = new DoublePoint(-c / b, min.y);
                endPoint = new DoublePoint(-c / b, max.y);

                
            }
            else 
            {
                if (b == 0)
                {
                    startPoint = new DoublePoint(min.x, c / a);
                    endPoint = new DoublePoint(max.x, c / a);
                }
                else
                {
                    double tg = b / a;

                    // Slopes up to 1 are spanned across x from min.x to max.x; steeper positive
                    // slopes are spanned across y using x = y/tg - c/b.
                    if (tg <= 1)
                    {
                        startPoint = new DoublePoint(min.x, tg * min.x + c / a);
                        endPoint = new DoublePoint(max.x, tg * max.x + c / a);
                    }
                    else
                    {
                        startPoint = new DoublePoint(min.y / tg - c / b, min.y);
                        endPoint = new DoublePoint(max.y / tg - c / b, max.y);
                    }
                }
            }

            return new Tuple<DoublePoint, DoublePoint>(startPoint, endPoint);
        }
    }
}
