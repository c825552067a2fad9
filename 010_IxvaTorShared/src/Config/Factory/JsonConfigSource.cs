/*
 * Reads and writes configuration kept as JSON text in one file. Load reads the whole file into
 * memory. CreateReader then picks one top-level section out of that text, flattens its properties
 * into a name-to-value dictionary and hands it to a JsonConfigReader. Save goes the other way:
 * each ConfigData writes into a shared dictionary, which is serialized with the invariant culture,
 * skipping the named properties. CreateReader relies on Load having run first.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using IxvaTor.Shared.Config.Data.Reader;
using IxvaTor.Shared.Config.Data.Types;
using IxvaTor.Shared.IO.FileSystem;
using IxvaTor.Shared.IO.Serialization.Json;
using IxvaTor.Shared.Localization;

namespace IxvaTor.Shared.Config.Factory
{
    internal class JsonConfigSource : IConfigSource
    {
        private readonly string mPath;
        /// <summary>
        /// Raw JSON text of the whole file. It is set only by Load and stays null until a load
        /// finds the file.
        /// </summary>
        private string mData;

        /// <summary>
        /// Turns one section's properties into a dictionary keyed by property name. Scalars become
        /// string, bool, int or float, and arrays become a typed array. Token types not listed,
        /// such as nested objects or null, are left out. Any exception, for example an integer too
        /// large for int, ends the walk and returns the entries added so far.
        /// </summary>
        private Dictionary<string, object> loadJsonData(string section)
        {
            var dictionary = new Dictionary<string, object>();
            try
            {
                IEnumerable<JToken> jTokens;
                // When the section value is not a token sequence, the dictionary stays empty.
                jTokens = JsonSerialiation.GetRawFieldValue(mData, section) as IEnumerable<JToken>;
                if (jTokens != null)
                {
                    foreach (var item in jTokens)
                    {
                        var jProperty = item as JProperty;

                        switch (jProperty.Value.Type)
                        {
                        case JTokenType.String:
                            dictionary.Add(jProperty.Name, jProperty.Value.Value<string>());
                            break;
                        case JTokenType.Boolean:
                            dictionary.Add(jProperty.Name, jProperty.Value.Value<bool>());
                            break;
                        case JTokenType.Integer:
                            dictionary.Add(jProperty.Name, jProperty.Value.Value<int>());
                            break;
                        case JTokenType.Float:
                            // Scalar floats are narrowed to float, while float elements inside
                            // arrays are kept as double below.
                            dictionary.Add(jProperty.Name, jProperty.Value.Value<float>());
                            break;
                        case JTokenType.Array:
                            var values = jProperty.Value.Values();
                            var boolValues = new List<bool>();
                            var intValues = new List<int>();
                            var doubleValues = new List<double>();
                            var stringValues = new List<string>();
                            if (values != null)
                            {
                                var lastType = JTokenType.None;

                                foreach (var v in values)
                                {
                                    lastType = v.Type;

                                    switch (v.Type)
                                    {
                                    case JTokenType.Boolean:
                                        boolValues.Add(v.Value<bool>());
                                        break;

                                    case JTokenType.Float:
                                        doubleValues.Add(v.Value<double>());
                                        break;

                                    case JTokenType.Integer:
                                        intValues.Add(v.Value<int>());
                                        break;

                                    case JTokenType.String:
                                        stringValues.Add(v.Value<string>());
                                        break;
                                    }
                                }

                                // The array takes the type of its last element, and elements of
                                // other types are dropped. For example, [1, 2, "a"] becomes
                                // string[] { "a" }. An empty array leaves lastType at None and
                                // adds no entry.
                                switch (lastType)
                                {
                                case JTokenType.String:
                                    dictionary.Add(jProperty.Name, stringValues.ToArray());
                                    break;
                                case JTokenType.Boolean:
                                    dictionary.Add(jProperty.Name, boolValues.ToArray());
                                    break;
                                case JTokenType.Integer:
                                    dictionary.Add(jProperty.Name, intValues.ToArray());
                                    break;
                                case JTokenType.Float:
                                    dictionary.Add(jProperty.Name, doubleValues.ToArray());
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return dictionary;
        }

        public JsonConfigSource(string path)
        {
            mPath = path;
        }

        public string Path => mPath;

        public IConfigReader CreateReader(string section)
        {
            // The section is parsed afresh on each call from the text of the latest Load.
            var dictData = loadJsonData(section);
            return new JsonConfigReader(section, dictData);
        }

        public void Load(Encoding encoding)
        {
            try
            {
                // A missing file is not an error: mData keeps its previous value.
                if (!FileUtils.Exists(mPath))
                    return;
                mData = File.ReadAllText(mPath, encoding);
            }
            catch
            {
            }
        }

        public void Save(
            IEnumerable<ConfigData> configs,
            IEnumerable<string> propertiesToIgnore,
            Encoding encoding)
        {
            var dictionary = new Dictionary<string, object>();

            foreach (var config in configs)
                config.SaveToDict(dictionary);

            string data = JsonSerialiation.Serialize(
                dictionary,
                LocalizationInfo.InvariantCulture,
                new IgnoreFilterResolver(propertiesToIgnore));

            // The whole file is rewritten, but mData is not updated, so later readers still see
            // the text from the last Load.
            FileUtils.WriteAll(mPath, data, encoding);
        }
    }
}
