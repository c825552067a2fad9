namespace VM167Plugin
{
    partial class ConfigVM167
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigVM167));
            label1 = new System.Windows.Forms.Label();
            selectAnalogChannelComboBox = new System.Windows.Forms.ComboBox();
            panel1 = new System.Windows.Forms.Panel();
            analogInputChannelConfig = new AnalogInputChannelConfig();
            label2 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            triggerPointNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            label13 = new System.Windows.Forms.Label();
            compareComboBox3 = new System.Windows.Forms.ComboBox();
            label14 = new System.Windows.Forms.Label();
            selectTriggerSignalComboBox3 = new System.Windows.Forms.ComboBox();
            label15 = new System.Windows.Forms.Label();
            triggerPointNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            label10 = new System.Windows.Forms.Label();
            compareComboBox2 = new System.Windows.Forms.ComboBox();
            label11 = new System.Windows.Forms.Label();
            selectTriggerSignalComboBox2 = new System.Windows.Forms.ComboBox();
            label12 = new System.Windows.Forms.Label();
            triggerPointNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            label3 = new System.Windows.Forms.Label();
            compareComboBox1 = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            selectTriggerSignalComboBox1 = new System.Windows.Forms.ComboBox();
            label8 = new System.Windows.Forms.Label();
            triggerPointNumericUpDown0 = new System.Windows.Forms.NumericUpDown();
            label9 = new System.Windows.Forms.Label();
            compareComboBox0 = new System.Windows.Forms.ComboBox();
            label7 = new System.Windows.Forms.Label();
            selectTriggerSignalComboBox0 = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)triggerPointNumericUpDown3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)triggerPointNumericUpDown2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)triggerPointNumericUpDown1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)triggerPointNumericUpDown0).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 14);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(143, 13);
            label1.TabIndex = 0;
            label1.Text = "Setup analog input channel :";
            // 
            // selectAnalogChannelComboBox
            // 
            selectAnalogChannelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            selectAnalogChannelComboBox.FormattingEnabled = true;
            selectAnalogChannelComboBox.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            selectAnalogChannelComboBox.Location = new System.Drawing.Point(155, 11);
            selectAnalogChannelComboBox.Name = "selectAnalogChannelComboBox";
            selectAnalogChannelComboBox.Size = new System.Drawing.Size(56, 21);
            selectAnalogChannelComboBox.TabIndex = 2;
            selectAnalogChannelComboBox.SelectedIndexChanged += selectAnalogChannelComboBox_SelectedIndexChanged;
            // 
            // panel1
            // 
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(analogInputChannelConfig);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(selectAnalogChannelComboBox);
            panel1.Location = new System.Drawing.Point(12, 12);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(441, 178);
            panel1.TabIndex = 5;
            // 
            // analogInputChannelConfig
            // 
            analogInputChannelConfig.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            analogInputChannelConfig.Location = new System.Drawing.Point(12, 38);
            analogInputChannelConfig.Margin = new System.Windows.Forms.Padding(4);
            analogInputChannelConfig.Name = "analogInputChannelConfig";
            analogInputChannelConfig.Size = new System.Drawing.Size(255, 131);
            analogInputChannelConfig.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(21, 6);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(121, 13);
            label2.TabIndex = 6;
            label2.Text = "Setup Analog inputs";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label6.Location = new System.Drawing.Point(21, 214);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(126, 13);
            label6.TabIndex = 6;
            label6.Text = "Setup Digital outputs";
            // 
            // panel4
            // 
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel4.Controls.Add(triggerPointNumericUpDown3);
            panel4.Controls.Add(label13);
            panel4.Controls.Add(compareComboBox3);
            panel4.Controls.Add(label14);
            panel4.Controls.Add(selectTriggerSignalComboBox3);
            panel4.Controls.Add(label15);
            panel4.Controls.Add(triggerPointNumericUpDown2);
            panel4.Controls.Add(label10);
            panel4.Controls.Add(compareComboBox2);
            panel4.Controls.Add(label11);
            panel4.Controls.Add(selectTriggerSignalComboBox2);
            panel4.Controls.Add(label12);
            panel4.Controls.Add(triggerPointNumericUpDown1);
            panel4.Controls.Add(label3);
            panel4.Controls.Add(compareComboBox1);
            panel4.Controls.Add(label5);
            panel4.Controls.Add(selectTriggerSignalComboBox1);
            panel4.Controls.Add(label8);
            panel4.Controls.Add(triggerPointNumericUpDown0);
            panel4.Controls.Add(label9);
            panel4.Controls.Add(compareComboBox0);
            panel4.Controls.Add(label7);
            panel4.Controls.Add(selectTriggerSignalComboBox0);
            panel4.Controls.Add(label4);
            panel4.Location = new System.Drawing.Point(12, 221);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(441, 127);
            panel4.TabIndex = 6;
            // 
            // triggerPointNumericUpDown3
            // 
            triggerPointNumericUpDown3.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            triggerPointNumericUpDown3.Location = new System.Drawing.Point(356, 91);
            triggerPointNumericUpDown3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            triggerPointNumericUpDown3.Minimum = new decimal(new int[] { 100000, 0, 0, int.MinValue });
            triggerPointNumericUpDown3.Name = "triggerPointNumericUpDown3";
            triggerPointNumericUpDown3.Size = new System.Drawing.Size(65, 20);
            triggerPointNumericUpDown3.TabIndex = 28;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(322, 93);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(28, 13);
            label13.TabIndex = 27;
            label13.Text = "than";
            // 
            // compareComboBox3
            // 
            compareComboBox3.FormattingEnabled = true;
            compareComboBox3.Items.AddRange(new object[] { ">", "<" });
            compareComboBox3.Location = new System.Drawing.Point(260, 90);
            compareComboBox3.Name = "compareComboBox3";
            compareComboBox3.Size = new System.Drawing.Size(56, 21);
            compareComboBox3.TabIndex = 26;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(243, 93);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(14, 13);
            label14.TabIndex = 25;
            label14.Text = "is";
            // 
            // selectTriggerSignalComboBox3
            // 
            selectTriggerSignalComboBox3.FormattingEnabled = true;
            selectTriggerSignalComboBox3.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            selectTriggerSignalComboBox3.Location = new System.Drawing.Point(138, 90);
            selectTriggerSignalComboBox3.Name = "selectTriggerSignalComboBox3";
            selectTriggerSignalComboBox3.Size = new System.Drawing.Size(99, 21);
            selectTriggerSignalComboBox3.TabIndex = 24;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(6, 93);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(126, 13);
            label15.TabIndex = 23;
            label15.Text = "Turn on channel 3 when:";
            // 
            // triggerPointNumericUpDown2
            // 
            triggerPointNumericUpDown2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            triggerPointNumericUpDown2.Location = new System.Drawing.Point(356, 65);
            triggerPointNumericUpDown2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            triggerPointNumericUpDown2.Minimum = new decimal(new int[] { 100000, 0, 0, int.MinValue });
            triggerPointNumericUpDown2.Name = "triggerPointNumericUpDown2";
            triggerPointNumericUpDown2.Size = new System.Drawing.Size(65, 20);
            triggerPointNumericUpDown2.TabIndex = 22;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(322, 67);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(28, 13);
            label10.TabIndex = 21;
            label10.Text = "than";
            // 
            // compareComboBox2
            // 
            compareComboBox2.FormattingEnabled = true;
            compareComboBox2.Items.AddRange(new object[] { ">", "<" });
            compareComboBox2.Location = new System.Drawing.Point(260, 64);
            compareComboBox2.Name = "compareComboBox2";
            compareComboBox2.Size = new System.Drawing.Size(56, 21);
            compareComboBox2.TabIndex = 20;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(243, 67);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(14, 13);
            label11.TabIndex = 19;
            label11.Text = "is";
            // 
            // selectTriggerSignalComboBox2
            // 
            selectTriggerSignalComboBox2.FormattingEnabled = true;
            selectTriggerSignalComboBox2.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            selectTriggerSignalComboBox2.Location = new System.Drawing.Point(138, 64);
            selectTriggerSignalComboBox2.Name = "selectTriggerSignalComboBox2";
            selectTriggerSignalComboBox2.Size = new System.Drawing.Size(99, 21);
            selectTriggerSignalComboBox2.TabIndex = 18;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(6, 67);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(126, 13);
            label12.TabIndex = 17;
            label12.Text = "Turn on channel 2 when:";
            // 
            // triggerPointNumericUpDown1
            // 
            triggerPointNumericUpDown1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            triggerPointNumericUpDown1.Location = new System.Drawing.Point(356, 38);
            triggerPointNumericUpDown1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            triggerPointNumericUpDown1.Minimum = new decimal(new int[] { 100000, 0, 0, int.MinValue });
            triggerPointNumericUpDown1.Name = "triggerPointNumericUpDown1";
            triggerPointNumericUpDown1.Size = new System.Drawing.Size(65, 20);
            triggerPointNumericUpDown1.TabIndex = 16;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(322, 40);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(28, 13);
            label3.TabIndex = 15;
            label3.Text = "than";
            // 
            // compareComboBox1
            // 
            compareComboBox1.FormattingEnabled = true;
            compareComboBox1.Items.AddRange(new object[] { ">", "<" });
            compareComboBox1.Location = new System.Drawing.Point(260, 37);
            compareComboBox1.Name = "compareComboBox1";
            compareComboBox1.Size = new System.Drawing.Size(56, 21);
            compareComboBox1.TabIndex = 14;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(243, 40);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(14, 13);
            label5.TabIndex = 13;
            label5.Text = "is";
            // 
            // selectTriggerSignalComboBox1
            // 
            selectTriggerSignalComboBox1.FormattingEnabled = true;
            selectTriggerSignalComboBox1.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            selectTriggerSignalComboBox1.Location = new System.Drawing.Point(138, 37);
            selectTriggerSignalComboBox1.Name = "selectTriggerSignalComboBox1";
            selectTriggerSignalComboBox1.Size = new System.Drawing.Size(99, 21);
            selectTriggerSignalComboBox1.TabIndex = 12;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(6, 40);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(126, 13);
            label8.TabIndex = 11;
            label8.Text = "Turn on channel 1 when:";
            // 
            // triggerPointNumericUpDown0
            // 
            triggerPointNumericUpDown0.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            triggerPointNumericUpDown0.Location = new System.Drawing.Point(356, 12);
            triggerPointNumericUpDown0.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            triggerPointNumericUpDown0.Minimum = new decimal(new int[] { 100000, 0, 0, int.MinValue });
            triggerPointNumericUpDown0.Name = "triggerPointNumericUpDown0";
            triggerPointNumericUpDown0.Size = new System.Drawing.Size(65, 20);
            triggerPointNumericUpDown0.TabIndex = 10;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(322, 14);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(28, 13);
            label9.TabIndex = 8;
            label9.Text = "than";
            // 
            // compareComboBox0
            // 
            compareComboBox0.FormattingEnabled = true;
            compareComboBox0.Items.AddRange(new object[] { ">", "<" });
            compareComboBox0.Location = new System.Drawing.Point(260, 11);
            compareComboBox0.Name = "compareComboBox0";
            compareComboBox0.Size = new System.Drawing.Size(56, 21);
            compareComboBox0.TabIndex = 7;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(243, 14);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(14, 13);
            label7.TabIndex = 6;
            label7.Text = "is";
            // 
            // selectTriggerSignalComboBox0
            // 
            selectTriggerSignalComboBox0.FormattingEnabled = true;
            selectTriggerSignalComboBox0.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            selectTriggerSignalComboBox0.Location = new System.Drawing.Point(138, 11);
            selectTriggerSignalComboBox0.Name = "selectTriggerSignalComboBox0";
            selectTriggerSignalComboBox0.Size = new System.Drawing.Size(99, 21);
            selectTriggerSignalComboBox0.TabIndex = 4;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 14);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(126, 13);
            label4.TabIndex = 0;
            label4.Text = "Turn on channel 0 when:";
            // 
            // ConfigVM167
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(474, 365);
            Controls.Add(label6);
            Controls.Add(panel4);
            Controls.Add(label2);
            Controls.Add(panel1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "ConfigVM167";
            Text = "Configure VM167";
            FormClosing += ConfigVM167_FormClosing;
            Load += ConfigVM167_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)triggerPointNumericUpDown3).EndInit();
            ((System.ComponentModel.ISupportInitialize)triggerPointNumericUpDown2).EndInit();
            ((System.ComponentModel.ISupportInitialize)triggerPointNumericUpDown1).EndInit();
            ((System.ComponentModel.ISupportInitialize)triggerPointNumericUpDown0).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox selectAnalogChannelComboBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox compareComboBox0;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox selectTriggerSignalComboBox0;
        private System.Windows.Forms.Label label4;
        public AnalogInputChannelConfig analogInputChannelConfig;
        private System.Windows.Forms.NumericUpDown triggerPointNumericUpDown0;
        private System.Windows.Forms.NumericUpDown triggerPointNumericUpDown3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox compareComboBox3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox selectTriggerSignalComboBox3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown triggerPointNumericUpDown2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox compareComboBox2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox selectTriggerSignalComboBox2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown triggerPointNumericUpDown1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox compareComboBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox selectTriggerSignalComboBox1;
        private System.Windows.Forms.Label label8;
    }
}
