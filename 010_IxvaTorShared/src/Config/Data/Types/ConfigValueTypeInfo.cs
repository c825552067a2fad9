/*
 * Pairs a config value's tag with its value type.
 */
using System;

namespace IxvaTor.Shared.Config.Data.Types
{
    public sealed class ConfigValueTypeInfo
    {
        public ConfigValueTag Tag { get; set; }

        public ConfigValueType ValueType { get; set; }
    }
}
