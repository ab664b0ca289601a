/*
 * Starts the application: sets up an Evaluator with variables x and y, parses sample expressions,
 * and fits quadratic coefficients, which are printed to the console. It then runs MainForm around
 * a new Core.
 */
using System;
using System.Windows.Forms;
using dynsys.Logic;

namespace dynsys
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Evaluator evaluator = new Evaluator();
            Variable x = new Variable('x'), y = new Variable('y');
            evaluator.addVariable(x);
            evaluator.addVariable(y);
            evaluator.parse("3*x^2 + 4*x + 5*y^2 + 7*y + 13*x*y + 17");
            evaluator.parse("7*y + 13*x + 17");
            // The fit uses the expression parsed last and leaves both x and y at 1.
            logic.drawing.Curves.QuadraticCurve.Builder.buildFromExpression(evaluator.Root, x, y);
            Core core = new Core();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(core));
        }
    }
}
