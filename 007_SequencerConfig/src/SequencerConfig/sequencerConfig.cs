/*
 * Plugs the sequencer configuration into the host as a MEF-exported IDataIOProvider. Its menu
 * entry opens SequencerConfigUI, after which the saved ';'-separated channel list is turned into
 * OnePlugInDataConnection entries in data, which pluginDataConnections exposes and
 * OnConfigurationChange sends to subscribers. Strings holds the fixed channel names that both
 * forms compare against.
 */
using PluginContracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using IxvaTor.Shared.Config;
using DataConnection;
using SequencerConfig;

namespace SequencerConfig
{
    static public class Strings
    {

        public const String sequencerTargetRpmChannel = "Target RPM";
        public const String sequencerThrottleChannel = "Throttle";
        public const string sequencerRecordDataChannel = "Record data";
        public const String seqTimeRemChannel = "Seq Time Remaining";
        public const String sequencerDataError = "Data error";
        public const String sequencerDataErrorLocation = "Data error in line number";
        public const String sequecerColomn = "column number";
        public static String sequencerTimeChannel = "Time (s)";
    }

    [Export(typeof(IDataIOProvider))]
    public class SequencerConfig: IDataIOProvider
    {
		public event ConfigChangeEventHandler OnConfigurationChange;

        bool moduleIsInitialized;

        public ToolStripMenuItem pluginMenuEntry { get { return menuEntry; } }
		private Sequencer.SequencerConfigUI sequencerConfigUI;
		List<OnePlugInDataConnection> data = new List<OnePlugInDataConnection>();
		private ToolStripMenuItem menuEntry = new ToolStripMenuItem();

        /// <summary>
        /// The list starts with the 'Seq Time Remaining' channel, whose pluginName is filled in
        /// later by initDynoDataConnection.
        /// </summary>
        public SequencerConfig()
        {

            menuEntry.Name = "menuEntry";
            menuEntry.Text = "Sequencer configuration";
            menuEntry.Click += menuItem_Click;

            OnePlugInDataConnection gear = new OnePlugInDataConnection();
            gear.name = Strings.seqTimeRemChannel;
            gear.unit = "";
            gear.applyNoiseFiltering = false;
            gear.graphPane = 3;
            gear.showGaugeInRunWindow = true;
            data.Add(gear);
        }

		private void menuItem_Click(object sender, System.EventArgs e)
        {

		
	    	// A new form per click rebuilds the grid from the saved string each time; after the
	    	// modal dialog closes it is disposed and the connections are refreshed, whether the
	    	// user pressed OK or Cancel.
	    	sequencerConfigUI = new Sequencer.SequencerConfigUI();
            
            sequencerConfigUI.ShowDialog();
            sequencerConfigUI.Dispose();
        	updateDynoDataConnection();


        }


		/// <summary>
		/// Adds a connection for each saved name that is not empty, not already in data, and not
		/// the time, target RPM or record-data channel; 'Throttle' is not in that list, so it does
		/// become a connection. Entries are only added here, never removed.
		/// </summary>
		public void updateDynoDataConnection()
        {
         
			String[] channels = AppConfig.Main.Common.SequencerChannels.Split(';');

			// Stopping at Length - 1 skips the last piece, the empty string after the trailing ';'
			// that the OK button writes. Example: 'Time (s);Target RPM;Throttle;EGT;' splits into
			// five pieces; the first four are checked, adding Throttle and EGT.
			for (int i = 0; i < channels.Length - 1; i++)
			{
				if (channels[i] != Strings.sequencerTimeChannel 
				&& channels[i] != Strings.sequencerTargetRpmChannel
				&& channels[i] != Strings.sequencerRecordDataChannel
				&& !data.Exists(x => x.name == channels[i])
				&& channels[i] != "")
				{
					OnePlugInDataConnection newChannel = new OnePlugInDataConnection();
					newChannel.name = channels[i];
					newChannel.pluginName = name;
					newChannel.applyNoiseFiltering = true;
					newChannel.graphPane = 3;
					newChannel.showGaugeInRunWindow = true;
					data.Add(newChannel);
				}
			}

			if (OnConfigurationChange != null)
            {
                ConnectionChangeEventArgs eventArgs = new ConnectionChangeEventArgs();
                eventArgs.pluginDataConnections = pluginDataConnections;
                OnConfigurationChange(this, eventArgs);
            }
        }



        public List<global::System.Windows.Forms.Keys> hotkeys
        {
            get { return null; }
        }

        public void hotkeyPressed(global::System.Windows.Forms.Keys hotkey)
        {
        }

        public string name
        {
            get { return "Sequencer config"; }
        }

        public string pluginDescription
        {
            get {  return "This plugin provides a means to configure the automatic Sequenver"; }
        }

        public string version
        {
            get { return "1.0"; }
        }

        public void initDynoDataConnection()
        {

            // An empty setting gets the four default channels; this string has no trailing ';', so
            // 'Record data' is the last piece, the one updateDynoDataConnection skips.
            if (AppConfig.Main.Common.SequencerChannels == "")
            {
                AppConfig.Main.Common.SequencerChannels = "";
                AppConfig.Main.Common.SequencerChannels += Strings.sequencerTimeChannel + ";";
                AppConfig.Main.Common.SequencerChannels += Strings.sequencerTargetRpmChannel + ";";
                AppConfig.Main.Common.SequencerChannels += Strings.sequencerThrottleChannel + ";";
                AppConfig.Main.Common.SequencerChannels += Strings.sequencerRecordDataChannel;
            }

            // updateDynoDataConnection already raises OnConfigurationChange, so subscribers get
            // the event twice during initialisation.
            updateDynoDataConnection();

            if (OnConfigurationChange != null)
            {
                ConnectionChangeEventArgs eventArgs = new ConnectionChangeEventArgs();
                eventArgs.pluginDataConnections = pluginDataConnections;
                OnConfigurationChange(this, eventArgs);
            }


            // Stamps the plugin name on every connection, including the one the constructor leaves
            // without it.
            foreach (OnePlugInDataConnection singleDataConnection in data)
            {
                singleDataConnection.pluginName = name;
            }

            // The flag keeps repeated calls from subscribing to
            // DynoDataConnection.OnDynoDataReceived more than once.
            if (!moduleIsInitialized)
            {
                DynoDataConnection.OnDynoDataReceived += new DynoDataReceivedEventHandler(DynoDataReceivedEventHandler);
                moduleIsInitialized = true;
            }
        }

        public void DynoDataReceivedEventHandler(OnDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Returns the list itself, so connections added later by updateDynoDataConnection show up
        /// through it.
        /// </summary>
        public List<OnePlugInDataConnection> pluginDataConnections
        {
            get { return data;  }

        }
    }
}
