/*
 * Parses text such as "a:1;b:2" into a dictionary.
 */
namespace IxvaTor.Shared.IO.Serialization.KeyValue
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using IxvaTor.Shared.Extension;

    public static class KeyValueSerialization
    {
        public static Dictionary<string, string> FromString(string value, char itemsSeparator = ';', char keyValueSeparator = ':', bool rethrow = false)
        {
            try
            {
                // Empty pieces are dropped within each item, so "a::1" still pairs a with 1; items
                // without exactly two pieces, like "a" or "a:1:2", are skipped. A repeated key
                // makes Add throw, so the whole result is empty unless rethrow is set.
                var parts = value.Split(itemsSeparator).Select(v => v.Split(new char[] { keyValueSeparator }, StringSplitOptions.RemoveEmptyEntries));
                var dict = new Dictionary<string, string>();
                parts.ForEach(kv =>
                {
                    if (kv.Length == 2)
                    {
                        dict.Add(kv[0], kv[1]);
                    }
                });
                return dict;
            }
            catch
            {
                if (rethrow) { throw; }
            }

            return new Dictionary<string, string>();
        }
    }
}
