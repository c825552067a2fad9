/*
 * A set that raises ItemAdded or ItemRemoved after each call that actually changes its membership,
 * and otherwise passes calls through to an inner HashSet.
 */
namespace IxvaTor.Shared.Extension
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class ObservableHashSet<T> : ICollection<T>
    {
        public event Action<T> ItemAdded;

        public event Action<T> ItemRemoved;

        private readonly HashSet<T> _set = new HashSet<T>();

        public bool Add(T item)
        {
            // HashSet.Add returns false for a duplicate, so no event is raised and false is
            // returned.
            if (_set.Add(item))
            {
                ItemAdded?.Invoke(item);
                return true;
            }

            return false;
        }

        public bool Remove(T item)
        {
            // Removing an item that is not present raises no event and returns false.
            if (_set.Remove(item))
            {
                ItemRemoved?.Invoke(item);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The interface's Add goes through the same method, so adds made through ICollection also
        /// raise ItemAdded.
        /// </summary>
        void ICollection<T>.Add(T item) => Add(item);

        public int Count => _set.Count;

        public bool IsReadOnly => false;

        /// <summary>
        /// Clear empties the set without raising ItemRemoved for the items it removes.
        /// </summary>
        public void Clear() => _set.Clear();

        public bool Contains(T item) => _set.Contains(item);

        public void CopyTo(T[] array, int arrayIndex) => _set.CopyTo(array, arrayIndex);

        public IEnumerator<T> GetEnumerator() => _set.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
