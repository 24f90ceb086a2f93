using RmrProtocol_V10;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using MibeVel.Manager;
using MibeVel.Enumerations;
using MibeVel.ChannelView;

using static Common.Utahsystem;
namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// ViewModel of Referent Route
    /// </summary>
    public class FlowReferentRouteVM : FlowAbstractRouteVM
    {
        #region Fields


        private ConnectorType _connectorType;
        private string _outputRefObjName;
        /// <summary>
        /// Copied from the output channel at construction, so it stays readable after the route is
        /// unrouted.
        /// </summary>
        private CLocationID _outputLocationID;
        #endregion
        #region Constructors and Destructors
        /// <summary>
        /// Both channels must be non-null. Their ids are read at once, and the route adds itself to
        /// each channel's referent route collection.
        /// </summary>
        public FlowReferentRouteVM(FlowManager flowManager, List<Point> pointCollection, FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel, string outputRefObjName, ConnectorType connectorType)
            : base(flowManager, pointCollection, FlowTypes.ReferentRoute)
        {
            _outputRefObjName = outputRefObjName;
            _connectorType = connectorType;
            _inputChannel = inputChannel;
            _outputChannel = outputChannel;
            _inputId = _inputChannel.Id;
            _outputId = _outputChannel.Id;
            _outputLocationID = _outputChannel.LocationID;
            // Registration on both ends must be matched by UnRoute, or the channels keep a
            // reference to this route.
            _inputChannel.ReferentRouteCollection.Add(this);
            _outputChannel.ReferentRouteCollection.Add(this);
        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion
        #region Properties

        public ConnectorType VerticalConnectorType
        {
            get { return _connectorType; }
        }

        public CLocationID OutputLocationID { get { return _outputLocationID; } }
        #endregion

        #region Operations

        /// <summary>
        /// Referent routes are drawn as yellow lines two units thick, which sets them apart from
        /// ordinary routes.
        /// </summary>
        protected override void ResetDefaultSetting(FlowLine route)
        {
            route.Stroke = Brushes.Yellow;
            route.StrokeThickness = 2;
        }
        /// <summary>
        /// Removes this route from both channels before clearing the references. After this,
        /// InputChannel must not be used.
        /// </summary>
        internal override void UnRoute()
        {
            _inputChannel.ReferentRouteCollection.Remove(this);
            _outputChannel.ReferentRouteCollection.Remove(this);
            _inputChannel = null;
            _outputChannel = null;
        }

        /// <summary>
        /// Shows the input channel id and the output reference name, for example "12 - Stage Left".
        /// </summary>
        protected override string GetToolTipInfo()
        {
            return InputChannel.Id.ToString() + " - " + _outputRefObjName;
        }

        #endregion
    }
}
