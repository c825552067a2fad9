/*
 * Maps a unit setting to unit labels; only the exact text "Metric" selects Nm and C, and any other
 * value, null included, gives lbft and F. GetPower returns its setting unchanged.
 */
namespace IxvaTor.Shared.Runs
{

    public static class UnitValueSelection
    {
        public static string GetTorque(string unitSetting)
        {
            if (unitSetting == "Metric")
            {
                return "Nm";
            }
            return  "lbft";
        }
        public static string GetPower(string powerSelectionSetting)
        {
                return powerSelectionSetting;
        }
        public static string GetTemparature(string unitSetting)
        {
            if (unitSetting == "Metric")
            {
                return "C";
            }
            return "F";
        }
    }
}
