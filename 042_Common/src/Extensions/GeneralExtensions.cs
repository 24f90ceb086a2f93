using System;
using System.Collections.Generic;
using System.Reflection;

namespace Common.Extensions
{
    public static class GeneralExtensions
    {
        public static bool IsObsolete(this Enum value)
        {
            // Needs a single named member. Undefined numbers or combined flags have no matching
            // field, so GetField returns null and this throws.
            ObsoleteAttribute[] attributes = (ObsoleteAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(ObsoleteAttribute), false);
            return attributes != null && attributes.Length > 0;
        }

        public static bool IsObsolete(this FieldInfo fi)
        {
            ObsoleteAttribute[] attributes = (ObsoleteAttribute[]) fi.GetCustomAttributes(typeof (ObsoleteAttribute), false);
            return attributes != null && attributes.Length > 0;
        }

        /// <summary>
        /// The items in their order, without those whose key an earlier item already had.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            var keys = new HashSet<TKey>();
            foreach (TSource item in source)
            {
                if (keys.Add(keySelector(item)))
                {
                    yield return item;
                }
            }
        }
    }
}
