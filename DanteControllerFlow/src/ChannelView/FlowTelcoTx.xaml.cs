/*
 * Turns WPF mouse and drag-drop events on a transmit channel control into calls on its
 * FlowTelcoTxVM. Pressing the border forwards the press to the view model and registers this
 * control as the drag source with the shared drag manager. Pressing the out connector switches the
 * global MouseHandling mode to CreatingRouteFromOutConnector. A drop on the connector or the
 * border reads the source control back from
 * CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel and replays a
 * left-button release, with that source's FlowChannelVM._lazyParentVM as the sender. Border drag
 * events first pass CheckSourceOrTargetIsGroup.
 */
using System.Windows;
using System.Windows.Controls;
using DanteControllerFlow.ChannelViewModel;
using System.Windows.Input;
using DanteControllerFlow.Container;
using DanteControllerFlow.ViewModel;
using DanteControllerFlow.View;
using DanteControllerFlow.Manager;
using DanteControllerFlow.Enumerations;

namespace DanteControllerFlow.ChannelView
{
    /// <summary>
    /// Interaction logic for FlowTelcoTx.xaml
    /// </summary>
    public partial class FlowTelcoTx : UserControl
    {
        #region Constructors

        public FlowTelcoTx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Re-cast from DataContext on every read, so a new DataContext takes effect at once. If
        /// DataContext is not a FlowTelcoTxVM this is null, and every forwarding handler throws
        /// NullReferenceException.
        /// </summary>
        private FlowTelcoTxVM ViewModel
        {
            get { return DataContext as FlowTelcoTxVM; }
        }

        #endregion

        #region Events

        /// <summary>
        /// The view model gets the press first. The mode is then written to the MouseHandling
        /// singleton, where the release handler below reads it.
        /// </summary>
        private void OutConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.LeftConnector_MouseLeftButtonDown(sender, e);
            MouseHandling.Instance.CurrentMouseHandlingMode2 = MouseHandlingMode.CreatingRouteFromOutConnector;
        }

        /// <summary>
        /// While the shared mode is still CreatingRouteFromOutConnector, the release is swallowed
        /// and never reaches the view model. The press handler sets exactly that mode, so a plain
        /// press-and-release on the connector goes no further unless other code changes the mode in
        /// between. Releases replayed by both drop handlers pass through this same check.
        /// </summary>
        private void OutConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MouseHandling.Instance.CurrentMouseHandlingMode2 == MouseHandlingMode.CreatingRouteFromOutConnector)
            {
                return;
            }
            this.ViewModel.LeftConnector_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// The view model handles the channel press first, then this control is registered as the
        /// drag source. Both drop handlers depend on that registration.
        /// </summary>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseLeftButtonDown(sender, e);
            this.UserControl_MouseLeftButtonDown(this, e);
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseLeftButtonUp(sender, e);
            return;
        }

        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseRightButtonUp(sender,e);
        }

        /// <summary>
        /// Forwarded only while the left button is held, so plain hovering never reaches the view
        /// model's drag-move logic.
        /// </summary>
        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.ViewModel.Channel_MouseMove(sender, e);
            }
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.Channel_MouseEnter(sender, e);
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ViewModel.Channel_MouseLeave(sender, e);
        }

        private void OutConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.OutConnector_MouseEnter(sender, e);
        }

        private void OutConnect_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ViewModel.Connector_MouseLeave(sender, e);
        }

        private void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseEnter(sender, e);
        }

        private void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeave(sender, e);
        }

        private void ChannelIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonDown(sender, e);
        }

        private void ChannelIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// AllowDrop is set on the connector so it accepts the drop. The effect is reported as
        /// Move, and Handled stops ancestors' ordinary DragOver handlers from running for this
        /// event.
        /// </summary>
        private void OutConnect_DragOver(object sender, DragEventArgs e)
        {
            (sender as UIElement).AllowDrop = true;
            MouseButtonEventArgs e1 = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

            this.ViewModel.OutConnector_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }

        private void OutConnect_Drop(object sender, DragEventArgs e)
        {
            MouseButtonEventArgs e1 = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // The route source comes from the drag manager, not from the drag data. The selected
            // control must be a UserControl whose DataContext is a FlowChannelVM, or the drop is
            // ignored. Left-button args with timestamp 0 are built for the call.
            FlowChannelVM channelVM = (CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)?.DataContext as FlowChannelVM;
            if (channelVM == null)
            {
                return;
            }
            OutConnect_MouseLeftButtonUp(channelVM._lazyParentVM, e1);
            e.Handled = true;
        }

        private void OutConnect_DragLeave(object sender, DragEventArgs e)
        {
            this.ViewModel.Channel_DragLeave(sender, e);
        }

        /// <summary>
        /// The source is stored before the drag manager sees the press, so the manager's press
        /// handling runs with this control already selected. The cursor state changes last.
        /// </summary>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }

        /// <summary>
        /// Drag movement goes to the drag manager only while the left button is held.
        /// </summary>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        /// <summary>
        /// Nothing happens unless CheckSourceOrTargetIsGroup returns true for the selected source
        /// and this control. Unlike OutConnect_DragOver, Handled stays false, so the DragOver event
        /// keeps routing to ancestors.
        /// </summary>
        private void Border_DragOver(object sender, DragEventArgs e)
        {
            if (CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this) == false)
            {
                return;
            }
            (sender as UIElement).AllowDrop = true;
            MouseButtonEventArgs e1 = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            
            this.ViewModel.Object_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
        }

        /// <summary>
        /// Replays a left-button release whose sender is the source channel's _lazyParentVM. The
        /// source's DataContext is cast straight to FlowChannelVM and dereferenced, with no null
        /// check like the one OutConnect_Drop makes.
        /// </summary>
        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this) == false)
            {
                return;
            }
            MouseButtonEventArgs e1 = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            OutConnect_MouseLeftButtonUp(((CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl).DataContext as FlowChannelVM)._lazyParentVM, e1);
            e.Handled = true;
        }

        /// <summary>
        /// The same group check as the other border drag handlers gates the view model's
        /// drag-leave.
        /// </summary>
        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this) == false)
            {
                return;
            }
            this.ViewModel.Channel_DragLeave(sender, e);
        }
        #endregion
    }
}
