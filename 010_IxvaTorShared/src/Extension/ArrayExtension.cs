/*
 * Array helpers that rebuild an array with elements removed or inserted, treating only the first
 * pointCount entries as live data; both return a new array sized from pointCount, not from the
 * source length.
 */
namespace IxvaTor.Shared.Extension
{
    using System;

    public static class ArrayExtension
    {
        /// <summary>
        /// Returns null on bad arguments; e.g. pointCount 10, index 2, count 3 gives a 7-element
        /// array holding items 0–1 and 5–9.
        /// </summary>
        public static T[] RemoveRange<T>(this T[] originalArray, int index, int count, int pointCount)
        {
            if ((originalArray == null) ||
                (index < 0) ||
                (count < 0) ||
                ((index + count) > pointCount))
                return null;

            var removeIndex = index;
            int removedElementCount = count;
            int originalSize = pointCount;

            var newArray = new T[originalSize - removedElementCount];

            // Copy the prefix of the array
            Array.Copy(originalArray, 0, newArray, 0, removeIndex);

            // Copy the postfix of the array
            Array.Copy(originalArray, removeIndex + removedElementCount, newArray, removeIndex, originalSize - removeIndex - removedElementCount);

            return newArray;
        }

        /// <summary>
        /// Position must lie between 0 and pointCount and the source must hold at least pointCount
        /// items; e.g. pointCount 4, position 1 gives 5 slots: old 0, element, old 1–3.
        /// </summary>
        public static T[] Insert<T>(this T[] originalArray, int position, T element, int pointCount)
        {
            //expand array!
            T[] newArray = new T[pointCount + 1];
            newArray[position] = element;
            if (position > 0)
            {
                Array.Copy(originalArray, 0, newArray, 0, position);
            }
            Array.Copy(originalArray, position, newArray, (position + 1), (pointCount - position));
            return newArray;
        }

        /// <summary>
        /// Throws on an empty array, since index -1 is out of range.
        /// </summary>
        public static T Last<T>(this T[] array)
        {
            return array[array.Length - 1];
        }
    }
}
