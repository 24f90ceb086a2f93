using System;
using System.ComponentModel.DataAnnotations;

namespace Common.Attributes
{
    /// <summary>
    /// Accepts a device name that is given and holds no space, the rule the device rename dialogs
    /// check.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class DeviceNameValidationAttribute : ValidationAttribute
    {
        public DeviceNameValidationAttribute()
            : base("A device name is required and may not contain spaces.")
        {
        }

        public override bool IsValid(object value)
        {
            string text = value as string;
            return !string.IsNullOrEmpty(text) && !text.Contains(" ");
        }
    }
}
