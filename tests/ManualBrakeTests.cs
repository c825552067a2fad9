/*
 * Runs the ManualBrake sequencer through a full cycle. Plain WinForms buttons and a label take the
 * place of the host's start/stop, restart and status controls. Start and stop engine RPM are set
 * in the plug-in's settings, and a two-row table gives the brake value for each roller RPM. Each
 * sample carries engine RPM and the two roller RPMs. The test follows the status text, checks the
 * brakes written to DynoDataConnection.programmedBrakes and records the logging commands the
 * plug-in raises.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;
using DataConnection;
using IxvaTor.Shared.Config;
using SequencerPluginContracts;
using Xunit;
using static Tests.HostJoin;

namespace Tests
{
    public class ManualBrakeTests
    {
        private static void sample(double engineRpm, double rpm1, double rpm2)
        {
            Thread.Sleep(5);
            Sample(("engineRPM", engineRpm), ("RPM1", rpm1), ("RPM2", rpm2));
        }

        [Fact]
        public void SequenceRunsIdleReadyRunningDoneWithTableBrakesAndLogging()
        {
            TestEnvironment.Init();
            AppConfig.Main.Common.BrakeUpdateFreq = 1000;
            var plugin = new ManualBrake.ManualBrake();
            // The plug-in's settings class is reached by reflection through its assembly and its
            // static Default instance. Start and stop RPM are stored as doubles.
            var settings = (ApplicationSettingsBase)plugin.GetType().Assembly.GetType("ManualBrake.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["startRPM"] = 1000d;
            settings["stopRPM"] = 8000d;
            Button startStop = new Button(), restart = new Button();
            var status = new Label();
            plugin.initSequencerConnection(startStop, restart, status);
            var commands = new List<LoggingCommand>();
            // Records each logging command in order for the assert at the end.
            plugin.onLogDataChange += (s, e) => commands.Add(e.loggingCommand);
            plugin.manualBrakeUI.brakeSequencerDataGridView.Rows.Clear();
            // Two rows, 2000 with 10 and 4000 with 50, which the brake asserts below read as RPM
            // and brake value.
            plugin.manualBrakeUI.brakeSequencerDataGridView.Rows.Add("2000", "10");
            plugin.manualBrakeUI.brakeSequencerDataGridView.Rows.Add("4000", "50");

            plugin.manualBrakeUI.sequencerEnableCheckBox.Checked = true;
            Assert.True(plugin.sequencerEnabled);

            // Engine RPM 500 is below startRPM 1000, so the status is Ready. After the click, 1500
            // is above it and the run starts.
            sample(500, 0, 0);
            Assert.Equal("Ready", status.Text);
            startStop.PerformClick();
            sample(1500, 0, 0);
            Assert.Equal("Running", status.Text);

            sample(2000, 0, 3000);
            // Roller 2 at 3000 lies halfway between the rows, so brake 2 is 10 + (3000 − 2000) /
            // (4000 − 2000) × 40 = 30. Roller 1 at 0 leaves brake 1 at 0.
            Assert.Equal(new[] { 0d, 30d }, new[] { DynoDataConnection.programmedBrakes[0], DynoDataConnection.programmedBrakes[1] });
            sample(2500, 0, 5000);
            // 5000 is past the last row, and brake 2 is held at that row's 50.
            Assert.Equal(50d, DynoDataConnection.programmedBrakes[1]);
            sample(3000, 3000, 3000);
            Assert.InRange(DynoDataConnection.programmedBrakes[0], 0, 100);

            // Engine RPM 8000 reaches stopRPM and ends the run, and brake 2 drops back to 0. The
            // commands are a stop with data save off, a start, then a stop with data save on.
            sample(8000, 3000, 3000);
            Assert.Equal("Done", status.Text);
            Assert.Equal(new[] { LoggingCommand.StopLoggingOnDataSaveOff, LoggingCommand.StartLogging, LoggingCommand.StopLoggingOnDataSaveOn }, commands.ToArray());
            Assert.Equal(0d, DynoDataConnection.programmedBrakes[1]);

            // The brakes are first set to 9 by hand, so the zeros after restart show that restart
            // clears them. A second sample is needed before the status reads Idle.
            DynoDataConnection.ProgramBrake(9, 9, 0, 0);
            restart.PerformClick();
            sample(9000, 0, 0);
            Assert.Equal(new[] { 0d, 0d }, new[] { DynoDataConnection.programmedBrakes[0], DynoDataConnection.programmedBrakes[1] });
            sample(9000, 0, 0);
            Assert.Equal("Idle", status.Text);
        }
    }
}
