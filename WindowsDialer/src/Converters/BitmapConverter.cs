/*
 * Maps a string converter parameter to one bitmap resource, using a bool binding value to choose
 * between two variants for the toggle-style icons, and hands the chosen bitmap to
 * GeneralUtils.ConvertBitmap for display. When the parameter matches no case, the binding value
 * passes through unchanged. Only the forward direction is supported.
 */
using WindowsDialer.Properties;

namespace WindowsDialer.Converters;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Data;
using Utils;

/// <summary>
///     Implements non-strongly typed IValueConverter interface.
/// </summary>
internal class BitmapConverter : IValueConverter
{
    public object Convert(object value,
                          Type targetType,
                          object parameter,
                          CultureInfo culture)
    {
        var isEnabled = false;

        // Any value that is not a bool, including null, leaves isEnabled false, so the toggled
        // icons fall back to the variant chosen for false.
        if (value != null && value is bool)
        {
            isEnabled = (bool) value;
        }

        Bitmap bitmap = null;

        // A parameter that is not a string becomes null here and matches no case, so bitmap stays
        // null.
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

            // Only this converter handles IsFavorite; WPFBitmapConverter has no such case.
            case "IsFavorite":
                bitmap = isEnabled
                             ? Resources.ic_favorite_active
                             : Resources.ic_favorite_inactive;
                break;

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
            return GeneralUtils.ConvertBitmap(bitmap);
        }
        else
        {
            // This is the fallback for unmatched parameters: for example, parameter "Unknown" with
            // value true returns the boxed true itself, not an image.
            return value;
        }
    }

    /// <summary>
    /// Converting back is unsupported, so bindings using this converter must be one-way.
    /// </summary>
    public object ConvertBack(object value,
                              Type targetType,
                              object parameter,
                              CultureInfo culture) =>
        throw new NotImplementedException();
}
