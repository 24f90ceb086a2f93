/*
 * Code-behind for a block with an in connector, an out connector, a channel icon and a body
 * border. Each handler passes its event to the FlowProcBlockVM held in DataContext. Pressing a
 * connector stores a route-creation mode in the shared MouseHandling singleton, and a later
 * release or drop on a connector checks that mode before the view model finishes the route. Drops
 * are turned into synthesized left-button releases, so they take the same path as a plain release.
 */
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Container;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.Manager;
using DanteControllerFlow.View;
using DanteControllerFlow.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;


namespace DanteControllerFlow.ChannelView
{
    /// <summary>
    /// Interaction logic for FlowProcBlock.xaml
    /// </summary>
    public partial class FlowProcBlock : System.Windows.Controls.UserControl
    {
        public FlowProcBlock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read from DataContext on every access. It is null when DataContext is not a
        /// FlowProcBlockVM, so every handler needs that binding in place before events arrive.
        /// </summary>
        private FlowProcBlockVM ViewModel
        {
            get
            {
                return this.DataContext as FlowProcBlockVM;
            }
        }

        /// <summary>
        /// The in connector uses the view model's Right connector methods, and the out connector
        /// uses the Left ones. The press is forwarded first, then the shared mode records that a
        /// route began at an in connector.
        /// </summary>
        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
            MouseHandling.Instance.CurrentMouseHandlingMode2 = MouseHandlingMode.CreatingRouteFromInConnector;
        }

        private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // TargetConnector is written on every release, before the mode check, so it names this
            // connector even when the view model call is skipped.
            MouseHandling.Instance.TargetConnector = ConnectorType.RightConnector;
            // The view model is skipped when the route began at an in connector, so dropping one
            // in connector onto another completes nothing. A route started at an out connector
            // passes this check and is finished here.
            if (MouseHandling.Instance.CurrentMouseHandlingMode2 != MouseHandlingMode.CreatingRouteFromInConnector)
                ViewModel.RightConnector_MouseLeftButtonUp(sender, e);
        }

        private void OutConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.LeftConnector_MouseLeftButtonDown(sender, e);
            MouseHandling.Instance.CurrentMouseHandlingMode2 = MouseHandlingMode.CreatingRouteFromOutConnector;
        }

        private void OutConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This is the mirror of the in-connector check: a route from an out connector is not
            // completed on an out connector. Unlike the in side, TargetConnector is not set.
            if (MouseHandling.Instance.CurrentMouseHandlingMode2 != MouseHandlingMode.CreatingRouteFromOutConnector)
                ViewModel.LeftConnector_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
            // Once the view model has seen the press, the same event also starts a canvas drag
            // with this block as the source.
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
            // Moves are forwarded only while the left button is held, so hovering never reaches
            // the view model's drag logic.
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

        private void OutConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.OutConnector_MouseEnter(sender, e);
        }

        private void OutConnect_MouseLeave(object sender, MouseEventArgs e)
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
        /// The connector is made a drop target, the view model reacts, and then the Move effect is
        /// forced. The event is marked handled so outer elements do not override the effect.
        /// </summary>
        private void OutConnect_DragOver(object sender, DragEventArgs e)
        {
            (sender as UIElement).AllowDrop = true;

            MouseButtonEventArgs eee = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.OutConnector_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }

        private void OutConnect_Drop(object sender, DragEventArgs e)
        {
            MouseButtonEventArgs eee = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // The dragged item comes from the drag manager's SelectedControlChannel, which
            // UserControl_MouseLeftButtonDown sets when a drag starts.
            FlowChannelVM channelVM = (CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)?.DataContext as FlowChannelVM;
            // The drop is ignored and left unhandled if the dragged control is not a UserControl
            // or has no FlowChannelVM behind it.
            if (channelVM == null)
            {
                return;
            }
            // The drop is replayed as a left-button release on this connector, with the channel's
            // _lazyParentVM as sender, so it goes through the same mode check as a direct release.
            OutConnect_MouseLeftButtonUp(channelVM._lazyParentVM, eee);
            e.Handled = true;
        }

        private void OutConnect_DragLeave(object sender, DragEventArgs e)
        {
            ViewModel.Channel_DragLeave(sender, e);
        }

        private void InConnect_DragOver(object sender, DragEventArgs e)
        {
            (sender as UIElement).AllowDrop = true;

            MouseButtonEventArgs eee = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.InConnector_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }

        private void InConnect_Drop(object sender, DragEventArgs e)
        {
            MouseButtonEventArgs eee = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            FlowChannelVM channelVM = (CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)?.DataContext as FlowChannelVM;
            if (channelVM == null)
            {
                return;
            }
            InConnect_MouseLeftButtonUp(channelVM._lazyParentVM, eee);
            e.Handled = true;
        }

        private void InConnect_DragLeave(object sender, DragEventArgs e)
        {
            ViewModel.Channel_DragLeave(sender, e);
        }

        /// <summary>
        /// Records this block as the drag source, lets the drag manager start tracking the press,
        /// and switches the cursor state.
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

        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // Drag feedback on the body applies only when CheckSourceOrTargetIsGroup accepts the
            // dragged control together with this block. Otherwise AllowDrop and the effect stay
            // unchanged. This handler never marks the event handled.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;

            (sender as UIElement).AllowDrop = true;

            MouseButtonEventArgs eee = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.Object_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;

            MouseButtonEventArgs eee = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // A drop on the body reaches the view model as the same release call that a plain
            // release on the border makes.
            ViewModel.Channel_MouseLeftButtonUp(sender, eee);
            e.Handled = true;
        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            // Leave notices follow the same group check as DragOver and Drop.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;
            
            ViewModel.Channel_DragLeave(sender, e);
        }
    }
}
