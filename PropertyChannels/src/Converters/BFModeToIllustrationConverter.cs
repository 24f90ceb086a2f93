/*
 * Maps an EBFMode value to a diagram image for WPF binding. Mode1 and Mode2 each get a relative
 * pack URI into the Common assembly's Icons folder. Any other value yields null, and conversion
 * back throws.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace PropertyChannels.Converters
{
    public class BFModeToIllustrationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The nullable "as" cast yields null for null or for a boxed value of any other type,
            // so only a boxed EBFMode reaches the switch.
            var val = value as RoomRWrappers.Enumerations.EBFMode?;
            if (val != null && val.HasValue)
            {
                switch (val.Value)
                {
                    case RoomRWrappers.Enumerations.EBFMode.Mode1:
                        return new BitmapImage(new Uri(@"/Common;component/Icons/BFMode1Diagram.png", UriKind.Relative));
                    case RoomRWrappers.Enumerations.EBFMode.Mode2:
                        return new BitmapImage(new Uri(@"/Common;component/Icons/BFMode2Diagram.png", UriKind.Relative));
                }
            }
            // Reached for null, non-EBFMode input or an enum value with no diagram, leaving the
            // bound image empty.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
