namespace dynsys.UI
{
    partial class SettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.curvesWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.curvesColorPickButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.verticalIsoclineColorPickButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.isoclineWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.horizontalIsoclineColorPickButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.colorPickDialog = new System.Windows.Forms.ColorDialog();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.linesWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.linesColorButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.curvesWidthNumericUpDown)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.isoclineWidthNumericUpDown)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linesWidthNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Цвет";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(94, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Толщина";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.curvesWidthNumericUpDown);
            this.groupBox1.Controls.Add(this.curvesColorPickButton);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(216, 56);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Траектории";
            // 
            // curvesWidthNumericUpDown
            // 
            this.curvesWidthNumericUpDown.Location = new System.Drawing.Point(153, 24);
            this.curvesWidthNumericUpDown.Name = "curvesWidthNumericUpDown";
            this.curvesWidthNumericUpDown.Size = new System.Drawing.Size(44, 20);
            this.curvesWidthNumericUpDown.TabIndex = 4;
            this.curvesWidthNumericUpDown.ValueChanged += new System.EventHandler(this.curvesWidthNumericUpDown_ValueChanged);
            // 
            // curvesColorPickButton
            // 
            this.curvesColorPickButton.Location = new System.Drawing.Point(44, 21);
            this.curvesColorPickButton.Name = "curvesColorPickButton";
            this.curvesColorPickButton.Size = new System.Drawing.Size(44, 23);
            this.curvesColorPickButton.TabIndex = 3;
            this.curvesColorPickButton.UseVisualStyleBackColor = true;
            this.curvesColorPickButton.Click += new System.EventHandler(this.curvesColorPickButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.verticalIsoclineColorPickButton);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.isoclineWidthNumericUpDown);
            this.groupBox2.Controls.Add(this.horizontalIsoclineColorPickButton);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(252, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 118);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Изоклины";
            // 
            // verticalIsoclineColorPickButton
            // 
            this.verticalIsoclineColorPickButton.Location = new System.Drawing.Point(151, 52);
            this.verticalIsoclineColorPickButton.Name = "verticalIsoclineColorPickButton";
            this.verticalIsoclineColorPickButton.Size = new System.Drawing.Size(44, 23);
            this.verticalIsoclineColorPickButton.TabIndex = 6;
            this.verticalIsoclineColorPickButton.UseVisualStyleBackColor = true;
            this.verticalIsoclineColorPickButton.Click += new System.EventHandler(this.verticalIsoclineColorPickButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Цвет вертикальной";
            // 
            // isoclineWidthNumericUpDown
            // 
            this.isoclineWidthNumericUpDown.Location = new System.Drawing.Point(151, 84);
            this.isoclineWidthNumericUpDown.Name = "isoclineWidthNumericUpDown";
            this.isoclineWidthNumericUpDown.Size = new System.Drawing.Size(44, 20);
            this.isoclineWidthNumericUpDown.TabIndex = 4;
            this.isoclineWidthNumericUpDown.ValueChanged += new System.EventHandler(this.isoclineWidthNumericUpDown_ValueChanged);
            // 
            // horizontalIsoclineColorPickButton
            // 
            this.horizontalIsoclineColorPickButton.Location = new System.Drawing.Point(151, 23);
            this.horizontalIsoclineColorPickButton.Name = "horizontalIsoclineColorPickButton";
            this.horizontalIsoclineColorPickButton.Size = new System.Drawing.Size(44, 23);
            this.horizontalIsoclineColorPickButton.TabIndex = 3;
            this.horizontalIsoclineColorPickButton.UseVisualStyleBackColor = true;
            this.horizontalIsoclineColorPickButton.Click += new System.EventHandler(this.horizontalIsoclineColorPickButton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Цвет горизонтальной";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Толщина";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(153, 136);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "ОК";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(252, 136);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.linesWidthNumericUpDown);
            this.groupBox3.Controls.Add(this.linesColorButton);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(12, 74);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(216, 56);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Дополнительные линии";
            // 
            // linesWidthNumericUpDown
            // 
            this.linesWidthNumericUpDown.Location = new System.Drawing.Point(153, 24);
            this.linesWidthNumericUpDown.Name = "linesWidthNumericUpDown";
            this.linesWidthNumericUpDown.Size = new System.Drawing.Size(44, 20);
            this.linesWidthNumericUpDown.TabIndex = 4;
            this.linesWidthNumericUpDown.ValueChanged += new System.EventHandler(this.linesWidthNumericUpDown_ValueChanged);
            // 
            // linesColorButton
            // 
            this.linesColorButton.Location = new System.Drawing.Point(44, 21);
            this.linesColorButton.Name = "linesColorButton";
            this.linesColorButton.Size = new System.Drawing.Size(44, 23);
            this.linesColorButton.TabIndex = 3;
            this.linesColorButton.UseVisualStyleBackColor = true;
            this.linesColorButton.Click += new System.EventHandler(this.linesColorButton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Цвет";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(94, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Толщина";
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 177);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.curvesWidthNumericUpDown)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.isoclineWidthNumericUpDown)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linesWidthNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown curvesWidthNumericUpDown;
        private System.Windows.Forms.Button curvesColorPickButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown isoclineWidthNumericUpDown;
        private System.Windows.Forms.Button horizontalIsoclineColorPickButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button verticalIsoclineColorPickButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColorDialog colorPickDialog;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown linesWidthNumericUpDown;
        private System.Windows.Forms.Button linesColorButton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
    }
}
