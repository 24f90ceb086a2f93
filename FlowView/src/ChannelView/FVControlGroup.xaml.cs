using C1_WPFControlsLibrary;
using FlowView.ChannelViewModel;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FlowView.ChannelView
{
  /// <summary>User Control Wrapper for a Flow Element</summary>
  /// <remarks>
  /// Keeps track of View logic and information, relying on a companion <see cref="FlowView.ChannelViewModel.FlowControlGroupVM"/>
  /// object for all data and structural navigation
  /// </remarks>
  public partial class FVControlGroup : UserControl, IMouseEventable, ISizeChangable, IHavingContextMenu
  {
    // Interface events
    public event RoutedEventHandler NodeSizeChange
    {
      add { this.AddHandler(ControlGroupSizeChangedEvent, value); }
      remove { this.RemoveHandler(ControlGroupSizeChangedEvent, value); }
    }
    /// <summary>
    /// Bubble routing lets an ancestor canvas handle resizes from any group. The same applies to
    /// the mouse and context-menu events below.
    /// </summary>
    private static readonly RoutedEvent ControlGroupSizeChangedEvent
      = EventManager.RegisterRoutedEvent("ControlGroup_SizeChanged", RoutingStrategy.Bubble, typeof(RoutedEventArgs), typeof(FVControlGroup));

    public event FVRoutedEventHandler ObjectMouseEvent
    {
      add { this.AddHandler(MouseEvent, value); }
      remove { this.RemoveHandler(MouseEvent, value); }
    }
    private static readonly RoutedEvent MouseEvent
      = EventManager.RegisterRoutedEvent("ControlGroup_MouseEvent", RoutingStrategy.Bubble, typeof(FVRoutedEventHandler), typeof(FVControlGroup));

    public event FVRoutedEventHandler ContextMenuEvent
    {
      add { this.AddHandler(ContextMenuClickedEvent, value); }
      remove { this.RemoveHandler(ContextMenuClickedEvent, value); }
    }
    private static readonly RoutedEvent ContextMenuClickedEvent
      = EventManager.RegisterRoutedEvent("ControlGroup_ContextMenuClickedEvent", RoutingStrategy.Bubble, typeof(FVRoutedEventHandler), typeof(FVControlGroup));

    public FVControlGroup()
    {
      InitializeComponent();
    }

    // Dispose method - when the ViewModel is no longer used in the backend, and needs to be collected
    public void Dispose()
    {
      // The handler is detached only while an application is running. ViewModel can be null here,
      // which would throw.
      if (Application.Current != null)
      {
        // Remove event handlers
        this.ViewModel.OnDeselectAllMembersEvt -= DeselectAllMembers;
      }
    }

    /// <summary>The associated <see cref="FlowView.ChannelViewModel.FlowControlGroupVM"/> object</summary>
    public FlowControlGroupVM ViewModel => this.DataContext as FlowControlGroupVM;

    /// <summary>Whether the mouse is over the <see cref="ModelBase.Member"/> nodes container, if applicable</summary>
    public bool IsMouseInMemberListBox
    {
      get
      {
        // A collapsed expander leaves the list box measured from its last layout. Returning early
        // keeps a hidden list from claiming the pointer.
        if (!ViewModel.IsExpanded) return false;

        // The rectangle uses the list box's own coordinates, starting at 0,0, to match the point
        // from Mouse.GetPosition relative to the same element.
        var r = new Rect(0, 0, this.MemberListBox.ActualWidth, this.MemberListBox.ActualHeight);
        Point mousePos = Mouse.GetPosition(this.MemberListBox);
        return r.Contains(mousePos);
      }
    }

    #region FlowView Element Events
    #region Element Events
    // Event handler to track changes in group physical size, and notify the view to be redrawn
    private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      // The payload list holds the SizeChangedEventArgs followed by two default Size values.
      // Handlers read it by position, so the order must stay the same.
      this.RaiseEvent(new RoutedEventArgs(ControlGroupSizeChangedEvent, new List<object>() { e, new Size(), new Size() }));
    }

    // Event handler for deselecting when mouse away from the control group
    private void UserControl_LostFocus(object sender, RoutedEventArgs e)
    {
      // Focus can pass to a child element while the pointer stays over the group. The selection is
      // kept in that case and cleared only once the mouse has left.
      if (!this.IsMouseOver) this.MemberListBox.UnselectAll();
    }
    #endregion

    #region ChannelBody Events
    // Event handler for channel body events - pass through to processors
    private void GroupBody_MouseEnter(object sender, MouseEventArgs e)
    {
      RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.ControlGroupBody_MouseEnter, FVSender = sender, FVRootSender = sender }));
    }

    // Event handler for channel body events - pass through to processors
    private void GroupBody_MouseLeave(object sender, MouseEventArgs e)
    {
      RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.ControlGroupBody_MouseLeave, FVSender = sender, FVRootSender = sender }));
    }

    // Event handler for channel body events - pass through to processors
    private void GroupBody_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      if (e.ClickCount == 2)
        RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.ControlGroupBody_MouseLeftDoubleClick, FVSender = sender, FVRootSender = sender }));
      else
        RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.ControlGroupBody_MouseLeftButtonDown, FVSender = sender, FVRootSender = sender }));

      // The member selection is cleared after the event is raised. Handlers therefore still see
      // the selection as it was at the moment of the click.
      this.MemberListBox.UnselectAll();
    }

    // Event handler for channel body events - pass through to processors
    private void GroupBody_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
      RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.ControlGroupBody_MouseLeftButtonUp, FVSender = sender, FVRootSender = sender }));
    }
    #endregion

    #region Channel Label Events
    // Event handler for channel label events - pass through to processors
    private void GroupLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // Label events report the whole control as sender, not the label. Handlers therefore resolve
      // the group the same way for label and body events.
      RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_Name_MouseLeftButtonDown, FVSender = this, FVRootSender = this }));
    }

    // Event handler for channel label events - pass through to processors
    private void GroupLabel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
      RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_Name_MouseLeftButtonUp, FVSender = this, FVRootSender = this }));
    }

    // Event handler for releasing text focus - pass through to processors
    private void GroupLabel_LostFocus(object sender, RoutedEventArgs e)
    {
      // The handler can run after DataContext is cleared, for example during teardown. ViewModel
      // is then null and the comparison below would throw.
      if (this.ViewModel == null) return; // Needed to stop error on window close

      // Only when escape hasn't been pressed, there is no error message from teh binding, and text has actually changed
      KeyStates escapeKey = Keyboard.GetKeyStates(Key.Escape);
      // Rename is raised only when the binding reports no validation error, Escape is not held
      // down, and the text differs from PhysCompName. In every other case the canvas gets a plain
      // Channel_Name_LostFocus, so an unchanged or cancelled edit never reaches it as a rename.
      if (GroupLabel.GetBindingExpression(EditableTextBlockUC.InternalTextProperty).HasError == false && (escapeKey & KeyStates.Down) != KeyStates.Down && this.ViewModel.PhysCompName != GroupLabel.InternalText)
      {
        // For a rename, FVSender carries the new text string rather than an element. FVRootSender
        // carries the control.
        this.RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_Rename, FVSender = this.GroupLabel.InternalText, FVRootSender = this }));
      }
      else
      {
        this.RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_Name_LostFocus, FVSender = this, FVRootSender = this }));
      }
    }
    // Event handler for text change event - pass through to processors
    private void ChannelLabel_TextChanged(object sender, TextChangedEventArgs e)
    {
      // This is raised on every keystroke, with the current text as FVSender.
      this.RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_EditText_Changed, FVSender = this.GroupLabel.InternalText, FVRootSender = this }));
    }
    #endregion

    #region MemberList Events
    /// <summary>
    /// Public so the context menu defined in XAML can reach it. Sender is the clicked MenuItem,
    /// passed up unchanged.
    /// </summary>
    public void MemberListItem_RemoveFromControlGroupMenuItemClicked(object sender, RoutedEventArgs e)
    {
      RaiseEvent(new FVRoutedEventArgs(ContextMenuClickedEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.ControlGroupMemberItem_ContextMenuClicked, FVRootSender = sender, FVSender = sender }));
    }
    /// <summary>
    /// Selection mode is chosen before the ListBox handles the click, because this runs on the
    /// preview event. With nothing selected the click selects one item; once something is selected,
    /// Extended mode lets Ctrl and Shift add to it.
    /// </summary>
    private void MemberListBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // If there are no selected, then select one. Otherwise keep current selection and allow for extend selection
      if (MemberListBox.SelectedItems.Count == 0)
        MemberListBox.SelectionMode = SelectionMode.Single;
      else
        MemberListBox.SelectionMode = SelectionMode.Extended;

      RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.ControlGroupMemberItem_MouseLeftButtonDown, FVSender = sender, FVRootSender = sender }));
    }
    private void MemberListExpander_MouseLeftButtonUp(object sender, MouseEventArgs e)
    {
      RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.ControlGroupExpander_MouseLeftButtonUp, FVSender = sender, FVRootSender = sender }));
    }
    /// <summary>
    /// The preview event is passed up before the ListBox scrolls. The canvas can then act on the
    /// wheel as well.
    /// </summary>
    private void MemberListBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
      RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.ControlGroupMemberList_MouseWheel, FVSender = sender, FVRootSender = sender }));
    }
    #endregion
    #endregion

    private void GroupBody_MouseMove(object sender, MouseEventArgs e)
    {
      RaiseEvent(new FVRoutedEventArgs(MouseEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.ControlGroupBody_MouseMove, FVSender = sender, FVRootSender = sender }));
    }

    // Event handler for deselect members event - deselect all members when the delegate event is triggered
    private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // A handler is attached on every DataContext change, including to each new view model.
      // Handlers on the old one are not removed here.
      if (this.ViewModel != null)
        this.ViewModel.OnDeselectAllMembersEvt += DeselectAllMembers;
    }
    private void DeselectAllMembers()
    {
      this.MemberListBox.UnselectAll();
    }
  }
}
