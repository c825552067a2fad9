/*
 * Tags a registered option; PersistentConfigData registers ApplicationDataPath as Unspecified.
 */
namespace IxvaTor.Shared.Config.Data.Types
{
    public enum ConfigValueTag
    {
        Unspecified,
        EngineSettings
    }
}
