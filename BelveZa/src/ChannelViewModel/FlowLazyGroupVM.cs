using System;
using System.Collections.Generic;
using System.Linq;
using RoomRWrappers.Interfaces;
using System.Windows.Controls;
using System.Windows;
using BelveZa.Manager;
using BelveZa.Enumerations;
using static Common.Utahsystem;
using BelveZa.ChannelView;
using RoomRWrappers;

namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// Lazy Group ViewModel
    /// </summary>
    public class FlowLazyGroupVM : FlowLazyChannelVM, IFlowGroup
    {
        #region Fields

        /// <summary>
        /// Object for thread synchronization
        /// </summary>
        private readonly object _syncObject = new object();

        /// <summary>
        /// Route members, keyed by the member channel id. Each channel can appear at most once.
        /// </summary>
        private Dictionary<uint, FlowRouteGroupMemberVM> _routeMembers = new Dictionary<uint, FlowRouteGroupMemberVM>();
        /// <summary>
        /// Member ids as stored in the room model. This can differ from the route members shown.
        /// </summary>
        private List<uint> _memberIds = new List<uint>();
        #endregion

        #region Constructors and Destructorss
        /// <summary>
        /// Copies the given ids so later changes to the caller's list do not affect this group. A
        /// null list throws.
        /// </summary>
        public FlowLazyGroupVM(Rect rect, string name, uint id, RoutableType routableType, FlowManager flowManager, FlowTypes flowType, ModelResourceType modelResourceType, uint physicalComponentId, List<uint> memberIds)
            : base(rect, name, id, routableType, flowManager, flowType, modelResourceType, physicalComponentId)
        {
            _memberIds.AddRange(memberIds);
        }
        /// <summary>
        /// The ghost of a group the filter hides keeps the ghosted group's member ids.
        /// </summary>
        public FlowLazyGroupVM(Rect rect, string name, uint id, RoutableType routableType, FlowManager flowManager, FlowTypes flowType, ModelResourceType modelResourceType, uint physicalComponentId, FlowLazyChannelVM ghostedGroup)
            : base(rect, name, id, routableType, flowManager, flowType, modelResourceType, physicalComponentId, ghostedGroup)
        {
            if (ghostedGroup is FlowLazyGroupVM)
            {
                _memberIds.AddRange((ghostedGroup as FlowLazyGroupVM).MemberIds);
            }
        }
        /// <summary>
        /// Dropping the route member map means member queries must not be made after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _routeMembers = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Properties

        public List<uint> MemberIds
        {
            get { return _memberIds; }

        }
        public Dictionary<uint, FlowRouteGroupMemberVM> RouteMembers { get { return _routeMembers; } }
        #endregion

        #region Operations
        public override System.Windows.UIElement CreateVisual()
        {
            lock (_syncObject)
            {
                // The lock makes sure only one concrete view model and visual are built, even
                // under concurrent calls.
                if (_visual == null)
                {
                    // The factory picks the concrete group view model from the flow type and
                    // passes this object as its lazy parent.
                    if (_flowType == FlowTypes.GhostChannel)
                    {
                        _viewModel = new FlowGhostedChannelVM(_id, _flowManager, this);
                    }
                    else
                    {
                        _viewModel = FlowFactory.Instance.CreateFlowGroupVM(_flowType, _id, _routableType, _flowManager, this);
                    }
                    _visual = _viewModel.CreateVisual();
                    ((FrameworkElement)_visual).ContextMenu = _flowManager.ObjectContextMenu;
                }
                return _visual;
            }
        }

        /// <summary>
        /// Cached after the first call and sized from the bounds at that moment. Later bound
        /// changes do not resize it.
        /// </summary>
        public override System.Windows.UIElement CreateThumbnail()
        {
            if (_thumbnail == null)
            {
                var border = new Border() { Width = _bound.Width, Height = _bound.Height, Background = FlowFactory.Instance.GetChannelBrush(_routableType, true, _flowType) };
                _thumbnail = border;
            }
            return _thumbnail;
        }
        public bool HasMember()
        {
            return _routeMembers.Count > 0;
        }
        /// <summary>
        /// Dictionary.Add throws if a route for the same member channel is already registered.
        /// </summary>
        public void AddFlowRouteMember(FlowRouteGroupMemberVM routeMember)
        {
            _routeMembers.Add(routeMember.MemberChannel.Id, routeMember);
        }
        /// <summary>
        /// Does nothing if the member channel is not registered.
        /// </summary>
        public void RemoveFlowRouteMember(FlowRouteGroupMemberVM routeMember)
        {
            _routeMembers.Remove(routeMember.MemberChannel.Id);
        }

        /// <summary>
        /// Ignores ids that are already members, so the model is never asked to add the same
        /// component twice.
        /// </summary>
        public void AddModelMember(uint memberId)
        {
            if (!_memberIds.Contains(memberId))
            {
                _memberIds.Add(memberId);
                // Gating groups are found by id in the active config. All other groups are found
                // by name in the physical room.
                if (_flowType == FlowTypes.GatingGroup)
                {
                    this._flowManager.ActiveConfig.GetGatingGroupPropObj(this._id).AddMicrophone(memberId);
                }
                else
                {
                    this._flowManager.PhysRoom.GetComponentGroup(this._name).AddComponent(memberId);
                }
            }
        }
        /// <summary>
        /// The model removal runs even when the id was not in the local list.
        /// </summary>
        public void RemoveModelMember(uint memberId)
        {
            _memberIds.Remove(memberId);
            if (_flowType == FlowTypes.GatingGroup)
            {
                this._flowManager.ActiveConfig.GetGatingGroupPropObj(this._id).DeleteMicrophoneRef(memberId);
            }
            else
            {
                this._flowManager.PhysRoom.GetComponentGroup(this._name).RemoveComponent(memberId);
            }
        }

        #endregion
    }


}
