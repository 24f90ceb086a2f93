/*
 * Renders a mixer block as a user control with a left and a right list of connector views, and
 * reports its mouse, drag, selection, rename and reorder activity to ancestors through one
 * bubbling routed event, MouseEvt, whose CanvasChildEventType and Args tell the cases apart. Size
 * changes go out on a separate layout routed event. When the DataContext becomes a
 * FlowMixerBlockVM, the control subscribes to that view model's connector events and builds one
 * MixerBlockHelper per side; the view model then adds, removes, reorders, dims and selects
 * connectors. Each side keeps a full list, which can hold several connectors with the same ID but
 * different group IDs, and a GUI list bound to the ListView, which holds one connector per ID.
 * Selection changes are filtered and widened to whole groups before they are raised, using the
 * _clickedConnector, _isDragging and _isForceSelected state that the mouse, drag and reorder code
 * set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using C1_WPFControlsLibrary;
using FlowView.ChannelViewModel;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager.MgrResources;

namespace FlowView.ChannelView
{
	/// <summary>
	/// FVMixerBlockView.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class FVMixerBlockView : System.Windows.Controls.UserControl, IMouseEventable, ISizeChangable
	{
		#region FlowMixerBlockCanvas 마우스이벤트 RoutedEvent

		/// <summary>
		/// 라우티드 이벤트 라우팅 전략
		/// </summary>
		private static readonly RoutedEvent MouseEvt = EventManager.RegisterRoutedEvent("MixerBlock_MouseEvent", RoutingStrategy.Bubble, typeof(FVRoutedEventHandler), typeof(FVMixerBlockView));

		/// <summary>
		/// FVMixBlkView의 마우스이벤트 핸들러
		/// </summary>
		public event FVRoutedEventHandler ObjectMouseEvent
		{
			add { AddHandler(MouseEvt, value); }
			remove { RemoveHandler(MouseEvt, value); }
		}

		private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// A double click raises only the double-click type and returns without setting
			// _borderMouseLeftButtonPressed, so moves after the second click are not reported as
			// drags.
			if (e.ClickCount == 2)
			{
				this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
								new FVRoutedEventArgs(e)
								{
									EventType = CanvasChildEventType.MixerBlock_MainBody_MouseLeftDoubleClick,
									FVSender = sender,
									FVRootSender = sender,
								}));
				return;
			}

			// This flag gates Border_MouseMove, so a move is reported only for a press that began
			// on this border; Border_MouseLeftButtonUp clears it.
			_borderMouseLeftButtonPressed = true;
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
							new FVRoutedEventArgs(e)
							{
								EventType = CanvasChildEventType.MixerBlock_MainBody_MouseLeftButtonDown,
								FVSender = sender,
								FVRootSender = sender,
							}));
		}

		private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			_borderMouseLeftButtonPressed = false;
			_isMoving = false;
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
							new FVRoutedEventArgs(e)
							{
								EventType = CanvasChildEventType.MixerBlock_MainBody_MouseLeftButtonUp,
								FVSender = sender,
								FVRootSender = sender,
							}));
		}

		private void Border_MouseMove(object sender, MouseEventArgs e)
		{
			// A pressed left button alone is not enough, because the press could have begun
			// elsewhere before the pointer entered the border.
			if (e.LeftButton == MouseButtonState.Pressed && _borderMouseLeftButtonPressed)
			{
				_isMoving = true;
				this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
								new FVRoutedEventArgs(e)
								{
									EventType = CanvasChildEventType.MixerBlock_MainBody_MouseMove,
									FVSender = sender,
									FVRootSender = sender,
								}));
			}
		}

		private void Border_MouseEnter(object sender, MouseEventArgs e)
		{
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
							new FVRoutedEventArgs(e)
							{
								EventType = CanvasChildEventType.MixerBlock_MainBody_MouseEnter,
								FVSender = sender,
								FVRootSender = sender,
							}));
		}

		private void Border_MouseLeave(object sender, MouseEventArgs e)
		{
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
							new FVRoutedEventArgs(e)
							{
								EventType = CanvasChildEventType.MixerBlock_MainBody_MouseLeave,
								FVSender = sender,
								FVRootSender = sender,
							}));
		}

		#endregion

		private bool _borderMouseLeftButtonPressed;
		private bool _isMoving;
		private MixerBlockHelper _leftHelper;
		private MixerBlockHelper _rightHelper;
		private bool _isDragging;
		/// <summary>
		/// Set only while MemberLineOrderChanged re-selects dragged connectors, so
		/// RefineAddedAndRemovedConnectors reports those selection changes as they are.
		/// </summary>
		private bool _isForceSelected;
		/// <summary>
		/// The connector last pressed, dragged or right-clicked. RefineAddedAndRemovedConnectors
		/// adds it to reported selections, and the select and deselect handlers reset it to null.
		/// </summary>
		private FVMixBlkConnectorView _clickedConnector;
		/// <summary>
		/// The full per-side lists keep every connector, including copies with the same ID in
		/// different groups; LeftConnector and RightConnector expose them.
		/// </summary>
		private ObservableCollection<FVMixBlkConnectorView> _leftConnectors = new ObservableCollection<FVMixBlkConnectorView>();
		private ObservableCollection<FVMixBlkConnectorView> _rightConnectors = new ObservableCollection<FVMixBlkConnectorView>();
		/// <summary>
		/// The per-side GUI lists are the ListView sources and hold one connector per ID.
		/// </summary>
		private ObservableCollection<FVMixBlkConnectorView> _leftConnectorsOnGUI = new ObservableCollection<FVMixBlkConnectorView>();
		private ObservableCollection<FVMixBlkConnectorView> _rightConnectorsOnGUI = new ObservableCollection<FVMixBlkConnectorView>();

		public FVMixerBlockView()
		{
			InitializeComponent();
			// The ListViews bind to the GUI lists rather than the full lists, so an ID that
			// belongs to several groups is drawn once.
			LeftMixerBlockConnector.ItemsSource = _leftConnectorsOnGUI;
			RightMixerBlockConnector.ItemsSource = _rightConnectorsOnGUI;
		}

		/// <summary>
		/// Reads ViewModel, so it must run while DataContext is still the FlowMixerBlockVM that the
		/// DataContextChanged handler subscribed to.
		/// </summary>
		public void Dispose()
		{
			if (Application.Current != null)
			{
				ViewModel.MemberLineAddDeleteEvent -= MemberLineAddDeleteEvent;
				ViewModel.MemberLineOrderChanged -= MemberLineOrderChanged;
				ViewModel.OnDimmingConnectorChanged -= DimmingConnectorChanged;
				ViewModel.OnHighlightConnectorChanged -= HighlightConnectorChanged;
				ViewModel.OnConnectorSelectionChanged -= SelectConnectorChanged;
				ViewModel.OnDeselectAllConnectorChanged -= DeselectAllConnectorChanged;
				ViewModel.GroupMemberOrderChangedEvt -= GroupMemberOrderChanged;
			}
		}

		/// <summary>
		/// Null whenever DataContext is not a FlowMixerBlockVM.
		/// </summary>
		public FlowMixerBlockVM ViewModel => DataContext as FlowMixerBlockVM;

		public ObservableCollection<FVMixBlkConnectorView> LeftConnector => _leftConnectors;

		public ObservableCollection<FVMixBlkConnectorView> RightConnector => _rightConnectors;

		// DataContext가 변경되었을 시 (raised on FrameworkElement)
		private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// The view model's events are subscribed and new helpers are created each time the
			// DataContext changes to a FlowMixerBlockVM.
			if (ViewModel != null)
			{
				ViewModel.MemberLineAddDeleteEvent += MemberLineAddDeleteEvent;
				ViewModel.MemberLineOrderChanged += MemberLineOrderChanged;
				ViewModel.OnDimmingConnectorChanged += DimmingConnectorChanged;
				ViewModel.OnHighlightConnectorChanged += HighlightConnectorChanged;
				ViewModel.OnConnectorSelectionChanged += SelectConnectorChanged;
				ViewModel.OnDeselectAllConnectorChanged += DeselectAllConnectorChanged;
				ViewModel.GroupMemberOrderChangedEvt += GroupMemberOrderChanged;
				InitHelpers();
			}
		}

		private void InitHelpers()
		{
			_leftHelper = GenerateHelper(LeftMixerBlockConnector);
			_leftHelper.Side = ConnectorPosition.Left;

			_rightHelper = GenerateHelper(RightMixerBlockConnector);
			_rightHelper.Side = ConnectorPosition.Right;
		}

		/// <summary>
		/// The helper drives drag and drop in one ListView and reports progress back through the
		/// two callbacks, which turn it into routed events.
		/// </summary>
		private MixerBlockHelper GenerateHelper(ListView listView)
		{
			return new MixerBlockHelper(this, listView)
			{
				ConnectorOnMoving = ConnectorOnMoving,
				ConnectorEndMoving = ConnectorEndMoving
			};
		}

		/// <summary>
		/// _isDragging stays true until ConnectorEndMoving, so RefineAddedAndRemovedConnectors
		/// reports selection changes made during the drag. Args are the dragged IDs, their new
		/// points and the side.
		/// </summary>
		private void ConnectorOnMoving(List<uint> draggingConnectors, List<Point> newLocations, ConnectorPosition side)
		{
			_isDragging = true;
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
							new FVRoutedEventArgs(EventArgs.Empty)
							{
								EventType = CanvasChildEventType.MixerBlock_Connector_OnMoving,
								FVSender = this,
								FVRootSender = this,
								Args = new object[] { draggingConnectors, newLocations, side },
							}));
		}

		/// <summary>
		/// Args are the dragged IDs, the drop index, the side and whether an update is needed, in
		/// that order.
		/// </summary>
		private void ConnectorEndMoving(List<uint> draggingConnectors, int index, ConnectorPosition side, bool isNeedToUpdate)
		{
			_isDragging = false;
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
							new FVRoutedEventArgs(EventArgs.Empty)
							{
								EventType = CanvasChildEventType.MixerBlock_Connector_EndMoving,
								FVSender = this,
								FVRootSender = this,
								Args = new object[] { draggingConnectors, index, side, isNeedToUpdate },
							}));
		}

		/// <summary>
		/// Each pair's Key is the connector ID and its Value is the group ID. For example, adding
		/// (5,1) and then (5,2) on the left puts two connectors in _leftConnectors, but only the
		/// first one in _leftConnectorsOnGUI, because the ID check finds 5 already shown.
		/// </summary>
		private void MemberLineAddDeleteEvent(bool isAdd, IEnumerable<KeyValuePair<uint, uint>> keyValuePairs, ConnectorPosition connectorPosition)
		{
			if (isAdd)
			{
				// Add FVMixBlkConnector
				foreach (KeyValuePair<uint, uint> pair in keyValuePairs)
				{
					FVMixBlkConnectorView connector = new(pair.Key, connectorPosition, (uint)pair.Value);

					switch (connectorPosition)
					{
						case ConnectorPosition.Left:
							// PreviewMouseMove and MouseLeave both lead to the drag starter, which
							// acts only while the left button is down, so leaving a connector with
							// the button held also starts a drag.
							connector.PreviewMouseLeftButtonDown += LeftConnector_MouseLeftButtonDown;
							connector.PreviewMouseMove += LeftConnector_OnStartDrag;
							connector.MouseLeave += LeftConnector_OnStartDrag;
							connector.MouseRightButtonUp += LeftConnector_MouseRightButtonUp;
							_leftConnectors.Add(connector);

							if (_leftConnectorsOnGUI
								.FirstOrDefault(x => x.ID == pair.Key) is null)
							{
								_leftConnectorsOnGUI.Add(connector);
							}

							break;

						case ConnectorPosition.Right:
							connector.PreviewMouseLeftButtonDown += RightConnector_MouseLeftButtonDown;
							connector.PreviewMouseMove += RightConnector_OnStartDrag;
							connector.MouseLeave += RightConnector_OnStartDrag;
							connector.MouseRightButtonUp += RightConnector_MouseRightButtonUp;
							_rightConnectors.Add(connector);
							if (_rightConnectorsOnGUI
								.FirstOrDefault(x => x.ID == pair.Key) is null)
							{
								_rightConnectorsOnGUI.Add(connector);
							}

							break;
					}
				}
			}
			else
			{
				// Remove FVMixBlkConnector
				FVMixBlkConnectorView removingConnector = null;
				foreach (KeyValuePair<uint, uint> pair in keyValuePairs)
				{
					switch (connectorPosition)
					{
						case ConnectorPosition.Left:
							// Matching both ID and group ID removes only that group's copy, so
							// other groups' copies of the same channel stay.
							removingConnector = _leftConnectors.FirstOrDefault(x => x.ID == pair.Key && x.GroupID == pair.Value);
							if (removingConnector is not null)
							{
								_leftConnectors.Remove(removingConnector);

								// When the removed copy was the visible one, the ID disappears
								// from the GUI list while any other copies remain only in the full
								// list; they show again after the next MemberLineOrderChanged that
								// lists the ID.
								if (_leftConnectorsOnGUI.Contains(removingConnector))
								{
									_leftConnectorsOnGUI.Remove(removingConnector);
								}
							}

							break;

						case ConnectorPosition.Right:
							removingConnector = _rightConnectors.FirstOrDefault(x => x.ID == pair.Key && x.GroupID == pair.Value);
							if (removingConnector is not null)
							{
								_rightConnectors.Remove(removingConnector);

								if (_rightConnectorsOnGUI.Contains(removingConnector))
								{
									_rightConnectorsOnGUI.Remove(removingConnector);
								}
							}
							break;
					}
				}
			}
		}

		private void RightConnector_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Context menu Args are the clicked connector, the side, the targets and the others.
			// If the clicked connector is selected, the targets are all selected connectors and
			// the others list is empty. Otherwise the target is the clicked connector alone, and
			// the others are every connector with a different ID.
			_clickedConnector = sender as FVMixBlkConnectorView;
			List<FVMixBlkConnectorView> otherConnectors = _rightConnectors.ToList()
								   .Where(cnt => !(cnt.ID == _clickedConnector.ID))
								   .ToList();
			List<FVMixBlkConnectorView> allSelectedConnectors = _rightConnectors.ToList()
																 .Where(cnt => cnt.IsSelected)
																 .ToList();

			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
							new FVRoutedEventArgs(EventArgs.Empty)
							{
								EventType = CanvasChildEventType.MixerBlock_Connector_ShowContextMenu,
								FVSender = this,
								FVRootSender = sender,
								Args =
								[
												_clickedConnector,
												ConnectorPosition.Right,
												_clickedConnector.IsSelected ? allSelectedConnectors : new List<FVMixBlkConnectorView>() { _clickedConnector },
												_clickedConnector.IsSelected ? new List<FVMixBlkConnectorView>() : otherConnectors
								],
							}));
			// Marks the click handled, so it stops bubbling past this point.
			e.Handled = true;
		}

		/// <summary>
		/// Mirrors RightConnector_MouseRightButtonUp for the left list.
		/// </summary>
		private void LeftConnector_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			_clickedConnector = sender as FVMixBlkConnectorView;
			List<FVMixBlkConnectorView> otherConnectors = _leftConnectors.ToList()
									   .Where(cnt => !(cnt.ID == _clickedConnector.ID))
									   .ToList();
			List<FVMixBlkConnectorView> allSelectedConnectors = _leftConnectors.ToList()
																 .Where(cnt => cnt.IsSelected)
																 .ToList();

			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
							new FVRoutedEventArgs(EventArgs.Empty)
							{
								EventType = CanvasChildEventType.MixerBlock_Connector_ShowContextMenu,
								FVSender = this,
								FVRootSender = sender,
								Args = new object[] {
											_clickedConnector,
											ConnectorPosition.Left,
											_clickedConnector.IsSelected ? allSelectedConnectors : new List<FVMixBlkConnectorView>() { _clickedConnector },
											_clickedConnector.IsSelected ? new List<FVMixBlkConnectorView>() : otherConnectors
								}
							}));
			e.Handled = true;
		}

		/// <summary>
		/// newOrders can repeat an ID once per group copy. The GUI list gets the first copy of each
		/// distinct ID, and the full list gets, for each entry, the next unused copy with that ID.
		/// For example, full [A(5), B(7), C(5)] with newOrders [7,5,5] gives GUI [B, A] and full
		/// [B, A, C]. IDs missing from newOrders are dropped from both lists.
		/// </summary>
		private void MemberLineOrderChanged(List<uint> newOrders, ConnectorPosition connectorPosition, bool forceToUpdate = false, bool isRemovingFromAllGroup = false)
		{
			List<uint> distinctedNewOrder = newOrders.Distinct()
													   .ToList();
			ObservableCollection<FVMixBlkConnectorView> collection = (connectorPosition == ConnectorPosition.Left) ? _leftConnectors : _rightConnectors;
			ObservableCollection<FVMixBlkConnectorView> collectionOnGUI = (connectorPosition == ConnectorPosition.Left) ? _leftConnectorsOnGUI : _rightConnectorsOnGUI;
			MixerBlockHelper helper = (connectorPosition == ConnectorPosition.Left) ? _leftHelper : _rightHelper;
			ListView listView = (connectorPosition == ConnectorPosition.Left) ? LeftMixerBlockConnector : RightMixerBlockConnector;
			List<FVMixBlkConnectorView> newCollection = new(collection);

			// Clearing the bound list also drops its items from the ListView selection, which is
			// why the connectors still being dragged are re-selected below.
			collection.Clear();
			collectionOnGUI.Clear();
			for (int i = 0; i < distinctedNewOrder.Count; i++)
			{
				FVMixBlkConnectorView connector = newCollection.FirstOrDefault(item => item.ID == distinctedNewOrder[i]);
				if (connector is not null)
				{
					collectionOnGUI.Add(connector);
				}
			}

			for (int i = 0; i < newOrders.Count; i++)
			{
				FVMixBlkConnectorView connector = newCollection.FirstOrDefault(item => item.ID == newOrders[i]);
				if (connector is not null)
				{
					collection.Add(connector);

					// Connectors in the helper's current drag are selected again in the ListView,
					// and _isForceSelected makes the resulting SelectionChanged pass through
					// unfiltered.
					if (helper.DraggingItems is not null
						&& helper.DraggingItems.Any(item => item.ID == connector.ID))
					{
						_isForceSelected = true;
						listView.SelectedItems.Add(connector);
					}

					// Removing the used copy makes a repeated ID in newOrders pick the next copy
					// instead of the same one again.
					newCollection.Remove(connector);
				}
			}

			// Reset after all forced selections, so later selection changes go through the normal
			// click and drag filtering.
			_isForceSelected = false;
		}

		/// <summary>
		/// Sets full opacity on every copy of channelID on the given side.
		/// </summary>
		private void HighlightConnectorChanged(uint channelID, ConnectorPosition connectorPosition, bool isHighlight)
		{
			List<FVMixBlkConnectorView> collection = (connectorPosition == ConnectorPosition.Left) ? _leftConnectors.Where(item => item.ID == channelID).ToList() : _rightConnectors.Where(item => item.ID == channelID).ToList();
			foreach (FVMixBlkConnectorView connector in collection)
			{
				if (connector is not null)
				{
					connector.Opacity = 1;
				}
			}
		}

		/// <summary>
		/// Applies the given opacity to every copy of channelID on the given side, including copies
		/// that are not shown in the ListView.
		/// </summary>
		private void DimmingConnectorChanged(uint channelID, ConnectorPosition connectorPosition, double currentOpacity)
		{
			List<FVMixBlkConnectorView> collection = (connectorPosition == ConnectorPosition.Left) ? _leftConnectors.Where(item => item.ID == channelID).ToList() : _rightConnectors.Where(item => item.ID == channelID).ToList();
			foreach (FVMixBlkConnectorView connector in collection)
			{
				if (connector is not null)
				{
					connector.Opacity = currentOpacity;
				}
			}
		}

		/// <summary>
		/// The helper starts a drag only while the left button is held. The connector is remembered
		/// so that the selection change the drag causes includes it.
		/// </summary>
		private void LeftConnector_OnStartDrag(object sender, MouseEventArgs e)
		{
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				_leftHelper.Connector_OnStartDrag(sender, e);
				_clickedConnector = sender as FVMixBlkConnectorView;
			}
		}

		private void RightConnector_OnStartDrag(object sender, MouseEventArgs e)
		{
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				_rightHelper.Connector_OnStartDrag(sender, e);
				_clickedConnector = sender as FVMixBlkConnectorView;
			}
		}

		/// <summary>
		/// Wired to the preview event, so it runs before the ListView item reacts to the click and
		/// selects, and _clickedConnector is already set when SelectionChanged reaches
		/// RefineAddedAndRemovedConnectors.
		/// </summary>
		private void LeftConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			_leftHelper.Connector_PreviewMouseLeftButtonDown(sender, e);
			_clickedConnector = sender as FVMixBlkConnectorView;
		}

		private void RightConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			_rightHelper.Connector_PreviewMouseLeftButtonDown(sender, e);
			_clickedConnector = sender as FVMixBlkConnectorView;
		}

		/// <summary>
		/// Only items shown in the ListView, one per ID, get IsSelected. _clickedConnector is
		/// cleared so that an earlier click is not added to later selection reports.
		/// </summary>
		private void SelectConnectorChanged(List<uint> connectorIDs, ConnectorPosition side, bool isSelect)
		{
			_clickedConnector = null;
			ListView targetedListView = (side == ConnectorPosition.Left) ? LeftMixerBlockConnector : RightMixerBlockConnector;
			foreach (object item in targetedListView.Items)
			{
				if (item is FVMixBlkConnectorView connector
					&& connectorIDs.Contains(connector.ID))
				{
					connector.IsSelected = isSelect;
				}
			}
		}

		/// <summary>
		/// Clears both ListViews whatever the arguments are. With _clickedConnector null and no
		/// drag running, the resulting SelectionChanged events are dropped by
		/// RefineAddedAndRemovedConnectors.
		/// </summary>
		private void DeselectAllConnectorChanged(List<uint> connectorIDs, ConnectorPosition side, bool isSelect)
		{
			_clickedConnector = null;
			LeftMixerBlockConnector.SelectedItems.Clear();
			RightMixerBlockConnector.SelectedItems.Clear();
		}

		/// <summary>
		/// Unlike the other border handlers, this one sets FVRootSender to the control, not to the
		/// border that was clicked.
		/// </summary>
		private void MixerBlock_Border_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
		{
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
							new FVRoutedEventArgs(e)
							{
								EventType = CanvasChildEventType.MixerBlock_MainBody_MouseRightButtonDown,
								FVSender = sender,
								FVRootSender = this,
							}));
		}

		#region MixerBlock Size Changed RoutedEvent
		private static readonly RoutedEvent MixerBlockLayoutChangedEvent = EventManager.RegisterRoutedEvent("MixerBlock_LayoutChanged", RoutingStrategy.Bubble, typeof(RoutedEventArgs), typeof(FVChannel));

		public event RoutedEventHandler NodeSizeChange
		{
			add { AddHandler(MixerBlockLayoutChangedEvent, value); }
			remove { RemoveHandler(MixerBlockLayoutChangedEvent, value); }
		}

		private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// The payload is a five-item list in fixed order: the size event, zero label and body
			// sizes, and the left and right connector list sizes.
			RaiseEvent(new RoutedEventArgs(MixerBlockLayoutChangedEvent,
				new List<object>()
				{
								e, //SizeChangedEvent
								new Size(0, 0), //ChannelLabelSize
								new Size(0, 0), //MixerBlockBodySize
								LeftMixerBlockConnector.RenderSize,  //LeftConnectorSize
								RightMixerBlockConnector.RenderSize, //RightConnectorSize
				}
			));
		}
		#endregion

		private void ChannelLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
				new FVRoutedEventArgs(e)
				{
					EventType = CanvasChildEventType.Channel_Name_MouseLeftButtonDown,
					FVSender = this,
					FVRootSender = this
				}));
		}

		private void ChannelLabel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
				new FVRoutedEventArgs(e)
				{
					EventType = CanvasChildEventType.Channel_Name_MouseLeftButtonUp,
					FVSender = this,
					FVRootSender = this
				}));
		}

		private void ChannelLabel_LostFocus(object sender, RoutedEventArgs e)
		{
			if (ViewModel is null) return;

			KeyStates escapeKeyState = Keyboard.GetKeyStates(Key.Escape);

			// 확정 이벤트 발생
			// Escape Key up
			if (System.Windows.Data.BindingOperations.GetBindingExpression(this.ChannelLabel, EditableTextBlockUC.InternalTextProperty).HasError is false
				&& (escapeKeyState & KeyStates.Down) != KeyStates.Down
				&& ViewModel.PhysCompName != this.ChannelLabel.InternalText)
			{
				this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
					new FVRoutedEventArgs(e)
					{
						EventType = CanvasChildEventType.Channel_Rename,
						FVSender = this.ChannelLabel.InternalText,
						FVRootSender = this
					}));
			}
			// 취소 이벤트 발생
			else
			{
				this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
					new FVRoutedEventArgs(e)
					{
						EventType = CanvasChildEventType.Channel_Name_LostFocus,
						FVSender = this,
						FVRootSender = this
					}));
			}
		}



		private void MixerBlockConnectorSide_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{

		}

		/// <summary>
		/// Passes the view model's group reorder up unchanged; Args hold the new order, the side
		/// and the two flags, in that order.
		/// </summary>
		private void GroupMemberOrderChanged(List<uint> newOrder, ConnectorPosition connectorPosition, bool forceToUpdate = false, bool isRemovingFromAllGroup = false)
		{
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
				new FVRoutedEventArgs(EventArgs.Empty)
				{
					EventType = CanvasChildEventType.MixerBlock_Connector_OrderChanged,
					FVSender = this,
					FVRootSender = this,
					Args = [newOrder, connectorPosition, forceToUpdate, isRemovingFromAllGroup]
				}));
		}

		/// <summary>
		/// Raises a selection change only when RefineAddedAndRemovedConnectors accepts it; Args are
		/// the ListView, the side, the added connectors and the removed connectors.
		/// </summary>
		private void LeftMixerBlockConnector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			if (RefineAddedAndRemovedConnectors(e.AddedItems as object[],
										   e.RemovedItems as object[],
										   ConnectorPosition.Left,
										   out List<FVMixBlkConnectorView> addedConnectors,
										   out List<FVMixBlkConnectorView> removedConnectors))
			{
				this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
									new FVRoutedEventArgs(EventArgs.Empty)
									{
										EventType = CanvasChildEventType.MixerBlock_Connector_SelectionChanged,
										FVSender = this,
										FVRootSender = this,
										Args = [sender, ConnectorPosition.Left, addedConnectors, removedConnectors]
									}));
			}
		}

		private void RightMixerBlockConnector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			if (RefineAddedAndRemovedConnectors(e.AddedItems as object[],
										   e.RemovedItems as object[],
										   ConnectorPosition.Right,
										   out List<FVMixBlkConnectorView> addedConnectors,
										   out List<FVMixBlkConnectorView> removedConnectors))
			{
				this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
									new FVRoutedEventArgs(EventArgs.Empty)
									{
										EventType = CanvasChildEventType.MixerBlock_Connector_SelectionChanged,
										FVSender = this,
										FVRootSender = this,
										Args = [sender, ConnectorPosition.Right, addedConnectors, removedConnectors]
									}));
			}
		}

		/// <summary>
		/// Forced re-selections from MemberLineOrderChanged return at once, without group widening.
		/// Other changes are dropped unless a connector was clicked or a drag is running, which
		/// filters out clears made from code.
		/// </summary>
		private bool RefineAddedAndRemovedConnectors(object[] addedItems,
													 object[] removedItems,
													 ConnectorPosition side,
													 out List<FVMixBlkConnectorView> addedConnectors,
													 out List<FVMixBlkConnectorView> removedConnectors)
		{
			removedConnectors = [.. removedItems.Cast<FVMixBlkConnectorView>()];
			addedConnectors = [.. addedItems.Cast<FVMixBlkConnectorView>()];
			if (_isForceSelected) return true;
			if (_clickedConnector == null && !_isDragging)
				return false;

			ListView listView = (side == ConnectorPosition.Left) ? LeftMixerBlockConnector : RightMixerBlockConnector;

			// A click on a connector that is already selected can produce no change for it, so the
			// clicked connector is added to make sure it appears in the report.
			if (_clickedConnector is not null
				&& !removedConnectors.Contains(_clickedConnector)
				&& !addedConnectors.Contains(_clickedConnector))
			{
				addedConnectors.Add(_clickedConnector);
			}

			// During a drag, a change that only removes items is reported as the whole current
			// ListView selection being added.
			if (_isDragging
				&& addedConnectors.Count == 0
				&& removedConnectors.Count > 0)
			{
				removedConnectors.Clear();
				addedConnectors.AddRange(listView.SelectedItems
												   .Cast<FVMixBlkConnectorView>());
			}

			// Both lists are widened to whole groups, so deselecting one member deselects its
			// group, and selecting one member selects its group.
			AddRelatedConnectors(listView, side, ref removedConnectors);
			AddRelatedConnectors(listView, side, ref addedConnectors);

			return true;
		}

		/// <summary>
		/// Deduplicates the list, then adds every ListView item that shares a nonzero group ID with
		/// a listed connector or that the helper reports as related. For example, with [A(g3)] and
		/// items A(g3), B(g3), C(g0), B is added. Group 0 counts as no group, so C is pulled in
		/// only through the helper.
		/// </summary>
		private void AddRelatedConnectors(ListView listView, ConnectorPosition side, ref List<FVMixBlkConnectorView> connectors)
		{
			List<FVMixBlkConnectorView> relatedConnectors = [];
			List<uint> groupIDs = [];
			MixerBlockHelper helper = (side == ConnectorPosition.Left) ? _leftHelper : _rightHelper;
			connectors = connectors.Distinct().ToList();

			// Snapshots taken with ToList allow the list to grow while it is being walked.
			foreach (FVMixBlkConnectorView connector in connectors.ToList())
			{
				relatedConnectors.AddRange(helper.GetAllRelatedConnector(listView, side, connector));
			}
			relatedConnectors = relatedConnectors.Distinct().ToList();

			foreach (object item in listView.Items)
			{
				FVMixBlkConnectorView current = item as FVMixBlkConnectorView;

				if (current is not null)
				{
					foreach (FVMixBlkConnectorView exisiting in connectors.ToList())
					{
						if ((exisiting.GroupID != 0
							 && (exisiting.GroupID == current.GroupID || relatedConnectors.Contains(current)))
							|| groupIDs.Contains(current.GroupID))
						{
							if (connectors.Contains(current) is false)
							{
								connectors.Add(current);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Raised on every edit with the current text, unlike ChannelLabel_LostFocus, which raises
		/// a rename only when the edit is committed.
		/// </summary>
		private void ChannelLabel_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Channel Name 변경 확인하는 이벤트
			this.RaiseEvent(new FVRoutedEventArgs(MouseEvt,
				new FVRoutedEventArgs(e)
				{
					EventType = CanvasChildEventType.Channel_EditText_Changed,
					FVSender = this.ChannelLabel.InternalText,
					FVRootSender = this
				}));
		}
	}
}
