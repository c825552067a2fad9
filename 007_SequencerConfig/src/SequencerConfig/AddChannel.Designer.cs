namespace SequencerConfig
{
    partial class AddChannel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox addChannelTextBox;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.CheckBox gearRatioOverrideCheckBox;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddChannel));
            label1 = new System.Windows.Forms.Label();
            addChannelTextBox = new System.Windows.Forms.TextBox();
            addButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            gearRatioOverrideCheckBox = new System.Windows.Forms.CheckBox();
            SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // addChannelTextBox
            // 
            resources.ApplyResources(addChannelTextBox, "addChannelTextBox");
            addChannelTextBox.Name = "addChannelTextBox";
            // 
            // addButton
            // 
            resources.ApplyResources(addButton, "addButton");
            addButton.Name = "addButton";
            addButton.UseVisualStyleBackColor = true;
            addButton.Click += addButton_Click;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.Name = "cancelButton";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;
            // 
            // gearRatioOverrideCheckBox
            // 
            resources.ApplyResources(gearRatioOverrideCheckBox, "gearRatioOverrideCheckBox");
            gearRatioOverrideCheckBox.Name = "gearRatioOverrideCheckBox";
            gearRatioOverrideCheckBox.UseVisualStyleBackColor = true;
            gearRatioOverrideCheckBox.CheckedChanged += gearRatioOverrideCheckBox_CheckedChanged;
            // 
            // AddChannel
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AcceptButton = addButton;
            CancelButton = cancelButton;
            Controls.Add(gearRatioOverrideCheckBox);
            Controls.Add(cancelButton);
            Controls.Add(addButton);
            Controls.Add(addChannelTextBox);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "AddChannel";
            Load += new System.EventHandler(AddChannel_Load);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
