using System;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Globalization;

namespace Common.Attributes
{
    /// <summary>
    /// Accepts a dotted IPv4 address of four decimal parts, each 0 to 255, and the text given for
    /// an empty field ("" where the field may stay empty, null where an address is required).
    /// 0.0.0.0, the address an invalid entry is reset to, passes only where it is allowed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class IPAddressValidationAttribute : ValidationAttribute
    {
        public IPAddressValidationAttribute(string emptyValue, bool allowUnsetAddress)
        {
            EmptyValue = emptyValue;
            AllowUnsetAddress = allowUnsetAddress;
        }

        /// <summary>
        /// The text accepted in place of an address, or null where none is.
        /// </summary>
        public string EmptyValue { get; }

        /// <summary>
        /// Whether 0.0.0.0 is accepted.
        /// </summary>
        public bool AllowUnsetAddress { get; }

        public override bool IsValid(object value)
        {
            string text = value as string ?? string.Empty;
            if (text == EmptyValue)
            {
                return true;
            }
            return IsIPv4Address(text) && (AllowUnsetAddress || ToUInt32(text) != 0);
        }

        /// <summary>
        /// Whether the text is a dotted IPv4 address of four decimal parts, each 0 to 255. It stands
        /// here, not in the WPF rule that calls it too, so the view models' rules run without WPF.
        /// </summary>
        internal static bool IsIPv4Address(string text)
        {
            string[] parts = text.Split('.');
            if (parts.Length != 4)
            {
                return false;
            }

            foreach (string part in parts)
            {
                byte number;
                if (part.Length == 0 || part.Length > 3 || !byte.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out number))
                {
                    return false;
                }
            }

            IPAddress address;
            return IPAddress.TryParse(text, out address);
        }

        /// <summary>
        /// The address as a number, its first part the highest byte.
        /// </summary>
        protected static uint ToUInt32(string address)
        {
            byte[] bytes = IPAddress.Parse(address).GetAddressBytes();
            return (uint)bytes[0] << 24 | (uint)bytes[1] << 16 | (uint)bytes[2] << 8 | bytes[3];
        }
    }
}
