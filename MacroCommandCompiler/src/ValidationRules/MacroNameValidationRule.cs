/*
 * Checks a macro name typed into a WPF binding. Null or empty input passes. A name longer than 128
 * characters fails with the length message, and otherwise the name must match the generic name
 * pattern or it fails with the invalid-characters message.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using Common;
using Common.Properties;

namespace MacroCommandCompiler.ValidationRules
{
    public class MacroNameValidationRule : ValidationRule
    {
        private const int MAX_MACRO_NAME_LENGTH = 128;

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // A value that is not a string becomes null here and is therefore reported as valid.
            string nameString = value as string;
            if (String.IsNullOrEmpty(nameString))
            {
                return new ValidationResult(true, null); // returns valid
            }

            // verify the length, no longer than MAX_MACRO_NAME_LENGTH
            if (nameString.Length > MAX_MACRO_NAME_LENGTH)
            {
                string message = String.Format(Resources.ConfigurationNameValTooLong, MAX_MACRO_NAME_LENGTH);
                return new ValidationResult(false, message);
            }

            Regex regex = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);

            // verify file name can be made
            if (!regex.IsMatch(nameString))
            {
                    return new ValidationResult(false, Resources.ConfigurationNameValInvalidChars);
            }

            return new ValidationResult(true, null);
        }
    }
}
