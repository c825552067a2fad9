/*
 * General sequence helpers: element-wise comparison, conversion from arrays, add-or-replace, first
 * match with a fallback, filtering by type, iteration with actions, index search, and a maximum
 * chosen by a caller's function. Several methods index through Count and ElementAt inside loops,
 * so a lazy sequence is enumerated again on each step. FindIndex is what AddOrUpdate uses to
 * locate an existing element.
 */
namespace IxvaTor.Shared.Extension
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class IEnumerableExtension
    {
        public static bool ByElementEquals<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            if (first.Count() != second.Count())
            {
                return false;
            }

            for (var i = 0; i < first.Count(); i++)
            {
                // Compares element by element with Equals; a null element in first throws
                // NullReferenceException.
                if (first.ElementAt(i).Equals(second.ElementAt(i)) == false)
                {
                    return false;
                }
            }

            return true;
        }

        public static IEnumerable<T> ConvertArrayToEnumerable<T>(this Array arr)
        {
            var list = new List<T>();
            // The foreach casts each element to T, so an element of another type throws
            // InvalidCastException.
            foreach (T val in arr)
            {
                list.Add(val);
            }

            return list;
        }

        public static ICollection<T> AddRange<T>(this ICollection<T> collection, params T[] items)
        {
            // Uses this file's ForEach. It returns the same collection, so calls can be chained.
            items.ForEach(i => collection.Add(i));
            return collection;
        }

        public static ICollection<T> AddOrUpdate<T>(this ICollection<T> collection, T item, Func<T, bool> predicate)
        {
            // Replaces the first element matching predicate by removing it and adding item at the
            // end, so in a List the item moves to the last position. With no match, item is simply
            // appended.
            var index = collection.FindIndex(i => predicate(i));
            if (index < 0)
            {
                collection.Add(item);
            }
            else
            {
                collection.Remove(collection.ElementAt(index));
                collection.Add(item);
            }

            return collection;
        }

        public static T FirstOr<T>(this IEnumerable<T> items, Func<T, bool> predicate, T defaultValue)
        {
            try
            {
                var item = items.FirstOrDefault(i => predicate(i));
                // FirstOrDefault gives default(T) when nothing matches. For reference types that
                // null becomes defaultValue. For a value type such as int, a missing match returns
                // 0, not defaultValue, because the boxed 0 is not null. An exception thrown by
                // predicate also yields defaultValue.
                return (object)item == null ? defaultValue : item;
            }
            catch
            {
                return defaultValue;
            }
        }

        public static IEnumerable<TCast> CastIfPossible<T, TCast>(this IEnumerable<T> items) where TCast : class
        {
            var list = new List<TCast>();
            foreach (var item in items)
            {
                // Keeps, in order, only the items that are TCast; null items are dropped because
                // the is test fails for null.
                if (item is TCast)
                {
                    list.Add(item as TCast);
                }
            }

            return list;
        }

        public static List<T> Range<T>(params T[] items)
        {
            var list = new List<T>();
            list.AddRange(items);
            return list;
        }

        public static void ForeachIf<T>(this IEnumerable<T> items, params KeyValuePair<T, Action<T>>[] actions)
        {
            foreach (var item in items)
            {
                // For each item, the first pair whose Key equals it supplies the action. Items
                // with no pair are skipped, because the default pair has a null Value.
                var action = actions.FirstOrDefault(a => a.Key.Equals(item));
                action.Value?.Invoke(item);
            }
        }

        /// <summary>
        /// Runs action on every item immediately and returns the same sequence, not a copy; a null
        /// action does nothing.
        /// </summary>
        public static IEnumerable<T> ForEachAnd<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action?.Invoke(item);
            }

            return items;
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            items.ForEachAnd(action);
        }

        /// <summary>
        /// LINQ does not allow getting index within foreach loop, only via Where that returns tuple <element, index>
        /// But that will not return element itself
        /// </summary>
        public static int FindIndex<T>(this IEnumerable<T> items, Func<T, bool> predicate)
        {
            // Returns the zero-based index of the first item that matches, or -1 when none does.
            for (var i = 0; i < items.Count(); i++)
            {
                var item = items.ElementAt(i);
                if (predicate(item))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// func(max, item) returns true when item should replace the current choice, so the
        /// function decides whether this finds a maximum or a minimum. An empty sequence gives
        /// default(T). For example, with (m, x) =&gt; x &gt; m over 3, 7, 5 the result is 7, and
        /// with a strict test ties keep the earlier element.
        /// </summary>
        public static T FindMax<T>(this IEnumerable<T> items, Func<T, T, bool> func)
        {
            if (items.Count() == 0)
            {
                return default(T);
            }

            var max = items.FirstOrDefault();
            if (items.Count() == 1)
            {
                return max;
            }

            for (var i = 1; i < items.Count(); i++)
            {
                var item = items.ElementAt(i);
                if (func(max, item))
                {
                    max = item;
                }
            }

            return max;
        }
    }
}
