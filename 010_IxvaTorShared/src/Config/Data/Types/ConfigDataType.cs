/*
 * Lists the two configuration data formats, JSON and XML, that IAppConfigData.Type reports.
 */
namespace IxvaTor.Shared.Config.Data.Types
{
    public enum ConfigDataType
    {
        Json,
        Xml
    }
}
