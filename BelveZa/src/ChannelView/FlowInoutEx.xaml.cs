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

public partial class FlowInoutEx : UserControl
{
	#region Constructors

	/// <summary>
	/// Code-behind for a channel node that forwards connector, icon, body and drag events to its
	/// FlowInoutExVM.
	/// </summary>
	public FlowInoutEx()
	{
		InitializeComponent();
	}

	#endregion

	#region Overrider Methods

	#endregion

	#region Private Methods

	/// <summary>
	/// Returns null when DataContext is not a FlowInoutExVM, so every handler below that
	/// dereferences it without a check assumes the view model is bound before input arrives.
	/// </summary>
	FlowInoutExVM ViewModel
	{
		get { return this.DataContext as FlowInoutExVM; }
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
		// The input connector is routed to the view model's Right connector handlers, and the
		// output connector to the Left ones below; keep this crossed mapping when renaming.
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
	/// Output connector left mouse button down event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void OutConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
	{
		// Output connector maps to the Left connector handler, the mirror of the input connector
		// mapping.
		ViewModel.LeftConnector_MouseLeftButtonDown(sender, e);
	}

	/// <summary>
	/// Output connector left mouse button up event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void OutConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
	{
		ViewModel.LeftConnector_MouseLeftButtonUp(sender, e);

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
		// The view model handles the click first, so IsSelected may already be updated when
		// UserControl_MouseLeftButtonDown checks it next.
		ViewModel.Channel_MouseLeftButtonDown(sender, e);
		// Passes this control rather than the border as sender, so the drag manager records the
		// whole control as the dragged item.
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
		// Movement without the left button held is ignored, so hovering never moves the channel.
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
		// Leave events are null-checked because they can fire after DataContext is cleared, for
		// example while the control is being removed.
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
	/// Output connector mouse enter event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void OutConnect_MouseEnter(object sender, MouseEventArgs e)
	{
		ViewModel.OutConnector_MouseEnter(sender, e);
	}

	/// <summary>
	/// Output connector mouse leave event.
	/// </summary>
	/// <param name="sender">
	/// Sender parameter.
	/// </param>
	/// <param name="e">
	/// Event arguments.
	/// </param>
	private void OutConnect_MouseLeave(object sender, MouseEventArgs e)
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
	/// OutPut Connector Drag Over Event
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void OutConnect_DragOver(object sender, DragEventArgs e)
	{
		(sender as UIElement).AllowDrop = true;
		// This args value is never passed on; the drag-over only forwards to the view model.
		MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
		ViewModel.OutConnector_DragOver(sender, e);
		// Reporting Move keeps the drop cursor enabled over the connector, and marking the event
		// handled stops parent elements from overriding it.
		e.Effects = DragDropEffects.Move;
		e.Handled = true;
	}
	/// <summary>
	/// Out put connector drag drop event
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void OutConnect_Drop(object sender, DragEventArgs e)
	{
		MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
		// A drop ends the link gesture as a mouse up would, passing the dragged channel's parent
		// view model as sender instead of the connector. The drop is ignored unless the drag
		// manager's SelectedControlChannel is a UserControl bound to a FlowChannelVM.
		BelveZa.ChannelViewModel.FlowChannelVM channelVM = (BelveZa.Container.CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)?.DataContext as BelveZa.ChannelViewModel.FlowChannelVM;
		if (channelVM == null)
		{
			return;
		}
		this.OutConnect_MouseLeftButtonUp(channelVM._lazyParentVM
		, args);
		e.Handled = true;
	}

	/// <summary>
	/// OutPut Connector Drag Leave Event
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void OutConnect_DragLeave(object sender, DragEventArgs e)
	{
		ViewModel.Channel_DragLeave(sender, e);
	}

	/// <summary>
	/// InPut Connector Drag Over Event
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void InConnect_DragOver(object sender, DragEventArgs e)
	{
		(sender as UIElement).AllowDrop = true;
		MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
		ViewModel.InConnector_DragOver(sender, e);
		e.Effects = DragDropEffects.Move;
		e.Handled = true;
	}

	/// <summary>
	/// InPut Connector Drag Drop Event
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void InConnect_Drop(object sender, DragEventArgs e)
	{
		MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
		// Same as the output drop, routed to the input connector's mouse-up path with the dragged
		// channel's parent view model as sender.
		BelveZa.ChannelViewModel.FlowChannelVM channelVM = (BelveZa.Container.CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)?.DataContext as BelveZa.ChannelViewModel.FlowChannelVM;
		if (channelVM == null)
		{
			return;
		}
		this.InConnect_MouseLeftButtonUp(channelVM._lazyParentVM
		, args);
		e.Handled = true;
	}

	/// <summary>
	/// InPut Connector Drag Leave Event
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void InConnect_DragLeave(object sender, DragEventArgs e)
	{
		ViewModel.Channel_DragLeave(sender, e);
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
		// Only an already selected channel may start a canvas drag; the first click on an
		// unselected channel just selects it.
		if(!ViewModel.IsSelected) return;
		// The shared drag manager must know the dragged control before the preview mouse-down,
		// which uses it to begin the drag.
		BelveZa.View.FlowUC.dragMgr.SelectedControlChannel = this;
		BelveZa.View.FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
		// Switches the cursor state only after the drag has been registered.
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
		// Drag movement is forwarded only while the left button is held down.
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
			// Drags that involve no channel group are ignored here, leaving AllowDrop and Effects
			// unchanged so the border does not accept them.
			return;
		}
		(sender as UIElement).AllowDrop = true;
		MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

		ViewModel.Object_DragOver(sender, e);
		// Unlike the connector handlers this does not set Handled, so the drag-over event keeps
		// bubbling to parent elements.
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
		// A drop on the border is finished through the normal mouse-up path, using a synthetic
		// left-button event.
		this.Border_MouseLeftButtonUp(sender, args);
		e.Handled = true;
	}

	private void Border_DragLeave(object sender,DragEventArgs e)
	{
		// only support channel group
		if (!BelveZa.Container.CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(BelveZa.Container.CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
		{
			// Uses the same group check as drag-over so leave only clears what drag-over set up.
			return;
		}
		ViewModel.Channel_DragLeave(sender, e);
	}

	#endregion
}
}
