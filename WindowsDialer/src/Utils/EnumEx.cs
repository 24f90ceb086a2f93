/*
 * Converts between enum values and display text: GetDescription returns a member's Description
 * attribute or, if it has none, the member's name, and GetValueFromDescription looks up the member
 * from that same text.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using WindowsDialer.Utils;

namespace WindowsDialer.Utils
{
    public static class EnumEx
    {
        /// <summary>
        /// Returns the first field matching by Description if it has one, else by name, so a
        /// described member is not found by its name; throws InvalidOperationException for a
        /// non-enum T and ArgumentException when nothing matches.
        /// </summary>
        public static T GetValueFromDescription<T>(this string description)
        {
            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();
            foreach (var field in type.GetFields())
            {
                DescriptionAttribute attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (attribute != null)
                {
                    if (attribute.Description == description) return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description) return (T)field.GetValue(null);
                }
            }
            throw new ArgumentException("Not found.", "description");
        }

        public static string GetDescription(this Enum value)
        {
            // value.ToString() must name a single defined member; for a combined or undefined
            // value, GetField finds no field and the attribute lookup fails.
            DescriptionAttribute attribute = Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute)) as DescriptionAttribute;
            return attribute == null ? value.ToString() : attribute.Description;
        }
    }
}
