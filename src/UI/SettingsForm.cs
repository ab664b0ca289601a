/*
 * Edits the drawing settings in a working copy and writes them to the caller's UISettings only on
 * OK. The constructor copies the seven fields into newUISettings and shows them on the buttons and
 * spin boxes. The colour buttons and ValueChanged handlers update only the copy. okButton_Click
 * copies all seven back and calls save, while Cancel closes and leaves the caller's object
 * untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dynsys.logic.settings;

namespace dynsys.UI
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// The caller's object, changed only in okButton_Click.
        /// </summary>
        private UISettings uiSettings;
        private UISettings newUISettings;

        public SettingsForm(UISettings uiSettings)
        {
            InitializeComponent();
            this.uiSettings = uiSettings;
            this.newUISettings = new UISettings();
            this.newUISettings.curvesColor = uiSettings.curvesColor;
            this.newUISettings.curvesWidth = uiSettings.curvesWidth;
            this.newUISettings.isoclineWidth = uiSettings.isoclineWidth;
            this.newUISettings.linesWidth = uiSettings.linesWidth;
            this.newUISettings.horizontalIsozlineColor = uiSettings.horizontalIsozlineColor;
            this.newUISettings.verticalIsozlineColor = uiSettings.verticalIsozlineColor;
            this.newUISettings.linesColor = uiSettings.linesColor;
            // Colours are kept as ARGB integers and converted with Color.FromArgb and ToArgb.
            this.curvesColorPickButton.BackColor = Color.FromArgb(newUISettings.curvesColor);
            this.horizontalIsoclineColorPickButton.BackColor = Color.FromArgb(newUISettings.horizontalIsozlineColor);
            this.verticalIsoclineColorPickButton.BackColor = Color.FromArgb(newUISettings.verticalIsozlineColor);
            this.linesColorButton.BackColor = Color.FromArgb(newUISettings.linesColor);
            // Setting Value fires the ValueChanged handlers, which write the same value back into
            // newUISettings. NumericUpDown throws if a width lies outside its Minimum–Maximum
            // range.
            this.linesWidthNumericUpDown.Value = (decimal) newUISettings.linesWidth;
            this.curvesWidthNumericUpDown.Value = (decimal)newUISettings.curvesWidth;
            this.isoclineWidthNumericUpDown.Value = (decimal)newUISettings.isoclineWidth;
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            
        }

        private void curvesColorPickButton_Click(object sender, EventArgs e)
        {   
            // The one colorPickDialog serves all four buttons and keeps its Color between uses, so
            // it opens on the last colour picked. A cancelled dialog changes nothing. sender is
            // the clicked button, which is repainted with the chosen colour.
            if(this.colorPickDialog.ShowDialog() == DialogResult.OK)
            {
                Color color = this.colorPickDialog.Color;
                this.newUISettings.curvesColor = color.ToArgb();
                ((Button)sender).BackColor = color;
            }
        }

        private void horizontalIsoclineColorPickButton_Click(object sender, EventArgs e)
        {
            if (this.colorPickDialog.ShowDialog() == DialogResult.OK)
            {
                Color color = this.colorPickDialog.Color;
                this.newUISettings.horizontalIsozlineColor = color.ToArgb();
                ((Button)sender).BackColor = color;
            }
        }

        private void verticalIsoclineColorPickButton_Click(object sender, EventArgs e)
        {
            if (this.colorPickDialog.ShowDialog() == DialogResult.OK)
            {
                Color color = this.colorPickDialog.Color;
                this.newUISettings.verticalIsozlineColor = color.ToArgb();
                ((Button)sender).BackColor = color;
            }
        }

        private void linesColorButton_Click(object sender, EventArgs e)
        {
            if (this.colorPickDialog.ShowDialog() == DialogResult.OK)
            {
                Color color = this.colorPickDialog.Color;
                this.newUISettings.linesColor = color.ToArgb();
                ((Button)sender).BackColor = color;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closing discards newUISettings. Nothing has been written to uiSettings.
            this.Close();
        }

        /// <summary>
        /// Copies field by field into the object the caller passed in, so the caller sees the new
        /// values, then persists them with save.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            this.uiSettings.curvesColor = this.newUISettings.curvesColor;
            this.uiSettings.curvesWidth = this.newUISettings.curvesWidth;
            this.uiSettings.isoclineWidth = this.newUISettings.isoclineWidth;
            this.uiSettings.linesWidth = this.newUISettings.linesWidth;
            this.uiSettings.horizontalIsozlineColor = this.newUISettings.horizontalIsozlineColor;
            this.uiSettings.verticalIsozlineColor = this.newUISettings.verticalIsozlineColor;
            this.uiSettings.linesColor = this.newUISettings.linesColor;
            this.uiSettings.save();

            this.Close();
        }
        
        private void curvesWidthNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Each width spin box updates only the working copy, and the change reaches uiSettings
            // on OK.
            this.newUISettings.curvesWidth = (float)this.curvesWidthNumericUpDown.Value;
        }

        private void isoclineWidthNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.newUISettings.isoclineWidth = (float)this.isoclineWidthNumericUpDown.Value;
        }

        private void linesWidthNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.newUISettings.linesWidth = (float)this.linesWidthNumericUpDown.Value;
        }
    }
}
