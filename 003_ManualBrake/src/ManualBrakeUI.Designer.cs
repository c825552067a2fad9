namespace ManualBrake
{
    partial class ManualBrakeUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox sequencerEnableCheckBox;
        private System.Windows.Forms.NumericUpDown startRpmNumericUpDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.DataGridView brakeSequencerDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Roller1RPM;
        private System.Windows.Forms.DataGridViewTextBoxColumn brakePercentage;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label2;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.brakeSequencerDataGridView = new System.Windows.Forms.DataGridView();
            this.Roller1RPM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brakePercentage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.startRpmNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.sequencerEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brakeSequencerDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startRpmNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.numericUpDown1);
            this.panel1.Controls.Add(this.brakeSequencerDataGridView);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.startRpmNumericUpDown);
            this.panel1.Controls.Add(this.sequencerEnableCheckBox);
            this.panel1.Location = new System.Drawing.Point(15, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(533, 394);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Stop RPM";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(72, 104);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(73, 20);
            this.numericUpDown1.TabIndex = 9;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // brakeSequencerDataGridView
            // 
            this.brakeSequencerDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.brakeSequencerDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Roller1RPM,
            this.brakePercentage});
            this.brakeSequencerDataGridView.Location = new System.Drawing.Point(15, 140);
            this.brakeSequencerDataGridView.Name = "brakeSequencerDataGridView";
            this.brakeSequencerDataGridView.Size = new System.Drawing.Size(398, 140);
            this.brakeSequencerDataGridView.TabIndex = 8;
            this.brakeSequencerDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.brakeSequencerDataGridView_CellValueChanged);
            this.brakeSequencerDataGridView.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.brakeSequencerDataGridView_UserAddedRow);
            this.brakeSequencerDataGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.brakeSequencerDataGridView_UserDeletedRow);
            // 
            // Roller1RPM
            // 
            this.Roller1RPM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Roller1RPM.HeaderText = "Roller1 RPM";
            this.Roller1RPM.Name = "Roller1RPM";
            this.Roller1RPM.Width = 92;
            // 
            // brakePercentage
            // 
            this.brakePercentage.HeaderText = "Brake %";
            this.brakePercentage.Name = "brakePercentage";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(342, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "This demo brake controller keeps brake at the set % throughout the run";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Start RPM";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // startRpmNumericUpDown
            // 
            this.startRpmNumericUpDown.Location = new System.Drawing.Point(72, 78);
            this.startRpmNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.startRpmNumericUpDown.Name = "startRpmNumericUpDown";
            this.startRpmNumericUpDown.Size = new System.Drawing.Size(73, 20);
            this.startRpmNumericUpDown.TabIndex = 3;
            this.startRpmNumericUpDown.ValueChanged += new System.EventHandler(this.startRpmNumericUpDown_ValueChanged);
            // 
            // sequencerEnableCheckBox
            // 
            this.sequencerEnableCheckBox.AutoSize = true;
            this.sequencerEnableCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sequencerEnableCheckBox.Location = new System.Drawing.Point(13, 21);
            this.sequencerEnableCheckBox.Name = "sequencerEnableCheckBox";
            this.sequencerEnableCheckBox.Size = new System.Drawing.Size(286, 17);
            this.sequencerEnableCheckBox.TabIndex = 2;
            this.sequencerEnableCheckBox.Text = "Control brake and recording using this demo sequencer";
            this.sequencerEnableCheckBox.UseVisualStyleBackColor = true;
            this.sequencerEnableCheckBox.CheckedChanged += new System.EventHandler(this.sequencerEnableCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(28, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Sequencer setup";
            // 
            // ManualBrakeUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Name = "ManualBrakeUI";
            this.Size = new System.Drawing.Size(567, 665);
            this.Load += new System.EventHandler(this.ManualBrakeUI_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brakeSequencerDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startRpmNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
