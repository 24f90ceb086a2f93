/*
 * Models the association line between two routing groups. It is built around one
 * channel-to-channel association line that is handed to the container base. The constructor places
 * the line between the groups' association connectors, registers it with both groups and computes
 * whether it is full. Update recomputes that state and then restyles the line. The line is full
 * when every member of both groups shows the association. A full line gets the full dash pattern
 * and any other line gets the not-full pattern; the stroke is always red.
 */
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Resources;
using FlowView.Route.FlowLine.View;
using FlowView.Utilities;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Resources;

namespace FlowView.ChannelViewModel
{
    /// <summary>
    /// Defines a FlowRoute that is the association-route between a group and a group.
    /// </summary>
    public class FlowAssociationLineGroupGroupVM : FlowContainerRoute
    {
        private FlowLazyRoutingGroup _inputGroup;
        private FlowLazyRoutingGroup _outputGroup;

        /// <summary>
        /// Initializes a new instance of the FlowAssociationLineGroupGroupVM.
        /// </summary>
        /// <param name="inputGroup">Defines the input group.</param>
        /// <param name="outputGroup">Defines the output group.</param>
        /// <param name="firstChild">Defines one of the channel pair that are connected with the inputGroup and outputGroup.</param>
        public FlowAssociationLineGroupGroupVM(FlowLazyRoutingGroup inputGroup, FlowLazyRoutingGroup outputGroup, FlowAssociationLineChannelChannelVM firstChild) : base(firstChild, FlowTypes.ExternalAssociationLineGroupGroup)
        {
            _inputGroup = inputGroup;
            _outputGroup = outputGroup;
            // Each group is held twice: typed, for group members such as IsExpanded, Members and
            // MemberIds, and as the base input and output node used for the points, the
            // registration and the ID.
            _inputNode = inputGroup;
            _outputNode = outputGroup;

            var ptsNecessaryFor3Segments = CalculatePointList(_inputNode, _outputNode);
            UpdateDataAndVisual(ptsNecessaryFor3Segments);
            _inputNode.AssociationLineCollection.Add(this);
            _outputNode.AssociationLineCollection.Add(this);
            _flowID = FlowViewID.GenerateFlowID(inputGroup.ID, outputGroup.ID, _flowType);
            _rootFlowID = _flowID;
            // Sets _isFull from the current members before visibility is decided.
            this.UpdateRouteState();
            this.IsVisible = this.CanDisplay;
        }

        #region public property
        public override bool CanDisplay
        {
            get
            {
                // The line is hidden as soon as either group is expanded or either group does not
                // show the association.
                if (!_inputGroup.IsExpanded && !_outputGroup.IsExpanded && this._inputGroup.IsShowBMA360SRAssociation && this._outputGroup.IsShowBMA360SRAssociation)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        protected override void UpdateColor(FlowLineView flowLine)
        {
            UpdateFlowLineColor(flowLine);
        }

        protected override void GenerateDefaultSetting(FlowLineView route)
        {
            route.StrokeThickness = 1;
            UpdateFlowLineColor(route);
            route.Opacity = 1;
        }

        protected override void UpdateRouteState()
        {
            this.UpdateFullState();
        }

        private void UpdateFlowLineColor(FlowLineView route)
        {
            if (route != null)
            {
                if (route != null)
                {
                    // IsContainerRouteFull is kept equal to _isFull, so the exposed state always
                    // matches the dash pattern chosen here.
                    if (!_isFull)
                    {
                        IsContainerRouteFull = false;
                        route.StrokeDashArray = FlowStyle.ROUTE_NOT_FULL_STROKEDASHARRAY;
                    }
                    else
                    {
                        IsContainerRouteFull = true;
                        route.StrokeDashArray = FlowStyle.ROUTE_FULL_STROKEDASHARRAY;
                    }

                    route.Stroke = Brushes.Red;
                }
            }
        }

        /// <summary>
        /// Sets the route to full when every member of both the inputGroup and the outputGroup shows the association.
        /// </summary>
        private void UpdateFullState()
        {
            // Counts the members of each group that show the association and compares the count
            // with MemberIds.Count, not with the Members sequence. Example: 3 member IDs with 2
            // showing gives 2 != 3, so the group is not full. A group with no member IDs gives 0
            // == 0 and counts as full.
            int numSumForInputGroup = 0;
            foreach (FlowLazyNode group in _inputGroup.Members)
            {
                if (group.IsShowBMA360SRAssociation)
                {
                    numSumForInputGroup += 1;
                }
            }
            var isFullForInputGroup = numSumForInputGroup == this._inputGroup.MemberIds.Count;

            int numSumForOutputGroup = 0;
            foreach (FlowLazyNode group in _outputGroup.Members)
            {
                if (group.IsShowBMA360SRAssociation)
                {
                    numSumForOutputGroup += 1;
                }
            }
            var isFullForOutputGroup = numSumForOutputGroup == this._outputGroup.MemberIds.Count;

            // Both groups must be full, so a single partial group makes the whole line not full.
            _isFull = isFullForInputGroup && isFullForOutputGroup;
        }

        public override void Update()
        {
            // The state must be refreshed first because UpdateFlowLineColor reads _isFull to pick
            // the dash pattern. If _visual is not a FlowLineView, the cast yields null and
            // UpdateFlowLineColor does nothing.
            this.UpdateRouteState();
            UpdateFlowLineColor(this._visual as FlowLineView);
            UpdateOpacity(this._visual as FlowLineView);
            RefreshUI("Update");
        }

        protected override void UpdateFlowLineStyle(FlowLineView route)
        {
            this.UpdateFlowLineColor(route);
        }

        public override List<Point> CalculatePointList(FlowLazyNode inputNode, FlowLazyNode outputNode)
        {
            // Only the two end points are returned, one from each node's association connector.
            var ptList = new List<Point>()
            {
                inputNode.GetConnector(ConnectorPosition.BMA360SRAssociation),
                outputNode.GetConnector(ConnectorPosition.BMA360SRAssociation)
            };
            return ptList;
        }
    }
}
