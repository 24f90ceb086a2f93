/*
 * Creates and deletes reference connector tags on output channels, both in the main flow
 * (_compositeNode) and in each insert-flow copy (_compositeNodeViolation), and opens a dialog that
 * lists a channel's output references. Creation generates one tag name that is unique across both
 * containers, builds a connector per channel through ResourcesHelper and attaches it. If the
 * channel is a routing-group member, its owning group is also notified. Deletion removes linked
 * routes through DeleteRoutesCallback first, then detaches each tag from its channel and removes
 * it from the containers. DeleteRoutesCallback must be assigned before any deletion.
 */
using Common.Enumerations;
using FlowView.Container;
using FlowView.Extension;
using FlowView.Interfaces;
using FlowView.InternalModel;
using FlowView.Manager.MgrResources;
using Model;
using Model.Interfaces;
using ModelDialogs.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace FlowView.Manager.OutputReference
{
    internal class OutputRefManager : IDisposable
    {
        private readonly Kernel _kernel;
        private PhysicalRoom _room;
        private CompositeNode _compositeNode;
        private CompositeNodeViolation _compositeNodeViolation;
        private CompositeRoute _compositeRoute;
        private ResourcesHelper _resourceHelper;
        private readonly IKernelManager _KernelMgr;


        /// <summary>
        /// Receives the routes to delete and a flag: true for MicRef routes, false for routes
        /// linked to an output reference tag.
        /// </summary>
        public Action<IEnumerable<IFlowItem>, bool> DeleteRoutesCallback;
        

        public OutputRefManager(IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physicalRoom, CompositeNode compositeNode, CompositeNodeViolation compositeNodeViolation, CompositeRoute compositeRoute, ResourcesHelper resourcesHelper)
        {
            _KernelMgr = kernelMgr;

            _kernel = kernel;
            _room = physicalRoom;
            _compositeNode = compositeNode;
            _compositeNodeViolation = compositeNodeViolation;
            _compositeRoute = compositeRoute;
            _resourceHelper = resourcesHelper;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The same generated connector name is used for the main-flow connector and every
        /// insert-flow copy.
        /// </summary>
        public void CreateOutputRefConnector(OutputRef outputRef, EActiveProduct activeProduct)
        {
            var lable = "Device Name";
            // Names from main and insert flows are combined, so the generated tag name does not
            // repeat any existing tag in either container.
            var violationTags = _compositeNodeViolation.GetAllTags().ToList();
            var allExistedFlowItems = _compositeNode.GetAllTags().ToList();
            allExistedFlowItems.AddRange(violationTags);
            var connectorName = TagNameHelper.GenerateTagName(outputRef.OutputRefType,
                                                              allExistedFlowItems.Select(t => t.TagName));
            //Nomal Node creation
            if (_compositeNode.GetNode(outputRef.OutputLogicalCompID, InternalEnumerations.FlowTypes.Output) is FlowLazyChannel targetChexnnel)
            {
                var lazyConnector = _resourceHelper.CreateLazyResource(outputRef, connectorName, lable, targetChexnnel, activeProduct);
                // The connector enters the container only when the channel accepts it, that is,
                // when AddReferenceConnector returns true.
                if (targetChexnnel.AddReferenceConnector(lazyConnector))
                {
                    _compositeNode.AddToSource(lazyConnector);
                }

                // Routing-group members report the change to their owning group so it can react to
                // changed child references.
                if (targetChexnnel is FlowLazyRoutingGroupMemberChannel channel)
                {
                    (channel.Owner as FlowLazyRoutingGroup).ChildrenReferenceChange();
                }
            }
            //Insert flow creation 
            foreach (FlowLazyChannel targetChexnnelInInsertFlow in _compositeNodeViolation.GetAllChannels(outputRef.OutputLogicalCompID))
            {
                var lazyConnector = _resourceHelper.CreateLazyResource(outputRef, connectorName, lable, 
                                                                       targetChexnnelInInsertFlow, activeProduct);

                lazyConnector.ChangeFlowIDViolate(_compositeNodeViolation.GetNextCopyIndexOfNode(targetChexnnelInInsertFlow));

                if (targetChexnnelInInsertFlow.AddReferenceConnector(lazyConnector))
                {
                    _compositeNodeViolation.AddToSource(lazyConnector);
                }

                if (targetChexnnelInInsertFlow is FlowLazyRoutingGroupMemberChannel channel)
                {
                    (channel.Owner as FlowLazyRoutingGroup).ChildrenReferenceChange();
                }
            }
        }

        /// <summary>
        /// Mic-reference channels drop their MicRef and its routes, output-reference channels drop
        /// all standard and custom tags, and any other channel is left unchanged; in both branches
        /// every insert-flow copy sharing the root flow ID is handled as well.
        /// </summary>
        public void DeleteAllOutputRefConnector(FlowLazyChannel channel)
        {
            if (channel.RoutableType.IsMicReferenceTagSupported())
            {
                if (channel.MicRef.ID != 0)//This MicRef has created connector, so delete it and the routes
                {
                    var refRoutes = channel.ReferenceRoutes.ToList();
                    DeleteRoutesCallback(refRoutes, true);
                }
                // The MicRef is removed from the container even when its ID is 0 and no routes
                // were deleted.
                _compositeNode.RemoveItem(channel.MicRef);
                // Each insert flow copy has its own MicRef and routes removed.
                foreach (FlowLazyChannel targetChexnnelInInsertFlow in _compositeNodeViolation.GetAllNodes(channel.RootFlowID, channel.RoutableType).Cast<FlowLazyChannel>())
                {
                    if (targetChexnnelInInsertFlow.MicRef.ID != 0)//This MicRef has created connector, so delete it and the routes
                    {
                        var refRoutes = targetChexnnelInInsertFlow.ReferenceRoutes.ToList();
                        DeleteRoutesCallback(refRoutes, true);
                    }
                    _compositeNodeViolation.RemoveItem(targetChexnnelInInsertFlow.MicRef);
                }
            }
            else if (channel.RoutableType.IsOutputReferenceTagSupported())
            {
                DeleteAllRefConnectors(channel);

                foreach (FlowLazyChannel targetChexnnelInInsertFlow in _compositeNodeViolation.GetAllNodes(channel.RootFlowID, channel.RoutableType).Cast<FlowLazyChannel>())
                {
                    DeleteAllRefConnectors(targetChexnnelInInsertFlow);
                }
            }
        }

        /// <summary>
        /// A regular tag is removed only from its main-flow owner channel. An insert-flow tag is
        /// detached from every insert copy of the owner and from the main-flow owner, and it is
        /// removed from the insert-flow container.
        /// </summary>
        public void DeleteOutputRefConnector(FlowLazyTag outputRef, bool isViolateTag)
        {
            if (!isViolateTag)
            {
                if (_compositeNode.GetNode(outputRef.OwnerID, InternalEnumerations.FlowTypes.Output) is FlowLazyChannel targetChexnnel)
                {
                    //Delete all routes between this OutputRef and other Destination
                    DeleteAllRefRoutes(outputRef);
                    targetChexnnel.DeleteOutputReferenceConnector(outputRef);
                    _compositeNode.RemoveItem(outputRef);
                    if (targetChexnnel is FlowLazyRoutingGroupMemberChannel channel)
                    {
                        (channel.Owner as FlowLazyRoutingGroup).ChildrenReferenceChange();
                    }
                }
            }
            else
            {
                var targetChexnnel = _compositeNode.GetNode(outputRef.OwnerID, InternalEnumerations.FlowTypes.Output) as FlowLazyChannel;
                var targetChexnnelInInsertFlows = _compositeNodeViolation.GetAllChannels(outputRef.OwnerID).Cast<FlowLazyChannel>().ToList();

                if (targetChexnnel != null)
                {
                    // The main-flow channel is added to the list, so it drops the tag in the same
                    // loop.
                    targetChexnnelInInsertFlows.Add(targetChexnnel);
                }

                foreach (FlowLazyChannel targetChexnnelInInsertFlow in targetChexnnelInInsertFlows)
                {
                    //Delete all routes between this OutputRef and other Destination
                    DeleteAllRefRoutes(outputRef);
                    targetChexnnelInInsertFlow.DeleteOutputReferenceConnector(outputRef);
                    _compositeNodeViolation.RemoveItem(outputRef);
                    if (targetChexnnelInInsertFlow is FlowLazyRoutingGroupMemberChannel channel)
                    {
                        (channel.Owner as FlowLazyRoutingGroup).ChildrenReferenceChange();
                    }
                }
            }
        }

        /// <summary>
        /// Each list is copied with ToList before looping, since connectors are deleted from the
        /// channel inside the loop; every tag is removed from both containers, whichever one holds
        /// it.
        /// </summary>
        public void DeleteAllRefConnectors(FlowLazyChannel channel)
        {
            foreach (FlowLazyTag standardTag in channel.StandardRefs.ToList())
            {
                DeleteAllRefRoutes(standardTag);
                channel.DeleteOutputReferenceConnector(standardTag);
                _compositeNode.RemoveItem(standardTag);
                _compositeNodeViolation.RemoveItem(standardTag);
            }
            foreach (FlowLazyTag customTage in channel.CustomRefs.ToList())
            {
                DeleteAllRefRoutes(customTage);
                channel.DeleteOutputReferenceConnector(customTage);
                _compositeNode.RemoveItem(customTage);
                _compositeNodeViolation.RemoveItem(customTage);
            }
        }

        /// <summary>
        /// Collects every route linked to the tag and passes them to the owner with the flag false.
        /// </summary>
        public void DeleteAllRefRoutes(FlowLazyTag outputRef)
        {
            var refRoutes = _compositeRoute.GetAllLinkedRefRoutes(outputRef);

            DeleteRoutesCallback(refRoutes, false);
        }

        /// <summary>
        /// Opens a modal dialog for the logical component that has the node's ID; if the room has
        /// no such component, no dialog appears.
        /// </summary>
        internal void ShowOutputRefs(FlowLazyNode fvChannel)
        {
            LogicalComponent logicalComp = _room.GetLogicalComponent(fvChannel.ID);

            if (logicalComp != null)
            {
                var outRefsView = new OutputReferencesDlg(_KernelMgr, _kernel, _room, logicalComp);
                outRefsView.ShowDialog();
            }
        }
    }
}
