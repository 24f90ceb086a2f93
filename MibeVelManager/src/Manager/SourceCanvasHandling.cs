using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;

namespace MibeVel.Manager
{
    /// <summary>
    /// Holds a separate observable collection for each item type on the canvas, chosen by
    /// GetSourceCanvas.
    /// </summary>
    public class SourceCanvasHandling
    {
        public FlowObservableCollection<IFlowItemVM> InputColumn { get; set; }

        public FlowObservableCollection<IFlowItemVM> OutputColumn { get; set; }

        public FlowObservableCollection<IFlowItemVM> InOutColumn { get; set; }

        public FlowObservableCollection<IFlowItemVM> GatingGroupColumn { get; set; }

        public FlowObservableCollection<IFlowItemVM> InputGroupColumn { get; set; }

        public FlowObservableCollection<IFlowItemVM> OutputGroupColumn { get; set; }

        public FlowObservableCollection<IFlowItemVM> InOutGroupColumn { get; set; }

        public FlowObservableCollection<IFlowItemVM> RouteChannel { get; set; }

        public FlowObservableCollection<IFlowItemVM> RouteGroupMember { get; set; }

        public FlowObservableCollection<IFlowItemVM> RefRoute { get; set; }

        public FlowObservableCollection<IFlowItemVM> RouteGroupGroup { get; set; }

        public FlowObservableCollection<IFlowItemVM> RouteGroupChannel { get; set; }

        public FlowObservableCollection<IFlowItemVM> AnnotationDetail { get; set; }

        public FlowObservableCollection<IFlowItemVM> AnnotationIcon { get; set; }

        public SourceCanvasHandling()
        {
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

        /// <summary>
        /// Only drops the references and does not clear the collections, so any holder of an old
        /// collection keeps its items. The getters below return null after this call.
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
        /// routableType is not used; only flowType decides which collection is returned.
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> GetSourceCanvas(FlowTypes flowType, Common.Utahsystem.RoutableType routableType)
        {
            switch (flowType)
            {
                case FlowTypes.Input:
                    {
                        return InputColumn;
                    }
                case FlowTypes.Output:
                    {
                        return OutputColumn;
                    }
                case FlowTypes.InOut:
                    {
                        return InOutColumn;
                    }
                case FlowTypes.GatingGroup:
                    {
                        return GatingGroupColumn;
                    }
                case FlowTypes.InputGroup:
                    {
                        return InputGroupColumn;
                    }
                case FlowTypes.OutputGroup:
                    {
                        return OutputGroupColumn;
                    }
                case FlowTypes.InOutGroup:
                    {
                        return InOutGroupColumn;
                    }
                case FlowTypes.InternalRouteChannel:
                    {
                        return RouteChannel;
                    }
                case FlowTypes.InternalRouteGroupMember:
                    {
                        return RouteGroupMember;
                    }
                case FlowTypes.ExternalRouteGroupChannel:
                    {
                        return RouteGroupChannel;
                    }
                case FlowTypes.ExternelRouteGroupGroup:
                    {
                        return RouteGroupGroup;
                    }
                case FlowTypes.ReferentRoute:
                    {
                        return RefRoute;
                    }
                case FlowTypes.AnnotationObject:
                    {
                        return AnnotationDetail;
                    }
                case FlowTypes.AnnotationCanvas:
                    {
                        return AnnotationIcon;
                    }
                default:
                    {
                        // Types without a collection get a new empty one on each call, so anything
                        // added to it is not kept.
                        return new FlowObservableCollection<IFlowItemVM>();
                    }
            }
        }
    }
}
