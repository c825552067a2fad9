/*
 * Holds four output-trigger rules, one per digital output channel 0–3, and moves them between the
 * form controls, the TriggerSetup objects and a single delimited string in the application
 * settings. The constructor loads the saved rules, UpdateTriggerSignals fills the signal lists and
 * pushes the stored rules into the controls, and closing the form reads the controls back, writes
 * the rules and the analog-channel setup into settings, and saves them in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using IxvaTor.Shared.Extension;

namespace VM167Plugin
{
    public partial class ConfigVM167 : Form
    {
        /// <summary>
        /// Index i holds the rule for digital output channel i; the constructor fills all four
        /// slots before anything reads them.
        /// </summary>
        public TriggerSetup[] triggerSetups = new TriggerSetup[4];

        public ConfigVM167()
        {
            InitializeComponent();

            // Replaces the icon the designer loaded from resources with the one tied to the
            // running executable.
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            // Setting the index fires SelectedIndexChanged, so analogInputChannelConfig is pointed
            // at channel 0 before the form is shown.
            selectAnalogChannelComboBox.SelectedIndex = 0;

            for (int i = 0; i <= 3; i++) triggerSetups[i] = new TriggerSetup();
            // Must run after the loop above, because loading writes into the existing TriggerSetup
            // objects rather than creating them.
            loadOutputSetup();
        }

        /// <summary>
        /// Rebuilds all four signal lists from the same names, then restores each rule's selections
        /// by text, so call it after loadOutputSetup or the selections reflect only defaults.
        /// </summary>
        public void UpdateTriggerSignals(List<string> triggerSignals)
        {
            selectTriggerSignalComboBox0.Items.Clear();
            selectTriggerSignalComboBox1.Items.Clear();
            selectTriggerSignalComboBox2.Items.Clear();
            selectTriggerSignalComboBox3.Items.Clear();

            foreach (var item in triggerSignals)
            {
                selectTriggerSignalComboBox0.Items.Add(item);
                selectTriggerSignalComboBox1.Items.Add(item);
                selectTriggerSignalComboBox2.Items.Add(item);
                selectTriggerSignalComboBox3.Items.Add(item);
            }

            //post update of items, select correct items
            triggerPointNumericUpDown0.Value = (decimal)(triggerSetups[0].compareTo);
            // NumericUpDown rejects values outside its designer range of -100000 to 100000, so a
            // stored compareTo outside that range throws here.
            triggerPointNumericUpDown1.Value = (decimal)(triggerSetups[1].compareTo);
            triggerPointNumericUpDown2.Value = (decimal)(triggerSetups[2].compareTo);
            triggerPointNumericUpDown3.Value = (decimal)(triggerSetups[3].compareTo);

            // FindString matches the first item that starts with the text, ignoring case, and
            // returns -1 when none does, which leaves the box with no selection.
            selectTriggerSignalComboBox0.SelectedIndex = selectTriggerSignalComboBox0.FindString(triggerSetups[0].triggerChannel);
            selectTriggerSignalComboBox1.SelectedIndex = selectTriggerSignalComboBox1.FindString(triggerSetups[1].triggerChannel);
            selectTriggerSignalComboBox2.SelectedIndex = selectTriggerSignalComboBox2.FindString(triggerSetups[2].triggerChannel);
            selectTriggerSignalComboBox3.SelectedIndex = selectTriggerSignalComboBox3.FindString(triggerSetups[3].triggerChannel);

            compareComboBox0.SelectedIndex = compareComboBox0.FindString(triggerSetups[0].operatationIsLessThan ? "<" : ">");
            compareComboBox1.SelectedIndex = compareComboBox0.FindString(triggerSetups[1].operatationIsLessThan ? "<" : ">");
            compareComboBox2.SelectedIndex = compareComboBox0.FindString(triggerSetups[2].operatationIsLessThan ? "<" : ">");
            compareComboBox3.SelectedIndex = compareComboBox0.FindString(triggerSetups[3].operatationIsLessThan ? "<" : ">");
        }

        private void selectAnalogChannelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            analogInputChannelConfig.selectChannel(selectAnalogChannelComboBox.SelectedIndex);
        }

        private void ConfigVM167_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The decimal-to-float cast may round the value; a box with no selection stores a null
            // channel and a false less-than flag (meaning ">").
            triggerSetups[0].compareTo = (float)triggerPointNumericUpDown0.Value;
            triggerSetups[0].triggerChannel = selectTriggerSignalComboBox0.SelectedItem?.ToString();
            triggerSetups[0].operatationIsLessThan = compareComboBox0.SelectedItem?.ToString() == "<";

            triggerSetups[1].compareTo = (float)triggerPointNumericUpDown1.Value;
            triggerSetups[1].triggerChannel = selectTriggerSignalComboBox1.SelectedItem?.ToString();
            triggerSetups[1].operatationIsLessThan = compareComboBox1.SelectedItem?.ToString() == "<";

            triggerSetups[2].compareTo = (float)triggerPointNumericUpDown2.Value;
            triggerSetups[2].triggerChannel = selectTriggerSignalComboBox2.SelectedItem?.ToString();
            triggerSetups[2].operatationIsLessThan = compareComboBox2.SelectedItem?.ToString() == "<";

            triggerSetups[3].compareTo = (float)triggerPointNumericUpDown3.Value;
            triggerSetups[3].triggerChannel = selectTriggerSignalComboBox3.SelectedItem?.ToString();
            triggerSetups[3].operatationIsLessThan = compareComboBox3.SelectedItem?.ToString() == "<";

            // Both saves only update the in-memory settings; the following Save call persists them
            // together.
            saveOutputSetup();

            analogInputChannelConfig.saveSetup();
            Properties.Settings.Default.Save();
            analogInputChannelConfig.updateGainAndOffset();
        }

        private void saveOutputSetup()
        {
            // A fixed culture keeps '.' as the decimal separator so the string parses the same way
            // on any system locale.
            CultureInfo ci = new CultureInfo("en");
            string outputSetupString = string.Empty;
            for (int i = 0; i <= 3; i++)
            {
                // Each rule becomes "value,channel,flag*"; for example 2.5 on signal "3" with "<"
                // gives "2.5,3,True*".
                outputSetupString +=
                    triggerSetups[i].compareTo.ToString(ci) + "," +
                    triggerSetups[i].triggerChannel + "," +
                    triggerSetups[i].operatationIsLessThan.ToString() + "*";
            }
            Properties.Settings.Default.outputSetupString = outputSetupString;
        }

        public void loadOutputSetup()
        {
            string outputSetupString = Properties.Settings.Default.outputSetupString;
            CultureInfo ci = new CultureInfo("en");
            if (outputSetupString != "")
            {
                // Empty entries are dropped, so the trailing '*' adds no extra entry.
                var values = outputSetupString.Split(new string[] { "*" }, StringSplitOptions.RemoveEmptyEntries);
                for (var n = 0; n < values.Count(); n++)
                {
                    // A failing entry is skipped, but fields assigned before the failure keep
                    // their new values; entries beyond the fourth fail on the array index and are
                    // skipped too.
                    try
                    {
                        var val = values[n].Split(new string[] { "," }, StringSplitOptions.None);
                        triggerSetups[n].compareTo = float.Parse(val[0], ci);
                        triggerSetups[n].triggerChannel = val[1];
                        triggerSetups[n].operatationIsLessThan = Boolean.Parse(val[2]);
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void ConfigVM167_Load(object sender, EventArgs e)
        {
            this.applyFontToAllControls();
        }
    }

    public class TriggerSetup
    {
        public string triggerChannel;
        public bool operatationIsLessThan;
        public float compareTo;
    }
}
