using System.Globalization;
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
            if (string.IsNullOrEmpty(text) || Attributes.IPAddressValidationAttribute.IsIPv4Address(text))
            {
                return ValidationResult.ValidResult;
            }

            return new ValidationResult(false, InvalidAddressMessage);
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
