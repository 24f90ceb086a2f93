using System.Globalization;
using System.Windows.Controls;
using DanteController.Common.Utilities;

namespace DanteController.Common.Rules
{
    /// <summary>
    /// A channel label: 1 to 31 characters, none of them '=', '.' or '@'.
    /// </summary>
    public class DanteLabelValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string label = value as string ?? string.Empty;
            return label.Length > 0 && label.Length <= 31 && label.IndexOfAny(new[] { '=', '.', '@' }) < 0
                ? ValidationResult.ValidResult
                : new ValidationResult(false, Help.GetUIString("INVALID_CHANNEL_LABEL"));
        }
    }
}
