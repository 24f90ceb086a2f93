using System.Collections.Generic;
using FlowView.InternalEnumerations;

namespace FlowView.FVCommon
{
    /// <summary>
    /// Which unit states each root state of the canvas takes, and the mouse cursor each unit state
    /// shows: a valid move, drop or assignment moves, an invalid one is banned, a valid routing end
    /// ends a route.
    /// </summary>
    public static class FVStateCursorInfo
    {
        private static readonly FVUnitState[] GroupingStates =
        {
            FVUnitState.AddMemberToGroup,
            FVUnitState.AddMemberToGroupFromGroup,
            FVUnitState.MergeIntoAGroup,
            FVUnitState.MergeIntoAGroupFromGroup,
            FVUnitState.MergeGroupToGroup,
            FVUnitState.CopyToOtherGroup,
            FVUnitState.CopyGroupToGroup,
        };

        private static readonly Dictionary<FVRootState, List<FVUnitState>> ValidUnitStates = new Dictionary<FVRootState, List<FVUnitState>>
        {
            { FVRootState.None, new List<FVUnitState> { FVUnitState.EditingCustomLine, FVUnitState.ShowDialog } },
            { FVRootState.DraggingObject, new List<FVUnitState>(GroupingStates) { FVUnitState.ValidMoving, FVUnitState.InvalidMoving, FVUnitState.ValidRemoveMemberFromGroup, FVUnitState.InvalidRemoveMemberFromGroup } },
            { FVRootState.Routing, new List<FVUnitState> { FVUnitState.ValidRouting, FVUnitState.InvalidRouting } },
            { FVRootState.Allocating, new List<FVUnitState>(GroupingStates) { FVUnitState.ValidAllocating, FVUnitState.InvalidAllocating } },
            { FVRootState.AssigningGatingGroupMember, new List<FVUnitState> { FVUnitState.ValidAssigning, FVUnitState.InvalidAssigning, FVUnitState.AssigningGatingGroupMemberValid, FVUnitState.AssigningGatingGroupMemberInvalid } },
            { FVRootState.DragMxbConnector, new List<FVUnitState> { FVUnitState.DragMxbConnector } },
            { FVRootState.DirectionalPad, new List<FVUnitState> { FVUnitState.DirectionalPad } },
            { FVRootState.Panning, new List<FVUnitState> { FVUnitState.Panning } },
            { FVRootState.NamingMode, new List<FVUnitState> { FVUnitState.ShowDialog } },
            { FVRootState.ShowingMiniMatrix, new List<FVUnitState> { FVUnitState.ShowDialog } },
            { FVRootState.ShowingOutputRefMatrix, new List<FVUnitState> { FVUnitState.ShowDialog } },
        };

        /// <summary>
        /// None is valid in every root state; any other unit state only in the root states that
        /// take it.
        /// </summary>
        public static bool IsValid(FVUnitState unitState, FVRootState rootState)
        {
            return unitState == FVUnitState.None
                || (ValidUnitStates.TryGetValue(rootState, out List<FVUnitState> unitStates) && unitStates.Contains(unitState));
        }

        public static CursorState GetCursor(FVUnitState unitState)
        {
            switch (unitState)
            {
                case FVUnitState.InvalidMoving:
                case FVUnitState.InvalidRouting:
                case FVUnitState.InvalidAllocating:
                case FVUnitState.InvalidAssigning:
                case FVUnitState.AssigningGatingGroupMemberInvalid:
                case FVUnitState.InvalidRemoveMemberFromGroup:
                    return CursorState.BannedMoving;
                case FVUnitState.ValidRouting:
                    return CursorState.ValidEndingRoutingCreatingMemberShip;
                case FVUnitState.EditingCustomLine:
                    return CursorState.InEditingCustomLine;
                case FVUnitState.DirectionalPad:
                    return CursorState.DirectionalPad;
                case FVUnitState.None:
                case FVUnitState.ShowDialog:
                    return CursorState.Normal;
                default:
                    return CursorState.MovingCanvasOrItem;
            }
        }
    }
}
