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
        /// A new object of the type, made with its constructor that takes the argument.
        /// </summary>
        public static object GetInstance<T>(this Type type, T argument)
        {
            return Activator.CreateInstance(type, argument);
        }

        /// <summary>
        /// A new object of the type: with its parameterless constructor, else with its
        /// one-argument constructor given a new object of that argument's type (a wrapper around
        /// a new channel).
        /// </summary>
        public static object GetInstance(this Type type)
        {
            if (type.GetConstructor(Type.EmptyTypes) != null)
            {
                return Activator.CreateInstance(type);
            }
            foreach (ConstructorInfo constructor in type.GetConstructors())
            {
                ParameterInfo[] parameters = constructor.GetParameters();
                if (parameters.Length == 1 && parameters[0].ParameterType.GetConstructor(Type.EmptyTypes) != null)
                {
                    return constructor.Invoke(new[] { Activator.CreateInstance(parameters[0].ParameterType) });
                }
            }
            return Activator.CreateInstance(type);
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
