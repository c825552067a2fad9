/*
 * Contract for the application's configuration: it gives access to options by name, the three
 * built-in sections, and custom sections that are added and then fetched by type, and it reports
 * its format, validity and load state.
 */
using System.Collections.Generic;
using IxvaTor.Shared.Config.Data.Types;

namespace IxvaTor.Shared.Config
{
    public interface IAppConfigData
    {
        object this[string optionName] { get; set; }

        string Name { get; }

        ConfigDataType Type { get; }

        IEnumerable<ConfigSectionType> AvailableConfigs { get; }

        bool IsValid { get; }

        bool Loaded { get; }

        CommonConfigData Common { get; }

        SessionConfigData Sessions { get; }

        PersistentConfigData Persistent { get; }

        void AddCustomConfig(ConfigData config);

        T GetCustomConfig<T>() where T : ConfigData;
    }
}
