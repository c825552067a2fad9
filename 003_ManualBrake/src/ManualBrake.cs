/*
 * Runs a sequenced brake test as a plugin exported through MEF under ISequencerIOProvider. The
 * host passes in its start/stop button, restart button and status label through
 * initSequencerConnection. After that, each dyno sample arriving on DynoDataConnection drives a
 * four-state machine: idle, ready, running, done. While running, each roller's brake is linearly
 * interpolated from the RPM-to-brake grid in ManualBrakeUI, and roller 1's value is replaced by a
 * PID result when both rollers turn. Button clicks only set flags, which the next handled sample
 * consumes, and logging requests go to the host through onLogDataChange.
 */
using SequencerPluginContracts;
using DataConnection;
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using ManualBrake.Properties;

namespace ManualBrake
{
    [Export(typeof(ISequencerIOProvider))]
    public class ManualBrake : ISequencerIOProvider
    {
        public event SequencerOnOffEventHandler onStatusChange;
        /// <summary>
        /// Raised with a logging command at each state change; while no handler is attached, idle
        /// never advances to ready.
        /// </summary>
        public event LogDataOnOffEventHandler onLogDataChange;
        public TabPage mySequencerTabPage = new TabPage();
        public TabPage sequencerTabPage { get { return mySequencerTabPage; } }
        public string sequencerName { get { return "Manual Brake"; } }
        public string pluginDescription { get { return "Manual Brake plugin"; } }
        public string version { get { return "1.0"; } }
        /// <summary>
        /// Created anew at each run start and used only in the running state.
        /// </summary>
        private BrakeRegPID pid;
        /// <summary>
        /// Seconds since startTime at the previous PID call, so the PID receives the interval
        /// between handled samples.
        /// </summary>
        private double lastTimeStamp = 0;
        public ManualBrakeUI manualBrakeUI;
        private enum SequencerState { idle, ready, running, done };
        private SequencerState sequencerState = SequencerState.idle;
        private Button startStopButton;
        private Button restartButton;
        private Label statusLabel;
        /// <summary>
        /// These two flags are set by the click handlers only while enabled and cleared when a
        /// state consumes them, so a click acts at the next handled sample.
        /// </summary>
        private bool startStopButtonClicked = false;
        private bool restartButtonClicked = false;
        private float currentEngineRPM = 0.0f;
        private DateTime startTime;
        /// <summary>
        /// Brake values sent to ProgramBrake during a run; zeroed in idle and when a run finishes.
        /// </summary>
        private uint scheduledBrake1 = 0;
        private uint scheduledBrake2 = 0;
        /// <summary>
        /// Rate limiter for DynoDataReceivedEventHandler: a sample is handled only after more than
        /// 1000 / BrakeUpdateFreq milliseconds have passed since the last handled one.
        /// </summary>
        private System.Diagnostics.Stopwatch brakeDebounce = new System.Diagnostics.Stopwatch();


        public ManualBrake()
        {
            brakeDebounce.Start();

            manualBrakeUI = new ManualBrakeUI();
            // Checkbox changes in the UI come back through OnSequencerEnableChange, which also
            // passes them on to the host.
            manualBrakeUI.onStatusChange += OnSequencerEnableChange;

            sequencerTabPage.Name = "sequencerTabPage";
            sequencerTabPage.Text = "Manual Brake";
            sequencerTabPage.Controls.Add(manualBrakeUI);
        }

        /// <summary>
        /// Backed by the UI checkbox rather than a field; setting it to true also returns the state
        /// machine to idle, so re-enabling begins from the idle checks.
        /// </summary>
        public bool sequencerEnabled
        {
            get { return manualBrakeUI.sequencerEnableCheckBox.Checked; }
            set { 
                manualBrakeUI.sequencerEnableCheckBox.Checked = value;
                if (value == true)
                {
                    sequencerState = SequencerState.idle;
                }
            }
        }

        /// <summary>
        /// The data handler writes to the buttons and label stored here, so this must run before
        /// any sample is handled while enabled.
        /// </summary>
        public void initSequencerConnection(Button startStopButton, Button restartButton, Label statusLabel)
        {
            DynoDataConnection.OnDynoDataReceived += DynoDataReceivedEventHandler;

            this.startStopButton = startStopButton;
            // The click only records a flag; the state machine acts on it at the next handled
            // sample.
            this.startStopButton.Click += this.startButton_Click;
            this.restartButton = restartButton;
            this.restartButton.Click += this.restartButton_Click;

            this.startStopButton.Click += StartStopButton_Click;
            this.statusLabel = statusLabel;
        }


        private void StartStopButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Re-enabling restarts the rate limiter, so the first sample is handled only after a full
        /// interval; disabling stops it at zero. The event is then passed on through
        /// onStatusChange.
        /// </summary>
        private void OnSequencerEnableChange(object sender, SequencerEnableChangeEventArgs e)
        {
            this.sequencerEnabled = e.sequencerEnabled;
            if (sequencerEnabled)
            {
                brakeDebounce.Restart();
            }else
            {
                brakeDebounce.Reset();
            }
            if (onStatusChange != null)
                onStatusChange(this, e);
        }

        /// <summary>
        /// Clicks while disabled are ignored; in ready the flag starts a run, and in running it
        /// ends one.
        /// </summary>
        private void startButton_Click(Object sender, EventArgs e)
        {
            if(this.sequencerEnabled)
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


        /// <summary>
        /// Ignores samples while disabled or within the rate interval. Example: with
        /// BrakeUpdateFreq 50 the interval is (int)(1000.0 / 50) = 20 ms, so with samples 5 ms
        /// apart the first handled one arrives at 25 ms. Engine RPM drives the state changes, while
        /// roller speeds RPM1 and RPM2 drive the brake values.
        /// </summary>
        public void DynoDataReceivedEventHandler(OnDataReceivedEventArgs e)
        {
            if (this.sequencerEnabled && brakeDebounce.ElapsedMilliseconds > (int)(1000.0 / IxvaTor.Shared.Config.AppConfig.Main.Common.BrakeUpdateFreq)) 
            {
                brakeDebounce.Restart();
                currentEngineRPM = (float)e.processedDynoSample.engineRPM;


                // Both stay 0 unless the matching roller is turning, so a stopped roller gets no
                // brake.
                uint newRequestedBrake1Val = 0, newRequestedBrake2Val = 0;
                double RPM1 = e.processedDynoSample.RPM1;
                double RPM2 = e.processedDynoSample.RPM2;
                switch (sequencerState)
                {
                    // Waits with brakes zeroed until engine RPM is below startRPM, then moves to
                    // ready and asks the host to stop logging without saving. With AutoLogOn the
                    // button stays disabled because the run will start by itself.
                    case SequencerState.idle:
                        scheduledBrake1 = 0;
                        scheduledBrake2 = 0;
                        statusLabel.Text = "Idle";
                        startStopButton.Enabled = false;
                        // A missing onLogDataChange handler keeps the sequencer in idle.
                        if (currentEngineRPM < Settings.Default.startRPM && onLogDataChange != null)
                        {
                            this.sequencerState = SequencerState.ready;
                            LogDataOnOffEventArgs logDataArgs = new LogDataOnOffEventArgs();
                            logDataArgs.loggingCommand = LoggingCommand.StopLoggingOnDataSaveOff;
                            onLogDataChange(this, logDataArgs);
                            statusLabel.Text = "Ready";
                            if (IxvaTor.Shared.Config.AppConfig.Main.Common.AutoLogOn)
                            {
                                startStopButton.Enabled = false;
                                startStopButton.Text = "Auto start";
                            }
                            else
                            {
                                startStopButton.Enabled = true;
                                startStopButton.Text = "Manual start now";
                            }
                        }
                        break;
                    case SequencerState.ready:
                        // && binds tighter than ||, so a click starts the run at any RPM, while an
                        // automatic start needs AutoLogOn and engine RPM at or above startRPM.
                        if (startStopButtonClicked || IxvaTor.Shared.Config.AppConfig.Main.Common.AutoLogOn && currentEngineRPM >= Settings.Default.startRPM)
                        {
                            // A fresh controller for each run, initialised with the current RPM1.
                            pid = new BrakeRegPID((int)0);
                            pid.Init(RPM1, 0, 0);
                            statusLabel.Text = "Running";
                            this.sequencerState = SequencerState.running;
                            startTime = DateTime.Now;
                            // Reset so that the first timeOffset in running is the time since the
                            // run began.
                            lastTimeStamp = 0;
                            startStopButtonClicked = false;
                            startStopButton.Enabled = true;
                            startStopButton.Text = "Stop";
                            if (onLogDataChange != null)
                            {
                                LogDataOnOffEventArgs logDataArgs = new LogDataOnOffEventArgs();
                                logDataArgs.loggingCommand = LoggingCommand.StartLogging;
                                onLogDataChange(this, logDataArgs);
                            }

                        }
                        break;
                    case SequencerState.running:
                        TimeSpan t = DateTime.Now - startTime;
                        if (RPM1 > 0)
                        {
                            newRequestedBrake1Val = GetBrakeFromTable((float)RPM1);
                        }
                        if (RPM2 > 0)
                        {
                            newRequestedBrake2Val = GetBrakeFromTable((float)RPM2);
                        }
                        
                        // When both rollers turn, the PID result replaces the table value for
                        // roller 1, and roller 2 keeps its table value. The PID is given both
                        // speeds and the time since the previous handled sample. Example: samples
                        // at 1.00 s and 1.02 s give a timeOffset of 0.02.
                        if(RPM1 > 0 && RPM2 > 0)
                        {
                            double newTimeStamp = t.TotalSeconds;
                            double timeOffset = newTimeStamp - lastTimeStamp;
                            lastTimeStamp = newTimeStamp;
                            newRequestedBrake1Val = (uint)pid.CalcBrakeVal(RPM1, RPM2, timeOffset, false, false, false, 0);
                        }

                        scheduledBrake1 = newRequestedBrake1Val;
                        scheduledBrake2 = newRequestedBrake2Val;

                        // Ends on a click or when engine RPM reaches stopRPM. The brakes are
                        // zeroed before the ProgramBrake call below, so the final command releases
                        // both, and the host is asked to stop logging and save.
                        if (startStopButtonClicked || currentEngineRPM >= Settings.Default.stopRPM)
                        {
                            statusLabel.Text = "Done";
                            startStopButton.Enabled = false;
                            startStopButton.Text = "Done";
                            startStopButtonClicked = false;
                            scheduledBrake1 = 0;
                            scheduledBrake2 = 0;
                            sequencerState = SequencerState.done;
                            restartButton.Enabled = true;
                            if (onLogDataChange != null)
                            {
                                LogDataOnOffEventArgs logDataArgs = new LogDataOnOffEventArgs();
                                logDataArgs.loggingCommand = LoggingCommand.StopLoggingOnDataSaveOn;
                                onLogDataChange(this, logDataArgs);
                            }
 
                        }
                        // Sent once per handled running sample, including the one that ends the
                        // run.
                        DynoDataConnection.ProgramBrake((double)scheduledBrake1, (double)scheduledBrake2, 0, 0);
                        break;
                    // Stays here until restart, sending no brake commands.
                    case SequencerState.done:
                        break;
                }
 

                // Checked after the switch in every state, so restart releases the brakes and
                // returns to idle even mid-run. It takes effect only on a handled sample while
                // enabled.
                if (restartButtonClicked)
                {
                    restartButtonClicked = false;
                    DynoDataConnection.ProgramBrake(0, 0, 0, 0);
                    
                    this.sequencerState = SequencerState.idle;
                }
            }
        }


        /// <summary>
        /// Scans the grid in row order and returns the last row whose RPM is at or below rpm, as
        /// (RPM, brake), with cell text parsed by Double.Parse. It stops at the first larger RPM,
        /// so it expects ascending rows. Rows with fewer than two cells or an empty cell are
        /// skipped. Below the first row it returns (0, 0), so interpolation starts from zero brake
        /// at zero RPM.
        /// </summary>
        private Tuple<double, double> GetLowerBoundBrakeFromTable(float rpm)
        {
            int gridViewIndex = 0;
            double lowerBoundRPM = 0.0; double lowerBoundBrake = 0.0;
            while (gridViewIndex < manualBrakeUI.brakeSequencerDataGridView.Rows.Count)
            {
                DataGridViewRow row = manualBrakeUI.brakeSequencerDataGridView.Rows[gridViewIndex];
                gridViewIndex++;
                // Check if the row has at least two cells
                if (row.Cells.Count >= 2)
                {
                    // Get the RPM and brake cells of the row
                    DataGridViewCell cellRPM = row.Cells[0];
                    DataGridViewCell cellRPMBrake = row.Cells[1];

                    if (cellRPM != null && cellRPMBrake != null && cellRPM.Value != null && cellRPMBrake.Value != null)
                    {
                        double rpmValue, rpmBrakeValue;
                        
                            rpmValue = Double.Parse(cellRPM.Value.ToString());
                            rpmBrakeValue = Double.Parse(cellRPMBrake.Value.ToString());
                            
                            if( rpm < rpmValue)
                            {
                                return new Tuple<double, double>(lowerBoundRPM, lowerBoundBrake);
                            }
                            else
                            {
                                lowerBoundRPM = rpmValue;
                                lowerBoundBrake = rpmBrakeValue;
                            }
                    }
                }
                
            }
            // Reached when rpm is at or above every row: the last row is the lower bound, whose
            // brake GetBrakeFromTable holds.
            return new Tuple<double, double>(lowerBoundRPM, lowerBoundBrake);
        }

        /// <summary>
        /// Returns the first row whose RPM is greater than rpm, or (0, 0) when no row is, which
        /// GetBrakeFromTable reads as rpm being at or past the end of the table.
        /// </summary>
        private Tuple<double, double> GetUpperBoundBrakeFromTable(float rpm)
        {
            int gridViewIndex = 0;
            while (gridViewIndex < manualBrakeUI.brakeSequencerDataGridView.Rows.Count)
            {
                DataGridViewRow row = manualBrakeUI.brakeSequencerDataGridView.Rows[gridViewIndex];
                gridViewIndex++;
                // Check if the row has at least two cells
                if (row.Cells.Count >= 2)
                {
                    // Get the RPM and brake cells of the row
                    DataGridViewCell cellRPM = row.Cells[0];
                    DataGridViewCell cellRPMBrake = row.Cells[1];

                    if (cellRPM != null && cellRPMBrake != null && cellRPM.Value != null && cellRPMBrake.Value != null)
                    {
                        double rpmValue, rpmBrakeValue;
                        
                            rpmValue = Double.Parse(cellRPM.Value.ToString());
                            rpmBrakeValue = Double.Parse(cellRPMBrake.Value.ToString());
                            
                            if (rpm < rpmValue)
                            {
                                return new Tuple<double, double>(rpmValue, rpmBrakeValue);
                            }
                            
                    }
                }

            }
            return new Tuple<double, double>(0.0, 0.0);
        }

        /// <summary>
        /// Linear interpolation between the bracketing rows. Example with rows 1000:20 and 2000:40:
        /// rpm 1500 gives 20 + (1500 - 1000) * (40 - 20) / (2000 - 1000) = 30. Rpm 500 gives 0 +
        /// 500 * 20 / 1000 = 10 from the (0, 0) lower bound, and rpm 2500 returns 40 directly.
        /// </summary>
        private uint GetBrakeFromTable(float rpm)
        {
           
            Tuple<double, double> lowerBoundTuple = GetLowerBoundBrakeFromTable(rpm);
            Tuple<double, double> upperBoundTuple = GetUpperBoundBrakeFromTable(rpm);



            if (upperBoundTuple.Item1 == 0.0) //which implies that the passed rpm is greater than all the defined bounds in the wizard table
            {
                return (uint)lowerBoundTuple.Item2; //literally put the last brake value on
            }

            double brake = lowerBoundTuple.Item2 + ((rpm - lowerBoundTuple.Item1) * ((upperBoundTuple.Item2 - lowerBoundTuple.Item2) / (upperBoundTuple.Item1 - lowerBoundTuple.Item1)));
            // The cast to uint truncates, so 30.9 becomes 30.
            return  (uint)brake;
        }

    }
}
