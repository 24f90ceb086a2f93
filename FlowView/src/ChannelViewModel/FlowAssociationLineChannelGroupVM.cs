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
    /// Defines a FlowRoute that is the association-route between a group and a member of the group.
    /// </summary>
    public class FlowAssociationLineChannelGroupVM : FlowContainerRoute
    {
        private FlowLazyChannel _channel;
        private FlowLazyRoutingGroup _group;

        /// <summary>
        /// Initializes a new instance of the FlowAssociationLineChannelGroupVM.
        /// </summary>
        /// <param name="group">Defines the group.</param>
        /// <param name="channel">Defines the channel.</param>
        /// <param name="firstMember">Defines one of teh group member that is connected with the channel.</param>
        /// <param name="isGroupToChannel">Define the direction of the route.(true => group-to-channel)</param>
        public FlowAssociationLineChannelGroupVM(FlowLazyRoutingGroup group, FlowLazyChannel channel, FlowRoute firstMember, bool isGroupToChannel = true) : base(firstMember, FlowTypes.ExternalAssociationLineChannelGroup)
        {
            _channel = channel;
            _group = group;
            // default is group to channel
            IsGroupToChannel = isGroupToChannel;
            // The direction only decides which node is the input and which is the output. The flow
            // ID therefore differs for the two directions.
            if (isGroupToChannel)
            {
                _inputNode = group;
                _outputNode = channel;
            }
            else
            {
                _inputNode = channel;
                _outputNode = group;
            }
            var ptsNecessaryFor3Segments = CalculatePointList(_inputNode, _outputNode);
            UpdateDataAndVisual(ptsNecessaryFor3Segments);
            _inputNode.AssociationLineCollection.Add(this);
            _outputNode.AssociationLineCollection.Add(this);
            _flowID = FlowViewID.GenerateFlowID(this.InputNode.ID, this.OutputNode.ID, _flowType);
            _rootFlowID = _flowID;
            // The full state must be worked out before anything reads it for the dash style. It is
            // also worked out again on each Update.
            this.UpdateRouteState();
            this.IsVisible = this.CanDisplay;
        }

        #region public property
        public override bool CanDisplay
        {
            get
            {
                // The line shows only while the group is collapsed. An expanded group shows its
                // members' own lines instead.
                if (_channel.CanDisplay == true && !_group.IsExpanded && this._channel.IsShowBMA360SRAssociation)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the route is from group to channel, or is from channel to group.
        /// true => from group to channel;
        /// false => from channel to group;
        /// </summary>
        public bool IsGroupToChannel
        {
            get;
        }
        #endregion

        protected override void UpdateRouteState()
        {
            this.UpdateFullState();
        }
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

        private void UpdateFlowLineColor(FlowLineView route)
        {
            if (route != null)
            {
                if (route != null)
                {
                    // When not every member shows the association, the line is dashed.
                    // IsContainerRouteFull mirrors this for the base class.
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
        /// Sets the route to full when every member of the group shows the association.
        /// </summary>
        private void UpdateFullState()
        {
            bool currNewState = true;
            // Stops at the first member that does not show the association. An empty group counts
            // as full.
            foreach (FlowLazyNode route in _group.Members)
            {
                if (!route.IsShowBMA360SRAssociation)
                {
                    currNewState = false;
                    break;
                }
            }
            _isFull = currNewState;
        }

        protected override void UpdateFlowLineStyle(FlowLineView route)
        {
            this.UpdateFlowLineColor(route);
        }

        public override void Update()
        {
            this.UpdateRouteState();
            // Order matters here: the state is refreshed first, then the style and opacity that
            // depend on it.
            UpdateFlowLineColor(this._visual as FlowLineView);
            UpdateOpacity(this._visual as FlowLineView);
            RefreshUI("Update");
        }

        public override List<Point> CalculatePointList(FlowLazyNode inputNode, FlowLazyNode outputNode)
        {
            var ptList = new List<Point>()
            {
                inputNode.GetConnector(ConnectorPosition.BMA360SRAssociation),
                outputNode.GetConnector(ConnectorPosition.BMA360SRAssociation)
            };
            return ptList;
        }
    }
}
