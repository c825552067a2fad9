/*
 * Keeps a linear voltage-to-unit calibration for eight analog channels and shows one channel at a
 * time in a user control. Each editor's Leave handler writes its value into the per-channel arrays
 * at currentChannel, and selectChannel copies those arrays back into the editors. The calibration
 * is stored as one delimited string in the application settings by saveSetup and read back by
 * loadSetup. updateGainAndOffset turns each channel's two voltage/unit points into the public gain
 * and zero arrays, which change only when it is called again.
 */
using System;
using System.Windows.Forms;
using VM167Plugin.Properties;
using System.Globalization;

namespace VM167Plugin
{
    public partial class AnalogInputChannelConfig : UserControl
    {
        /// <summary>
        /// Every array here is indexed by channel, 0 to 7.
        /// </summary>
        public string[] names = new string[8];
        public string[] units = new string[8];
        private float[] minVolt = new float[8], maxVolt = new float[8], minUnit = new float[8], maxUnit = new float[8];

        public float[] gain = new float[8], zero = new float[8];
        private int currentChannel;

        public AnalogInputChannelConfig()
        {
            this.InitializeComponent();
            // loadSetup must run before updateGainAndOffset, which reads the loaded ranges, and
            // before selectChannel, which displays them.
            currentChannel = 0;
            loadSetup();
            this.updateGainAndOffset();
            this.selectChannel(0);
        }

        public void selectChannel(int channel)
        {
            currentChannel = channel;
            sensorTypeComboBox.Text = names[channel];
            unitComboBox.Text = units[channel];
            // Stored values must lie within the editors' range of -15000 to 15000, or setting
            // Value throws.
            minVoltUpDown.Value = (decimal)minVolt[channel];
            maxVoltUpDown.Value = (decimal)maxVolt[channel];
            minSensorUpDown.Value = (decimal)minUnit[channel];
            maxSensorUpDown.Value = (decimal)maxUnit[channel];
            unit0VLabel.Text = units[channel];
            unit5VLabel.Text = units[channel];
        }

        public void saveSetup()
        {
            // Using the "en" culture for both saving and loading makes the decimal separator a
            // ".", so it never collides with the "," field separator.
            CultureInfo s = new CultureInfo("en");
            string setup = string.Empty;
            for (int i = 0; i <= 7; i++)
            {
                // Fields are joined by "," and channels end with "*", so the string ends with an
                // empty segment after channel 7. Names and units drop those two characters.
                names[i] = names[i].Replace(",", "").Replace("*", "");
                units[i] = units[i].Replace(",", "").Replace("*", "");
                setup += names[i] + "," + units[i] + "," + minVolt[i].ToString(s) + "," + maxVolt[i].ToString(s) + "," + minUnit[i].ToString(s) + "," + maxUnit[i].ToString(s) + "*";
            }
            Settings.Default.setupString = setup;
        }

        private void loadSetup()
        {
            CultureInfo s = new CultureInfo("en");
            string setup = Settings.Default.setupString;
            for (int i = 0; i <= 7; i++)
            {
                names[i] = "Channel " + i.ToString();
                units[i] = "";
            }
            // When the setting is empty, each channel keeps its default name "Channel i", an empty
            // unit and all-zero ranges.
            if (setup != "")
            {
                string[] chan = setup.Split(new string[]{"*"}, StringSplitOptions.None);
                for (int i = 0; i <= 7; i++)
                {
                    // A short or malformed record throws inside the try block. Fields assigned
                    // before the failure are kept. For example, a record holding only a name and a
                    // unit keeps both and leaves the four numbers unchanged.
                    string[] chanval = chan[i].Split(new string[]{","}, StringSplitOptions.None);
                    try
                    {
                        names[i] = chanval[0];
                        // Parentheses become brackets, which matches the KeyPress handler that
                        // blocks typing them.
                        names[i] = names[i].Replace('(', '[');
                        names[i] = names[i].Replace(')', ']');
                        units[i] = chanval[1];
                        minVolt[i] = float.Parse(chanval[2],s);
                        maxVolt[i] = float.Parse(chanval[3],s);
                        minUnit[i] = float.Parse(chanval[4],s);
                        maxUnit[i] = float.Parse(chanval[5],s);
                    }
                    catch { }
                }
            }
        }

        private void sensorTypeComboBox_Leave(object sender, EventArgs e)
        {
            names[currentChannel] = sensorTypeComboBox.Text;
        }

        private void unitComboBox_Leave(object sender, EventArgs e)
        {
            units[currentChannel] = unitComboBox.Text;
            unit0VLabel.Text = unitComboBox.Text;
            unit5VLabel.Text = unitComboBox.Text;
        }

        private void minVoltUpDown_Leave(object sender, EventArgs e)
        {
            minVolt[currentChannel] = (float)minVoltUpDown.Value;
        }

        private void minSensorUpDown_Leave(object sender, EventArgs e)
        {
            minUnit[currentChannel] = (float)minSensorUpDown.Value;
        }

        private void maxVoltUpDown_Leave(object sender, EventArgs e)
        {
            maxVolt[currentChannel] = (float)maxVoltUpDown.Value;
        }

        private void maxSensorUpDown_Leave(object sender, EventArgs e)
        {
            maxUnit[currentChannel] = (float)maxSensorUpDown.Value;
        }

        public void updateGainAndOffset()
        {
            for (int i = 0; i <= 7; i++)
            {
                if (maxVolt[i] - minVolt[i] == 0)
                    gain[i] = 0;
                else
                    gain[i] = (maxUnit[i] - minUnit[i]) / (maxVolt[i] - minVolt[i]);
                // Suppose 0 V maps to 0 and 5 V maps to 100: gain is 20 and zero is 0. If instead
                // 1 V maps to 0, gain is 25 and zero is -25. With a zero voltage span, gain is 0
                // and zero equals minUnit.
                zero[i] = minUnit[i] - (gain[i] * minVolt[i]);
            }
        }

        private void sensorTypeComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key handled drops it, so names typed here never contain parentheses.
            if (e.KeyChar == '(' || e.KeyChar == ')')
                e.Handled = true;
        }
    }
}
