using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Common.ValidationRules
{
    /// <summary>
    /// Checks every binding of a dialog and its children before the dialog accepts its input.
    /// </summary>
    public static class DialogValidator
    {
        /// <summary>
        /// Pushes each bound value of the element and of its logical children through its
        /// validation rules; true when none of them reports an error.
        /// </summary>
        public static bool IsValid(DependencyObject parent)
        {
            bool valid = true;
            LocalValueEnumerator localValues = parent.GetLocalValueEnumerator();
            while (localValues.MoveNext())
            {
                BindingExpression expression = BindingOperations.GetBindingExpression(parent, localValues.Current.Property);
                if (expression != null)
                {
                    expression.UpdateSource();
                }
            }

            if (Validation.GetHasError(parent))
            {
                valid = false;
            }

            foreach (DependencyObject child in LogicalTreeHelper.GetChildren(parent).OfType<DependencyObject>())
            {
                if (!IsValid(child))
                {
                    valid = false;
                }
            }

            return valid;
        }
    }
}
