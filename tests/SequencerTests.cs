/*
 * Tests the Sequencer plug-in together with SequencerConfig. It covers running a time-based table
 * of target RPM, throttle and record-data rows, saving and loading .seq files, and the column
 * dialog that writes the SequencerChannels setting. The constructor starts SequencerConfig through
 * HostJoin so that its Throttle and Seq Time Remaining channels exist. It also joins Sequencer to
 * plain buttons and a label and fills a three-row table at 0, 10 and 20 s. Samples carry only
 * timeStamp. Private handlers and controls are reached by reflection, and timers answer or close
 * dialogs that would otherwise wait for a user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataConnection;
using IxvaTor.Shared.Config;
using SequencerPluginContracts;
using Xunit;
using static Tests.HostJoin;

namespace Tests
{
    public class SequencerTests : IDisposable
    {
        private readonly SequencerConfig.SequencerConfig config;
        private readonly Sequencer.Sequencer plugin;
        private readonly Button startStop = new Button(), restart = new Button();
        private readonly Label status = new Label();
        private readonly List<LoggingCommand> commands = new List<LoggingCommand>();

        public SequencerTests()
        {
            TestEnvironment.Init();
            // The plug-ins' folder under CommonApplicationData is created up front. A test below
            // removes the Sequencer.seq saved there.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "UnaVisionPlugins"));
            AppConfig.Main.Common.SequencerChannels = "";
            config = Start(new SequencerConfig.SequencerConfig());
            plugin = new Sequencer.Sequencer();
            plugin.initSequencerConnection(startStop, restart, status);
            plugin.onLogDataChange += (s, e) => commands.Add(e.loggingCommand);
            plugin.control.dTable.Rows.Clear();
            // Columns are time (s), target RPM, throttle and record data, and only the row at 10 s
            // records.
            plugin.control.dTable.Rows.Add(0d, 1000d, 10d, false);
            plugin.control.dTable.Rows.Add(10d, 2000d, 50d, true);
            plugin.control.dTable.Rows.Add(20d, 3000d, 90d, false);
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test, so a sequencer enabled by one test is turned
            // off before the next.
            plugin.sequencerEnabled = false;
        }

        private void step(double seconds)
        {
            // timeStamp is the time since the previous sample, not a clock reading, so two steps
            // of 5 reach the row at 10 s.
            Sample(("timeStamp", seconds));
        }

        private void assertStep(double targetRpm, float throttle, float remaining)
        {
            // Remaining time counts down from the table's last time, 20 s.
            Assert.Equal(targetRpm, DynoDataConnection.TargetRPM, 3);
            Assert.Equal(throttle, Channel(config, "Throttle").y, 3);
            Assert.Equal(remaining, Channel(config, "Seq Time Remaining").y, 3);
        }

        [Fact]
        public void StartRunsTheTableStepByStepWithLoggingThenRestartGoesIdle()
        {
            AppConfig.Main.Common.SequencerInterpolatePoints = false;
            plugin.control.sequencerEnableCheckBox.Checked = true;
            // Ticking the enable box also turns on SequencerBrakeModeEnabled in the shared
            // settings.
            Assert.True(AppConfig.Main.Common.SequencerBrakeModeEnabled);

            startStop.PerformClick();
            step(0);
            Assert.Equal("Running", status.Text);
            // At 0 s the first row applies with 20 s left. At 5 s it still holds with 15 left, and
            // at 10 s the second row takes over.
            assertStep(1000, 10, 20);
            step(5);
            assertStep(1000, 10, 15);
            step(5);
            assertStep(2000, 50, 10);
            // Only the second row records, so reaching it gives one StartLogging.
            Assert.Equal(new[] { LoggingCommand.StartLogging }, commands.ToArray());
            // 0.1 s time stamps sum to just past 20 s; the last row is applied and the run ends.
            for (int i = 0; i < 100; i++)
            {
                step(0.1);
            }
            // At the end target RPM is 0 while throttle keeps the last row's 90, and the command
            // list ends with StopLoggingOnDataSaveOn twice.
            assertStep(0, 90, 0);
            Assert.Equal("Done", status.Text);
            Assert.Equal(new[] { LoggingCommand.StartLogging, LoggingCommand.StopLoggingOnDataSaveOn, LoggingCommand.StopLoggingOnDataSaveOn }, commands.ToArray());

            restart.PerformClick();
            // Two steps after restart are needed before the status reads Idle.
            step(1);
            step(1);
            Assert.Equal("Idle", status.Text);
        }

        [Fact]
        public void InterpolationFollowsTheLineBetweenRowsAndStopEndsTheRun()
        {
            AppConfig.Main.Common.SequencerInterpolatePoints = true;
            // Without sequencerEnabled the click starts nothing and the status stays empty.
            startStop.PerformClick();
            step(0);
            Assert.Equal("", status.Text);

            plugin.sequencerEnabled = true;
            startStop.PerformClick();
            step(0);
            step(5);
            // With interpolation, 5 s is halfway from row 0 to row 1, giving 1000 + 0.5 × 1000 =
            // 1500 RPM and 10 + 0.5 × 40 = 30 throttle. At 15 s, halfway from row 1 to row 2, the
            // values are 2500 and 70 with 5 s left.
            assertStep(1500, 30, 15);
            step(10);
            assertStep(2500, 70, 5);
            Assert.Equal(new[] { LoggingCommand.StartLogging }, commands.ToArray());

            // A second click stops the run early. The next sample shows Done, target RPM 0 and one
            // StopLoggingOnDataSaveOn.
            startStop.PerformClick();
            step(1);
            Assert.Equal("Done", status.Text);
            Assert.Equal(0, DynoDataConnection.TargetRPM);
            Assert.Equal(new[] { LoggingCommand.StartLogging, LoggingCommand.StopLoggingOnDataSaveOn }, commands.ToArray());
            AppConfig.Main.Common.SequencerInterpolatePoints = false;
        }

        [Fact]
        public void DefaultTableSavesAndLoadsBackAndAHandMadeSeqFileLoads()
        {
            plugin.control.SaveSequencer();
            // Rows are compared as text joined by ';', so both the values and their order must
            // survive the round trip.
            var saved = plugin.control.dTable.Rows.Cast<System.Data.DataRow>().Select(r => string.Join(";", r.ItemArray)).ToArray();
            plugin.control.dTable.Rows.Clear();
            plugin.control.LoadSequencer();
            Assert.Equal(saved, plugin.control.dTable.Rows.Cast<System.Data.DataRow>().Select(r => string.Join(";", r.ItemArray)).ToArray());

            var path = Path.Combine(TestEnvironment.WorkPath, "hand-made.seq");
            // In the hand-made lines, '1500,5' is read as 1500.5, 'x' as 0 and 'yes' as true.
            // Fields missing from the short last line stay DBNull.
            File.WriteAllText(path, "0;1500,5;12;false\n5;x;20;yes\n8;3000\n");
            typeof(Sequencer.SequencerControl).GetMethod("LoadCSV", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin.control, new object[] { path });
            var rows = plugin.control.dTable.Rows;
            Assert.Equal(3, rows.Count);
            Assert.Equal(new object[] { 0d, 1500.5d, 12d, false }, rows[0].ItemArray);
            Assert.Equal(new object[] { 5d, 0d, 20d, true }, rows[1].ItemArray);
            Assert.Equal(new object[] { 8d, 3000d, DBNull.Value, DBNull.Value }, rows[2].ItemArray);
            // Sequencer.seq sits in the machine-wide folder, which outlives the test.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "UnaVisionPlugins", "Sequencer.seq"));
        }

        [Fact]
        public void LoadAndClearTableWorkWithTheGridShown()
        {
            var tabs = new TabControl();
            tabs.TabPages.Add(plugin.sequencerTabPage);
            var form = new Form();
            form.Controls.Add(tabs);
            form.Show();
            var fields = BindingFlags.NonPublic | BindingFlags.Instance;
            // The private grid is read by reflection because its row count differs from the
            // table's.
            var grid = (DataGridView)typeof(Sequencer.SequencerControl).GetField("channelGridView", fields).GetValue(plugin.control);
            var path = Path.Combine(TestEnvironment.WorkPath, "two-steps.seq");
            File.WriteAllText(path, "0;1000;10;True\n5;2000;20;False\n");
            var load = typeof(Sequencer.SequencerControl).GetMethod("LoadCSV", fields);
            // A failing load or clear shows a message box; closing it lets the asserts report it.
            using (var closeMessages = new Timer { Interval = 500 })
            {
                closeMessages.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != form).ToList().ForEach(f => f.Close());
                closeMessages.Start();
                load.Invoke(plugin.control, new object[] { path });
                Assert.Equal(2, plugin.control.dTable.Rows.Count);
                typeof(Sequencer.SequencerControl).GetMethod("clearTableButton_Click", fields).Invoke(plugin.control, new object[] { null, EventArgs.Empty });
                // The grid's count includes the empty new row that DataGridView adds for user
                // input, so 1 means cleared and 3 means the two loaded rows.
                Assert.Equal(1, grid.Rows.Count);
                load.Invoke(plugin.control, new object[] { path });
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal(2000d, grid.Rows[1].Cells["Target RPM"].Value);
                // After loading, Record data is still a check-box column and no column can be
                // sorted.
                Assert.IsType<DataGridViewCheckBoxColumn>(grid.Columns["Record data"]);
                Assert.All(grid.Columns.Cast<DataGridViewColumn>(), c => Assert.Equal(DataGridViewColumnSortMode.NotSortable, c.SortMode));
                form.Close();
            }
        }

        /// <summary>
        /// Answers the next AddChannel dialog, once it is shown, with a name, or cancels it.
        /// </summary>
        private static void answerAddChannel(string name, bool gearRatioOverride)
        {
            // A WinForms Timer ticks on the UI thread's message loop, which keeps running while a
            // modal dialog opened from that thread is up. That lets the timer fill in and close
            // the dialog that the next click opens.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<SequencerConfig.AddChannel>().FirstOrDefault();
                // Ticks before the dialog is shown do nothing. Once the dialog is found the timer
                // stops, so it answers only one dialog.
                if (dialog == null || !dialog.Visible)
                {
                    return;
                }
                timer.Stop();
                var fields = BindingFlags.NonPublic | BindingFlags.Instance;
                ((TextBox)typeof(SequencerConfig.AddChannel).GetField("addChannelTextBox", fields).GetValue(dialog)).Text = name;
                ((CheckBox)typeof(SequencerConfig.AddChannel).GetField("gearRatioOverrideCheckBox", fields).GetValue(dialog)).Checked = gearRatioOverride;
                ((Button)typeof(SequencerConfig.AddChannel).GetField(name == null ? "cancelButton" : "addButton", fields).GetValue(dialog)).PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void ColumnDialogAddsColumnsAndOkWritesTheChannels()
        {
            AppConfig.Main.Common.OverrideGearRatioChannel = "";
            // Invokes a private handler of the dialog by name, with no sender.
            var click = new Action<Form, string>((ui, handler) => typeof(Sequencer.SequencerConfigUI).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui, new object[] { null, EventArgs.Empty }));
            var cancelled = new Sequencer.SequencerConfigUI();
            answerAddChannel("Boost", false);
            click(cancelled, "addColumnButton_Click");
            click(cancelled, "cancelButton_Click");
            // Cancelling drops the added Boost, and the setting holds only the four default
            // columns.
            Assert.Equal("Time (s);Target RPM;Throttle;Record data", AppConfig.Main.Common.SequencerChannels);

            var dialog = new Sequencer.SequencerConfigUI();
            answerAddChannel("Boost", true);
            click(dialog, "addColumnButton_Click");
            answerAddChannel(null, false);
            click(dialog, "addColumnButton_Click");
            // The override box makes Boost the gear-ratio override channel as soon as it is added,
            // before OK. The second add is cancelled and adds no column.
            Assert.Equal("Boost", AppConfig.Main.Common.OverrideGearRatioChannel);

            // A required column cannot be deleted, and a right-click outside the columns opens no menu.
            var fields = BindingFlags.NonPublic | BindingFlags.Instance;
            var grid = (DataGridView)typeof(Sequencer.SequencerConfigUI).GetField("channelGridView", fields).GetValue(dialog);
            // columnPosition 0 points the delete at the Time column, which is required. The timer
            // closes the message box that refuses the delete.
            typeof(Sequencer.SequencerConfigUI).GetField("columnPosition", fields).SetValue(dialog, 0);
            using (var closeMessages = new Timer { Interval = 300 })
            {
                closeMessages.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToList().ForEach(f => f.Close());
                closeMessages.Start();
                click(dialog, "deleteChannelToolStripMenuItem_Click");
            }
            // Five columns remain: the four defaults and Boost.
            Assert.Equal(5, grid.Columns.Count);
            dialog.Show();
            // A right click at the grid's bottom-right corner lies outside the columns.
            typeof(Sequencer.SequencerConfigUI).GetMethod("channelGridView_MouseDown", fields).Invoke(dialog, new object[] { null, new MouseEventArgs(MouseButtons.Right, 1, grid.Width - 2, grid.Height - 2, 0) });
            Assert.False(((ContextMenuStrip)typeof(Sequencer.SequencerConfigUI).GetField("contextMenuStrip1", fields).GetValue(dialog)).Visible);
            click(dialog, "okButton_Click");
            // After OK the saved string ends with a ';' after Boost.
            Assert.Equal("Time (s);Target RPM;Throttle;Record data;Boost;", AppConfig.Main.Common.SequencerChannels);

            var changes = 0;
            config.OnConfigurationChange += (s, e) => changes++;
            // updateDynoDataConnection rebuilds SequencerConfig's channels from the new setting
            // and raises OnConfigurationChange once. Time, Target RPM and Record data give no
            // channel, while Boost does.
            config.updateDynoDataConnection();
            Assert.Equal(1, changes);
            Assert.Equal(new[] { "Seq Time Remaining", "Throttle", "Boost" }, config.pluginDataConnections.Select(c => c.name));
        }
    }
}
