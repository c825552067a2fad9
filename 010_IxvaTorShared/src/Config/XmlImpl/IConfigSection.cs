/*
 * Contract for one XML configuration section: its path, its name, and its keys and values by name.
 */
using System.Collections.Generic;

namespace IxvaTor.Shared.Config.XmlImpl
{
    public interface IConfigSection
    {
        string Path { get; }

        string Name { get; }

        IEnumerable<string> Keys { get; }

        UserConfigValue this[string name] { get; set; }
    }
}
