/*
 * Carries the new enabled state that onStatusChange passes on.
 */
using System;

namespace SequencerPluginContracts
{
    public class SequencerEnableChangeEventArgs : EventArgs
    {
        public bool sequencerEnabled;
    }
}
