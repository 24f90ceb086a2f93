using System.Windows;
using System.Windows.Controls;

namespace Selection.Helpers
{
    /// <summary>
    /// Defines a class that chooses a style for the DeviceInfo item in the device tree.
    /// </summary>
    public class DeviceInfoStyleSelector : StyleSelector
    {
        /// <summary>
        /// Selects a style to apply to the DeviceInfo item.
        /// </summary>
        /// <param name="item">The item to apply the style to.</param>
        /// <param name="container">The container for the DeviceInfo item.</param>
        /// <returns>The desired style for the DevcieInfo item.</returns>
        public override Style SelectStyle(object item, DependencyObject container)
        {
            Selection.DeviceInfo deviceInfo = item as Selection.DeviceInfo;

            if (deviceInfo != null)
            {
                // Only a VirtualID of exactly "0" gets groupStyle; any other value, including null
                // or empty, gets normalStyle. FindResource throws if a key is not found from the
                // container upward.
                if (deviceInfo.VirtualID == "0")
                {
                    return ((FrameworkElement)container).FindResource("groupStyle") as Style;
                }
                else
                {
                    return ((FrameworkElement)container).FindResource("normalStyle") as Style;
                }
            }

            // Items that are not DeviceInfo get the default style.
            return base.SelectStyle(item, container);
        }
    }
}
