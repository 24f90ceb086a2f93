/*
 * Code-behind for the main Dante controller view, which turns clicks, selections and checkbox
 * toggles from its XAML into tunneling routed events raised on the control itself, so that
 * ancestors and subscribers can react without reaching into the view. Selection handlers forward a
 * tree item or a device name, double-clicks forward no value, and the clock checkboxes first write
 * the new state into the bound Device before raising. Dispose releases a disposable DataContext,
 * and unloading the control stops the shared device listener through DanteHelper.Instance.
 */
using DanteController.Business.Wrapper;
using DanteController.Model;
using DanteController.Model.Enumeration;
using DanteControllerMain.View;
using log4net;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DanteControllerMain.View
{
    /// <summary>
    /// DanteControllerContent.xaml 的交互逻辑
    /// </summary>
    public partial class DanteControllerContent : UserControl, IDisposable
    {
        /// <summary>
        /// Both loggers are obtained for this class's name, and log4net hands back the same cached
        /// logger for a given name; the tree handler writes through this one and the grid handler
        /// through the other.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public void Dispose()
        {
            // Only a DataContext that implements IDisposable is disposed and then detached; any
            // other DataContext is left bound.
            IDisposable disposable = this.DataContext as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
                this.DataContext = null;
            }
        }

        public DanteControllerContent()
        {
            InitializeComponent();
        }

        private void Btn_Event_Log_Click(object sender, RoutedEventArgs e)
        {
            // Index 4 is the event log tab, and it is only assigned when another tab is showing.
            if (Main_Tab.SelectedIndex != 4)
            {
                Main_Tab.SelectedIndex = 4;
            }
        }

        /// <summary>
        /// Every event here is registered once with this type as owner, and WPF throws if the same
        /// name is registered twice for one owner. Tunnel routing sends the event from the root of
        /// the tree down to this control, so handlers on ancestors run before handlers attached
        /// through the CLR event below.
        /// </summary>
        public static readonly RoutedEvent DoubleClickDeviceToShowRightPannelHandler = EventManager.RegisterRoutedEvent("DoubleClickDeviceToShowRightPannelEvent", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(DanteControllerContent));

        /// <summary>
        /// The add and remove accessors attach handlers to this control's own handler store, so
        /// subscribing through this event works like AddHandler on the control.
        /// </summary>
        public event RoutedEventHandler DoubleClickDeviceToShowRightPannelEvent
        {
            add
            {
                AddHandler(DoubleClickDeviceToShowRightPannelHandler, value);
            }
            remove
            {
                RemoveHandler(DoubleClickDeviceToShowRightPannelHandler, value);
            }
        }

        public static readonly RoutedEvent CheckUncheckPreferredMasterEventHandler = EventManager.RegisterRoutedEvent("CheckUncheckPreferredMasterEvent", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(DanteControllerContent));

        public event RoutedEventHandler CheckUncheckPreferredMasterEvent
        {
            add
            {
                AddHandler(CheckUncheckPreferredMasterEventHandler, value);
            }
            remove
            {
                RemoveHandler(CheckUncheckPreferredMasterEventHandler, value);
            }
        }

        public static readonly RoutedEvent CheckUncheckEnableSyncToExternalEventHandler = EventManager.RegisterRoutedEvent("CheckUncheckEnableSyncToExternalEvent", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(DanteControllerContent));

        public event RoutedEventHandler CheckUncheckEnableSyncToExternalEvent
        {
            add
            {
                AddHandler(CheckUncheckEnableSyncToExternalEventHandler, value);
            }
            remove
            {
                RemoveHandler(CheckUncheckEnableSyncToExternalEventHandler, value);
            }
        }

        public static readonly RoutedEvent SelectItemOfTreeEventHandler = EventManager.RegisterRoutedEvent("SelectItemOfTreeEvent", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(DanteControllerContent));

        public event RoutedEventHandler SelectItemOfTreeEvent
        {
            add
            {
                AddHandler(SelectItemOfTreeEventHandler, value);
            }
            remove
            {
                RemoveHandler(SelectItemOfTreeEventHandler, value);
            }
        }

        #region 列表Checkbox的Event
        /// <summary>
        /// The events in this region each stand for one checkbox in the device list, and the
        /// handlers further down raise them on check and on uncheck.
        /// </summary>
        public static readonly RoutedEvent CheckBoxDeviceLockEventHandler = EventManager.RegisterRoutedEvent("CheckBoxDeviceLockEvent", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(DanteControllerContent));

        public event RoutedEventHandler CheckBoxDeviceLockEvent
        {
            add
            {
                AddHandler(CheckBoxDeviceLockEventHandler, value);
            }
            remove
            {
                RemoveHandler(CheckBoxDeviceLockEventHandler, value);
            }
        }

        public static readonly RoutedEvent CheckBoxSampleRateEventHandler = EventManager.RegisterRoutedEvent("CheckBoxSampleRateEvent", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(DanteControllerContent));

        public event RoutedEventHandler CheckBoxSampleRateEvent
        {
            add
            {
                AddHandler(CheckBoxSampleRateEventHandler, value);
            }
            remove
            {
                RemoveHandler(CheckBoxSampleRateEventHandler, value);
            }
        }

        public static readonly RoutedEvent CheckBoxSyncToExternalEventtHandler = EventManager.RegisterRoutedEvent("CheckBoxSyncToExternalEvent", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(DanteControllerContent));

        public event RoutedEventHandler CheckBoxSyncToExternalEvent
        {
            add
            {
                AddHandler(CheckBoxSyncToExternalEventtHandler, value);
            }
            remove
            {
                RemoveHandler(CheckBoxSyncToExternalEventtHandler, value);
            }
        }

        public static readonly RoutedEvent CheckBoxLatencyEventHandler = EventManager.RegisterRoutedEvent("CheckBoxLatencyEvent", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(DanteControllerContent));

        public event RoutedEventHandler CheckBoxLatencyEvent
        {
            add
            {
                AddHandler(CheckBoxLatencyEventHandler, value);
            }
            remove
            {
                RemoveHandler(CheckBoxLatencyEventHandler, value);
            }
        }

        public static readonly RoutedEvent CheckBoxSubscriptionEventHandler = EventManager.RegisterRoutedEvent("CheckBoxSubscriptionEvent", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(DanteControllerContent));

        public event RoutedEventHandler CheckBoxSubscriptionEvent
        {
            add
            {
                AddHandler(CheckBoxSubscriptionEventHandler, value);
            }
            remove
            {
                RemoveHandler(CheckBoxSubscriptionEventHandler, value);
            }
        }

        public static readonly RoutedEvent CheckBoxAES67EventEventHandler = EventManager.RegisterRoutedEvent("CheckBoxAES67Event", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(DanteControllerContent));

        public event RoutedEventHandler CheckBoxAES67Event
        {
            add
            {
                AddHandler(CheckBoxAES67EventEventHandler, value);
            }
            remove
            {
                RemoveHandler(CheckBoxAES67EventEventHandler, value);
            }
        }

        public static readonly RoutedEvent CheckBoxTxMulticastFlowEventHandler = EventManager.RegisterRoutedEvent("CheckBoxTxMulticastFlowEvent", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(DanteControllerContent));

        public event RoutedEventHandler CheckBoxTxMulticastFlowEvent
        {
            add
            {
                AddHandler(CheckBoxTxMulticastFlowEventHandler, value);
            }
            remove
            {
                RemoveHandler(CheckBoxTxMulticastFlowEventHandler, value);
            }
        }
        public static readonly RoutedEvent CheckBoxSampleRatePullUpEventHandler = EventManager.RegisterRoutedEvent("CheckBoxSampleRatePullUpEvent", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(DanteControllerContent));

        public event RoutedEventHandler CheckBoxSampleRatePullUpEvent
        {
            add
            {
                AddHandler(CheckBoxSampleRatePullUpEventHandler, value);
            }
            remove
            {
                RemoveHandler(CheckBoxSampleRatePullUpEventHandler, value);
            }
        }

        #endregion 列表Checkbox的Event

        /// <summary>
        /// The newly selected tree item is handed over as the source argument of the routed event
        /// args. Handlers run synchronously inside RaiseEvent, so an exception from any of them
        /// arrives here and is logged instead of escaping the selection change.
        /// </summary>
        private void tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                this.RaiseEvent(new RoutedEventArgs(SelectItemOfTreeEventHandler, e.NewValue));
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Carries no value of its own; a double-click on the grid and one on the tree raise the
        /// same event.
        /// </summary>
        private void DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(DoubleClickDeviceToShowRightPannelHandler));
        }

        /// <summary>
        /// Grid selection reuses the tree's selection event but sends the selected device's name as
        /// the value. When the selection is cleared, AddedItems is empty and indexing it throws,
        /// and an item that is not a Device fails the cast; both cases end in the catch and are
        /// logged at Info level.
        /// </summary>
        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                Device d = (Device)e.AddedItems[0];
                this.RaiseEvent(new RoutedEventArgs(SelectItemOfTreeEventHandler, d.DeviceInfo.Name));
            }
            catch (Exception ex)
            {
                logger.Info(ex);
            }
        }

        /// <summary>
        /// Device lock passes its checked state as a bool, true here and false on uncheck.
        /// </summary>
        private void Checkbox_device_lock_checked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxDeviceLockEventHandler, true));
        }

        private void Checkbox_device_lock_unchecked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxDeviceLockEventHandler, false));
        }

        /// <summary>
        /// Each checked and unchecked pair from here on raises the same event with the same value,
        /// so a listener learns that the column's box changed, not which way.
        /// </summary>
        private void Checkbox_sample_rate_checked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxSampleRateEventHandler, false));
        }

        private void Checkbox_sample_rate_unchecked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxSampleRateEventHandler, false));
        }

        private void Checkbox_sync_to_external_checked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxSyncToExternalEventtHandler, false));
        }

        private void Checkbox_sync_to_external_unchecked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxSyncToExternalEventtHandler, false));
        }

        private void Checkbox_latency_checked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxLatencyEventHandler, false));
        }

        private void Checkbox_latency_unchecked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxLatencyEventHandler, false));
        }

        private void Checkbox_subscription_checked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxSubscriptionEventHandler, false));
        }

        private void Checkbox_subcription_unchecked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxSubscriptionEventHandler, false));
        }

        private void Checkbox_tx_multicast_flow_checked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxTxMulticastFlowEventHandler, false));
        }

        private void Checkbox_tx_multicast_flow_unchecked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxTxMulticastFlowEventHandler, false));
        }

        private void Checkbox_aes67_checked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxAES67EventEventHandler, false));
        }

        private void Checkbox_aes67_unchecked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxAES67EventEventHandler, false));
        }

        private void Checkbox_sample_rate_pullup_checked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxSampleRatePullUpEventHandler, false));
        }

        private void Checkbox_sample_rate_pull_up_unchecked(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(CheckBoxSampleRatePullUpEventHandler, false));
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
           
        }

        /// <summary>
        /// The sender is expected to be a CheckBox bound to a Device; otherwise a cast yields null
        /// and the next member access throws. The new clock setting is written into the device
        /// before the event is raised, so listeners get a device that already holds it. IsChecked
        /// is a nullable bool, so only true maps to Enabled, and both false and the indeterminate
        /// null give Disabled.
        /// </summary>
        private void Enable_To_External_CheckBox_Button_Click(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            Device d = cb.DataContext as Device;
            d.ClockStatus.SyncToExternal = (cb.IsChecked == true) ? ActiveEnum.Enabled : ActiveEnum.Disabled;
            this.RaiseEvent(new RoutedEventArgs(CheckUncheckEnableSyncToExternalEventHandler, d));
        }

        /// <summary>
        /// Same flow as the sync-to-external checkbox: the PreferredMaster state is stored on the
        /// bound device first and the device is then passed as the event value.
        /// </summary>
        private void PreferredMaster_Checkbox_Button_Click(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            Device d = cb.DataContext as Device;
            d.ClockStatus.PreferredMaster = (cb.IsChecked == true) ? ActiveEnum.Enabled : ActiveEnum.Disabled;
            this.RaiseEvent(new RoutedEventArgs(CheckUncheckPreferredMasterEventHandler, d));
        }

        private void tree_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(DoubleClickDeviceToShowRightPannelHandler));
        }

        /// <summary>
        /// Unloaded can fire whenever the control leaves the visual tree, and each time it stops
        /// the shared listener and clears every device held by the singleton helper.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            DanteHelper.Instance.StopListenerAndClearAllDevices();
        }
    }
}
