/*
 * Forwards mouse and drag events raised by the microphone channel's XAML elements to its
 * FlowStandardMicVM data context and to shared singletons: FlowUC.dragMgr, MouseHandling.Instance
 * and MouseCursorHandling.Instance. A left press on the border runs the view model's handler and
 * then registers this control as the drag manager's SelectedControlChannel, which the drop
 * handlers later read to find the dragged channel. Drops on the in connector or the border become
 * a synthetic left-button release on the in connector, with the dragged channel view model's
 * _lazyParentVM as sender. Pressing the in connector also sets the shared mouse mode that decides
 * whether a later in-connector release is forwarded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Container;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.Manager;
using DanteControllerFlow.View;
using System.Windows.Input;
using DanteControllerFlow.Manager;
using DanteController.Common;
using DanteController.Model;


namespace DanteControllerFlow.ChannelView
{
    /// <summary>
    /// Interaction logic for FlowStandardMic.xaml
    /// </summary>
    public partial class FlowStandardMic : UserControl
    {
        public FlowStandardMic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Casts DataContext on every read and yields null when the data context is not a
        /// FlowStandardMicVM; every handler below calls through this property.
        /// </summary>
        FlowStandardMicVM ViewModel
        {
            get
            {
                return this.DataContext as FlowStandardMicVM;
            }
        }

        private void InVerticalConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.InVerticalConnect_MouseLeftButtonDown(sender, e);
        }

        private void InVerticalConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.InVerticalConnect_MouseLeftButtonUp(sender, e);
        }

        private void InVerticalConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.InVerticalConnector_MouseEnter(sender, e);
        }

        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
            // The mode is set after the view model call and lives in a shared singleton;
            // InConnect_MouseLeftButtonUp reads it to decide whether a release is forwarded.
            MouseHandling.Instance.CurrentMouseHandlingMode2 = DanteControllerFlow.Enumerations.MouseHandlingMode.CreatingRouteFromInConnector;
        }

        private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A release while the mode is still CreatingRouteFromInConnector is dropped, so with
            // no mode change in between, a press and release on an in connector do not both reach
            // the view model; a release under any other mode, including one replayed from a drop,
            // gets through.
            if (MouseHandling.Instance.CurrentMouseHandlingMode2 != DanteControllerFlow.Enumerations.MouseHandlingMode.CreatingRouteFromInConnector)
            {
                ViewModel.RightConnector_MouseLeftButtonUp(sender, e);
            }
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
            // The view model sees the press first; passing this rather than the inner border makes
            // the whole control the drag source recorded by the drag manager.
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

        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves without the left button held, such as plain hovering, never reach the view
            // model.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                ViewModel.Channel_MouseMove(sender, e);
            }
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

        #region Drag Start

        private void InConnect_DragOver(object sender, DragEventArgs e)
        {
            (sender as UIElement).AllowDrop = true;
                       MouseButtonEventArgs m = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.InConnector_DragOver(sender, e);
            
            // The Move effect and Handled are set after the view model runs, overriding any effect
            // it chose, so elements further up the tree do not process this drag-over.
            e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }

        private void InConnect_Drop(object sender, DragEventArgs e)
        {
            MouseButtonEventArgs m = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // A drop replays the button release with the dragged channel's _lazyParentVM as
            // sender. SelectedControlChannel must be a UserControl whose DataContext is a
            // FlowChannelVM, or the drop is ignored.
            ChannelViewModel.FlowChannelVM channelVM = (CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)?.DataContext as ChannelViewModel.FlowChannelVM;
            if (channelVM == null)
            {
                return;
            }
            InConnect_MouseLeftButtonUp(channelVM._lazyParentVM, m);
            // Handled is set only after a replay; a drop with no channel view model returns early,
            // stays unhandled and keeps bubbling.
            e.Handled = true;
                       
        }

        private void InConnect_DragLeave(object sender, DragEventArgs e)
        {
            ViewModel.Channel_DragLeave(sender, e);
        } 

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
             // Set before the drag manager sees the press, because InConnect_Drop and the border
             // drag handlers read SelectedControlChannel to find what is being dragged.
             FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            // The cursor state is set on every press, whether or not a drag follows.
            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Only moves with the left button held are passed to the drag manager's preview-move
            // handler.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // When the check on the dragged control and this control fails, the handler returns
            // before enabling drops or changing the effect; unlike InConnect_DragOver, it never
            // marks the event handled.
            if (!CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            (sender as UIElement).AllowDrop = true;
            MouseButtonEventArgs m = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.Object_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            MouseButtonEventArgs m = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // Replays a release through InConnect_MouseLeftButtonUp, so its
            // CreatingRouteFromInConnector check also applies to border drops; the sender is the
            // dragged control's FlowChannelVM _lazyParentVM.
            InConnect_MouseLeftButtonUp(((CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl).DataContext as ChannelViewModel.FlowChannelVM)._lazyParentVM, m);
            e.Handled = true;

        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            // Same guard as the other border drag handlers, so leave notifications reach the view
            // model only for drags that pass the check.
            if (!CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            ViewModel.Channel_DragLeave(sender, e);
        }
        #endregion


    }
}
