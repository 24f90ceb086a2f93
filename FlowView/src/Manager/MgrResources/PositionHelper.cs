/*
 * Stores and looks up the canvas points of flow items in the shared FlowViewData, which keeps one
 * id-keyed dictionary per kind of item. Writes come in through the IFlowItem overloads, are
 * rounded to two decimals and are routed by FlowTypes to the matching dictionary. Reads follow the
 * same routing and fall back to DEFAULT_POSITION when the type is not handled or the id has no
 * entry. Because the dictionaries live in FlowViewData, changes made here are seen by any other
 * code holding that same instance.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using FlowView.InternalEnumerations;
using FlowView.Interfaces;
using Model;
using RmrProtocol_V10;
using FlowView.Extension;

namespace FlowView.Manager.MgrResources
{
    public class PositionHelper
    {
        /// <summary>
        /// Returned by every lookup that finds no stored point, so callers can compare against it
        /// to tell that an item has no saved position.
        /// </summary>
        public static readonly Point DEFAULT_POSITION = new Point(-0.5, -0.5);
        /// <summary>
        /// Holds the position dictionaries and the layout flag; this class keeps no position state
        /// of its own.
        /// </summary>
        FlowViewData _flowViewData;
        public PositionHelper(FlowViewData flowViewData)
        {
            _flowViewData = flowViewData;
        }

        internal void UpdatePosition(IFlowItem item, Point newPosition)
        {
            // Takes the point from the caller rather than from the item, so a position can be
            // saved before the item's bounds are moved.
            this.UpdatePosition(item.ID, item.FlowType, newPosition, item.RoutableType);
        }

        internal void UpdatePosition(IFlowItem item)
        {
            // Saves the item's current top-left body corner.
            this.UpdatePosition(item.ID, item.FlowType, item.BodyBound.TopLeft, item.RoutableType);
        }

        private void UpdatePosition(uint id, Dictionary<uint,Point> sourcePosition, Point newPosition)
        {
            // The indexer adds a new id or overwrites an existing one, so repeated updates for the
            // same id never throw.
            sourcePosition[id] = newPosition;
        }

        private void UpdatePosition(uint id, FlowTypes flowType, Point newPosition, ERoutableType routeType)
        {
            // Rounding happens before any dictionary is touched, so every routed copy of the point
            // holds the same value, e.g. (12.3456, 7.891) becomes (12.35, 7.89).
            newPosition = this.RefinePosition(newPosition);
            switch(flowType)
            {
                case FlowTypes.Input:
                    this.UpdatePosition(id, _flowViewData.FlowPositionInput, newPosition);
                    break;
                case FlowTypes.Output:
                    this.UpdatePosition(id, _flowViewData.FlowPositionOutput, newPosition);
                    break;
                case FlowTypes.InOut:
                    this.UpdatePosition(id, _flowViewData.FlowPositionInOut, newPosition);
                    break;
                // Camera items share the gating-group dictionary, and GetPosition reads them back
                // from that same dictionary.
                case FlowTypes.GatingGroup:
                case FlowTypes.Camera:
                    this.UpdatePosition(id, _flowViewData.FlowPositionGatingGroups, newPosition);
                    break;
                case FlowTypes.InputGroup:
                    this.UpdatePosition(id, _flowViewData.FlowPositionInputGroup, newPosition);
                    break;
                case FlowTypes.OutputGroup:
                    this.UpdatePosition(id, _flowViewData.FlowPositionOutputGroup, newPosition);
                    break;
                case FlowTypes.InOutGroup:
                    this.UpdatePosition(id, _flowViewData.FlowPositionInOutGroup, newPosition);
                    break;
                case FlowTypes.MixerBlock:
                    this.UpdatePosition(id, _flowViewData.FlowPositionMixerBlock, newPosition);
                    break;
                case FlowTypes.RoutingGroup:
                    this.UpdatePosition(id, _flowViewData.FlowPositionRoutingGroup, newPosition);

                    // A routing group is also recorded in the group dictionary that matches its
                    // route type, checked in the order input, output, in-out, so only the first
                    // match is written; if none match, only the routing-group entry is kept.
                    if (routeType.IsMatchedInputFlowType())
                        this.UpdatePosition(id, _flowViewData.FlowPositionInputGroup, newPosition);
                    else if (routeType.IsMatchedOutputFlowType())
                        this.UpdatePosition(id, _flowViewData.FlowPositionOutputGroup, newPosition);
                    else if (routeType.IsMatchedInOutFlowType())
                        this.UpdatePosition(id, _flowViewData.FlowPositionInOutGroup, newPosition);
                    break;
                case FlowTypes.ControlGroup:
                    this.UpdatePosition(id, _flowViewData.FlowPositionControlGroup, newPosition);
                    break;
                case FlowTypes.ColoredBox:
                    this.UpdatePosition(id, _flowViewData.FlowPositionColoredBox, newPosition);
                    // Flow types without a case are dropped without any error, so nothing is
                    // stored for them.
                    break;
            }
        }

        /// <summary>
        /// Math.Round to two digits is applied to each axis on its own.
        /// </summary>
        private Point RefinePosition(Point newPosition)
        {
            var refinedValueX = Math.Round(newPosition.X, 2);
            var refinedValueY = Math.Round(newPosition.Y, 2);
            return new Point(refinedValueX, refinedValueY);
        }

        /// <summary>
        /// Resolves a position from a routable type by mapping it to the single-member Input,
        /// Output or InOut dictionary, not to the group dictionaries; any other type yields
        /// DEFAULT_POSITION.
        /// </summary>
        internal Point GetPosition(uint firstMemID, ERoutableType firstMemType)
        {
            if(firstMemType.IsMatchedInputFlowType())
                return this.GetPosition(firstMemID, FlowTypes.Input);
            else if (firstMemType.IsMatchedOutputFlowType())
                return this.GetPosition(firstMemID, FlowTypes.Output);
            else if (firstMemType.IsMatchedInOutFlowType())
                return this.GetPosition(firstMemID, FlowTypes.InOut);
            else
                return DEFAULT_POSITION;
        }

        /// <summary>
        /// Mirrors the routing in the private update method, so a point written under a flow type
        /// is read back from the same dictionary.
        /// </summary>
        internal Point GetPosition(uint id, FlowTypes flowType)
        {
            switch(flowType)
            {
                case FlowTypes.Input:
                    return this.GetPosition(id, _flowViewData.FlowPositionInput);
                case FlowTypes.Output:
                    return this.GetPosition(id, _flowViewData.FlowPositionOutput);
                case FlowTypes.InOut:
                    return this.GetPosition(id, _flowViewData.FlowPositionInOut);
                case FlowTypes.GatingGroup:
                    return this.GetPosition(id, _flowViewData.FlowPositionGatingGroups);
                case FlowTypes.InputGroup:
                    return this.GetPosition(id, _flowViewData.FlowPositionInputGroup);
                case FlowTypes.OutputGroup:
                    return this.GetPosition(id, _flowViewData.FlowPositionOutputGroup);
                case FlowTypes.InOutGroup:
                    return this.GetPosition(id, _flowViewData.FlowPositionInOutGroup);
                case FlowTypes.MixerBlock:
                    return this.GetPosition(id, _flowViewData.FlowPositionMixerBlock);
                case FlowTypes.RoutingGroup:
                    return this.GetPosition(id, _flowViewData.FlowPositionRoutingGroup);
                case FlowTypes.ControlGroup:
                    return this.GetPosition(id, _flowViewData.FlowPositionControlGroup);
                case FlowTypes.ColoredBox:
                    return this.GetPosition(id, _flowViewData.FlowPositionColoredBox);
                // Reads from the gating-group dictionary because camera positions are written
                // there.
                case FlowTypes.Camera:
                    return this.GetPosition(id, _flowViewData.FlowPositionGatingGroups);
            }
            // Reached for flow types with no case, which never have stored points.
            return DEFAULT_POSITION;
        }

        private Point GetPosition(uint id, Dictionary<uint, Point> sourcePosition)
        {
            // Checking for the key first turns a missing id into DEFAULT_POSITION instead of a
            // KeyNotFoundException.
            if (sourcePosition.ContainsKey(id))
                return sourcePosition[id];
            else
                return DEFAULT_POSITION;
        }

        /// <summary>
        /// Only sets the flag on the shared data; no stored position is changed here.
        /// </summary>
        internal void SetDefautLayout(bool value)
        {
            _flowViewData.IsUsedDefaultTemplate = value;
        }

        internal bool IsDefautLayout()
        {
            return _flowViewData.IsUsedDefaultTemplate;
        }
    }
}
