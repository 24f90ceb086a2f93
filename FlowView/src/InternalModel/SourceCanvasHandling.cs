/*
 * Keeps the canvas items in separate collections by flow type and picks the collection for each
 * added or removed item from its FlowType. Adding an item that is not already present also gives
 * it a depth through ZIndexManager. Removing it tells ZIndexManager only if the item was really in
 * its collection. The collections are assigned from outside through the properties: the
 * constructor leaves them null and Dispose sets them back to null, so adding or removing a mapped
 * type before assignment or after Dispose meets a null collection.
 */
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.Manager.FVEffect;
using System.Collections.Generic;

namespace FlowView.InternalModel
{
    public class SourceCanvasHandling
    {
        #region Properties 
        public FlowObservableCollection<IFlowItem> InputColumn { get; set; }
        public FlowObservableCollection<IFlowItem> OutputColumn { get; set; }
        public FlowObservableCollection<IFlowItem> InOutColumn { get; set; }
        public FlowObservableCollection<IFlowItem> GatingGroupColumn { get; set; }
        public FlowObservableCollection<IFlowItem> GroupColumn { get; set; }

        public FlowObservableCollection<IFlowItem> RouteChannelChannel { get; set; }
        public FlowObservableCollection<IFlowItem> AnnotationDetail { get; set; }
        public FlowObservableCollection<IFlowItem> AnnotationIcon { get; set; }

        public FlowObservableCollection<IFlowItem> MixerBlockColumn { get; set; }
        public FlowObservableCollection<IFlowItem> RouteMembership { get; set; }                          // contain route member & route membership line

        public FlowObservableCollection<IFlowItem> RouteFromGroupColumn { get; set; }
        public FlowObservableCollection<IFlowItem> ColoredBoxColumn { get; set; }
        public FlowObservableCollection<IFlowItem> CameraColumn { get; set; }
        #endregion
        #region Constructor
        public SourceCanvasHandling()
        {

        }
        #endregion
        #region Functions
        /// <summary>
        /// Releases only the references; items in the collections are neither removed nor disposed,
        /// and ZIndexManager is not told.
        /// </summary>
        public void Dispose()
        {
            InputColumn = null;
            OutputColumn = null;
            InOutColumn = null;
            GatingGroupColumn = null;
            CameraColumn = null;
            RouteChannelChannel = null;
            AnnotationDetail = null;
            AnnotationIcon = null;
            MixerBlockColumn = null;
            RouteMembership = null;
            GroupColumn = null;
            RouteFromGroupColumn = null;
            ColoredBoxColumn = null;
        }
        /// <summary>
        /// Several types share one collection: internal route channels with association lines,
        /// routing groups with control groups, and the five external group types together.
        /// </summary>
        private FlowObservableCollection<IFlowItem> GetSourceCanvas(FlowTypes flowType)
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
                case FlowTypes.InternalRouteChannel:
                case FlowTypes.AssociationLine:
                    {
                        return RouteChannelChannel;
                    }

                case FlowTypes.MixerBlock:
                    {
                        return MixerBlockColumn;
                    }
                case FlowTypes.MixerBlockMemberLine:
                    {
                        return RouteMembership;
                    }
                case FlowTypes.RoutingGroup:
                case FlowTypes.ControlGroup:
                    {
                        return GroupColumn;
                    }
                case FlowTypes.ExternalRouteGroupGroup:
                case FlowTypes.ExternalRouteGroupChannel:
                case FlowTypes.ExternalRouteGroupMixerBlock:
                case FlowTypes.ExternalAssociationLineGroupGroup:
                case FlowTypes.ExternalAssociationLineChannelGroup:
                    {
                        return RouteFromGroupColumn;
                    }
                case FlowTypes.ColoredBox:
                    {
                        return ColoredBoxColumn;
                    }
                case FlowTypes.Camera:
                    {
                        return CameraColumn;
                    }

                // Unmapped types get a fresh collection that nothing keeps, so RemoveItem finds
                // nothing to remove for them.
                default:
                    {
                        return new FlowObservableCollection<IFlowItem>();
                    }
            }
        }

        public void RemoveItem(IFlowItem item)
        {
            var sourceCanvas = GetSourceCanvas(item.FlowType);

            // ZIndexManager is updated only when the item was actually present, so removing the
            // same item twice touches it once.
            if (sourceCanvas.Remove(item))
            {
                ZIndexManager.I.Remove(item);
            }
        }

        public void AddToCanvas(IFlowItem item)
        {
            FlowObservableCollection<IFlowItem> sourceCanvas = GetSourceCanvas(item.FlowType);

            // The Contains guard keeps duplicates out and stops a second depth assignment for the
            // same item.
            if (sourceCanvas.Contains(item) == false)
            {
                sourceCanvas.Add(item);
                InitDepth(item);
            }
        }

        /// <summary>
        /// Nodes and routes get their depth from ZIndexManager by kind; any other item is left
        /// without one.
        /// </summary>
        private static void InitDepth(IFlowItem item)
        {
            if (item is FlowLazyNode node)
            {
                ZIndexManager.I.SetNodeIndex(node);
            }
            else if (item is FlowRoute route)
            {
                ZIndexManager.I.SetRouteIndex(route);
            }
        }

        /// <summary>
        /// Only assigns depths; the items are not added to any collection here.
        /// </summary>
        public void InitCanvasColumn(IEnumerable<IFlowItem> items)
        {
            foreach (IFlowItem item in items)
            {
                InitDepth(item);
            }
        }
        #endregion
    }
}
