using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using IxvaTor.Shared.Config.Data.Reader;
using IxvaTor.Shared.Extension;
using IxvaTor.Shared.IO.Serialization.Xml;

namespace IxvaTor.Shared.Config.Data.Types
{
    /// <summary>
    /// One section of the settings. Options are registered with their default, value type and tag;
    /// values live in the section's reader, and names are matched without regard to case. An
    /// option that is neither registered nor set reads as null.
    /// </summary>
    public abstract class ConfigData
    {
        private readonly Dictionary<string, ConfigValueTypeInfo> mTypes = new Dictionary<string, ConfigValueTypeInfo>(StringComparer.OrdinalIgnoreCase);

        protected ConfigData(ConfigSectionType type, IConfigReader reader)
        {
            Type = type;
            Reader = reader;
        }

        public event EventHandler<ConfigValueEventArgs> ConfigValueChanged;

        public ConfigSectionType Type { get; }

        public IConfigReader Reader { get; }

        /// <summary>
        /// The names that hold a value read from the source or set since.
        /// </summary>
        public IEnumerable<string> Keys => Reader?.Keys ?? Enumerable.Empty<string>();

        /// <summary>
        /// How many registered options the source held.
        /// </summary>
        public int TotalLoadedOptions => Reader == null ? 0 : mTypes.Keys.Count(Reader.HasValue);

        public object this[string name]
        {
            get { return Reader?.GetValue(name); }
            set
            {
                if (Equals(Reader.GetValue(name), value))
                {
                    return;
                }

                Reader.SetValue(name, value);
                ConfigValueChanged?.Invoke(this, new ConfigValueEventArgs { Name = name, NewValue = value });
            }
        }

        protected void Register(string name, object defaultValue, ConfigValueType valueType, ConfigValueTag tag)
        {
            mTypes[name] = new ConfigValueTypeInfo { Tag = tag, ValueType = valueType };
            Reader?.SetDefaultValue(name, defaultValue);
        }

        public bool IsOptionRegistered(string name) => mTypes.ContainsKey(name);

        public ConfigValueTypeInfo GetTypeInfo(string name) => mTypes[name];

        /// <summary>
        /// Adds this section, every registered option and every set value, under its section name.
        /// </summary>
        public void SaveToDict(IDictionary<string, object> dictionary)
        {
            var values = new Dictionary<string, object>();
            foreach (var name in mTypes.Keys.Union(Keys, StringComparer.OrdinalIgnoreCase))
            {
                values[name] = this[name];
            }

            dictionary[Reader.Section] = values;
        }

        #region typed helpers

        public int GetInt(string name) => this[name].TryToInt();

        public float GetFloat(string name) => this[name].TryToFloat();

        public double GetDouble(string name) => this[name].TryToDouble();

        public string GetString(string name) => this[name]?.ToString();

        public bool GetBool(string name) => this[name].TryToBool();

        public void SetBool(string name, bool value) => this[name] = value;

        public Color GetColor(string name, Color defaultValue) => this[name].TryToColor(defaultValue);

        public void SetColor(string name, Color value) => this[name] = value.ToRGB();

        public Color GetColorByName(string name) => this[name].TryToColor();

        public void SetColorByName(string name, Color value) => this[name] = value.IsNamedColor ? value.Name : value.ToRGB();

        public Font GetFont(string name, Font defaultValue) => this[name].TryToFont(defaultValue);

        public void SetFont(string name, Font value) => this[name] = value.Serialize();

        public Point GetPoint(string name) => this[name].TryToPoint();

        public void SetPoint(string name, Point value) => this[name] = value.Serialize();

        public Size GetSize(string name) => this[name].TryToSize();

        public void SetSize(string name, Size value) => this[name] = value.Serialize();

        public Margins GetMargins(string name, Margins defaultValue) => this[name].TryToMargins(defaultValue);

        public void SetMargins(string name, Margins value) => this[name] = value?.ToString();

        public PaperSize GetPaperSize(string name) => this[name] as PaperSize ?? XmlSerialization.Deserialize<PaperSize>(GetString(name));

        public void SetPaperSize(string name, PaperSize value) => this[name] = XmlSerialization.Serialize(value);

        /// <summary>
        /// Reads an array as stored, as JSON text, or element by element from another array type.
        /// </summary>
        public T[] GetArray<T>(string name)
        {
            var value = this[name];
            if (value is T[] array)
            {
                return array;
            }

            if (value is string text)
            {
                // A legacy XML user.config holds an array as <ArrayOfInt>, <ArrayOfDouble> and so on.
                return text.FromJson<T[]>(false) ?? XmlSerialization.Deserialize<T[]>(text);
            }

            if (value is IEnumerable items)
            {
                return items.Cast<object>().Select(i => (T)Convert.ChangeType(i, typeof(T), CultureInfo.InvariantCulture)).ToArray();
            }

            return null;
        }

        public void SetArray<T>(string name, T[] value) => this[name] = value;

        public void SetDoubleArray(string name, double[] value) => SetArray(name, value);

        public void SetIntArray(string name, int[] value) => SetArray(name, value);

        public void SetBoolArray(string name, bool[] value) => SetArray(name, value);

        public void SetStringArray(string name, string[] value) => SetArray(name, value);

        #endregion
    }
}
