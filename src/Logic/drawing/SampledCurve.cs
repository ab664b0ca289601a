/*
 * Keeps an Evaluator, a rectangular range from min to max, and the variables 'x' and 'y', which
 * are looked up once in the constructor. Either variable is null if it was not added to the
 * evaluator before construction.
 */
using System.Collections.Generic;
using dynsys.Logic;

namespace dynsys.logic.drawing
{
    public class SampledCurve
    {
        private List<DoublePoint> points = new List<DoublePoint>();
        private const int FRAGMENTS_COUNT = 1000;
        private Evaluator evaluator;
        private DoublePoint min, max;
        private Variable x, y;
        public SampledCurve(Evaluator evaluator, DoublePoint min, DoublePoint max)
        {
            this.evaluator = evaluator;
            this.min = min;
            this.max = max;
            x = evaluator.getVariableById('x');
            y = evaluator.getVariableById('y');
        }

        public void rebuildCurve()
        {
            // Divides each axis of the range into FRAGMENTS_COUNT steps, so a width of 10 gives
            // dc1 = 0.01.
            double dx = max.x - min.x, dy = max.y - min.y, dc1 = dx / FRAGMENTS_COUNT, dc2 = dy / FRAGMENTS_COUNT;
            for (double a = min.x; a < max.x; a += dc1)
            {
            }
        }
        public void rebuildCurve(DoublePoint min, DoublePoint max)
        {
            this.min = min;
            this.max = max;
            rebuildCurve();
        }
    }
}
