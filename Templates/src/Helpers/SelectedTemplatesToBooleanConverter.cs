using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using RoomRWrappers;

namespace Templates.Helpers
{
    /// <summary>
    /// Turns the tick states into a three-state value for a select-all box. It returns true when
    /// all are ticked and the list is non-empty, and null when only some are. Example: 3 of 5
    /// ticked gives null. It returns false when none are ticked, when the list is empty, or when
    /// values[0] is not a wrapper sequence.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class SelectedTemplatesToBooleanConverter : IMultiValueConverter
    {
        /// <summary>
        /// Convert the sources into a binding target value.
        /// </summary>
        /// <param name="values">
        /// The source collection of values.
        /// </param>
        /// <param name="targetType">
        /// The target type of value.
        /// </param> 
        /// <param name="parameter">
        /// The command parameter.
        /// </param>
        /// <param name="culture">
        /// Used to ensure that values pass the correct culture.
        /// </param>
        /// <returns>
        /// The value to be sent to the target.
        /// </returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values[0] is IEnumerable<SelectableItemWrapper<WChannelTemplate>> templates)
            {
                var selectedCount = templates.Where(c => c.IsSelected).Count();

                // select all
                if (selectedCount.Equals(templates.Count()) && templates.Count() > 0)
                {
                    return true;
                }
                // some selected
                else if (selectedCount > 0)
                {
                    return null;
                }                
            }

            return false;
        }

        /// <summary>
        /// Converts a binding target value to the source binding values.
        /// </summary>
        /// <param name="value">
        /// Value.
        /// </param>
        /// <param name="targetTypes">
        /// Target types.
        /// </param>
        /// <param name="parameter">
        /// The command parameter.
        /// </param>
        /// <param name="culture">
        /// Used to ensure that values pass the correct culture.
        /// </param>
        /// <returns>
        /// The values.
        /// </returns>
        /// <exception cref="NotSupportedException">
        /// </exception>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // One-way only. The select-all box sets ticks through commands, not through this
            // converter.
            throw new NotSupportedException();
        }
    }
}
