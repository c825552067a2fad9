using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using PluginContracts;
using DataConnection;
using VM167;

namespace VM167Plugin
{
    /// <summary>
    /// Exported through MEF so the host can discover this class as an IDataIOProvider. The VM167
    /// board's eight analog inputs become scaled channels, and its four digital outputs follow
    /// their triggers.
    /// </summary>
    [Export(typeof(IDataIOProvider))]
    public class VM167Plugin : IDataIOProvider
    {
        ToolStripMenuItem menuEntry = new ToolStripMenuItem();
        List<OnePlugInDataConnection> data = new List<OnePlugInDataConnection>();
        ConfigVM167 configVM167;
        int[] inputCounts = new int[8];

        public VM167Plugin()
        {
            configVM167 = new ConfigVM167();
            menuEntry.Name = "menuEntry";
            menuEntry.Text = "VM167 analog inputs and digital outputs";
            menuEntry.Click += menuItem_Click;
            for (int i = 0; i <= 7; i++)
            {
                data.Add(new OnePlugInDataConnection());
            }
            updateChannels();
            VM167Device.OpenDevices();
        }

        public event ConfigChangeEventHandler OnConfigurationChange;

        public List<Keys> hotkeys
        {
            get { return null; }
        }

        public void hotkeyPressed(Keys hotkey)
        {
        }

        public ToolStripMenuItem pluginMenuEntry
        {
            get { return menuEntry; }
        }

        public List<OnePlugInDataConnection> pluginDataConnections
        {
            get { return data; }
        }

        public string name
        {
            get { return "VM167"; }
        }

        public string pluginDescription
        {
            get { return "This plugin reads the eight analog inputs of a VM167 board and switches its four digital outputs"; }
        }

        public string version
        {
            get { return "1.0"; }
        }

        /// <summary>
        /// Names and units come from the dialog's analog channel setup.
        /// </summary>
        private void updateChannels()
        {
            for (int i = 0; i <= 7; i++)
            {
                data[i].name = configVM167.analogInputChannelConfig.names[i];
                data[i].unit = configVM167.analogInputChannelConfig.units[i];
                data[i].pluginName = name;
            }
        }

        void menuItem_Click(object sender, EventArgs e)
        {
            // The outputs can be triggered by any channel the host knows.
            configVM167.UpdateTriggerSignals(PluginCollection.Instances.Keys.ToList());
            configVM167.ShowDialog();
            updateChannels();
            if (OnConfigurationChange != null)
            {
                ConnectionChangeEventArgs args = new ConnectionChangeEventArgs();
                args.pluginDataConnections = this.pluginDataConnections;
                OnConfigurationChange(this, args);
            }
        }

        public void initDynoDataConnection()
        {
            DynoDataConnection.OnDynoDataReceived -= DynoDataReceivedEventHandler;
            DynoDataConnection.OnDynoDataReceived += DynoDataReceivedEventHandler;
        }

        /// <summary>
        /// Each input's 10-bit count over 0-5 V is scaled by its calibration. For example gain 25
        /// and zero -25 turn 3 V into 50. An output is on while its channel is below (or above)
        /// its value, and off without a channel.
        /// </summary>
        public void DynoDataReceivedEventHandler(OnDataReceivedEventArgs e)
        {
            VM167Device.ReadAllAnalog(0, inputCounts);
            for (int i = 0; i <= 7; i++)
            {
                float volts = inputCounts[i] * 5.0f / 1023;
                data[i].y = configVM167.analogInputChannelConfig.gain[i] * volts + configVM167.analogInputChannelConfig.zero[i];
            }
            for (int i = 0; i <= 3; i++)
            {
                TriggerSetup trigger = configVM167.triggerSetups[i];
                OnePlugInDataConnection channel;
                if (trigger.triggerChannel != null && PluginCollection.Instances.TryGetValue(trigger.triggerChannel, out channel)
                    && (trigger.operatationIsLessThan ? channel.y < trigger.compareTo : channel.y > trigger.compareTo))
                {
                    VM167Device.SetDigitalChannel(0, i);
                }
                else
                {
                    VM167Device.ClearDigitalChannel(0, i);
                }
            }
        }
    }
}
