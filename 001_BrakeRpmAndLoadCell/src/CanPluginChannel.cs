using PluginContracts;

namespace BrakeRpmAndLoadCell
{
    /// <summary>
    /// A logged CAN input: its channel and its index in SensorAndBrakeConfig.canInputChannels.
    /// </summary>
    public class CanPluginChannel
    {
        public OnePlugInDataConnection c = new OnePlugInDataConnection();
        public int index;
    }
}
