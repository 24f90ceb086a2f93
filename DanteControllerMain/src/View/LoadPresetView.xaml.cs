using System.Windows;
using System.Windows.Controls;

namespace DanteControllerMain.View
{
    /// <summary>
    /// The load preset dialog: the devices and the preset devices mapped to them, the settings to
    /// apply and the issues found. Its lists hand their items to the view model as the source of
    /// routed events.
    /// </summary>
    public partial class LoadPresetView : Window
    {
        public static readonly RoutedEvent SelectPresetRoleEventHandler = EventManager.RegisterRoutedEvent("SelectPresetRoleEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LoadPresetView));

        public static readonly RoutedEvent CheckDeviceEventHandler = EventManager.RegisterRoutedEvent("CheckDeviceEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LoadPresetView));

        public static readonly RoutedEvent CheckTypeOfPresetEventHandler = EventManager.RegisterRoutedEvent("CheckTypeOfPresetEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LoadPresetView));

        public LoadPresetView()
        {
            InitializeComponent();
        }

        public event RoutedEventHandler SelectPresetRoleEvent
        {
            add { AddHandler(SelectPresetRoleEventHandler, value); }
            remove { RemoveHandler(SelectPresetRoleEventHandler, value); }
        }

        public event RoutedEventHandler CheckDeviceEvent
        {
            add { AddHandler(CheckDeviceEventHandler, value); }
            remove { RemoveHandler(CheckDeviceEventHandler, value); }
        }

        public event RoutedEventHandler CheckTypeOfPresetEvent
        {
            add { AddHandler(CheckTypeOfPresetEventHandler, value); }
            remove { RemoveHandler(CheckTypeOfPresetEventHandler, value); }
        }

        private void PresetList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            object selected = ((ListBox)sender).SelectedItem;
            if (selected != null)
            {
                RaiseEvent(new RoutedEventArgs(SelectPresetRoleEventHandler, selected));
            }
        }

        private void DeviceCheckBox_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(CheckDeviceEventHandler, ((FrameworkElement)sender).DataContext));
        }

        private void ParamCheckBox_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(CheckTypeOfPresetEventHandler, true));
        }
    }
}
