/*
 * Adapts a ClientSettingsSection from an application settings file to the key/value section
 * interface. Reads and writes scan the setting elements and match names without regard to case.
 * The key list is lower-cased and built once, on first request, then reused.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.CompilerServices;
using IxvaTor.Shared.Extension;

namespace IxvaTor.Shared.Config.XmlImpl
{
    public sealed class ClientUserConfigSection : UserConfigSection<ClientSettingsSection>
    {
        /// <summary>
        /// Filled by the first getAllKeys call; settings added to the section afterwards do not
        /// appear in it.
        /// </summary>
        private List<string> mKeys = null;

        public ClientUserConfigSection(ConfigurationSection section)
            :base(section)
        {
        }

        protected override UserConfigValue getValueImpl(ClientSettingsSection section, string name)
        {
            foreach (SettingElement setting in section.Settings)
            {
                if (setting.Name.EqualsIgnoreCase(name))
                {
                    return new UserConfigValue(setting);
                }
            }
            // A name that matches nothing yields a UserConfigValue wrapping null, not an
            // exception.
            return new UserConfigValue(null);
        }

        protected override IEnumerable<string> getAllKeys(ClientSettingsSection section)
        {
            if (mKeys == null)
            {
                mKeys = new List<string>();
                foreach (SettingElement setting in section.Settings)
                {
                    mKeys.Add(setting.Name.ToLower());
                }
            }
            return mKeys;
        }

        /// <summary>
        /// Only the first matching setting is written; a name that matches nothing is ignored.
        /// </summary>
        protected override void setValueImpl(ClientSettingsSection section, string name, UserConfigValue value)
        {
            foreach (SettingElement setting in section.Settings)
            {
                if (setting.Name.EqualsIgnoreCase(name))
                {
                    setting.Value.ValueXml = value.RawValue;
                    break;
                }
            }
        }
    }
    
}
