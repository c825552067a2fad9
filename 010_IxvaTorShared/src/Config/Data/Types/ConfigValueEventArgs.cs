/*
 * Event data holding a configuration option's name and its new value, typed as object.
 */
using System;

namespace IxvaTor.Shared.Config.Data.Types
{
    public sealed class ConfigValueEventArgs : EventArgs
    {
        public string Name { get; set; }

        public object NewValue { get; set; }
    }
}
