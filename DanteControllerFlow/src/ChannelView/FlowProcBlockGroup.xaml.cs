/*
 * Code-behind for a group block with only an in connector, a channel icon and a body border. Each
 * handler passes its event to the FlowProcBlockGroupVM in DataContext. Unlike the single block, it
 * stores no route-creation mode: pressing the in connector or the body registers this control as
 * the drag source in FlowUC's drag manager, and every release reaches the view model. A drop on
 * the body is accepted only when the group check in CustomCanvasDragDropManager approves it.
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
    /// Interaction logic for FlowProcBlockGroup.xaml
    /// </summary>
    public partial class FlowProcBlockGroup : System.Windows.Controls.UserControl
    {
        public FlowProcBlockGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// It is null unless DataContext is a FlowProcBlockGroupVM, so the handlers depend on that
        /// binding being in place.
        /// </summary>
        private FlowProcBlockGroupVM ViewModel
        {
            get
            {
                return this.DataContext as FlowProcBlockGroupVM;
            }
        }

        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
            // After the view model has seen it, a press on the in connector also starts a canvas
            // drag of the whole group, with this control as the source.
            UserControl_MouseLeftButtonDown(this, e);
        }

        private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            
            // There is no mode check here: every release on the in connector is forwarded,
            // whatever kind of connector the route began at.
            ViewModel.RightConnector_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
            // Body presses take the same two steps: the view model first, then registration as the
            // drag source.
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
            // Moves reach the view model only while the left button is held.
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

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The drop handlers read SelectedControlChannel back to find what is being dragged.
            // The cursor state changes as the press begins.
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
            // When CheckSourceOrTargetIsGroup rejects the dragged control together with this
            // group, AllowDrop and the effect are left untouched. The event is not marked handled
            // in either case.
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
            // A drop is handed to the view model as a synthesized left-button release, so it
            // reuses the release path.
            ViewModel.Channel_MouseLeftButtonUp(sender, eee);
            e.Handled = true;
        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            // Leave notices obey the same group check as DragOver and Drop.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;

            ViewModel.Channel_DragLeave(sender, e);
        }
    }
}
