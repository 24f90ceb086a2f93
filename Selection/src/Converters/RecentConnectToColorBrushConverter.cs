/*
 * Picks a foreground brush for a ListViewItem from the application-wide resources, based on the
 * item's content and its visual state. A discovered RecentConnectInfo gets the selected brush
 * while selected or hovered, and the static brush otherwise. Other content, or an undiscovered
 * entry, gets the disabled brush. The bound value is the ListViewItem itself rather than its data.
 * Any exception in that path falls back to the static brush, and the reverse conversion always
 * throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Selection.ViewModel;

namespace Selection.Converters
{
    /// <summary>
    /// RecentConnectInfo到颜色画刷的转换器
    /// 用于转换ListViewItem控件到正确的颜色画刷
    /// </summary>
    public class RecentConnectToColorBrushConverter : IValueConverter
    {
        /// <summary>
        /// IValueConverter.Convert的实现
        /// 执行从ListViewItem到颜色画刷资源的转换
        /// </summary>
        /// <param name="value">值参数，应为ListViewItem控件实例</param>
        /// <param name="targetType">目标类型参数，最终应为带颜色画刷的Brush</param>
        /// <param name="parameter">转换参数</param>
        /// <param name="culture">区域设置</param>
        /// <returns>颜色画刷资源</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The try covers the cast and the content access below, so a wrong value type ends in
            // the catch rather than failing the binding.
            try
            {
                // A value of another type throws InvalidCastException here. A null value passes
                // the cast but fails on the Content access in the next line.
                ListViewItem vItem = (ListViewItem)value;
                // With as, content of another type becomes null and takes the disabled branch
                // instead of throwing.
                RecentConnectInfo rci = vItem.Content as RecentConnectInfo;
                if (rci != null && rci.Discovered)
                {
                    // Hover alone is enough to get the selected look, even when the item is not
                    // selected.
                    if (vItem.IsSelected || vItem.IsMouseOver)
                    {
                        return (Brush)Application.Current.Resources["ListViewItem.Selected.ForegroundBrush"];
                    }
                    else
                    {
                        return (Brush)Application.Current.Resources["ListViewItem.Static.ForegroundBrush"];
                    }
                }
                else
                {
                    // This branch covers both content that is not a RecentConnectInfo and an entry
                    // whose Discovered flag is false.
                    return (Brush)Application.Current.Resources["ListViewItem.Disabled.ForegroundBrush"];
                }
            }
            catch
            {
                // After a failure, the item shows like an idle discovered entry.
                return (Brush)Application.Current.Resources["ListViewItem.Static.ForegroundBrush"];
            }
        }

        /// <summary>
        /// IValueConverter.ConvertBack的实现
        /// 执行反向转换。此方法不可用，并且始终引发异常。
        /// </summary>
        /// <param name="value">值参数</param>
        /// <param name="targetType">目标类型参数</param>
        /// <param name="parameter">转换参数</param>
        /// <param name="culture">区域设置</param>
        /// <returns>引发异常</returns>
        /// <exception cref="Exception">总是引发异常</exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This throws on every call, so only one-way bindings can use this converter.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
