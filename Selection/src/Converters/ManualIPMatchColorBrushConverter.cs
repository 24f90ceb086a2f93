using System;
using System.Net;
using System.Windows;
using System.Windows.Media;
using System.Windows.Data;

namespace Selection.Converters
{
    /// <summary>
    /// Defines a converter that checks for a matching IP addressed.
    /// </summary>
    public class ManualIPMatchColorBrushConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts source bindings to a target proptery.
        /// </summary>
        /// <param name="values">The values of the binding objects.</param>
        /// <param name="targetType">The target property type.</param>
        /// <param name="parameter">The converter paramter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>The converted value.</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Expected order: [0] device IP string, [1] manual IP string, [2] selected flag, [3]
            // enabled flag. With fewer than four values the static brush is used.
            if (values.Length < 4)
            {
                return (Brush)Application.Current.Resources["TreeView.Static.ForegroundBrush"];
            }

            try
            {
                if (!(values[0] is string) || !(values[1] is string) || !(values[2] is bool) || !(values[3] is bool))
                {
                    return (Brush)Application.Current.Resources["TreeView.Static.ForegroundBrush"];
                }

                string deviceInfoIP = values[0] as string;
                string manualIPString = values[1] as string;
                bool treeViewItemSelcted = (bool)values[2];
                bool treeViewItemEnabled = (bool)values[3];

                if (deviceInfoIP != null && manualIPString != null)
                {
                    // Both strings are parsed so the match is decided by IPAddress.Equals rather
                    // than by the text. The TryParse results are not checked.
                    IPAddress deviceInfoIPAddress;
                    IPAddress.TryParse(deviceInfoIP, out deviceInfoIPAddress);
                    IPAddress manualIPAddress;
                    IPAddress.TryParse(manualIPString, out manualIPAddress);

                    // If the device IP fails to parse this call throws and the catch returns the
                    // static brush. If only the manual IP fails to parse, Equals(null) is false
                    // and the usual colours apply.
                    if(deviceInfoIPAddress.Equals(manualIPAddress))
                    {
                        // A matching address ignores the selected state: it always gets a special
                        // colour, with a separate brush when the item is disabled.
                        if (!treeViewItemEnabled)
                        {
                            return (Brush)Application.Current.Resources["SpecialSelectionDisabledColorBrush"];
                        }

                        return (Brush)Application.Current.Resources["SpecialSelectionColorBrush"];
                    }
                }

                // Without a match the priority is the same as in the family converter: disabled
                // first, then selected, then static.
                if(!treeViewItemEnabled)
                {
                    return (Brush)Application.Current.Resources["TreeView.Disabled.ForegroundBrush"];
                }

                if(treeViewItemSelcted)
                {
                    return (Brush)Application.Current.Resources["TreeView.Selected.ForegroundBrush"];
                }

                return (Brush)Application.Current.Resources["TreeView.Static.ForegroundBrush"];
            }
            catch
            {
                return (Brush)Application.Current.Resources["TreeView.Static.ForegroundBrush"];
            }
        }

        /// <summary>
        /// Converts a binding target value to a source value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetTypes">The array of types to convert the value too.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>The values.</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings can use this converter, because any write-back throws.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
