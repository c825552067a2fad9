/*
 * Each helper works on static state. DynoDataConnection holds the loaded setup and raises samples,
 * and PluginCollection holds the registered channels by name. For that reason a test must call
 * LoadSetup, where used, and Start before Sample.
 */
using System.Collections.Generic;
using System.IO;
using DataConnection;
using PluginContracts;

namespace Tests
{
    /// <summary>
    /// Joins data plug-ins as the example host does: dyno setup, initDynoDataConnection,
    /// PluginCollection, then samples.
    /// </summary>
    public static class HostJoin
    {
        public static void LoadSetup(string json)
        {
            TestEnvironment.Init();
            var path = Path.Combine(TestEnvironment.WorkPath, "setup.json");
            File.WriteAllText(path, json);
            DynoDataConnection.LoadSetup(path);
        }

        public static T Start<T>(T plugin) where T : IDataIOProvider
        {
            TestEnvironment.Init();
            // initDynoDataConnection builds pluginDataConnections, so the loop registers the
            // channels it just made. Each name is removed first so that a channel from an earlier
            // start is replaced.
            plugin.initDynoDataConnection();
            foreach (var channel in plugin.pluginDataConnections)
            {
                PluginCollection.Instances.Remove(channel.name);
                PluginCollection.AddPlugin(channel);
            }
            // Returned as T so callers keep the concrete plug-in type.
            return plugin;
        }

        public static OnePlugInDataConnection Channel(IDataIOProvider plugin, string name)
        {
            // Find gives null when no channel has that name, and the tests rely on this to assert
            // that a channel is absent.
            return plugin.pluginDataConnections.Find(c => c.name == name);
        }

        public static void Sample(params (string name, double value)[] values)
        {
            var dict = new Dictionary<string, double>();
            foreach (var v in values)
            {
                // A name given twice keeps its last value.
                dict[v.name] = v.value;
            }
            // One call delivers one sample holding only the given names.
            DynoDataConnection.RaiseSample(dict);
        }
    }
}
