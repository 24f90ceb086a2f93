using System;
using System.ComponentModel;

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
    }
}
