namespace IxvaTor.Shared.Config.Data.Types
{
    /// <summary>
    /// The Sessions section: no options of its own are registered, values are kept as read.
    /// </summary>
    public sealed class SessionConfigData : ConfigData
    {
        public SessionConfigData(Reader.IConfigReader reader) : base(ConfigSectionType.Sessions, reader)
        {
        }
    }
}
