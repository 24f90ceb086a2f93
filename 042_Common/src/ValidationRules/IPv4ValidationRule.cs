using System.Globalization;
using System.Net;
using System.Windows.Controls;

namespace Common.ValidationRules
{
    /// <summary>
    /// Accepts an empty text or a dotted IPv4 address of four decimal parts, each 0 to 255.
    /// </summary>
    public class IPv4ValidationRule : ValidationRule
    {
        public const string InvalidAddressMessage = "Enter an IPv4 address such as 192.168.1.10.";

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string text = value as string;
            if (string.IsNullOrEmpty(text) || IsIPv4Address(text))
            {
                return ValidationResult.ValidResult;
            }

            return new ValidationResult(false, InvalidAddressMessage);
        }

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
    }

    /// <summary>
    /// Like IPv4ValidationRule, but an empty text is an error too.
    /// </summary>
    public class IPv4NotBlankValidationRule : ValidationRule
    {
        public const string BlankAddressMessage = "An IPv4 address is required.";

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string text = value as string;
            if (string.IsNullOrEmpty(text))
            {
                return new ValidationResult(false, BlankAddressMessage);
            }

            return new IPv4ValidationRule().Validate(text, cultureInfo);
        }
    }
}
