/*
 * Shared sample-window sizes; the log file window is 150 + 10 + 1 = 161 samples.
 */
namespace IxvaTor.Shared
{
    public static class Constants
    {
        public static int inertiaDelay = 10;
        public static readonly int rawDataPrePreAndPostCount = 150;
        /// <summary>
        /// Computed once when the class initializes, so later changes to inertiaDelay do not alter
        /// it.
        /// </summary>
        public static readonly int logfilePreAndPostCount = rawDataPrePreAndPostCount + inertiaDelay + 1;
    }
}
