/*
 * Traces phase curves of a two-variable system dx/dt, dy/dt given as expression strings.
 * parseSystem loads a DynamicSystem into two evaluators that share the x and y Variable objects,
 * and it must run before getPhaseCurve, which reads the window bounds from currentDynamicSystem.
 * getPhaseCurve walks from a start point with fourth-order Runge–Kutta steps, first forward and
 * then backward in time, and adds each step to a Curve as a line segment. The step size is either
 * the fixed H set by the caller or an adaptive value from getHParameter.
 */
using System;
using System.Collections.Generic;
using dynsys.logic.math;

namespace dynsys.Logic
{
    public class PhasePortraitBuilder
    {
        /// <summary>
        /// Default and reset step. While H has not been set, m_H keeps this value and getHParameter
        /// only halves it, so adaptive steps are 0.002, 0.001, 0.0005 and so on.
        /// </summary>
        private static double BEGIN_H = 0.002;
        private static int DIRECTION_PLUS = 0;
        private static int DIRECTION_MINUS = 1;
        private static int DIRECTION_STOP = 2;

        private double m_H = BEGIN_H;

        public double H { 
            get 
            {
                return this.m_H;
            }
            set
            {
                // Setting H turns off the adaptive search in getHParameter until resetH is called.
                this.HWasSetted = true;
                this.m_H = value;
                Console.WriteLine("H = " + this.m_H.ToString());
            }   
        }

        public void resetH()
        {
            this.HWasSetted = false;
            this.m_H = BEGIN_H;
            Console.WriteLine("H = " + this.m_H.ToString());
        }

        public Boolean HWasSetted { get; private set; }

        public Evaluator xEvaluator { get; private set; }
        public Evaluator yEvaluator { get; private set; }

        public DynamicSystem currentDynamicSystem { private get; set; }

        /// <summary>
        /// Both evaluators register these same instances, so rungeKutta passes a point to the
        /// expressions by setting their Value before each evaluate().
        /// </summary>
        private Variable x;
        private Variable y;

        private String xExpression;
        private String yExpression;

        public PhasePortraitBuilder()
        {
            x = new Variable('x');
            y = new Variable('y');

            xEvaluator = new Evaluator();
            yEvaluator = new Evaluator();
        }

        /// <summary>
        /// A null system is ignored and the previous one stays loaded. Variables are cleared, then
        /// x, y and every parameter are added to both evaluators, all before the expressions are
        /// parsed.
        /// </summary>
        public void parseSystem(DynamicSystem system)
        {
            if (system != null)
            {
                currentDynamicSystem = system;
                xExpression = system.dxdt;
                yExpression = system.dydt;

                List<Tuple<Variable, Interval>> parameters = system.parameters;

                xEvaluator.clearVariables();
                yEvaluator.clearVariables();

                xEvaluator.addVariable(x);
                xEvaluator.addVariable(y);
                yEvaluator.addVariable(x);
                yEvaluator.addVariable(y);

                if (parameters != null)
                {
                    foreach (Tuple<Variable, Interval> item in parameters)
                    {
                        xEvaluator.addVariable(item.Item1);
                        yEvaluator.addVariable(item.Item1);
                    }
                }

                xEvaluator.parse(xExpression);
                yEvaluator.parse(yExpression);
            }
        }

        /// <summary>
        /// Classical RK4 step of size h, which may be negative for backward tracing. Example with
        /// dx/dt = x, x = 1, h = 0.1: the slopes 1, 1.05, 1.0525 and 1.10525 give x = 1 +
        /// 0.1·6.31025/6 ≈ 1.105171. Afterwards x and y hold the last stage's inputs, not the
        /// result.
        /// </summary>
        private DoublePoint rungeKutta(DoublePoint point, Double h)
        {
            double dx1, dx2, dx3, dx4, dy1, dy2, dy3, dy4;

            double px = point.x;
            double py = point.y;

            x.Value = px;
            y.Value = py;

            dx1 = xEvaluator.evaluate();
            dy1 = yEvaluator.evaluate();

            x.Value = px + h * dx1 / 2.0;
            y.Value = py + h * dy1 / 2.0;

            dx2 = xEvaluator.evaluate();
            dy2 = yEvaluator.evaluate();

            x.Value = px + h * dx2 / 2.0;
            y.Value = py + h * dy2 / 2.0;

            dx3 = xEvaluator.evaluate();
            dy3 = yEvaluator.evaluate();

            x.Value = px + h * dx3;
            y.Value = py + h * dy3;

            dx4 = xEvaluator.evaluate();
            dy4 = yEvaluator.evaluate();

            double nx = px + h * (dx1 + 2 * dx2 + 2 * dx3 + dx4) / 6.0;
            double ny = py + h * (dy1 + 2 * dy2 + 2 * dy3 + dy4) / 6.0;
            
            return new DoublePoint(nx, ny);
        }

        /// <summary>
        /// With H set it returns m_H. Otherwise curH is doubled and then halved, so the first try
        /// is m_H itself. It keeps halving until one step from point moves at most 1/100 of the
        /// window in both x and y. Example: x in [-10, 10] gives a limit of 0.2, so if a 0.002 step
        /// moves 0.3, 0.001 is tried next. The result is not stored, so every call starts again
        /// from m_H.
        /// </summary>
        private double getHParameter(DoublePoint point)
        {
            if (HWasSetted)
            {
                return m_H;
            }
            else
            {
                double curH = m_H * 2;
                double minX = (currentDynamicSystem.maxX - currentDynamicSystem.minX) / 100;
                double minY = (currentDynamicSystem.maxY - currentDynamicSystem.minY) / 100;
                DoublePoint oldPoint;
                DoublePoint newPoint = point;
                do
                {
                    curH = curH / 2;
                    oldPoint = point;
                    newPoint = this.rungeKutta(oldPoint, curH);
                }
                while ((Math.Abs(oldPoint.x - newPoint.x) > minX) || (Math.Abs(oldPoint.y - newPoint.y) > minY));
                return curH;
            }
        }

        /// <summary>
        /// A zero second value counts as the same sign, and a zero first value also passes because
        /// 0 / v is 0.
        /// </summary>
        private Boolean hasSameSign(double value1, double value2)
        {
            if (value2 == 0)
            {
                return true;
            }
            return value1 / value2 >= 0;
        }

        /// <summary>
        /// Returns null for a null point, and currentDynamicSystem must already be set. The forward
        /// pass runs first, then the backward pass, unless the forward pass closes a loop, which
        /// ends both.
        /// </summary>
        public Curve getPhaseCurve(DoublePoint point)
        {
            double minX, minY;
            if (point == null)
            {
                return null;
            }
            int direction = DIRECTION_PLUS;
            // A step shorter than 1/100000 of the window on both axes marks an equilibrium. Times
            // 1000, the same value is the closing tolerance. Example: y in [-5, 5] gives 0.0001
            // and 0.1.
            minX = (currentDynamicSystem.maxX - currentDynamicSystem.minX) / 100000;
            minY = (currentDynamicSystem.maxY - currentDynamicSystem.minY) / 100000;
            Curve result = new Curve();
            DoublePoint oldPoint;
            DoublePoint newPoint;
            Tuple<DoublePoint, DoublePoint> directionVector = new Tuple<DoublePoint, DoublePoint>(new DoublePoint(), new DoublePoint());
            while (direction != DIRECTION_STOP)
            {
                Boolean isFirstPoint = true;
                Boolean work = true;
                oldPoint = point;
                while (work)
                {
                    double curH = getHParameter(oldPoint);
                    if (direction == DIRECTION_MINUS)
                    { 
                        curH = -curH;
                    }
                    newPoint = this.rungeKutta(oldPoint, curH);
                    Boolean xInBorders = false;
                    Boolean yInBorders = false;
                    // A point at or past a border is clamped onto it. That segment is still drawn,
                    // but the pass then ends.
                    if (newPoint.x >= currentDynamicSystem.maxX)
                    {
                        newPoint.x = currentDynamicSystem.maxX;
                    }
                    else if(newPoint.x <= currentDynamicSystem.minX)
                    {
                        newPoint.x = currentDynamicSystem.minX;
                    }
                    else
                    {
                        xInBorders = true;
                    }
                    if (newPoint.y >= currentDynamicSystem.maxY)
                    {
                        newPoint.y = currentDynamicSystem.maxY;
                    }
                    else if(newPoint.y <= currentDynamicSystem.minY)
                    {
                        newPoint.y = currentDynamicSystem.minY;
                    }
                    else
                    {
                        yInBorders = true;
                    }
                    work = xInBorders && yInBorders;
                    result.addLine(oldPoint, newPoint);
                    // Closing is tested only going forward, after the first step. The step's x
                    // movement must share the sign of the first step's, the segment must strictly
                    // cross the start's x, and its end must lie within the y tolerance. The curve
                    // is then joined back to the start.
                    if (direction == DIRECTION_PLUS && !isFirstPoint && hasSameSign(newPoint.x - oldPoint.x, directionVector.Item2.x - directionVector.Item1.x))
                    {
                        if ((point.x > oldPoint.x && point.x < newPoint.x) || (point.x < oldPoint.x && point.x > newPoint.x))
                        {
                            if (Math.Abs(point.y - newPoint.y) < minY * 1000)
                            {
                                result.addLine(newPoint, point);
                                direction = DIRECTION_STOP;
                                work = false;
                            }
                        }
                    }
                    if ((work) && (Math.Abs(oldPoint.x - newPoint.x) < minX) && (Math.Abs(oldPoint.y - newPoint.y) < minY))
                    {
                        Console.WriteLine("Found equilibrium point:\nx = " + newPoint.x + " y = " + newPoint.y);
                        work = false;
                    }
                    if (isFirstPoint && direction == DIRECTION_PLUS)
                    {
                        isFirstPoint = false;
                        // The first forward step becomes the reference direction for the closing
                        // test.
                        directionVector = new Tuple<DoublePoint, DoublePoint>(oldPoint, newPoint);
                        result.setDirectionVector(directionVector); 
                    }
                    oldPoint = newPoint;
                }
                if (direction == DIRECTION_PLUS)
                {
                    direction = DIRECTION_MINUS;
                }
                else if(direction == DIRECTION_MINUS)
                {
                    direction = DIRECTION_STOP;
                }
            }
            return result;
        }
    }
}
