/*
 * Preset-saving window that turns toggles of its preset-type and device checkboxes into two
 * bubbling routed events raised on the window. Both check and uncheck pass true, so a listener
 * learns only that a box changed. Because a Window is the root of its tree, the bubble ends at the
 * window, and handlers must be attached to it, for example through the two CLR events.
 */
using System.Windows;
using System.Windows.Controls;

namespace DanteControllerMain.View
{
    /// <summary>
    /// SavePresetView.xaml 的交互逻辑
    /// </summary>
    public partial class SavePresetView : Window
    {
        public SavePresetView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered with Bubble routing, so the event travels from the raising element up toward
        /// the root.
        /// </summary>
        public static readonly RoutedEvent CheckTypeOfPresetEventHandler = EventManager.RegisterRoutedEvent("CheckTypeOfPresetEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LoadPresetView));

        public event RoutedEventHandler CheckTypeOfPresetEvent
        {
            add
            {
                AddHandler(CheckTypeOfPresetEventHandler, value);
            }
            remove
            {
                RemoveHandler(CheckTypeOfPresetEventHandler, value);
            }
        }

        public static readonly RoutedEvent CheckDeviceEventHandler = EventManager.RegisterRoutedEvent("CheckDeviceEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LoadPresetView));

        public event RoutedEventHandler CheckDeviceEvent
        {
            add
            {
                AddHandler(CheckDeviceEventHandler, value);
            }
            remove
            {
                RemoveHandler(CheckDeviceEventHandler, value);
            }
        }

        private void checkbox_Checked(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(CheckTypeOfPresetEventHandler, true));
        }

        private void checkbox_Unchecked(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(CheckTypeOfPresetEventHandler, true));
        }

        private void checkbox_Checked_device(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(CheckDeviceEventHandler, true));
        }

        private void checkbox_Unchecked_device(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(CheckDeviceEventHandler, true));
        }
    }
}
