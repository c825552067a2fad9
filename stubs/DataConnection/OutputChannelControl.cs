// Stand-in for the dyno program's output channel setup (part of its DataConnection API).
namespace DataConnection
{
    public enum OutputChannelFunction
    {
        None,
        Manual,
        Automatic
    }

    public enum OutputPhysicalType
    {
        Digital,
        PWM,
        Analog
    }

    public class OutputChannelControl
    {
        public int index;
        public string name;
        public OutputChannelFunction channelFunction;
        public OutputPhysicalType channelPhysicalType;
        public double outputVal;
    }
}
