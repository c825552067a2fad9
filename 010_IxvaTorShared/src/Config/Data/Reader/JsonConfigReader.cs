using System.Collections.Generic;

namespace IxvaTor.Shared.Config.Data.Reader
{
    /// <summary>
    /// A section read from the JSON settings file.
    /// </summary>
    public sealed class JsonConfigReader : ConfigReader
    {
        public JsonConfigReader(string section, IDictionary<string, object> values)
            : base(section, values)
        {
        }
    }
}
