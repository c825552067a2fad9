/*
 * Checks how the BrakeRpmAndLoadCell data-logging plug-in turns a dyno setup into channels and
 * turns samples into values. A JSON setup with aux, RPM, CAN and output channels is loaded through
 * HostJoin, after the BRAKES placeholder is replaced by a brake count. The plug-in is then started
 * and its pluginDataConnections are looked up by name. The first test checks which channels exist
 * with two brakes and with none. The second sends named samples and checks the values, including
 * the ambient temperature source picked by the settings, the logged time and the gear ratio.
 */
using DataConnection;
using IxvaTor.Shared;
using IxvaTor.Shared.Config;
using Xunit;
using static Tests.HostJoin;

namespace Tests
{
    public class DataLoggingTests
    {
        /// <summary>
        /// BRAKES is not valid JSON on its own, so each test replaces it with a count before
        /// loading. Valve is an analog output and Hidden has logData false, and neither is expected
        /// among the channels.
        /// </summary>
        private const string Setup = @"{ ""auxSetup"": [ { ""name"": ""Lambda"", ""unitType"": ""AFR"", ""channelType"": ""Aux"", ""channelIndex"": 1 } ],
            ""rpmSetup"": { ""RPM1"": { ""name"": ""Roller 1 RPM"", ""unitType"": ""rpm"", ""channelType"": ""Dyno"" } },
            ""canInputChannels"": [ { ""channelName"": ""Oil Temp"", ""unit"": ""C"", ""logData"": true }, { ""channelName"": ""Hidden"", ""logData"": false } ],
            ""outputChannelSetup"": [ { ""index"": 1, ""name"": ""Fan"", ""channelFunction"": ""Manual"", ""channelPhysicalType"": ""Digital"" },
                                      { ""index"": 2, ""name"": ""Valve"", ""channelFunction"": ""Manual"", ""channelPhysicalType"": ""Analog"" } ],
            ""circumference"": 1.2, ""brakes"": BRAKES, ""numberOfEGTs"": 2 }";

        [Fact]
        public void ChannelListFollowsTheDynoSetup()
        {
            LoadSetup(Setup.Replace("BRAKES", "2"));
            var plugin = Start(new BrakeRpmAndLoadCell.BrakeRpmAndLoadCell());
            // EGT1 and EGT2 come from numberOfEGTs 2, Roller 1 RPM from rpmSetup, Fan from the
            // digital output and Oil Temp from the CAN channel with logData true.
            foreach (var name in new[] { "Lambda", "EGT1", "EGT2", "Roller 1 RPM", "Fan", "Oil Temp", "Raw PID", "Target RPM", "Measured Power", "Time", "Ambient Pressure" })
            {
                Assert.NotNull(Channel(plugin, name));
            }
            Assert.Null(Channel(plugin, "Valve"));
            Assert.Null(Channel(plugin, "Hidden"));
            Assert.Equal("Internal data logging", Channel(plugin, "Lambda").pluginName);
            // LoadCell1 Torque is expected as a force and Wheel Torque as a torque.
            Assert.Equal((PluginContracts.UnitType.Force, PluginContracts.UnitType.Torque), (Channel(plugin, "LoadCell1 Torque").unitType, Channel(plugin, "Wheel Torque").unitType));

            LoadSetup(Setup.Replace("BRAKES", "0"));
            // Calling initDynoDataConnection again on the same plug-in rebuilds its channel list
            // from the newly loaded setup. With no brakes Raw PID is gone and Measured Power
            // stays.
            plugin.initDynoDataConnection();
            Assert.Null(Channel(plugin, "Raw PID"));
            Assert.NotNull(Channel(plugin, "Measured Power"));
        }

        [Fact]
        public void SampleSetsValuesAmbientByPriorityTimeWhileLoggingAndGearRatio()
        {
            LoadSetup(Setup.Replace("BRAKES", "2"));
            var common = AppConfig.Main.Common;
            common.UnitSelection = "Metric";
            common.UseHumidityPressureSensorData = true;
            common.AmbientTempOffset = 1;
            common.AutoSetGearRatio = true;
            common.PluginEngineRPMSource = "Engine RPM";
            var plugin = Start(new BrakeRpmAndLoadCell.BrakeRpmAndLoadCell());

            DynoDataConnection.isLogging = false;
            // aux1 feeds Lambda through channelIndex 1. Only EGT1 is sampled, yet EGT2 is expected
            // to read the same 640. Ambient 20 plus AmbientTempOffset 1 gives 21, and engine 3000
            // over roller 1000 rpm gives a gear ratio of 3.
            Sample(("aux1", 14.2), ("Oil Temp", 90), ("measuredTq", 100), ("ambientTemperature", 20), ("engineRPM", 3000), ("rollerRPM", 1000), ("timeStamp", 0.5), ("EGT1", 640));
            Assert.Equal(14.2f, Channel(plugin, "Lambda").y);
            Assert.Equal(640f, Channel(plugin, "EGT2").y);
            Assert.Equal(90f, Channel(plugin, "Oil Temp").y);
            Assert.Equal(100f, Channel(plugin, "Measured Torque").y);
            Assert.Equal(21f, Channel(plugin, "Ambient Temperature").y);
            Assert.Equal(3f, Channel(plugin, "Gear Ratio").y);
            // Time stays 0 because isLogging is false.
            Assert.Equal(0f, Channel(plugin, "Time").y);

            DynoDataConnection.isLogging = true;
            // While logging, Time is expected to be the sum of the timeStamp values, 0.5 + 0.25 =
            // 0.75, not elapsedTime (1, then 2).
            Sample(("timeStamp", 0.5), ("elapsedTime", 1));
            Sample(("timeStamp", 0.25), ("elapsedTime", 2));
            DynoDataConnection.isLogging = false;
            Assert.Equal(0.75f, Channel(plugin, "Time").y);

            // With sensor data off and plug-in data on, the temperature comes from
            // GlobalStatics.PluginAmbientTemperature (30) and the sampled 20 is ignored.
            common.UseHumidityPressureSensorData = false;
            common.UsePluginEnvData = true;
            GlobalStatics.PluginAmbientTemperature = 30;
            Sample(("ambientTemperature", 20));
            Assert.Equal(30f, Channel(plugin, "Ambient Temperature").y);

            // With both sources off, the fixed AmbientTemperature of 25 is used.
            common.UsePluginEnvData = false;
            common.AmbientTemperature = 25;
            Sample(("ambientTemperature", 20));
            Assert.Equal(25f, Channel(plugin, "Ambient Temperature").y);
            // AppConfig.Main is shared by every test in the process, so the gear-ratio switch is
            // set back off.
            common.AutoSetGearRatio = false;
        }
    }
}
