using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using BelveZa.Enumerations;
using BelveZa.ChannelView;
using BelveZa.Resource;
using BelveZa.Manager;
using static Common.Utahsystem;
namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// View model for one route line between an input channel and an output channel, carrying
    /// crosspoint type, routable types, attenuation and mute state that drive its colour, opacity
    /// and tooltip.
    /// </summary>
    public class FlowRouteVM : FlowAbstractRouteVM, IFlowDisable
    {
        #region Private Members
        private CrosspointType _crosspointType;

        private RoutableType _inputRoutableType;
        private RoutableType _outputRoutableType;

        private String _attenuation;
        private bool _isMute = false;

        private List<FlowRouteGroupChannelExVM> _routeGroupChannelParents = new List<FlowRouteGroupChannelExVM>();
        private List<FlowRouteGroupGroupExVM> _routeGroupGroupParents = new List<FlowRouteGroupGroupExVM>();
        #endregion

        #region Constructors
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
            // Both channels are required; the route registers itself as the right-side route of
            // the input and the left-side route of the output, so each end can find it.
            _inputChannel = inputChannel;
            _outputChannel = outputChannel;

            _inputChannel.RightRouteCollection.Add(this);
            _outputChannel.LeftRouteCollection.Add(this);

            _inputId = _inputChannel.Id;
            _outputId = _outputChannel.Id;

            _crosspointType = cpType;

            _inputRoutableType = inputRoutableType;
            _outputRoutableType = outputRoutableType;

            _attenuation = attenuation;
            _isMute = isMute;
        }


        #endregion Constructors

        // This code added to correctly implement the disposable pattern.
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


        #region Public Properties

        /// <summary>
        /// Changing the crosspoint type refreshes the tooltip, and also recolours the line unless
        /// it is selected or highlighted, so a selection or highlight style is not overwritten.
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

        /// <summary>
        /// Stored as text; only a change in the string itself refreshes the tooltip and colour.
        /// </summary>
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

        public bool IsMute
        {
            get { return _isMute; }
            set
            {
                if (_isMute != value)
                {
                    _isMute = value;
                    // The visual is cast without a null check, so a non-null visual is taken to be
                    // a FlowLine here.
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
        /// Group routes that contain this route as a child; UnRoute detaches the route from each of
        /// them.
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
        /// The route's own values, as the route finder and the dimming read them.
        /// </summary>
        public override CrosspointType GetCrosspointType()
        {
            return CrosspointType;
        }

        public override string GetAttenuation()
        {
            return Attenuation;
        }

        public override bool GetIsMute()
        {
            return IsMute;
        }

        /// <summary>
        /// Starts from a black stroke of thickness 2 so any crosspoint type not listed below still
        /// draws; mute only changes opacity, never colour.
        /// </summary>
        protected override void ResetDefaultSetting(BelveZa.ChannelView.FlowLine route)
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
        /// After the base unroute, the route is removed from every parent group route and each
        /// parent recomputes its properties from its remaining children.
        /// </summary>
        internal override void UnRoute()
        {
            base.UnRoute();

            // Cut with the parent.
            foreach (FlowRouteGroupGroupExVM grg in RouteGroupGroupParents)
            {
                grg.ChildrenRoutes.Remove(this);
                grg.UpdateRouteGroupAllProperties();
            }

            foreach (FlowRouteGroupChannelExVM grc in RouteGroupChannelParents)
            {
                grc.ChildrenRoutes.Remove(this);
                grc.UpdateRouteGroupAllProperties();
            }
        }

        /// <summary>
        /// Shows the crosspoint type, the attenuation and the mute state, in the order the group
        /// routes show them.
        /// </summary>
        protected override string GetToolTipInfo()
        {
            return _crosspointType.ToString() + " : " + _attenuation + " : " + (_isMute ? "Muted" : "Unmuted");
        }
        #endregion Methods
    }
}
