using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;

using Selection.ViewModel;

namespace Selection.Converters
{
    /// <summary>
    /// Defines a converter from a devices search EDeviceStatus to an appropriate image.
    /// </summary>
    public class DeviceStatusToImageConverter : IValueConverter
    {
        ///<summary>
        ///Converts a value. 
        ///</summary>
        ///<returns>
        ///A converted value. If the method returns null, the valid null value is used.
        ///</returns>
        ///<param name="value">The value produced by the binding source.</param>
        ///<param name="targetType">The type of the binding target property.</param>
        ///<param name="parameter">The converter parameter to use.</param>
        ///<param name="culture">The culture to use in the converter.</param>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value that is not a boxed EDeviceStatus, such as a boxed int or null, becomes
            // null here.
            EDeviceStatus? status = value as EDeviceStatus?;

            if (status != null && status.HasValue)
            {
                switch(status.GetValueOrDefault())
                {
                    case EDeviceStatus.Good:
                        // A new BitmapImage is created on every conversion from a relative pack
                        // URI into the Common assembly.
                        return new BitmapImage(new Uri("/Common;component/Icons/GoodStatus.png", UriKind.Relative));

                    case EDeviceStatus.Warning:
                        return new BitmapImage(new Uri("/Common;component/Icons/WarningStatus.png", UriKind.Relative));

                    case EDeviceStatus.Error:
                        return new BitmapImage(new Uri("/Common;component/Icons/ErrorStatus.png", UriKind.Relative));

                    case EDeviceStatus.Unknown:
                        // Unknown uses the same mixed icon as the fallback below.
                        return new BitmapImage(new Uri("/Common;component/Icons/MixedStatus.png", UriKind.Relative));
                }
            }

            // Null, values of the wrong type and unlisted status values all show the mixed icon.
            return new BitmapImage(new Uri("/Common;component/Icons/MixedStatus.png", UriKind.Relative));
        }

        ///<summary>
        ///Converts a value. 
        ///</summary>
        ///<returns>
        ///A converted value. If the method returns null, the valid null value is used.
        ///</returns>
        ///<param name="value">The value that is produced by the binding target.</param>
        ///<param name="targetType">The type to convert to.</param>
        ///<param name="parameter">The converter parameter to use.</param>
        ///<param name="culture">The culture to use in the converter.</param>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings can use this converter, because any write-back throws.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
