/*
 * These tests drive the VM167 plugin's configuration dialog and its runtime plugin. The plugin's
 * Properties.Settings.Default is reached by reflection, and its setupString and outputSetupString
 * are written directly, so each test starts from a known setup. Private controls and event
 * handlers are set and invoked by reflection, just as user edits would be. The runtime test reads
 * input voltages from a file named by VM167_INPUTS and checks output switching in the shared log.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxvaTor.Shared.Base.Generics;
using IxvaTor.Shared.Logger;
using VM167Plugin;
using Xunit;
using static Tests.HostJoin;

namespace Tests
{
    public class VM167Tests
    {
        /// <summary>
        /// This is the settings store that the dialog saves into and a new dialog reloads from.
        /// </summary>
        private readonly ApplicationSettingsBase settings;

        public VM167Tests()
        {
            TestEnvironment.Init();
            settings = (ApplicationSettingsBase)typeof(ConfigVM167).Assembly.GetType("VM167Plugin.Properties.Settings").GetProperty("Default").GetValue(null);
        }

        /// <summary>
        /// Reads a private instance field by name; a wrong name fails with an exception.
        /// </summary>
        private static T control<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Invokes a private handler with null sender and arguments.
        /// </summary>
        private static void handle(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, null });
        }

        [Fact]
        public void DialogCalibrationGivesGainAndZeroAndTheSetupLoadsBack()
        {
            // Empty strings make the dialog start from defaults, such as "Channel 3" for index 3.
            settings["setupString"] = "";
            settings["outputSetupString"] = "";
            var dialog = new ConfigVM167();
            var channels = dialog.analogInputChannelConfig;
            control<ComboBox>(dialog, "selectAnalogChannelComboBox").SelectedIndex = 2;
            control<ComboBox>(channels, "sensorTypeComboBox").Text = "Oil, pressure";
            handle(channels, "sensorTypeComboBox_Leave");
            // The unit comes back as "bar"; "*" is the record separator used in setupString.
            control<ComboBox>(channels, "unitComboBox").Text = "bar*";
            handle(channels, "unitComboBox_Leave");
            // The points 1 V → 0 and 5 V → 100 give gain 100 / (5 − 1) = 25 and zero −25 × 1 =
            // −25.
            foreach (var point in new[] { ("minVoltUpDown", 1m), ("minSensorUpDown", 0m), ("maxVoltUpDown", 5m), ("maxSensorUpDown", 100m) })
            {
                control<NumericUpDown>(channels, point.Item1).Value = point.Item2;
                handle(channels, point.Item1 + "_Leave");
            }
            // Index 1 selects "Engine RPM", and "<" is expected to reload as operatationIsLessThan
            // true.
            dialog.UpdateTriggerSignals(new List<string> { "Oil pressure", "Engine RPM" });
            control<ComboBox>(dialog, "selectTriggerSignalComboBox1").SelectedIndex = 1;
            control<ComboBox>(dialog, "compareComboBox1").SelectedItem = "<";
            control<NumericUpDown>(dialog, "triggerPointNumericUpDown1").Value = 2.5m;

            // Closing the dialog computes the calibration and saves the setup.
            handle(dialog, "ConfigVM167_FormClosing");
            Assert.Equal(25f, channels.gain[2]);
            Assert.Equal(-25f, channels.zero[2]);

            var reloaded = new ConfigVM167();
            Assert.Equal("Oil pressure", reloaded.analogInputChannelConfig.names[2]);
            Assert.Equal("bar", reloaded.analogInputChannelConfig.units[2]);
            Assert.Equal(new[] { 25f, -25f }, new[] { reloaded.analogInputChannelConfig.gain[2], reloaded.analogInputChannelConfig.zero[2] });
            Assert.Equal("Channel 3", reloaded.analogInputChannelConfig.names[3]);
            Assert.Equal(("Engine RPM", true, 2.5f), (reloaded.triggerSetups[1].triggerChannel, reloaded.triggerSetups[1].operatationIsLessThan, reloaded.triggerSetups[1].compareTo));
        }

        [Fact]
        public void InputsBecomeScaledChannelsAndOutputsFollowTheirTriggers()
        {
            // Each record is name, unit, min volt, max volt, min sensor and max sensor, ended by
            // "*", for eight channels. Boost maps 0.5–4.5 V to 0–250, so gain is 62.5 and zero is
            // −31.25.
            settings["setupString"] = "Boost pressure,kPa,0.5,4.5,0,250*" + string.Concat(Enumerable.Range(1, 7).Select(i => "Channel " + i + ",,0,0,0,0*"));
            // Each record is a threshold, a channel and a less-than flag. Output 0 is on above 100
            // boost, and output 1 is on below 2. The expected log shows the last two records, with
            // an empty and an unknown channel, producing no output lines.
            settings["outputSetupString"] = "100,Boost pressure,False*2,Boost pressure,True*0,,False*0,Not a channel,True*";
            var inputs = Path.Combine(TestEnvironment.WorkPath, "vm167-inputs.txt");
            // The plugin reads its input voltages from this file.
            Environment.SetEnvironmentVariable("VM167_INPUTS", inputs);
            var plugin = Start(new VM167Plugin.VM167Plugin());
            var boost = Channel(plugin, "Boost pressure");
            Assert.Equal("kPa", boost.unit);

            File.WriteAllText(inputs, "2.5,0,0,0,0,0,0,0\n");
            Sample();
            // 2.5 V reads as count 512 of 1023; gain 62.5 and zero -31.25.
            Assert.Equal(62.5f * 512 * 5 / 1023 - 31.25f, boost.y, 3);
            // 0.5 V reads as count 102, and 62.5 × 102 × 5 / 1023 − 31.25 ≈ −0.09. Boost falls
            // below both thresholds, so output 0 turns off and output 1 turns on.
            File.WriteAllText(inputs, "0.5\n");
            Sample();
            Assert.Equal(-0.09f, boost.y, 2);

            string log;
            using (var reader = new StreamReader(new FileStream(Singleton<Log>.Instance.CurrentLogFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                log = reader.ReadToEnd();
            }
            // Keeps only the output lines and cuts off each line's log prefix.
            var outputs = log.Split('\n').Where(l => l.Contains("VM167 output")).Select(l => l.Substring(l.IndexOf("VM167 output")).Trim());
            Assert.Equal(new[] { "VM167 output 0 on", "VM167 output 0 off", "VM167 output 1 on" }, outputs.ToArray());
            // Clears the variable so later tests do not read this file.
            Environment.SetEnvironmentVariable("VM167_INPUTS", null);
        }
    }
}
