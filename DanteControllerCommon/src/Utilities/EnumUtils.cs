using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DanteController.Common.Utilities
{
    public static class EnumUtils
    {
        /// <summary>
        /// The text an enum value is shown with: its Description, or its name when it has none.
        /// </summary>
        public static string GetEnumDescriptionFriendlyName(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var description = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return description == null ? value.ToString() : description.Description;
        }

        /// <summary>
        /// The same text, as the views and UI string keys read it.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            return GetEnumDescriptionFriendlyName(value);
        }

        /// <summary>
        /// The texts of every value of an enum type, in declaration order.
        /// </summary>
        public static List<string> GetEnumDescriptions(Type enumType)
        {
            return Enum.GetValues(enumType).Cast<Enum>().Select(GetEnumDescription).ToList();
        }

        /// <summary>
        /// The value of an enum type shown with the given text (its Description or its name).
        /// A text no value has throws ArgumentException.
        /// </summary>
        public static object GetEnumFromDescription(string description, Type enumType)
        {
            foreach (Enum value in Enum.GetValues(enumType))
            {
                if (GetEnumDescription(value) == description)
                {
                    return value;
                }
            }
            throw new ArgumentException(description, "description");
        }
    }
}
