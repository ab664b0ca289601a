namespace dynsys
{
    partial class MainForm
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
            this.dxdtLabel = new System.Windows.Forms.Label();
            this.dxdtTextBox = new System.Windows.Forms.TextBox();
            this.dydtLabel = new System.Windows.Forms.Label();
            this.dydtTextBox = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.windowGroupBox = new System.Windows.Forms.GroupBox();
            this.minXLabel = new System.Windows.Forms.Label();
            this.minXTextBox = new System.Windows.Forms.TextBox();
            this.maxXLabel = new System.Windows.Forms.Label();
            this.maxXTextBox = new System.Windows.Forms.TextBox();
            this.minYLabel = new System.Windows.Forms.Label();
            this.minYTextBox = new System.Windows.Forms.TextBox();
            this.maxYLabel = new System.Windows.Forms.Label();
            this.maxYTextBox = new System.Windows.Forms.TextBox();
            this.parametersGroupBox = new System.Windows.Forms.GroupBox();
            this.parametersDataGridView = new System.Windows.Forms.DataGridView();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.limitsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridCheckBox = new System.Windows.Forms.CheckBox();
            this.gridStepLabel = new System.Windows.Forms.Label();
            this.gridStepNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.isoclinesCheckBox = new System.Windows.Forms.CheckBox();
            this.hCheckBox = new System.Windows.Forms.CheckBox();
            this.hNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.linesLabel = new System.Windows.Forms.Label();
            this.linesTextBox = new System.Windows.Forms.TextBox();
            this.buildButton = new System.Windows.Forms.Button();
            this.libraryButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.settingsButton = new System.Windows.Forms.Button();
            this.windowGroupBox.SuspendLayout();
            this.parametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStepNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // dxdtLabel
            // 
            this.dxdtLabel.AutoSize = true;
            this.dxdtLabel.Location = new System.Drawing.Point(12, 15);
            this.dxdtLabel.Name = "dxdtLabel";
            this.dxdtLabel.Text = "dx/dt =";
            // 
            // dxdtTextBox
            // 
            this.dxdtTextBox.Location = new System.Drawing.Point(80, 12);
            this.dxdtTextBox.Name = "dxdtTextBox";
            this.dxdtTextBox.Size = new System.Drawing.Size(210, 20);
            this.dxdtTextBox.TabIndex = 0;
            // 
            // dydtLabel
            // 
            this.dydtLabel.AutoSize = true;
            this.dydtLabel.Location = new System.Drawing.Point(12, 41);
            this.dydtLabel.Name = "dydtLabel";
            this.dydtLabel.Text = "dy/dt =";
            // 
            // dydtTextBox
            // 
            this.dydtTextBox.Location = new System.Drawing.Point(80, 38);
            this.dydtTextBox.Name = "dydtTextBox";
            this.dydtTextBox.Size = new System.Drawing.Size(210, 20);
            this.dydtTextBox.TabIndex = 1;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 67);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Название";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(80, 64);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(210, 20);
            this.nameTextBox.TabIndex = 2;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(12, 93);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Описание";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(12, 110);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(278, 50);
            this.descriptionTextBox.TabIndex = 3;
            // 
            // windowGroupBox
            // 
            this.windowGroupBox.Controls.Add(this.minXLabel);
            this.windowGroupBox.Controls.Add(this.minXTextBox);
            this.windowGroupBox.Controls.Add(this.maxXLabel);
            this.windowGroupBox.Controls.Add(this.maxXTextBox);
            this.windowGroupBox.Controls.Add(this.minYLabel);
            this.windowGroupBox.Controls.Add(this.minYTextBox);
            this.windowGroupBox.Controls.Add(this.maxYLabel);
            this.windowGroupBox.Controls.Add(this.maxYTextBox);
            this.windowGroupBox.Location = new System.Drawing.Point(12, 166);
            this.windowGroupBox.Name = "windowGroupBox";
            this.windowGroupBox.Size = new System.Drawing.Size(278, 75);
            this.windowGroupBox.TabIndex = 4;
            this.windowGroupBox.TabStop = false;
            this.windowGroupBox.Text = "Окно";
            // 
            // minXLabel
            // 
            this.minXLabel.AutoSize = true;
            this.minXLabel.Location = new System.Drawing.Point(6, 22);
            this.minXLabel.Name = "minXLabel";
            this.minXLabel.Text = "x от";
            // 
            // minXTextBox
            // 
            this.minXTextBox.Location = new System.Drawing.Point(40, 19);
            this.minXTextBox.Name = "minXTextBox";
            this.minXTextBox.Size = new System.Drawing.Size(80, 20);
            this.minXTextBox.TabIndex = 0;
            this.minXTextBox.Text = "-10";
            // 
            // maxXLabel
            // 
            this.maxXLabel.AutoSize = true;
            this.maxXLabel.Location = new System.Drawing.Point(140, 22);
            this.maxXLabel.Name = "maxXLabel";
            this.maxXLabel.Text = "до";
            // 
            // maxXTextBox
            // 
            this.maxXTextBox.Location = new System.Drawing.Point(170, 19);
            this.maxXTextBox.Name = "maxXTextBox";
            this.maxXTextBox.Size = new System.Drawing.Size(80, 20);
            this.maxXTextBox.TabIndex = 1;
            this.maxXTextBox.Text = "10";
            // 
            // minYLabel
            // 
            this.minYLabel.AutoSize = true;
            this.minYLabel.Location = new System.Drawing.Point(6, 48);
            this.minYLabel.Name = "minYLabel";
            this.minYLabel.Text = "y от";
            // 
            // minYTextBox
            // 
            this.minYTextBox.Location = new System.Drawing.Point(40, 45);
            this.minYTextBox.Name = "minYTextBox";
            this.minYTextBox.Size = new System.Drawing.Size(80, 20);
            this.minYTextBox.TabIndex = 2;
            this.minYTextBox.Text = "-10";
            // 
            // maxYLabel
            // 
            this.maxYLabel.AutoSize = true;
            this.maxYLabel.Location = new System.Drawing.Point(140, 48);
            this.maxYLabel.Name = "maxYLabel";
            this.maxYLabel.Text = "до";
            // 
            // maxYTextBox
            // 
            this.maxYTextBox.Location = new System.Drawing.Point(170, 45);
            this.maxYTextBox.Name = "maxYTextBox";
            this.maxYTextBox.Size = new System.Drawing.Size(80, 20);
            this.maxYTextBox.TabIndex = 3;
            this.maxYTextBox.Text = "10";
            // 
            // parametersGroupBox
            // 
            this.parametersGroupBox.Controls.Add(this.parametersDataGridView);
            this.parametersGroupBox.Location = new System.Drawing.Point(12, 247);
            this.parametersGroupBox.Name = "parametersGroupBox";
            this.parametersGroupBox.Size = new System.Drawing.Size(278, 150);
            this.parametersGroupBox.TabIndex = 5;
            this.parametersGroupBox.TabStop = false;
            this.parametersGroupBox.Text = "Параметры";
            // 
            // parametersDataGridView
            // 
            this.parametersDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.limitsColumn,
            this.valueColumn});
            this.parametersDataGridView.Location = new System.Drawing.Point(6, 19);
            this.parametersDataGridView.Name = "parametersDataGridView";
            this.parametersDataGridView.RowHeadersVisible = false;
            this.parametersDataGridView.Size = new System.Drawing.Size(266, 125);
            this.parametersDataGridView.TabIndex = 0;
            // 
            // idColumn
            // 
            this.idColumn.HeaderText = "Имя";
            this.idColumn.Name = "idColumn";
            this.idColumn.Width = 50;
            // 
            // limitsColumn
            // 
            this.limitsColumn.HeaderText = "Пределы";
            this.limitsColumn.Name = "limitsColumn";
            // 
            // valueColumn
            // 
            this.valueColumn.HeaderText = "Значение";
            this.valueColumn.Name = "valueColumn";
            // 
            // gridCheckBox
            // 
            this.gridCheckBox.AutoSize = true;
            this.gridCheckBox.Location = new System.Drawing.Point(300, 12);
            this.gridCheckBox.Name = "gridCheckBox";
            this.gridCheckBox.TabIndex = 6;
            this.gridCheckBox.Text = "Сетка";
            this.gridCheckBox.UseVisualStyleBackColor = true;
            // 
            // gridStepLabel
            // 
            this.gridStepLabel.AutoSize = true;
            this.gridStepLabel.Location = new System.Drawing.Point(400, 14);
            this.gridStepLabel.Name = "gridStepLabel";
            this.gridStepLabel.Text = "Шаг";
            // 
            // gridStepNumericUpDown
            // 
            this.gridStepNumericUpDown.DecimalPlaces = 2;
            this.gridStepNumericUpDown.Location = new System.Drawing.Point(470, 11);
            this.gridStepNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.gridStepNumericUpDown.Name = "gridStepNumericUpDown";
            this.gridStepNumericUpDown.Size = new System.Drawing.Size(70, 20);
            this.gridStepNumericUpDown.TabIndex = 7;
            this.gridStepNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // isoclinesCheckBox
            // 
            this.isoclinesCheckBox.AutoSize = true;
            this.isoclinesCheckBox.Location = new System.Drawing.Point(300, 38);
            this.isoclinesCheckBox.Name = "isoclinesCheckBox";
            this.isoclinesCheckBox.TabIndex = 8;
            this.isoclinesCheckBox.Text = "Изоклины";
            this.isoclinesCheckBox.UseVisualStyleBackColor = true;
            // 
            // hCheckBox
            // 
            this.hCheckBox.AutoSize = true;
            this.hCheckBox.Location = new System.Drawing.Point(300, 64);
            this.hCheckBox.Name = "hCheckBox";
            this.hCheckBox.TabIndex = 9;
            this.hCheckBox.Text = "Шаг интегрирования";
            this.hCheckBox.UseVisualStyleBackColor = true;
            // 
            // hNumericUpDown
            // 
            this.hNumericUpDown.DecimalPlaces = 4;
            this.hNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.hNumericUpDown.Location = new System.Drawing.Point(470, 63);
            this.hNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 262144 });
            this.hNumericUpDown.Name = "hNumericUpDown";
            this.hNumericUpDown.Size = new System.Drawing.Size(70, 20);
            this.hNumericUpDown.TabIndex = 10;
            this.hNumericUpDown.Value = new decimal(new int[] { 2, 0, 0, 196608 });
            // 
            // linesLabel
            // 
            this.linesLabel.AutoSize = true;
            this.linesLabel.Location = new System.Drawing.Point(300, 93);
            this.linesLabel.Name = "linesLabel";
            this.linesLabel.Text = "Дополнительные линии";
            // 
            // linesTextBox
            // 
            this.linesTextBox.Location = new System.Drawing.Point(300, 110);
            this.linesTextBox.Multiline = true;
            this.linesTextBox.Name = "linesTextBox";
            this.linesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.linesTextBox.Size = new System.Drawing.Size(240, 131);
            this.linesTextBox.TabIndex = 11;
            // 
            // buildButton
            // 
            this.buildButton.Location = new System.Drawing.Point(300, 266);
            this.buildButton.Name = "buildButton";
            this.buildButton.Size = new System.Drawing.Size(115, 23);
            this.buildButton.TabIndex = 12;
            this.buildButton.Text = "Построить";
            this.buildButton.UseVisualStyleBackColor = true;
            this.buildButton.Click += new System.EventHandler(this.buildButton_Click);
            // 
            // libraryButton
            // 
            this.libraryButton.Location = new System.Drawing.Point(425, 266);
            this.libraryButton.Name = "libraryButton";
            this.libraryButton.Size = new System.Drawing.Size(115, 23);
            this.libraryButton.TabIndex = 13;
            this.libraryButton.Text = "Библиотека";
            this.libraryButton.UseVisualStyleBackColor = true;
            this.libraryButton.Click += new System.EventHandler(this.libraryButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(300, 295);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(115, 23);
            this.saveButton.TabIndex = 14;
            this.saveButton.Text = "Сохранить";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // settingsButton
            // 
            this.settingsButton.Location = new System.Drawing.Point(425, 295);
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.Size = new System.Drawing.Size(115, 23);
            this.settingsButton.TabIndex = 15;
            this.settingsButton.Text = "Настройки";
            this.settingsButton.UseVisualStyleBackColor = true;
            this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 409);
            this.Controls.Add(this.dxdtLabel);
            this.Controls.Add(this.dxdtTextBox);
            this.Controls.Add(this.dydtLabel);
            this.Controls.Add(this.dydtTextBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.windowGroupBox);
            this.Controls.Add(this.parametersGroupBox);
            this.Controls.Add(this.gridCheckBox);
            this.Controls.Add(this.gridStepLabel);
            this.Controls.Add(this.gridStepNumericUpDown);
            this.Controls.Add(this.isoclinesCheckBox);
            this.Controls.Add(this.hCheckBox);
            this.Controls.Add(this.hNumericUpDown);
            this.Controls.Add(this.linesLabel);
            this.Controls.Add(this.linesTextBox);
            this.Controls.Add(this.buildButton);
            this.Controls.Add(this.libraryButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.settingsButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Динамические системы";
            this.windowGroupBox.ResumeLayout(false);
            this.windowGroupBox.PerformLayout();
            this.parametersGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.parametersDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStepNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label dxdtLabel;
        private System.Windows.Forms.TextBox dxdtTextBox;
        private System.Windows.Forms.Label dydtLabel;
        private System.Windows.Forms.TextBox dydtTextBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.GroupBox windowGroupBox;
        private System.Windows.Forms.Label minXLabel;
        private System.Windows.Forms.TextBox minXTextBox;
        private System.Windows.Forms.Label maxXLabel;
        private System.Windows.Forms.TextBox maxXTextBox;
        private System.Windows.Forms.Label minYLabel;
        private System.Windows.Forms.TextBox minYTextBox;
        private System.Windows.Forms.Label maxYLabel;
        private System.Windows.Forms.TextBox maxYTextBox;
        private System.Windows.Forms.GroupBox parametersGroupBox;
        private System.Windows.Forms.DataGridView parametersDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn limitsColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
        private System.Windows.Forms.CheckBox gridCheckBox;
        private System.Windows.Forms.Label gridStepLabel;
        private System.Windows.Forms.NumericUpDown gridStepNumericUpDown;
        private System.Windows.Forms.CheckBox isoclinesCheckBox;
        private System.Windows.Forms.CheckBox hCheckBox;
        private System.Windows.Forms.NumericUpDown hNumericUpDown;
        private System.Windows.Forms.Label linesLabel;
        private System.Windows.Forms.TextBox linesTextBox;
        private System.Windows.Forms.Button buildButton;
        private System.Windows.Forms.Button libraryButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button settingsButton;
    }
}
