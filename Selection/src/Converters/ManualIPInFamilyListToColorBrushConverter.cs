using System;
using System.Net;
using System.Windows;
using System.Windows.Media;
using System.Windows.Data;

using Selection.ViewModel;

namespace Selection.Converters
{
    /// <summary>
    /// Defines a convert that converts when a manual IP is in the same family.
    /// </summary>
    public class ManualIPInFamilyListToColorBrushConverter : IMultiValueConverter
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
            // Expected order: [0] IP string, [1] DeviceFamily, [2] selected flag, [3] enabled
            // flag. With fewer than four values the static brush is used.
            if (values.Length < 4)
            {
                return (Brush)Application.Current.Resources["TreeView.Static.ForegroundBrush"];
            }

            try
            {
                // While a binding is unresolved WPF passes DependencyProperty.UnsetValue, which
                // fails these type checks and gives the static brush.
                if (!(values[0] is string) || !(values[1] is DeviceFamily) || !(values[2] is bool) || !(values[3] is bool))
                {
                    return (Brush)Application.Current.Resources["TreeView.Static.ForegroundBrush"];
                }

                string ip = values[0] as string;
                DeviceFamily family = values[1] as DeviceFamily;
                bool treeViewItemSelcted = (bool)values[2];
                bool treeViewItemEnabled = (bool)values[3];

                if (family != null && ip != null)
                {
                    // A family holding an available device with this exact IP string gets the
                    // special colour, ahead of the disabled and selected states. The addresses are
                    // compared as text, not parsed.
                    foreach (DeviceInfo device in family.Devices)
                    {
                        if (device.IPAddress == ip && device.IsAvailable)
                        {
                            return (Brush)Application.Current.Resources["SpecialSelectionColorBrush"];
                        }
                    }
                }

                // Disabled is checked before selected, so a disabled item that is selected shows
                // the disabled colour.
                if (!treeViewItemEnabled)
                {
                    return (Brush)Application.Current.Resources["TreeView.Disabled.ForegroundBrush"];
                }

                if (treeViewItemSelcted)
                {
                    return (Brush)Application.Current.Resources["TreeView.Selected.ForegroundBrush"];
                }

                return (Brush)Application.Current.Resources["TreeView.Static.ForegroundBrush"];
            }
            catch
            {
                // Any exception during conversion falls back to the static brush.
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
