/*
 * Turns WPF mouse and drag-drop events on a grouped transmit channel control into calls on its
 * FlowTelcoTxGroupVM. Pressing the out connector both forwards the press and registers this
 * control as the drag source with the shared drag manager. Drops are accepted only on the border,
 * behind CheckSourceOrTargetIsGroup. A drop reads the source from
 * CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel and replays a
 * left-button release, with that source's _lazyParentVM as the sender.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.ViewModel;
using DanteControllerFlow.View;
using DanteControllerFlow.Container;
using DanteControllerFlow.Manager;
using DanteControllerFlow.Enumerations;

namespace DanteControllerFlow.ChannelView
{
    /// <summary>
    /// Interaction logic for FlowTelcoTxGroup.xaml
    /// </summary>
    public partial class FlowTelcoTxGroup : UserControl
    {
        #region Constructors

        public FlowTelcoTxGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Re-cast on every read. Each handler assumes DataContext is a FlowTelcoTxGroupVM;
        /// otherwise this is null and the call throws NullReferenceException.
        /// </summary>
        private FlowTelcoTxGroupVM ViewModel
        {
            get { return DataContext as FlowTelcoTxGroupVM; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Here the connector, not the border, starts the drag. The view model sees the press
        /// before this control is stored as the drag source, and no MouseHandling mode is set.
        /// </summary>
        private void OutConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.LeftConnector_MouseLeftButtonDown(sender, e);
            this.UserControl_MouseLeftButtonDown(this, e);
        }

        /// <summary>
        /// No mode check guards this release. Every release, including the one Border_Drop replays,
        /// reaches LeftConnector_MouseLeftButtonUp.
        /// </summary>
        private void OutConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.LeftConnector_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// Only forwards to the view model. A border press does not register this control as a drag
        /// source.
        /// </summary>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseLeftButtonDown(sender, e);
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseLeftButtonUp(sender, e);
            return;
        }

        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseRightButtonUp(sender, e);
        }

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
        /// The control is stored as SelectedControlChannel before the manager's press handler runs,
        /// then the cursor state switches to StartRoutingCreatingMemberShip.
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
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        /// <summary>
        /// Runs only when CheckSourceOrTargetIsGroup returns true for the selected source and this
        /// control. Handled stays false, so the DragOver event keeps routing.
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
        /// The source's DataContext is cast to FlowChannelVM and used directly. Its _lazyParentVM
        /// becomes the sender of the replayed release, built with timestamp 0.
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
        /// The same group check gates the view model's drag-leave handling.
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
