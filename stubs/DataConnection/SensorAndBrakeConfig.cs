// Stand-in for the dyno program's sensor and brake setup (part of its DataConnection API),
// filled by DynoDataConnection.LoadSetup.
using System.Collections.Generic;

namespace DataConnection
{
    public static class SensorAndBrakeConfig
    {
        public enum ChannelType
        {
            None,
            Aux,
            Dyno,
            Engine,
            Frequency
        }

        public class OneChannelSetup
        {
            public string name;
            public string unitType;
            public ChannelType channelType;
            public int channelIndex;
        }

        public class CANInputChannel
        {
            public string channelName;
            public string unit;
            public bool logData;
            public float val;
        }

        public class DynoTypeAndSize
        {
            public float circumference = 1;
        }

        public static List<OneChannelSetup> auxSetup = new List<OneChannelSetup>();
        public static Dictionary<string, OneChannelSetup> rpmSetup = new Dictionary<string, OneChannelSetup>
        {
            { "RPM1", new OneChannelSetup() }, { "RPM2", new OneChannelSetup() }, { "RPM3", new OneChannelSetup() }, { "RPM4", new OneChannelSetup() }
        };
        public static List<CANInputChannel> canInputChannels = new List<CANInputChannel>();
        public static DynoTypeAndSize dynoTypeAndSize = new DynoTypeAndSize();
    }
}
