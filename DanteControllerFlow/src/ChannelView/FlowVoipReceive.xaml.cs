/*
 * Code-behind for a receive channel control on the flow canvas. It forwards mouse and
 * drag-and-drop events from its border, channel icon and input connector to the FlowVoipReceiveVM
 * in its DataContext. A press on the input connector also puts the shared MouseHandling singleton
 * into route-creation mode, and a release there is forwarded only outside that mode. A drop on the
 * connector or the border is replayed as a left-button release, with the dragged channel's parent
 * view model as sender.
 */
using DanteControllerFlow.ViewModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using DanteControllerFlow.Container;
using DanteControllerFlow.Manager;
using System.Timers;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.View;

namespace DanteControllerFlow.ChannelView
{
    public partial class FlowVoipReceive : UserControl
    {
        public FlowVoipReceive()
        {
            InitializeComponent();
            
        }

        #region - Property -
        /// <summary>
        /// Read on every event. The as-cast yields null when the DataContext is not a
        /// FlowVoipReceiveVM, so the handlers need that binding in place before input arrives.
        /// </summary>
        private FlowVoipReceiveVM ViewModel
        {
            get
            {
                return this.DataContext as FlowVoipReceiveVM;
            }
        }
        #endregion

        #region - Component Mouse Event -
    
        /// <summary>
        /// Forwards the press first, then records in the shared MouseHandling singleton that a
        /// route is starting from an input connector; the release handler below reads this mode.
        /// </summary>
        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
            MouseHandling.Instance.CurrentMouseHandlingMode2 = MouseHandlingMode.CreatingRouteFromInConnector;
        }

        /// <summary>
        /// Forwarded only when the mode is not CreatingRouteFromInConnector. Right after a press on
        /// this connector the mode still holds that value, so press and release here alone never
        /// reach the view model; drops reuse this method to finish a route.
        /// </summary>
        private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MouseHandling.Instance.CurrentMouseHandlingMode2 != MouseHandlingMode.CreatingRouteFromInConnector)
                ViewModel.RightConnector_MouseLeftButtonUp(sender, e);           
        }

        /// <summary>
        /// The view model handles the press first. Then the control-level press handler runs with
        /// this control as sender, which selects it on the drag manager.
        /// </summary>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
            UserControl_MouseLeftButtonDown(this, e);
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseRightButtonUp(sender, e);
        }

        /// <summary>
        /// Only moves with the left button held are forwarded, so plain hovering does not reach the
        /// view model's move logic.
        /// </summary>
        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                ViewModel.Channel_MouseMove(sender, e); 
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.Channel_MouseEnter(sender, e);
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            ViewModel.Channel_MouseLeave(sender, e);
        }

        private void InConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.InConnector_MouseEnter(sender, e);
        }

        private void InConnect_MouseLeave(object sender, MouseEventArgs e)
        {
            ViewModel.Connector_MouseLeave(sender, e);
        }

        private void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.ChannelIcon_MouseEnter(sender, e);
        }
        private void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            ViewModel.ChannelIcon_MouseLeave(sender, e);
        }
        private void ChannelIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.ChannelIcon_MouseLeftButtonDown(sender, e);
        }
        private void ChannelIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.ChannelIcon_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// Enables dropping on the connector each time a drag passes over it and lets the view
        /// model react. It then shows a Move effect and marks the event handled, so handlers higher
        /// in the element tree do not process it again.
        /// </summary>
        private void InConnect_DragOver(object sender, DragEventArgs e)
        {
            var senderControl = sender as UIElement;
            senderControl.AllowDrop = true;
            var mouseEvent = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.InConnector_DragOver(sender, e);

            e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }

        /// <summary>
        /// Finishes a route by drop. The dragged control comes from the CustomCanvasDragDropManager
        /// singleton, and its FlowChannelVM's _lazyParentVM is passed as sender to the release
        /// handler.
        /// </summary>
        private void InConnect_Drop(object sender, DragEventArgs e)
        {
            var mouseEvent = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            FlowChannelVM channelVM = (CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)?.DataContext as FlowChannelVM;
            // Nothing is handled when no control is selected or its DataContext is not a
            // FlowChannelVM.
            if (channelVM == null)
            {
                return;
            }
            InConnect_MouseLeftButtonUp(channelVM._lazyParentVM, mouseEvent);
            e.Handled = true;
        }

        private void InConnect_DragLeave(object sender, DragEventArgs e)
        {
            ViewModel.Channel_DragLeave(sender, e);
        }

        /// <summary>
        /// The selected channel is set on the drag manager before its press handler runs. The
        /// shared cursor state is then switched for route creation.
        /// </summary>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
        }

        /// <summary>
        /// CheckSourceOrTargetIsGroup, given the dragged control and this one, decides whether the
        /// border takes part; on false the event is ignored. Unlike the connector handler, this one
        /// does not mark the event handled.
        /// </summary>
        private void Border_DragOver(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;

            var senderControl = sender as UIElement;
            senderControl.AllowDrop = true;
            var mouseEvent = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.Object_DragOver(sender, e);

            e.Effects = DragDropEffects.Move;
        }

        /// <summary>
        /// Same gate; on success the drop is replayed as a connector release, with the dragged
        /// channel's parent view model as sender.
        /// </summary>
        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;

            var mouseEvent = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            InConnect_MouseLeftButtonUp(((CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl).DataContext as FlowChannelVM)._lazyParentVM, mouseEvent);
            e.Handled = true;
        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;

            ViewModel.Channel_DragLeave(sender, e);
        }
        #endregion
    }
}
