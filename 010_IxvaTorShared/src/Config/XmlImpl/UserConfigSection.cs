/*
 * Base for settings sections: it stores the untyped ConfigurationSection, exposes its name and
 * path, and casts it to T before passing it to the abstract key, read and write methods that a
 * subclass supplies.
 */
using System.Collections.Generic;
using System.Configuration;

namespace IxvaTor.Shared.Config.XmlImpl
{
    public abstract class UserConfigSection<T> : IConfigSection where T: ConfigurationSection, new()
    {
        private readonly ConfigurationSection mSection;

        public UserConfigSection(ConfigurationSection section)
        {
            mSection = section;
        }

        public string Path
        {
            get { return mSection.SectionInformation.SectionName; }
        }

        public string Name
        {
            get { return mSection.SectionInformation.Name; }
        }

        public IEnumerable<string> Keys
        {
            // The cast throws InvalidCastException when the stored section is not a T.
            get { return getAllKeys((T)mSection); }
        }

         public UserConfigValue this[string name]
         {
             get { return getValueImpl((T)mSection, name); }
             set { setValueImpl((T)mSection, name, value); }
         }

        protected abstract UserConfigValue getValueImpl(T section, string name);

        protected abstract void setValueImpl(T section, string name, UserConfigValue value);

        protected abstract IEnumerable<string> getAllKeys(T section);
    }
    
}
