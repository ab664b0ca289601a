using System;
using System.Collections.Generic;

namespace dynsys.Logic
{
    /// <summary>
    /// One trajectory: its segments in the order they were traced, and the first forward segment,
    /// where GraphForm draws the arrowhead.
    /// </summary>
    public class Curve
    {
        private List<Tuple<DoublePoint, DoublePoint>> lines = new List<Tuple<DoublePoint, DoublePoint>>();
        private Tuple<DoublePoint, DoublePoint> directionVector;

        public void addLine(DoublePoint begin, DoublePoint end)
        {
            this.lines.Add(new Tuple<DoublePoint, DoublePoint>(begin, end));
        }

        public List<Tuple<DoublePoint, DoublePoint>> getLines()
        {
            return this.lines;
        }

        public void setDirectionVector(Tuple<DoublePoint, DoublePoint> directionVector)
        {
            this.directionVector = directionVector;
        }

        public Tuple<DoublePoint, DoublePoint> getDirectionVector()
        {
            return this.directionVector;
        }
    }
}
