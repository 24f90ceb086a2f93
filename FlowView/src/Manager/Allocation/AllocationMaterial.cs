/*
 * Holds the working state of one allocation operation in the flow view. This covers the resources
 * being allocated or exceeded, a base position, reserved channel and group bounds, the target
 * channel and group, and the modifier-key and validity flags. Validity combines a kernel check
 * with a location check, and UpdateAllocatedAbility recomputes it and reports whether it changed.
 * Reset returns the shared instance to its starting values between operations.
 */
using FlowView.InternalModel;
using FlowView.Interfaces;
using Model;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Windows;

namespace FlowView.Manager.Allocation
{
    class AllocationMaterial
    {
        /// <summary>
        /// A backing field is used so that ShiftLocation can change Y in place. A property getter
        /// would return a copy of the Point struct.
        /// </summary>
        private Point _basePosition;
        public List<AllocatableResource> AllocatingResources { get; set; }
        public List<AllocatableResource> ExceededResources { get; set; }
        public Point BasePosition
        {
            get { return _basePosition; }
            set { _basePosition = value; }
        }
        public bool IsValidLocation { get; set; } = false;
        public bool IsValidAllocationInKernel { get; set; } = false;
        public bool IsCtrlPressed { get; set; } = false;
        /// <summary>
        /// Null means validity has not been evaluated yet, so the first UpdateAllocatedAbility call
        /// after construction or Reset always reports a change.
        /// </summary>
        public bool? IsValidAllocation { get; private set; } = null;
        public bool HasTxAllocationType { get; set; } = false;
        public FVObjectSize.ObjectBound ReservedChannelBound
        {
            get;
            set;
        } = null;
        public FVObjectSize.ObjectBound SecondReservedChannelBound
        {
            get;
            set;
        } = null;
        public FVObjectSize.ObjectBound ReservedGroupBound
        {
            get;
            set;
        } = null;
        public FVObjectSize.ObjectBound SecondReservedGroupBound
        {
            get;
            set;
        } = null;
        public FVObjectSize.ObjectBound DifferenceInitialBoundBetweenTwoColumn
        {
            get;
            set;
        } = null;
        public FVObjectSize.ObjectBound DifferenceInitialGroundBoundBetweenTwoColumn
        {
            get;
            set;
        } = null;

        public AllocateActionType CurrentAction { get; set; } = AllocateActionType.None; // set action

        public ERoutableType BaseRoutableType { get; set; } // for channel title.
        public string BaseRoutingGroupID { get; set; } // set base groupID for Group and make Group Memeber
        public FlowLazyNode BaseRoutingMember { get; set; } = null;
        public bool IsAllocatingColoredBox { get; set; } = false;

        /// <summary>
        /// Set True When dragging.
        /// If dragging with CTRL, it will not be allocated as Group.
        /// and Groups with the original group name are created each time the channel is allocated. 
        /// </summary>
        public bool IsGrouping
        {
            // The user setting flips what Ctrl means. When the default drag mode is grouping,
            // holding Ctrl turns grouping off. Otherwise, holding Ctrl turns grouping on.
            get
            {
                if (ConsolePreferences.Properties.Settings.Default.FlowViewDefaultDragModeIsGroup)
                {
                    return !IsCtrlPressed;
                }

                return IsCtrlPressed;
            }
        } // allocate => make all group, ctrl == not group.

        public List<FlowLazyRoutingGroupMemberChannel> MemberChannelsToAddGroup { get; set; } = null;

        /// <summary>
        /// Each entry pairs a routable type with a point and a flag. The list is emptied in place
        /// by Reset.
        /// </summary>
        public List<Tuple<ERoutableType, Point, bool>> DefinedPositionAllocatingObject = new List<Tuple<ERoutableType, Point, bool>>(); // 페이아웃 중에 처리 해야 할 객체와 그 해당 Conenctor 또는 OriginPoint.
        /// <summary>
        /// A fixed ordering of allocation types. Reset leaves it untouched, so it keeps the same
        /// contents for the object's whole life.
        /// </summary>
        public List<EAllocationType> AllocationTypeInOrder = new List<EAllocationType>
        {
            EAllocationType.AT_CHANEL,
            EAllocationType.AT_PREVIEW,
            EAllocationType.AT_PIP,

            EAllocationType.AT_GPI,
            EAllocationType.AT_CROSSPOINT_GPIO,
            EAllocationType.AT_GPIO,
            EAllocationType.AT_BMDCONTROLCHANNEL,
            EAllocationType.AT_SERIAL_PORT,

            EAllocationType.AT_CHOP,
            EAllocationType.AT_IFB,

            EAllocationType.AT_AUDIO,
            EAllocationType.AT_AUDIOENGINE,
            EAllocationType.AT_AFV,
            EAllocationType.AT_AUDIOPOSTEFFECT,
            EAllocationType.AT_AUDIOSPLIT,

            EAllocationType.AT_KEY,
            EAllocationType.AT_DSK,
            EAllocationType.AT_MASK,

            EAllocationType.AT_DVE,
            EAllocationType.AT_COLORCORRECTION,
            EAllocationType.AT_VIDEOPOSTEFFECT,
            EAllocationType.AT_VIDEOSCALER,
            EAllocationType.AT_ALPHACHROMA,
            EAllocationType.AT_A_RW,
            EAllocationType.AT_KEYER,
            EAllocationType.ATII_FADER,
        };

        /// <summary>
        /// Maps a routable type to a group ID. Reset clears it in place rather than replacing it.
        /// </summary>
        public Dictionary<ERoutableType, string> PreallocatedRoutableGroups { get; set; } = new Dictionary<ERoutableType, string>();

        public string BaseChannel
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Moves the base position vertically only. For example, a Y of 100 shifted by 20 becomes
        /// 120.
        /// </summary>
        internal void ShiftLocation(double y)
        {
            _basePosition.Y += y;
        }

        /// <returns>Returns true if the validity has been updated.</returns>
        public bool UpdateAllocatedAbility()
        {
            // Valid only when both checks pass. For example, if the kernel check is true and the
            // location check is false, the result is false. That counts as a change, and returns
            // true, when the previous value was true or null.
            var isValid = IsValidAllocationInKernel && IsValidLocation;
            if (isValid != IsValidAllocation)
            {
                IsValidAllocation = isValid;
                return true;
            }
            else
            {
                return false;
            }
        }

        public IFlowItem TargetChannel { get; set; } = null;

        public IFlowItem TargetGroup { get; set; } = null;

        /// <summary>
        /// Sets IsValidAllocation back to null, so the next UpdateAllocatedAbility call reports a
        /// change. The collections are cleared in place, so anyone holding a reference to them sees
        /// them empty.
        /// </summary>
        public void Reset()
        {
            IsValidAllocation = null;
            AllocatingResources = null;
            ExceededResources = null;
            BasePosition =  new Point(-0.5, -0.5);
            IsValidLocation = false;
            IsValidAllocationInKernel = false;
            IsCtrlPressed = false;
            PreallocatedRoutableGroups.Clear();
            ReservedChannelBound = null;
            BaseRoutingGroupID = string.Empty;
            TargetGroup = null;
            TargetChannel = null;
            CurrentAction = AllocateActionType.None;
            MemberChannelsToAddGroup = null;
            BaseRoutingMember = null;
            HasTxAllocationType = false;
            DifferenceInitialBoundBetweenTwoColumn = null;
            DifferenceInitialGroundBoundBetweenTwoColumn = null;
            SecondReservedChannelBound = null;
            SecondReservedGroupBound = null;
            IsAllocatingColoredBox = false;
            DefinedPositionAllocatingObject.Clear();
        }
    }
}
