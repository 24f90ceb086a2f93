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

        /// <summary>
        /// ValueOf as an extension of the description text.
        /// </summary>
        public static T GetValueFromDescription<T>(this string description)
        {
            return ValueOf<T>(description);
        }

        /// <summary>
        /// The text of the member's Description attribute, or its name when it has none.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
            return attribute != null ? attribute.Description : value.ToString();
        }
    }
}
