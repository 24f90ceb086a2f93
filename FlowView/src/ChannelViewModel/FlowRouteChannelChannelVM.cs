/*
 * Models a crosspoint route drawn as a line from an input channel to an output channel. The
 * constructor computes the line's points from the two nodes and registers the route in the input's
 * right-side and the output's left-side route collections. It then derives a flow ID from both
 * node IDs. The crosspoint type, attenuation and mute flag drive the stroke colour, the opacity
 * and the tooltip text. Changing any of them through its setter triggers RefreshUI.
 */
using RmrProtocol_V10;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Route.FlowLine.View;
using FlowView.Utilities;
using System.Collections.Generic;
using System.Windows;

namespace FlowView.ChannelViewModel
{
    public class FlowRouteChannelChannelVM : FlowRoute
    {
        Common.Utahsystem.CrosspointType _crosspointType;
        private ERoutableType _inputRoutableType;
        private ERoutableType _outputRoutableType;
        private string _attenuation;
        private bool _isMute;
        
        public FlowRouteChannelChannelVM(FlowLazyChannel inputChannel, FlowLazyChannel outputChannel, Common.Utahsystem.CrosspointType cpType, ERoutableType inputRoutableType, ERoutableType outputRoutableType, uint crosspointID, string attenuation, bool isMute)
            : base(FlowTypes.InternalRouteChannel)
        {
            this._inputNode = inputChannel;
            this._outputNode = outputChannel;

            // Both end nodes must already be assigned, because the points are computed from them.
            List<Point> pointList = CalculatePointList(this._inputNode, this._outputNode);
            UpdateDataAndVisual(pointList);

            // These sides match GetConnector, which takes the input's right connector and the
            // output's left connector.
            this._inputNode.RightRouteCollection.Add(this);
            this._outputNode.LeftRouteCollection.Add(this);
            _crosspointType = cpType;
            _inputRoutableType = inputRoutableType;
            _outputRoutableType = outputRoutableType;
            _attenuation = attenuation;
            _isMute = isMute;

            // The caller's crosspoint ID becomes _id. The flow ID comes from the two node IDs plus
            // the flow type, and the root flow ID is set to that same value.
            _id = crosspointID;
            _flowID = FlowViewID.GenerateFlowID(_inputNode.ID, _outputNode.ID, base._flowType);
            _rootFlowID = _flowID;
            // Initial visibility comes from CanDisplay, read only after every field is set.
            IsVisible = CanDisplay;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public Common.Utahsystem.CrosspointType CrosspointType
        {
            get
            {
                return _crosspointType;
            }
			// This setter and the Attenuation and IsMute setters call RefreshUI only on a real
			// change, so assigning the current value does nothing.
			set
			{
				if (_crosspointType != value) { _crosspointType = value; RefreshUI(); }
			}
		}

        public ERoutableType InputRoutableType { get { return _inputRoutableType; } }
        public ERoutableType OutputRoutableType { get { return _outputRoutableType; } }

        public string Attenuation
        {
            get
            {
                return _attenuation;
            }
            set
            {
                // String inequality compares content, so an equal but separate string does not
                // trigger a refresh.
                if (_attenuation != value) { _attenuation = value; RefreshUI(); }
            }
        }

        public bool IsMute
        {
            get
            {
                return _isMute;
            }
            set
            {
                if (_isMute != value) { _isMute = value; RefreshUI(); }
            }
        }

        /// <summary>
        /// Thickness is always 1 and colour follows the crosspoint type. A muted route is drawn at
        /// 0.3 opacity and an unmuted one at 1.
        /// </summary>
        protected override void GenerateDefaultSetting(FlowLineView route)
        {
            route.StrokeThickness = 1;
            UpdateFlowLineColor(route);
            route.Opacity = (_isMute) ? 0.3 : 1;
        }

        /// <summary>
        /// A null line is ignored. Any crosspoint type other than the four listed leaves the
        /// current stroke untouched.
        /// </summary>
        private void UpdateFlowLineColor(FlowLineView route)
        {
            if (route != null)
            {
                switch (CrosspointType)
                {
                    case Common.Utahsystem.CrosspointType.Crosspoint:
                        {
                            route.Stroke = FlowView.Resources.FlowStyle.CROSSPOINT;
                            break;
                        }
                    case Common.Utahsystem.CrosspointType.Gated:
                        {
                            route.Stroke = FlowView.Resources.FlowStyle.GATED;
                            break;
                        }
                    case Common.Utahsystem.CrosspointType.NonGated:
                        {
                            route.Stroke = FlowView.Resources.FlowStyle.NONGATED;
                            break;
                        }
                    case Common.Utahsystem.CrosspointType.PreAEC:
                        {
                            route.Stroke = FlowView.Resources.FlowStyle.PREAEC;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
        }

        internal override void UnRoute()
        {
            base.UnRoute();
        }

        /// <summary>
        /// The tooltip argument is ignored. The result is the enum name and attenuation, e.g. Gated
        /// with Attenuation "-6" gives "Gated : -6".
        /// </summary>
        public override string GenerateTooltipInfo(string tooltip = "")
        {
            return string.Format("{0} : {1}", CrosspointType, Attenuation);
        }

        /// <summary>
        /// Right asks the input node for its right connector, and Left asks the output node for its
        /// left connector. A missing node or any other position yields the point (0,0).
        /// </summary>
        public override Point GetConnector(ConnectorPosition pos)
        {
            Point result;
            switch (pos)
            {
                case ConnectorPosition.Right:
                    result = this._inputNode != null ? this._inputNode.GetConnector(pos) : new Point();
                    break;
                case ConnectorPosition.Left:
                    result = this._outputNode != null ? this._outputNode.GetConnector(pos) : new Point();
                    break;
                default:
                    result = new Point();
                    break;
            }
            return result;
        }

        #region ISwitchRoute
        /// <summary>
        /// These getters read the backing fields directly and return the same values as the public
        /// properties.
        /// </summary>
        public override Common.Utahsystem.CrosspointType GetCrosspointType()
        {
            return this._crosspointType;
        }

        public override string GetAttenuation()
        {
            return this._attenuation;
        }

        public override bool GetIsMute()
        {
            return this._isMute;
        }
        #endregion

        #region UI Refresh Events
        /// <summary>
        /// Only the colour is reapplied here; thickness and mute opacity are set in
        /// GenerateDefaultSetting.
        /// </summary>
        protected override void UpdateColor(FlowLineView flowLine)
        {
            UpdateFlowLineColor(flowLine);
        }
        #endregion
    }
}
