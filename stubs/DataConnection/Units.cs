// Stand-in for the dyno program's unit values (part of its DataConnection API): a value kept in
// one base unit and read in the unit the settings select.
using IxvaTor.Shared.Config;
using IxvaTor.Shared.Runs;

namespace DataConnection
{
    public class Torque
    {
        public double tqInNm;

        public double value => AppConfig.Main.Common.UnitSelection == "Metric" ? tqInNm : tqInNm * 0.737562;

        public string unitString() => UnitValueSelection.GetTorque(AppConfig.Main.Common.UnitSelection);
    }

    public class Power
    {
        public double pInKW;

        public double value => AppConfig.Main.Common.PowerSelection == "kW" ? pInKW : pInKW * 1.341022;

        public string unitString() => UnitValueSelection.GetPower(AppConfig.Main.Common.PowerSelection);
    }

    public class Temperature
    {
        public double tInC;

        public double value => AppConfig.Main.Common.UnitSelection == "Metric" ? tInC : tInC * 9 / 5 + 32;

        public string unitString() => UnitValueSelection.GetTemparature(AppConfig.Main.Common.UnitSelection);
    }

    public class BaroPressure
    {
        public double pInMillibar;

        public double value
        {
            get
            {
                switch (AppConfig.Main.Common.BaroPressureUnit)
                {
                    case "kPa": return pInMillibar / 10;
                    case "inHg": return pInMillibar * 0.0295300;
                    case "psi": return pInMillibar * 0.0145038;
                    default: return pInMillibar;
                }
            }
        }

        public string unitString() => AppConfig.Main.Common.BaroPressureUnit;
    }
}
