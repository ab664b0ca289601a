/*
 * Holds the model data: a mutable point, a variable with a character identifier whose value an
 * evaluator reads, and a dynamic system given by two derivative expressions, a parameter list and
 * the x/y window that the phase portrait maps onto the screen.
 */
namespace dynsys.Logic
{
    using System;
    using System.Collections.Generic;

    using dynsys.logic.math;

    // математическая модель
    /// <summary>
    /// A mutable class: callers change x and y in place, and GraphForm uses null to mean "no
    /// saved point".
    /// </summary>
    public class DoublePoint
    {
        public double x;
        public double y;

        public DoublePoint() : this(0, 0) { }

        public DoublePoint(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// A value with a one-character identifier; callers set Value before evaluating, so the
    /// evaluator sees the new value, as Line does with 'x' and 'y'.
    /// </summary>
    public class Variable
    {
        public char ID { get; private set; }
        
        private double m_value;
        public double Value
        {
            get { return this.m_value; }
            set { this.m_value = value; }
        }

        public Variable(char id) : this(id, 0.0) { }
        
        public Variable(char id, double value)
        {
            this.ID = id;
            this.m_value = value;
        }
    }

    public class DynamicSystem
    {
        public string dxdt { get; private set; }
        public string dydt { get; private set; }

        public string name { get; private set; }

        public string description { get; private set; }

        /// <summary>
        /// Each parameter pairs a variable with an Interval; the list starts empty.
        /// </summary>
        public List<Tuple<Variable, Interval>> parameters { get; private set; }

        /// <summary>
        /// Besides the two expressions, these window bounds are the only members that can change,
        /// and GraphForm overwrites them when zooming and going back.
        /// </summary>
        public double minX { get; set; }
        public double maxX { get; set; }

        public double minY { get; set; }
        public double maxY { get; set; }

        public DynamicSystem(string dxdt, string dydt, string name, string description)
        {
            this.dxdt = dxdt;
            this.dydt = dydt;
            this.parameters = new List<Tuple<Variable, Interval>>();
            this.description = description;
            this.name = name;
        }

        /// <summary>
        /// Replaces both expressions; the name, the parameters and the window stay as they are.
        /// </summary>
        public void update(string dxdt, string dydt)
        {
            this.dxdt = dxdt;
            this.dydt = dydt;
        }
    }
}
