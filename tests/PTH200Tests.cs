/*
 * Tests the PTH200 environment-sensor plug-in with the command-line tool kept under stubs/PTH200.
 * Each test instance copies that tool into a folder of its own, writes the line kept in
 * reading.txt beside it, points the plug-in's install-folder setting there and starts the plug-in.
 * The plug-in's private timer handler is then invoked by reflection. The tests check the channels,
 * the dialog's labels, GlobalStatics and the EnvDataPluginAttached setting.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using IxvaTor.Shared;
using IxvaTor.Shared.Config;
using Xunit;
using static Tests.HostJoin;

namespace Tests
{
    public class PTH200Tests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the GUID gives each test its own tool
        /// folder.
        /// </summary>
        private readonly string toolFolder = Path.Combine(TestEnvironment.WorkPath, "pth200-" + Guid.NewGuid().ToString("N"));
        private readonly PTH200.PTH200 plugin;
        private readonly PTH200.PTH200Config dialog;

        public PTH200Tests()
        {
            TestEnvironment.Init();
            var stubs = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder until one holds stubs/PTH200. The trailing
            // '/' is trimmed first because GetDirectoryName of a path ending in a separator only
            // drops that separator.
            while (!Directory.Exists(Path.Combine(stubs, "stubs", "PTH200")))
            {
                stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            }
            Directory.CreateDirectory(toolFolder);
            File.Copy(Path.Combine(stubs, "stubs", "PTH200", "usbtenkiget.exe"), Path.Combine(toolFolder, "usbtenkiget.exe"));
            // The line holds pressure 1013.2, temperature 22.5 and humidity 41.0, in the order the
            // asserts read them.
            reading("1013.2,22.5,41.0");
            var settings = (ApplicationSettingsBase)typeof(PTH200.PTH200).Assembly.GetType("PTH200.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["pth200InstallFolder"] = toolFolder;
            AppConfig.Main.Common.UnitSelection = "Metric";
            plugin = Start(new PTH200.PTH200());
            // The dialog is the plug-in's private pth200Config field, read here for its labels.
            dialog = (PTH200.PTH200Config)typeof(PTH200.PTH200).GetField("pth200Config", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plugin);
        }

        private void reading(string line)
        {
            var path = Path.Combine(toolFolder, "reading.txt");
            // null deletes reading.txt, which is the case of no reading at all.
            if (line == null) File.Delete(path); else File.WriteAllText(path, line + "\n");
        }

        /// <summary>
        /// Each tick reads the tool run started by the tick before, so a new reading shows on the
        /// second tick.
        /// </summary>
        private void ticks(PTH200.PTH200 target = null)
        {
            var tick = typeof(PTH200.PTH200).GetMethod("Timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
            tick.Invoke(target ?? plugin, new object[] { null, EventArgs.Empty });
            // The wait must cover one run of the tool.
            System.Threading.Thread.Sleep(300);
            tick.Invoke(target ?? plugin, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void ReadingBecomesChannelsLabelsAndGlobals()
        {
            // With UsePluginEnvData on, the temperature is also expected in
            // GlobalStatics.PluginAmbientTemperature, and EnvDataPluginAttached is expected to be
            // set.
            AppConfig.Main.Common.UsePluginEnvData = true;
            ticks();
            Assert.Equal(22.5f, Channel(plugin, "PHT200 Temp").y);
            // Pressure is compared to two decimals because the channel value is a float.
            Assert.Equal(1013.2f, Channel(plugin, "PTH200 Pressure").y, 2);
            Assert.Equal(41f, Channel(plugin, "PTH200 Humidity").y);
            Assert.Equal("22.5 C", dialog.temperatureLabel.Text);
            Assert.Equal(22.5, GlobalStatics.PluginAmbientTemperature);
            Assert.True(AppConfig.Main.Common.EnvDataPluginAttached);

            // Imperial turns 22.5 °C into 22.5 × 9 / 5 + 32 = 72.5 °F, in both the channel and the
            // label.
            AppConfig.Main.Common.UnitSelection = "Imperial";
            ticks();
            Assert.Equal(72.5f, Channel(plugin, "PHT200 Temp").y, 2);
            Assert.Equal("72.5 F", dialog.temperatureLabel.Text);
            // The shared settings are put back for later tests.
            AppConfig.Main.Common.UnitSelection = "Metric";
            AppConfig.Main.Common.UsePluginEnvData = false;
        }

        [Fact]
        public void ToolUnderItsNewerNameIsFoundAndRead()
        {
            // After the rename only the newer tool name exists. A second plug-in started on the
            // same folder is still expected to find it, so its timer is enabled and it reads the
            // humidity.
            File.Move(Path.Combine(toolFolder, "usbtenkiget.exe"), Path.Combine(toolFolder, "dracal-usb-get.exe"));
            var newer = Start(new PTH200.PTH200());
            Assert.True(((System.Windows.Forms.Timer)typeof(PTH200.PTH200).GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(newer)).Enabled);
            ticks(newer);
            Assert.Equal(41f, Channel(newer, "PTH200 Humidity").y);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("1013.2,22.5")]
        [InlineData("1013.2,warm,41")]
        public void NoLineOrABadLineShowsNotConnected(string line)
        {
            // The first ticks read the constructor's good line, so the failure follows a working
            // reading. The cases are no file, only two fields, and a field that is not a number.
            ticks();
            reading(line);
            ticks();
            Assert.Equal("Not connected", dialog.temperatureLabel.Text);
            Assert.Equal("Not connected", dialog.humidityLabel.Text);
            Assert.False(AppConfig.Main.Common.EnvDataPluginAttached);
        }
    }
}
