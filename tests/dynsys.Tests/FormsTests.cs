/*
 * Tests the program end to end through its windows: each test gets a MainForm over a fresh Core,
 * and the fixture lays fresh copies of the data files first. Controls are found by name and driven
 * by setting Text or Value or by PerformClick. Modal dialogs block the caller, so a test first
 * registers a whenOpen action that works the dialog, and then clicks the button that opens it. The
 * mouse handlers that GraphForm inherits from Control are protected and are called through
 * reflection. Dispose closes every open form, so the next test starts with no windows left over.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using dynsys.Logic;
using dynsys.logic.library;
using dynsys.logic.settings;
using dynsys.UI;
using Xunit;

namespace dynsys.Tests
{
    /// <summary>
    /// The jobs as a user runs them: through the main window and the windows it opens.
    /// </summary>
    [Collection("working directory")]
    public class FormsTests : IDisposable
    {
        /// <summary>
        /// The form writes into this Core, so tests check the UI's effect by reading core directly.
        /// </summary>
        private readonly Core core;
        private readonly MainForm main;

        /// <summary>
        /// xUnit runs this constructor before every test. Show creates the window and its controls
        /// so that they can be found and clicked.
        /// </summary>
        public FormsTests(WorkingDirectory workingDirectory)
        {
            workingDirectory.reset();
            core = new Core();
            main = new MainForm(core);
            main.Show();
        }

        public void Dispose()
        {
            // The list is copied first because closing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
        }

        private void type(string name, string text)
        {
            // Sets the Text as typing would; find searches nested controls and takes the first
            // match.
            WorkingDirectory.find<Control>(main, name).Text = text;
        }

        private void click(string name)
        {
            WorkingDirectory.find<Button>(main, name).PerformClick();
        }

        private static GraphForm graphForm()
        {
            // Returns null when no portrait window is open and throws if there are two.
            return Application.OpenForms.OfType<GraphForm>().SingleOrDefault();
        }

        /// <summary>
        /// Closes the next message box and counts it.
        /// </summary>
        private int messages;
        /// <summary>
        /// The box is matched by its type name. Call this before the click that shows the box,
        /// because the click does not return while the box is open.
        /// </summary>
        private void expectMessage()
        {
            WorkingDirectory.whenOpen(form => form.GetType().Name == "MessageBoxForm", form => { messages++; form.Close(); });
        }

        private static void mouse(GraphForm graph, string method, MouseButtons button, int x, int y)
        {
            // Invokes a protected handler such as OnMouseUp with a single click at client pixel
            // (x, y) and a wheel delta of 0.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(graph, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        private void build(string dxdt, string dydt)
        {
            // Fills both equations and a fixed -5..5 window on both axes, then builds.
            type("dxdtTextBox", dxdt);
            type("dydtTextBox", dydt);
            type("minXTextBox", "-5");
            type("maxXTextBox", "5");
            type("minYTextBox", "-5");
            type("maxYTextBox", "5");
            click("buildButton");
        }

        [Fact]
        public void ProgramStartsWithTheMainWindowAndPrintsTheCoefficients()
        {
            // Console output is captured to read the coefficients that Main prints, and the
            // finally block restores the console even if Main throws.
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            bool opened = false;
            // Main shows its own MainForm and blocks until it closes. The timer closes that window
            // so Main returns, and the predicate skips the test's own main.
            WorkingDirectory.whenOpen(form => form is MainForm && form != main, form => { opened = true; form.Close(); });
            try
            {
                typeof(MainForm).Assembly.GetType("dynsys.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.True(opened);
            // The printed text must hold the coefficient pairs in the form A = … B = …, C = … D =
            // …, E = … F = ….
            Assert.Contains("A = 0 B = 13", output.ToString());
            Assert.Contains("C = 0 D = 7", output.ToString());
            Assert.Contains("E = 0 F = 17", output.ToString());
        }

        [Fact]
        public void BuildOpensThePortraitAndLeftClickAddsATrajectory()
        {
            // The box is ticked before the build so that the built system draws its isoclines.
            WorkingDirectory.find<CheckBox>(main, "isoclinesCheckBox").Checked = true;
            build("y", "-x");
            GraphForm graph = graphForm();
            Assert.NotNull(graph);
            Assert.Equal("-x", core.currentDynamicSystem.dydt);
            Assert.True(core.drawIsoclines);
            // For x' = y, y' = -x, each equation has a single factor, so each list holds one
            // isocline (x = 0 and y = 0).
            Assert.Single(core.HorizontalIzoclines);
            Assert.Single(core.VerticalIzoclines);
            // A quarter of the height from the top is y = 2.5 on the axis x = 0.
            mouse(graph, "OnMouseUp", MouseButtons.Left, graph.ClientSize.Width / 2, graph.ClientSize.Height / 4);
            // The first item of the direction vector is the start point, which is checked to one
            // decimal place.
            DoublePoint start = core.getCurves().Single().getDirectionVector().Item1;
            Assert.Equal(0, start.x, 1);
            Assert.Equal(2.5, start.y, 1);
            // A second build refreshes the open window instead of opening another.
            click("buildButton");
            Assert.Same(graph, graphForm());
            // Still one curve: the existing trajectory is kept across the second build.
            Assert.Single(core.getCurves());
        }

        [Fact]
        public void GridIsoclinesAndStepGoIntoCore()
        {
            // Grid step and fixed step are set in the form before the build, and the build copies
            // them into the core and its builder.
            WorkingDirectory.find<CheckBox>(main, "gridCheckBox").Checked = true;
            WorkingDirectory.find<NumericUpDown>(main, "gridStepNumericUpDown").Value = 0.5m;
            WorkingDirectory.find<CheckBox>(main, "hCheckBox").Checked = true;
            WorkingDirectory.find<NumericUpDown>(main, "hNumericUpDown").Value = 0.01m;
            build("y", "-x");
            Assert.True(core.drawGrid);
            Assert.Equal(0.5, core.gridStep);
            Assert.False(core.drawIsoclines);
            Assert.Equal(0.01, core.getPhasePortraitBuilder().H);
            // Unticking the step box and building again drops the fixed step.
            WorkingDirectory.find<CheckBox>(main, "hCheckBox").Checked = false;
            click("buildButton");
            Assert.False(core.getPhasePortraitBuilder().HWasSetted);
        }

        [Fact]
        public void EllipseIsoclineIsDrawnOnlyWhereItExists()
        {
            WorkingDirectory.find<CheckBox>(main, "isoclinesCheckBox").Checked = true;
            // x' = x² + y² - 4 is zero on the circle of radius 2, which is the vertical isocline.
            build("x^2 + y^2 - 4", "-x");
            GraphForm graph = graphForm();
            Bitmap picture = new Bitmap(graph.Width, graph.Height);
            graph.DrawToBitmap(picture, new Rectangle(0, 0, graph.Width, graph.Height));
            // The isocline colour is a distinct colour of its own, as the settings test checks, so
            // a matching pixel marks the isocline.
            int colour = core.getUISettings().verticalIsozlineColor;
            // Maps window coordinates to client pixels, with y flipped, and checks a 5×5 patch
            // around that pixel: d % 5 - 2 and d / 5 - 2 run from -2 to 2. For example, (0, 2)
            // maps to half the width and 3/10 of the height.
            Func<double, double, bool> drawn = (x, y) => Enumerable.Range(0, 25).Any(d =>
                picture.GetPixel((int)((x + 5) / 10 * graph.ClientSize.Width) + d % 5 - 2, (int)((5 - y) / 10 * graph.ClientSize.Height) + d / 5 - 2).ToArgb() == colour);
            Assert.True(drawn(0, 2));
            // (2, 4) lies off the circle, so nothing of that colour is drawn there.
            Assert.False(drawn(2, 4));
        }

        [Fact]
        public void AdditionalLinesAreDrawnAndAWrongOneIsReportedOnce()
        {
            // Two lines are entered: "2*x + y - 4" is valid and "5" is not.
            type("linesTextBox", "2*x + y - 4\r\n5");
            expectMessage();
            build("y", "-x");
            // Refresh and DoEvents let the drawing and the error box happen. Exactly one box
            // appears, and only the valid line stays in the core.
            graphForm().Refresh();
            Application.DoEvents();
            Assert.Equal(1, messages);
            Assert.Equal("2*x + y - 4", core.getLines().Single().lineString);
        }

        [Fact]
        public void ParameterOutsideItsLimitsIsRefused()
        {
            type("dxdtTextBox", "y");
            type("dydtTextBox", "-x-k*y");
            DataGridView parameters = WorkingDirectory.find<DataGridView>(main, "parametersDataGridView");
            // "7" is above the interval, "5" is the excluded end of [0; 5), and "x" is not a
            // number. Each one must give a message, and no system or window may be built.
            foreach (string value in new[] { "7", "5", "x" })
            {
                parameters.Rows.Clear();
                parameters.Rows.Add("k", "[0; 5)", value);
                expectMessage();
                click("buildButton");
                Application.DoEvents();
            }
            Assert.Equal(3, messages);
            Assert.Null(core.currentDynamicSystem);
            Assert.Null(graphForm());
            parameters.Rows.Clear();
            // With the closed interval [0; 5], the value 5 is accepted and copied into the
            // parameter.
            parameters.Rows.Add("k", "[0; 5]", "5");
            click("buildButton");
            Assert.Equal(5, core.currentDynamicSystem.parameters.Single().Item1.Value);
        }

        [Fact]
        public void LibraryLoadsTheChosenSystemIntoTheFields()
        {
            // The library dialog is modal, so the timer selects the third entry and loads it while
            // the dialog is open.
            WorkingDirectory.whenOpen(form => form is ModelLibrary, form =>
            {
                WorkingDirectory.find<ListBox>(form, "modelListBox").SelectedIndex = 2;
                WorkingDirectory.find<Button>(form, "loadButton").PerformClick();
            });
            click("libraryButton");
            Assert.Equal("x*(a-y)", WorkingDirectory.find<TextBox>(main, "dxdtTextBox").Text);
            Assert.Equal("y*(x-b)", WorkingDirectory.find<TextBox>(main, "dydtTextBox").Text);
            Assert.Equal("Хищник - жертва", WorkingDirectory.find<TextBox>(main, "nameTextBox").Text);
            Assert.NotEmpty(WorkingDirectory.find<TextBox>(main, "descriptionTextBox").Text);
            Assert.Equal("-1", WorkingDirectory.find<TextBox>(main, "minXTextBox").Text);
            Assert.Equal("5", WorkingDirectory.find<TextBox>(main, "maxYTextBox").Text);
            // Rows[1] is the second parameter row, which holds b with its interval and value.
            DataGridViewRow row = WorkingDirectory.find<DataGridView>(main, "parametersDataGridView").Rows[1];
            Assert.Equal(new object[] { "b", "[0; 10]", "1" }, new[] { row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value });
        }

        [Fact]
        public void LibraryDeletesFromTheFileAndCancelChangesNothing()
        {
            // The delete is written to the file at once. Cancel then closes the dialog without
            // filling the main window's fields.
            WorkingDirectory.whenOpen(form => form is ModelLibrary, form =>
            {
                WorkingDirectory.find<Button>(form, "deleteButton").PerformClick();
                WorkingDirectory.find<Button>(form, "cancelButton").PerformClick();
            });
            click("libraryButton");
            Assert.Equal("", WorkingDirectory.find<TextBox>(main, "dxdtTextBox").Text);
            // A fresh Library reads the file and finds two names, one fewer than the three that
            // the shipped file holds.
            Assert.Equal(new[] { "Затухающий осциллятор", "Хищник - жертва" }, new Library().getSystemNames());
        }

        [Fact]
        public void SaveReplacesTheSystemOfTheSameNameOrAddsIt()
        {
            type("dxdtTextBox", "2*y");
            type("dydtTextBox", "-x");
            // The first save, made with the name field left as it is, must show exactly one
            // message.
            expectMessage();
            click("saveButton");
            Application.DoEvents();
            Assert.Equal(1, messages);
            type("nameTextBox", "Гармонический осциллятор");
            WorkingDirectory.find<DataGridView>(main, "parametersDataGridView").Rows.Add("w", "[1; 2]", "1.5");
            click("saveButton");
            type("nameTextBox", "Новая");
            click("saveButton");
            Library library = new Library();
            // Three shipped systems, with one replaced by name and "Новая" added, give 4.
            Assert.Equal(4, library.systems.Count);
            DynamicSystem saved = library.getSystemByName("Гармонический осциллятор");
            Assert.Equal("2*y", saved.dxdt);
            Assert.Equal("[1; 2]", saved.parameters.Single().Item2.intervalString);
            // The saved window comes from the form's fields as they stand, and these were not
            // typed, so minX is -10.
            Assert.Equal(-10, saved.minX);
            Assert.NotNull(library.getSystemByName("Новая"));
        }

        [Fact]
        public void SettingsOkWritesTheFileAndCancelChangesNothing()
        {
            // The shipped settings draw everything: opaque colours of their own and widths above 0.
            UISettings shipped = core.getUISettings();
            int[] colours = { shipped.curvesColor, shipped.horizontalIsozlineColor, shipped.verticalIsozlineColor, shipped.linesColor };
            // Bits 24 to 31 hold alpha, so 255 means every colour is opaque; the Distinct count of
            // 4 means all of them differ.
            Assert.All(colours, colour => Assert.Equal(255, (colour >> 24) & 255));
            Assert.Equal(4, colours.Distinct().Count());
            Assert.All(new[] { shipped.curvesWidth, shipped.isoclineWidth, shipped.linesWidth }, width => Assert.True(width > 0));
            // The first pass sets width 3 and presses OK. The second sets 5 and presses Cancel, so
            // the width must stay 3 both in the core and in the file that a new UISettings reads.
            foreach (Tuple<int, string> edit in new[] { Tuple.Create(3, "okButton"), Tuple.Create(5, "cancelButton") })
            {
                WorkingDirectory.whenOpen(form => form is SettingsForm, form =>
                {
                    WorkingDirectory.find<NumericUpDown>(form, "curvesWidthNumericUpDown").Value = edit.Item1;
                    WorkingDirectory.find<Button>(form, edit.Item2).PerformClick();
                });
                click("settingsButton");
                Assert.Equal(3, core.getUISettings().curvesWidth);
                Assert.Equal(3, new UISettings().curvesWidth);
            }
        }

        [Fact]
        public void ZoomIntoTheSelectionAndBackRestoresTheWindow()
        {
            build("y", "-x");
            GraphForm graph = graphForm();
            int width = graph.ClientSize.Width, height = graph.ClientSize.Height;
            DynamicSystem system = core.currentDynamicSystem;
            // The context menu is a private field, read through reflection so that its items can
            // be clicked.
            ContextMenuStrip menu = (ContextMenuStrip)typeof(GraphForm).GetField("selectRegionContextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(graph);
            // A right click without a drag selects nothing, and zooming into it keeps the window.
            mouse(graph, "OnMouseDown", MouseButtons.Right, width / 4, height / 4);
            mouse(graph, "OnMouseUp", MouseButtons.Right, width / 4, height / 4);
            menu.Items[0].PerformClick();
            Assert.Equal(new[] { -5.0, 5, -5, 5 }, new[] { system.minX, system.maxX, system.minY, system.maxY });
            // Half the width at a tenth of the height is (0, 4) in the -5..5 window, so this adds
            // a trajectory that starts there.
            mouse(graph, "OnMouseUp", MouseButtons.Left, width / 2, height / 10);
            mouse(graph, "OnMouseDown", MouseButtons.Right, width / 4, height / 4);
            // Dragging from a quarter to three quarters of the client area selects x and y from
            // -2.5 to 2.5.
            mouse(graph, "OnMouseMove", MouseButtons.Right, width * 3 / 4, height * 3 / 4);
            mouse(graph, "OnMouseUp", MouseButtons.Right, width * 3 / 4, height * 3 / 4);
            // The menu opens where the button was released.
            Assert.Equal(graph.PointToScreen(new Point(width * 3 / 4, height * 3 / 4)), menu.Bounds.Location);
            menu.Items[0].PerformClick();
            // Bounds are rounded to one decimal place, because pixel mapping leaves small errors.
            Assert.Equal(new[] { -2.5, 2.5, -2.5, 2.5 }, new[] { system.minX, system.maxX, system.minY, system.maxY }.Select(v => Math.Round(v, 1)));
            // The start point (0, 4) lies above the new window, so its trajectory stops at once.
            Assert.True(core.getCurves().Single().getLines().Count < 10);
            // Back restores the earlier window and rebuilds, so the circle of radius 4 is traced
            // in full again.
            WorkingDirectory.find<Button>(graph, "backButton").PerformClick();
            Assert.Equal(new[] { -5.0, 5, -5, 5 }, new[] { system.minX, system.maxX, system.minY, system.maxY });
            Assert.True(core.getCurves().Single().getLines().Count > 100);
        }
    }
}
