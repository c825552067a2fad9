/*
 * A small modal dialog that asks for one channel name and hands it back through newChannel and
 * DialogResult.
 */
using IxvaTor.Shared.Config;
using IxvaTor.Shared.Extension;
using System;
using System.Windows.Forms;

namespace SequencerConfig
{
    public partial class AddChannel : Form
    {
        public String newChannel = "";

        public AddChannel() => InitializeComponent();

        /// <summary>
        /// The text is copied unchanged, so an empty name is also returned with OK. With the check
        /// box ticked, the name goes into OverrideGearRatioChannel at once, before the caller acts
        /// on the result.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            newChannel = addChannelTextBox.Text;
            if (gearRatioOverrideCheckBox.Checked)
            {
                AppConfig.Main.Common.OverrideGearRatioChannel = newChannel;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void gearRatioOverrideCheckBox_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void AddChannel_Load(object sender, EventArgs e)
        {
            FontService.applyUiScale(this);
        }
    }
}
