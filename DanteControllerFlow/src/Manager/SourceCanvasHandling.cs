using DanteControllerFlow.Enumerations;
using DanteControllerFlow.ChannelViewModel;
using BelveZa.ObjectModel;
using static Common.Utahsystem;

namespace DanteControllerFlow.Manager
{
    /// <summary>
    /// Holds one observable collection per canvas column or item kind. GetSourceCanvas selects the
    /// collection for a given FlowTypes value.
    /// </summary>
    public class SourceCanvasHandling
    {
        // Constructor of class SourceCanvasHandling
        public SourceCanvasHandling()
        {
            // Every collection is created here, so until Dispose runs, GetSourceCanvas never
            // returns null for a mapped flow type.
            InputColumn = new FlowObservableCollection<IFlowItemVM>();
            OutputColumn = new FlowObservableCollection<IFlowItemVM>();
            InOutColumn = new FlowObservableCollection<IFlowItemVM>();
            GatingGroupColumn = new FlowObservableCollection<IFlowItemVM>();
            InputGroupColumn = new FlowObservableCollection<IFlowItemVM>();
            OutputGroupColumn = new FlowObservableCollection<IFlowItemVM>();
            InOutGroupColumn = new FlowObservableCollection<IFlowItemVM>();
            RouteChannel = new FlowObservableCollection<IFlowItemVM>();
            RouteGroupMember = new FlowObservableCollection<IFlowItemVM>();
            RefRoute = new FlowObservableCollection<IFlowItemVM>();
            RouteGroupGroup = new FlowObservableCollection<IFlowItemVM>();
            RouteGroupChannel = new FlowObservableCollection<IFlowItemVM>();
            AnnotationDetail = new FlowObservableCollection<IFlowItemVM>();
            AnnotationIcon = new FlowObservableCollection<IFlowItemVM>();
        }

        // Properties of class SourceCanvasHandling.
        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property InputColumn
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> InputColumn { get; set; }

        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property OutputColumn
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> OutputColumn { get; set; }

        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property InOutColumn
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> InOutColumn { get; set; }

        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property GatingGroupColumn
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> GatingGroupColumn { get; set; }

        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property InputGroupColumn
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> InputGroupColumn { get; set; }

        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property OutputGroupColumn
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> OutputGroupColumn { get; set; }

        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property InOutGroupColumn
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> InOutGroupColumn { get; set; }

        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property RouteChannel
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> RouteChannel { get; set; }

        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property RouteGroupMember
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> RouteGroupMember { get; set; }

        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property RefRoute
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> RefRoute { get; set; }

        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property RouteGroupGroup
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> RouteGroupGroup { get; set; }

        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property RouteGroupChannel
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> RouteGroupChannel { get; set; }

        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property AnnotationDetail
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> AnnotationDetail { get; set; }

        // This is an instance of SLN.Element of class FlowObservableCollection<IFlowItemVM>.

        /// <summary>
        /// Property AnnotationIcon
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> AnnotationIcon { get; set; }

        #region Methods of class SourceCanvasHandling.

        /// <summary>
        /// This only drops the references and does not clear the collections. Any view still bound
        /// to an old collection keeps it, and after this call every mapped GetSourceCanvas result
        /// is null.
        /// </summary>
        public void Dispose()
        {
            InputColumn = null;
            OutputColumn = null;
            InOutColumn = null;
            GatingGroupColumn = null;
            InputGroupColumn = null;
            OutputGroupColumn = null;
            InOutGroupColumn = null;
            RouteChannel = null;
            RouteGroupMember = null;
            RefRoute = null;
            RouteGroupGroup = null;
            RouteGroupChannel = null;
            AnnotationDetail = null;
            AnnotationIcon = null;
        }

        /// <summary>
        /// The routableType parameter is not read, so the choice depends only on flowType.
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> GetSourceCanvas(FlowTypes flowType, RoutableType routableType)
        {
            switch (flowType)
            {
                case FlowTypes.Input:
                    return InputColumn;
                case FlowTypes.Output:
                    return OutputColumn;
                case FlowTypes.InOut:
                    return InOutColumn;
                case FlowTypes.GatingGroup:
                    return GatingGroupColumn;
                case FlowTypes.InputGroup:
                    return InputGroupColumn;
                case FlowTypes.OutputGroup:
                    return OutputGroupColumn;
                case FlowTypes.InOutGroup:
                    return InOutGroupColumn;
                case FlowTypes.InternalRouteChannel:
                    return RouteChannel;
                // Gating group members and ordinary group members share the RouteGroupMember
                // collection, so anyone counting or searching that collection sees both kinds.
                case FlowTypes.InternalRouteGroupMember:
                case FlowTypes.InternalRouteGatingGroupMember:
                    return RouteGroupMember;
                case FlowTypes.ExternalRouteGroupChannel:
                    return RouteGroupChannel;
                // The enum member spelling must match the declaration in FlowTypes.
                case FlowTypes.ExternelRouteGroupGroup:
                    return RouteGroupGroup;
                case FlowTypes.ReferentRoute:
                    return RefRoute;
                case FlowTypes.AnnotationObject:
                    return AnnotationDetail;
                case FlowTypes.AnnotationCanvas:
                    return AnnotationIcon;
            }

            // An unmapped flow type gets a fresh empty collection on each call that is not stored
            // anywhere, so items added to it are lost and it never appears on the canvas.
            return new FlowObservableCollection<IFlowItemVM>();
        }


        #endregion
    }
}
