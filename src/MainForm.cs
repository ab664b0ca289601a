/*
 * Collects a dynamic system's equations, window, parameters and drawing options, checks them,
 * writes them into the shared Core, then shows a GraphForm or refreshes the open one. Building and
 * saving both read the fields through readSystem. When input is invalid, it shows a message and
 * returns null, and callers stop there. The library button fills the same fields from a chosen
 * system, in the column order readSystem reads back. Each GraphForm is given this same Core
 * instance.
 */
using System;
using System.Windows.Forms;
using dynsys.Logic;
using dynsys.logic.drawing;
using dynsys.logic.library;
using dynsys.logic.math;
using dynsys.UI;

namespace dynsys
{
    public partial class MainForm : Form
    {
        private Core core;

        /// <summary>
        /// The open portrait window; a new build refreshes it instead of opening a second one.
        /// </summary>
        private GraphForm graphForm;

        public MainForm(Core core)
        {
            InitializeComponent();
            this.core = core;
        }

        /// <summary>
        /// Reads the system from the fields. A window bound that is not a number, or a parameter
        /// whose value is not a number or lies outside its limits, is refused with a message, and
        /// null is returned.
        /// </summary>
        private DynamicSystem readSystem()
        {
            DynamicSystem system = new DynamicSystem(dxdtTextBox.Text, dydtTextBox.Text, nameTextBox.Text, descriptionTextBox.Text);
            double minX, maxX, minY, maxY;
            if (!double.TryParse(minXTextBox.Text, out minX) || !double.TryParse(maxXTextBox.Text, out maxX) ||
                !double.TryParse(minYTextBox.Text, out minY) || !double.TryParse(maxYTextBox.Text, out maxY))
            {
                MessageBox.Show("Неправильно задано окно");
                return null;
            }
            system.minX = minX;
            system.maxX = maxX;
            system.minY = minY;
            system.maxY = maxY;
            foreach (DataGridViewRow row in parametersDataGridView.Rows)
            {
                // The grid's empty entry row has no data and would otherwise fail the
                // one-character id check.
                if (row.IsNewRow) continue;
                string id = Convert.ToString(row.Cells[0].Value);
                Interval limits = new Interval(Convert.ToString(row.Cells[1].Value));
                double value;
                // Each limit end is open or closed. For example, with limits from 0 excluded to 5
                // included, 0 is refused and 5 is accepted.
                if (id.Length != 1 || !double.TryParse(Convert.ToString(row.Cells[2].Value), out value) ||
                    value < limits.from || (value == limits.from && !limits.include_from) ||
                    value > limits.to || (value == limits.to && !limits.include_to))
                {
                    MessageBox.Show("Неправильно задан параметр " + id);
                    return null;
                }
                // The single character of the id becomes the Variable name, so a parameter must be
                // named by one letter.
                system.parameters.Add(new Tuple<Variable, Interval>(new Variable(id[0], value), limits));
            }
            return system;
        }

        private void buildButton_Click(object sender, EventArgs e)
        {
            DynamicSystem system = readSystem();
            if (system == null) return;
            core.currentDynamicSystem = system;
            core.drawGrid = gridCheckBox.Checked;
            core.gridStep = (double)gridStepNumericUpDown.Value;
            core.drawIsoclines = isoclinesCheckBox.Checked;
            // Lines are rebuilt from the text box on every build, and blank lines are skipped, so
            // removing text removes the line.
            core.getLines().Clear();
            foreach (string line in linesTextBox.Lines)
            {
                if (line.Trim().Length > 0) core.getLines().Add(new Line(line));
            }
            if (hCheckBox.Checked)
            {
                core.getPhasePortraitBuilder().H = (double)hNumericUpDown.Value;
            }
            else
            {
                // When the step box is unchecked, the builder's default step is restored, so an
                // earlier custom step does not linger.
                core.getPhasePortraitBuilder().resetH();
            }
            // updateSystem must run before rebuildCurves, because curves are traced with the
            // evaluators it parses.
            core.updateSystem();
            core.rebuildCurves();
            // A closed GraphForm is disposed and cannot be shown again, so a new one is made.
            if (graphForm == null || graphForm.IsDisposed)
            {
                graphForm = new GraphForm(core);
                graphForm.Show();
            }
            else
            {
                graphForm.Refresh();
            }
        }

        private void libraryButton_Click(object sender, EventArgs e)
        {
            ModelLibrary modelLibrary = new ModelLibrary(core.getLibrary());
            modelLibrary.ShowDialog(this);
            // This stays null when the dialog closes without a choice, and the fields are then
            // left as they were.
            DynamicSystem system = modelLibrary.choosenDynamicSystem;
            if (system == null) return;
            dxdtTextBox.Text = system.dxdt;
            dydtTextBox.Text = system.dydt;
            nameTextBox.Text = system.name;
            descriptionTextBox.Text = system.description;
            minXTextBox.Text = system.minX.ToString();
            maxXTextBox.Text = system.maxX.ToString();
            minYTextBox.Text = system.minY.ToString();
            maxYTextBox.Text = system.maxY.ToString();
            // Old rows are cleared so parameters from the previous system do not mix with the
            // loaded ones.
            parametersDataGridView.Rows.Clear();
            foreach (Tuple<Variable, Interval> parameter in system.parameters)
            {
                parametersDataGridView.Rows.Add(parameter.Item1.ID.ToString(), parameter.Item2.intervalString, parameter.Item1.Value.ToString());
            }
        }

        /// <summary>
        /// A system with the same name in the library is replaced, otherwise the system is added.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // The name is checked first because the library matches systems by name when
            // replacing.
            if (nameTextBox.Text.Trim().Length == 0)
            {
                MessageBox.Show("Не задано название системы");
                return;
            }
            DynamicSystem system = readSystem();
            if (system == null) return;
            Library library = core.getLibrary();
            DynamicSystem oldSystem = library.getSystemByName(system.name);
            if (oldSystem != null)
            {
                library.replaceSystem(oldSystem, system);
            }
            else
            {
                library.addSystem(system);
            }
        }

        private void settingsButton_Click(object sender, EventArgs e)
        {
            new SettingsForm(core.getUISettings()).ShowDialog(this);
            // The open graph is redrawn after the modal dialog closes, so new settings show at
            // once.
            if (graphForm != null && !graphForm.IsDisposed)
            {
                graphForm.Refresh();
            }
        }
    }
}
