using System.Collections.Generic;

namespace Common.Extensions
{
    /// <summary>
    /// Comparisons of sequences item by item from their start.
    /// </summary>
    public static class ArrayExtensions
    {
        /// <summary>
        /// How many items, from the first on, the two sequences hold equal before they first
        /// differ or one ends: a location's ID nodes [a, b, c] and [a, b, d] give 2.
        /// </summary>
        public static int ConsecutiveIntersectCount<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            int count = 0;
            using (IEnumerator<T> a = first.GetEnumerator())
            using (IEnumerator<T> b = second.GetEnumerator())
            {
                while (a.MoveNext() && b.MoveNext() && EqualityComparer<T>.Default.Equals(a.Current, b.Current))
                {
                    count++;
                }
            }
            return count;
        }
    }
}
