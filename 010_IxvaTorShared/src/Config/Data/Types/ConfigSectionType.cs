/*
 * Identifies a configuration section, which the Persistent and Sessions data classes hand to their
 * base.
 */
namespace IxvaTor.Shared.Config.Data.Types
{
    public enum ConfigSectionType
    {
        Persistent,
        Common,
        Sessions
    }
}
