/*
 * Forwards mouse and drag events from the channel group's border, output connector and icon to the
 * FlowOutputGroupExVM held in DataContext. Most handlers pass sender and event args through
 * unchanged. The leave handlers first check that a view model exists; the other handlers assume
 * one does. A left press on the border also hands this control to the shared FlowUC.dragMgr, so a
 * selected group can be dragged. The drag handlers act only when CheckSourceOrTargetIsGroup
 * accepts the current drag source and this control, and a drop is replayed on the view model as a
 * left-button release.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using ZoomAndPan;
using BelveZa.Enumerations;
using BelveZa.Container;
using BelveZa.ViewModel;
using BelveZa.View;
using BelveZa.ChannelViewModel;
using BelveZa.Manager;

namespace BelveZa.ChannelView
{
    /// <summary>
    /// Interaction logic for FlowOutputGroupEx.xaml
    /// </summary>
    public partial class FlowOutputGroupEx : UserControl
    {
        public FlowOutputGroupEx()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Read from DataContext on every access, so it is null whenever DataContext is unset or is
        /// not a FlowOutputGroupExVM; only the leave handlers guard against that case.
        /// </summary>
        private FlowOutputGroupExVM ViewModel
        {
            get { return this.DataContext as FlowOutputGroupExVM; }
        }

        /// <summary>
        /// 左边小端子鼠标按下
        /// </summary>
        /// <param name="sender">左边小端子</param>
        /// <param name="e">鼠标参数</param>
        void OutConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.LeftConnector_MouseLeftButtonDown( sender, e );
        }

        /// <summary>
        /// 左边小端子鼠标松开
        /// </summary>
        /// <param name="sender">左边小端子</param>
        /// <param name="e">鼠标参数</param>
        void OutConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.LeftConnector_MouseLeftButtonUp( sender, e );
        }

        /// <summary>
        /// 信道鼠标按下
        /// </summary>
        /// <param name="sender">信道UserControl</param>
        /// <param name="e">鼠标参数</param>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The view model handles the press first, so the IsSelected check in
            // UserControl_MouseLeftButtonDown sees whatever selection state this call leaves.
            this.ViewModel.Channel_MouseLeftButtonDown(  sender, e );

            // This control is passed as the sender instead of the inner border, so the drag
            // manager works with the whole control.
            UserControl_MouseLeftButtonDown(this, e);
        }

        /// <summary>
        /// 信道鼠标松开
        /// </summary>
        /// <param name="sender">信道UserControl</param>
        /// <param name="e">鼠标参数</param>
        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseLeftButtonUp( sender, e );
        }

        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseRightButtonUp(  sender, e );
        }

        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            // A move is forwarded only while the left button is held, so hovering without a press
            // never reaches the view model.
            if(e.LeftButton == MouseButtonState.Pressed)
            {
                this.ViewModel.Channel_MouseMove(sender, e);
            }
        }

        /// <summary>
        /// 鼠标进入信道UserControl
        /// </summary>
        /// <param name="sender">信道UserControl</param>
        /// <param name="e">mouse参数</param>
        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.Channel_MouseEnter( sender, e );
        }

        /// <summary>
        /// 鼠标离开信道UserControl
        /// </summary>
        /// <param name="sender">信道UserControl</param>
        /// <param name="e">mouse参数</param>
        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            // When no view model is present, leaving the channel does nothing.
            if (this.ViewModel != null)
            {
                this.ViewModel.Channel_MouseLeave( sender, e );
            }
        }

        /// <summary>
        /// 鼠标进入左边Connector
        /// </summary>
        /// <param name="sender">左边Connector对象</param>
        /// <param name="e">鼠标参数</param>
        void OutConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.OutConnector_MouseEnter( sender, e );
        }

        /// <summary>
        /// 鼠标离开左边Connector
        /// </summary>
        /// <param name="sender">左边Connector对象</param>
        /// <param name="e">鼠标参数</param>
        void OutConnect_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.ViewModel != null)
            {
                // Leaving the output connector goes to the general Connector_MouseLeave, not to a
                // handler specific to output connectors.
                this.ViewModel.Connector_MouseLeave( sender, e );
            }
        }

        /// <summary>
        /// 鼠标进入IO口图标
        /// </summary>
        /// <param name="sender">IO口图标对象</param>
        /// <param name="e">鼠标参数</param>
        void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseEnter( sender, e );
        }

        /// <summary>
        /// 鼠标离开IO口图标
        /// </summary>
        /// <param name="sender">IO口图标对象</param>
        /// <param name="e">鼠标参数</param>
        void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.ViewModel != null)
            {
                this.ViewModel.ChannelIcon_MouseLeave(sender, e);
            }
        }

        void ChannelIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonDown( sender, e );
        }

        void ChannelIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonUp( sender, e );
        }

        /// <summary>
        /// Only a group the view model reports as selected starts a drag; a press on an unselected
        /// group stops here.
        /// </summary>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.ViewModel.IsSelected == false)
            {
                return;
            }

            // This control is recorded as the channel being dragged before the manager handles the
            // press.
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);

            // The shared cursor state is switched only after the drag manager has taken the press.
            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }

        /// <summary>
        /// The move is passed to the drag manager only while the left button is held.
        /// </summary>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        #region 拖拉

        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // Unless CheckSourceOrTargetIsGroup accepts the selected source control and this
            // group, the event is left untouched and its Effects are not set.
            if (CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this) == false)
            {
                return;
            }



            (sender as UIElement).AllowDrop = true;

            this.ViewModel.Object_DragOver(sender, e);

            // Assigned after the view model runs, so Move replaces any effect the view model set.
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this) == false)
            {
                return;
            }


            // A drop reuses the release path: Channel_MouseLeftButtonUp expects
            // MouseButtonEventArgs, so a left-button event on the primary mouse with timestamp 0
            // is built in its place.
            MouseButtonEventArgs _e = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

            this.ViewModel.Channel_MouseLeftButtonUp(sender, _e);
            // Marking the drop handled stops it from bubbling on to drop handlers further up the
            // tree.
            e.Handled = true;
        }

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
