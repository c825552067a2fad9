using System;
using System.Collections.Generic;

namespace IxvaTor.Shared.Config.Data.Reader
{
    /// <summary>
    /// Keeps a section's values and defaults in dictionaries whose keys ignore case.
    /// </summary>
    public abstract class ConfigReader : IConfigReader
    {
        private readonly Dictionary<string, object> mValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> mDefaults = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        protected ConfigReader(string section, IDictionary<string, object> values)
        {
            Section = section;
            // One by one, so that of two keys that differ only in case the later one stands.
            foreach (var pair in values ?? new Dictionary<string, object>())
            {
                mValues[pair.Key] = pair.Value;
            }
        }

        public string Section { get; }

        public IEnumerable<string> Keys => mValues.Keys;

        public void SetDefaultValue(string name, object value) => mDefaults[name] = value;

        public object GetDefaultValue(string name) => mDefaults.TryGetValue(name, out object value) ? value : null;

        public bool HasValue(string name) => mValues.ContainsKey(name);

        public object GetValue(string name) => mValues.TryGetValue(name, out object value) ? value : GetDefaultValue(name);

        public void SetValue(string name, object value) => mValues[name] = value;

        public void OnMigrate(IConfigMigration migration) => migration.Migrate(Section, mValues);
    }
}
