/*
 * Parses an infix arithmetic expression over single-character variables into a tree of Operator
 * nodes and evaluates that tree. Variables must be added with addVariable before parse, because
 * parsePart binds a one-character name to a Variable only if it is in the list at that moment.
 * Each parse replaces Root, and evaluate returns Root.evaluate() for the latest tree.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace dynsys.Logic
{
    public class Evaluator
    {
        public Operator Root { get; private set; }
        private string expression;
        private List<Variable> variables;
        public Evaluator()
        {
            variables = new List<Variable>();
            // Until parse is called, Root is a constant node built from 0.
            Root = new Operator(0);
        }
        
        public void parse(string expression)
        {
            // Removing spaces lets parsePart work by character position. An empty result gives
            // parsePart(0, -1), which yields a constant 0.
            this.expression = expression.Replace(" ", "");
            Root = parsePart(0, this.expression.Length - 1);
        }
        public void addVariable(Variable variable)
        {
            variables.Add(variable);
        }
        /// <summary>
        /// List.Remove takes out only the first entry equal to the argument.
        /// </summary>
        public void removeVariable(Variable variable)
        {
            variables.Remove(variable);
        }
        public void clearVariables()
        {
            variables.Clear();
        }
        public double evaluate()
        {
            return Root.evaluate();
        }
        /// <summary>
        /// Searches the list in order, so with duplicate IDs the variable added first wins. Returns
        /// null when nothing matches.
        /// </summary>
        public Variable getVariableById(char id)
        {
            if (variables != null)
            {
                foreach (Variable v in variables)
                {
                    if (v.ID == id) return v;
                }
            }
            return null;
        }
        /// <summary>
        /// Builds the tree for expression[start..end], both ends inclusive, by splitting at the
        /// lowest-precedence operator outside brackets: first + and -, then * and /, then ^. Each
        /// pass scans right to left, so the split falls on the last such operator and chains group
        /// to the left. For example, "8-3-1" becomes (8-3)-1 = 4, and "2^3^2" becomes (2^3)^2 = 64.
        /// </summary>
        private Operator parsePart(int start, int end)
        {
            // Scanning from the right, ')' lowers the count and '(' raises it, so the count is 0
            // only at top level. Over balanced text a full pass brings it back to 0, which is why
            // it is not reset between the three passes.
            int brackets = 0;
            if (start > end)
            {
                return new Operator(0);
            }
            for (int i = end; i >= start; --i)
            {
                if (expression[i] == '(') ++brackets;
                else if (expression[i] == ')') --brackets;
                if (brackets == 0)
                {
                    // A leading sign splits at i == start and leaves an empty left part, so "-x"
                    // parses as 0 - x. A minus right after an operator is not split here, so
                    // "x*-y" parses as x * (0 - y).
                    if (expression[i] == '+')
                    {
                        return new Operator(parsePart(start, i - 1), parsePart(i + 1, end), Operator.ADD);
                    }
                    else if (expression[i] == '-' && (i == start || "+-*/^".IndexOf(expression[i - 1]) < 0))
                    {
                        return new Operator(parsePart(start, i - 1), parsePart(i + 1, end), Operator.SUB);
                    }
                }
            }
            for (int i = end; i >= start; --i)
            {
                if (expression[i] == '(') ++brackets;
                else if (expression[i] == ')') --brackets;
                if (brackets == 0)
                {
                    if (expression[i] == '*')
                    {
                        return new Operator(parsePart(start, i - 1), parsePart(i + 1, end), Operator.MUL);
                    }
                    else if (expression[i] == '/')
                    {
                        return new Operator(parsePart(start, i - 1), parsePart(i + 1, end), Operator.DIV);
                    }
                }
            }
            for (int i = end; i >= start; --i)
            {
                if (expression[i] == '(') ++brackets;
                else if (expression[i] == ')') --brackets;
                if (brackets == 0)
                {
                    if (expression[i] == '^')
                    {
                        return new Operator(parsePart(start, i - 1), parsePart(i + 1, end), Operator.POWER);
                    }
                }
            }
            
            // This is reached only when no operator lies at top level, so a pair of brackets
            // around the whole span, as in "(x+1)", can be stripped.
            if (expression[start] == '(' && expression[end] == ')')
            {
                return parsePart(start + 1, end - 1);
            }
            // The span needs at least six characters, the length of "sin(x)": a three-letter name,
            // then '(', and a closing ')' at the end.
            if (end - start >= 5 && expression[start + 3] == '(' && expression[end] == ')')
            {
                if (expression[start] == 's' && expression[start + 1] == 'i' && expression[start + 2] == 'n')
                {
                    return new Operator(parsePart(start + 4, end - 1), null, Operator.SIN);
                }
                else if (expression[start] == 'c' && expression[start + 1] == 'o' && expression[start + 2] == 's')
                {
                    return new Operator(parsePart(start + 4, end - 1), null, Operator.COS);
                }
                else if (expression[start] == 't' && expression[start + 1] == 'a' && expression[start + 2] == 'n')
                {
                    return new Operator(parsePart(start + 4, end - 1), null, Operator.TAN);
                }
            }
            // The span needs at least five characters, the length of "ln(x)".
            if (end - start >= 4 && expression[start] == 'l' && expression[start + 1] == 'n' && expression[start + 2] == '(' && expression[end] == ')')
            {
                return new Operator(parsePart(start + 3, end - 1), null, Operator.LN);
            }
            Operator result;
            if (start == end)
            {
                // 'e' is checked before the variable list, so a variable registered with ID 'e' is
                // never matched.
                if (expression[start] == 'e')
                {
                    return new Operator(Math.E);
                }
                foreach (Variable w in variables)
                {
                    if (expression[start] == w.ID)
                    {
                        return new Operator(w);
                    }
                }
            }
            // Any other text is read as a number with a '.' decimal point, whatever the culture.
            // Unparsable text becomes 0. Only FormatException is caught.
            try
            {
                // Text with no top-level operator that is not a known name, such as "2x" or "xy",
                // fails here and becomes 0, because there is no implied multiplication.
                // NumberStyles.Float accepts exponents, so "1e5" reads as 100000.
                double v = double.Parse(expression.Substring(start, end + 1 - start), NumberStyles.Float, CultureInfo.InvariantCulture);
                result = new Operator(v);
            }
            catch (FormatException e)
            {
                result = new Operator(0);
            }
            return result;
        }
    }
}
