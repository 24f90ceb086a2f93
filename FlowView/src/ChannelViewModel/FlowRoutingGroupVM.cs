/*
 * Wraps a lazily built routing group for display, exposing its name, members, expansion state,
 * references and gating-group data mostly by reading through the lazy parent. Two values are
 * worked out here from the members: whether their line-input flags disagree, and whether any
 * member is assigned to a gating group. RegisterChildEvents and UnregisterChildEvents hook this
 * object's mouse and unroute event delegates onto the visuals of the mic and output reference
 * tags, so clicks on those connectors reach whoever subscribed to this object. CreateVisual only
 * builds a view bound to this object.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using FlowView.ChannelView;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using RmrProtocol_V10;

namespace FlowView.ChannelViewModel
{
	public class FlowRoutingGroupVM : FlowNodeVMBase, IFlowRenamable, IFocusable, IExpandable, IFlowTagEvent
	{
		/// <summary>
		/// Lazy parent passed to the constructor; nearly every property reads through it.
		/// </summary>
		FlowLazyRoutingGroup _lazyParent;

		#region Constructor

		public FlowRoutingGroupVM(FlowLazyRoutingGroup parent)
			: base(parent)
		{
			_lazyParent = parent;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			// The reference is cleared only while a WPF application is running; otherwise it stays
			// set after disposal.
			if (disposing)
			{
				// GC this next line since the FlowObservableCollection managed on the Model side won't be able to go through the for loop when GC is called later on
				// for disposing all underlying VM objects
				if (System.Windows.Application.Current != null)
				{
					_lazyParent = null;
				}
			}
		}
		#endregion

		#region Events

		public event MouseButtonEventHandler ReferenceConnector_MouseLeftButtonDown;

		public event MouseButtonEventHandler ReferenceConnector_MouseLeftButtonUp;

		public event MouseEventHandler ReferenceConnector_MouseLeftEnter;

		public event MouseButtonEventHandler ReferenceConnector_MouseDoubleClick;

		public event RoutedEventHandler ReferenceConnector_UnRoute;
		public event MouseButtonEventHandler ReferenceConnector_MouseRightButtonUp;

		public event PropertyChangedEventHandler IsExpandedChanged;
		#endregion

		#region Properties

		public bool IsNameInEditMode => _lazyParent.IsNameInEditMode;

		#region IFlowView

		private bool _isIconVisible = true;

		/// <summary>
		/// If the view is visible, the Icon should be visible
		/// </summary>
		public bool IsIconVisible
		{
			// Plain backing field with no change notification, so bound views do not see later
			// changes.
			get => _isIconVisible;
			set => _isIconVisible = value;
		}
		#endregion IFlowView 

		#region IFlowRenamable
		public string OriginalName => _lazyParent.OriginalName;
		#endregion

		#region IFocusable

		public bool HasFocus { get; set; }
		#endregion

		#region Lower Case properties for quick search function
		public string PhysCompName => this._lazyParent.PhysCompName;

		public string LowerCaseOriginalName { get { return OriginalName.ToLowerInvariant(); } }
		public string LowerCasePhysCompName { get { return PhysCompName.ToLowerInvariant(); } }
		#endregion Lower Case properties for quick search function

		/// <summary>
		/// Is the hide routes mode activated?
		/// </summary>
		public bool IsHidingRelatedRoutes
		{
			get
			{
				// Returns false rather than throwing once Dispose has cleared the parent.
				if(this._lazyParent != null && this._lazyParent.IsHidingRelatedRoutes)
				{
					return true;
				}
				return false;
			}
		}
		public bool IsShowBMA360SRAssociation => _lazyParent.IsShowBMA360SRAssociation;
		/// <summary>
		/// Each read creates a new collection: StandardRefs holds one empty entry and CustomRefs is
		/// empty, so a binding never sees a shared instance change.
		/// </summary>
		public FlowObservableCollection<string> StandardRefs => new FlowObservableCollection<string>() { "" };

		public FlowObservableCollection<string> CustomRefs => new FlowObservableCollection<string>();

		private void RegisterEventForMicRef()
		{
			// The mic reference gets the full set of handlers, while the output reference gets
			// only double-click.
			if (_lazyParent.MicRef != null)
			{
				RegisterRefConnectorEvent(_lazyParent.MicRef, false);
			}

			if (_lazyParent.OutputRef != null)
			{
				RegisterRefConnectorEvent(_lazyParent.OutputRef, true);
			}
		}

		private void UnregisterEventForMicRef()
		{
			if (_lazyParent.MicRef != null)
			{
				UnregisterRefConnectorEvent(_lazyParent.MicRef, false);
			}

			if (_lazyParent.OutputRef != null)
			{
				UnregisterRefConnectorEvent(_lazyParent.OutputRef, true);
			}
		}

		private void UnregisterRefConnectorEvent(object item, bool isOutputTagGroup)
		{
			FlowLazyTag groupTag = item as FlowLazyTag;
			if (groupTag != null)
			{
				// Only tags whose visual is a ReferenceConnector are handled; any other item or
				// visual is skipped silently.
				ReferenceConnector monoTag = groupTag.Visual as ReferenceConnector;
				if (monoTag != null)
				{
					if (!isOutputTagGroup)
					{
						monoTag.MouseLeftButtonDown -= this.ReferenceConnector_MouseLeftButtonDown;
						monoTag.MouseLeftButtonUp -= this.ReferenceConnector_MouseLeftButtonUp;
						monoTag.MouseEnter -= this.ReferenceConnector_MouseLeftEnter;
						monoTag.ReferenceConnector_UnRouteMenuItemClickedEvt -= this.ReferenceConnector_UnRoute;
						monoTag.MouseRightButtonUp -= this.ReferenceConnector_MouseRightButtonUp;
					}
					// Removal matches only if this object's handlers are unchanged since
					// registration.
					monoTag.MouseDoubleClick -= ReferenceConnector_MouseDoubleClick;
				}
			}
		}

		private void RegisterRefConnectorEvent(object item, bool isOutputTagGroup)
		{
			FlowLazyTag groupTag = item as FlowLazyTag;
			if (groupTag != null)
			{
				ReferenceConnector monoTag = groupTag.Visual as ReferenceConnector;
				if (monoTag != null)
				{
					if (!isOutputTagGroup)
					{
						// Inside the class, an event name stands for its current delegate, so this
						// copies the handlers subscribed at this moment; later subscribers to this
						// object are not forwarded, and a null event adds nothing.
						monoTag.MouseLeftButtonDown += this.ReferenceConnector_MouseLeftButtonDown;
						monoTag.MouseLeftButtonUp += this.ReferenceConnector_MouseLeftButtonUp;
						monoTag.MouseEnter += this.ReferenceConnector_MouseLeftEnter;
						monoTag.ReferenceConnector_UnRouteMenuItemClickedEvt += this.ReferenceConnector_UnRoute;
						monoTag.MouseRightButtonUp += this.ReferenceConnector_MouseRightButtonUp;
					}
					monoTag.MouseDoubleClick += ReferenceConnector_MouseDoubleClick;
				}
			}
		}

		public bool HasInputConnector => this._lazyParent.HasInputConnector;

		public bool HasLeftContent => ValidateLineInputOfMember();

		/// <summary>
		/// Returns the parent's HasLeftContent as soon as one routing-group member channel has
		/// LineInput false; if all such members are line inputs, or there are none, it returns
		/// false. For example, flags true, false give the parent's value, and true, true give
		/// false.
		/// </summary>
		private bool ValidateLineInputOfMember()
		{
			foreach (FlowLazyNode node in Members)
			{
				FlowLazyRoutingGroupMemberChannel memeber = node as FlowLazyRoutingGroupMemberChannel;

				if (memeber != null)
				{
					if(memeber.LineInput == false)
					{
						return _lazyParent.HasLeftContent;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// True only with at least two members when some member channel's LineInput differs from
		/// the first member's. If the first member is not a member channel, the reference value
		/// stays true, so any member with false makes it indeterminate. For example, true, false
		/// gives true; false, false gives false; a single member gives false.
		/// </summary>
		public bool LineInputIndeterminate
		{
			get
			{
				if (Members.Count > 1)
				{
					bool value = true;
					FlowLazyRoutingGroupMemberChannel potentialNode = Members[0] as FlowLazyRoutingGroupMemberChannel;

					if (potentialNode != null)
					{
						value = potentialNode.LineInput;
					}
					foreach (FlowLazyNode node in Members)
					{
						FlowLazyRoutingGroupMemberChannel member = node as FlowLazyRoutingGroupMemberChannel;

						if (member != null)
						{
							if (member.LineInput != value)
							{
								return true;
							}
						}
					}
				}
				return false;
				
			}
		}

		public bool SupportGatingGroup => _lazyParent.SupportGatingGroup;

		public bool SupportMicReference => _lazyParent.SupportMicReference;

		public bool HasLeftReference => _lazyParent.HasLeftReference;

		public bool HasRightReference => _lazyParent.HasRightReference;

		public bool HasRightExpandedContent => this._lazyParent.HasRightContent;

		public bool HasOutputConnector => _lazyParent.HasOutputConnector;

		public ERoutableType RoutableType => _lazyParent.RoutableType;

		/// <summary>
		/// Counted from the parent's id list rather than from Members.
		/// </summary>
		public int MemberCount => _lazyParent.MemberIds.Count;

		public FlowObservableCollection<FlowLazyNode> Members => _lazyParent.Members;

		/// <summary>
		/// Produces text such as "(3)" for three members.
		/// </summary>
		public string MemberCountDescription => string.Format(string.Format("({0})", MemberCount));

		public bool IsExpanded
		{
			// Reports expanded only when the parent is expanded and can expand; setting throws, so
			// bindings must be one-way.
			get => _lazyParent.IsExpanded && CanExpand;
			set => throw new NotSupportedException();
		}
		public bool CanExpand => _lazyParent.CanExpand;

		public FlowObservableCollection<SkeletonVM> LeftSkeletonItems => this._lazyParent.LeftSkeletonItems;

		public FlowObservableCollection<SkeletonVM> RightSkeletonItems => this._lazyParent.RightSkeletonItems;

		public FlowObservableCollection<SkeletonVM> BodySkeletonItems => this._lazyParent.BodySkeletonItems;

		public FlowLazyGroupTag MicRef => this._lazyParent.MicRef;

		public FlowLazyGroupTag OutputRef => this._lazyParent.OutputRef;

		public GatingGroupAssignmentState AssignmentState => _lazyParent.AssignmentState;

		public bool CanShowRemoveFromGatingGroupMenu
		{
			get
			{
				// The menu needs both the parent's permission and at least one member assigned to
				// a gating group.
				return _lazyParent.CanShowRemoveFromGatingGroupMenu && ValidToShowContextMenu();
			}
		}


		#endregion

		private bool ValidToShowContextMenu()
		{
			foreach (FlowLazyNode node in _lazyParent.Members)
			{
				// Treats every member as a FlowLazyChannel and returns true at the first one
				// assigned to a gating group; if there are no members, or none is assigned, it
				// returns false.
				if (((FlowLazyChannel)node).AssignedGatingGroup)
			{
					return true;
			}
			}
			return false;
		}

		public override UIElement CreateVisual()
		{
			FVRoutingGroup visual = new FVRoutingGroup
			{
				DataContext = this
			};

			return visual;
		}

		#region IFlowTagEvent
		/// <summary>
		/// Call this after the tag visuals exist and after handlers have subscribed to this
		/// object's events, because the current handlers are copied at that moment.
		/// </summary>
		public void RegisterChildEvents()
		{
			RegisterEventForMicRef();
		}

		public void UnregisterChildEvents()
		{
			// Only works if this object's handlers and the tag visuals are the same as when
			// RegisterChildEvents ran.
			UnregisterEventForMicRef();
		}
		#endregion
	}
}
