/*
 * Maps a device status value to a solid background brush for data binding. Good gives green,
 * Warning gives yellow, Error gives red and Unknown gives blue, while anything else gives black.
 * The conversion is one-way only, because ConvertBack throws.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Globalization;
using Selection.ViewModel;

namespace Selection.Converters
{
    /// <summary>
    /// EDeviceStatus枚举到背景画刷的转换器
    /// 用于转换设备状态到正确的颜色画刷
    /// </summary>
    public class EDeviceStatusToBackgroundBrushConverter : IValueConverter
    {
        /// <summary>
        /// 将EDeviceStatus枚举转换为SolidColorBrush
        /// </summary>
        /// <param name="value">EDeviceStatus枚举值</param>
        /// <param name="targetType">目标类型</param>
        /// <param name="parameter">转换参数</param>
        /// <param name="culture">区域设置</param>
        /// <returns>对应状态的SolidColorBrush</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value or a value of any other type fails this pattern match and falls through
            // to the black brush below.
            if (value is Selection.ViewModel.EDeviceStatus status)
            {
                // A new brush is built on each call. The discard arm catches integers cast to the
                // enum outside 0 to 3, so (EDeviceStatus)7 also yields black.
                return status switch
                {
                    Selection.ViewModel.EDeviceStatus.Good => new SolidColorBrush(Color.FromRgb(0, 255, 0)),
                    Selection.ViewModel.EDeviceStatus.Warning => new SolidColorBrush(Color.FromRgb(255, 255, 0)),
                    Selection.ViewModel.EDeviceStatus.Error => new SolidColorBrush(Color.FromRgb(255, 0, 0)),
                    Selection.ViewModel.EDeviceStatus.Unknown => new SolidColorBrush(Color.FromRgb(0, 0, 255)),
                    _ => new SolidColorBrush(Color.FromRgb(0, 0, 0))
                };
            }
            
            // This is the same black result as the discard arm, so invalid input and unmatched
            // statuses look identical.
            return new SolidColorBrush(Color.FromRgb(0, 0, 0));
        }

        /// <summary>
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
            // This throws on every call, so the converter can only serve bindings that flow from
            // status to brush.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
