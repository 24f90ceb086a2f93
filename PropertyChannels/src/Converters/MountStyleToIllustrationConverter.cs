/*
 * Chooses the illustration image for an EBFMMountStyle value, creating a new BitmapImage from a
 * packed resource in the Common assembly on each call. Auto, other values and non-enum input give
 * null, and ConvertBack throws.
 */
using RmrProtocol_V10;
using RoomRWrappers.Enumerations;
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace PropertyChannels.Converters
{
    public class MountStyleToIllustrationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The nullable as-cast has no value for null or for any other type, and that input
            // falls through to the null return.
            EBFMMountStyle? mountStyleValue = value as EBFMMountStyle?;
            
            if (mountStyleValue.HasValue)
            {
                switch (mountStyleValue.Value)
                {
                    // Auto (the factory preset) has no illustration, so the image stays empty.
                    case EBFMMountStyle.Auto:
                        return null;
                    case EBFMMountStyle.Ceiling:
                        // Relative pack URIs resolve against the Common assembly, so each PNG must
                        // be compiled into that assembly as a resource.
                        return new BitmapImage(new Uri("/Common;component/Icons/MountStyleCeiling.png", UriKind.Relative));
                    case EBFMMountStyle.Table:
                        return new BitmapImage(new Uri("/Common;component/Icons/MountStyleTable.png", UriKind.Relative));
                    case EBFMMountStyle.Wall:
                        return new BitmapImage(new Uri("/Common;component/Icons/MountStyleWall.png", UriKind.Relative));
                    default:
                        break;
                }
            }            

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
