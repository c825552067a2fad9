/*
 * Defines the contract a data plugin implements: its name, description and version, the hotkeys it
 * handles, a menu entry, its list of data connections, and an event raised when its configuration
 * changes.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace PluginContracts
{
    /// <summary>
    /// Categorizes a connection's measured quantity; None is first, so it is the default for an
    /// unset unitType field.
    /// </summary>
    public enum UnitType
    {
        None,
        Temperature,
        Power,
        Torque,
        Force,
        Other
    }

    public interface IDataIOProvider
    {
        string name { get; }
        string pluginDescription { get; }
        string version { get; }     
        List<Keys> hotkeys { get; }
        void hotkeyPressed(Keys hotkey);
        void initDynoDataConnection();

        List<OnePlugInDataConnection> pluginDataConnections { get; }
        ToolStripMenuItem pluginMenuEntry { get; }
        event ConfigChangeEventHandler OnConfigurationChange;

    }

    public delegate void ConfigChangeEventHandler(
        object source,
        ConnectionChangeEventArgs e
    );
}
