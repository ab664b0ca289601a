/*
 * Declares a private curve-type enumeration and a list of points for a curve built from an
 * expression tree.
 */
using System.Collections.Generic;
using dynsys.Logic;

namespace dynsys.logic.drawing
{
    public class CurveBase
    {
        private enum CurveType
        {
            LINE = 0,
            PARABOLA = 1,
            GIPERBOLA = 2,
            CYRCLE = 3
        }
        List<DoublePoint> points = new List<DoublePoint>();

        public CurveBase(Operator root)
        {
            
        }
    }
}
