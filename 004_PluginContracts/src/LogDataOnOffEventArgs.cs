/*
 * Carries the LoggingCommand that onLogDataChange passes to the host.
 */
using System;

namespace SequencerPluginContracts
{
    public class LogDataOnOffEventArgs : EventArgs
    {
        public LoggingCommand loggingCommand;
    }
}
