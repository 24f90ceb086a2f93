using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using DanteController.Common.Utilities;

namespace DanteController.Common.Rules
{
    /// <summary>
    /// A device name as the network takes it: 1 to 31 letters, digits or hyphens, neither first
    /// nor last a hyphen.
    /// </summary>
    public class DanteNameValidationRule : ValidationRule
    {
        private static readonly Regex _name = new Regex("^[A-Za-z0-9](?:[A-Za-z0-9-]{0,29}[A-Za-z0-9])?$");

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            return _name.IsMatch(value as string ?? string.Empty)
                ? ValidationResult.ValidResult
                : new ValidationResult(false, Help.GetUIString("INVALID_DEVICE_NAME"));
        }
    }
}
