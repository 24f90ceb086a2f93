/*
 * Code-behind for a WPF gating-group control that turns mouse, focus, size and label-edit activity
 * on its body, label, member list and expander into bubbling routed events, so an ancestor can
 * handle them all through a few events. Most notifications go out as MouseEvent wrapping an
 * FVRoutedEventArgs whose EventType tells them apart. Data comes from a FlowGatingGroupVM held in
 * the DataContext. When the DataContext changes, the control subscribes to that view model's
 * deselect-all event, and Dispose removes the subscription. The member list's selection is cleared
 * on body clicks, on focus loss with the pointer outside, and on request from the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.ChannelViewModel;

namespace FlowView.ChannelView
{
    /// <summary>
    /// Interaction logic for FVGatingGroup.xaml
    /// </summary>
    public partial class FVGatingGroup : UserControl, IMouseEventable, ISizeChangable, IHavingContextMenu
    {
        #region Data

        /// <summary>
        /// Bubbling routing lets any ancestor listen with AddHandler without a reference to this
        /// control; NodeSizeChange exposes it.
        /// </summary>
        private static readonly RoutedEvent GatingGroupSizeChangedEvent = EventManager.RegisterRoutedEvent("GatingGroup_SizeChanged", RoutingStrategy.Bubble, typeof(System.Windows.RoutedEventArgs), typeof(FVGatingGroup));

        /// <summary>
        /// Despite its name, this event also carries label focus-loss, rename and text-change
        /// notifications, all told apart by EventType.
        /// </summary>
        private static readonly RoutedEvent MouseEvent = EventManager.RegisterRoutedEvent("GatingGroup_MouseEvent", RoutingStrategy.Bubble, typeof(InternalModel.FVRoutedEventHandler), typeof(FVGatingGroup));

        /// <summary>
        /// Kept separate from MouseEvent so listeners of ContextMenuEvent receive only member
        /// context-menu clicks.
        /// </summary>
        private static readonly RoutedEvent ContextMenuClickedEvent = EventManager.RegisterRoutedEvent("GatingGroup_ContextMenuClickedEvent", RoutingStrategy.Bubble, typeof(InternalModel.FVRoutedEventHandler), typeof(FVGatingGroup));

        #endregion //Data

        #region Constructor

        public FVGatingGroup()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the ViewModel associated with this node.
        /// </summary>
        public FlowGatingGroupVM ViewModel
        {
            get
            {
                // This is null when the DataContext is not a FlowGatingGroupVM;
                // IsMouseInMemberListBox and Dispose read it without a null check, so they rely on
                // the DataContext being set.
                return DataContext as FlowGatingGroupVM;
            }
        }

        /// <summary>
        /// True only when the group is expanded and the pointer lies inside the member list box's
        /// rendered rectangle.
        /// </summary>
        public Boolean IsMouseInMemberListBox
        {
            get
            {
                if (!ViewModel.IsExpanded)
                {
                    return false;
                }
                else
                {
                    // The rectangle starts at the list box's own origin, so it shares coordinates
                    // with Mouse.GetPosition(MemberListBox); for a 200x100 list, a pointer at
                    // (50,120) is outside.
                    Rect bounds = new Rect(0, 0, (MemberListBox).ActualWidth, (MemberListBox).ActualHeight);

                    Point p = Mouse.GetPosition(MemberListBox);

                    return bounds.Contains(p);
                }
            }
        }

        #endregion //Properties

        #region Events

        public event RoutedEventHandler NodeSizeChange
        {
            add { AddHandler(GatingGroupSizeChangedEvent, value); }
            remove { RemoveHandler(GatingGroupSizeChangedEvent, value); }
        }

        public event InternalModel.FVRoutedEventHandler ObjectMouseEvent
        {
            add { AddHandler(MouseEvent, value); }
            remove { RemoveHandler(MouseEvent, value); }
        }

        public event InternalModel.FVRoutedEventHandler ContextMenuEvent
        {
            add { AddHandler(ContextMenuClickedEvent, value); }
            remove { RemoveHandler(ContextMenuClickedEvent, value); }
        }

        #endregion

        #region Event handlers

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The list becomes the args' Source, so listeners read the original
            // SizeChangedEventArgs at index 0; both Size entries are default, meaning 0 by 0.
            RaiseEvent(new RoutedEventArgs(GatingGroupSizeChangedEvent, new List<Object> { e, default(Size), default(Size) }));
        }

        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            // Selection is kept when focus leaves while the pointer is still over the control, and
            // cleared only when the pointer is elsewhere.
            if (!IsMouseOver)
            {
                MemberListBox.UnselectAll();
            }
        }

        private void GroupBody_MouseEnter(object sender, MouseEventArgs e)
        {
            // The inner FVRoutedEventArgs wraps the WPF args and carries the type and senders; the
            // outer one binds them to MouseEvent so they bubble. Every handler below repeats this
            // pattern.
            RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
            {
                EventType = InternalEnumerations.CanvasChildEventType.GatingGroupBody_MouseEnter,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void GroupBody_MouseLeave(object sender, MouseEventArgs e)
        {
            RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
            {
                EventType = InternalEnumerations.CanvasChildEventType.GatingGroupBody_MouseLeave,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void GroupBody_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The first click of a double-click has already raised ButtonDown, so listeners see a
            // down and then a double-click; a third quick click, with ClickCount 3, falls to the
            // else branch as a plain down.
            if (e.ClickCount == 2)
            {
                RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
                {
                    EventType = InternalEnumerations.CanvasChildEventType.GatingGroupBody_MouseLeftDoubleClick,
                    FVSender = sender,
                    FVRootSender = sender
                }));
            }
            else
            {
                RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
                {
                    EventType = InternalEnumerations.CanvasChildEventType.GatingGroupBody_MouseLeftButtonDown,
                    FVSender = sender,
                    FVRootSender = sender
                }));
            }

            // Cleared after the event is raised, for every body click whatever its count.
            MemberListBox.UnselectAll();
        }

        /// <summary>
        /// Hooked on the tunneling preview event so it still fires when a child element handles the
        /// bubbling button-up.
        /// </summary>
        private void GroupBody_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
            {
                EventType = InternalEnumerations.CanvasChildEventType.GatingGroupBody_MouseLeftButtonUp,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void GroupLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Label events pass this control, not the label, as both senders, and reuse the
            // Channel_Name event types.
            RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
            {
                EventType = InternalEnumerations.CanvasChildEventType.Channel_Name_MouseLeftButtonDown,
                FVSender = this,
                FVRootSender = this
            }));
        }

        private void GroupLabel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
            {
                EventType = InternalEnumerations.CanvasChildEventType.Channel_Name_MouseLeftButtonUp,
                FVSender = this,
                FVRootSender = this
            }));
        }

        private void GroupLabel_LostFocus(object sender, RoutedEventArgs e)
        {
            // Nothing is raised when no view model is attached.
            if (this.ViewModel == null)
                return;

            // Escape is read at the moment focus is lost, so an edit left by pressing Escape
            // counts as cancelled.
            KeyStates esc = Keyboard.GetKeyStates(Key.Escape);

            // A binding validation error, a held Escape key or text equal to PhysCompName each
            // mean no rename and raise only LostFocus; any other text raises Channel_Rename.
            if (GroupLabel.GetBindingExpression(C1_WPFControlsLibrary.EditableTextBlockUC.InternalTextProperty).HasError || (esc & KeyStates.Down) == KeyStates.Down || ViewModel.PhysCompName == GroupLabel.InternalText)
            {
                RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
                {
                    EventType = InternalEnumerations.CanvasChildEventType.Channel_Name_LostFocus,
                    FVSender = this,
                    FVRootSender = this
                }));
            }
            else
            {
                // Here FVSender is the new name string rather than a control, so rename listeners
                // read the text from it.
                RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
                {
                    EventType = InternalEnumerations.CanvasChildEventType.Channel_Rename,
                    FVSender = GroupLabel.InternalText,
                    FVRootSender = this
                }));
            }
        }

        private void GroupLabel_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        // This is attached to the "Remove from Gating Group" MenuItem of the member item context menu
        public void MemberListItem_RemoveFromGatingGroupMenuItemClicked(object sender, RoutedEventArgs e)
        {
            // Both senders are the clicked MenuItem, so listeners must find the affected member
            // from it. The method is public so the member item template can attach it.
            RaiseEvent(new InternalModel.FVRoutedEventArgs(ContextMenuClickedEvent, new InternalModel.FVRoutedEventArgs(e)
            {
                EventType = InternalEnumerations.CanvasChildEventType.GatingGroupMemberItem_ContextMenuClicked,
                FVRootSender = sender,              // The sender (the MenuItem)
                FVSender = sender                   // The sender (the MenuItem)
            }));
        }

        /// <summary>
        /// Runs before the ListBox handles the click, so the mode applies to this click. With
        /// nothing selected, Single mode makes the first click select one item. Once an item is
        /// selected, Extended mode lets modifier clicks add to the selection.
        /// </summary>
        private void MemberListBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // This enables per-item multiselection within the ListBox
            if (MemberListBox.SelectedItems.Count == 0)
            {
                MemberListBox.SelectionMode = SelectionMode.Single;
            }
            else
            {
                MemberListBox.SelectionMode = SelectionMode.Extended;
            }

            RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
            {
                EventType = InternalEnumerations.CanvasChildEventType.GatingGroupMemberItem_MouseLeftButtonDown,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void MemberListExpander_MouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            // Raised after the expander click so listeners can react to expanding or collapsing
            // the member list.
            RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
            {
                EventType = InternalEnumerations.CanvasChildEventType.GatingGroupExpander_MouseLeftButtonUp,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void MemberListBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Taken from the preview phase so the wheel still reaches listeners when the list's
            // scroll viewer handles the bubbling wheel event.
            RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
            {
                EventType = InternalEnumerations.CanvasChildEventType.GatingGroupMemberList_MouseWheel,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void GroupBody_MouseMove(object sender, MouseEventArgs e)
        {
            // Raised on every pointer move over the body, so listeners get a steady stream while
            // the pointer is there.
            RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
            {
                EventType = InternalEnumerations.CanvasChildEventType.GatingGroupBody_MouseMove,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Each DataContext change adds a subscription on the new view model. Dispose removes it
        /// only from whichever view model is current when Dispose runs.
        /// </summary>
        void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // subscribing gating group deselect member event
            if (ViewModel != null)
            {
                ViewModel.OnDeselectAllMembersEvt += new FlowGatingGroupVM.FlowGatingGroupDeselectAllMembersDelegate(DeselectAllMembers);
            }

        }

        void DeselectAllMembers()
        {
            // Invoked by the view model through OnDeselectAllMembersEvt, letting it clear the
            // visual selection without a reference to the ListBox.
            MemberListBox.UnselectAll();
        }

        public void Dispose()
        {
            if (Application.Current != null)
            {
                // A new delegate over the same target and method compares equal, so this removes
                // the subscription added on DataContext change. ViewModel must be non-null here.
                ViewModel.OnDeselectAllMembersEvt -= new FlowGatingGroupVM.FlowGatingGroupDeselectAllMembersDelegate(DeselectAllMembers);
            }
        }

        #endregion

        private void GroupLabel_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Raised on every text change with the current label text as FVSender, so listeners
            // can follow the edit before it is committed on focus loss.
            RaiseEvent(new InternalModel.FVRoutedEventArgs(MouseEvent, new InternalModel.FVRoutedEventArgs(e)
            {
                EventType = InternalEnumerations.CanvasChildEventType.Channel_EditText_Changed,
                FVSender = GroupLabel.InternalText,
                FVRootSender = this
            }));
        }
    }
}
