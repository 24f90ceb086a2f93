/*
 * Code-behind for an output-group tile in the flow view. Its border, connector and icon mouse
 * handlers pass each event to the FlowOutputGroupVM held in DataContext, and a few handlers also
 * drive the drag-and-drop manager shared through FlowUC.dragMgr. A left press on the border goes
 * to the view model first, then registers this control as the dragged channel and sets the routing
 * cursor state. The drag-over, drop and drag-leave handlers act only when
 * CheckSourceOrTargetIsGroup accepts the dragged control and this group. A drop is finished by
 * replaying a left-button release through the output-connector path.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DanteControllerFlow.ChannelView
{
    public partial class FlowOutputGroup : UserControl
    {
        public FlowOutputGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read from DataContext with an as-cast on every access, so it is null whenever
        /// DataContext is not a FlowOutputGroupVM; the handlers here call it without checking.
        /// </summary>
        private DanteControllerFlow.ChannelViewModel.FlowOutputGroupVM ViewModel
        {
            get
            {
                return this.DataContext as DanteControllerFlow.ChannelViewModel.FlowOutputGroupVM;
            }
        }        

        private void OutConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.LeftConnector_MouseLeftButtonDown(sender, e);         
        }

        private void OutConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.LeftConnector_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseLeftButtonDown(sender, e);
            // Runs after the view model has handled the press and passes this control, not the
            // border, as sender, so the drag manager is handed the whole tile as the drag source.
            UserControl_MouseLeftButtonDown(this, e);
          
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseRightButtonUp(sender, e);
        }

        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves go on only while the left button is held, so plain hovering never reaches
            // Channel_MouseMove.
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

        #region #343

        //  Drag Drop

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Set on the shared manager before the press is passed to it; the drag handlers below
            // read the dragged control from CustomCanvasDragDropManager
            // Instance.SelectedControlChannel.
            DanteControllerFlow.View.FlowUC.dragMgr.SelectedControlChannel = this as UserControl;
            DanteControllerFlow.View.FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            // The cursor switches to StartRoutingCreatingMemberShip as soon as the press is
            // registered, whether or not a drag follows.
            DanteControllerFlow.Manager.MouseCursorHandling.Instance.CurrentCursorState = DanteControllerFlow.Enumerations.CursorState.StartRoutingCreatingMemberShip;
    
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DanteControllerFlow.View.FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // If CheckSourceOrTargetIsGroup rejects the dragged control and this group, the
            // handler returns and leaves Effects as the event arrived.
            if (!DanteControllerFlow.Container.CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(DanteControllerFlow.Container.CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }

            (sender as UIElement).AllowDrop = true;
            // AllowDrop is turned on for the border before the view model sees the event, and
            // Effects is assigned after it, so Move replaces any effect the view model set.
            this.ViewModel.Object_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (!DanteControllerFlow.Container.CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(DanteControllerFlow.Container.CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }

            // A synthetic left-button event with timestamp 0 takes the place of a real release, so
            // the drop can reuse the connector-release logic.
            MouseButtonEventArgs NewMouseLeftDown_ButtonEvent = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // The sender passed on is the _lazyParentVM of the dragged control's FlowChannelVM,
            // not the border; the dragged control's DataContext must be a FlowChannelVM for this
            // to resolve.
            this.OutConnect_MouseLeftButtonUp(((DanteControllerFlow.Container.CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl).DataContext as DanteControllerFlow.ChannelViewModel.FlowChannelVM)._lazyParentVM, NewMouseLeftDown_ButtonEvent);
            // Marking the drop handled stops it from bubbling further to ancestor elements.
            e.Handled = true;
        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (!DanteControllerFlow.Container.CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(DanteControllerFlow.Container.CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            // Only a drag that passed the group check above is reported to Channel_DragLeave.
            this.ViewModel.Channel_DragLeave(sender, e);
      
        }

        #endregion  
    }
}
