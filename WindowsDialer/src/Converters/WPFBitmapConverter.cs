/*
 * Applies the same parameter-to-bitmap mapping as BitmapConverter, but the on/off state comes from
 * a Visibility binding value rather than a bool, and there is no IsFavorite case. The chosen
 * bitmap goes through GeneralUtils.ConvertBitmap and is returned as an ImageSource, while
 * unmatched parameters return the binding value as is.
 */
using WindowsDialer.Properties;

namespace WindowsDialer.Converters;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

public class WPFBitmapConverter : IValueConverter
{
    public object Convert(object value,
                          Type targetType,
                          object parameter,
                          CultureInfo culture)
    {
        var isEnabled = false;

        // Null leaves isEnabled false. Any other value must be a boxed Visibility, or the unboxing
        // cast throws InvalidCastException. Only Visible counts as enabled, and Hidden and
        // Collapsed both give false.
        if (value != null)
        {
            isEnabled = (Visibility) value == Visibility.Visible;
        }

        Bitmap bitmap = null;

        switch (parameter as string)
        {
            case "SortIcon":
                bitmap = Resources.Sort_32;
                break;

            case "CallFWEnabled":
                bitmap = Resources.Forward_enabled_64;
                break;

            case "CallFW":
                bitmap = Resources.Forward_64;
                break;

            // For example, parameter "Favorites" with Visibility.Collapsed picks Favorite_grey_32,
            // and with Visibility.Visible it picks Favorite_orange_32.
            case "Favorites":
                bitmap = !isEnabled
                             ? Resources.Favorite_grey_32
                             : Resources.Favorite_orange_32;
                break;

            case "Dialer":
                bitmap = !isEnabled
                             ? Resources.Dialer_grey_32
                             : Resources.Dialer_orange_32;
                break;

            case "PhoneBook":
                bitmap = !isEnabled
                             ? Resources.Phone_book_grey_32
                             : Resources.Phone_book_orange_32;
                break;

            case "Logs":
                bitmap = !isEnabled
                             ? Resources.Call_log_32
                             : Resources.Call_log_orange_32;
                break;

            case "Settings":
                if (!isEnabled)
                {
                    bitmap = Resources.Settings_grey_32;
                }
                else
                {
                    bitmap = Resources.Settings_orange_32;
                }
                break;
        }

        if (bitmap != null)
        {
            return ConvertBitmap(bitmap);
        }
        else
        {
            // Reached for unknown or non-string parameters, including "IsFavorite", which this
            // converter does not map.
            return value;
        }
    }

    /// <summary>
    /// This thin wrapper fixes the result type to ImageSource, so the result of
    /// GeneralUtils.ConvertBitmap must be convertible to it.
    /// </summary>
    private ImageSource ConvertBitmap(Bitmap bitmap) => Utils.GeneralUtils.ConvertBitmap(bitmap);

    public object ConvertBack(object value,
                              Type targetType,
                              object parameter,
                              CultureInfo culture) =>
        throw new NotImplementedException();
}
