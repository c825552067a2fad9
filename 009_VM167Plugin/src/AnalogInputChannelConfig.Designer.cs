namespace VM167Plugin
{
    partial class AnalogInputChannelConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalogInputChannelConfig));
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.maxVoltUpDown = new System.Windows.Forms.NumericUpDown();
            this.minVoltUpDown = new System.Windows.Forms.NumericUpDown();
            this.unitComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.unit5VLabel = new System.Windows.Forms.Label();
            this.unit0VLabel = new System.Windows.Forms.Label();
            this.sensorTypeComboBox = new System.Windows.Forms.ComboBox();
            this.maxSensorUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.minSensorUpDown = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.maxVoltUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minVoltUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSensorUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSensorUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // maxVoltUpDown
            // 
            this.maxVoltUpDown.DecimalPlaces = 2;
            this.maxVoltUpDown.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(this.maxVoltUpDown, "maxVoltUpDown");
            this.maxVoltUpDown.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.maxVoltUpDown.Minimum = new decimal(new int[] { 15000, 0, 0, -2147483648 });
            this.maxVoltUpDown.Name = "maxVoltUpDown";
            this.maxVoltUpDown.Leave += new System.EventHandler(this.maxVoltUpDown_Leave);
            // 
            // minVoltUpDown
            // 
            this.minVoltUpDown.DecimalPlaces = 2;
            this.minVoltUpDown.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(this.minVoltUpDown, "minVoltUpDown");
            this.minVoltUpDown.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.minVoltUpDown.Minimum = new decimal(new int[] { 15000, 0, 0, -2147483648 });
            this.minVoltUpDown.Name = "minVoltUpDown";
            this.minVoltUpDown.Leave += new System.EventHandler(this.minVoltUpDown_Leave);
            // 
            // unitComboBox
            // 
            this.unitComboBox.FormattingEnabled = true;
            this.unitComboBox.Items.AddRange(new object[] {
            resources.GetString("unitComboBox.Items"),
            resources.GetString("unitComboBox.Items1"),
            resources.GetString("unitComboBox.Items2"),
            resources.GetString("unitComboBox.Items3")});
            resources.ApplyResources(this.unitComboBox, "unitComboBox");
            this.unitComboBox.Name = "unitComboBox";
            this.unitComboBox.Leave += new System.EventHandler(this.unitComboBox_Leave);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // unit5VLabel
            // 
            resources.ApplyResources(this.unit5VLabel, "unit5VLabel");
            this.unit5VLabel.Name = "unit5VLabel";
            // 
            // unit0VLabel
            // 
            resources.ApplyResources(this.unit0VLabel, "unit0VLabel");
            this.unit0VLabel.Name = "unit0VLabel";
            // 
            // sensorTypeComboBox
            // 
            this.sensorTypeComboBox.FormattingEnabled = true;
            this.sensorTypeComboBox.Items.AddRange(new object[] {
            resources.GetString("sensorTypeComboBox.Items"),
            resources.GetString("sensorTypeComboBox.Items1"),
            resources.GetString("sensorTypeComboBox.Items2")});
            resources.ApplyResources(this.sensorTypeComboBox, "sensorTypeComboBox");
            this.sensorTypeComboBox.Name = "sensorTypeComboBox";
            this.sensorTypeComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sensorTypeComboBox_KeyPress);
            this.sensorTypeComboBox.Leave += new System.EventHandler(this.sensorTypeComboBox_Leave);
            // 
            // maxSensorUpDown
            // 
            this.maxSensorUpDown.DecimalPlaces = 2;
            this.maxSensorUpDown.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(this.maxSensorUpDown, "maxSensorUpDown");
            this.maxSensorUpDown.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.maxSensorUpDown.Minimum = new decimal(new int[] { 15000, 0, 0, -2147483648 });
            this.maxSensorUpDown.Name = "maxSensorUpDown";
            this.maxSensorUpDown.Leave += new System.EventHandler(this.maxSensorUpDown_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // minSensorUpDown
            // 
            this.minSensorUpDown.DecimalPlaces = 2;
            this.minSensorUpDown.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(this.minSensorUpDown, "minSensorUpDown");
            this.minSensorUpDown.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.minSensorUpDown.Minimum = new decimal(new int[] { 15000, 0, 0, -2147483648 });
            this.minSensorUpDown.Name = "minSensorUpDown";
            this.minSensorUpDown.Leave += new System.EventHandler(this.minSensorUpDown_Leave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // AnalogInputChannelConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.maxVoltUpDown);
            this.Controls.Add(this.minSensorUpDown);
            this.Controls.Add(this.minVoltUpDown);
            this.Controls.Add(this.maxSensorUpDown);
            this.Controls.Add(this.unitComboBox);
            this.Controls.Add(this.sensorTypeComboBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.unit0VLabel);
            this.Controls.Add(this.unit5VLabel);
            this.Name = "AnalogInputChannelConfig";
            ((System.ComponentModel.ISupportInitialize)(this.maxVoltUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minVoltUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSensorUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSensorUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown maxVoltUpDown;
        private System.Windows.Forms.NumericUpDown minVoltUpDown;
        private System.Windows.Forms.ComboBox unitComboBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label unit5VLabel;
        private System.Windows.Forms.Label unit0VLabel;
        private System.Windows.Forms.ComboBox sensorTypeComboBox;
        private System.Windows.Forms.NumericUpDown maxSensorUpDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown minSensorUpDown;
        private System.Windows.Forms.Label label7;
    }
}
