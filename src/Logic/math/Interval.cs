/*
 * Parses interval text such as "[0; 5)" into bounds and inclusion flags. Any failure falls back to
 * the whole real line with both ends open.
 */
using System;
using System.Linq;

namespace dynsys.logic.math
{
    public class Interval
    {
        public string intervalString { get; private set; }
        public double from { get; private set; }
        public bool include_from { get; private set; }
        public double to { get; private set; }
        public bool include_to { get; private set; }

        public Interval()
        {
            from = double.NegativeInfinity;
            to = double.PositiveInfinity;
            include_from = include_to = false;
        }

        public Interval(string intervalString) : this()
        {
            try
            {
                // A null string, or one shorter than "(0;1)" (five characters), keeps the defaults
                // and leaves intervalString null.
                if (intervalString != null && intervalString.Length >= 5)
                {
                    this.intervalString = intervalString;
                    // The flags are read from the first and last characters before spaces are
                    // removed, so a leading or trailing space leaves that end open.
                    if (intervalString[0] == '[')
                    {
                        include_from = true;
                    }
                    if (intervalString[intervalString.Length - 1] == ']')
                    {
                        include_to = true;
                    }
                    // Removes spaces, drops the outer two characters and splits at the first ';'
                    // only. With no ';' there is one part, so the bounds keep their defaults while
                    // the bracket flags still apply.
                    string[] bounds = intervalString.Replace(" ", "").Substring(1, intervalString.Replace(" ", "").Length - 2).Split(new char[] { ';' }, 2);
                    if (bounds != null && bounds.Length == 2)
                    {
                        if (bounds[0].Equals("-inf"))
                        {
                            from = double.NegativeInfinity;
                        }
                        else
                        {
                            // double.Parse uses the current culture. A parse error resets the
                            // bounds and both flags in the catch below, but intervalString stays
                            // set.
                            from = double.Parse(bounds[0]);
                        }
                        if (bounds[1].Equals("inf"))
                        {
                            to = double.PositiveInfinity;
                        }
                        else
                        {
                            to = double.Parse(bounds[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                from = double.NegativeInfinity;
                to = double.PositiveInfinity;
                include_from = include_to = false;
            }
        }
    }
}
