using System.Globalization;
using System.Linq;
using System.Windows.Controls;

namespace Common.ValidationRules
{
    /// <summary>
    /// A user name must be given and may hold no white space.
    /// </summary>
    public class UserNameValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string text = value as string;
            if (string.IsNullOrEmpty(text))
            {
                return new ValidationResult(false, "A user name is required.");
            }

            if (text.Any(char.IsWhiteSpace))
            {
                return new ValidationResult(false, "A user name may not contain spaces.");
            }

            return ValidationResult.ValidResult;
        }
    }

    /// <summary>
    /// A password must be given.
    /// </summary>
    public class PasswordValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (string.IsNullOrEmpty(value as string))
            {
                return new ValidationResult(false, "A password is required.");
            }

            return ValidationResult.ValidResult;
        }
    }
}
