/*
 * Runs a three-state machine (idle, running, done) on each dyno sample once
 * initSequencerConnection has subscribed to it. Button clicks only raise flags, and the next
 * sample acts on them. While running, each sample adds its time stamp to runTime, and runStep
 * applies the step table to the target RPM, to host channels with the same names, and to logging
 * events. The step table's control is built on first access, and enabling the sequencer resets the
 * state to idle.
 */
using SequencerPluginContracts;
using PluginContracts;
using DataConnection;
using System;
using System.ComponentModel.Composition;
using System.Data;
using System.Windows.Forms;
using IxvaTor.Shared.Config;

namespace Sequencer
{
    /// <summary>
    /// Exported through MEF so the host discovers this class as a sequencer plug-in. Its tab holds
    /// the step table, and Start runs the table against time.
    /// </summary>
    [Export(typeof(ISequencerIOProvider))]
    public class Sequencer : ISequencerIOProvider
    {
        /// <summary>
        /// This is raised again from the control's enable check box through
        /// OnSequencerEnableChange.
        /// </summary>
        public event SequencerOnOffEventHandler onStatusChange;
        public event LogDataOnOffEventHandler onLogDataChange;
        public TabPage mySequencerTabPage = new TabPage();
        public string sequencerName { get { return "Sequencer"; } }
        public string pluginDescription { get { return "Runs a table of steps against time"; } }
        public string version { get { return "1.0"; } }
        private SequencerControl sequencerControl;
        private enum SequencerState { idle, running, done };
        /// <summary>
        /// Stays idle until Start is clicked, moves to done when the table ends or Stop is clicked,
        /// and goes back to idle on Restart or when the sequencer is enabled.
        /// </summary>
        private SequencerState sequencerState = SequencerState.idle;
        private Button startStopButton;
        private Button restartButton;
        private Label statusLabel;
        /// <summary>
        /// These flags are set by clicks and cleared by the sample handler once it has acted on
        /// them.
        /// </summary>
        private bool startStopButtonClicked = false;
        private bool restartButtonClicked = false;
        /// <summary>
        /// Seconds since Start, summed from the samples' time stamps.
        /// </summary>
        private double runTime = 0;
        /// <summary>
        /// The time column's name in control.dTable. Its values are in seconds and are compared
        /// with runTime.
        /// </summary>
        private const string timeColumn = "Time (s)";
        /// <summary>
        /// The last Record data state that was sent, so logging events are raised only when it
        /// changes. Start resets it to false.
        /// </summary>
        private bool recording = false;

        public Sequencer()
        {
            mySequencerTabPage.Name = "sequencerTabPage";
            mySequencerTabPage.Text = "Sequencer";
        }

        /// <summary>
        /// The control takes its columns from the settings, so it is built at the first request,
        /// after the data plug-ins have set the default columns.
        /// </summary>
        public SequencerControl control
        {
            get
            {
                if (sequencerControl == null)
                {
                    // The control is assigned before Init, so a re-entrant read of control during
                    // Init returns this instance instead of building a second one.
                    sequencerControl = new SequencerControl();
                    // Subscribing before Init means any status change raised during Init is
                    // forwarded too.
                    sequencerControl.onStatusChange += OnSequencerEnableChange;
                    sequencerControl.Init();
                    mySequencerTabPage.Controls.Add(sequencerControl);
                }
                return sequencerControl;
            }
        }

        /// <summary>
        /// The tab that the control was built into.
        /// </summary>
        public TabPage sequencerTabPage { get { return control.Parent as TabPage; } }

        public bool sequencerEnabled
        {
            get { return control.sequencerEnableCheckBox.Checked; }
            set
            {
                control.sequencerEnableCheckBox.Checked = value;
                // Enabling returns the state to idle from running or done. Disabling leaves the
                // state as it is, and the sample handler then does nothing.
                if (value == true)
                {
                    sequencerState = SequencerState.idle;
                }
            }
        }

        public void initSequencerConnection(Button startStopButton, Button restartButton, Label statusLabel)
        {
            // The handler writes to the buttons and label assigned below, so they must be set
            // before any sample arrives while the sequencer is enabled.
            DynoDataConnection.OnDynoDataReceived += DynoDataReceivedEventHandler;
            this.startStopButton = startStopButton;
            this.startStopButton.Click += startButton_Click;
            this.restartButton = restartButton;
            this.restartButton.Click += restartButton_Click;
            this.statusLabel = statusLabel;
        }

        private void OnSequencerEnableChange(object sender, SequencerEnableChangeEventArgs e)
        {
            this.sequencerEnabled = e.sequencerEnabled;
            if (onStatusChange != null)
                onStatusChange(this, e);
        }

        /// <summary>
        /// Clicks only set a flag; the next dyno sample acts on it.
        /// </summary>
        private void startButton_Click(Object sender, EventArgs e)
        {
            // Clicks are ignored while the sequencer is disabled.
            if (this.sequencerEnabled)
            {
                startStopButtonClicked = true;
            }
        }

        private void restartButton_Click(Object sender, EventArgs e)
        {
            if (this.sequencerEnabled)
            {
                restartButtonClicked = true;
            }
        }

        public void DynoDataReceivedEventHandler(OnDataReceivedEventArgs e)
        {
            // Returning here also leaves any pending flags set until the sequencer is enabled
            // again.
            if (!this.sequencerEnabled)
            {
                return;
            }
            switch (sequencerState)
            {
                case SequencerState.idle:
                    // The label and Start button are refreshed on every idle sample, which
                    // restores them after a Restart.
                    statusLabel.Text = "Idle";
                    startStopButton.Enabled = true;
                    startStopButton.Text = "Start";
                    if (startStopButtonClicked)
                    {
                        startStopButtonClicked = false;
                        runTime = 0;
                        recording = false;
                        sequencerState = SequencerState.running;
                        statusLabel.Text = "Running";
                        startStopButton.Text = "Stop";
                        // The first step is applied at runTime 0, so a row at 0 s takes effect at
                        // once. The return value is ignored here, so an empty table only ends the
                        // run on the next sample.
                        runStep();
                    }
                    break;
                case SequencerState.running:
                    // runTime is advanced before runStep, so the step reflects the time including
                    // this sample.
                    runTime += e.processedDynoSample.timeStamp;
                    // The check short-circuits: after a Stop click, runStep is not called for this
                    // sample. Either way, the end sets the target RPM to 0 and raises
                    // StopLoggingOnDataSaveOn even if nothing was recording.
                    if (startStopButtonClicked || !runStep())
                    {
                        startStopButtonClicked = false;
                        DynoDataConnection.TargetRPM = 0;
                        logData(LoggingCommand.StopLoggingOnDataSaveOn);
                        statusLabel.Text = "Done";
                        startStopButton.Enabled = false;
                        startStopButton.Text = "Done";
                        restartButton.Enabled = true;
                        sequencerState = SequencerState.done;
                    }
                    break;
                case SequencerState.done:
                    break;
            }

            // Restart is checked after the switch in every state, including running. It zeroes the
            // target RPM, and the idle UI returns on the next sample.
            if (restartButtonClicked)
            {
                restartButtonClicked = false;
                DynoDataConnection.TargetRPM = 0;
                this.sequencerState = SequencerState.idle;
            }
        }

        /// <summary>
        /// Applies the last row whose time has been reached; with interpolation the numeric
        /// columns follow the straight line to the next row. For example rows at 0 s and 10 s with
        /// Target RPM 1000 and 2000 give 1500 at 5 s. Returns false once the last row, reached or
        /// passed, has been applied.
        /// </summary>
        private bool runStep()
        {
            DataTable table = control.dTable;
            // An empty table ends the run.
            if (table.Rows.Count == 0)
            {
                return false;
            }
            double lastTime = value(table.Rows[table.Rows.Count - 1], timeColumn);
            OnePlugInDataConnection remaining;
            // For example, a last row at 60 s and a runTime of 45.5 give 14.5. The value is
            // clamped at 0 after the end.
            if (PluginCollection.Instances.TryGetValue("Seq Time Remaining", out remaining))
            {
                remaining.y = (float)Math.Max(0, lastTime - runTime);
            }
            int reached = -1;
            // Rows are scanned in table order up to the first one whose time is still ahead. Rows
            // at 0, 10 and 20 s with a runTime of 12 give reached = 1.
            while (reached + 1 < table.Rows.Count && value(table.Rows[reached + 1], timeColumn) <= runTime)
            {
                reached++;
            }
            // Before the first row's time, nothing is applied and the run continues.
            if (reached < 0)
            {
                return true;
            }
            DataRow row = table.Rows[reached];
            // The last row pairs with itself, so stepLength is 0 and fraction is 0.
            DataRow next = reached + 1 < table.Rows.Count ? table.Rows[reached + 1] : row;
            double stepLength = value(next, timeColumn) - value(row, timeColumn);
            // For example, rows at 10 s and 20 s with a runTime of 12 give a fraction of 0.2. With
            // interpolation off, values change in steps.
            double fraction = AppConfig.Main.Common.SequencerInterpolatePoints && stepLength > 0 ? (runTime - value(row, timeColumn)) / stepLength : 0;
            foreach (DataColumn column in table.Columns)
            {
                if (column.ColumnName == "Record data")
                {
                    // An empty Record data cell means not recording. This column is never
                    // interpolated.
                    bool record = !row.IsNull(column) && (bool)row[column];
                    if (record != recording)
                    {
                        recording = record;
                        // Raised only when the state changes, so a run of rows marked for
                        // recording keeps a single logging session.
                        logData(record ? LoggingCommand.StartLogging : LoggingCommand.StopLoggingOnDataSaveOn);
                    }
                }
                else if (column.ColumnName != timeColumn)
                {
                    // An empty cell counts as 0, so interpolation runs from or to 0 across it.
                    double stepValue = value(row, column.ColumnName) + fraction * (value(next, column.ColumnName) - value(row, column.ColumnName));
                    OnePlugInDataConnection channel;
                    // Target RPM goes to the dyno. Any other column drives the host channel of the
                    // same name, and names the host does not know are skipped.
                    if (column.ColumnName == "Target RPM")
                    {
                        DynoDataConnection.TargetRPM = stepValue;
                    }
                    else if (PluginCollection.Instances.TryGetValue(column.ColumnName, out channel))
                    {
                        channel.y = (float)stepValue;
                    }
                }
            }
            // The last row is applied before this returns false. For example, with lastTime 60 and
            // runTime 60.02, the final values are set and the run ends.
            return runTime < lastTime;
        }

        /// <summary>
        /// An empty cell reads as 0.
        /// </summary>
        private static double value(DataRow row, string column)
        {
            // The unboxing cast requires every column except Record data to hold double values.
            return row.IsNull(column) ? 0 : (double)row[column];
        }

        private void logData(LoggingCommand command)
        {
            // With no subscribers, the command is dropped.
            if (onLogDataChange != null)
            {
                LogDataOnOffEventArgs logDataArgs = new LogDataOnOffEventArgs();
                logDataArgs.loggingCommand = command;
                onLogDataChange(this, logDataArgs);
            }
        }
    }
}
