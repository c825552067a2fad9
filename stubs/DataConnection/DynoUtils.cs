// Stand-in for the dyno program's helpers and road load simulation (part of its DataConnection
// API); the simulation is not rebuilt, its outputs stay 0.
using System.Windows.Forms;
using IxvaTor.Shared.Config;

namespace DataConnection
{
    public static class DynoUtils
    {
        /// <summary>
        /// Roller surface speed in kph (metric) or mph.
        /// </summary>
        public static double RollerRpmToSpeed(double rollerRpm)
        {
            var kph = rollerRpm * SensorAndBrakeConfig.dynoTypeAndSize.circumference * 60 / 1000;
            return AppConfig.Main.Common.UnitSelection == "Metric" ? kph : kph * 0.621371;
        }
    }

    public static class RoadLoadSimulation
    {
        public static double SimulatedSpeed;
        public static double SimulatedDistance;
        public static double AerodynamicDrag;
        public static double DragTimer;
    }

    public class DoubleBufferedDataGridView : DataGridView
    {
        public DoubleBufferedDataGridView()
        {
            DoubleBuffered = true;
        }
    }
}
