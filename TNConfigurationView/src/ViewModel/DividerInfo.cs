/*
 * Holds the display state of one divider and its GPIO pin. Its settable flags drive three computed
 * properties: a localized open/closed status, a background brush and a text brush.
 */
using System.Windows.Media;
using System.Windows;

namespace TNConfigurationView.ViewModel
{
    public class DividerInfo
    {
        public string Name { get; set; }
        public Model.Divider DividerObject { get; set; }
        public Model.GPIOPin Gpio { get; set; }
        public string GpioName { get; set; }
        public bool IsDividerOpen { get; set; }
        public bool IsPartitionShown { get; set; }
        public bool IsOpenCloseAvailable { get; set; }

        /// <summary>
        /// Depends only on IsDividerOpen and ignores IsPartitionShown.
        /// </summary>
        public string DividerStatus
        {
            get
            {
                return IsDividerOpen ? Properties.Resources.DividerStatusOpen : Properties.Resources.DividerStatusClosed;
            }
        }

        /// <summary>
        /// Transparent when partitions are shown or the divider is open. Gray only for a closed
        /// divider with partitions hidden.
        /// </summary>
        public Brush OpenCloseColor
        {
            get
            {
                if (IsPartitionShown)
                    return Brushes.Transparent;

                if (this.IsDividerOpen)
                    return Brushes.Transparent;
                else
                    return Brushes.Gray;
            }
        }

        /// <summary>
        /// Follows the same rule as OpenCloseColor. It uses the application's
        /// StandardView.ForegroundBrush resource unless the divider is closed and partitions are
        /// hidden, and black in that case.
        /// </summary>
        public Brush DisplayTextColor
        {
            get
            {
                if (IsPartitionShown)
                    return (Brush)Application.Current.Resources["StandardView.ForegroundBrush"];

                if (this.IsDividerOpen)
                    return (Brush)Application.Current.Resources["StandardView.ForegroundBrush"];
                else
                    return Brushes.Black;
            }
        }
    }
}
