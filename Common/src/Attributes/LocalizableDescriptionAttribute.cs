/*
 * Supplies a Description that is translated on first read: the getter reflects over the type given
 * to the constructor for static ResourceManager and Culture properties, then swaps the stored text
 * for the resource string keyed by that text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Common.Attributes
{
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class LocalizableDescriptionAttribute : DescriptionAttribute
    {
        private readonly Type _resourcesType;
        private bool _isLocalized;

        public LocalizableDescriptionAttribute(string description, Type resourcesType)
            : base(description)
        {
            _resourcesType = resourcesType;
        }

        public override string Description
        {
            get
            {
                if (!_isLocalized)
                {
                    var resourceManager = _resourcesType.InvokeMember("ResourceManager",
                        BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, new object[] { }) as ResourceManager;

                    var resourceCulture = _resourcesType.InvokeMember("Culture",
                        BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, new object[] { }) as CultureInfo;

                    // Set before the lookup, so the lookup runs at most once per attribute
                    // instance; if no ResourceManager comes back, the constructor's text stays as
                    // the description.
                    _isLocalized = true;

                    if (resourceManager != null)
                    {
                        DescriptionValue = resourceManager.GetString(DescriptionValue, resourceCulture);
                    }
                }

                return DescriptionValue;
            }
        }
    }
}
