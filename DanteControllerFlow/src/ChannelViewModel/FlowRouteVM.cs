/*
 * Models one drawn route line from an input channel to an output channel on the flow canvas, with
 * its crosspoint type, routable types, attenuation text and mute flag. Each constructor links the
 * route into the input channel's right-hand route list and the output channel's left-hand list.
 * When asked to, it also sends the routing request through DanteHelper and marks the route as
 * waiting for the routing to resolve. The crosspoint, attenuation and mute setters rebuild the
 * tooltip and restyle the line. UnRoute detaches the route from every route group that lists it as
 * a child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.ChannelView;
using DanteControllerFlow.Resource;
using DanteControllerFlow.Manager;
using DanteController.Business.Wrapper;
using ZoomAndPan;
using static Common.Utahsystem;
using DanteController.Common.Utilities;
namespace DanteControllerFlow.ChannelViewModel
{
    public class FlowRouteVM : FlowAbstractRouteVM, IFlowDisable
    {
        #region Private Members
        /// <summary>
        /// Picks the stroke brush in ResetDefaultSetting; a change through the property restyles
        /// the line.
        /// </summary>
        private CrosspointType _crosspointType;

        private RoutableType _inputRoutableType;
        private RoutableType _outputRoutableType;

        /// <summary>
        /// Kept as text, not a number; the second constructor fills it from a decimal formatted
        /// with the current culture.
        /// </summary>
        private String _attenuation;
        private bool _isMute = false;

        /// <summary>
        /// Route groups that hold this route among their ChildrenRoutes; UnRoute walks both lists
        /// so each group can drop the route and recompute its state.
        /// </summary>
        private List<FlowRouteGroupChannelExVM> _routeGroupChannelParents = new List<FlowRouteGroupChannelExVM>();
        private List<FlowRouteGroupGroupExVM> _routeGroupGroupParents = new List<FlowRouteGroupGroupExVM>();
        #endregion

        #region Constructors
        /// <summary>
        /// Takes every route attribute from the caller. The subscribe decision comes from the
        /// manager's HaveToSendSubscribeCommand rather than a parameter.
        /// </summary>
        public FlowRouteVM(FlowManager flowManager,
                            List<Point> pointCollection,
                            FlowLazyChannelVM inputChannel,
                            FlowLazyChannelVM outputChannel,
                            CrosspointType cpType,
                            RoutableType inputRoutableType,
                            RoutableType outputRoutableType,
                            String attenuation,
                            bool isMute)
            : base(flowManager, pointCollection, FlowTypes.InternalRouteChannel)
        {
            _inputChannel = inputChannel;
            _outputChannel = outputChannel;

            // The route enters both channels' collections before anything else is set, so each end
            // channel can reach it.
            _inputChannel.RightRouteCollection.Add(this);
            _outputChannel.LeftRouteCollection.Add(this);

            _inputId = _inputChannel.Id;
            _outputId = _outputChannel.Id;

            _crosspointType = cpType;

            _inputRoutableType = inputRoutableType;
            _outputRoutableType = outputRoutableType;

            _attenuation = attenuation;
            _isMute = isMute;
            // AddRout gets the input's device name and ChannelId and the output's device name and
            // tree display name. IsWaitForRoutingResolved is set only when the request is actually
            // sent.
            if (flowManager.HaveToSendSubscribeCommand)
            {
                DanteHelper.Instance.AddRout(
                    _inputChannel.TreeModel.DeviceName,
                    _inputChannel.TreeModel.ChannelId,
                    _outputChannel.TreeModel.DeviceName,
                    _outputChannel.TreeModel.NameShowOnTree
                );
                IsWaitForRoutingResolved = true;
            }
        }


        /// <summary>
        /// Builds a new route with defaults: Gated crosspoint, routable types copied from the two
        /// channels, unmuted. The caller decides whether to send the routing request.
        /// </summary>
        public FlowRouteVM(FlowManager flowManager,
                            List<Point> pointCollection,
                            FlowLazyChannelVM inputChannel,
                            FlowLazyChannelVM outputChannel,
                            bool haveToSendSubcribeCommand)
            : base(flowManager, pointCollection, FlowTypes.InternalRouteChannel)
        {
            _inputChannel = inputChannel;
            _outputChannel = outputChannel;

            _inputChannel.RightRouteCollection.Add(this);
            _outputChannel.LeftRouteCollection.Add(this);

            _inputId = _inputChannel.Id;
            _outputId = _outputChannel.Id;

            _crosspointType = CrosspointType.Gated;

            _inputRoutableType = inputChannel.RoutableType;
            _outputRoutableType = outputChannel.RoutableType;

            // decimal.ToString uses the current culture, so the decimal separator follows the
            // user's locale.
            _attenuation = (-21.000m).ToString();
            _isMute = false;
            if (haveToSendSubcribeCommand)
            {
                DanteHelper.Instance.AddRout(
                    _inputChannel.TreeModel.DeviceName,
                    _inputChannel.TreeModel.ChannelId,
                    _outputChannel.TreeModel.DeviceName,
                    _outputChannel.TreeModel.NameShowOnTree
                );
                IsWaitForRoutingResolved = true;
            }
        }
        #endregion Constructors

        // This code added to correctly implement the disposable pattern.
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


        #region Public Properties

        /// <summary>
        /// Each of the three setters below does work only when the value actually changes.
        /// </summary>
        public CrosspointType CrosspointType
        {
            get { return this._crosspointType; }
            set
            {
                if (this._crosspointType != value)
                {

                    this._crosspointType = value;
                    var temp = this._visual as FlowLine;
                    if (temp != null)
                    {
                        temp.ToolTip = this.GetToolTipInfo();
                        // A selected or highlighted line keeps its current styling; it takes the
                        // crosspoint colour the next time ResetDefaultSetting runs.
                        if (!_isSelected && !_isHighlighted)
                        {
                            this.ResetDefaultSetting(this._visual as FlowLine);
                        }
                    }
                }
            }
        }

        public RoutableType InputRoutableType
        {
            get { return this._inputRoutableType; }
        }

        public RoutableType OutputRoutableType
        {
            get { return this._outputRoutableType; }
        }

        public String Attenuation
        {
            get { return _attenuation; }
            set
            {
                if (_attenuation != value)
                {
                    _attenuation = value;
                    var temp = this._visual as FlowLine;
                    if (temp != null)
                    {
                        temp.ToolTip = this.GetToolTipInfo();
                        if (!_isSelected && !_isHighlighted)
                        {
                            this.ResetDefaultSetting(this._visual as FlowLine);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like CrosspointType, but a change here decides the line's opacity in
        /// ResetDefaultSetting.
        /// </summary>
        public bool IsMute
        {
            get { return _isMute; }
            set
            {
                if (_isMute != value)
                {
                    _isMute = value;
                    if (_visual != null)
                    {
                        var temp = this._visual as FlowLine;
                        temp.ToolTip = this.GetToolTipInfo();
                        if (!_isSelected && !_isHighlighted)
                        {
                            this.ResetDefaultSetting(this._visual as FlowLine);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the live list, so callers add or remove group membership directly on it.
        /// </summary>
        public List<FlowRouteGroupChannelExVM> RouteGroupChannelParents
        {
            get { return _routeGroupChannelParents; }
        }

        internal List<FlowRouteGroupGroupExVM> RouteGroupGroupParents
        {
            get { return _routeGroupGroupParents; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Starts from black at thickness 2, then sets the stroke from the crosspoint type. A
        /// crosspoint type with no case below stays black.
        /// </summary>
        protected override void ResetDefaultSetting(DanteControllerFlow.ChannelView.FlowLine route)
        {
            route.Stroke = Brushes.Black;
            route.StrokeThickness = 2;

            switch (CrosspointType)
            {
                case CrosspointType.Gated:
                    route.Stroke = FlowStyle.GATED;
                    break;


                case CrosspointType.NonGated:
                    route.Stroke = FlowStyle.NONGATED;
                    break;

                case CrosspointType.PreAEC:
                    route.Stroke = FlowStyle.PREAEC;
                    break;


                case CrosspointType.Crosspoint:
                    route.Stroke = FlowStyle.CROSSPOINT;
                    break;
            }

            // Mute dims the line through opacity and leaves its colour unchanged, so a muted Gated
            // route still reads as Gated.
            if (_isMute)
            {
                route.Opacity = FlowStyle.MUTED_ROUTE_OPACITY;
            }
            else
            {
                route.Opacity = FlowStyle.DEFAULT_ROUTE_OPACITY;
            }
        }

        /// <summary>
        /// Runs the base unroute first, then removes this route from each parent group's children.
        /// </summary>
        internal override void UnRoute()
        {
            base.UnRoute();

            // Cut with the parent.
            foreach (FlowRouteGroupGroupExVM grg in RouteGroupGroupParents)
            {
                grg.ChildrenRoutes.Remove(this);
                // Recomputes the group's aggregate properties right after removal, so the group
                // reflects the child set that is left.
                grg.UpdateRouteGroupAllProperties();
            }

            foreach (FlowRouteGroupChannelExVM grc in RouteGroupChannelParents)
            {
                grc.ChildrenRoutes.Remove(this);
                grc.UpdateRouteGroupAllProperties();
            }
        }

        /// <summary>
        /// Looks up both end devices in the storage repository by device name. It then builds the
        /// text as connected-to text, a status line and at most one lock notice.
        /// </summary>
        protected override string GetToolTipInfo()
        {
            try
            {
                var deviceIn =
                    DanteController.Storage.Repository.Storage[this._inputChannel.TreeModel.DeviceName];
                var deviceOut =
                    DanteController.Storage.Repository.Storage[this._outputChannel.TreeModel.DeviceName];

                // Finds the receiver on the input channel's device whose ChannelNumber matches the
                // input's ChannelId. FirstOrDefault gives null when none matches.
                var objChannel =
                    deviceIn.Receivers.FirstOrDefault(
                        r => r.ChannelNumber == _inputChannel.TreeModel.ChannelId);

                var connectionStatus =
                    Help.GetUIString(objChannel.ConnectedStatusString);

                // A multicast input overrides the receiver's own status string with the multicast
                // status text.
                if (objChannel.FlowType == DanteController.Model.Enumeration.FlowTypeEnum.MULTICAST_INPUT)
                {
                    connectionStatus =
                        DanteController.Common.Utilities.Help.GetUIString("CONNECTED_MULTICAST");
                }

                var tooltip = objChannel.ConnectedToString
                              + String.Format(
                                  "\n{0}: ",
                                  DanteController.Common.Utilities.Help.GetUIString("STATUS"))
                              + connectionStatus;
                // Only one lock line is added: a locked input device wins, and the output device's
                // lock is checked only when the input is unlocked.
                if (deviceIn.DeviceInfo.DeviceLock == DanteController.Model.Enumeration.LockStateEnum.LOCKED)
                {
                    tooltip += String.Format(
                        "\n{0}",
                        DanteController.Common.Utilities.Help.GetUIString("CANNOT_CHANGE_LOCKED_RECEIVER"));
                }
                else if (deviceOut.DeviceInfo.DeviceLock == DanteController.Model.Enumeration.LockStateEnum.LOCKED)
                {
                    tooltip += String.Format(
                        "\n{0}",
                        DanteController.Common.Utilities.Help.GetUIString("WARNING_LOCKED_TRANSMITTER"));
                }
                return tooltip;
            }
            catch (Exception)
            {
                // Any failure, such as a device name missing from storage or no matching receiver,
                // yields an empty tooltip instead of an exception.
                return "";
            }
        }
        #endregion Methods
    }
}
