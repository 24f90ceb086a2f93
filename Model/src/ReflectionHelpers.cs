using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using RoomRWrappers.Helper;

namespace Model
{
    /// <summary>
    /// Reads what the model's and wrappers' classes declare for the command language: display
    /// names, display types, backing constant names and protocol property names.
    /// </summary>
    public static class ReflectionHelpers
    {
        public static T GetAttribute<T>(this MemberInfo member, bool inherit = true) where T : Attribute
        {
            return member == null ? null : Attribute.GetCustomAttribute(member, typeof(T), inherit) as T;
        }

        /// <summary>
        /// The member's DisplayName, or its own name when it declares none.
        /// </summary>
        public static string GetDisplayName(this MemberInfo member)
        {
            DisplayNameAttribute attribute = member.GetAttribute<DisplayNameAttribute>();
            return attribute != null && !string.IsNullOrEmpty(attribute.DisplayName) ? attribute.DisplayName : member.Name;
        }

        /// <summary>
        /// The display name of an object's class.
        /// </summary>
        public static string GetDisplayName(object item)
        {
            return (item as MemberInfo ?? item.GetType()).GetDisplayName();
        }

        /// <summary>
        /// Whether the property is shown under the given name.
        /// </summary>
        public static bool HasDisplayNameOf(PropertyInfo property, string displayName)
        {
            return string.Equals(property.GetDisplayName(), displayName, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// The type the property's value is shown as, or null when it declares none.
        /// </summary>
        public static Type GetDisplayType(PropertyInfo property)
        {
            DisplayTypeAttribute attribute = property.GetAttribute<DisplayTypeAttribute>();
            return attribute != null ? attribute.DisplayType : null;
        }

        /// <summary>
        /// The name of the constant the property stands for, or null when it declares none.
        /// </summary>
        public static string GetDSConstantName(PropertyInfo property)
        {
            RmrConstantNameAttribute attribute = property.GetAttribute<RmrConstantNameAttribute>();
            return attribute != null ? attribute.RmrConstantName : null;
        }

        /// <summary>
        /// The protocol property a wrapper property stands for, or its own name.
        /// </summary>
        public static string GetRmrPropertyNameAlias(this PropertyInfo property)
        {
            RmrPropertyNameAliasAttribute attribute = property.GetAttribute<RmrPropertyNameAliasAttribute>();
            return attribute != null ? attribute.RmrPropertyName : property.Name;
        }

        /// <summary>
        /// The public instance properties of an object that can be read, indexers left out.
        /// </summary>
        public static IEnumerable<PropertyInfo> GetClassInstanceProperties(object instance)
        {
            return instance == null ? Enumerable.Empty<PropertyInfo>() : GetDisplayableClassInstanceProperties(instance.GetType());
        }

        public static IEnumerable<PropertyInfo> GetDisplayableClassInstanceProperties(this Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0);
        }
    }
}
