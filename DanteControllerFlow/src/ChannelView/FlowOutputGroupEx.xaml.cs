/*
 * Code-behind for the extended output-group tile, wired like FlowOutputGroup but bound to
 * FlowOutputGroupExVM. Its border, connector and icon mouse handlers pass each event to the view
 * model in DataContext. A left press on the border also offers this control to the shared drag
 * manager on FlowUC.dragMgr, but only when the view model reports IsSelected. Drag-over, drop and
 * drag-leave act only when CheckSourceOrTargetIsGroup accepts the dragged control and this group.
 * A drop is finished by replaying a left-button release through Channel_MouseLeftButtonUp instead
 * of the connector path.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DanteControllerFlow.ChannelView
{
    public partial class FlowOutputGroupEx : UserControl
    {
        public FlowOutputGroupEx()
        {
            InitializeComponent();
        }
        #region:: ViewModel 
        /// <summary>
        /// The as-cast returns null whenever DataContext is not a FlowOutputGroupExVM; only the
        /// three leave handlers check for that null.
        /// </summary>
        private DanteControllerFlow.ChannelViewModel.FlowOutputGroupExVM ViewModel
        {
            get
            {
                return this.DataContext as DanteControllerFlow.ChannelViewModel.FlowOutputGroupExVM;
            }
        }
        #endregion
        #region  private events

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
            // Runs after Channel_MouseLeftButtonDown, so the IsSelected test in
            // UserControl_MouseLeftButtonDown sees the selection state that call left behind; this
            // control, not the border, is passed as sender.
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
            // Only moves made with the left button held reach Channel_MouseMove.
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
            // When DataContext is not a FlowOutputGroupExVM, the event is dropped here instead of
            // being forwarded.
            if (this.ViewModel != null)
            {
                this.ViewModel.Channel_MouseLeave(sender, e);
            }
        }

        private void OutConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.OutConnector_MouseEnter(sender, e);
        }

        private void OutConnect_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.ViewModel != null)
            {
                this.ViewModel.Connector_MouseLeave(sender, e);
            }
        }

        private void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseEnter(sender, e);
        }

        private void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.ViewModel != null)
            {
                this.ViewModel.ChannelIcon_MouseLeave(sender, e);
            }
        }

        private void ChannelIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonDown(sender, e);
        }

        private void ChannelIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonUp(sender, e);
        }

        //  Drag Drop

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // An unselected group cannot start a drag, and the shared manager, its selected
            // control and the cursor state are left untouched.
            if (!this.ViewModel.IsSelected)
                return;
            // Set before the press is passed on; the drag handlers below read the dragged control
            // back through CustomCanvasDragDropManager Instance.SelectedControlChannel.
            DanteControllerFlow.View.FlowUC.dragMgr.SelectedControlChannel = this as UserControl;
            DanteControllerFlow.View.FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            // The routing cursor state is set as soon as a selected group is pressed, whether or
            // not a drag follows.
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
            // If the dragged control and this group fail CheckSourceOrTargetIsGroup, the handler
            // returns with Effects unchanged.
            if (!DanteControllerFlow.Container.CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(DanteControllerFlow.Container.CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }

            (sender as UIElement).AllowDrop = true;
            // AllowDrop is enabled on the border before the view model handles the event, and Move
            // is assigned afterwards, overriding any effect the view model chose.
            this.ViewModel.Object_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (!DanteControllerFlow.Container.CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(DanteControllerFlow.Container.CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }

            // A synthetic left-button event with timestamp 0 takes the place of a real release so
            // the drop can reuse the release logic.
            MouseButtonEventArgs NewMouseLeftDown_ButtonEvent = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // The border is passed as sender to Channel_MouseLeftButtonUp, so the drop ends like a
            // release on the channel body rather than on the output connector.
            this.ViewModel.Channel_MouseLeftButtonUp(sender, NewMouseLeftDown_ButtonEvent);
            // Marking the drop handled keeps it from bubbling on to ancestor elements.
            e.Handled = true;
        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (!DanteControllerFlow.Container.CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(DanteControllerFlow.Container.CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            // Only a drag that passed the group check is reported to Channel_DragLeave.
            this.ViewModel.Channel_DragLeave(sender, e);
        }

        #endregion
    }
}
