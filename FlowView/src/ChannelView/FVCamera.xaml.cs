/*
 * A WPF user control for a camera channel that turns raw mouse, focus, text and size events from
 * its named XAML parts into custom bubbling routed events, each tagged with a
 * CanvasChildEventType, for an ancestor element to handle. Three routed events are registered once
 * for the type: one for mouse and label-edit actions, one for context-menu clicks and one for
 * layout changes. Each is exposed through a public event whose accessors call AddHandler and
 * RemoveHandler. The view model is read from DataContext on every access, so the handlers that
 * touch it return early while none is set. A rename is raised only when the label loses focus and
 * passes checks on binding errors, the Escape key and an unchanged name.
 */
using FlowView.ChannelViewModel;
using FlowView.Interfaces;
using FlowView.InternalModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using System.Windows.Media.Effects;
using System.Linq;
using FlowView.InternalEnumerations;
using C1_WPFControlsLibrary;
using System;

namespace FlowView.ChannelView {
	/// <summary>
	/// Interaction logic for FVCamera.xaml
	/// </summary>
	public partial class FVCamera : UserControl, IMouseEventable, ISizeChangable, IHavingContextMenu {

		#region Custom Routed Events
		/// <summary>
		/// Bubbling, so a handler attached on any ancestor receives it; ObjectMouseEvent is the
		/// public way to subscribe.
		/// </summary>
		private static readonly RoutedEvent MouseEvt =
			EventManager.RegisterRoutedEvent("Camera_MouseEvent", RoutingStrategy.Bubble, typeof(FVRoutedEventHandler), typeof(FVCamera));
		/// <summary>
		/// Kept separate from MouseEvt so that ContextMenuEvent subscribers get only menu clicks.
		/// </summary>
		private static readonly RoutedEvent ContextMenuClickedEvent =
			EventManager.RegisterRoutedEvent("Camera_ContextMenuClickedEvent", RoutingStrategy.Bubble, typeof(FVRoutedEventHandler), typeof(FVCamera));

		/// <summary>
		/// Its source is a List&lt;object&gt; built in UserControl_SizeChanged, so subscribers to
		/// NodeSizeChange must cast the source to reach the sizes.
		/// </summary>
		private static readonly RoutedEvent ChannelLayoutChangedEvent =
			EventManager.RegisterRoutedEvent("Camera_LayoutChanged", RoutingStrategy.Bubble, typeof(RoutedEventArgs), typeof(FVCamera));
		#endregion

		#region Construct/Destruct

		public FVCamera() {
			InitializeComponent();
		}

		public void Dispose() {
			return;
		}
		#endregion
		#region Properties

		/// <summary>
		/// Null when DataContext is unset or is another type, which is why every handler that uses
		/// it checks for null first.
		/// </summary>
		public FlowCameraVM ViewModel {
			get {
				return DataContext as FlowCameraVM;
			}
		}
		/// <summary>
		/// Mouse.GetPosition is taken relative to the icon, so the hit rectangle starts at (0,0);
		/// for a 16x16 icon, a mouse at (20,5) gives false and one at (8,8) gives true.
		/// </summary>
		public bool IsMouseInGatingGroupIcon {
			get {
				Rect rect = new Rect(0, 0, GatingGroupIcon.ActualWidth, GatingGroupIcon.ActualHeight);
				Point point = Mouse.GetPosition(GatingGroupIcon);
				return rect.Contains(point);
			}
		}


		/// <summary>
		/// A flag to determine if the mouse is hover in any reference bioprocess block.
		/// </summary>
		public bool IsMouseInReferenceBlock {
			get { return false; }
		}

		#endregion
		#region Event Handlers for UI Comps
		private void UserControl_GotFocus(object sender, RoutedEventArgs e) {
			if(ViewModel == null) {
				return;
			}
			ViewModel.HasFocus = true;
		}

		private void UserControl_LostFocus(object sender, RoutedEventArgs e) {
			if(ViewModel == null) {
				return;
			}
			ViewModel.HasFocus = false;
		}

		public event FVRoutedEventHandler ObjectMouseEvent {
			add {
				AddHandler(MouseEvt, value);
			}
			remove {
				RemoveHandler(MouseEvt, value);
			}
		}
		/// <summary>
		/// The first press of a double click arrives with ClickCount 1 and raises the ordinary
		/// button-down event; the second arrives with ClickCount 2 and raises only the double-click
		/// event, because of the early return. The inner FVRoutedEventArgs wraps e with the event
		/// type and senders, and the outer one binds it to MouseEvt.
		/// </summary>
		private void mainBody_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			if(e.ClickCount == 2) { // double click
				RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
					EventType = CanvasChildEventType.Camera_Assignment_DoubleClick, FVSender = sender, FVRootSender = sender
				}));
				return;
			}
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
				EventType = CanvasChildEventType.Channel_MainBody_MouseLeftButtonDown, FVSender = sender, FVRootSender = sender
			}));
		}

		private void mainBody_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
				EventType = CanvasChildEventType.Channel_MainBody_MouseLeftButtonUp, FVSender = sender, FVRootSender = sender
			}));
		}

		private void mainBody_MouseMove(object sender, MouseEventArgs e) {
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
				EventType = CanvasChildEventType.Channel_MainBody_MouseMove, FVSender = sender, FVRootSender = sender
			}));
		}

		private void mainBody_MouseEnter(object sender, MouseEventArgs e) {
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
				EventType = CanvasChildEventType.Channel_MainBody_MouseEnter, FVSender = sender, FVRootSender = sender
			}));
		}

		private void mainBody_MouseLeave(object sender, MouseEventArgs e) {
			RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
				EventType = CanvasChildEventType.Channel_MainBody_MouseLeave, FVSender = sender, FVRootSender = sender
			}));
		}

		/// <summary>
		/// The root sender is this control, not the element that raised the event, and FVSender is
		/// left unset.
		/// </summary>
		private void ChannelContent_MouseEnter(object sender, MouseEventArgs e) {
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
				EventType = CanvasChildEventType.Channel_MouseEnter, FVRootSender = this
			}));
		}

		private void ChannelContent_MouseLeave(object sender, MouseEventArgs e) {
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
				EventType = CanvasChildEventType.Channel_MouseLeave
			}));
		}

		private void GatingGroupIcon_MouseEnter(object sender, MouseEventArgs e) {
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
				EventType = CanvasChildEventType.Channel_GatingGroupIcon_MouseEnter, FVSender = sender, FVRootSender = sender
			}));
		}

		private void GatingGroupIcon_MouseLeave(object sender, MouseEventArgs e) {
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
				EventType = CanvasChildEventType.Channel_GatingGroupIcon_MouseLeave, FVSender = sender, FVRootSender = sender
			}));
		}

		private void GatingGroupIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
				EventType = CanvasChildEventType.Channel_GatingGroupIcon_MouseLeftButtonDown, FVSender = sender, FVRootSender = sender
			}));
		}

		private void GatingGroupIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
				EventType = CanvasChildEventType.Channel_GatingGroupIcon_MouseLeftButtonUp, FVSender = sender, FVRootSender = sender
			}));
		}
        #endregion

        #region Implement IHavingContextMenu
        public event FVRoutedEventHandler ContextMenuEvent {
			add => AddHandler(ContextMenuClickedEvent, value);
			remove => RemoveHandler(ContextMenuClickedEvent, value);
		}

		/// <summary>
		/// Raised on ContextMenuClickedEvent rather than MouseEvt, so only ContextMenuEvent
		/// subscribers see it.
		/// </summary>
		private void GatingGroupIcon_RemoveFromGatingGroupMenuItemClicked(object sender, RoutedEventArgs e) {
			RaiseEvent(new FVRoutedEventArgs(ContextMenuClickedEvent, new FVRoutedEventArgs(e) {
				EventType = CanvasChildEventType.Channel_GatingGroupIcon_ContextMenuClicked, FVRootSender = sender, FVSender = sender
			}));
		}
        #endregion

		/// <summary>
		/// Both senders are this control, not the label, so handlers receive the camera control
		/// itself.
		/// </summary>
		private void ChannelLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
				EventType = CanvasChildEventType.Channel_Name_MouseLeftButtonDown, FVSender = this, FVRootSender = this
			}));
		}

        private void ChannelLabel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
                EventType = CanvasChildEventType.Channel_Name_MouseLeftButtonUp,
                FVSender = this,
                FVRootSender = this
            }));
        }
        #region Implement ISizeChangeable
        public event RoutedEventHandler NodeSizeChange {
			add => AddHandler(ChannelLayoutChangedEvent, value);
			remove => RemoveHandler(ChannelLayoutChangedEvent, value);
		}

		/// <summary>
		/// The source list holds the original SizeChangedEventArgs, followed by LeftContent's
		/// actual size twice.
		/// </summary>
		private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e) {
            RaiseEvent(new RoutedEventArgs(ChannelLayoutChangedEvent, new List<object> { e, 
				new Size(LeftContent.ActualWidth,LeftContent.ActualHeight),
				new Size(LeftContent.ActualWidth,LeftContent.ActualHeight)}));
		}
        private void ChannelLabel_LostFocus(object sender, RoutedEventArgs e) {
            if(ViewModel == null) {
                return;
            }
            // Escape is read at the moment focus is lost; if it is held down, the edit is treated
            // as abandoned and no rename is raised.
            KeyStates states = Keyboard.GetKeyStates(Key.Escape);
            var exp = ChannelLabel.GetBindingExpression(EditableTextBlockUC.InternalTextProperty);

            // A rename needs three things: no validation error on the InternalText binding, Escape
            // not down, and text that differs from PhysCompName. FVSender carries the new text. If
            // the name is "Cam1" and the user types "Cam2", a rename is raised followed by the
            // lost-focus event. If the user retypes "Cam1", only the lost-focus event is raised.
            if(!exp.HasError && (states & KeyStates.Down) != KeyStates.Down && ViewModel.PhysCompName != ChannelLabel.InternalText) {
                RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
                    EventType = CanvasChildEventType.Channel_Rename, FVSender = ChannelLabel.InternalText, FVRootSender = this
                }));
            }
            // Raised on every focus loss that gets past the view-model check, after any rename, so
            // listeners see the rename first.
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
                EventType = CanvasChildEventType.Channel_Name_LostFocus,
                FVSender = this,
                FVRootSender = this
            }));
        }
		#endregion

		private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
		}

        /// <summary>
        /// Fires for every edit with the label's current text, independent of the rename checks
        /// applied on focus loss.
        /// </summary>
        private void ChannelLabel_TextChanged(object sender, TextChangedEventArgs e) {
            RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
                EventType = CanvasChildEventType.Channel_EditText_Changed, FVSender = ChannelLabel.InternalText, FVRootSender = this
            }));
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Raises only when ClickCount is 1 and the changed button is the left one; a release
            // that ends a second click, with ClickCount 2, raises nothing.
            if(e.ClickCount == 1 && e.ChangedButton == MouseButton.Left) {
                RaiseEvent(new FVRoutedEventArgs(MouseEvt, new FVRoutedEventArgs(e) {
                    EventType = CanvasChildEventType.Camera_ManualControl_DoubleClick,
                    FVSender = sender,
                    FVRootSender = sender
                }));
            }
        }
    }
}
