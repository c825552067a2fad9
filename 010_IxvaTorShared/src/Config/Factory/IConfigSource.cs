using System.Collections.Generic;
using System.Text;
using IxvaTor.Shared.Config.Data.Reader;
using IxvaTor.Shared.Config.Data.Types;

namespace IxvaTor.Shared.Config.Factory
{
    /// <summary>
    /// Where the settings are stored: gives one reader a section and writes the sections back.
    /// </summary>
    public interface IConfigSource
    {
        string Path { get; }

        IConfigReader CreateReader(string section);

        void Load(Encoding encoding);

        void Save(IEnumerable<ConfigData> configs, IEnumerable<string> propertiesToIgnore, Encoding encoding);
    }
}
