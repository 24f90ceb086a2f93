using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Common.Converters
{
    /// <summary>
    /// The value-to-text table that a drop-down list of an enum shows.
    /// </summary>
    public static class EnumToDictionary
    {
        /// <summary>
        /// Each value of the enum that has a Description, with that description, in declaration
        /// order; where several names share a value, the first described one gives it. Names
        /// without a Description (those that other readers give a value) are left out.
        /// </summary>
        public static Dictionary<uint, string> Convert(Type enumType)
        {
            var result = new Dictionary<uint, string>();
            foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                uint key = System.Convert.ToUInt32(field.GetValue(null));
                if (attribute != null && !result.ContainsKey(key))
                {
                    result.Add(key, attribute.Description);
                }
            }
            return result;
        }
    }
}
