/*
 * Runs an inline rename of a flow-view node and keeps node labels in step with renames made in the
 * model. TurnOnNamingMode picks a selected node, puts it into naming mode and raises
 * SnapsViewPortToTargetItem. UpdateEdittingText records the typed text, and TurnOffNamingMode
 * validates that text and either calls Rename or takes the node out of naming mode. Rename sends
 * the new name to the kernel or the physical room, depending on the node's name-object type.
 * ObjectNameChanged handles the reverse path, pushing model names into matching nodes in the main
 * flow and in insert flows. _sourceItem is the state these calls share, and it is cleared when an
 * edit ends.
 */
using static Common.Utahsystem;
using FlowView.Container;
using FlowView.Extension;
using FlowView.FVCommon;
using FlowView.Interfaces;
using FlowView.InternalModel;
using Model;
using Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace FlowView.Manager.FVNaming
{
    public class NamingManager
    {
        public delegate void SnapsViewPortToTargetItemDelegate(FlowLazyNode targetNode);

        /// <summary>
        /// Raised when naming mode starts, so a subscriber can bring the node being renamed into
        /// view.
        /// </summary>
        public event SnapsViewPortToTargetItemDelegate SnapsViewPortToTargetItem;

        /// <summary>
        /// Assigned by the owner and called by NodeNameChanged without a null check, so it must be
        /// set before any node-type rename notification arrives.
        /// </summary>
        public Func<uint, FlowView.InternalEnumerations.FlowTypes, List<FlowLazyNode>> GetAllRelatedNodeIDCallback;

        private readonly Kernel _kernel;
        private readonly PhysicalRoom _physRoom;
        private readonly Subroom _subroom;
        private readonly AudioConfiguration _config;
        private readonly FVChannelNameValidationRule _channelNameRule;
        /// <summary>
        /// Node currently being renamed, or null when no edit is in progress; Rename and
        /// TurnOffNamingMode both read it and then clear it.
        /// </summary>
        private FlowLazyNode _sourceItem;
        private string _currentEdittingText;
        private readonly CompositeNode _compositeNode;
        private readonly CompositeNodeViolation _compositeNodeViolation;


        public NamingManager(Kernel kernel, PhysicalRoom physicalRoom, Subroom subroom, AudioConfiguration config, 
            CompositeNode compositeNode, CompositeNodeViolation compositeNodeViolation)
        {
            _kernel = kernel;
            _physRoom = physicalRoom;
            _subroom = subroom;
            _config = config;
            _channelNameRule = FVChannelNameValidationRule.GetInstance(kernel);
            _compositeNode = compositeNode;
            _compositeNodeViolation = compositeNodeViolation;
        }

        /// <summary>
        /// Enters naming mode only when the item is a FlowLazyNode that is also selected; any other
        /// item returns false without touching naming mode.
        /// </summary>
        public bool TurnOnNamingMode(IFlowRenamable targetItem)
        {
            _sourceItem = targetItem as FlowLazyNode;
            if (_sourceItem != null && _sourceItem.IsSelected)
            {
                // The rule's existing names are refreshed before the edit begins, so the later
                // Validate call in TurnOffNamingMode runs after this refresh.
                _channelNameRule.UpdateExistingObjectsName();

                _sourceItem.OnNamingMode(true);
                // The edit text starts as the node's current name, so turning naming mode off
                // without typing validates the unchanged name.
                _currentEdittingText = _sourceItem.OriginalName;

                // Foce the view to snap to the object being renamed
                SnapsViewPortToTargetItem?.Invoke(_sourceItem);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Only channel-group items in the visible viewport are considered; if none are left, no
        /// edit starts and the result is false.
        /// </summary>
        public bool TurnOnNamingMode(List<IFlowItem> selectedItems, CustomCanvas canvas)
        {
            //Filter out the none-channel group objects
            var selChGroupItems = new List<IFlowItem>(canvas.GetChannelGroupInVisibleViewPort(selectedItems));

            if (selChGroupItems.Count > 0)
            {
                var targetItem = GetHighestItem(selChGroupItems);
                return TurnOnNamingMode(targetItem);
            }

            return false;
        }

        /// <summary>
        /// Returns the item nearest the top-left corner, judged by X+Y, or null if that item is not
        /// a FlowLazyNode; the caller guarantees a non-empty list, which Aggregate needs.
        /// </summary>
        private FlowLazyNode GetHighestItem(List<IFlowItem> selectedItems)
        {
            // b wins only when a's sum is strictly larger, so ties keep the earlier item; for
            // example, (10,50) with sum 60 against (40,5) with sum 45 picks (40,5).
            return selectedItems.Aggregate((a, b) => ((a.X + a.Y) > (b.X + b.Y)) ? b : a) as FlowLazyNode;
        }

        public void UpdateEdittingText(string text)
        {
            _currentEdittingText = text;
        }

        /// <summary>
        /// Does nothing unless an edit is active; a valid name is applied through Rename, while an
        /// invalid one only leaves naming mode, so the old name stays.
        /// </summary>
        public void TurnOffNamingMode()
        {
            if (_sourceItem == null) return;

            var validationResult = _channelNameRule.Validate(_currentEdittingText, _sourceItem.OriginalName,
                _sourceItem.PhysCompName, CultureInfo.CurrentCulture, _sourceItem);

            if (ValidationResult.ValidResult == validationResult)
            {
                Rename(_currentEdittingText);
            }
            else
            {
                _sourceItem.OnNamingMode(false);
            }

            _sourceItem = null;
        }

        /// <summary>
        /// Needs _sourceItem to be set. Physical-component channels and mixer blocks are looked up
        /// by PhysicalComponentId, and the other types by the node's ID. Types not listed here
        /// change nothing, and _sourceItem is cleared in every case.
        /// </summary>
        public void Rename(string newName)
        {
            var nameObjType = _sourceItem.GetNameObjectType();
            switch (nameObjType)
            {
                case InternalEnumerations.NameObjectType.PhysicalComponent:
                    if (_sourceItem is FlowLazyChannel fvChannel)
                    {
                        var phyComp = _physRoom.GetPhysicalComponent(fvChannel.PhysicalComponentId);
                        _kernel.RenameNameableObject(_physRoom, phyComp, newName, false);
                    }

                    break;

                case InternalEnumerations.NameObjectType.DeviceResource:
                    _kernel.RenameNameableObject(_physRoom, _physRoom.GetDeviceResource(_sourceItem.ID), newName, false);
                    break;

                case InternalEnumerations.NameObjectType.GatingGroup:
                    _kernel.RenameNameableObject(_physRoom, _physRoom.GetGatingGroup(_sourceItem.ID), newName, false);
                    break;

                case InternalEnumerations.NameObjectType.Camera:
                    _kernel.RenameNameableObject(_physRoom, _kernel.GetCamera(_sourceItem.ID), newName, false);
                    break;

                case InternalEnumerations.NameObjectType.MixerBlock:
                    if (_sourceItem is FlowLazyMixerBlock fvMixerBlock)
                    {
                        _physRoom.RenameMixerBlock(fvMixerBlock.PhysicalComponentId, newName);
                    }
                    break;

                // All three group kinds are stored as component groups, so they share one lookup
                // by ID.
                case InternalEnumerations.NameObjectType.ComponentGroup:
                case InternalEnumerations.NameObjectType.RoutingGroup:
                case InternalEnumerations.NameObjectType.ControlGroup:
                    _kernel.RenameNameableObject(_physRoom, _physRoom.GetComponentGroupByID(_sourceItem.ID), newName, false);
                    break;

                case InternalEnumerations.NameObjectType.ColoredBox:
                    _physRoom.RenameColoredBox(_sourceItem.ID, newName);
                    break;
            }

            _sourceItem = null;
        }

        /// <summary>
        /// Seats and physical components refresh every channel on that component, the listed node
        /// types take the new name from the event, and subroom or physical-room renames need no
        /// view change.
        /// </summary>
        internal void ObjectNameChanged(ObjectNameChangedEventArg e)
        {
            switch (e.ObjectType)
            {
                case ENameableObjectType.Seat:
                    //seat naming is handled as physical component naming
                case ENameableObjectType.PhysicalComponent:
                    PhysicalObjectNameChanged(e.ObjectID);
                    break;
                case ENameableObjectType.SubwooferGroup:
                case ENameableObjectType.LogicalComponent:
                case ENameableObjectType.Camera:
                case ENameableObjectType.DeviceResource:
                case ENameableObjectType.GatingGroup:
                case ENameableObjectType.Controller:
                case ENameableObjectType.Joystick:
                    NodeNameChanged(e.ObjectID, e.NewName, e.ObjectType);
                    break;
                case ENameableObjectType.Subroom:
                case ENameableObjectType.PhysicalRoom:
                    break;
            }
        }

        /// <summary>
        /// Each channel takes its name from the logical component with the same ID instead of from
        /// the event, and the channels are iterated from a list snapshot.
        /// </summary>
        private void PhysicalObjectNameChanged(uint physCompId)
        {
            var fvChannels = _compositeNode.GetAllChannelsByPhysCompID(physCompId);

            foreach (FlowLazyNode flowChannel in fvChannels.ToList())
            {
                flowChannel.UpdateName(_physRoom.GetLogicalComponent(flowChannel.ID).Name);

                // If we renamed a Logical Component also rename all copies of this node in Insert Flows
                foreach (FlowLazyNode flowChannelInInsertFlow in _compositeNodeViolation.GetAllNodes(flowChannel.RootFlowID))
                {
                    flowChannelInInsertFlow.UpdateName(_physRoom.GetLogicalComponent(flowChannel.ID).Name);
                }
            }
        }

        /// <summary>
        /// The callback returns every node related to the ID for the flow type converted from the
        /// object type, and each of those nodes is relabelled.
        /// </summary>
        private void NodeNameChanged(uint nodeID, string newName, ENameableObjectType type)
        {
            List<FlowLazyNode> flowChannels = GetAllRelatedNodeIDCallback(nodeID, type.ToFlowType());

            foreach (var channel in flowChannels)
            {
                channel.UpdateName(newName);

                // Cameras assigned to a renamed gating group hold its name for their tooltip, so
                // every camera with a matching AssignedGatingGroupID gets the new name and a
                // refreshed tooltip.
                if (channel is FlowLazyGatingGroup gg)
                {
                    var assignedCameras = _compositeNode.GetAllCameras().Where(c => c.AssignedGatingGroupID == gg.ID).ToList();
                    assignedCameras.ForEach(camera =>
                    {
                        camera.AssignedGatingGroupName = gg.OriginalName;
                        camera.RefreshTooltip();
                    });
                }

            }
        }
    }
}
