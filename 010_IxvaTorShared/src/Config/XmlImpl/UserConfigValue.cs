/*
 * Wraps one SettingElement from a .NET settings section, exposing its name, its raw XML value and
 * how it is serialized.
 */
using System;
using System.Configuration;
using System.Xml;

namespace IxvaTor.Shared.Config.XmlImpl
{
    public sealed class UserConfigValue
    {
        public enum DataType
        {
            String,
            Binary,
            Xml,
        }

        private readonly SettingElement mElement;

        public UserConfigValue(SettingElement element)
        {
            mElement = element;
        }

        public string Name => mElement.Name;

        public XmlNode RawValue => mElement.Value.ValueXml;

        public DataType ValueType
        {
            get
            {
                // Maps SerializeAs onto DataType. Any other setting, such as ProviderSpecific,
                // throws NotImplementedException.
                switch (mElement.SerializeAs)
                {
                case SettingsSerializeAs.Binary:
                    return DataType.Binary;
                case SettingsSerializeAs.String:
                    return DataType.String;
                case SettingsSerializeAs.Xml:
                    return DataType.Xml;
                default:
                    throw new NotImplementedException("value type handling is not implemented");
                }
            }
        }

        /// <summary>
        /// True when an element was supplied. Name, RawValue and ValueType all read through
        /// mElement.
        /// </summary>
        public bool IsValid => mElement != null;
    }
}
