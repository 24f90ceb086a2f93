using System;
using System.ComponentModel;

namespace Common.Converters
{
    /// <summary>
    /// Looks an enum member up by the text of its Description attribute.
    /// </summary>
    public static class EnumDescription
    {
        /// <summary>
        /// Returns the member of T whose Description equals the text (exact, case-sensitive).
        /// Throws ArgumentException when no member has that description.
        /// </summary>
        public static T ValueOf<T>(string description)
        {
            foreach (var field in typeof(T).GetFields())
            {
                var attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (attribute != null && attribute.Description == description)
                {
                    return (T)field.GetValue(null);
                }
            }
            throw new ArgumentException(string.Format("No {0} has the description '{1}'.", typeof(T).Name, description), "description");
        }
    }
}
