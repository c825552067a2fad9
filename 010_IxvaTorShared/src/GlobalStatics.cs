/*
 * Process-wide mutable settings in static fields: gear ratio starts at 1, plugin ambient readings
 * at 0, and GenuineIxvaTorAttached at false.
 */
namespace IxvaTor.Shared
{
    using System.Collections.Concurrent;

    public static class GlobalStatics
    {
        public static float gearRatio = 1.0f;
        public static double PluginAmbientPressure = 0;
        public static double PluginAmbientTemperature = 0;
        public static double PluginRelativeHumidity = 0;
        public static bool GenuineIxvaTorAttached = false;
    }
}
