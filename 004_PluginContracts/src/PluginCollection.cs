using System;
using System.Collections.Generic;

namespace PluginContracts
{
    /// <summary>
    /// This class manages all the plugins that are yet loaded.
    /// </summary>
    public static class PluginCollection
    {
        /// <summary>
        /// The plugin collection.
        /// </summary>
        public static Dictionary<string, OnePlugInDataConnection> Instances { get; } = new Dictionary<string, OnePlugInDataConnection>();

        /// <summary>
        /// Adds a plugin to the collection.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        public static void AddPlugin(OnePlugInDataConnection plugin)
        {
            // Keyed by connection name: a second connection with the same name is ignored and
            // raises no event, and a null name throws.
            if (!Instances.ContainsKey(plugin.name))
            {
                Instances.Add(plugin.name, plugin);
                // Raised only after the entry is stored, with the new connection as sender.
                OnPluginAdded?.Invoke(plugin, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Occurs when a plugin is added.
        /// </summary>
        public static event EventHandler OnPluginAdded;

    }
}
