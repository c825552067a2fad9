/*
 * Runs a plug-in host window. MEF loads data and sequencer plug-ins from a folder; their channels
 * fill a grid and a static collection, and all sequencer tabs share one set of buttons. A timer
 * replays a CSV of samples, one row per tick, through DynoDataConnection.RaiseSample, then updates
 * the grid's value column and, while logging is on, records a row of channel values. Sequencer
 * logging commands decide whether those rows are saved to a CSV in the data folder or dropped.
 * When the samples run out, the final channel values are printed to the console.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataConnection;
using IxvaTor.Shared.Config;
using PluginContracts;
using SequencerPluginContracts;

namespace DynoHost
{
    /// <summary>
    /// Loads the plug-ins, shows their menus, tabs and channels, and replays dyno samples.
    /// </summary>
    public class HostForm : Form
    {
        /// <summary>
        /// Filled by ComposeParts in the constructor, so it stays null until composition has run.
        /// </summary>
        [ImportMany]
        public IEnumerable<IDataIOProvider> dataPlugins = null;

        [ImportMany]
        public IEnumerable<ISequencerIOProvider> sequencerPlugins = null;

        /// <summary>
        /// Column order is plug-in, name, value, unit; replayNextSample writes to cell index 2, so
        /// reordering the columns breaks updates.
        /// </summary>
        private readonly DataGridView channelGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly TabControl sequencerTabs = new TabControl { Dock = DockStyle.Top, Height = 330 };
        private readonly Button startStopButton = new Button { Text = "Start/Stop", AutoSize = true };
        private readonly Button restartButton = new Button { Text = "Restart", AutoSize = true };
        private readonly Label statusLabel = new Label { Text = "Idle", AutoSize = true };
        /// <summary>
        /// One sample line is played per tick, so ten lines play each second.
        /// </summary>
        private readonly Timer replayTimer = new Timer { Interval = 100 };
        private readonly List<string[]> loggedRows = new List<string[]>();
        private string[] sampleHeader;
        private Queue<string> sampleLines;

        public HostForm(string pluginFolder, string samplePath)
        {
            Text = "Dyno host";
            Width = 1000;
            Height = 800;
            var menu = new MenuStrip();
            var pluginsMenu = new ToolStripMenuItem("Plugins");
            menu.Items.Add(pluginsMenu);
            // The dialog receives handOnHotkey as its callback for the key that is pressed.
            menu.Items.Add(new ToolStripMenuItem("Hotkey", null, (s, e) => new Keypress(handOnHotkey).ShowDialog(this)));
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            buttons.Controls.AddRange(new Control[] { startStopButton, restartButton, statusLabel });
            // Docked controls added later claim their edge first, so the menu sits on top, then
            // the buttons, then the tabs, and the grid fills the rest.
            Controls.Add(channelGrid);
            Controls.Add(sequencerTabs);
            Controls.Add(buttons);
            Controls.Add(menu);
            MainMenuStrip = menu;
            channelGrid.Columns.Add("plugin", "Plug-in");
            channelGrid.Columns.Add("name", "Name");
            channelGrid.Columns.Add("value", "Value");
            channelGrid.Columns.Add("unit", "Unit");

            // Composition must finish before the loops below, which enumerate the imported
            // plug-ins.
            new CompositionContainer(new DirectoryCatalog(pluginFolder, "*.dll")).ComposeParts(this);

            foreach (var plugin in dataPlugins)
            {
                // A configuration change can alter a plug-in's channel list, so both the
                // collection and the grid are rebuilt.
                plugin.OnConfigurationChange += (s, e) => refreshChannels();
                plugin.initDynoDataConnection();
                if (plugin.pluginMenuEntry != null)
                {
                    pluginsMenu.DropDownItems.Add(plugin.pluginMenuEntry);
                }
            }
            // Runs once after every data plug-in is initialized, so all their channels are listed.
            refreshChannels();

            foreach (var sequencer in sequencerPlugins)
            {
                sequencerTabs.TabPages.Add(sequencer.sequencerTabPage);
                // Every sequencer receives the same three controls, so they all share one
                // start/stop button, one restart button and one status label.
                sequencer.initSequencerConnection(startStopButton, restartButton, statusLabel);
                sequencer.onLogDataChange += onLogDataChange;
                sequencer.onStatusChange += (s, e) =>
                {
                    // One sequencer is in control at a time: enabling one disables the others.
                    foreach (var other in sequencerPlugins.Where(p => e.sequencerEnabled && p != s))
                    {
                        // When the change is a disable, the filter yields nothing and the other
                        // sequencers are left as they are.
                        other.sequencerEnabled = false;
                    }
                    // The sender is cast to the sequencer interface, so the event must be raised
                    // with the sequencer itself as sender.
                    statusLabel.Text = ((ISequencerIOProvider)s).sequencerName + (e.sequencerEnabled ? " enabled" : " disabled");
                };
            }
            // Restart abandons the run: logging stops and nothing is saved.
            restartButton.Click += (s, e) => onLogDataChange(this, new LogDataOnOffEventArgs { loggingCommand = LoggingCommand.StopLoggingOnDataSaveOff });

            // Without the sample file the timer never starts, so no samples are replayed.
            if (File.Exists(samplePath))
            {
                // Blank lines are dropped; the first remaining line is the header of channel
                // names, trimmed, e.g. "rollerRPM, aux0" with a data row "1200,3.5".
                var lines = File.ReadAllLines(samplePath).Where(l => l.Trim().Length > 0).ToList();
                sampleHeader = lines[0].Split(',').Select(h => h.Trim()).ToArray();
                sampleLines = new Queue<string>(lines.Skip(1));
                replayTimer.Tick += replayNextSample;
                replayTimer.Start();
            }
        }

        /// <summary>
        /// Re-evaluated on every use, so it reflects each plug-in's current list; a plug-in with a
        /// null list contributes no channels.
        /// </summary>
        private IEnumerable<OnePlugInDataConnection> channels => dataPlugins.SelectMany(p => p.pluginDataConnections ?? new List<OnePlugInDataConnection>());

        private void refreshChannels()
        {
            // Cleared first so that a rebuild after a configuration change does not list any
            // channel twice.
            PluginCollection.Instances.Clear();
            foreach (var channel in channels)
            {
                PluginCollection.AddPlugin(channel);
            }
            // Rows are added in channel order, which replayNextSample relies on when it updates
            // values by position.
            channelGrid.Rows.Clear();
            foreach (var channel in channels)
            {
                channelGrid.Rows.Add(channel.pluginName, channel.name, channel.y, channel.unit);
            }
        }

        private void handOnHotkey(Keys key)
        {
            // A key listed by several plug-ins is passed to each of them.
            foreach (var plugin in dataPlugins.Where(p => p.hotkeys != null && p.hotkeys.Contains(key)))
            {
                plugin.hotkeyPressed(key);
            }
        }

        private void onLogDataChange(object source, LogDataOnOffEventArgs e)
        {
            // Any command other than StartLogging turns logging off, including both stop commands.
            DynoDataConnection.isLogging = e.loggingCommand == LoggingCommand.StartLogging;
            // The file is written only on the save-on stop and only when rows were logged; the
            // header names the channels as they are at save time.
            if (e.loggingCommand == LoggingCommand.StopLoggingOnDataSaveOn && loggedRows.Count > 0)
            {
                // The file name uses local time to the second, in the yyyyMMdd-HHmmss pattern.
                var path = Path.Combine(StaticConfig.DataPath, "run-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".csv");
                var header = string.Join(StaticConfig.CsvDelimiter.ToString(), channels.Select(c => c.name));
                File.WriteAllLines(path, new[] { header }.Concat(loggedRows.Select(r => string.Join(StaticConfig.CsvDelimiter.ToString(), r))));
                Console.WriteLine("Saved run " + path);
            }
            // Rows survive only while logging continues; any stop, saved or not, discards them.
            if (e.loggingCommand != LoggingCommand.StartLogging)
            {
                loggedRows.Clear();
            }
        }

        private void replayNextSample(object sender, EventArgs e)
        {
            // When the queue is empty, the timer is stopped and each channel's last value is
            // printed once.
            if (sampleLines.Count == 0)
            {
                replayTimer.Stop();
                foreach (var channel in channels)
                {
                    Console.WriteLine("{0} | {1} = {2} {3}", channel.pluginName, channel.name, channel.y.ToString(CultureInfo.InvariantCulture), channel.unit);
                }
                Console.Out.Flush();
                return;
            }

            // Fields are split on commas only and must parse as invariant-culture numbers, e.g.
            // "3.5".
            var fields = sampleLines.Dequeue().Split(',');
            var values = new Dictionary<string, double>();
            // Fields pair with header names by position; anything past the shorter of the two
            // lists is ignored.
            for (int i = 0; i < sampleHeader.Length && i < fields.Length; i++)
            {
                values[sampleHeader[i]] = double.Parse(fields[i], CultureInfo.InvariantCulture);
            }
            // Handlers run inside this call, so the logged row and the grid below are read after
            // they finish.
            DynoDataConnection.RaiseSample(values);

            if (DynoDataConnection.isLogging)
            {
                // One string per channel, in channel order, to match the header written at save
                // time.
                loggedRows.Add(channels.Select(c => c.y.ToString(CultureInfo.InvariantCulture)).ToArray());
            }
            int row = 0;
            // Take stops at the grid's row count so the row index cannot pass the last row; rows
            // match channels by position.
            foreach (var channel in channels.Take(channelGrid.Rows.Count))
            {
                channelGrid.Rows[row++].Cells[2].Value = channel.y;
            }
        }
    }
}
