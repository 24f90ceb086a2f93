/*
 * Turns mouse, focus, text and size activity on a routing group's visual parts into bubbling
 * routed events, each tagged with a CanvasChildEventType, so one ancestor handler can tell every
 * part and gesture apart. Most handlers wrap the WPF args in an inner FVRoutedEventArgs, set the
 * tag and sender fields, and raise it on MouseEvt; the gating-group menu item uses
 * ContextMenuClickedEvent, and size changes go out on ChannelLayoutChangedEvent with a list of
 * measured sizes. Reference-connector gestures do not come from this control's own elements but
 * from view-model events, which are subscribed in UserControl_DataContextChanged and detached in
 * Dispose.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System;
using C1_WPFControlsLibrary;
using ZoomAndPan;
using System.Xml.Serialization;
using Slf;
using FlowView.InternalModel;
using FlowView.InternalEnumerations;
using System.Windows.Threading;
using System.Windows.Automation.Peers;
using FlowView.ChannelViewModel;
using System.Windows.Media.Effects;

namespace FlowView.ChannelView
{
	public partial class FVRoutingGroup : UserControl, FlowView.Interfaces.IMouseEventable, FlowView.Interfaces.ISizeChangable
	{
		#region FVRoutingGroup RoutedEvents

		/// <summary>
		/// Adding a handler attaches it to both MouseEvt and ContextMenuClickedEvent, so a single
		/// subscriber receives the ordinary mouse events and the gating-group context-menu event
		/// alike; removing detaches it from both.
		/// </summary>
		public event FVRoutedEventHandler ObjectMouseEvent
		{
			add
			{
				this.AddHandler(MouseEvt, value);
				this.AddHandler(ContextMenuClickedEvent, value);
			}
			remove
			{
				this.RemoveHandler(MouseEvt, value);
				this.RemoveHandler(ContextMenuClickedEvent, value);
			}
		}

		/// <summary>
		/// Handlers receive plain RoutedEventArgs whose source is the List&lt;object&gt; built in
		/// UserControl_SizeChanged, not a typed args class, so they must cast and index it.
		/// </summary>
		public event RoutedEventHandler NodeSizeChange
		{
			add { this.AddHandler(ChannelLayoutChangedEvent, value); }
			remove { this.RemoveHandler(ChannelLayoutChangedEvent, value); }
		}

		/// <summary>
		/// All three events bubble, so any ancestor in the visual tree can handle them without
		/// referencing this control directly.
		/// </summary>
		private static readonly RoutedEvent MouseEvt = EventManager.RegisterRoutedEvent("RoutingGroup_MouseEvent", RoutingStrategy.Bubble, typeof(FVRoutedEventHandler), typeof(FVRoutingGroup));
		private static readonly RoutedEvent ContextMenuClickedEvent = EventManager.RegisterRoutedEvent("RoutingGroup_ContextMenuClickedEvent", RoutingStrategy.Bubble, typeof(FVRoutedEventHandler), typeof(FVRoutingGroup));
		/// <summary>
		/// This event is registered with FVChannel as its owner type even though this control
		/// raises it.
		/// </summary>
		private static readonly RoutedEvent ChannelLayoutChangedEvent = EventManager.RegisterRoutedEvent("RoutingGroup_LayoutChanged", RoutingStrategy.Bubble, typeof(RoutedEventArgs), typeof(FVChannel));

		#endregion

		#region constructor

		public FVRoutingGroup()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Detaches the six view-model handlers that UserControl_DataContextChanged attached, and
		/// only from the view model current at call time; it does nothing when there is no running
		/// Application or no view model.
		/// </summary>
		public void Dispose()
		{
			if (Application.Current != null && this.ViewModel != null)
			{
				this.ViewModel.ReferenceConnector_MouseDoubleClick -= GroupMicRef_MouseDoubleClick;
				this.ViewModel.ReferenceConnector_MouseLeftButtonDown -= GroupMicRef_MouseLeftButtonDown;
				this.ViewModel.ReferenceConnector_MouseLeftButtonUp -= GroupMicRef_MouseLeftButtonUp;
				this.ViewModel.ReferenceConnector_UnRoute -= GroupMicRef_UnrouteMenuItemClicked;
				this.ViewModel.ReferenceConnector_MouseLeftEnter -= GroupMicRef_MouseEnter;
				this.ViewModel.ReferenceConnector_MouseRightButtonUp -= GroupMicRef_MouseRightButtonUp;
            }
		}

		

		#endregion constructor

		/// <summary>
		/// Re-reads DataContext on each access, so it is null whenever the context is missing or is
		/// not a FlowRoutingGroupVM; ChannelLabel_LostFocus, UserControl_DataContextChanged and
		/// Dispose check for that before use.
		/// </summary>
		public FlowRoutingGroupVM ViewModel { get { return this.DataContext as FlowRoutingGroupVM; } }

        /// <summary>
        /// Gets the mouse position in the icon's own coordinates and tests it against a rectangle
        /// from the origin to the icon's actual size. For a 16 by 16 icon, (8, 8) is inside and
        /// (20, 5) is not; Rect.Contains includes the edges, so (16, 16) also counts as inside.
        /// </summary>
        public bool IsMouseInGatingGroupIcon
        {
            get
            {
				Rect bounds = new Rect(0, 0, GatingGroupIcon.ActualWidth, GatingGroupIcon.ActualHeight);
				Point mousePos = Mouse.GetPosition(GatingGroupIcon);
				return bounds.Contains(mousePos);
			}
        }

        #region UserControl Events
        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
		{
		}

		private void UserControl_GotFocus(object sender, RoutedEventArgs e)
		{
		}
		#endregion

		#region ConnectionPoint Events

		private void RightContent_MouseLeave(object sender, MouseEventArgs e)
		{
		}

		private void RightContent_MouseEnter(object sender, MouseEventArgs e)
		{
		}

		#endregion

		#region OutputConnectionPoint Events
		/// <summary>
		/// Each output-connector handler passes the element that fired as both FVSender and
		/// FVRootSender, and keeps the original WPF args inside the inner FVRoutedEventArgs.
		/// </summary>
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

		private void OutputConnector_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.Channel_OutputConnector_MouseLeftButtonUp,
				FVSender = sender,
				FVRootSender = sender
			}));
		}

		private void OutputConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.Channel_OutputConnector_MouseLeftButtonDown,
				FVSender = sender,
				FVRootSender = sender

			}));
		}

		#endregion

		#region Body Events

		/// <summary>
		/// Move, enter, leave and button-up on the body carry Channel_MainBody tags, while
		/// button-down (below) carries RoutingGroup tags.
		/// </summary>
		private void Body_MouseMove(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.Channel_MainBody_MouseMove,
				FVSender = sender,
				FVRootSender = sender

			}));
		}

		private void Body_MouseEnter(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.Channel_MainBody_MouseEnter,
				FVSender = sender,
				FVRootSender = sender

			}));
		}

		private void Body_MouseLeave(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.Channel_MainBody_MouseLeave,
				FVSender = sender,
				FVRootSender = sender

			}));
		}

		private void Body_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.Channel_MainBody_MouseLeftButtonUp,
				FVSender = sender,
				FVRootSender = sender

			}));
		}

		private void Body_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// A ClickCount of exactly 2 is reported as a double click; any other count goes to the
			// button-down tag, including 3 on a triple click. The first click of a double click
			// has a count of 1 and so is still reported as a plain button-down before the
			// double-click event.
			if (e.ClickCount == 2)
			{
				RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
				{
					EventType = CanvasChildEventType.RoutingGroup_MainBody_MouseDoubleClick,
					FVSender = sender,
					FVRootSender = sender
				}));
			}
			else
			{
				RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
				{
					EventType = CanvasChildEventType.RoutingGroup_MainBody_MouseLeftButtonDown,
					FVSender = sender,
					FVRootSender = sender

				}));
			}
		}
		#endregion

		#region InputConnectionPoint Events

		/// <summary>
		/// Input-connector handlers follow the same pattern as the output ones, passing the firing
		/// element as both senders.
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
		#endregion

		#region LeftContent Events

		/// <summary>
		/// Enter and leave on the left content are tagged as output-reference events rather than
		/// with a left-content tag.
		/// </summary>
		private void LeftContent_MouseEnter(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.Channel_OutputRef_MouseEnter,
				FVSender = sender,
				FVRootSender = sender
			}));
		}

		private void LeftContent_MouseLeave(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.Channel_OutputRef_MouseLeave,
				FVSender = sender,
				FVRootSender = sender
			}));
		}
		#endregion

		#region ChannelLabel

		private void EditPencil_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			
		}

		/// <summary>
		/// Unlike the connector handlers, the label handlers send this control, not the clicked
		/// element, as both senders.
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
		/// Chooses between a rename and a plain focus loss. A rename is raised only when the
		/// InternalText binding reports no validation error, Escape is not held down at that
		/// moment, and the text differs from PhysCompName; its FVSender is the new text string. For
		/// example, with PhysCompName "Mic 1", typing "Mic 2" and clicking away raises
		/// Channel_Rename with "Mic 2", while leaving with Escape held, or leaving the text
		/// unchanged, raises Channel_Name_LostFocus.
		/// </summary>
		private void ChannelLabel_LostFocus(object sender, RoutedEventArgs e)
		{
			if (ViewModel == null) return;
			// A sender that is not an EditableTextBlockUC skips the rename check and falls through
			// to the focus-loss event.
			var editableTextBlockUC = sender as EditableTextBlockUC;
			if (editableTextBlockUC != null)
			{
				KeyStates escapeState = Keyboard.GetKeyStates(Key.Escape);
				if (!editableTextBlockUC.GetBindingExpression(EditableTextBlockUC.InternalTextProperty).HasError && (escapeState & KeyStates.Down) != KeyStates.Down && ViewModel.PhysCompName != editableTextBlockUC.InternalText)
				{
					RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
					{
						EventType = CanvasChildEventType.Channel_Rename,
						FVSender = editableTextBlockUC.InternalText,
						FVRootSender = this
					}));
					// Returning here keeps a rename from also producing a Channel_Name_LostFocus
					// event.
					return;
				}
			}
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.Channel_Name_LostFocus,
				FVSender = this,
				FVRootSender = this
			}));
		}

		#endregion

		#region Channel Wide Events

		/// <summary>
		/// Collapsed, it measures LeftContent, RightContent, LeftConnector and RightConnector;
		/// expanded, it pairs each skeleton's width with this control's full height and measures
		/// the Ex connectors instead. The list order is always the size args, then left, right,
		/// left connector and right connector sizes, which receivers read by position.
		/// </summary>
		private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			if (!ViewModel.IsExpanded)
			{
				RaiseEvent(new RoutedEventArgs(ChannelLayoutChangedEvent, new List<object> { e, new Size(LeftContent.ActualWidth, LeftContent.ActualHeight), new Size(RightContent.ActualWidth, RightContent.ActualHeight), new Size(LeftConnector.ActualWidth, LeftConnector.ActualHeight), new Size(RightConnector.ActualWidth, RightConnector.ActualHeight) }));

			}
			else
			{
				RaiseEvent(new RoutedEventArgs(ChannelLayoutChangedEvent, new List<object> { e, new Size(LeftSkeleton.ActualWidth, this.ActualHeight), new Size(RightSkeleton.ActualWidth, this.ActualHeight), new Size(ExLeftConnector.ActualWidth, ExLeftConnector.ActualHeight), new Size(ExRightConnector.ActualWidth, ExRightConnector.ActualHeight) }));
			}
		}

		/// <summary>
		/// Only FVRootSender is set here, and the leave handler below sets neither sender field, so
		/// Channel_MouseLeave handlers get no sender from this control.
		/// </summary>
		private void ChannelContent_MouseEnter(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.Channel_MouseEnter,
				FVRootSender = this

			}));
		}

		private void ChannelContent_MouseLeave(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.Channel_MouseLeave,
			}));
		}

		#endregion

		#region Expander

		/// <summary>
		/// When CanExpand is false no expander click event is raised, but
		/// Button_PreviewMouseLeftButtonUp still raises its mouse-up event, since it does not check
		/// CanExpand.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			if (!ViewModel.CanExpand) return;
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_ExpanderButton_MouseClick,
				FVSender = this,
				FVRootSender = this
			}));
		}

		private void Button_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_Expander_MouseLeftButtonUp,
				FVSender = sender,
				FVRootSender = sender
			}));
		}

		private void GroupExpanderDown_MouseEnter(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_Expander_MouseEnter,
				FVSender = this,
				FVRootSender = this
			}));
		}

		/// <summary>
		/// Forwards the current InternalText on every change as FVSender; a sender that is not an
		/// EditableTextBlockUC raises nothing.
		/// </summary>
		private void ChannelLabel_TextChanged(object sender, TextChangedEventArgs e)
		{
			var editableTextBlockUC = sender as EditableTextBlockUC;
			if (editableTextBlockUC != null) RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.Channel_EditText_Changed,
				FVSender = editableTextBlockUC.InternalText,
				FVRootSender = this
			}));

		}

		private void GroupExpanderDown_MouseLeave(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_Expander_MouseLeave,
				FVSender = this,
				FVRootSender = this
			}));
		}
		#endregion

		#region MicRef Events


		/// <summary>
		/// These handlers run from the view model's ReferenceConnector events, not from elements in
		/// this control, so the sender is whatever the view model passes; it is forwarded as both
		/// senders.
		/// </summary>
		private void GroupMicRef_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_MicRef_MouseLeftButtonDown,
				FVSender = sender,
				FVRootSender = sender
			}));
		}

		private void GroupMicRef_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_MicRef_MouseLeftButtonUp,
				FVSender = sender,
				FVRootSender = sender
			}));
		}

		private void GroupMicRef_MouseEnter(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_MicRef_MouseEnter,
				FVSender = sender,
				FVRootSender = sender
			}));
		}

		/// <summary>
		/// The unroute menu action is reported with the output-reference tag rather than a
		/// RoutingGroup tag.
		/// </summary>
		private void GroupMicRef_UnrouteMenuItemClicked(object sender, RoutedEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.Channel_OutputRef_UnrouteMenuItemClicked,
				FVSender = sender,
				FVRootSender = sender
			}));
		}

		private void GroupMicRef_MouseRightButtonUp(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_MicRef_MouseRightButtonUp,
				FVSender = sender,
				FVRootSender = sender
			}));
		}

		private void GroupMicRef_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_MicRef_MouseDoubleClick,
				FVSender = sender,
				FVRootSender = sender
			}));
		}

		/// <summary>
		/// False when MicRef or its Visual is null; otherwise it reflects the visual's IsMouseOver.
		/// </summary>
		public bool IsMouseInReferenceBlock
		{
			get
			{
				return this.ViewModel.MicRef?.Visual != null && this.ViewModel.MicRef.Visual.IsMouseOver;
			}
		}

		#endregion

		/// <summary>
		/// Subscribes the six MicRef handlers to the view model's ReferenceConnector events so that
		/// gestures on the reference connector are re-raised from this control; nothing is
		/// subscribed when the new context is not a FlowRoutingGroupVM.
		/// </summary>
		private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (this.ViewModel == null) return;
			this.ViewModel.ReferenceConnector_MouseDoubleClick += GroupMicRef_MouseDoubleClick;
			this.ViewModel.ReferenceConnector_MouseLeftButtonDown += GroupMicRef_MouseLeftButtonDown;
			this.ViewModel.ReferenceConnector_MouseLeftButtonUp += GroupMicRef_MouseLeftButtonUp;
			this.ViewModel.ReferenceConnector_UnRoute += GroupMicRef_UnrouteMenuItemClicked;
			this.ViewModel.ReferenceConnector_MouseLeftEnter += GroupMicRef_MouseEnter;
			this.ViewModel.ReferenceConnector_MouseRightButtonUp += GroupMicRef_MouseRightButtonUp;
		}

		#region GatingGroupIcon

		/// <summary>
		/// Gating-icon handlers send this control as both senders, not the icon element.
		/// </summary>
		private void Group_GatingGroupIcon_MouseEnter(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_GatingGroupIcon_MouseEnter,
				FVSender = this,
				FVRootSender = this
			}));
		}

		private void Group_GatingGroupIcon_MouseLeave(object sender, MouseEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_GatingGroupIcon_MouseLeave,
				FVSender = this,
				FVRootSender = this
			}));
		}

		private void Group_GatingGroupIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_GatingGroupIcon_MouseLeftButtonDown,
				FVSender = this,
				FVRootSender = this
			}));
		}
		private void Group_GatingGroupIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_GatingGroupIcon_MouseLeftButtonUp,
				FVSender = this,
				FVRootSender = this
			}));
		}
		/// <summary>
		/// Raised on ContextMenuClickedEvent instead of MouseEvt, yet subscribers added through
		/// ObjectMouseEvent still receive it because that event's add accessor attaches to both.
		/// </summary>
		private void GatingGroupIcon_RemoveFromGatingGroupMenuItemClicked(object sender, RoutedEventArgs e)
		{
			RaiseEvent(new FVRoutedEventArgs(ContextMenuClickedEvent, new FVRoutedEventArgs(e)
			{
				EventType = CanvasChildEventType.RoutingGroup_GatingGroupIcon_ContextMenuClicked,
				FVRootSender = this,
				FVSender = this
			}));
		}
        #endregion
    }




}
