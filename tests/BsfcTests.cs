/*
 * Tests the BSFC plug-in from its settings through to its output channels. Each test writes the
 * BSFC and mass-flow channel settings as JSON into AppConfig and registers fixed input channels
 * Fuel A (10), Fuel B (4) and Measured Power (20) in PluginCollection. It then starts the plug-in
 * through HostJoin and sends one sample. The Fuel Mass Flow and BSFC channels are compared with
 * values worked by hand from those inputs and a specific gravity of 0.75. The last test uses the
 * settings dialog instead, and checks that its choices come back in a fresh dialog.
 */
using IxvaTor.Shared.Config;
using IxvaTor.Shared.Extension;
using PluginContracts;
using Xunit;
using static Tests.HostJoin;

namespace Tests
{
    public class BsfcTests
    {
        /// <summary>
        /// Removing the name first lets a test give an input a new value, because the new channel
        /// replaces any channel of that name already in the collection.
        /// </summary>
        private static void channel(string name, float y)
        {
            PluginCollection.Instances.Remove(name);
            PluginCollection.AddPlugin(new OnePlugInDataConnection { name = name, y = y });
        }

        /// <summary>
        /// Both settings are written before Start runs initDynoDataConnection. chA and chB are
        /// bound to Fuel A and Fuel B, sg is 0.75 and flowUnit defaults to liter_h.
        /// </summary>
        private static BSFC.BSFC start(string calcOp, string massUnit, string bsfcUnit, string flowUnit = "liter_h")
        {
            TestEnvironment.Init();
            AppConfig.Main.Common.BsfcEnabled = true;
            AppConfig.Main.Common.BsfcChannel = "{ \"name\": \"BSFC\", \"unit\": \"" + bsfcUnit + "\", \"calcOp\": \"" + calcOp + "\", \"chA\": \"Fuel A\", \"chB\": \"Fuel B\", \"flowUnit\": \"" + flowUnit + "\", \"sg\": 0.75 }";
            AppConfig.Main.Common.MassFlowChannel = "{ \"name\": \"Fuel Mass Flow\", \"unit\": \"" + massUnit + "\" }";
            channel("Fuel A", 10);
            channel("Fuel B", 4);
            channel("Measured Power", 20);
            return Start(new BSFC.BSFC());
        }

        [Fact]
        public void SampleGivesMassFlowAndBsfcOfTheCommentsExample()
        {
            var plugin = start("ChA", "kg_h", "lb_bhp_h");
            // The unit string follows the mass unit in the settings, with kg_h shown as kg/h,
            // before any sample arrives.
            Assert.Equal("kg/h", Channel(plugin, "Fuel Mass Flow").unit);
            Sample();
            // ChA takes Fuel A's 10 L/h, and times sg 0.75 that gives 7.5 kg/h. In pounds that is
            // 7.5 × 2.203 ≈ 16.52 lb/h, so the expected BSFC over the power of 20 is 16.52 / 20 ≈
            // 0.826.
            Assert.Equal(7.5f, Channel(plugin, "Fuel Mass Flow").y, 2);
            Assert.Equal(16.52f / 20, Channel(plugin, "BSFC").y, 3);
        }

        [Theory]
        [InlineData("ChB", 4f)]
        [InlineData("ChAplusB", 14f)]
        [InlineData("ChAminusB", 6f)]
        public void CalculationOperationsCombineTheTwoChannels(string calcOp, float litersPerHour)
        {
            // The litres per hour for each operation are ChB 4, A plus B 14 and A minus B 6. The
            // expected lb/h is that value × 0.75 × 2.203, and the expected BSFC divides it by the
            // power of 20 and scales it by the test's factor for g_kW_h.
            var plugin = start(calcOp, "lb_h", "g_kW_h");
            Sample();
            Assert.Equal(2.203f * 0.75f * litersPerHour, Channel(plugin, "Fuel Mass Flow").y, 3);
            Assert.Equal(2.203f * 0.75f * litersPerHour / 20 * 608.277f, Channel(plugin, "BSFC").y, 1);
        }

        [Fact]
        public void FlowAlreadyInPoundsPerHourIsTakenAsTheMassFlow()
        {
            // With flowUnit lb_h, Fuel A's 10 is expected as the mass flow unchanged, with no sg
            // applied, so BSFC is 10 / 20 = 0.5.
            var plugin = start("ChA", "lb_h", "lb_bhp_h", "lb_h");
            Sample();
            Assert.Equal(10f, Channel(plugin, "Fuel Mass Flow").y);
            Assert.Equal(0.5f, Channel(plugin, "BSFC").y);
        }

        [Fact]
        public void MissingChannelOrZeroPowerGivesZero()
        {
            var plugin = start("ChA", "lb_h", "lb_bhp_h");
            // Only the collection entry is removed, so the plug-in finds no Fuel A and the mass
            // flow is expected to read 0.
            PluginCollection.Instances.Remove("Fuel A");
            Sample();
            Assert.Equal(0f, Channel(plugin, "Fuel Mass Flow").y);

            channel("Fuel A", 10);
            // Restoring Fuel A brings the mass flow back. A power of 0 is expected to give a BSFC
            // of 0 rather than the result of a division by zero.
            channel("Measured Power", 0);
            Sample();
            Assert.NotEqual(0f, Channel(plugin, "Fuel Mass Flow").y);
            Assert.Equal(0f, Channel(plugin, "BSFC").y);
        }

        [Fact]
        public void DialogChoicesSurviveSaveAndLoadConfig()
        {
            TestEnvironment.Init();
            // With an empty setting, LoadConfig is expected to fall back to a channel named BSFC,
            // as the first assert checks.
            AppConfig.Main.Common.BsfcChannel = "";
            // Registers Fuel A so that a channel of that name exists while the dialog loads and
            // saves.
            channel("Fuel A", 10);
            using (var config = new BSFC.BSFCConfig())
            {
                config.LoadConfig();
                Assert.Equal("BSFC", config.channelConfig.name);
                config.channelConfig.name = "Fuel BSFC";
                config.channelConfig.chA = "Fuel A";
                config.massFlowChannel.unit = BSFC.BSFCConfig.MassFlowUnitType.g_min;
                // The form is shown first because Button.PerformClick raises Click only when the
                // button can be selected, and that needs it visible.
                config.Show();
                config.AcceptButton.PerformClick();
            }

            // A second dialog reads the stored setting afresh, so the asserts check what was saved
            // rather than the first dialog's fields.
            var reloaded = new BSFC.BSFCConfig();
            reloaded.LoadConfig();
            Assert.Equal("Fuel BSFC", reloaded.channelConfig.name);
            Assert.Equal("Fuel A", reloaded.channelConfig.chA);
            Assert.Equal(BSFC.BSFCConfig.MassFlowUnitType.g_min, reloaded.massFlowChannel.unit);
        }
    }
}
