/*
 * Code-behind for a WPF user control that draws one member channel of a routing group. It does
 * almost no work itself: nearly every mouse, click, focus and text handler turns the raw input
 * into a bubbling routed event, MouseEvt, whose FVRoutedEventArgs carries a CanvasChildEventType
 * tag, so an ancestor that subscribes through ObjectMouseEvent decides what happens. The only
 * state it writes directly is the view model's HasFocus flag. Size changes and gating-group menu
 * clicks go out on two separate bubbling events. Reference-connector events come from the view
 * model instead of the visual tree: they are attached when the DataContext changes and detached in
 * Dispose.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using C1_WPFControlsLibrary;
using FlowView.ChannelViewModel;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using System.Windows.Media;
using FlowView.Interfaces;
using FlowView.ViewModel;
using MessageBox = System.Windows.MessageBox;

namespace FlowView.ChannelView
{
    public partial class FVRoutingGroupMemberChannel : IHavingContextMenu, IMouseEventable, ISizeChangable
    {
        public FVRoutingGroupMemberChannel()
        {
            // Loads the XAML, so named elements such as ChannelLabel, StandardReferences,
            // LeftContent and RightContent only exist after this call.
            InitializeComponent();
        }

        /// <summary>
        /// Returns null when DataContext is unset or holds another type, which is why the focus and
        /// label-focus handlers return early on null.
        /// </summary>
        public FlowRoutingGroupMemberChannelVM ViewModel => DataContext as FlowRoutingGroupMemberChannelVM;

        /// <summary>
        /// Uses WPF IsMouseOver, so this is also true while the pointer is over any child element
        /// inside the gating group icon.
        /// </summary>
        public bool IsMouseInGatingGroupIcon => AssignedGatingGroup.IsMouseOver;

        /// <summary>
        /// True when the pointer is over any tag in the standard reference list, any tag in the
        /// custom reference list, or the MicRef visual when that visual exists.
        /// </summary>
        public bool IsMouseInReferenceBlock
        {
            get
            {
                // Each list item is cast to FlowLazyTag and its Visual tested for IsMouseOver; the
                // trailing == true turns the result into a plain bool.
                bool anyReferenceMouseOver = StandardReferences.Items.Cast<object>().Select(item => item as FlowLazyTag)?.Select(tag => tag?.Visual).Any(tagVisual => tagVisual.IsMouseOver) == true;
                // The custom list is only scanned when no standard reference is under the pointer,
                // because the leading negation short-circuits the && expression.
                bool anyCustomMouseOver = !anyReferenceMouseOver && CustomReferences.Items.Cast<object>().Select(item => item as FlowLazyTag)?.Select(tag => tag?.Visual).Any(tagVisual => tagVisual.IsMouseOver) == true;
                return anyReferenceMouseOver || anyCustomMouseOver || (ViewModel.MicRef?.Visual != null && ViewModel.MicRef.Visual.IsMouseOver);
            }
        }

        /// <summary>
        /// Mirrors keyboard focus into the view model. If focus passes between two inner elements,
        /// the routed LostFocus arrives before GotFocus, so the flag ends up true.
        /// </summary>
        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            ViewModel.HasFocus = true;
        }

        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            ViewModel.HasFocus = false;
        }

        /// <summary>
        /// CLR wrapper over the MouseEvt routed event, so a container can subscribe here or on any
        /// ancestor the event bubbles through.
        /// </summary>
        public event FVRoutedEventHandler ObjectMouseEvent
        {
            add => AddHandler(MouseEvt, value);
            remove => RemoveHandler(MouseEvt, value);
        }
        /// <summary>
        /// Static, so it is registered once for the type; registering the same name again for the
        /// same owner type would throw. Bubble routing carries the event up the visual tree to
        /// whatever element hosts this control.
        /// </summary>
        private static readonly RoutedEvent MouseEvt = EventManager.RegisterRoutedEvent("RoutingGroupChannelMember_MouseEvent", RoutingStrategy.Bubble, typeof(FVRoutedEventHandler), typeof(FVRoutingGroupMemberChannel));

        /// <summary>
        /// A double-click raises two presses: the first (ClickCount 1) raises
        /// MainBody_MouseLeftButtonDown, and the second (ClickCount 2) raises only
        /// Channel_MouseLeftDoubleClick, because of the return.
        /// </summary>
        private void mainBody_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                // Every handler follows this shape. An inner FVRoutedEventArgs built from the
                // original WPF args gets the event tag and the sender fields, then is wrapped in
                // an outer FVRoutedEventArgs bound to MouseEvt and raised from this control.
                RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
                {
                    EventType = CanvasChildEventType.Channel_MouseLeftDoubleClick,
                    FVSender = sender,
                    FVRootSender = sender
                }));
                return;
            }

            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_MainBody_MouseLeftButtonDown,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        /// <summary>
        /// The main-body handlers map each WPF mouse event one-to-one to a MainBody tag, passing
        /// the element that received the input as both sender fields.
        /// </summary>
        private void mainBody_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_MainBody_MouseLeftButtonUp,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void mainBody_MouseMove(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_MainBody_MouseMove,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void mainBody_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_MainBody_MouseEnter,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void mainBody_MouseLeave(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_MainBody_MouseLeave,
                FVSender = sender,
                FVRootSender = sender
            }));
        }


        /// <summary>
        /// Input-connector handlers follow the same one-to-one mapping, so a listener can tell
        /// connector input apart from main-body input only by the tag.
        /// </summary>
        private void InputConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_InputConnector_MouseLeftButtonDown,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void InputConnector_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_InputConnector_MouseLeftButtonUp,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void InputConnector_MouseMove(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_InputConnector_MouseMove,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void InputConnector_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_InputConnector_MouseEnter,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void InputConnector_MouseLeave(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_InputConnector_MouseLeave,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        /// <summary>
        /// Output-connector handlers mirror the input-connector set, with Output tags.
        /// </summary>
        private void OutputConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_OutputConnector_MouseLeftButtonDown,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void OutputConnector_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_OutputConnector_MouseLeftButtonUp,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void OutputConnector_MouseMove(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_OutputConnector_MouseMove,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void OutputConnector_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_OutputConnector_MouseEnter,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void OutputConnector_MouseLeave(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_OutputConnector_MouseLeave,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        /// <summary>
        /// This handler and the other output-reference handlers down to
        /// OutputRef_MouseRightButtonUp are attached to view-model events in
        /// UserControl_DataContextChanged, so their sender is whatever object the view model passes
        /// when it raises them.
        /// </summary>
        private void OutputRefButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_OutputRef_MouseLeftButtonDown,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void OutputRefButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt,new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_OutputRef_MouseLeftButtonUp,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        /// <summary>
        /// Unlike the main body, the reference connector has its own double-click tag and does not
        /// check ClickCount.
        /// </summary>
        private void OutputRefButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_OutputRef_DoubleClick,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        /// <summary>
        /// Although it comes from a menu item, the unroute action goes out on MouseEvt rather than
        /// ContextMenuClickedEvent, so ObjectMouseEvent listeners receive it.
        /// </summary>
        private void RefConnector_UnrouteMenuItemClicked(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_OutputRef_UnrouteMenuItemClicked,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void OutputRef_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_OutputRef_MouseEnter,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void OutputRef_MouseLeave(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_OutputRef_MouseLeave,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void OutputRef_MouseRightButtonUp(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_OutputRef_MouseRightButtonUp,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        /// <summary>
        /// Only FVRootSender is set here, to the control itself, and FVSender is left unset.
        /// Listeners for Channel_MouseEnter should not read FVSender.
        /// </summary>
        private void ChannelContent_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_MouseEnter,
                FVRootSender = this
            }));
        }

        /// <summary>
        /// Neither sender field is set for Channel_MouseLeave, so listeners get only the tag and
        /// the wrapped WPF args.
        /// </summary>
        private void ChannelContent_MouseLeave(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_MouseLeave
            }));
        }

        /// <summary>
        /// Gating group icon handlers cover enter, leave, press, release and move, each with its
        /// own GatingGroupIcon tag and the icon element as sender.
        /// </summary>
        private void GatingGroupIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_GatingGroupIcon_MouseEnter,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void GatingGroupIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_GatingGroupIcon_MouseLeave,
                FVSender = sender,
                FVRootSender = sender
            }));
        }
        private void GatingGroupIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_GatingGroupIcon_MouseLeftButtonDown,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void GatingGroupIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_GatingGroupIcon_MouseLeftButtonUp,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        private void GatingGroupIcon_OnMouseMove(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_GatingGroupIcon_MouseMove,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        /// <summary>
        /// Hooked to the tunnelling preview event, so it runs before the element's own handling of
        /// the bubbling left-button press.
        /// </summary>
        private void EditOutputRefButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_Ref_Pencil_MouseLeftButtonDown,
                FVSender = sender,
                FVRootSender = sender
            }));
        }

        /// <summary>
        /// Label press and release use the control itself as both sender fields, unlike connector
        /// handlers, which pass the clicked element.
        /// </summary>
        private void ChannelLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_Name_MouseLeftButtonDown,
                FVSender = this,
                FVRootSender = this
            }));
        }

        private void ChannelLabel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_Name_MouseLeftButtonUp,
                FVSender = this,
                FVRootSender = this
            }));
        }

        /// <summary>
        /// Separate bubbling event for size changes. It is declared with plain RoutedEventArgs
        /// rather than FVRoutedEventArgs, so it does not reach ObjectMouseEvent listeners.
        /// </summary>
        private static readonly RoutedEvent ChannelLayoutChangedEvent = EventManager.RegisterRoutedEvent("RoutingGroupChannelMember_LayoutChanged", RoutingStrategy.Bubble, typeof(RoutedEventArgs), typeof(FVRoutingGroupMemberChannel));

        public event RoutedEventHandler NodeSizeChange
        {
            add => AddHandler(ChannelLayoutChangedEvent, value);
            remove => RemoveHandler(ChannelLayoutChangedEvent, value);
        }

        /// <summary>
        /// Passes a three-item list as the event source: the original SizeChangedEventArgs, then
        /// the actual sizes of LeftContent and RightContent. Listeners must cast the source back to
        /// a list and read it in that order.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(ChannelLayoutChangedEvent,
                new List<object>() { e, new Size(LeftContent.ActualWidth, LeftContent.ActualHeight), new Size(RightContent.ActualWidth, RightContent.ActualHeight) }));
        }

        /// <summary>
        /// Decides whether leaving the label commits a rename. For example, with PhysCompName
        /// "Ch1", label text "Ch2", no binding error and Escape up, Channel_Rename is raised with
        /// "Ch2" in FVSender. If the text is still "Ch1", Name_LostFocus is raised instead.
        /// </summary>
        private void ChannelLabel_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            // Reads Escape's live state at the moment focus is lost, so pressing Escape to leave
            // the editor cancels the rename.
            var escPressed = Keyboard.GetKeyStates(Key.Escape);
            // The Down flag is masked out because KeyStates can also carry Toggled. A binding
            // validation error on InternalText also blocks the rename, so invalid text never
            // reaches Channel_Rename.
            if ((!ChannelLabel.GetBindingExpression(EditableTextBlockUC.InternalTextProperty).HasError) && ((escPressed & KeyStates.Down) != KeyStates.Down) && (ViewModel.PhysCompName != ChannelLabel.InternalText))
            {
                // FVSender holds the new name string here rather than an element, so a
                // Channel_Rename listener must read it as text.
                RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
                {
                    EventType = CanvasChildEventType.Channel_Rename, 
                    FVSender = ChannelLabel.InternalText, 
                    FVRootSender = this
                }));
            }
            else
            {
                RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
                {
                    EventType = CanvasChildEventType.Channel_Name_LostFocus, 
                    FVSender = this, 
                    FVRootSender = this
                }));
            }
        }

        /// <summary>
        /// Only reports the click with the control as sender. What moving up means is decided by
        /// whichever ancestor handles MemberChannel_UpButton_Clicked.
        /// </summary>
        private void UpButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.MemberChannel_UpButton_Clicked,
                FVSender = this,
                FVRootSender = this
            }));
        }

        /// <summary>
        /// Casts the new DataContext and attaches seven view-model reference-connector events to
        /// the matching output-reference handlers, which then re-raise them as MouseEvt.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Handlers are attached to the view model that is current after the change, while
            // Dispose detaches from the one current when it runs. Both must see the same view
            // model for the pairs to balance.
            ViewModel.ReferenceConnector_MouseDoubleClick += OutputRefButton_MouseDoubleClick;
            ViewModel.ReferenceConnector_MouseLeftButtonDown += OutputRefButton_MouseLeftButtonDown;
            ViewModel.ReferenceConnector_MouseLeftButtonUp += OutputRefButton_MouseLeftButtonUp;
            ViewModel.ReferenceConnector_UnRoute += RefConnector_UnrouteMenuItemClicked;
            ViewModel.ReferenceConnector_MouseLeftEnter += OutputRef_MouseEnter;
            ViewModel.ReferenceConnector_MouseLeftLeave += OutputRef_MouseLeave;
            ViewModel.ReferenceConnector_MouseRightButtonUp += OutputRef_MouseRightButtonUp;
        }

        /// <summary>
        /// Counterpart of the up button, tagged MemberChannel_DownButton_Clicked with the control
        /// as sender.
        /// </summary>
        private void DownButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.MemberChannel_DownButton_Clicked,
                FVSender = this,
                FVRootSender = this
            }));
        }

        /// <summary>
        /// Detaches the same seven view-model handlers that DataContextChanged attached. Nothing is
        /// detached when Application.Current is null.
        /// </summary>
        public void Dispose()
        {
            if (Application.Current != null)
            {
                ViewModel.ReferenceConnector_MouseDoubleClick -= OutputRefButton_MouseDoubleClick;
                ViewModel.ReferenceConnector_MouseLeftButtonDown -= OutputRefButton_MouseLeftButtonDown;
                ViewModel.ReferenceConnector_MouseLeftButtonUp -= OutputRefButton_MouseLeftButtonUp;
                ViewModel.ReferenceConnector_UnRoute -= RefConnector_UnrouteMenuItemClicked;
                ViewModel.ReferenceConnector_MouseLeftEnter -= OutputRef_MouseEnter;
                ViewModel.ReferenceConnector_MouseLeftLeave -= OutputRef_MouseLeave;
                ViewModel.ReferenceConnector_MouseRightButtonUp -= OutputRef_MouseRightButtonUp;
            }
        }

        /// <summary>
        /// Context-menu actions on the gating group icon use this separate bubbling event, so a
        /// listener must subscribe through ContextMenuEvent as well as ObjectMouseEvent to see
        /// every action.
        /// </summary>
        private static readonly RoutedEvent ContextMenuClickedEvent = EventManager.RegisterRoutedEvent("RoutingGroupChannelMember_ContextMenuClickedEvent", RoutingStrategy.Bubble, typeof(FVRoutedEventHandler), typeof(FVRoutingGroupMemberChannel));

        public event FVRoutedEventHandler ContextMenuEvent
        {
            add => AddHandler(ContextMenuClickedEvent, value);
            remove => RemoveHandler(ContextMenuClickedEvent, value);
        }
        /// <summary>
        /// The menu item that was clicked is passed as both sender fields.
        /// </summary>
        private void GatingGroupIcon_RemoveFromGatingGroupMenuItemClicked(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(ContextMenuClickedEvent, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_GatingGroupIcon_ContextMenuClicked,
                FVRootSender = sender,
                FVSender = sender
            }));
        }
        /// <summary>
        /// Raised on every text change with the label's current InternalText. The rename itself is
        /// only decided later, in ChannelLabel_LostFocus.
        /// </summary>
        private void ChannelLabel_TextChanged(object sender, TextChangedEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
            {
                EventType = CanvasChildEventType.Channel_EditText_Changed,
                FVSender = ChannelLabel.InternalText,
                FVRootSender = this
            }));
        }
    }
}
