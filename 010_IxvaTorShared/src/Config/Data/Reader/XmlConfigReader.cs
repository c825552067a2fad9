using System.Collections.Generic;
using System.Configuration;
using IxvaTor.Shared.Config.XmlImpl;

namespace IxvaTor.Shared.Config.Data.Reader
{
    /// <summary>
    /// A section read from the legacy XML user settings. Only the Common section existed there:
    /// it takes the settings of every client settings section as text; other sections read empty.
    /// </summary>
    public sealed class XmlConfigReader : ConfigReader
    {
        public XmlConfigReader(Configuration configuration, string section)
            : base(section, readValues(configuration, section))
        {
        }

        private static Dictionary<string, object> readValues(Configuration configuration, string section)
        {
            var values = new Dictionary<string, object>();
            if (configuration == null || section != AppConfigData.CommonSection)
            {
                return values;
            }

            foreach (var configSection in new UserConfig(configuration).Sections)
            {
                foreach (var key in configSection.Keys)
                {
                    var value = configSection[key];
                    if (value.IsValid && value.RawValue != null)
                    {
                        values[key] = value.ValueType == UserConfigValue.DataType.String ? value.RawValue.InnerText : value.RawValue.InnerXml;
                    }
                }
            }

            return values;
        }
    }
}
