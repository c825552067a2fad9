/*
 * Carries a plugin's data-connection list to configuration-change event handlers.
 */
using System;
using System.Collections.Generic;

namespace PluginContracts
{
    public class ConnectionChangeEventArgs : EventArgs

    {
        public List<OnePlugInDataConnection> pluginDataConnections;
    }
}
