/*
 * Wraps a lazily built mixer block as a view model and turns changes in its left and right
 * connector collections into events that views subscribe to. The constructor hooks the
 * CollectionChanged handlers of the connector pair collections read from the lazy parent. From
 * then on, each add or remove is forwarded through MemberLineAddDeleteEvent together with the side
 * it happened on. CreateVisual binds a new view to this object and then replays every existing
 * connector as an add, so handlers subscribed by then also learn of connectors that were present
 * earlier. Highlight, dim, selection and order requests are passed straight on as events, and
 * member-count queries are delegated to the lazy parent.
 */
using FlowView.ChannelView;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;

namespace FlowView.ChannelViewModel
{
	public class FlowMixerBlockVM : FlowNodeVMBase, IFlowRenamable, IFocusable
	{
		/// <summary>
		/// Lazy parent passed to the constructor; every data property and count query reads through
		/// it.
		/// </summary>
		FlowLazyMixerBlock _flowLazyMixerBlockVM;
		CornerRadius _bodyCornerRadius;

		#region Constructor

		public FlowMixerBlockVM(FlowLazyMixerBlock lazyParent)
			: base(lazyParent)
		{
			_flowLazyMixerBlockVM = lazyParent;

			// Only changes made after this subscription reach the handlers; connectors that
			// already exist are announced later by InitConnectors.
			LeftConnectors.CollectionChanged += LeftConnectors_CollectionChanged;
			RightConnectors.CollectionChanged += RightConnectors_CollectionChanged;

			SetCornerRadius();
		}
		/// <summary>
		/// Uses the same radius of 3 on all four corners, and goes through the property setter so
		/// bindings are notified.
		/// </summary>
		private void SetCornerRadius()
		{
			double leftTopCorner = 3;
			double rightTopCorner = 3;
			double rightBottomCorner = 3;
			double leftBottomCorner = 3;

			BodyCornerRadius = new CornerRadius(leftTopCorner, rightTopCorner, rightBottomCorner, leftBottomCorner);
		}
		#endregion
		#region Properties
		#region IFlowBlockData

		/// <summary>
		/// Each pair holds two uint values; the null-conditional only covers a missing parent, in
		/// which case the property returns null.
		/// </summary>
		public ObservableCollection<KeyValuePair<uint, uint>> LeftConnectors => _flowLazyMixerBlockVM?.LeftConnectorPairs;

		public ObservableCollection<KeyValuePair<uint, uint>> RightConnectors => _flowLazyMixerBlockVM?.RightConnectorPairs;

		public double Height => _flowLazyMixerBlockVM.Height;
		#endregion

		#region IFlowRenamable
		public bool IsNameInEditMode => _flowLazyMixerBlockVM.IsNameInEditMode;

		public string OriginalName => _flowLazyMixerBlockVM?.OriginalName;

		#endregion
		#region IFocusable

		/// <summary>
		/// Plain auto-property; setting it raises no change notification.
		/// </summary>
		public bool HasFocus { get; set; }

		#endregion IFocusable

		#region Lower Case properties for quick search function
		public string PhysCompName => _flowLazyMixerBlockVM?.PhysCompName;

		/// <summary>
		/// Lowercased with the invariant culture so quick-search matching does not depend on the
		/// current culture.
		/// </summary>
		public string LowerCaseOriginalName => OriginalName.ToLowerInvariant();

		public string LowerCasePhysCompName => PhysCompName.ToLowerInvariant();
		#endregion Lower Case properties for quick search function

		public CornerRadius BodyCornerRadius
		{
			get
			{
				return _bodyCornerRadius;
			}
			set
			{
				_bodyCornerRadius = value;
				// The name string must match the property name, or bindings to BodyCornerRadius
				// will not refresh.
				RaisePropertyChanged("BodyCornerRadius");
			}
		}
		#endregion

		/// <summary>
		/// Selection is allowed only while the lazy parent is not locking.
		/// </summary>
		public bool IsEnableSelect => !_flowLazyMixerBlockVM.IsLocking;

		#region Events

		/// <summary>
		/// isAdd is true for added connectors and false for removed ones; channelIDs carries the
		/// affected pairs.
		/// </summary>
		public delegate void MemberLineChangedHandler(bool isAdd, IEnumerable<KeyValuePair<uint, uint>> channelIDs, ConnectorPosition connectorPosition);

		/// <summary>
		/// Both trailing flags default to false, which is what UpdateConnectorsOrder relies on when
		/// it passes only the order and side.
		/// </summary>
		public delegate void MemberLineOrderChangedHandler(List<uint> newOrder, ConnectorPosition connectorPosition, bool forceToUpdate = false, bool isRemovingFromAllGroup = false);

		public event MemberLineChangedHandler MemberLineAddDeleteEvent;

		public event MemberLineOrderChangedHandler MemberLineOrderChanged;

		public event MemberLineOrderChangedHandler GroupMemberOrderChangedEvt;

		public delegate void FlowMixerBlockDimmingConnectorHandler(uint channelID, ConnectorPosition connectorPosition, double currentOpacity);

		public delegate void FlowMixerBlockHighlightConnectorHandler(uint channelID, ConnectorPosition connectorPosition, bool isHighlight);

		public delegate void FlowMixerBlockConnectorSelectionHandler(List<uint> connectorIDs, ConnectorPosition side, bool isSelect);

		public event FlowMixerBlockDimmingConnectorHandler OnDimmingConnectorChanged;

		public event FlowMixerBlockHighlightConnectorHandler OnHighlightConnectorChanged;

		public event FlowMixerBlockConnectorSelectionHandler OnConnectorSelectionChanged;

		public event FlowMixerBlockConnectorSelectionHandler OnDeselectAllConnectorChanged;

		#endregion

		#region Methods


		private Thickness _padding = new Thickness(0, 5, 0, 0);

		public override UIElement CreateVisual()
		{
			// The view is created and bound before InitConnectors runs, so handlers attached while
			// the view is built and bound receive the replayed connectors.
			FVMixerBlockView visual = new FVMixerBlockView();
			visual.DataContext = this;

			InitConnectors();
			return visual;
		}

		public void DeselectAllConnectors()
		{
			// Uses the separate deselect-all event with an empty list, side NA and false, so
			// OnConnectorSelectionChanged handlers are not reached.
			this.OnDeselectAllConnectorChanged?.Invoke(new List<uint>(), ConnectorPosition.NA, false);
		}

		internal void InitConnectors()
		{
			// ToList snapshots each collection, so handlers get a fixed list even if the
			// observable collection changes while they run; calling this again announces the same
			// connectors as added a second time.
			MemberLineAddDeleteEvent?.Invoke(true, LeftConnectors.ToList(), ConnectorPosition.Left);
			MemberLineAddDeleteEvent?.Invoke(true, RightConnectors.ToList(), ConnectorPosition.Right);
		}

		public void UnhighlightConnector(uint channelID, ConnectorPosition connectorPosition)
		{
			this.OnHighlightConnectorChanged?.Invoke(channelID, connectorPosition, false);
		}

		public void HighlightConnector(uint channelID, ConnectorPosition connectorPosition)
		{
			this.OnHighlightConnectorChanged?.Invoke(channelID, connectorPosition, true);
		}

		public void DimConnector(uint channelID, ConnectorPosition connectorPosition, double currentOpacity)
		{
			this.OnDimmingConnectorChanged?.Invoke(channelID, connectorPosition, currentOpacity);
		}

		public void SelectOrDeselectConnectors(List<uint> connectorIDs, ConnectorPosition side, bool isSelected)
		{
			this.OnConnectorSelectionChanged?.Invoke(connectorIDs, side, isSelected);
		}

		public int GetGroupMemberCount(uint groupID, ConnectorPosition side)
		{
			return _flowLazyMixerBlockVM.GetGroupMemberCount(groupID, side);
		}

		public int GetAllMemberCount(ConnectorPosition side)
		{
			return _flowLazyMixerBlockVM.GetAllMemberCount(side);
		}

		public List<uint> GetAllMemberIdInGroup(uint groupID, ConnectorPosition side)
		{
			return _flowLazyMixerBlockVM.GetAllMemberIDInGroup(groupID, side);
		}

		/// <summary>
		/// Maps a side to its collection; NA or any other value yields null.
		/// </summary>
		private ObservableCollection<KeyValuePair<uint, uint>> GetConnectors(ConnectorPosition connectorPosition)
		{
			switch (connectorPosition)
			{
				case ConnectorPosition.Left:
					return LeftConnectors;
				case ConnectorPosition.Right:
					return RightConnectors;
				default:
					return null;
			}

		}

		/// <summary>
		/// Only Add and Remove are forwarded; Replace, Move and Reset fall to the default case and
		/// raise no event, so clearing the collection produces no removal notice.
		/// </summary>
		private void RightConnectors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					ConnectorAdded(ConnectorPosition.Right, e.NewItems.Cast<KeyValuePair<uint, uint>>());
					break;
				case NotifyCollectionChangedAction.Remove:
					ConnectorRemoved(ConnectorPosition.Right, e.OldItems.Cast<KeyValuePair<uint, uint>>());
					break;
				default:
					break;
			}
		}

		private void LeftConnectors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			//An item is added or removed from the LeftChannels collection of Mixer block when a channel is added or removed from the Left side. 
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					ConnectorAdded(ConnectorPosition.Left, e.NewItems.Cast<KeyValuePair<uint, uint>>());
					break;
				case NotifyCollectionChangedAction.Remove:
					ConnectorRemoved(ConnectorPosition.Left, e.OldItems.Cast<KeyValuePair<uint, uint>>());
					break;
				default:
					break;
			}
		}

		private void ConnectorAdded(ConnectorPosition side, IEnumerable<KeyValuePair<uint, uint>> channelIDs)
		{
			MemberLineAddDeleteEvent?.Invoke(true, channelIDs, side);
		}

		private void ConnectorRemoved(ConnectorPosition side, IEnumerable<KeyValuePair<uint, uint>> channelIDs)
		{
			MemberLineAddDeleteEvent?.Invoke(false, channelIDs, side);
		}


		/// <summary>
		/// Raises the order event with only order and side, so forceToUpdate and
		/// isRemovingFromAllGroup arrive as false.
		/// </summary>
		internal void UpdateConnectorsOrder(ConnectorPosition side, List<uint> newOrder)
		{
			MemberLineOrderChanged?.Invoke(newOrder, side);
		}

		/// <summary>
		/// Passes all four arguments to a separate event from MemberLineOrderChanged, so group
		/// reorders and plain connector reorders reach different handlers.
		/// </summary>
		internal void GroupMemberOrderChanged(List<uint> newOrder, ConnectorPosition pos, bool forceToUpdate = false, bool isRemovingFromAllGroup = false)
		{
			GroupMemberOrderChangedEvt?.Invoke(newOrder, pos, forceToUpdate, isRemovingFromAllGroup);
		}

		#endregion
	}
}
