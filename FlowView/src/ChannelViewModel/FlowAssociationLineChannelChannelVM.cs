/*
 * Models the association line drawn between two channels. The constructor uses each channel's
 * association connector as an end point, adds the line to both channels' AssociationLineCollection
 * and builds its flow ID from the two channel IDs. The line is shown only when both channels can
 * display and both show the association. It is drawn red at thickness 1 and opacity 1.
 */
using static Common.Utahsystem;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Route.FlowLine.View;
using FlowView.Utilities;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace FlowView.ChannelViewModel
{
    public class FlowAssociationLineChannelChannelVM : FlowRoute
    {
        CrosspointType _crosspointType;
        public FlowAssociationLineChannelChannelVM(FlowLazyChannel inputChannel, FlowLazyChannel outputChannel) : base(FlowTypes.AssociationLine)
        {
            // The nodes are assigned first because CalculatePointList, the collection registration
            // and the flow ID all read them.
            _inputNode = inputChannel;
            _outputNode = outputChannel;
            var ptsNecessaryFor3Segments = CalculatePointList(_inputNode, _outputNode);
            UpdateDataAndVisual(ptsNecessaryFor3Segments);
            _inputNode.AssociationLineCollection.Add(this);
            _outputNode.AssociationLineCollection.Add(this);
            _flowID = FlowViewID.GenerateFlowID(_inputNode.ID, _outputNode.ID, _flowType);
            // The line is its own root, so the root ID and the flow ID are the same value.
            _rootFlowID = _flowID;
            // This is set last, after both nodes are attached, because CanDisplay reads their
            // state.
            IsVisible = this.CanDisplay;

        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        public override bool CanDisplay
        {
            get
            {
                if (this._inputNode.CanDisplay && this._outputNode.CanDisplay && this._inputNode.IsShowBMA360SRAssociation && this._outputNode.IsShowBMA360SRAssociation)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public CrosspointType CrosspointType
        {
            get
            {
                return _crosspointType;
            }
            set
            {
                // RefreshUI runs only when the value actually changes, so assigning the current
                // value again raises no refresh.
                if (_crosspointType != value)
                {
                    _crosspointType = value;
                    RefreshUI("CrosspointType");
                }
            }
        }
        public override List<Point> CalculatePointList(FlowLazyNode inputNode, FlowLazyNode outputNode)
        {
            // There are exactly two points: the input node's association connector first, then the
            // output node's.
            var ptList = new List<Point>()
            {
                inputNode.GetConnector(ConnectorPosition.BMA360SRAssociation),
                outputNode.GetConnector(ConnectorPosition.BMA360SRAssociation)
            };
            return ptList;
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
                var crosspointType = this.CrosspointType;
                route.Stroke = Brushes.Red;
            }
        }

        internal override void UnRoute()
        {
            base.UnRoute();
        }

        public override string GenerateTooltipInfo(string tooltip = "")
        {
            return "";
        }

        public override Point GetConnector(ConnectorPosition pos)
        {
            // For the association position the input node's connector is used, and the output
            // node's only when the input is null. Any other position, or both nodes null, gives
            // the default Point (0,0).
            if (pos == ConnectorPosition.BMA360SRAssociation)
            {
                if (_inputNode != null)
                    return _inputNode.GetConnector(pos);
                if (_outputNode != null)
                    return _outputNode.GetConnector(pos);
            }
            else
                return new Point();
            return new Point();
        }

        public override CrosspointType GetCrosspointType()
        {
            return _crosspointType;
        }

        public override string GetAttenuation()
        {
            return "";
        }

        public override bool GetIsMute()
        {

            return false;
        }

        protected override void UpdateColor(FlowLineView flowLine)
        {
            UpdateFlowLineColor(flowLine);
        }
    }
}
