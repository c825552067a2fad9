/*
 * Extension methods over dictionaries for copying entries in bulk, looking up with a fallback,
 * writing a value only when allowed, and renaming a key. Each method works on the dictionary
 * passed in and keeps no state of its own.
 */
namespace IxvaTor.Shared.Extension
{
    using System.Collections.Generic;

    public static class DictionaryExtension
    {
        /// <summary>
        /// Uses Add, so a key that dict already holds throws ArgumentException partway through,
        /// after the earlier entries have been added.
        /// </summary>
        public static void AddFromDictionary<TKey, TValue>(this Dictionary<TKey, TValue> dict, IReadOnlyDictionary<TKey, TValue> sourceDict)
        {
            foreach (var item in sourceDict)
            {
                dict.Add(item.Key, item.Value);
            }
        }

        public static TValue GetValue<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dict, TKey key, TValue defaultValue = default)
        {
            return dict.ContainsKey(key) ? dict[key] : defaultValue;
        }

        /// <summary>
        /// With replace false, an existing key keeps its old value. A missing key is written
        /// whatever replace says.
        /// </summary>
        public static void SetValue<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key, TValue value, bool replace = true)
        {
            if (dict.ContainsKey(key))
            {
                if (replace)
                {
                    dict[key] = value;
                }
            }
            else
            {
                dict[key] = value;
            }
        }

        /// <summary>
        /// A missing oldKey leaves the dictionary unchanged.
        /// </summary>
        public static void ReplaceKey<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey oldKey, TKey newKey)
        {
            if (dict.ContainsKey(oldKey) == false)
            {
                return;
            }
            var value = dict[oldKey];
            dict.Remove(oldKey);
            // If newKey already exists, Add throws after oldKey has already been removed.
            dict.Add(newKey, value);
        }
    }
}
