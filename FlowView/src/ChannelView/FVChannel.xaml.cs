using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using FlowView.ChannelViewModel;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using C1_WPFControlsLibrary;

namespace FlowView.ChannelView
{
    /// <summary>
    /// Interaction logic for FVChannel.xaml
    /// </summary>
    public partial class FVChannel : UserControl, IMouseEventable, ISizeChangable, IHavingContextMenu
    {
        /// <summary>
        /// These events bubble, so an ancestor such as the diagram canvas can handle every
        /// channel's events in one place. EventType in the arguments tells the kinds apart.
        /// </summary>
        private static readonly RoutedEvent MouseEvt = EventManager.RegisterRoutedEvent("Channel_MouseEvent", RoutingStrategy.Bubble, typeof(FVRoutedEventHandler), typeof(FVChannel));
        private static readonly RoutedEvent ContextMenuClickedEvent = EventManager.RegisterRoutedEvent("Channel_ContextMenuClickedEvent", RoutingStrategy.Bubble, typeof(FVRoutedEventHandler), typeof(FVChannel));
        /// <summary>
        /// The layout event uses plain RoutedEventArgs, with the measurements passed as the source
        /// object.
        /// </summary>
        private static readonly RoutedEvent ChannelLayoutChangedEvent = EventManager.RegisterRoutedEvent("Channel_LayoutChanged", RoutingStrategy.Bubble, typeof(RoutedEventArgs), typeof(FVChannel));

        public FVChannel()
        {
            InitializeComponent();
        }

        // cleanup, always call at objects end of life
        public void Dispose()
        {

            // Unsubscribing is skipped when there is no running Application or no FlowChannelVM as
            // DataContext.
            if (Application.Current != null && ViewModel != null)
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
        /// This is null whenever DataContext is not a FlowChannelVM, so callers check it before
        /// use.
        /// </summary>
        public FlowChannelVM ViewModel => DataContext as FlowChannelVM;

        // determine if the mouse is currently overlapping the component within this FlowChannel object
        public bool IsMouseInGatingGroupIcon
        {
            get
            {
                // The rectangle is in the icon's own coordinates, starting at 0,0, because the
                // mouse position below is also taken relative to the icon. For example, with a
                // 16×16 icon, a point at 8,8 is inside and a point at 17,4 is not.
                var posMatrix = new Rect(0, 0, GatingGroupIcon.ActualWidth, GatingGroupIcon.ActualHeight);

                return posMatrix.Contains(Mouse.GetPosition(GatingGroupIcon));
            }
        }

        //  determine if the mouse is currently overlapping any of the reference buttons in this FlowChannel object
        public bool IsMouseInReferenceBlock
        {
            get
            {
                // check each reference button from the standard references
                if (StandardReferences.Items.Cast<object>().Select(item => (item as FlowLazyTag)?.Visual).Any(tagVisual => tagVisual.IsMouseOver))
                {
                    return true;
                }

                // check each reference button from the custom references
                if (CustomReferences.Items.Cast<object>().Select(item => (item as FlowLazyTag)?.Visual).Any(tagVisual => tagVisual.IsMouseOver))
                {
                    return true;
                }

                // check the reference button from the microscope reference
                return ViewModel.MicRef?.Visual != null && ViewModel.MicRef.Visual.IsMouseOver;
            }
        }
        
        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
                return;

            // Focus inside any child, including the label editor, bubbles here and marks the
            // channel as focused in the view model.
            ViewModel.HasFocus = true;

        }

        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
                return;

            // Focus moving between children also bubbles a LostFocus here, so HasFocus can briefly
            // turn false before GotFocus sets it back.
            ViewModel.HasFocus = false;

        }

        #region IMouseEventable

        /// <summary>
        /// Builds the Channel_MouseEvent event
        /// </summary>
        public event FVRoutedEventHandler ObjectMouseEvent
        {
            add { AddHandler(MouseEvt, value); }
            remove { RemoveHandler(MouseEvt, value); }
        }

        /// <summary>
        /// Builds a MouseLeftButtonDown event that holds the original sender and new relative information
        /// </summary>
        private void mainBody_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The second press of a double click raises only the double-click event and returns,
            // so the canvas gets no separate button-down for it. A third quick press has
            // ClickCount 3 and is sent as an ordinary button-down.
            if (e.ClickCount == 2)
            {
                RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_MouseLeftDoubleClick, FVSender = sender, FVRootSender = sender }));
                return;
            }

            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_MainBody_MouseLeftButtonDown, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds a MouseLeftButtonUp event that holds the original sender and new relative information
        /// </summary>
        private void mainBody_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_MainBody_MouseLeftButtonUp, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds a MouseMove event that holds the original sender and new relative information
        /// </summary>
        private void mainBody_MouseMove(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_MainBody_MouseMove, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds a MouseEnter event that holds the original sender and new relative information
        /// </summary>
        private void mainBody_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_MainBody_MouseEnter, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds a MouseLeave event that holds the original sender and new relative information
        /// </summary>
        private void mainBody_MouseLeave(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_MainBody_MouseLeave, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an input connector MouseLeftButtonDown event that holds the original sender and new relative information
        /// </summary>
        private void InputConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_InputConnector_MouseLeftButtonDown, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an input connector MouseLeftButtonUp event that holds the original sender and new relative information
        /// </summary>
        private void InputConnector_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_InputConnector_MouseLeftButtonUp, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an input connector MouseMove event that holds the original sender and new relative information
        /// </summary>
        private void InputConnector_MouseMove(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_InputConnector_MouseMove, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an input connector MouseEnter event that holds the original sender and new relative information
        /// </summary>
        private void InputConnector_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_InputConnector_MouseEnter, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an input connector MouseLeave event that holds the original sender and new relative information
        /// </summary>
        private void InputConnector_MouseLeave(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_InputConnector_MouseLeave, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an output connector MouseLeftButtonDown event that holds the original sender and new relative information
        /// </summary>
        private void OutputConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_OutputConnector_MouseLeftButtonDown, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an output connector MouseLeftButtonUp event that holds the original sender and new relative information
        /// </summary>
        private void OutputConnector_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_OutputConnector_MouseLeftButtonUp, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an output connector MouseMove event that holds the original sender and new relative information
        /// </summary>
        private void OutputConnector_MouseMove(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_OutputConnector_MouseMove, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an output connector MouseEnter event that holds the original sender and new relative information
        /// </summary>
        private void OutputConnector_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_OutputConnector_MouseEnter, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an output connector MouseLeave event that holds the original sender and new relative information
        /// </summary>
        private void OutputConnector_MouseLeave(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_OutputConnector_MouseLeave, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an reference output connector MouseEnter event that holds the original sender and new relative information
        /// </summary>
        private void OutputRef_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_OutputRef_MouseEnter, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an reference output connector MouseLeave event that holds the original sender and new relative information
        /// </summary>
        private void OutputRef_MouseLeave(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_OutputRef_MouseLeave, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an reference output connector MouseRightButtonUp event that holds the original sender and new relative information
        /// </summary>
        private void OutputRef_MouseRightButtonUp(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_OutputRef_MouseRightButtonUp, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds a MouseEnter event that holds the original sender and new relative information
        /// </summary>
        private void ChannelContent_MouseEnter(object sender, MouseEventArgs e)
        {
            // Entering anywhere in the channel reports this control as FVRootSender and leaves
            // FVSender unset.
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_MouseEnter, FVRootSender = this }));
        }

        /// <summary>
        /// Builds a MouseLeave event that holds the original sender and new relative information
        /// </summary>
        private void ChannelContent_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the channel sets neither sender, so handlers of Channel_MouseLeave can rely
            // only on EventType.
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_MouseLeave }));
        }

        /// <summary>
        /// Builds a MouseEnter event that holds the original sender and new relative information
        /// </summary>
        private void GatingGroupIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_GatingGroupIcon_MouseEnter, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds a MouseLeave event that holds the original sender and new relative information
        /// </summary>
        private void GatingGroupIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_GatingGroupIcon_MouseLeave, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds a MouseLeftButtonDown event that holds the original sender and new relative information
        /// </summary>
        private void GatingGroupIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_GatingGroupIcon_MouseLeftButtonDown, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds a MouseLeftButtonUp event that holds the original sender and new relative information
        /// </summary>
        private void GatingGroupIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_GatingGroupIcon_MouseLeftButtonUp, FVSender = sender, FVRootSender = sender }));
        }

        #endregion

        #region IHavingContextMenu

        /// <summary>
        /// Builds the ContextMenuClickedEvent event
        /// </summary>
        public event FVRoutedEventHandler ContextMenuEvent
        {
            add { AddHandler(ContextMenuClickedEvent, value); }
            remove { RemoveHandler(ContextMenuClickedEvent, value); }
        }

        /// <summary>
        /// Builds a ContextMenu click event that holds the original sender and new relative information
        /// </summary>
        private void GatingGroupIcon_RemoveFromGatingGroupMenuItemClicked(object sender, RoutedEventArgs e)
        {
            // The menu click travels on the context-menu event, not the mouse event, so it reaches
            // ContextMenuEvent subscribers only.
            RaiseEvent(new FVRoutedEventArgs(ContextMenuClickedEvent, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_GatingGroupIcon_ContextMenuClicked, FVRootSender = sender, FVSender = sender}));
        }

        #endregion

        #region Scaling references and EditOuputRefPencil

        /// <summary>
        /// Builds an edit output reference pencil left down event that holds the original sender and new relative information
        /// </summary>
        private void EditOutputRefButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The Preview (tunnelling) event is used, so the canvas is told about the pencil press
            // before any handler on the image itself runs.
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_Ref_Pencil_MouseLeftButtonDown, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds an reference left down event that holds the original sender and new relative information
        /// </summary>
        private void OutputRefButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_OutputRef_MouseLeftButtonDown, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds a reference left up event that holds the original sender and new relative information
        /// </summary>
        private void OutputRefButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_OutputRef_MouseLeftButtonUp, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds a reference double click event that holds the original sender and new relative information
        /// </summary>
        private void OutputRefButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_OutputRef_DoubleClick, FVSender = sender, FVRootSender = sender }));
        }

        /// <summary>
        /// Builds a ContextMenu click event that holds the original sender and new relative information
        /// </summary>
        private void RefConnector_UnrouteMenuItemClicked(object sender, RoutedEventArgs e)
        {
            // Unrouting comes from a reference's menu but is sent on the mouse event, tagged by
            // its own EventType.
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_OutputRef_UnrouteMenuItemClicked, FVSender = sender, FVRootSender = sender }));
        }

        #endregion

        #region ChannelLabel

        /// <summary>
        /// Builds a text block left down event that holds the original sender and new relative information
        /// </summary>
        private void ChannelLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The label passes the channel itself as sender instead of the text block, so the
            // canvas treats a click on the name as a click on this channel.
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_Name_MouseLeftButtonDown, FVSender = this, FVRootSender = this }));
        }

        /// <summary>
        /// Builds a text block left up event that holds the original sender and new relative information
        /// </summary>
        private void ChannelLabel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This uses the same sender rule as the button-down, so press and release report the
            // same object.
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_Name_MouseLeftButtonUp, FVSender = this, FVRootSender = this }));
        }

        #endregion

        #region ISizeChangable

        /// <summary>
        /// Builds the ChannelLayoutChangedEvent event
        /// </summary>
        public event RoutedEventHandler NodeSizeChange
        {
            add { AddHandler(ChannelLayoutChangedEvent, value); }
            remove { RemoveHandler(ChannelLayoutChangedEvent, value); }
        }

        /// <summary>
        /// Builds the ChannelLayoutChangedEvent event by creating a FVRoutedEvent that holds current layouts on the channel
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The payload list order is fixed: the SizeChangedEventArgs first, then the left
            // content size, then the right content size. Handlers read it by position, so
            // reordering or inserting items changes what they receive.
            RaiseEvent(new RoutedEventArgs(ChannelLayoutChangedEvent, new List<object> { e, new Size(LeftContent.ActualWidth, LeftContent.ActualHeight), new Size(RightContent.ActualWidth, RightContent.ActualHeight) }));
        }

        #endregion

        private void ChannelLabel_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            var escState = Keyboard.GetKeyStates(Key.Escape);
            // The binding on InternalText is read only to check HasError, so a value that failed
            // to bind is never passed on as a rename.
            BindingExpression bindingExpr = ChannelLabel.GetBindingExpression(EditableTextBlockUC.InternalTextProperty);

            // A rename is raised only when the label's binding has no error, Escape is not held at
            // the moment focus leaves, and the text differs from the view model's name. Any other
            // case, including pressing Escape to leave the box, raises only a plain lost-focus
            // event, so the old name stays.
            if (!bindingExpr.HasError &&
                (escState & KeyStates.Down) != KeyStates.Down &&
                ViewModel.PhysCompName != ChannelLabel.InternalText)
            {
                // FVSender here carries the new name as a string, not an element. Handlers of
                // Channel_Rename must read it as text.
                RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_Rename, FVSender = ChannelLabel.InternalText, FVRootSender = this }));
            }
            else          
            {
                RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_Name_LostFocus, FVSender = this, FVRootSender = this }));
            }          
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {          
            if (ViewModel == null)
                return;

            // Reference button events come from the view model and are raised again here as routed
            // events from this control. This list must stay matched with the one in Dispose, or
            // handlers stay attached to the view model.
            ViewModel.ReferenceConnector_MouseDoubleClick += OutputRefButton_MouseDoubleClick;
            ViewModel.ReferenceConnector_MouseLeftButtonDown += OutputRefButton_MouseLeftButtonDown;
            ViewModel.ReferenceConnector_MouseLeftButtonUp += OutputRefButton_MouseLeftButtonUp;
            ViewModel.ReferenceConnector_UnRoute += RefConnector_UnrouteMenuItemClicked;
            ViewModel.ReferenceConnector_MouseLeftEnter += OutputRef_MouseEnter;
            ViewModel.ReferenceConnector_MouseLeftLeave += OutputRef_MouseLeave;
            ViewModel.ReferenceConnector_MouseRightButtonUp += OutputRef_MouseRightButtonUp;
        }

        private void ChannelLabel_TextChanged(object sender, TextChangedEventArgs e)
        {
            // This is raised on every text edit. FVSender carries the current label text, not the
            // element.
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) { EventType = CanvasChildEventType.Channel_EditText_Changed, FVSender = ChannelLabel.InternalText, FVRootSender = this }));
        }
    }
}
