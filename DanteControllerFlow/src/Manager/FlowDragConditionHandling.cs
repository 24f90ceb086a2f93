/*
 * Decides whether dragging one flow item onto another may form a connection. Callers record each
 * end with SetSourceDrag and SetDesDrag, then call the parameterless IsValidConnect, which reads
 * those stored fields. Because the singleton keeps these fields, values stay set until they are
 * overwritten. The check fails while everything is pinned, then rejects joining a channel to
 * itself. Otherwise it looks up the pair of drag types in a lazily built table, where an
 * Object-to-Object drag passes only when a group is on either side.
 */
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Enumerations;
using System;
using System.Collections.Generic;

namespace DanteControllerFlow.Manager
{
    public class FlowDragConditionHandling
    {
        private static FlowDragConditionHandling _instance = new FlowDragConditionHandling();
        public static FlowDragConditionHandling Instance { get { return _instance; } }

        private FlowViewDragType _sourceDragType;
        private FlowViewDragType _desDragType;
        private IFlowItemVM _sourceDragObj;
        private IFlowItemVM _desDragObj;

        /// <summary>
        /// The lock comes from the shared session's pin-all flag, so pinning in FlowConfigSession
        /// blocks every connection check here.
        /// </summary>
        public bool IsLock { get { return FlowConfigSession.Instance.IsPinAll; } }

        /// <summary>
        /// The outer key is the source drag type and the inner key is the destination type. A pair
        /// with no entry counts as not allowed.
        /// </summary>
        private Dictionary<FlowViewDragType, Dictionary<FlowViewDragType, bool>> _basicValidCondition;

        public FlowViewDragType SourceDragType { get { return _sourceDragType; } set { _sourceDragType = value; } }
        public FlowViewDragType DesDragType { get { return _desDragType; } set { _desDragType = value; } }

        public IFlowItemVM SourceDragObj { get { return _sourceDragObj; } set { _sourceDragObj = value; } }
        public IFlowItemVM DesDragObj { get { return _desDragObj; } set { _desDragObj = value; } }

        internal void SetSourceDrag(IFlowItemVM sourceDragObj, FlowViewDragType sourceDragType)
        {
            _sourceDragObj = sourceDragObj;
            _sourceDragType = sourceDragType;
        }

        internal void SetDesDrag(IFlowItemVM desDragObj, FlowViewDragType desDragType)
        {
            _desDragObj = desDragObj;
            _desDragType = desDragType;
        }

        /// <summary>
        /// The table is built on the first call and then reused.
        /// </summary>
        internal Dictionary<FlowViewDragType, Dictionary<FlowViewDragType, bool>> BasicValidCondition()
        {
            if (_basicValidCondition == null)
            {
                _basicValidCondition = new Dictionary<FlowViewDragType, Dictionary<FlowViewDragType, bool>>();
                _basicValidCondition.Add(FlowViewDragType.InputConnector, new Dictionary<FlowViewDragType, bool>() { { FlowViewDragType.OutputConnector, true }, { FlowViewDragType.Object, true }, { FlowViewDragType.MoveHandle, true } });
                _basicValidCondition.Add(FlowViewDragType.OutputConnector, new Dictionary<FlowViewDragType, bool>() { { FlowViewDragType.InputConnector, true }, { FlowViewDragType.Object, true }, { FlowViewDragType.MoveHandle, true } });
                // Object to Object is stored as false rather than left out, so the lookup finds an
                // entry and falls through to ReCheckForAdditionalValidCondition instead of failing
                // at once.
                _basicValidCondition.Add(FlowViewDragType.Object, new Dictionary<FlowViewDragType, bool>() { { FlowViewDragType.InputConnector, true }, { FlowViewDragType.OutputConnector, true }, { FlowViewDragType.Object, false } });
                // A move handle may only be dropped on the canvas. Canvas has no source entry, so
                // a drag that starts on the canvas never validates.
                _basicValidCondition.Add(FlowViewDragType.MoveHandle, new Dictionary<FlowViewDragType, bool>() { { FlowViewDragType.Canvas, true } });
                _basicValidCondition.Add(FlowViewDragType.RefInput, new Dictionary<FlowViewDragType, bool>() { { FlowViewDragType.RefOutput, true } });
                _basicValidCondition.Add(FlowViewDragType.RefOutput, new Dictionary<FlowViewDragType, bool>() { { FlowViewDragType.RefInput, true } });
            }
            return _basicValidCondition;
        }

        /// <summary>
        /// Rescues only an Object-to-Object drag, and only when either end is a FlowLazyGroupVM.
        /// Every other false table entry stays rejected.
        /// </summary>
        private bool ReCheckForAdditionalValidCondition(
            FlowViewDragType dragSourceType,
            IFlowItemVM dragSourceObj,
            FlowViewDragType dragDesType,
            IFlowItemVM dragDesObj)
        {
            if (dragSourceType == FlowViewDragType.Object && dragDesType == FlowViewDragType.Object)
            {
                if (dragSourceObj != null && dragSourceObj is FlowLazyGroupVM)
                {
                    return true;
                }
                else if (dragDesObj != null && dragDesObj is FlowLazyGroupVM)
                {
                    return true;
                }
            }
            return false;
        }

        internal bool IsValidConnect()
        {
            return IsValidConnect(_sourceDragType, _sourceDragObj, _desDragType, _desDragObj);
        }

        internal bool IsValidConnect(
            FlowViewDragType dragSourceType,
            IFlowItemVM dragSourceObj,
            FlowViewDragType dragDesType,
            IFlowItemVM dragDesObj)
        {
            // Pinning overrides every other rule, including the table's true entries.
            if (IsLock) return false;

            // For example, OutputConnector to InputConnector on different channels passes the
            // circle check, finds a source entry, reads true and returns true.
            if (IsNotCircleConnect(dragSourceObj, dragDesObj) && BasicValidCondition().ContainsKey(dragSourceType))
            {
                bool bResult = true;
                // When the source has an entry but the destination type is missing, TryGetValue
                // fails and control drops to the final false.
                if (BasicValidCondition()[dragSourceType].TryGetValue(dragDesType, out bResult))
                {
                    if (bResult)
                        return bResult;
                    else
                    {
                        return ReCheckForAdditionalValidCondition(
                            dragSourceType,
                            dragSourceObj,
                            dragDesType,
                            dragDesObj);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false only when both items are FlowLazyChannelVM with equal FlowType and equal
        /// Id. A null or non-channel item on either side yields true.
        /// </summary>
        private bool IsNotCircleConnect(IFlowItemVM dragSourceObj, IFlowItemVM dragDesObj)
        {
            if (dragSourceObj != null && dragSourceObj is FlowLazyChannelVM && dragDesObj != null && dragDesObj is FlowLazyChannelVM)
            {
                FlowLazyChannelVM sourceFlowChannelVm = dragSourceObj as FlowLazyChannelVM;
                FlowLazyChannelVM desFlowChannelVm = dragDesObj as FlowLazyChannelVM;
                if (sourceFlowChannelVm.FlowType == desFlowChannelVm.FlowType)
                {
                    if (sourceFlowChannelVm.Id == desFlowChannelVm.Id)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }

}
