namespace BelveZa.ChannelView
{
#region Using directives

using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using BelveZa.ChannelViewModel;
# endregion

public partial class FlowInoutGroupEx : UserControl
{
	#region Constructors

	/// <summary>
	/// Code-behind for a channel group node; it has only an input connector, and forwards its
	/// events to FlowInoutGroupExVM.
	/// </summary>
	public FlowInoutGroupEx()
	{
		InitializeComponent();
	}

	#endregion

	#region Overrider Methods

	#endregion

	#region Private Methods

	/// <summary>
	/// Returns null when DataContext is not a FlowInoutGroupExVM; only the leave handlers guard
	/// against that.
	/// </summary>
	FlowInoutGroupExVM ViewModel
	{
		get { return this.DataContext as FlowInoutGroupExVM; }
	}

	/// <summary>
	/// Input connector left mouse button down event.
	/// </summary>
	/// <param name="sender">
	/// sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
	{
		// The input connector is routed to the view model's Right connector handlers.
		ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
	}

	/// <summary>
	/// Input connector left mouse button up event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
	{
		ViewModel.RightConnector_MouseLeftButtonUp(sender, e);
	}

	/// <summary>
	/// Channel left mouse button down event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
	{
		// The view model handles the click first so the selection check in
		// UserControl_MouseLeftButtonDown can see the new state.
		ViewModel.Channel_MouseLeftButtonDown(sender, e);
		// Passes this control as sender so the drag manager moves the whole group control.
		this.UserControl_MouseLeftButtonDown(this, e);
	}

	/// <summary>
	/// Channel left mouse button up event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
	{
		ViewModel.Channel_MouseLeftButtonUp(sender, e);
	}

	/// <summary>
	/// Channel Right Button Up Event
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
	{
		ViewModel.Channel_MouseRightButtonUp(sender, e);
	}

	/// <summary>
	/// Channel move event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void Border_MouseMove(object sender, MouseEventArgs e)
	{
		if (e.LeftButton == MouseButtonState.Pressed)
			ViewModel.Channel_MouseMove(sender, e);
	}

	/// <summary>
	/// Channel mouse enter event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void Border_MouseEnter(object sender, MouseEventArgs e)
	{
		ViewModel.Channel_MouseEnter(sender, e);
	}

	/// <summary>
	/// Channel mouse leave event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void Border_MouseLeave(object sender, MouseEventArgs e)
	{
		if (ViewModel != null)
			ViewModel.Channel_MouseLeave(sender, e);
	}

	/// <summary>
	/// Input connector mouse enter event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void InConnect_MouseEnter(object sender, MouseEventArgs e)
	{
		ViewModel.InConnector_MouseEnter(sender, e);
	}

	/// <summary>
	/// Connectors mouse leave event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void InConnect_MouseLeave(object sender, MouseEventArgs e)
	{
		if (ViewModel != null)
			ViewModel.Connector_MouseLeave(sender, e);
	}

	/// <summary>
	/// Channel icon mouse enter event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
	{
		ViewModel.ChannelIcon_MouseEnter(sender, e);
	}


	/// <summary>
	/// Channel icon mouse leave event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
	{
		if (ViewModel != null)
			ViewModel.ChannelIcon_MouseLeave(sender, e);
	}

	/// <summary>
	/// Channel icon left mouse button down event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void ChannelIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
	{
		ViewModel.ChannelIcon_MouseLeftButtonDown(sender, e);
	}

	/// <summary>
	/// Channel icon left mouse button up event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void ChannelIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
	{
		ViewModel.ChannelIcon_MouseLeftButtonUp(sender, e);

	}

	/// <summary>
	/// user control left mouse button down event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
	{
		// A drag starts only from a group that is already selected.
		if(!ViewModel.IsSelected) return;
		// The drag manager needs the dragged control set before its preview mouse-down runs.
		BelveZa.View.FlowUC.dragMgr.SelectedControlChannel = this;
		BelveZa.View.FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
		BelveZa.Manager.MouseCursorHandling.Instance.CurrentCursorState = BelveZa.Enumerations.CursorState.StartRoutingCreatingMemberShip;
	}

	/// <summary>
	/// user control mouse move event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void UserControl_MouseMove(object sender, MouseEventArgs e)
	{
		// Canvas drag movement is forwarded only while the left button is pressed.
		if (e.LeftButton == MouseButtonState.Pressed)
		{
			BelveZa.View.FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
		}
	}

	/// <summary>
	/// Border Drag Over Event
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void Border_DragOver(object sender, DragEventArgs e)
	{
		// only support channel group
		if (!BelveZa.Container.CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(BelveZa.Container.CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
		{
			// Drags involving no channel group are not accepted by the border.
			return;
		}
		(sender as UIElement).AllowDrop = true;
		MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

		ViewModel.Object_DragOver(sender, e);
		// Handled is not set here, so the drag-over event also reaches parent elements.
		e.Effects = DragDropEffects.Move;
	}

	/// <summary>
	/// Border Drop Event
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void Border_Drop(object sender, DragEventArgs e)
	{
		// only support channel group
		if (!BelveZa.Container.CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(BelveZa.Container.CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
		{
			return;
		}
		MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
		// A drop completes through the same mouse-up path as a click release.
		this.Border_MouseLeftButtonUp(sender, args);
		e.Handled = true;
	}

	private void Border_DragLeave(object sender,DragEventArgs e)
	{
		// only support channel group
		if (!BelveZa.Container.CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(BelveZa.Container.CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
		{
			return;
		}
		// Reached only when the group check passes, matching the drag-over condition.
		ViewModel.Channel_DragLeave(sender, e);
	}

	#endregion
}
}
