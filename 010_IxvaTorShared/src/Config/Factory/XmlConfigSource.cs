/*
 * Serves config sections from the per-user .NET application configuration, handing each section
 * name to an XmlConfigReader.
 */
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using IxvaTor.Shared.Config.Data.Reader;
using IxvaTor.Shared.Config.Data.Types;

namespace IxvaTor.Shared.Config.Factory
{
    public sealed class XmlConfigSource : IConfigSource
    {
        /// <summary>
        /// Opened when the instance is created at the roaming-and-local user level, so per-user
        /// settings layered over the exe config are visible. Callers may replace it.
        /// </summary>
        public Configuration Config { get; set; } = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);

        public string Path => throw new System.NotImplementedException();

        public IConfigReader CreateReader(string section)
        {
            Configuration configuration = null;
            try
            {
                configuration = Config;
            }
            catch
            {
            }
            return new XmlConfigReader(configuration, section);
        }

        public void Load(Encoding encoding)
        {
        }

        public void Save(
            IEnumerable<ConfigData> configs,
            IEnumerable<string> propertiesToIgnore,
            Encoding encoding)
        {
        }
    }
}
