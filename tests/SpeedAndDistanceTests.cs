/*
 * Runs the SpeedAndDistance plugin through the HostJoin helpers with a 1.2 circumference and a
 * drive ratio of 2. The expected 144 kph equals 4000 × 1.2 × 60 / 1000 / 2; Imperial expects 89.48
 * mph and 131.23 ft, the same 144 kph and 40 m.
 */
using DataConnection;
using IxvaTor.Shared.Config;
using Xunit;
using static Tests.HostJoin;

namespace Tests
{
    public class SpeedAndDistanceTests
    {
        [Theory]
        [InlineData("Metric", "kph", 144f, 40f)]
        [InlineData("Imperial", "mph", 89.48f, 131.23f)]
        public void SpeedFromRollerRpmAndDistanceOnlyWhileLogging(string units, string speedUnit, float speed, float distance)
        {
            LoadSetup(@"{ ""circumference"": 1.2 }");
            AppConfig.Main.Common.UnitSelection = units;
            AppConfig.Main.Common.SpeedDriveRatio = 2;
            var plugin = Start(new SpeedAndDistance.SpeedAndDistance());
            Assert.Equal(speedUnit, Channel(plugin, "Speed").unit);

            // While not logging, speed follows the sample but distance stays at 0.
            DynoDataConnection.isLogging = false;
            Sample(("rollerRPM", 4000), ("timeStamp", 10));
            Assert.Equal(speed, Channel(plugin, "Speed").y, 1);
            Assert.Equal(0f, Channel(plugin, "Distance").y);

            DynoDataConnection.isLogging = true;
            Sample(("rollerRPM", 4000), ("timeStamp", 0.5));
            Sample(("rollerRPM", 2000), ("timeStamp", 1));
            DynoDataConnection.isLogging = false;
            Assert.Equal(distance, Channel(plugin, "Distance").y, 1);
            // Restores the shared unit setting for later tests.
            AppConfig.Main.Common.UnitSelection = "Metric";
        }
    }
}
