/*
 * JSON helpers built on Newtonsoft.Json: JsonSerialiation wraps JsonConvert with indented output
 * and optional culture or settings, and reads single fields from a JSON object string.
 * IgnoreFilterResolver drops named properties from output, and JsonSerializable plugs these
 * helpers into the Serializable base so derived types serialize themselves and deserialize with
 * the invariant culture.
 */
namespace IxvaTor.Shared.IO.Serialization.Json
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json.Serialization;
    using IxvaTor.Shared.Localization;

    /// <summary>
    /// Matches on the JSON property name, which differs from the member name when a JsonProperty
    /// attribute renames it; the match is exact and case-sensitive.
    /// </summary>
    public class IgnoreFilterResolver : DefaultContractResolver
    {
        private List<string> mProps = new List<string>();

        public IgnoreFilterResolver(IEnumerable<string> props)
        {
            this.mProps.AddRange(props);
        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var prop = base.CreateProperty(member, memberSerialization);
            if (mProps.Contains(prop.PropertyName))
            {
                // The property stays in the contract, so it can still be read when deserializing;
                // only writing is skipped.
                prop.ShouldSerialize = _1 => false;
            }
            return prop;
        }
    }

    public static class JsonSerialiation
    {
        public static string Serialize(object value) => JsonConvert.SerializeObject(value, Formatting.Indented);

        public static string Serialize(object value, JsonSerializerSettings settings) => JsonConvert.SerializeObject(value, Formatting.Indented, settings);

        /// <summary>
        /// A null resolver leaves Newtonsoft's default contract resolver in use.
        /// </summary>
        public static string Serialize(object value, System.Globalization.CultureInfo culture, DefaultContractResolver resolver = null)
        {
            var settings = new JsonSerializerSettings
            {
                Culture = culture,
                ContractResolver = resolver
            };

            return Serialize(value, settings);
        }

        public static T Deserialize<T>(string data) => JsonConvert.DeserializeObject<T>(data);

        public static T Deserialize<T>(string data, JsonSerializerSettings settings) => JsonConvert.DeserializeObject<T>(data, settings);

        public static T Deserialize<T>(string data, System.Globalization.CultureInfo culture) => JsonConvert.DeserializeObject<T>(data, new JsonSerializerSettings
        {
            Culture = culture
        });

        /// <summary>
        /// Returns null for null input, a missing field and a JSON null; nested objects and arrays
        /// come back as JObject or JArray. Malformed JSON or a top-level array throws, unlike
        /// GetFieldValue.
        /// </summary>
        public static object GetRawFieldValue(string data, string fieldName)
        {
            if (data == null)
            {
                return null;
            }

            var json = JObject.Parse(data);
            var output = json.ToObject<Dictionary<string, object>>();

            if (output.ContainsKey(fieldName))
            {
                return output[fieldName];
            }

            return null;
        }

        /// <summary>
        /// Any failure, including a missing field or a value that cannot convert to T, yields
        /// default(T).
        /// </summary>
        public static T GetFieldValue<T>(string data, string fieldName)
        {
            try
            {
                var jsonObj = JObject.Parse(data);
                return jsonObj[fieldName].Value<T>();
            }
            catch
            {
                return default(T);
            }
        }
    }

    /// <summary>
    /// Serialize uses the plain indented overload, while makeDeserialize passes the invariant
    /// culture; derived types still supply onDeserialize to apply the parsed T.
    /// </summary>
    public abstract class JsonSerializable<T> : Serializable<T>
    {
        public override string Serialize()
        {
            return JsonSerialiation.Serialize(this);
        }

        protected override T makeDeserialize(string data)
        {
            return JsonSerialiation.Deserialize<T>(data, LocalizationInfo.InvariantCulture);
        }
    }
}
