using System;
using System.ComponentModel;
using System.Reflection;

namespace Common.Converters
{
    /// <summary>
    /// Looks an enum member up by the text of its Description attribute.
    /// </summary>
    public static class EnumDescription
    {
        /// <summary>
        /// Returns the member of T whose Description equals the text (exact, case-sensitive), else
        /// the member the text names (in any case). Throws ArgumentException when neither matches.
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
            return (T)(object)ValueOf(typeof(T), description);
        }

        /// <summary>
        /// Returns the member of the enum type whose Description equals the text, else the member
        /// that the text names (in any case) or numbers. Throws ArgumentException when neither
        /// matches.
        /// </summary>
        public static Enum ValueOf(Type enumType, string description)
        {
            foreach (var field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (attribute != null && attribute.Description == description)
                {
                    return (Enum)field.GetValue(null);
                }
            }
            try
            {
                return (Enum)Enum.Parse(enumType, description, true);
            }
            catch (ArgumentException)
            {
                throw new ArgumentException(string.Format("No {0} has the description '{1}'.", enumType.Name, description), "description");
            }
        }

        /// <summary>
        /// The Description of the enum value's member, or its name when it has none. Where several
        /// names share the value, the first of them that has a Description gives it.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            foreach (var field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (attribute != null && field.GetValue(null).Equals(value))
                {
                    return attribute.Description;
                }
            }
            return value.ToString();
        }

        /// <summary>
        /// ValueOf as an extension of the description text.
        /// </summary>
        public static T GetValueFromDescription<T>(this string description)
        {
            return ValueOf<T>(description);
        }
    }
}
