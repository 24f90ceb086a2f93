using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace Common
{
    /// <summary>
    /// A view model whose properties carry validation attributes (IPAddressValidation,
    /// SubnetValidation …): it tells the view each failing property's error through
    /// IDataErrorInfo and counts the properties that pass, so a dialog enables OK when none fails.
    /// </summary>
    public class ViewModelBaseWithAttributeValidation : ViewModelSupport.ViewModelBase, IDataErrorInfo
    {
        /// <summary>
        /// How many properties carry a validation attribute.
        /// </summary>
        protected int TotalPropertiesWithValidationCount
        {
            get { return ValidatedProperties.Count(); }
        }

        /// <summary>
        /// How many of them pass all their attributes now.
        /// </summary>
        protected int ValidPropertiesCount
        {
            get { return ValidatedProperties.Count(property => GetValidationError(property) == null); }
        }

        public string Error
        {
            get { return string.Empty; }
        }

        public string this[string columnName]
        {
            get
            {
                PropertyInfo property = GetType().GetProperty(columnName);
                return (property == null ? null : GetValidationError(property)) ?? string.Empty;
            }
        }

        private IEnumerable<PropertyInfo> ValidatedProperties
        {
            get { return GetType().GetProperties().Where(property => property.IsDefined(typeof(ValidationAttribute), true)); }
        }

        /// <summary>
        /// The message of the property's first attribute that its value fails, or null.
        /// </summary>
        private string GetValidationError(PropertyInfo property)
        {
            object value = property.GetValue(this, null);
            ValidationAttribute failed = property.GetCustomAttributes(typeof(ValidationAttribute), true)
                .Cast<ValidationAttribute>().FirstOrDefault(attribute => !attribute.IsValid(value));
            return failed == null ? null : failed.FormatErrorMessage(property.Name);
        }
    }
}
