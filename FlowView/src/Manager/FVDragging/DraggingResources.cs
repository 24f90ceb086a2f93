using FlowView.InternalEnumerations;
using FlowView.Interfaces;
using FlowView.Manager.FVObjectSize;
using FlowView.Utilities;
using RmrProtocol_V10;
using System.Collections.Generic;
using System.Windows;

namespace FlowView.Manager.FVDragging
{
    /// <summary>
    /// Holds the state of one drag gesture on the canvas: what is selected, what routes it touches,
    /// and positions saved so they can be restored or reused.
    /// </summary>
    public class DraggingResources
    {
        public FVUnitState CurrentDraggingState { get; internal set; }
        public Vector RectangleDragVector { get; internal set; }
        public List<FlowTypes> SupportingGhostList { get; internal set; }

        public List<IFlowItem> AllObjects = new List<IFlowItem>();
        public List<IFlowItem> SelectedCollection = new List<IFlowItem>();

        public ObjectBound ReservedChannelBound { get; set; }

        public List<IFlowItem> AffectedRoutes = new List<IFlowItem>(); // 또한 Selected Route도 들어간다. connect 되어 있는 item과 group
        public IFlowItem TargetItem;
        public IFlowItem DeletedItem;

        public bool IsRemoveMember { get; set; }
        public bool IsRemoveGroup { get; set; }
        public bool IsPressingLeftMouse { get; set; }

        public Dictionary<string, Point> BackUpPosition;
        /// <summary>
        /// Keyed by item id; each list holds points sampled along a route line at fixed spacing
        /// from BasePosition.
        /// </summary>
        public Dictionary<string, List<Point>> BackedUpPointRoutes; // BasePosition 으로부터 고정된 간격으로 Route line에 discrete point 를 구해 저장.
        public bool IsMergingGroupToGroup { get; set; } = false;

        public IFlowItem BaseItem;
        private Point _basePosition;

        public RemoveFromGroupAction RemoveFromGroupAction { get; set; }

        public Point BasePosition {
            get {
                return this._basePosition;
            }
            set {
                this._basePosition = value;
            }
        }

        public ERoutableType BaseRoutableType { get; set; }

        /// <summary>
        /// Changes the backing field directly, because Point is a struct and changing Y through the
        /// property getter would only change a copy.
        /// </summary>
        private void ShiftLocation(double y) {
            this._basePosition.Y += y;
        }

        /// <summary>
        /// Returns the current base position and then moves the base 40 units down, so repeated
        /// calls give points stacked vertically, e.g. (10,0) then (10,40) then (10,80).
        /// </summary>
        internal Point GetPosition() {
            Point point = new Point(this.BasePosition.X, this.BasePosition.Y);
            this.ShiftLocation(40d);
            return point;
        }

        // The last vector is considered valid only becuase it helps to tell the clientInstance to prevent move and resize processing for the same rectangle group.
        public Vector LastVaildRectangleDragVector { get; internal set; }
    }

    /// <summary>
    /// What a drag out of a group does with the dragged members: nothing, take them out of the
    /// group they are dragged from, or out of every group.
    /// </summary>
    public enum RemoveFromGroupAction
    {
        None,
        RemoveFromCurrentGroup,
        RemoveFromAllGroup
    }
}
