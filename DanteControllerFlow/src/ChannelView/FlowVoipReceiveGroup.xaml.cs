/*
 * Code-behind for a grouped receive control on the flow canvas that forwards mouse and drag events
 * from its border, channel icon and input connector to the FlowVoipReceiveGroupVM in its
 * DataContext. Unlike FlowVoipReceive, a press on the input connector leaves the MouseHandling
 * mode untouched, each release there is forwarded, and drag-and-drop is handled only on the
 * border. A press on the border also makes this control the selected channel on FlowUC's drag
 * manager and sets the shared cursor state.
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
    public partial class FlowVoipReceiveGroup : UserControl
    {
        public FlowVoipReceiveGroup()
        {
            InitializeComponent();
        }

        #region - Property -
        /// <summary>
        /// The as-cast yields null when the DataContext is of another type, so the handlers need
        /// the binding in place before input arrives.
        /// </summary>
        private FlowVoipReceiveGroupVM ViewModel
        {
            get
            {
                return this.DataContext as FlowVoipReceiveGroupVM;
            }
        }
        #endregion

        #region - Component Mouse Event -
        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
        }

        /// <summary>
        /// There is no mode check here, so real releases and drops replayed by Border_Drop both
        /// reach the view model.
        /// </summary>
        private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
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
        /// Only drag motion with the left button down is forwarded.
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
        /// The selection is set before the drag manager's press handler runs, and the cursor state
        /// then switches to route creation.
        /// </summary>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }

        /// <summary>
        /// Moves reach the drag manager only while the left button is held.
        /// </summary>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
        }

        /// <summary>
        /// Skipped when CheckSourceOrTargetIsGroup returns false for the dragged control and this
        /// one. Otherwise drops are allowed on the border, the view model reacts and a Move effect
        /// is shown; the event is left unhandled.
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
        /// A passing gate turns the drop into a connector release, with the dragged control's
        /// FlowChannelVM._lazyParentVM as sender and a left-button event built here.
        /// </summary>
        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;

            var mouseEvent = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            InConnect_MouseLeftButtonUp(((CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl).DataContext as FlowChannelVM)._lazyParentVM, mouseEvent);
            e.Handled = true;
        }

        /// <summary>
        /// Same gate; only when it passes is the leave forwarded to the view model.
        /// </summary>
        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;

            ViewModel.Channel_DragLeave(sender, e);
        }
        #endregion
    }
}
