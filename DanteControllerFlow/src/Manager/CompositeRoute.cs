/*
 * Keeps the flow view's route view-models in step with the active Config: channel-to-channel
 * routes, group member links, composite group-group and group-channel routes, and reference
 * routes. The constructor subscribes to four Config crosspoint events. Their add, delete and
 * update handlers build routes into a FlowRouteCombo, register them in this class's lists and put
 * only the ones whose ends are showing onto the FlowManager canvas collections. The user-edit
 * paths (BuildCreateRoutesRequests, BuildDeleteRoutesRequest) only fill a BatchCrossPointRequest
 * and leave the lists alone. Dialog results are kept in the _new* fields, which the request
 * builders read right after ShowRouteDlg or GetAvailableCrosspointType fills them. Highlight and
 * wait traversals walk the route graph left or right, using a list of visited ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Model;
using Common.Dialogs;
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.Properties;
using DanteControllerFlow.Dialog.ViewModel;
using DanteController.Common.Utilities;
using static Common.Utahsystem;
using BelveZa.Manager;

namespace DanteControllerFlow.Manager
{
    public class CompositeRoute
    {
        #region Members
        /// <summary>
        /// Source of resource-channel lookups, canvas collections, selection, highlighting and
        /// dialogs for every method here. Dispose sets it to null, so no method may run after
        /// disposal.
        /// </summary>
        FlowManager _flowManager;
        /// <summary>
        /// Publisher of the four crosspoint events hooked in the constructor.
        /// </summary>
        Config _activeConfig; // only set to null on dispose 

        /// <summary>
        /// Every channel-to-channel route known to this instance, whether drawn or not. The canvas
        /// holds only the subset that passes CheckAddingWithFilterInternalRouteChannel. Entries are
        /// added by AddNewRouteComboToResources and removed by DeleteRoute and
        /// MultipleCrosspointsDeletedHandler.
        /// </summary>
        List<FlowRouteVM> _routeChannel = new List<FlowRouteVM>();
        /// <summary>
        /// Reference routes keyed by input channel id, so each input channel has at most one entry.
        /// InitRouteRef skips inputs that already have an entry. AddRefRouteToResource uses
        /// Dictionary.Add and throws on a duplicate key.
        /// </summary>
        Dictionary<uint, FlowReferentRouteVM> _routeRef = new Dictionary<uint, FlowReferentRouteVM>();
        /// <summary>
        /// Group-to-group composite routes. Filled from FlowRouteCombo.NewRouteGroupGroups and
        /// emptied by DeleteRouteGroupGroup.
        /// </summary>
        List<FlowRouteGroupGroupExVM> _routeGroupGroup = new List<FlowRouteGroupGroupExVM>();
        /// <summary>
        /// Group-to-channel and channel-to-group composite routes, kept the same way as
        /// _routeGroupGroup.
        /// </summary>
        List<FlowRouteGroupChannelExVM> _routeGroupChannel = new List<FlowRouteGroupChannelExVM>();
        /// <summary>
        /// Member links of normal groups, keyed first by group id and then by member channel id.
        /// Gating-group links are kept apart in _routeGatingGroupMembers, and
        /// AddRouteGroupMemberToSrouce picks between the two by the link's FlowType.
        /// </summary>
        Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>> _routeGroupMembers = new Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>>();
        Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>> _routeGatingGroupMembers = new Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>>();

        /// <summary>
        /// Attenuation text that every BuildRequests* helper stamps on new requests. ShowRouteDlg
        /// or GetAvailableCrosspointType overwrites it before each build, so the initial "-1" is
        /// used only if a builder runs before either of them.
        /// </summary>
        string _newAttenuation = "-1";
        /// <summary>
        /// Crosspoint type passed to the request builders. GetSuitableCrosspointType replaces it
        /// only when it is CrosspointType.Unknown.
        /// </summary>
        CrosspointType _newCrosspointType = CrosspointType.External_Digital;
        bool _isDefault = true;
        bool _newEnabled = true;
        // Indicates the crosspoints that need to be removed from the config after a delete operation
        // but before the corresponding crosspoint removed from config event is observed so the UI can highlight the groups
        List<Crosspoint> _toDeletedCrosspoints = new List<Crosspoint>();

        #endregion

        /// <summary>
        /// The area the channel routes cover (empty without routes).
        /// </summary>
        internal Rect GetBoundary()
        {
            // Union on Rect.Empty takes the other rectangle as it is, so the first route's bounds
            // become the start. With no routes the result stays Rect.Empty.
            Rect bound = Rect.Empty;
            foreach (FlowRouteVM route in _routeChannel)
            {
                bound.Union(route.Bounds);
            }
            return bound;
        }


        #region Constructor
        /// <summary>
        /// Stores the manager and config and hooks the config's events. CrosspointChanged and
        /// CrosspointChangedFromStack go to handlers with identical dispatch.
        /// CrosspointChangedExternal only highlights. MultipleCrosspointsChanged expands group ids
        /// into member channels. activeConfig must not be null, because its events are accessed at
        /// once.
        /// </summary>
        public CompositeRoute(CompositeResourceChannel resourceChannel, FlowManager flowManager, Config activeConfig)
        {
            _flowManager = flowManager;
            _activeConfig = activeConfig;

            _activeConfig.CrosspointChangedFromStack += FlowView_CrosspointChangedFromStack;
            _activeConfig.CrosspointChanged += FlowView_CrosspointChanged;

            _activeConfig.MultipleCrosspointsChanged += FlowView_MultipleCrosspointsChanged;
            _activeConfig.CrosspointChangedExternal += FlowView_CrosspointChangedExternal;
        }

        /// <summary>
        /// Disposes every channel route and every member link in both member maps, then drops the
        /// references. After this call the public list properties return null and any handler that
        /// runs would hit null fields.
        /// </summary>
        internal void Dispose()
        {
            foreach (FlowRouteVM route in _routeChannel)
                route.Dispose();
            foreach (Dictionary<uint, FlowRouteGroupMemberVM> route in _routeGroupMembers.Values)
            {
                foreach (FlowRouteGroupMemberVM routeGroupMember in route.Values)
                    routeGroupMember.Dispose();
            }
            foreach (Dictionary<uint, FlowRouteGroupMemberVM> route in _routeGatingGroupMembers.Values)
            {
                foreach (FlowRouteGroupMemberVM routeGroupMember in route.Values)
                    routeGroupMember.Dispose();
            }

            // Cleared after the dispose loops, because those loops do not need the manager but
            // later calls must not reach it.
            _flowManager = null;
            _activeConfig = null;

            _routeChannel = null;
            _routeGroupMembers = null;
            _routeGatingGroupMembers = null;
            _toDeletedCrosspoints = null;
        }

        #endregion Constructor


        #region Public properties
        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers that change it change this
        /// instance's state directly.
        /// </summary>
        public Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>> RouteGroupMembers
        {
            get { return _routeGroupMembers; }
        }

        public Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>> RouteGatingGroupMembers
        {
            get { return _routeGatingGroupMembers; }
        }

        public List<FlowRouteVM> RouteChannel
        {
            get { return _routeChannel; }
        }

        public List<FlowRouteGroupChannelExVM> RouteGroupChannel
        {
            get { return _routeGroupChannel; }
        }

        public List<FlowRouteGroupGroupExVM> RouteGroupGroup
        {
            get { return _routeGroupGroup; }
        }

        // Property used to indicate the crosspoints that need to be removed from the config after a delete operation
        public List<Crosspoint> ToDeletedCrosspoints
        {
            // The list is exposed as it is, and the setter replaces the whole list reference.
            get { return _toDeletedCrosspoints; }
            set { _toDeletedCrosspoints = value; }
        }

        #endregion

        #region Delete
        /// <summary>
        /// Returns false at once when the parent view has everything pinned. Otherwise it returns
        /// true as soon as something deletable is selected: a channel route, a composite route, a
        /// selected channel with at least one channel route, or a selected group with a member that
        /// has a channel route. Example: selecting only a group whose members have no routes falls
        /// through every check and returns false.
        /// </summary>
        internal bool IsValidateDeleteRoute()
        {
            if (_flowManager.Parent.IsPinAll)
                return false;
            if (_flowManager.SelectedRoutes.Count > 0)
                return true;
            if (_flowManager.SelectedRouteGroupGroups.Count > 0)
                return true;
            if (_flowManager.SelectedRouteGroupChannels.Count > 0)
                return true;

            foreach (FlowLazyChannelVM channel in _flowManager.SelectedChannels.Values)
            {
                // GetRoute is taken here as the channel's list of channel routes; an empty list
                // means the channel contributes nothing deletable.
                if (channel.GetRoute().Count > 0)
                    return true;
            }

            foreach (FlowLazyGroupVM group in _flowManager.SelectedGroups.Values)
            {
                // HasMember is checked first, so groups without members skip the member scan.
                if (group.HasMember())
                {
                    foreach (KeyValuePair<uint, FlowRouteGroupMemberVM> pair in group.RouteMembers)
                    {
                        if (pair.Value.MemberChannel.GetRoute().Count > 0)
                            return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region Raw Route
        /// <summary>
        /// Builds views for crosspoints read from Dante devices, resolving each end by device name
        /// and channel. Crosspoints with an unresolved end, or whose two channels already have a
        /// route, are skipped. The routes are returned only and are not added to _routeChannel or
        /// to a canvas.
        /// </summary>
        internal List<DanteControllerFlow.ChannelViewModel.FlowRouteVM> InitRoutesForChannels(IEnumerable<DanteController.Model.DeviceModel.DanteCrosspoint> crossPoints)
        {
            List<DanteControllerFlow.ChannelViewModel.FlowRouteVM> routes = new List<DanteControllerFlow.ChannelViewModel.FlowRouteVM>();
            foreach (DanteController.Model.DeviceModel.DanteCrosspoint point in crossPoints)
            {
                DanteControllerFlow.ChannelViewModel.FlowRouteVM route = InitRouteFromCrosspoint(point);
                if (route != null)
                {
                    routes.Add(route);
                }
            }
            return routes;
        }

        private FlowRouteVM InitRouteFromCrosspoint(DanteController.Model.DeviceModel.DanteCrosspoint cp)
        {
            FlowLazyChannelVM inputChannel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(cp.InputDeviceName, cp.InputChannelNumber, FlowTypes.Input);
            // The output end is looked up by channel label first.
            FlowLazyChannelVM outputChannel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(cp.OutputDeviceName, cp.OutputChannelLabel, FlowTypes.Output);

            int labelToInt = 0;
            // If the label lookup fails and the label parses as an integer, the number is tried as
            // a channel number. Example: label "3" with no channel labelled "3" is retried as
            // channel 3 of that device.
            if (outputChannel == null && int.TryParse(cp.OutputChannelLabel, out labelToInt))
                outputChannel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(cp.OutputDeviceName, labelToInt, FlowTypes.Output);

            // GetFlowRouteChannel scans the input's right-side routes, so a pair already drawn is
            // not created twice.
            if (inputChannel != null && outputChannel != null && GetFlowRouteChannel(inputChannel, outputChannel) == null)
            {
                List<Point> points = new List<Point>();
                points.Add(this.GetConnector(inputChannel));
                // The true flag asks for the left-side connector, which matters for InOut channels
                // and output groups that have one on each side.
                points.Add(this.GetConnector(outputChannel, true));

                return new DanteControllerFlow.ChannelViewModel.FlowRouteVM(_flowManager, points, inputChannel, outputChannel, haveToSendSubcribeCommand: false);
            }
            return null;
        }

        /// <summary>
        /// Config-crosspoint overload. Ends are resolved by id, and there is no duplicate check,
        /// unlike the Dante overload above. The results are returned only, and the caller must
        /// register them and add them to a canvas.
        /// </summary>
        internal List<FlowRouteVM> InitRoutesForChannels(IEnumerable<Crosspoint> crossPoints)
        {
            List<FlowRouteVM> routes = new List<FlowRouteVM>();
            foreach (Crosspoint point in crossPoints)
            {
                FlowRouteVM route = InitRouteFromCrosspoint(point);
                if (route != null)
                {
                    routes.Add(route);
                }
            }
            return routes;
        }

        private FlowRouteVM InitRouteFromCrosspoint(Crosspoint cp)
        {
            FlowLazyChannelVM inputChannel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(cp.InputID);
            FlowLazyChannelVM outputChannel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(cp.OutputID);

            if (inputChannel != null && outputChannel != null)
            {
                List<Point> points = new List<Point>();
                points.Add(this.GetConnector(inputChannel));
                points.Add(this.GetConnector(outputChannel, true));

                // The route copies the crosspoint's type, routable types, attenuation and mute, so
                // it starts out matching the config entry.
                return new FlowRouteVM(_flowManager, points, inputChannel, outputChannel, cp.CPType, (RoutableType)cp.InputRoutableType, (RoutableType)cp.OutputRoutableType, cp.Attenuation, cp.Mute);
            }
            return null;
        }

        private void DeleteRoute(FlowRouteVM route)
        {
            //Route Channel
            _flowManager.GetSourceCanvas(FlowTypes.InternalRouteChannel).Remove(route);
            // The route leaves the canvas and the master list before UnRoute, so nothing still
            // lists a route that has been unrouted.
            _routeChannel.Remove(route);
            route.UnRoute();

            //Update RouteGroup from RoutesChannels.
            //if remove last route, route group will be deleted
            DeleteorUpdateRouteGroupGroups(route);
            DeleteorUpdateRouteGroupChannels(route);

            // Deselection comes last, after the route has been removed from every collection.
            _flowManager.UnSelectRoutesNormal(new List<FlowRouteVM>() { route });
        }

        /// <summary>
        /// Resolves the crosspoint type for a request. CrosspointType.Unknown means "use the
        /// default for the input's routable type" from FlowFactory, and any other value is returned
        /// unchanged. Only the input side is consulted, and group arguments are accepted because
        /// groups are passed where channels are expected.
        /// </summary>
        private CrosspointType GetSuitableCrosspointType(FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel, CrosspointType crosspointType)
        {
            RoutableType inputType = inputChannel.RoutableType;

            CrosspointType suitableCrosspointType = CrosspointType.External_Digital;

            if (crosspointType == CrosspointType.Unknown)
            {
                suitableCrosspointType = FlowFactory.Instance.GetDefaultCrosspointType(inputType);
            }
            else
                suitableCrosspointType = crosspointType;

            return suitableCrosspointType;
        }

        /// <summary>
        /// Opens the routing dialog for the given sources and destinations. Only when the user
        /// confirms (CreateOK) are the attenuation and crosspoint type copied into the fields the
        /// builders read. A cancelled dialog leaves the previous values in place, and the method
        /// then returns false so no requests are built.
        /// </summary>
        private bool ShowRouteDlg(IEnumerable<FlowLazyChannelVM> sources, IEnumerable<FlowLazyChannelVM> desChannels)
        {
            bool result = false;
            RouteDlgVM routeDlg = new RouteDlgVM(sources, desChannels);
            if (routeDlg.CreateOK)
            {
                _newAttenuation = routeDlg.NewAttenuation.ToString();
                _newCrosspointType = (CrosspointType)routeDlg.EnumProperty;
                _newEnabled = true;
                result = true;
            }
            // The dialog view-model is disposed whether the dialog was confirmed or cancelled.
            routeDlg.Dispose();
            _isDefault = false;
            return result;
        }
        /// <summary>
        /// Default path with no confirmation step. A RouteDlgVM built with the extra true argument
        /// has its attenuation and crosspoint type read straight into the fields.
        /// </summary>
        private void GetAvailableCrosspointType(IEnumerable<FlowLazyChannelVM> sources, IEnumerable<FlowLazyChannelVM> destinations)
        {
            RouteDlgVM routeDlg = new RouteDlgVM(sources, destinations, true);
            _newAttenuation = routeDlg.NewAttenuation.ToString();
            _newCrosspointType = (CrosspointType)routeDlg.EnumProperty;
            _isDefault = true;
        }



        /// <summary>
        /// Creates the member links for one group by resolving each member id with the group's flow
        /// type. Ids that do not resolve are skipped. AddMemberToGroup returns null for channels
        /// already linked, so calling this again adds nothing twice. The links are returned without
        /// being put into the member maps.
        /// </summary>
        private List<FlowRouteGroupMemberVM> InitRouteMembersForGroup(FlowLazyGroupVM group)
        {
            List<FlowRouteGroupMemberVM> routes = new List<FlowRouteGroupMemberVM>();
            foreach (uint id in group.MemberIds)
            {
                FlowLazyChannelVM memberChannel = _flowManager.ActiveResourceChannel.GetMemberForGroup(id, group.FlowType);
                if (memberChannel != null)
                {
                    FlowRouteGroupMemberVM route = AddMemberToGroup(memberChannel, group);
                    if (route != null)
                    {
                        routes.Add(route);
                    }
                }
            }
            return routes;
        }


        /// <summary>
        /// Adds a channel route to the pending canvas batch only when both end channels are in the
        /// showing set.
        /// </summary>
        internal void CheckAddingWithFilterInternalRouteChannel(IList<IFlowItemVM> routeChannelSourceCanvas, FlowRouteVM r)
        {
            if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(r.InputId) && _flowManager.ActiveResourceChannel.ShowingChannel.Contains(r.OutputId))
            {
                routeChannelSourceCanvas.Add(r);
            }
        }

        /// <summary>
        /// A member link is drawn only when its member channel is showing and its group is in the
        /// showing set for its kind. Gating groups are checked against ShowingGatingGroup and all
        /// other groups against ShowingGroup.
        /// </summary>
        internal void CheckAddingWithFilterInternalRouteGroupMember(IList<IFlowItemVM> routeGroupMemberSourceCanvas, FlowRouteGroupMemberVM r)
        {
            if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(r.MemberId))
            {
                if (r.ParentGroup.FlowType == FlowTypes.GatingGroup)
                {
                    if (_flowManager.ActiveResourceChannel.ShowingGatingGroup.Contains(r.GroupId))
                    {
                        routeGroupMemberSourceCanvas.Add(r);
                    }
                }
                else
                {
                    if (_flowManager.ActiveResourceChannel.ShowingGroup.Contains(r.GroupId))
                    {
                        routeGroupMemberSourceCanvas.Add(r);
                    }
                }
            }
        }

        internal void CheckAddingWithFilterInternalRouteGroupMembers(IList<IFlowItemVM> routeGroupMemberSourceCanvas, IEnumerable<FlowRouteGroupMemberVM> routes)
        {
            foreach (FlowRouteGroupMemberVM r in routes)
            {
                CheckAddingWithFilterInternalRouteGroupMember(routeGroupMemberSourceCanvas, r);
            }
        }

        /// <summary>
        /// Collects new member links for several groups, with the same skip and no-duplicate rules
        /// as InitRouteMembersForGroup.
        /// </summary>
        internal List<FlowRouteGroupMemberVM> InitRoutesForGroups(IEnumerable<FlowLazyGroupVM> groups)
        {
            List<FlowRouteGroupMemberVM> routes = new List<FlowRouteGroupMemberVM>();
            foreach (FlowLazyGroupVM group in groups)
            {
                routes.AddRange(InitRouteMembersForGroup(group));
            }
            return routes;
        }

        /// <summary>
        /// Returns null when the channel is already in group.RouteMembers; otherwise it builds a
        /// link and registers it on the group through AddFlowRouteMember. Gating groups get the
        /// InternalRouteGatingGroupMember flow type, and every other group type gets
        /// InternalRouteGroupMember. The four branches add the same two points in the same order.
        /// </summary>
        private FlowRouteGroupMemberVM AddMemberToGroup(FlowLazyChannelVM channel, FlowLazyGroupVM group)
        {
            FlowRouteGroupMemberVM route = null;
            if (!group.RouteMembers.TryGetValue(channel.Id, out route))
            {
                List<Point> points = new List<Point>();
                // The group end uses the group's side connector.
                Point connectorLeft = GetConnector(group);
                // The channel end is a point 2 units inside the top-left corner of the channel's
                // content bounds.
                Point connectorRight = GetConnectorForRouteGroup(channel);
                if (group.FlowType == FlowTypes.GatingGroup)
                {
                    points.Add(connectorLeft);
                    points.Add(connectorRight);
                    route = new FlowRouteGroupMemberVM(_flowManager, points, group, channel, FlowTypes.InternalRouteGatingGroupMember);
                }
                else if (group.FlowType == FlowTypes.InputGroup)
                {
                    points.Add(connectorLeft);
                    points.Add(connectorRight);
                    route = new FlowRouteGroupMemberVM(_flowManager, points, group, channel, FlowTypes.InternalRouteGroupMember);
                }
                else if (group.FlowType == FlowTypes.OutputGroup)
                {
                    points.Add(connectorLeft);
                    points.Add(connectorRight);
                    route = new FlowRouteGroupMemberVM(_flowManager, points, group, channel, FlowTypes.InternalRouteGroupMember);
                }
                else
                {
                    points.Add(connectorLeft);
                    points.Add(connectorRight);
                    route = new FlowRouteGroupMemberVM(_flowManager, points, group, channel, FlowTypes.InternalRouteGroupMember);
                }
                group.AddFlowRouteMember(route);
                return route;
            }
            return null;
        }

        /// <summary>
        /// Registers a link in the member map that matches its flow type, creating the inner
        /// dictionary for a group's first member. Dictionary.Add throws if the same member id is
        /// already registered for that group. Links of any other flow type are ignored.
        /// </summary>
        internal void AddRouteGroupMemberToSrouce(FlowRouteGroupMemberVM newRouteMember)
        {
            Dictionary<uint, FlowRouteGroupMemberVM> routeGroupMembers = null;
            if (newRouteMember.FlowType == FlowTypes.InternalRouteGroupMember)
            {
                if (_routeGroupMembers.TryGetValue(newRouteMember.GroupId, out routeGroupMembers))
                {
                    routeGroupMembers.Add(newRouteMember.MemberId, newRouteMember);
                }
                else
                {
                    routeGroupMembers = new Dictionary<uint, FlowRouteGroupMemberVM>();
                    routeGroupMembers.Add(newRouteMember.MemberId, newRouteMember);
                    _routeGroupMembers.Add(newRouteMember.GroupId, routeGroupMembers);
                }
            }
            else if (newRouteMember.FlowType == FlowTypes.InternalRouteGatingGroupMember)
            {
                if (_routeGatingGroupMembers.TryGetValue(newRouteMember.GroupId, out routeGroupMembers))
                {
                    routeGroupMembers.Add(newRouteMember.MemberId, newRouteMember);
                }
                else
                {
                    routeGroupMembers = new Dictionary<uint, FlowRouteGroupMemberVM>();
                    routeGroupMembers.Add(newRouteMember.MemberId, newRouteMember);
                    _routeGatingGroupMembers.Add(newRouteMember.GroupId, routeGroupMembers);
                }
            }
        }

        /// <summary>
        /// With isDefault the members are added at once; otherwise the add-to-group dialog must
        /// return OK, or nothing is added. AddModelMember runs only for channels that produced a
        /// new link, so a channel already in the group is not added to the model a second time. The
        /// returned links still have to be registered and placed on a canvas by the caller.
        /// </summary>
        internal List<FlowRouteGroupMemberVM> AddMemberToGroupModel(FlowLazyGroupVM group, IEnumerable<FlowLazyChannelVM> addingMember, bool isDefault)
        {
            List<FlowRouteGroupMemberVM> listNewMembers = new List<FlowRouteGroupMemberVM>();
            if (isDefault)
            {
                foreach (FlowLazyChannelVM item in addingMember)
                {
                    FlowRouteGroupMemberVM newRouteM = AddMemberToGroup(item, group);
                    if (newRouteM != null)
                    {
                        listNewMembers.Add(newRouteM);
                        group.AddModelMember(item.Id);
                    }
                }
            }
            else
            {
                if (ShowAddToGroupDlg(group, addingMember))
                {
                    foreach (FlowLazyChannelVM item in addingMember)
                    {
                        FlowRouteGroupMemberVM newRouteM = AddMemberToGroup(item, group);
                        if (newRouteM != null)
                        {
                            listNewMembers.Add(newRouteM);
                            group.AddModelMember(item.Id);
                        }
                    }
                }
            }
            return listNewMembers;
        }

        /// <summary>
        /// The reverse of AddRouteGroupMemberToSrouce. A missing group or member id does nothing,
        /// and the inner dictionary stays in place even after its last member is removed.
        /// </summary>
        internal void RemoveRouteGroupMemberToSrouce(FlowRouteGroupMemberVM routeMember)
        {
            Dictionary<uint, FlowRouteGroupMemberVM> routeGroupMembers = null;
            if (routeMember.FlowType == FlowTypes.InternalRouteGroupMember)
            {
                if (_routeGroupMembers.TryGetValue(routeMember.GroupId, out routeGroupMembers))
                {
                    routeGroupMembers.Remove(routeMember.MemberId);
                }
            }
            else if (routeMember.FlowType == FlowTypes.InternalRouteGatingGroupMember)
            {
                if (_routeGatingGroupMembers.TryGetValue(routeMember.GroupId, out routeGroupMembers))
                {
                    routeGroupMembers.Remove(routeMember.MemberId);
                }
            }
        }

        /// <summary>
        /// Deselects the groups first, then removes their member links, which also detaches or
        /// deletes the composites those links fed. It then deletes the groups' own composites
        /// without deleting child routes, and removes their annotations.
        /// </summary>
        internal void DeleteGroups(IEnumerable<FlowLazyGroupVM> selectedGroups)
        {
            _flowManager.UnSelectGroups(selectedGroups, true);

            DeleteRouteGroupMembers(selectedGroups);
            DeleteRouteGroupGroups(selectedGroups);
            DeleteRouteGroupChannels(selectedGroups);
            _flowManager.DeleteAnnotationOfItems(selectedGroups);

            var inputGroups = new List<IFlowItemVM>();
            var outputGroups = new List<IFlowItemVM>();
            var inoutGroups = new List<IFlowItemVM>();

            // Each group leaves the physical room and its resource map. Gating groups match none
            // of the three branches, so they are only removed from the physical room and from the
            // showing set.
            foreach (FlowLazyGroupVM item in selectedGroups)
            {
                _flowManager.PhysRoom.DeleteComponentGroup(item.Id);

                if (item.FlowType == FlowTypes.InputGroup)
                {
                    _flowManager.ActiveResourceChannel.InputGroups.Remove(item.Id);
                    inputGroups.Add(item);
                }
                else if (item.FlowType == FlowTypes.OutputGroup)
                {
                    _flowManager.ActiveResourceChannel.OutputGroups.Remove(item.Id);
                    outputGroups.Add(item);
                }
                else if (item.FlowType == FlowTypes.InOutGroup)
                {
                    _flowManager.ActiveResourceChannel.InOutGroups.Remove(item.Id);
                    inoutGroups.Add(item);
                }
                _flowManager.ActiveResourceChannel.RemoveShowingGroup(item);
            }
            // Canvas removal runs once per group kind rather than once per group.
            _flowManager.GetSourceCanvas(FlowTypes.InputGroup).RemoveRange(inputGroups);
            _flowManager.GetSourceCanvas(FlowTypes.OutputGroup).RemoveRange(outputGroups);
            _flowManager.GetSourceCanvas(FlowTypes.InOutGroup).RemoveRange(inoutGroups);

            // Dispose comes last, because every earlier step still reads the groups' properties
            // and route collections.
            foreach (FlowLazyGroupVM group in selectedGroups)
            {
                group.Dispose();
            }
        }

        /// <summary>
        /// Gathers the member links of all given groups into one list so that deletion and
        /// deselection run as one batch.
        /// </summary>
        internal void DeleteRouteGroupMembers(IEnumerable<FlowLazyGroupVM> selectedGroups)
        {
            List<FlowRouteGroupMemberVM> routeMembersForGroups = new List<FlowRouteGroupMemberVM>();
            foreach (FlowLazyGroupVM group in selectedGroups)
            {
                routeMembersForGroups.AddRange(group.RouteMembers.Values);
            }

            DeleteRouteGroupMembers(routeMembersForGroups);
        }

        /// <summary>
        /// Same batch deletion, starting from channels: GetRouteGroupMembers gives the links that
        /// make each channel a member of some group.
        /// </summary>
        internal void DeleteRouteGroupMembers(IEnumerable<FlowLazyChannelVM> selectedChannels)
        {
            List<FlowRouteGroupMemberVM> routeMembersForGroups = new List<FlowRouteGroupMemberVM>();
            foreach (FlowLazyChannelVM channel in selectedChannels)
            {
                routeMembersForGroups.AddRange(channel.GetRouteGroupMembers());
            }

            DeleteRouteGroupMembers(routeMembersForGroups);
        }

        /// <summary>
        /// Deletes each link, then deselects the whole batch in one call.
        /// </summary>
        internal void DeleteRouteGroupMembers(List<FlowRouteGroupMemberVM> tobeDeletedRouteGroupMembers)
        {
            foreach (FlowRouteGroupMemberVM item in tobeDeletedRouteGroupMembers)
            {
                DeleteRouteGroupMembers(item);
            }
            _flowManager.UnSelectRoutesGroupMember(tobeDeletedRouteGroupMembers);
        }

        /// <summary>
        /// Removes one member link from the model, the canvas and the member map, and disposes it.
        /// Afterwards it detaches the member's channel routes from the parent group's composites;
        /// composites left with no children are deleted.
        /// </summary>
        internal void DeleteRouteGroupMembers(FlowRouteGroupMemberVM item)
        {
            // Parent and member are read before Dispose, because both are still needed by the two
            // unrelate calls at the end.
            FlowLazyGroupVM parent = item.ParentGroup;
            FlowLazyChannelVM member = item.MemberChannel;

            parent.RemoveModelMember(member.Id);
            // The link is removed from the InternalRouteGroupMember canvas whatever its kind.
            _flowManager.GetSourceCanvas(FlowTypes.InternalRouteGroupMember).Remove(item);

            item.UnRoute();

            RemoveRouteGroupMemberToSrouce(item);
            item.Dispose();
            UnRelatedRouteFromRouteGroupGroups(parent, member);
            UnRelatedRouteFromRouteGroupChannels(parent, member);
        }

        private bool ShowAddToGroupDlg(FlowLazyGroupVM group, IEnumerable<FlowLazyChannelVM> addingMember)
        {
            AddToGroupVM lDlg = new AddToGroupVM(group, addingMember);
            // Comparing AddOK with true compiles whether AddOK is bool or bool?; with bool? a null
            // value counts as not confirmed.
            if (lDlg.AddOK == true)
                return true;

            return false;
        }
        #endregion


        #region CreateRouteGroup

        /* Build the requests to create routes*/
        internal void BuildCreateRoutesRequests(IList<FlowLazyChannelVM> srcChannels, IEnumerable<FlowLazyGroupVM> srcGroups,
                    IList<FlowLazyChannelVM> desChannels, IList<FlowLazyGroupVM> desGroups, BatchCrossPointRequest fRequest, bool isDefault,
                    bool isDragLeftConnector = false, bool isDropRightConnector = false)
        {

            // srChannels and desChannls are working copies holding the chosen channels plus every
            // group member, and are used for the direction check and the dialog. The caller's own
            // lists are changed in place: a member that was also picked as a channel is removed
            // from them, so only the group request covers it. Example: sources A plus group G{A,B}
            // give srChannels [A,B] and leave the caller's srcChannels empty.
            List<FlowLazyChannelVM> srChannels = new List<FlowLazyChannelVM>(srcChannels);
            List<FlowLazyChannelVM> desChannls = new List<FlowLazyChannelVM>(desChannels);

            foreach (FlowLazyGroupVM group in srcGroups)
            {
                foreach (KeyValuePair<uint, FlowRouteGroupMemberVM> pair in group.RouteMembers)
                {
                    if (srChannels.Contains(pair.Value.MemberChannel))
                    {
                        srcChannels.Remove(pair.Value.MemberChannel);
                    }
                    else
                    {
                        srChannels.Add(pair.Value.MemberChannel);
                    }
                }
            }

            foreach (FlowLazyGroupVM group in desGroups)
            {
                foreach (KeyValuePair<uint, FlowRouteGroupMemberVM> pair in group.RouteMembers)
                {
                    if (desChannls.Contains(pair.Value.MemberChannel))
                    {
                        desChannels.Remove(pair.Value.MemberChannel);
                    }
                    else
                    {
                        desChannls.Add(pair.Value.MemberChannel);
                    }
                }
            }

            // Nothing is built when either side has no channels at all, for example a drag from a
            // group with no members.
            if (srChannels.Count > 0 && desChannls.Count > 0)
            {
                // When NeedToExchange reports true, both the dialog and BuildRequests get the
                // destination side as the source and the source side as the destination.
                if (!NeedToExchange(srChannels, desChannls))
                {
                    // isDefault uses the default attenuation and crosspoint type without asking.
                    // Otherwise a cancelled dialog means no requests are added to fRequest.
                    if (isDefault)
                    {
                        GetAvailableCrosspointType(srChannels, desChannls);
                        BuildRequests(srcChannels, srcGroups, desChannels, desGroups, fRequest, isDragLeftConnector, isDropRightConnector);
                    }
                    else
                    {
                        if (ShowRouteDlg(srChannels, desChannls))
                            BuildRequests(srcChannels, srcGroups, desChannels, desGroups, fRequest, isDragLeftConnector, isDropRightConnector);
                    }
                }
                else
                {
                    if (isDefault)
                    {
                        GetAvailableCrosspointType(desChannls, srChannels);
                        BuildRequests(desChannels, desGroups, srcChannels, srcGroups, fRequest, isDragLeftConnector, isDropRightConnector);
                    }
                    else
                    {
                        if (ShowRouteDlg(desChannls, srChannels))
                            BuildRequests(desChannels, desGroups, srcChannels, srcGroups, fRequest, isDragLeftConnector, isDropRightConnector);
                    }
                }
            }
        }

        /// <summary>
        /// Swapping is considered only when the first source and first destination channels are
        /// both InOut; every other pairing returns false. A drag that starts from a right connector
        /// keeps the order. A drag from a left connector, or a drop onto a right connector, swaps
        /// it. Callers guarantee both lists are non-empty before ElementAt(0).
        /// </summary>
        private bool NeedToExchange(List<FlowLazyChannelVM> sourceChannels, List<FlowLazyChannelVM> desChannels)
        {
            FlowTypes sourceChannelFlowType = sourceChannels.ElementAt(0).FlowType;
            FlowTypes desChannelFlowType = desChannels.ElementAt(0).FlowType;

            if (sourceChannelFlowType == FlowTypes.InOut && desChannelFlowType == FlowTypes.InOut)
            {
                if (MouseHandling.Instance.DraggedConnector == ConnectorType.RightConnector)
                    return false;
                else if (MouseHandling.Instance.DraggedConnector == ConnectorType.LeftConnector ||
                        MouseHandling.Instance.TargetConnector == ConnectorType.RightConnector)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Runs four request passes over the resolved sides. Channel to channel uses the caller
        /// lists after group-covered members were removed. Source groups are paired with
        /// destination channels, destination groups with source channels, and source groups with
        /// destination groups. Each pass stamps the current _newAttenuation and _newCrosspointType.
        /// </summary>
        private void BuildRequests(IEnumerable<FlowLazyChannelVM> srcChannels, IEnumerable<FlowLazyGroupVM> srcGroups,
                    IEnumerable<FlowLazyChannelVM> desChannels, IEnumerable<FlowLazyGroupVM> desGroups, BatchCrossPointRequest fRequest,
                    bool isDragLeftConnector, bool isDropRightConnector)
        {
            BuildRequestsChannelChannel(srcChannels, desChannels, fRequest, isDragLeftConnector, isDropRightConnector);
            BuildRequestsGroupChannel(srcGroups, desChannels, fRequest);
            BuildRequestChannelGroup(desGroups, srcChannels, fRequest);
            BuildRequestsGroupGroup(srcGroups, desGroups, fRequest);
        }


        /// <summary>
        /// Every source group is paired with every destination group;
        /// CreateRouteRequestGroupGroupWithDetected decides which one is the input.
        /// </summary>
        private void BuildRequestsGroupGroup(IEnumerable<FlowLazyGroupVM> srcGroups, IEnumerable<FlowLazyGroupVM> desGroups, BatchCrossPointRequest fRequests)
        {
            foreach (FlowLazyGroupVM srcGroup in srcGroups)
            {
                foreach (FlowLazyGroupVM desGroup in desGroups)
                {
                    CreateRouteRequestGroupGroupWithDetected(srcGroup, desGroup, _newAttenuation, _newCrosspointType, fRequests);
                }
            }
        }

        private void CreateRouteRequestGroupGroupWithDetected(FlowLazyGroupVM srcGroup, FlowLazyGroupVM desGroup, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted = false)
        {
            if (srcGroup.FlowType == FlowTypes.InputGroup)
            {
                CreateRouteRequestGroupToGroup(srcGroup, desGroup, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (srcGroup.FlowType == FlowTypes.OutputGroup)
            {
                CreateRouteRequestGroupToGroup(desGroup, srcGroup, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (srcGroup.FlowType == FlowTypes.InOutGroup)
            {
                if (desGroup.FlowType == FlowTypes.InputGroup)
                {
                    CreateRouteRequestGroupToGroup(desGroup, srcGroup, attenuation, crosspointType, fRequests, isMuted);
                }
                else
                {
                    CreateRouteRequestGroupToGroup(srcGroup, desGroup, attenuation, crosspointType, fRequests, isMuted);
                }
            }
        }

        /// <summary>
        /// If the input group already has a composite to this output group, a DeleteThenAdd request
        /// replaces the crosspoint; otherwise a plain Add is sent.
        /// </summary>
        private void CreateRouteRequestGroupToGroup(FlowLazyGroupVM inputGroup, FlowLazyGroupVM outputGroup, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted)
        {
            crosspointType = GetSuitableCrosspointType(inputGroup, outputGroup, crosspointType);

            FlowRouteGroupGroupExVM exRoute = GetExRouteGroupGroup(inputGroup, outputGroup);
            if (exRoute == null)
                fRequests.PutRequestInputGroupToOutputGroup(BatchCrossPointRequest.RequestType.Add,
                                                          inputGroup.RoutableType, outputGroup.RoutableType,
                                                          inputGroup.Id, outputGroup.Id, crosspointType, attenuation, isMuted);
            else
            {
                fRequests.PutRequestInputGroupToOutputGroup(BatchCrossPointRequest.RequestType.DeleteThenAdd,
                                                         inputGroup.RoutableType, outputGroup.RoutableType,
                                                         inputGroup.Id, outputGroup.Id, crosspointType, attenuation, isMuted);
            }
        }

        /// <summary>
        /// Composite group-group routes are found on the input group's right side and matched by
        /// output id.
        /// </summary>
        private FlowRouteGroupGroupExVM GetExRouteGroupGroup(FlowLazyGroupVM inputGroup, FlowLazyGroupVM outputGroup)
        {
            foreach (FlowAbstractRouteVM route in inputGroup.RightRouteCollection)
            {
                if (route is FlowRouteGroupGroupExVM && route.OutputId == outputGroup.Id)
                    return route as FlowRouteGroupGroupExVM;
            }
            return null;
        }

        /// <summary>
        /// Pairs each group with each channel. CreateRouteRequestGroupChannelWithDetected then
        /// picks the direction from the group kind.
        /// </summary>
        private void BuildRequestsGroupChannel(IEnumerable<FlowLazyGroupVM> groups, IEnumerable<FlowLazyChannelVM> channels, BatchCrossPointRequest fRequest)
        {
            foreach (FlowLazyGroupVM group in groups)
            {
                foreach (FlowLazyChannelVM channel in channels)
                {
                    CreateRouteRequestGroupChannelWithDetected(group, channel, _newAttenuation, _newCrosspointType, fRequest);
                }
            }
        }

        /// <summary>
        /// Same pairing for destination groups against source channels, using the mirrored
        /// direction rules.
        /// </summary>
        private void BuildRequestChannelGroup(IEnumerable<FlowLazyGroupVM> groups, IEnumerable<FlowLazyChannelVM> channels, BatchCrossPointRequest fRequest)
        {
            foreach (FlowLazyGroupVM group in groups)
            {
                foreach (FlowLazyChannelVM channel in channels)
                {
                    CreateRouteRequestChannelGroupWithDetected(group, channel, _newAttenuation, _newCrosspointType, fRequest);
                }
            }
        }

        /// <summary>
        /// Input groups feed the channel and output groups receive from it. For an in-out group, an
        /// Input channel feeds the group and any other channel, InOut included, receives from the
        /// group.
        /// </summary>
        private void CreateRouteRequestGroupChannelWithDetected(FlowLazyGroupVM group, FlowLazyChannelVM channel, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted = false)
        {
            if (group.FlowType == FlowTypes.InputGroup)
            {
                CreateRouteRequestGroupToChannel(group, channel, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (group.FlowType == FlowTypes.OutputGroup)
            {
                CreateRouteRequestChannelToGroup(channel, group, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (group.FlowType == FlowTypes.InOutGroup)
            {
                if (channel.FlowType == FlowTypes.Input)
                {
                    CreateRouteRequestChannelToGroup(channel, group, attenuation, crosspointType, fRequests, isMuted);
                }
                else
                {
                    CreateRouteRequestGroupToChannel(group, channel, attenuation, crosspointType, fRequests, isMuted);
                }
            }
        }

        /// <summary>
        /// Mirror of the method above, used when the group is the destination. For an in-out group,
        /// an Output channel receives from the group and any other channel, InOut included, feeds
        /// the group. The two methods differ only in how an InOut channel is placed.
        /// </summary>
        private void CreateRouteRequestChannelGroupWithDetected(FlowLazyGroupVM group, FlowLazyChannelVM channel, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted = false)
        {
            if (group.FlowType == FlowTypes.InputGroup)
            {
                CreateRouteRequestGroupToChannel(group, channel, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (group.FlowType == FlowTypes.OutputGroup)
            {
                CreateRouteRequestChannelToGroup(channel, group, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (group.FlowType == FlowTypes.InOutGroup)
            {
                if (channel.FlowType == FlowTypes.Output)
                {
                    CreateRouteRequestGroupToChannel(group, channel, attenuation, crosspointType, fRequests, isMuted);
                }
                else
                {
                    CreateRouteRequestChannelToGroup(channel, group, attenuation, crosspointType, fRequests, isMuted);
                }
            }
        }

        /// <summary>
        /// The composite is looked up on the group side, so a channel already routed to this group
        /// gets DeleteThenAdd instead of Add.
        /// </summary>
        private void CreateRouteRequestChannelToGroup(FlowLazyChannelVM inputChannel, FlowLazyGroupVM outputGroup, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted)
        {
            crosspointType = GetSuitableCrosspointType(inputChannel, outputGroup, crosspointType);

            FlowRouteGroupChannelExVM exRoute = GetExRouteGroupChannel(outputGroup, inputChannel);
            if (exRoute == null)
                fRequests.PutRequestInputChannelToOutputGroup(BatchCrossPointRequest.RequestType.Add,
                                                              inputChannel.RoutableType, outputGroup.RoutableType,
                                                              inputChannel.Id, outputGroup.Id, crosspointType, attenuation,isMuted);
            else
            {
                fRequests.PutRequestInputChannelToOutputGroup(BatchCrossPointRequest.RequestType.DeleteThenAdd,
                                                         inputChannel.RoutableType, outputGroup.RoutableType,
                                                         inputChannel.Id, outputGroup.Id, crosspointType, attenuation,isMuted);
            }
        }

        /// <summary>
        /// Group-to-channel request; the same Add or DeleteThenAdd rule applies, keyed on an
        /// existing group-channel composite.
        /// </summary>
        private void CreateRouteRequestGroupToChannel(FlowLazyGroupVM inputGroup, FlowLazyChannelVM outputChannel, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted)
        {
            crosspointType = GetSuitableCrosspointType(inputGroup, outputChannel, crosspointType);

            FlowRouteGroupChannelExVM exRoute = GetExRouteGroupChannel(inputGroup, outputChannel);
            if (exRoute == null)
                fRequests.PutRequestInputGroupToOutputChannel(BatchCrossPointRequest.RequestType.Add,
                                                              inputGroup.RoutableType, outputChannel.RoutableType,
                                                              inputGroup.Id, outputChannel.Id, crosspointType, attenuation,isMuted);
            else
            {
                fRequests.PutRequestInputGroupToOutputChannel(BatchCrossPointRequest.RequestType.DeleteThenAdd,
                                                         inputGroup.RoutableType, outputChannel.RoutableType,
                                                         inputGroup.Id, outputChannel.Id, crosspointType, attenuation,isMuted);
            }
        }

        /// <summary>
        /// Finds a group-channel composite by the group's kind. Input groups hold them on the
        /// right, matched by output id, and output groups on the left, matched by input id. In-out
        /// groups check both sides, right first. Any other kind, such as a gating group, returns
        /// null, so its requests are always Add.
        /// </summary>
        private FlowRouteGroupChannelExVM GetExRouteGroupChannel(FlowLazyGroupVM group, FlowLazyChannelVM channel)
        {
            if (group.FlowType == FlowTypes.InputGroup)
            {
                foreach (FlowAbstractRouteVM route in group.RightRouteCollection)
                {
                    if (route is FlowRouteGroupChannelExVM && route.OutputId == channel.Id)
                        return route as FlowRouteGroupChannelExVM;
                }
            }
            else if (group.FlowType == FlowTypes.OutputGroup)
            {
                foreach (FlowAbstractRouteVM route in group.LeftRouteCollection)
                {
                    if (route is FlowRouteGroupChannelExVM && route.InputId == channel.Id)
                        return route as FlowRouteGroupChannelExVM;
                }
            }
            else if (group.FlowType == FlowTypes.InOutGroup)
            {
                foreach (FlowAbstractRouteVM route in group.RightRouteCollection)
                {
                    if (route is FlowRouteGroupChannelExVM && route.OutputId == channel.Id)
                        return route as FlowRouteGroupChannelExVM;
                }
                foreach (FlowAbstractRouteVM route in group.LeftRouteCollection)
                {
                    if (route is FlowRouteGroupChannelExVM && route.InputId == channel.Id)
                        return route as FlowRouteGroupChannelExVM;
                }
            }
            return null;
        }

        /// <summary>
        /// Pairs every source channel with every destination channel.
        /// </summary>
        private void BuildRequestsChannelChannel(IEnumerable<FlowLazyChannelVM> srcChannels, IEnumerable<FlowLazyChannelVM> desChannels,
                            BatchCrossPointRequest fRequests, bool isDragLeftConnector, bool isDropRightConnector)
        {
            foreach (FlowLazyChannelVM srcChannel in srcChannels)
            {
                foreach (FlowLazyChannelVM desChannel in desChannels)
                {
                    CreateRouteRequestChannelChannelWithDetected(srcChannel, desChannel, _newAttenuation, _newCrosspointType, fRequests);
                }
            }
        }

        /// <summary>
        /// Input sources are kept as input and Output sources are swapped to output. For an InOut
        /// source, only an Input destination swaps the pair; Output and InOut destinations keep it.
        /// Sources of any other flow type produce no request.
        /// </summary>
        private void CreateRouteRequestChannelChannelWithDetected(FlowLazyChannelVM srcChannel, FlowLazyChannelVM desChannel, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted = false)
        {
            if (srcChannel.FlowType == FlowTypes.Input)
            {
                CreateRouteRequestChannelChannel(srcChannel, desChannel, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (srcChannel.FlowType == FlowTypes.Output)
            {
                CreateRouteRequestChannelChannel(desChannel, srcChannel, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (srcChannel.FlowType == FlowTypes.InOut)
            {
                if (desChannel.FlowType == FlowTypes.Input)
                {
                    CreateRouteRequestChannelChannel(desChannel, srcChannel, attenuation, crosspointType, fRequests, isMuted);
                }
                else if (desChannel.FlowType == FlowTypes.Output)
                {
                    CreateRouteRequestChannelChannel(srcChannel, desChannel, attenuation, crosspointType, fRequests, isMuted);
                }
                else if (desChannel.FlowType == FlowTypes.InOut)
                {
                    CreateRouteRequestChannelChannel(srcChannel, desChannel, attenuation, crosspointType, fRequests, isMuted);
                }
            }
        }

        /// <summary>
        /// A pair that already has a route gets an Edit request instead of Add, so attenuation,
        /// type and mute are replaced in place.
        /// </summary>
        private void CreateRouteRequestChannelChannel(FlowLazyChannelVM input, FlowLazyChannelVM output, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted)
        {
            crosspointType = GetSuitableCrosspointType(input, output, crosspointType);

            if (!RouteChannelIsExists(input, output))
            {
                fRequests.PutRequestInputChannelToOutputChannel(BatchCrossPointRequest.RequestType.Add,
                                                                     input.RoutableType, output.RoutableType,
                                                                     input.Id, output.Id, crosspointType, attenuation, isMuted);
            }
            else
            {
                fRequests.PutRequestInputChannelToOutputChannel(BatchCrossPointRequest.RequestType.Edit,
                                                                    input.RoutableType, output.RoutableType,
                                                                    input.Id, output.Id, crosspointType, attenuation, isMuted);
            }
        }

        /// <summary>
        /// Matches any entry in the input's right-side collection with the output's id, whatever
        /// kind of route that entry is.
        /// </summary>
        private bool RouteChannelIsExists(FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel)
        {
            foreach (var route in inputChannel.RightRouteCollection)
            {
                if (route.OutputId == outputChannel.Id)
                    return true;
            }
            return false;
        }
        #endregion

        #region DeleteCrosspoint

        /// <summary>
        /// Collects the composites attached to the given groups, using Contains so each one appears
        /// only once. Input and in-out groups are scanned on the right, output and in-out groups on
        /// the left. Gating groups are not scanned here.
        /// </summary>
        private void GetListRouteOfGroup(IEnumerable<FlowLazyGroupVM> groups, List<FlowRouteGroupGroupExVM> routeGroupGroups, List<FlowRouteGroupChannelExVM> routeGroupChannels)
        {
            foreach (FlowLazyGroupVM group in groups)
            {
                if (group.FlowType == FlowTypes.InputGroup || group.FlowType == FlowTypes.InOutGroup)
                {
                    foreach (FlowAbstractRouteVM route in group.RightRouteCollection)
                    {
                        if (route is FlowRouteGroupGroupExVM)
                        {
                            if (!routeGroupGroups.Contains(route))
                                routeGroupGroups.Add(route as FlowRouteGroupGroupExVM);
                        }
                        else if (route is FlowRouteGroupChannelExVM)
                        {
                            if (!routeGroupChannels.Contains(route))
                                routeGroupChannels.Add(route as FlowRouteGroupChannelExVM);
                        }
                    }
                }
                if (group.FlowType == FlowTypes.OutputGroup || group.FlowType == FlowTypes.InOutGroup)
                {
                    foreach (FlowAbstractRouteVM route in group.LeftRouteCollection)
                    {
                        if (route is FlowRouteGroupGroupExVM)
                        {
                            if (!routeGroupGroups.Contains(route))
                                routeGroupGroups.Add(route as FlowRouteGroupGroupExVM);
                        }
                        else if (route is FlowRouteGroupChannelExVM)
                        {
                            if (!routeGroupChannels.Contains(route))
                                routeGroupChannels.Add(route as FlowRouteGroupChannelExVM);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects composites and channel routes on both sides of each channel, whatever its flow
        /// type. Member links match neither type test and are skipped.
        /// </summary>
        private void GetListRouteOfChannel(IEnumerable<FlowLazyChannelVM> channels, List<FlowRouteGroupChannelExVM> routeGroupChannels, List<FlowRouteVM> routeChannels)
        {
            foreach (FlowLazyChannelVM channel in channels)
            {
                foreach (FlowAbstractRouteVM route in channel.RightRouteCollection)
                {
                    if (route is FlowRouteGroupChannelExVM)
                    {
                        if (!routeGroupChannels.Contains(route))
                            routeGroupChannels.Add(route as FlowRouteGroupChannelExVM);
                    }
                    else if (route is FlowRouteVM)
                    {
                        if (!routeChannels.Contains(route))
                            routeChannels.Add(route as FlowRouteVM);
                    }
                }
                foreach (FlowAbstractRouteVM route in channel.LeftRouteCollection)
                {
                    if (route is FlowRouteGroupChannelExVM)
                    {
                        if (!routeGroupChannels.Contains(route))
                            routeGroupChannels.Add(route as FlowRouteGroupChannelExVM);
                    }
                    else if (route is FlowRouteVM)
                    {
                        if (!routeChannels.Contains(route))
                            routeChannels.Add(route as FlowRouteVM);
                    }
                }
            }
        }

        /// <summary>
        /// Removes overlap so each crosspoint is deleted once, at the highest level being deleted.
        /// Group-channel composites whose routes also belong to a group-group composite on the list
        /// are dropped, and so are channel routes owned by any listed composite. Example: deleting
        /// G1 to G2, whose child A to B also has parent G1 to B, leaves only the G1 to G2 request.
        /// </summary>
        private void CleanUp(List<FlowRouteGroupGroupExVM> routeGroupGroups, List<FlowRouteGroupChannelExVM> routeGroupChannels, List<FlowRouteVM> routeChannels)
        {
            foreach (FlowRouteGroupGroupExVM gr in routeGroupGroups)
            {
                foreach (FlowRouteVM r in gr.ChildrenRoutes)
                {
                    foreach (FlowRouteGroupChannelExVM rgc in r.RouteGroupChannelParents)
                    {
                        routeGroupChannels.Remove(rgc);
                    }
                }
            }

            // Removals are gathered first because routeChannels is being enumerated. A route
            // matched by two parents is listed twice, and the second Remove does nothing.
            List<FlowRouteVM> needToDeleteRoutes = new List<FlowRouteVM>();
            foreach (FlowRouteVM r in routeChannels)
            {
                foreach (FlowRouteGroupGroupExVM rgr in r.RouteGroupGroupParents)
                {
                    if (routeGroupGroups.Contains(rgr))
                        needToDeleteRoutes.Add(r);
                }

                foreach (FlowRouteGroupChannelExVM rgr in r.RouteGroupChannelParents)
                {
                    if (routeGroupChannels.Contains(rgr))
                        needToDeleteRoutes.Add(r);
                }
            }

            foreach (FlowRouteVM item in needToDeleteRoutes)
            {
                routeChannels.Remove(item);
            }
        }

        /// <summary>
        /// Group-channel composites of gating groups are not deleted as group crosspoints. Their
        /// child routes go into the channel-route list instead. The loop runs over a copy because
        /// routeGCs is changed inside it.
        /// </summary>
        private void FilterRouteFromGatingGroup(List<FlowRouteGroupChannelExVM> routeGCs, List<FlowRouteVM> routes)
        {
            foreach (FlowRouteGroupChannelExVM route in new List<FlowRouteGroupChannelExVM>(routeGCs))
            {
                if (route.Group.FlowType == FlowTypes.GatingGroup)
                {
                    routes.AddRange(route.ChildrenRoutes);
                    routeGCs.Remove(route);
                }
            }
        }

        /// <summary>
        /// Same expansion for group-group composites whose input is a gating group.
        /// </summary>
        private void FilterRouteFromGatingGroup(List<FlowRouteGroupGroupExVM> routeGGs, List<FlowRouteVM> routes)
        {
            foreach (FlowRouteGroupGroupExVM route in new List<FlowRouteGroupGroupExVM>(routeGGs))
            {
                if (route.InputGroup.FlowType == FlowTypes.GatingGroup)
                {
                    routes.AddRange(route.ChildrenRoutes);
                    routeGGs.Remove(route);
                }
            }
        }

        /// <summary>
        /// Works on copies so the caller's lists are unchanged, then adds everything reachable from
        /// the selected groups and channels. Gating composites are expanded before CleanUp, so
        /// CleanUp no longer sees them and keeps their children as single route deletions. Requests
        /// are queued as group-group, then group-channel, then channel routes.
        /// </summary>
        internal void BuildDeleteRoutesRequest(IEnumerable<FlowLazyGroupVM> groups, IEnumerable<FlowLazyChannelVM> channels,
                                                    List<FlowRouteGroupGroupExVM> routeGroupGroups, List<FlowRouteGroupChannelExVM> routeGroupChannels,
                                                    List<FlowRouteVM> routeChannels, BatchCrossPointRequest fRequest)
        {
            List<FlowRouteGroupGroupExVM> routeGGs = new List<FlowRouteGroupGroupExVM>(routeGroupGroups);
            List<FlowRouteGroupChannelExVM> routeGCs = new List<FlowRouteGroupChannelExVM>(routeGroupChannels);
            List<FlowRouteVM> routes = new List<FlowRouteVM>(routeChannels);
            GetListRouteOfGroup(groups, routeGGs, routeGCs);
            GetListRouteOfChannel(channels, routeGCs, routes);

            FilterRouteFromGatingGroup(routeGGs, routes);
            FilterRouteFromGatingGroup(routeGCs, routes);
            CleanUp(routeGGs, routeGCs, routes);

            //make request
            BuildDeleteRoutesRequest(routeGGs, fRequest);
            BuildDeleteRoutesRequest(routeGCs, fRequest);
            BuildDeleteRoutesRequest(routes, fRequest);
        }


        /// <summary>
        /// Calls DanteHelper.AddRout with null for both trailing arguments. When channels were
        /// given, an Output channel contributes the input end of each route on its left side, and
        /// any other channel contributes itself. The routeChannels list is used only when no
        /// channels were given, and then each route's input channel is passed.
        /// </summary>
        internal void Dante_UnsubscribeRoute(IEnumerable<FlowLazyGroupVM> groups, IEnumerable<FlowLazyChannelVM> channels,
                                                   List<FlowRouteGroupGroupExVM> routeGroupGroups, List<FlowRouteGroupChannelExVM> routeGroupChannels,
                                                   List<FlowRouteVM> routeChannels)
        {
            if (channels.Count() > 0)
            {
                foreach (FlowLazyChannelVM ch in channels)
                {
                    if (ch.FlowType == FlowTypes.Output)
                    {
                        foreach (FlowAbstractRouteVM route in ch.LeftRouteCollection)
                        {
                            DanteController.Business.Wrapper.DanteHelper.Instance.AddRout(route.InputChannel.TreeModel.DeviceName, route.InputChannel.TreeModel.ChannelId, null, null);
                        }
                    }
                    else
                        DanteController.Business.Wrapper.DanteHelper.Instance.AddRout(ch.TreeModel.DeviceName, ch.TreeModel.ChannelId, null, null);

                }
            }
            else if (routeChannels.Count() > 0)
            {
                foreach (FlowRouteVM route in routeChannels)
                {
                    DanteController.Business.Wrapper.DanteHelper.Instance.AddRout(route.InputChannel.TreeModel.DeviceName, route.InputChannel.TreeModel.ChannelId, null, null);
                }
            }
        }

        /// <summary>
        /// One Delete request per channel route, carrying the route's stored routable types,
        /// crosspoint type and attenuation.
        /// </summary>
        internal void BuildDeleteRoutesRequest(List<FlowRouteVM> routes, BatchCrossPointRequest fRequest)
        {
            foreach (var route in routes)
            {
                fRequest.PutRequestInputChannelToOutputChannel(BatchCrossPointRequest.RequestType.Delete,
                                                               route.InputRoutableType, route.OutputRoutableType,
                                                               route.InputId, route.OutputId, route.CrosspointType,route.Attenuation,!route.IsMute);
            }
        }

        /// <summary>
        /// Only the group ids and routable types come from the composite; the crosspoint type,
        /// attenuation and mute are fixed at Unknown, empty and false.
        /// </summary>
        internal void BuildDeleteRoutesRequest(List<FlowRouteGroupGroupExVM> routeGGs, BatchCrossPointRequest fRequest)
        {
            foreach (var route in routeGGs)
            {
                fRequest.PutRequestInputGroupToOutputGroup(BatchCrossPointRequest.RequestType.Delete,
                                                           route.InputGroup.RoutableType, route.OutputGroup.RoutableType,
                                                           route.InputId, route.OutputId, CrosspointType.Unknown, "", false);

            }
        }

        internal void BuildDeleteRoutesRequest(List<FlowRouteGroupChannelExVM> routeGCs, BatchCrossPointRequest fRequest)
        {
            foreach (var route in routeGCs)
            {
                // IsChannelToGroup picks the request kind: channel to output group, or input group
                // to channel.
                if (!route.IsChannelToGroup)
                    fRequest.PutRequestInputGroupToOutputChannel(BatchCrossPointRequest.RequestType.Delete,
                                                                route.InputChannel.RoutableType, route.OutputChannel.RoutableType,
                                                                route.InputId, route.OutputId, CrosspointType.Unknown, "", false);
                else
                    fRequest.PutRequestInputChannelToOutputGroup(BatchCrossPointRequest.RequestType.Delete,
                                                                route.InputChannel.RoutableType, route.OutputChannel.RoutableType,
                                                                route.InputId, route.OutputId, CrosspointType.Unknown, "", false);
            }
        }
        #endregion


        #region Validate

        /// <summary>
        /// Checks a drop onto a group. Sources are the chosen channels plus the members of source
        /// groups, and duplicates are kept. The check fails when there are no sources, or when the
        /// target has no members and canAddMember is false. Otherwise each target member must pass
        /// ValidateBasicRouting against every source. With canAddMember true and an empty target
        /// group the loop never runs, and the result is true.
        /// </summary>
        internal bool ValidateDragDropRoutingType(IEnumerable<FlowLazyChannelVM> sourceChannels, IEnumerable<FlowLazyGroupVM> sourceGroups, FlowLazyGroupVM desGroup, bool canAddMember = false, bool isShowErrMsg = true)
        {
            List<FlowLazyChannelVM> allSources = new List<FlowLazyChannelVM>(sourceChannels);
            foreach (FlowLazyGroupVM group in sourceGroups)
            {
                foreach (FlowRouteGroupMemberVM route in group.RouteMembers.Values)
                {
                    allSources.Add(route.MemberChannel);
                }
            }
            if (allSources.Count() > 0)
            {
                if (canAddMember || desGroup.HasMember())
                {
                    foreach (FlowRouteGroupMemberVM route in desGroup.RouteMembers.Values)
                    {
                        if (!ValidateBasicRouting(allSources, route.MemberChannel, isShowErrMsg))
                            return false;
                    }
                }
                else
                    return false;
            }
            else
                return false;
            return true;
        }


        /// <summary>
        /// Checks a drop onto a channel. Members of source groups are added, once each, only if
        /// their flow type differs from the target's, or if it matches but their routable type
        /// differs. Example: for an Output target, an Output member of the same routable type is
        /// left out, so the same-type rule below does not reject its group. No sources means false.
        /// </summary>
        internal bool ValidateDragDropRoutingType(IEnumerable<FlowLazyChannelVM> sourceChannels, IEnumerable<FlowLazyGroupVM> sourceGroups, FlowLazyChannelVM desChannel, bool isShowErrMsg = true)
        {
            List<FlowLazyChannelVM> allSources = new List<FlowLazyChannelVM>(sourceChannels);
            foreach (FlowLazyGroupVM group in sourceGroups)
            {
                foreach (FlowRouteGroupMemberVM route in group.RouteMembers.Values)
                {
                    if (route.MemberChannel.FlowType != desChannel.FlowType)
                    {
                        if (!allSources.Contains(route.MemberChannel))
                            allSources.Add(route.MemberChannel);
                    }
                    else 
                        if (route.MemberChannel.FlowType == desChannel.FlowType && route.MemberChannel.RoutableType != desChannel.RoutableType)
                        {
                            if (!allSources.Contains(route.MemberChannel))
                                allSources.Add(route.MemberChannel);
                        }
                }
            }

            if (allSources.Count() > 0)
            {
                if (!ValidateBasicRouting(allSources, desChannel, isShowErrMsg))
                    return false;
            }
            else
                return false;

            return true;
        }

        internal bool ValidateRoutingLoop(IEnumerable<FlowLazyChannelVM> srcChannels, IEnumerable<FlowLazyGroupVM> srcGroups,
                                          IEnumerable<FlowLazyChannelVM> desChannels, IEnumerable<FlowLazyGroupVM> desGroups)
        {
            return true;
        }

        /// <summary>
        /// Accepts exactly one target, which is taken to be a group; any other count returns false
        /// without a message.
        /// </summary>
        internal bool ValidateAddMemberToGatingGroup(FlowLazyChannelVM channelMember, IEnumerable<FlowLazyChannelVM> gatingGroups, bool isShowErrMsg)
        {
            if (gatingGroups.Count() != 1)
            {
                return false;
            }
            return ValidateAddMember(new List<FlowLazyChannelVM>() { channelMember }, gatingGroups.First() as FlowLazyGroupVM, isShowErrMsg);
        }

        /// <summary>
        /// Returns the result for the first item only; an empty sequence returns false.
        /// </summary>
        internal bool ValidateAddMember(FlowLazyChannelVM channelMember, IEnumerable<FlowLazyChannelVM> groups, bool isShowErrMsg)
        {
            foreach (FlowLazyChannelVM group in groups)
            {
                return ValidateAddMember(new List<FlowLazyChannelVM>() { channelMember }, group as FlowLazyGroupVM, isShowErrMsg);
            }
            return false;
        }

        /// <summary>
        /// Gating groups have their own membership rules; every other group type uses the
        /// normal-group rules.
        /// </summary>
        internal bool ValidateAddMember(IEnumerable<FlowLazyChannelVM> channelMembers, FlowLazyGroupVM group, bool isShowErrMsg)
        {
            if (group.FlowType == FlowTypes.GatingGroup)
                return ValidateAddMemberToGatingGroup(channelMembers, group, isShowErrMsg);
            else
                return ValidateAddMemberToNormalGroup(channelMembers, group, isShowErrMsg);
        }

        /// <summary>
        /// Rejects a source and target of the same flow type, with no message, unless both are
        /// InOut and have different ids. Example: Input to Input fails, and an InOut channel to
        /// itself fails. Two non-InOut channels on the same physical component fail as well, and
        /// this is the only case that shows a message. The first failing source ends the check.
        /// </summary>
        private bool ValidateBasicRouting(IEnumerable<FlowLazyChannelVM> sourceChannels, FlowLazyChannelVM desChannel, bool isShowErrMsg = true)
        {
            foreach (FlowLazyChannelVM sourceChannel in sourceChannels)
            {
                if (sourceChannel.FlowType == desChannel.FlowType)
                {
                    if (sourceChannel.FlowType == FlowTypes.InOut)
                    {
                        if (sourceChannel.Id == desChannel.Id)
                            return false;
                    }
                    else
                        return false;
                }
                if (sourceChannel.FlowType != FlowTypes.InOut &&
                    desChannel.FlowType != FlowTypes.InOut &&
                    sourceChannel.PhysicalComponentId == desChannel.PhysicalComponentId)
                {
                    if (isShowErrMsg)
                    {
                        // The cursor is reset before the modal box so the busy or drag cursor is
                        // not left showing behind it.
                        MouseCursorHandling.Instance.ResetMouseCuror();
                        string msg = Properties.Resources.SameChannelError + "\n" + sourceChannel.Name + Properties.Resources.and + desChannel.Name + Properties.Resources.areSame;
                        C1MessageBox.Show(WindowUtils.GetDanteWindow(), msg, Properties.Resources.Route, MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each candidate must be a Microphone, DigitalMic, Mix2 or Mix4 channel. It must also be
        /// already in this gating group or in the list of microphones still free for gating. The
        /// first failure shows its message, if requested, and returns false. No members or a null
        /// group returns false.
        /// </summary>
        private bool ValidateAddMemberToGatingGroup(IEnumerable<FlowLazyChannelVM> channelMembers, FlowLazyGroupVM group, bool isShowErrMsg)
        {
            if (channelMembers.Count() > 0 && group != null)
            {
                List<uint> channelListReso = new List<uint>();
                // The free-microphone list is fetched once for the whole batch, not once per
                // candidate.
                channelListReso = this._flowManager.ActiveResourceChannel.GetAvailableMicForGatingGroup();
                foreach (FlowLazyChannelVM item in channelMembers)
                {
                    if (item.RoutableType != RoutableType.Microphone && item.RoutableType != RoutableType.DigitalMic 
                        && item.RoutableType != RoutableType.Mix2 && item.RoutableType != RoutableType.Mix4)
                    {
                        if (isShowErrMsg)
                        {
                            MouseCursorHandling.Instance.ResetMouseCuror();
                            C1MessageBox.Show(WindowUtils.GetDanteWindow(), Properties.Resources.DifTypeGatingGroupError, Properties.Resources.AddMictoGatingGroup, MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                        }
                        return false;
                    }
                    if (!_flowManager.ActiveResourceChannel.IsContainMemberForGatingGroup(item, group) && !channelListReso.Contains(item.Id))
                    {
                        if (isShowErrMsg)
                        {
                            MouseCursorHandling.Instance.ResetMouseCuror();
                            C1MessageBox.Show(WindowUtils.GetDanteWindow(), item.Name + Properties.Resources.IsAlreadyInGatingGroup, Properties.Resources.AddMictoGatingGroup, MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                        }
                        return false;
                    }
                }
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Each candidate's routable type must support groups at all and must equal the group's
        /// routable type. Example: a channel whose routable type differs from the group's is
        /// rejected with the name-pair message. No members or a null group returns false.
        /// </summary>
        private bool ValidateAddMemberToNormalGroup(IEnumerable<FlowLazyChannelVM> channelMembers, FlowLazyGroupVM group, bool isShowErrMsg)
        {
            if (channelMembers.Count() > 0 && group != null)
            {
                foreach (FlowLazyChannelVM item in channelMembers)
                {
                    if (!FlowFactory.Instance.IsGroupSupport(item.RoutableType))
                    {
                        if (isShowErrMsg)
                        {
                            MouseCursorHandling.Instance.ResetMouseCuror();
                            C1MessageBox.Show(WindowUtils.GetDanteWindow(), item.RoutableType.ToString() + Properties.Resources.AddGroupTypeNotSupportErr, Properties.Resources.AddGroupErr, MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                        }
                        return false;
                    }
                    if (item.RoutableType != group.RoutableType)
                    {
                        if (isShowErrMsg)
                        {
                            C1MessageBox.Show(WindowUtils.GetDanteWindow(), item.Name.ToString() + ", " + group.Name.ToString() + Properties.Resources.AddGroupTypeDifferentErr, Properties.Resources.AddGroupErr, MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                            MouseCursorHandling.Instance.ResetMouseCuror();
                        }
                        return false;
                    }
                }
            }
            else
                return false;
            return true;
        }
        #endregion


        #region Route Changed
        /// <summary>
        /// Builds one combo covering all known channel routes. Each route is put into NewRoutes
        /// again, and its composites are created or updated from its ends' current group links.
        /// Nothing is registered or drawn here; the caller does that with the returned combo.
        /// </summary>
        internal FlowRouteCombo InitRouteExternal()
        {
            FlowRouteCombo routeCombo = new FlowRouteCombo();
            foreach (FlowRouteVM r in _routeChannel)
            {
                UpdateRouteCombo(r, routeCombo);
            }
            return routeCombo;
        }

        /// <summary>
        /// For every input group and output group pair, a missing composite is created with this
        /// route as its first child. An existing one gets the route added unless a child with the
        /// same ends is already there, and its shown properties are then recomputed. New and edited
        /// composites are reported apart in the combo and registered later by
        /// AddNewRouteComboToResources.
        /// </summary>
        private void CreateorUpdateRouteGroupGroup(List<FlowLazyGroupVM> inputGroups, List<FlowLazyGroupVM> outputGroups, FlowRouteVM fRoute, FlowRouteCombo frouteCombo)
        {
            List<FlowRouteGroupGroupExVM> newRouteGroupGroups = new List<FlowRouteGroupGroupExVM>();
            List<FlowRouteGroupGroupExVM> editedRouteGroupGroups = new List<FlowRouteGroupGroupExVM>();
            foreach (FlowLazyGroupVM srcGroup in inputGroups)
            {
                foreach (FlowLazyGroupVM desGroup in outputGroups)
                {
                    FlowRouteGroupGroupExVM routeGroupGroup = GetFlowRouteGroupGroup(srcGroup, desGroup);
                    if (routeGroupGroup == null)
                    {
                        if (srcGroup.Id != desGroup.Id) //Don't create exRoundGroupGroup if use inout group
                        {
                            List<Point> points = new List<Point>();
                            points.Add(this.GetConnector(srcGroup));
                            points.Add(this.GetConnector(desGroup, true));

                            routeGroupGroup = new FlowRouteGroupGroupExVM(_flowManager, points, srcGroup, desGroup);
                            routeGroupGroup.ChildrenRoutes.Add(fRoute);
                            fRoute.RouteGroupGroupParents.Add(routeGroupGroup);

                            routeGroupGroup.UpdateRouteGroupAllProperties();
                            newRouteGroupGroups.Add(routeGroupGroup);
                        }
                    }
                    else
                    {
                        if (!CheckInChildrenRouteofRouteGG(fRoute, routeGroupGroup))
                        {
                            routeGroupGroup.ChildrenRoutes.Add(fRoute);
                            fRoute.RouteGroupGroupParents.Add(routeGroupGroup);
                        }
                        routeGroupGroup.UpdateRouteGroupAllProperties();
                        editedRouteGroupGroups.Add(routeGroupGroup);
                    }
                }
            }
            frouteCombo.NewRouteGroupGroups.AddRange(newRouteGroupGroups);
            frouteCombo.EditedRouteGroupGroups.AddRange(editedRouteGroupGroups);
        }

        /// <summary>
        /// Same create-or-update logic for input group to output channel. A composite is created
        /// only when the channel's routable type differs from the group's. Example: a group and a
        /// channel of the same routable type get no group-channel composite, and their link stays a
        /// plain route.
        /// </summary>
        private void CreateorUpdateRouteGroupChannel(List<FlowLazyGroupVM> inputGroups, FlowLazyChannelVM outputItem, FlowRouteVM fRoute, FlowRouteCombo frouteCombo)
        {
            List<FlowRouteGroupChannelExVM> newRouteGroupChannels = new List<FlowRouteGroupChannelExVM>();
            List<FlowRouteGroupChannelExVM> editedRouteGroupChannels = new List<FlowRouteGroupChannelExVM>();
            foreach (FlowLazyGroupVM srcGroup in inputGroups)
            {
                FlowRouteGroupChannelExVM routeGroupChannel = GetFlowRouteGroupChannel(srcGroup, outputItem);
                if (routeGroupChannel == null)
                {
                    if (outputItem.RoutableType != srcGroup.RoutableType)
                    {
                        List<Point> points = new List<Point>();
                        points.Add(this.GetConnector(srcGroup));
                        points.Add(this.GetConnector(outputItem, true));

                        routeGroupChannel = new FlowRouteGroupChannelExVM(_flowManager, points, srcGroup, outputItem);
                        routeGroupChannel.ChildrenRoutes.Add(fRoute);
                        fRoute.RouteGroupChannelParents.Add(routeGroupChannel);

                        routeGroupChannel.UpdateRouteGroupAllProperties();
                        newRouteGroupChannels.Add(routeGroupChannel);
                    }
                }
                else
                {
                    if (!CheckInChildrenRouteofRouteGC(fRoute, routeGroupChannel))
                    {
                        routeGroupChannel.ChildrenRoutes.Add(fRoute);
                        fRoute.RouteGroupChannelParents.Add(routeGroupChannel);
                    }
                    routeGroupChannel.UpdateRouteGroupAllProperties();
                    editedRouteGroupChannels.Add(routeGroupChannel);
                }
            }
            frouteCombo.NewRouteGroupChannels.AddRange(newRouteGroupChannels);
            frouteCombo.EditedRouteGroupChannels.AddRange(editedRouteGroupChannels);
        }


        /// <summary>
        /// Channel-to-group version: the composite is looked up on the input channel's right side,
        /// created with isChannelToGroup true, and again only when the routable types differ.
        /// </summary>
        private void CreateorUpdateRouteChannelGroup(FlowLazyChannelVM inputItem, List<FlowLazyGroupVM> outputGroups, FlowRouteVM fRoute, FlowRouteCombo frouteCombo)
        {
            List<FlowRouteGroupChannelExVM> newRouteGroupChannels = new List<FlowRouteGroupChannelExVM>();
            List<FlowRouteGroupChannelExVM> editedRouteGroupChannels = new List<FlowRouteGroupChannelExVM>();
            foreach (FlowLazyGroupVM srcGroup in outputGroups)
            {
                FlowRouteGroupChannelExVM routeGroupChannel = GetFlowRouteChannelGroup(inputItem, srcGroup);
                if (routeGroupChannel == null)
                {
                    if (srcGroup.RoutableType != inputItem.RoutableType)
                    {
                        List<Point> points = new List<Point>();
                        points.Add(this.GetConnector(inputItem));
                        points.Add(this.GetConnector(srcGroup, true));

                        routeGroupChannel = new FlowRouteGroupChannelExVM(_flowManager, points, srcGroup, inputItem, isChannelToGroup: true);
                        routeGroupChannel.ChildrenRoutes.Add(fRoute);
                        fRoute.RouteGroupChannelParents.Add(routeGroupChannel);

                        routeGroupChannel.UpdateRouteGroupAllProperties();
                        newRouteGroupChannels.Add(routeGroupChannel);
                    }
                }
                else
                {
                    if (!CheckInChildrenRouteofRouteGC(fRoute, routeGroupChannel))
                    {
                        routeGroupChannel.ChildrenRoutes.Add(fRoute);
                        fRoute.RouteGroupChannelParents.Add(routeGroupChannel);
                    }
                    routeGroupChannel.UpdateRouteGroupAllProperties();
                    editedRouteGroupChannels.Add(routeGroupChannel);
                }
            }
            frouteCombo.NewRouteGroupChannels.AddRange(newRouteGroupChannels);
            frouteCombo.EditedRouteGroupChannels.AddRange(editedRouteGroupChannels);
        }


        /// <summary>
        /// Used after a route's attributes change. It only recomputes the composites that already
        /// list the route as a child, and never creates new ones.
        /// </summary>
        private void UpdateRouteCombo(FlowRouteVM fRoute)
        {
            //Update only
            //have to check two side
            foreach (FlowRouteGroupGroupExVM rGroup in fRoute.RouteGroupGroupParents)
            {
                rGroup.UpdateRouteGroupAllProperties();
            }
            foreach (FlowRouteGroupChannelExVM rGroup in fRoute.RouteGroupChannelParents)
            {
                rGroup.UpdateRouteGroupAllProperties();
            }
        }


        /// <summary>
        /// Gathers the channel routes of each newly linked member: the right side for Input
        /// channels, the left for Output channels, both for InOut. A member of any other flow type
        /// ends the scan at once, and routes found before it are still processed. If routes were
        /// found, each is run through the combo update so the new membership can create composites.
        /// </summary>
        public void UpdateRouteCombo(List<FlowRouteGroupMemberVM> listnewMembers, FlowRouteCombo frouteCombo)
        {
            List<FlowRouteVM> fRouteList = new List<FlowRouteVM>();
            List<FlowChannelVM> channelList = new List<FlowChannelVM>();
            foreach (FlowRouteGroupMemberVM item in listnewMembers)
            {
                FlowLazyChannelVM channelItem = item.MemberChannel;
                if (channelItem.FlowType == FlowTypes.Input)
                {
                    foreach (FlowAbstractRouteVM relationShip in channelItem.RightRouteCollection)
                    {
                        if (relationShip.FlowType == FlowTypes.InternalRouteChannel)
                        {
                            fRouteList.Add(relationShip as FlowRouteVM);   //need to update 
                        }
                    }
                    continue;
                }

                if (channelItem.FlowType == FlowTypes.Output)
                {
                    foreach (FlowAbstractRouteVM relationShip in channelItem.LeftRouteCollection)
                    {
                        if (relationShip.FlowType == FlowTypes.InternalRouteChannel)
                        {
                            fRouteList.Add(relationShip as FlowRouteVM);   //need to update 
                        }
                    }
                    continue;
                }

                if (channelItem.FlowType == FlowTypes.InOut)
                {
                    foreach (FlowAbstractRouteVM relationShip in channelItem.LeftRouteCollection)
                    {
                        if (relationShip.FlowType == FlowTypes.InternalRouteChannel)
                        {
                            fRouteList.Add(relationShip as FlowRouteVM);   //need to update 
                        }
                    }
                    foreach (FlowAbstractRouteVM relationShip in channelItem.RightRouteCollection)
                    {
                        if (relationShip.FlowType == FlowTypes.InternalRouteChannel)
                        {
                            fRouteList.Add(relationShip as FlowRouteVM);   //need to update 
                        }
                    }

                }
                else
                    break;

            }
            if (fRouteList.Count > 0)  //update combo
            {
                foreach (FlowRouteVM routeVM in fRouteList)
                {
                    //have to check two side side
                    UpdateRouteCombo(routeVM, frouteCombo);
                }
            }
            else   //update combo from routeGC and RouteGG
            {
                // With no routes found, the first link's parent group decides which side's
                // composites are set to the mixed state with the -21.000 sentinel. listnewMembers
                // must be non-empty on this path.
                FlowLazyGroupVM parent = listnewMembers.ElementAt(0).ParentGroup;
                if (parent.FlowType == FlowTypes.InputGroup || parent.FlowType == FlowTypes.GatingGroup)
                {
                    foreach (FlowAbstractRouteVM item in parent.RightRouteCollection)
                    {
                        if (item.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        {
                            (item as FlowRouteGroupGroupExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, new decimal(21000, 0, 0, true, 3).ToString(), ViewableRouteType.MixState);
                        }
                        else if (item.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        {
                            (item as FlowRouteGroupChannelExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, new decimal(21000, 0, 0, true, 3).ToString(), ViewableRouteType.MixState);
                        }
                    }
                }
                else if (parent.FlowType == FlowTypes.OutputGroup)
                {
                    foreach (FlowAbstractRouteVM item in parent.LeftRouteCollection)
                    {
                        if (item.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        {
                            (item as FlowRouteGroupGroupExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, new decimal(21000, 0, 0, true, 3).ToString(), ViewableRouteType.MixState);
                        }
                        else if (item.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        {
                            (item as FlowRouteGroupChannelExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, new decimal(21000, 0, 0, true, 3).ToString(), ViewableRouteType.MixState);
                        }
                    }
                }
                else if (parent.FlowType == FlowTypes.InOutGroup)
                {

                    foreach (FlowAbstractRouteVM item in parent.LeftRouteCollection)
                    {
                        if (item.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        {
                            (item as FlowRouteGroupGroupExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, new decimal(21000, 0, 0, true, 3).ToString(), ViewableRouteType.MixState);
                        }
                        else if (item.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        {
                            (item as FlowRouteGroupChannelExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, new decimal(21000, 0, 0, true, 3).ToString(), ViewableRouteType.MixState);
                        }
                    }
                    foreach (FlowAbstractRouteVM item in parent.RightRouteCollection)
                    {
                        if (item.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        {
                            (item as FlowRouteGroupGroupExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, new decimal(21000, 0, 0, true, 3).ToString(), ViewableRouteType.MixState);
                        }
                        else if (item.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        {
                            (item as FlowRouteGroupChannelExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, new decimal(21000, 0, 0, true, 3).ToString(), ViewableRouteType.MixState);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Finds the groups on each end through the member links on that channel's left-side
        /// collection. Input ends are searched only for Input or InOut channels, and output ends
        /// only for Output or InOut channels. Example: A in group G1 routed to B in group G2 gives
        /// one G1 to G2 composite, one G1 to B composite and one A to G2 composite.
        /// </summary>
        private void UpdateRouteCombo(FlowRouteVM fRoute, FlowRouteCombo fRouteCombo)
        {
            FlowLazyChannelVM channelInput = fRoute.InputChannel;
            FlowLazyChannelVM channelOutput = fRoute.OutputChannel;
            List<FlowLazyGroupVM> srcGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyGroupVM> desGroups = new List<FlowLazyGroupVM>();
            if (channelInput.FlowType == FlowTypes.Input || channelInput.FlowType == FlowTypes.InOut)
            {
                foreach (FlowAbstractRouteVM item in channelInput.LeftRouteCollection)
                {
                    if (item is FlowRouteGroupMemberVM)
                    {
                        srcGroups.Add((item as FlowRouteGroupMemberVM).ParentGroup);
                    }
                }
            }
            if (channelOutput.FlowType == FlowTypes.Output || channelOutput.FlowType == FlowTypes.InOut)
            {
                foreach (FlowAbstractRouteVM item in channelOutput.LeftRouteCollection)
                {
                    if (item is FlowRouteGroupMemberVM)
                    {
                        desGroups.Add((item as FlowRouteGroupMemberVM).ParentGroup);
                    }
                }
            }

            //to add to canvas
            fRouteCombo.NewRoutes.Add(fRoute); //need to do this step first

            CreateorUpdateRouteGroupGroup(srcGroups, desGroups, fRoute, fRouteCombo);
            CreateorUpdateRouteGroupChannel(srcGroups, channelOutput, fRoute, fRouteCombo);
            CreateorUpdateRouteChannelGroup(channelInput, desGroups, fRoute, fRouteCombo);
        }

        /// <summary>
        /// Detaches every channel route of the member from every group-group composite of the
        /// parent. Remove does nothing for pairs that were never linked. Each composite is then
        /// deleted if it has no children left, or refreshed otherwise.
        /// </summary>
        private void UnRelatedRouteFromRouteGroupGroups(FlowLazyGroupVM parent, FlowLazyChannelVM member)
        {
            List<FlowRouteVM> tobeRemovedRoutes = member.GetRoute();
            List<FlowRouteGroupGroupExVM> tobeRemovedRouteGroups = parent.GetRouteGroupGroup();

            foreach (FlowRouteVM route in tobeRemovedRoutes)
            {
                foreach (FlowRouteGroupGroupExVM routeGroup in tobeRemovedRouteGroups)
                {
                    route.RouteGroupGroupParents.Remove(routeGroup);
                    routeGroup.ChildrenRoutes.Remove(route);
                }
            }

            DeleteorUpdateRouteGroupGroups(tobeRemovedRouteGroups);
        }

        /// <summary>
        /// Group-channel counterpart of UnRelatedRouteFromRouteGroupGroups, with the same
        /// detach-then-delete-or-refresh order.
        /// </summary>
        private void UnRelatedRouteFromRouteGroupChannels(FlowLazyGroupVM parent, FlowLazyChannelVM member)
        {
            List<FlowRouteVM> tobeRemovedRoutes = member.GetRoute();
            List<FlowRouteGroupChannelExVM> tobeRemovedRouteGroups = parent.GetRouteGroupChannel();

            foreach (FlowRouteVM route in tobeRemovedRoutes)
            {
                foreach (FlowRouteGroupChannelExVM routeGroup in tobeRemovedRouteGroups)
                {
                    route.RouteGroupChannelParents.Remove(routeGroup);
                    routeGroup.ChildrenRoutes.Remove(route);
                }
            }

            DeleteorUpdateRouteGroupChannels(tobeRemovedRouteGroups);
        }

        /// <summary>
        /// Applies the delete-or-refresh rule to each composite in the list.
        /// </summary>
        private void DeleteorUpdateRouteGroupGroups(List<FlowRouteGroupGroupExVM> routeGGs)
        {
            foreach (FlowRouteGroupGroupExVM route in routeGGs)
            {
                DeleteorUpdateRouteGroupGroup(route);
            }
        }

        // Delete RouteGroup has no childrenRoute 
        private void DeleteorUpdateRouteGroupGroups(FlowRouteVM route)
        {
            foreach (FlowRouteGroupGroupExVM routeGroup in route.RouteGroupGroupParents)
            {
                DeleteorUpdateRouteGroupGroup(routeGroup);
            }
        }

        /// <summary>
        /// Applies the same rule to every group-channel parent of one route.
        /// </summary>
        private void DeleteorUpdateRouteGroupChannels(FlowRouteVM route)
        {
            foreach (FlowRouteGroupChannelExVM routeGroup in route.RouteGroupChannelParents)
            {
                DeleteorUpdateRouteGroupChannel(routeGroup);
            }
        }

        private void DeleteorUpdateRouteGroupChannels(List<FlowRouteGroupChannelExVM> routeGCs)
        {
            foreach (FlowRouteGroupChannelExVM route in routeGCs)
            {
                DeleteorUpdateRouteGroupChannel(route);
            }
        }

        /// <summary>
        /// A composite with children is refreshed. An empty one is deleted without touching child
        /// routes, since it has none.
        /// </summary>
        private void DeleteorUpdateRouteGroupGroup(FlowRouteGroupGroupExVM routeGG)
        {
            if (routeGG.ChildrenRoutes.Count > 0)
            {
                routeGG.UpdateRouteGroupAllProperties();
            }
            else
            {
                DeleteRouteGroupGroup(routeGG, false);
            }
        }

        private void DeleteorUpdateRouteGroupChannel(FlowRouteGroupChannelExVM routeGC)
        {// Delete RouteGroup has no childrenRoute 
            // Same rule for a group-channel composite: refresh while children remain, delete once
            // empty.
            if (routeGC.ChildrenRoutes.Count > 0)
            {
                routeGC.UpdateRouteGroupAllProperties();
            }
            else
            {
                DeleteRouteGroupChannel(routeGC, false);
            }
        }
        #endregion

        #region DeleteRoutes

        /// <summary>
        /// Deletes the composites of whole groups with the children flag false, so the underlying
        /// channel routes stay.
        /// </summary>
        private void DeleteRouteGroupGroups(IEnumerable<FlowLazyGroupVM> selectedGroups)
        {
            List<FlowRouteGroupGroupExVM> routes = new List<FlowRouteGroupGroupExVM>();
            foreach (FlowLazyGroupVM group in selectedGroups)
            {
                routes.AddRange(group.GetRouteGroupGroup());
            }
            DeleteRouteGroupGroups(routes, false);
        }

        /// <summary>
        /// Group-channel counterpart for whole groups, also keeping the channel routes.
        /// </summary>
        private void DeleteRouteGroupChannels(IEnumerable<FlowLazyGroupVM> selectedGroups)
        {
            List<FlowRouteGroupChannelExVM> routes = new List<FlowRouteGroupChannelExVM>();
            foreach (FlowLazyGroupVM group in selectedGroups)
            {
                routes.AddRange(group.GetRouteGroupChannel());
            }
            DeleteRouteGroupChannels(routes, false);
        }

        /// <summary>
        /// With isDeleteChildrenRoutes true the composite's own route collection is deleted too;
        /// with false only its links are cut. The whole selection is deselected once at the end,
        /// after each composite has also deselected itself.
        /// </summary>
        internal void DeleteRouteGroupGroups(IEnumerable<FlowRouteGroupGroupExVM> selectedRouteGG, bool isDeleteChildrenRoutes)
        {
            foreach (FlowRouteGroupGroupExVM route in selectedRouteGG)
            {
                DeleteRouteGroupGroup(route, isDeleteChildrenRoutes);
            }
            _flowManager.UnSelectRouteGroupGroups(selectedRouteGG);
        }


        /// <summary>
        /// Group-channel counterpart with the same children flag and batch deselection.
        /// </summary>
        internal void DeleteRouteGroupChannels(IEnumerable<FlowRouteGroupChannelExVM> selectedRouteGC, bool isDeleteChildrenRoutes)
        {
            foreach (FlowRouteGroupChannelExVM route in selectedRouteGC)
            {
                DeleteRouteGroupChannel(route, isDeleteChildrenRoutes);
            }
            _flowManager.UnSelectRouteGroupChannels(selectedRouteGC);
        }

        private void DeleteRouteGroupGroup(FlowRouteGroupGroupExVM route, bool isDeleteChildrenRoutes)
        {
            // The composite is taken off the canvas and out of the master list before its links
            // are cut.
            _flowManager.GetSourceCanvas(FlowTypes.ExternelRouteGroupGroup).Remove(route);
            _routeGroupGroup.Remove(route);

            if (isDeleteChildrenRoutes)
                route.DeleteAllRouteCollection();
            else
            {
                route.DeleteAllRelationShip();
                route.UnRoute();
            }

            _flowManager.UnSelectRouteGroupGroups(new List<FlowRouteGroupGroupExVM>() { route });
        }

        private void DeleteRouteGroupChannel(FlowRouteGroupChannelExVM route, bool isDeleteChildrenRoute)
        {
            // Same order as DeleteRouteGroupGroup: canvas, master list, then links.
            _flowManager.GetSourceCanvas(FlowTypes.ExternalRouteGroupChannel).Remove(route);
            _routeGroupChannel.Remove(route);

            if (isDeleteChildrenRoute)
                route.DeleteAllRouteCollection();
            else
            {
                route.DeleteAllRelationShip();
                route.UnRoute();
            }

            _flowManager.UnSelectRouteGroupChannels(new List<FlowRouteGroupChannelExVM>() { route });
        }

        /// <summary>
        /// Matches children by input and output ids, not by reference, so a different FlowRouteVM
        /// for the same pair still counts as already present.
        /// </summary>
        private bool CheckInChildrenRouteofRouteGC(FlowRouteVM froute, FlowRouteGroupChannelExVM rgc)
        {
            foreach (FlowRouteVM item in rgc.ChildrenRoutes)
            {
                if (item.InputId == froute.InputId && item.OutputId == froute.OutputId)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Group-group counterpart, with the same matching by ids.
        /// </summary>
        private bool CheckInChildrenRouteofRouteGG(FlowRouteVM froute, FlowRouteGroupGroupExVM rgg)
        {
            foreach (FlowRouteVM item in rgg.ChildrenRoutes)
            {
                if (item.InputId == froute.InputId && item.OutputId == froute.OutputId)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Matched by both output id and FlowType, because an input group's right side also holds
        /// group-channel composites and member links.
        /// </summary>
        private FlowRouteGroupGroupExVM GetFlowRouteGroupGroup(FlowLazyGroupVM inputGroup, FlowLazyGroupVM outputGroup)
        {
            foreach (var route in inputGroup.RightRouteCollection)
            {
                if (route.OutputId == outputGroup.Id && route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                    return (FlowRouteGroupGroupExVM)route;
            }
            return null;
        }


        /// <summary>
        /// Matched by output id and the ExternalRouteGroupChannel flow type.
        /// </summary>
        private FlowRouteGroupChannelExVM GetFlowRouteGroupChannel(FlowLazyGroupVM inputGroup, FlowLazyChannelVM outputChannel)
        {
            foreach (var route in inputGroup.RightRouteCollection)
            {
                if (route.OutputId == outputChannel.Id && route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    return (FlowRouteGroupChannelExVM)route;
            }
            return null;
        }


        private FlowRouteGroupChannelExVM GetFlowRouteChannelGroup(FlowLazyChannelVM inputChannel, FlowLazyGroupVM outputGroup)
        {
            foreach (var route in inputChannel.RightRouteCollection)
            {
                // The null-conditional cast makes entries of other kinds compare null with an id
                // and fail, so plain channel routes with the same output id are skipped.
                if ((route as FlowRouteGroupChannelExVM)?.OutputId == outputGroup.Id)
                    return (FlowRouteGroupChannelExVM)route;
            }
            return null;
        }


        private FlowRouteVM GetFlowRouteChannel(FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel)
        {
            foreach (var route in inputChannel.RightRouteCollection)
            {
                // Only FlowRouteVM entries can match, so composites that end on the same output
                // are ignored.
                if ((route as FlowRouteVM)?.OutputId == outputChannel.Id)
                    return (FlowRouteVM)route;
            }
            return null;
        }

        #endregion


        #region Add/Remove Route from Canvas
        /// <summary>
        /// A group-channel composite is drawn only when its channel and its group are showing and
        /// none of its child routes' group-side channels are showing. Example: input group G and
        /// output channel B are shown, and the child A to B has A hidden, so the composite is
        /// drawn. Once A is shown, the plain route is drawn instead. Output groups check the output
        /// side, and in-out groups pick the side by IsChannelToGroup.
        /// </summary>
        internal void CheckAddingWithFilterExternalRouteGroupChannel(IList<IFlowItemVM> routeGroupChannelSourceCanvas, FlowRouteGroupChannelExVM r)
        {
            if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(r.ChannelTargetId))
            {
                if (r.Group.FlowType == FlowTypes.GatingGroup)
                {
                    if (_flowManager.ActiveResourceChannel.ShowingGatingGroup.Contains(r.GroupId))
                    {
                        foreach (var rt in r.ChildrenRoutes)
                        {
                            if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(rt.InputId))
                                return;
                        }
                        routeGroupChannelSourceCanvas.Add(r);
                    }
                }
                else
                {
                    if (_flowManager.ActiveResourceChannel.ShowingGroup.Contains(r.GroupId))
                    {
                        if (r.Group.FlowType == FlowTypes.InputGroup)
                        {
                            foreach (var rt in r.ChildrenRoutes)
                            {
                                if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(rt.InputId))
                                    return;
                            }
                            routeGroupChannelSourceCanvas.Add(r);
                        }
                        else if (r.Group.FlowType == FlowTypes.OutputGroup)
                        {
                            foreach (var rt in r.ChildrenRoutes)
                            {
                                if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(rt.OutputId))
                                    return;
                            }
                            routeGroupChannelSourceCanvas.Add(r);
                        }
                        else if (r.Group.FlowType == FlowTypes.InOutGroup)
                        {
                            if (r.IsChannelToGroup)
                            {
                                foreach (var rt in r.ChildrenRoutes)
                                {
                                    if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(rt.OutputId))
                                        return;
                                }
                                routeGroupChannelSourceCanvas.Add(r);
                            }
                            else
                            {
                                foreach (var rt in r.ChildrenRoutes)
                                {
                                    if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(rt.InputId))
                                        return;
                                }
                                routeGroupChannelSourceCanvas.Add(r);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A group-group composite is drawn only when both groups are showing and no child route
        /// has either end showing. A gating input group is looked up in ShowingGatingGroup and the
        /// output in ShowingGroup.
        /// </summary>
        internal void CheckAddingWithFilterExternalRouteGroupGroup(IList<IFlowItemVM> routeGroupGroupSourceCanvas, FlowRouteGroupGroupExVM r)
        {
            if (r.InputGroup.FlowType == FlowTypes.GatingGroup)
            {
                if (_flowManager.ActiveResourceChannel.ShowingGatingGroup.Contains(r.InputId) && _flowManager.ActiveResourceChannel.ShowingGroup.Contains(r.OutputId))
                {
                    foreach (var rt in r.ChildrenRoutes)
                    {
                        if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(rt.InputId) || _flowManager.ActiveResourceChannel.ShowingChannel.Contains(rt.OutputId))
                            return;
                    }
                    routeGroupGroupSourceCanvas.Add(r);
                }
            }
            else
            {
                if (_flowManager.ActiveResourceChannel.ShowingGroup.Contains(r.InputId) && _flowManager.ActiveResourceChannel.ShowingGroup.Contains(r.OutputId))
                {
                    foreach (var rt in r.ChildrenRoutes)
                    {
                        if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(rt.InputId) || _flowManager.ActiveResourceChannel.ShowingChannel.Contains(rt.OutputId))
                            return;
                    }

                    routeGroupGroupSourceCanvas.Add(r);
                }
            }
        }

        public Point GetConnectorForRouteGroup(FlowLazyChannelVM channel)
        {
            return new Point(channel.ContentBound.X + 2, channel.ContentBound.Y + 2);
        }

        /// <summary>
        /// Computes a horizontal connector from the template size of the item's kind. Input,
        /// input-group and gating items use the right edge. Output items use the left edge. InOut
        /// items and output or in-out groups choose by isConnectorLeft. Example: X=100, width 200,
        /// circle width 10 gives a right connector at X=295 and a left one at X=105, both at half
        /// height. Unknown kinds return (-1,-1).
        /// </summary>
        public Point GetConnector(FlowLazyChannelVM channel, bool isConnectorLeft = false)
        {
            Template.ColumnObjectSizeInfo sizeInfo = Template.Instance.GetObjectSizeInfo(channel.FlowType, channel.RoutableType);

            if (channel.FlowType == FlowTypes.Input || channel.FlowType == FlowTypes.InputGroup || channel.FlowType == FlowTypes.GatingGroup)
            {
                return new Point
                {
                    X = (channel.X + sizeInfo.BoundSize.Width) - sizeInfo.CircleConnectorWidth / 2,
                    Y = channel.Y + sizeInfo.BoundSize.Height / 2
                };
            }
            else if (channel.FlowType == FlowTypes.InOut)
            {
                if (isConnectorLeft)
                {
                    return new Point
                    {
                        X = channel.X + sizeInfo.CircleConnectorWidth / 2,
                        Y = channel.Y + sizeInfo.BoundSize.Height / 2
                    };
                }
                else
                {
                    return new Point
                    {
                        X = (channel.X + sizeInfo.BoundSize.Width) - sizeInfo.CircleConnectorWidth / 2,
                        Y = channel.Y + sizeInfo.BoundSize.Height / 2
                    };
                }
            }
            else if (channel.FlowType == FlowTypes.Output)
            {
                return new Point
                {
                    X = channel.X + sizeInfo.CircleConnectorWidth / 2,
                    Y = channel.Y + sizeInfo.BoundSize.Height / 2
                };
            }
            else if (channel.FlowType == FlowTypes.OutputGroup)
            {
                Point point = new Point();
                if (isConnectorLeft)
                {
                    point.X = channel.X + sizeInfo.CircleConnectorWidth / 2;
                }
                else
                {
                    // For output and in-out groups the right side uses ContentSize.Width instead
                    // of BoundSize.Width and no circle offset.
                    point.X = channel.X + sizeInfo.ContentSize.Width;
                }
                point.Y = channel.Y + sizeInfo.BoundSize.Height / 2;

                return point;
            }
            else if (channel.FlowType == FlowTypes.InOutGroup)
            {
                Point point = new Point();
                if (isConnectorLeft)
                {
                    point.X = channel.X + sizeInfo.CircleConnectorWidth / 2;
                }
                else
                {
                    point.X = channel.X + sizeInfo.ContentSize.Width;
                }
                point.Y = channel.Y + sizeInfo.BoundSize.Height / 2;

                return point;
            }

            return new Point(-1, -1);
        }

        /// <summary>
        /// Computes the point of a vertical reference connector below the content bounds. A hidden
        /// connector returns (-1,-1). Y is content bottom plus ConnectorWidth minus half the circle
        /// width. Example: Y=10, height 30, ConnectorWidth 12, circle 8 gives Y=48. The custom
        /// outputs sit 0, 20, 40 and 60 units right of the left circle position, and the default
        /// output sits at the right edge.
        /// </summary>
        internal Point GetVerticalConnector(FlowLazyChannelVM channel, ConnectorType connectorType)
        {
            if (IsShowConnectorType(channel, connectorType))
            {
                Template.ColumnObjectSizeInfo sizeInfo = Template.Instance.GetObjectSizeInfo(channel.FlowType, channel.RoutableType);
                Point returnPoint = new Point();

                switch (connectorType)
                {
                    case ConnectorType.InputVerticalConnector:
                        returnPoint.X = channel.ContentBound.X + sizeInfo.CircleConnectorWidth / 2;
                        returnPoint.Y = channel.ContentBound.Y + channel.ContentBound.Height
                                         + sizeInfo.ConnectorWidth - sizeInfo.CircleConnectorWidth / 2;
                        return returnPoint;
                    case ConnectorType.OutputDefaultVerticalConnector:
                        returnPoint.X = (channel.ContentBound.X + channel.ContentBound.Width) - sizeInfo.CircleConnectorWidth / 2;
                        returnPoint.Y = channel.ContentBound.Y + channel.ContentBound.Height
                                         + sizeInfo.ConnectorWidth - sizeInfo.CircleConnectorWidth / 2;
                        return returnPoint;
                    case ConnectorType.OutputCustomVerticalConnector1:
                        returnPoint.X = channel.ContentBound.X + sizeInfo.CircleConnectorWidth / 2;
                        returnPoint.Y = channel.ContentBound.Y + channel.ContentBound.Height
                                         + sizeInfo.ConnectorWidth - sizeInfo.CircleConnectorWidth / 2 ;
                        return returnPoint;
                    case ConnectorType.OutputCustomVerticalConnector2:
                        returnPoint.X = channel.ContentBound.X + sizeInfo.CircleConnectorWidth / 2 + 20;
                        returnPoint.Y = channel.ContentBound.Y + channel.ContentBound.Height
                                         + sizeInfo.ConnectorWidth - sizeInfo.CircleConnectorWidth / 2 ;
                        return returnPoint;
                    case ConnectorType.OutputCustomVerticalConnector3:
                        returnPoint.X = channel.ContentBound.X + sizeInfo.CircleConnectorWidth / 2 + 40;
                        returnPoint.Y = channel.ContentBound.Y + channel.ContentBound.Height
                                         + sizeInfo.ConnectorWidth - sizeInfo.CircleConnectorWidth / 2;
                        return returnPoint;
                    case ConnectorType.OutputCustomVerticalConnector4:
                        returnPoint.X = channel.ContentBound.X + sizeInfo.CircleConnectorWidth / 2 + 60;
                        returnPoint.Y = channel.ContentBound.Y + channel.ContentBound.Height
                                         + sizeInfo.ConnectorWidth - sizeInfo.CircleConnectorWidth / 2 ;
                        return returnPoint;
                    default:
                        return new Point(-1, -1);
                }
            }

            return new Point(-1 , -1);            
        }

        /// <summary>
        /// The input connector always shows; each output connector shows only if its flag on the
        /// channel is set.
        /// </summary>
        internal bool IsShowConnectorType(FlowLazyChannelVM channel, ConnectorType connectorType)
        {
            switch (connectorType)
            {
                case ConnectorType.InputVerticalConnector:
                    return true;
                case ConnectorType.OutputCustomVerticalConnector1:
                    return channel.CusRefOut1;
                case ConnectorType.OutputCustomVerticalConnector2:
                    return channel.CusRefOut2;
                case ConnectorType.OutputCustomVerticalConnector3:
                    return channel.CusRefOut3;
                case ConnectorType.OutputCustomVerticalConnector4:
                    return channel.CusRefOut4;
                case ConnectorType.OutputDefaultVerticalConnector:
                    return channel.DefaultRefOut;
                default:
                    return false;
            }
        }

        internal string GetToChangedAttenuation(string currentAtten, string newAtten)
        {
            // The formatted sentinel is compared as text, and both sides come from
            // decimal.ToString in the same culture.
            if (newAtten == new decimal(21000, 0, 0, true, 3).ToString()) // due to multiple selection changed, representative attenuation = -21.000
                return currentAtten;
            else
                return newAtten;
        }
        /// <summary>
        /// Unknown means "no change requested", so the current type is kept.
        /// </summary>
        internal CrosspointType GetToChangeCrosspointType(CrosspointType currentCpt, CrosspointType newCpt)
        {
            if (newCpt != CrosspointType.Unknown)
                return newCpt;
            else return currentCpt;
        }

        internal bool GetToChangeMuteState(bool currentMuteState, bool? newMuteState)
        {
            if (newMuteState != null)//null : Changes due to multiple selection
                return (bool)newMuteState;
            else return currentMuteState;
        }

        /// <summary>
        /// Applies one attribute change to every child route of a composite, trying attenuation
        /// first, then crosspoint type, then mute. Only the first changed attribute is applied in a
        /// call. If none changed, nothing is added. Each helper sets the shown values to the new
        /// one plus the first child's other values, so childrenRoutes must be non-empty.
        /// </summary>
        internal void CalRepresentValue(List<CrosspointInfo> crosspointInfoes,ref string repAtten,ref CrosspointType repCpt, ref bool repMute,List<FlowRouteVM> childrenRoutes, string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            if (newAttenuation != new decimal(21000, 0, 0, true, 3).ToString())
                CalRepresentValueForModifyingAttenuation(crosspointInfoes, ref repAtten, ref repCpt,ref repMute, childrenRoutes, newAttenuation, newCpt, isMute);
            else if (newCpt != CrosspointType.Unknown)
                CalRepresentValueForModifyingCrosspointType(crosspointInfoes, ref repAtten, ref repCpt, ref repMute, childrenRoutes, newAttenuation, newCpt, isMute);
            else if (isMute != null)
                CalRepresentValueForModifyingMuteState(crosspointInfoes, ref repAtten, ref repCpt, ref repMute, childrenRoutes, newAttenuation, newCpt, isMute);
        }

        private void CalRepresentValueForModifyingAttenuation(List<CrosspointInfo> crosspointInfoes, ref string repAtten, ref CrosspointType repCpt, ref bool repMute, List<FlowRouteVM> childrenRoutes, string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            // The new attenuation becomes the shown value; type and mute come from the first
            // child.
            repAtten = newAttenuation;
            repCpt = childrenRoutes.First().CrosspointType;
            repMute = childrenRoutes.First().IsMute;

            foreach (FlowRouteVM route in childrenRoutes)
            {
                // One CrosspointInfo per child route, with the new attenuation and the child's own
                // type and mute. The group ids are fixed at 0.
                CrosspointInfo cpi = new CrosspointInfo(new List<uint>() { route.InputId }, route.InputRoutableType, 0, new List<uint>() { route.OutputId }, route.OutputRoutableType, 0,
                                    route.CrosspointType, newAttenuation, route.IsMute);
                crosspointInfoes.Add(cpi);
            }
        }

        private void CalRepresentValueForModifyingCrosspointType(List<CrosspointInfo> crosspointInfoes, ref string repAtten, ref CrosspointType repCpt, ref bool repMute, List<FlowRouteVM> childrenRoutes, string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            // The new crosspoint type becomes the shown value; attenuation and mute come from the
            // first child.
            repAtten = childrenRoutes.First().Attenuation;
            repCpt = newCpt;
            repMute = childrenRoutes.First().IsMute;

            foreach (FlowRouteVM route in childrenRoutes)
            {
                // Each child keeps its attenuation and mute and receives the new type.
                CrosspointInfo cpi = new CrosspointInfo(new List<uint>() { route.InputId }, route.InputRoutableType, 0, new List<uint>() { route.OutputId }, route.OutputRoutableType, 0,
                                    newCpt, route.Attenuation, route.IsMute);
                crosspointInfoes.Add(cpi);
            }
        }

        private void CalRepresentValueForModifyingMuteState(List<CrosspointInfo> crosspointInfoes, ref string repAtten, ref CrosspointType repCpt, ref bool repMute, List<FlowRouteVM> childrenRoutes, string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            // The mute value must be non-null here; CalRepresentValue calls this only after
            // checking that.
            repAtten = childrenRoutes.First().Attenuation;
            repCpt = childrenRoutes.First().CrosspointType;
            repMute = (bool)isMute;

            foreach (FlowRouteVM route in childrenRoutes)
            {
                // Each child keeps its type and attenuation and receives the new mute state.
                CrosspointInfo cpi = new CrosspointInfo(new List<uint>() { route.InputId }, route.InputRoutableType, 0, new List<uint>() { route.OutputId }, route.OutputRoutableType, 0,
                                    route.CrosspointType, route.Attenuation, (bool)isMute);
                crosspointInfoes.Add(cpi);
            }
        }
        #endregion



        #region Waitting Service
        /// <summary>
        /// Marks the channel and everything routed from it as waiting or not. It starts only from
        /// routes that are currently drawn, then goes left from the left side and right from the
        /// right side. One visited-id list is shared by both directions.
        /// </summary>
        internal void WaitForRoutingResolvedFromChannel(FlowLazyChannelVM channel, bool isWaiting)
        {
            List<uint> channelIds = new List<uint>();
            WaitForRoutingResolvedFromRoutes(GetViewableRoute(channel.LeftRouteCollection), true, channelIds, isWaiting);
            WaitForRoutingResolvedFromRoutes(GetViewableRoute(channel.RightRouteCollection), false, channelIds, isWaiting);
        }

        internal void WaitForRoutingResolvedFromRoutes(IEnumerable<FlowAbstractRouteVM> routes, bool isTowardLeft, List<uint> channelIds, bool isWaiting)
        {
            foreach (FlowAbstractRouteVM route in routes)
            {
                WaitForRoutingResolvedFromRoute(route, isTowardLeft, channelIds, isWaiting);
            }
        }

        /// <summary>
        /// Only channel routes and composite routes are followed. Member links and other kinds are
        /// not marked and not followed, unlike in the highlight walk.
        /// </summary>
        internal void WaitForRoutingResolvedFromRoute(FlowAbstractRouteVM route, bool isTowardLeft, List<uint> channelIds, bool isWaiting)
        {
            if (route.FlowType == FlowTypes.InternalRouteChannel || route.FlowType == FlowTypes.ExternelRouteGroupGroup ||
                route.FlowType == FlowTypes.ExternalRouteGroupChannel)
            {
                _flowManager.WaitForRoutingResolvedItem(route, isWaiting);
                if (isTowardLeft)
                {
                    WaitForRoutingResolvedFromChannel(route.InputChannel, isTowardLeft, channelIds, isWaiting);
                }
                else
                {
                    WaitForRoutingResolvedFromChannel(route.OutputChannel, isTowardLeft, channelIds, isWaiting);
                }
            }
        }

        internal void WaitForRoutingResolvedFromChannel(FlowLazyChannelVM channel, bool isTowardLeft, List<uint> channelIds, bool isWaiting)
        {
            // Gating groups are never recorded as visited, so one can be marked again each time a
            // route reaches it; other channels stop the walk on a second visit.
            if (channel.FlowType != FlowTypes.GatingGroup)
            {
                if (channelIds.Contains(channel.Id))
                    return;
                else
                    channelIds.Add(channel.Id);
            }

            _flowManager.WaitForRoutingResolvedItem(channel, isWaiting);
            // The walk continues in one direction only, so paths do not bounce back.
            if (isTowardLeft)
            {
                WaitForRoutingResolvedRoutes(channel.LeftRouteCollection, isTowardLeft, channelIds, isWaiting);
            }
            else
            {
                WaitForRoutingResolvedRoutes(channel.RightRouteCollection, isTowardLeft, channelIds, isWaiting);
            }
        }

        /// <summary>
        /// Walks each route in the collection in the same direction.
        /// </summary>
        internal void WaitForRoutingResolvedRoutes(IEnumerable<FlowAbstractRouteVM> routes, bool isTowardLeft, List<uint> channelIds, bool isWaiting)
        {
            foreach (FlowAbstractRouteVM route in routes)
            {
                WaitForRoutingResolvedFromRoute(route, isTowardLeft, channelIds, isWaiting);
            }
        }
        #endregion

        #region Highlight

        #region IsHightlight = true

        /// <summary>
        /// Input and gating groups have routes only on their right, so only that side is walked.
        /// Other items are walked both ways, starting from routes that are drawn.
        /// </summary>
        internal void HighlightFromChannel(FlowLazyChannelVM channel)
        {
            List<uint> channelIds = new List<uint>();
            if (channel.FlowType == FlowTypes.InputGroup || channel.FlowType == FlowTypes.GatingGroup)
            {
                _flowManager.HighlightItem(channel);
                HighlightFromRoutes(GetViewableRoute(channel.RightRouteCollection), false, channelIds);
            }
            else
            {
                _flowManager.HighlightItem(channel);
                HighlightFromRoutes(GetViewableRoute(channel.LeftRouteCollection), true, channelIds);
                HighlightFromRoutes(GetViewableRoute(channel.RightRouteCollection), false, channelIds);
            }
        }

        /// <summary>
        /// A partial highlight marks only the member links and member channels. A full one marks
        /// the group and then everything reachable from it through HighlightFromChannel.
        /// </summary>
        internal void HighlightFromGroup(FlowLazyGroupVM group, bool isHighlightFull)
        {
            if (!isHighlightFull)
            {
                foreach (FlowRouteGroupMemberVM route in group.RouteMembers.Values)
                {
                    _flowManager.HighlightItem(route);
                    _flowManager.HighlightItem(route.MemberChannel);
                }
            }
            else
            {
                _flowManager.HighlightItem(group);
                HighlightFromChannel(group as FlowLazyChannelVM);
            }
        }

        internal void HighlightFromRoute(FlowAbstractRouteVM route)
        {
            // Marks the route, then walks left from its input and right from its output, sharing
            // one visited list.
            List<uint> channelIds = new List<uint>(); //save id to check loop
            _flowManager.HighlightItem(route);
            HighlightFromChannel(route.InputChannel, true, channelIds);
            HighlightFromChannel(route.OutputChannel, false, channelIds);
        }

        /// <summary>
        /// A second visit to a channel ends that branch, and gating groups are exempt from this
        /// check. Input and gating groups only pass the walk on to the right. A leftward walk stops
        /// at them, since nothing lies on their left.
        /// </summary>
        internal void HighlightFromChannel(FlowLazyChannelVM channel, bool isTowardLeft, List<uint> channelIds)
        {
            if (channel.FlowType != FlowTypes.GatingGroup)
            {
                if (channelIds.Contains(channel.Id))
                    return; //avoid loop
                else
                    channelIds.Add(channel.Id);
            }

            if (channel.FlowType == FlowTypes.GatingGroup || channel.FlowType == FlowTypes.InputGroup)
            {
                _flowManager.HighlightItem(channel);
                if (!isTowardLeft)
                    HighlightFromRoutes(channel.RightRouteCollection, isTowardLeft, channelIds);
            }
            else
            {
                _flowManager.HighlightItem(channel);
                if (isTowardLeft)
                    HighlightFromRoutes(channel.LeftRouteCollection, isTowardLeft, channelIds);
                else
                    HighlightFromRoutes(channel.RightRouteCollection, isTowardLeft, channelIds);
            }
        }

        /// <summary>
        /// Channel and composite routes lead to their input when going left and to their output
        /// when going right. Any other route is treated as a member link: left leads to its group
        /// and right to its member channel. Example: walking left from member A through its link
        /// reaches input group G, which is marked and ends the branch.
        /// </summary>
        internal void HighlightFromRoute(FlowAbstractRouteVM route, bool isTowardLeft, List<uint> channelIds)
        {
            if (route.FlowType == FlowTypes.InternalRouteChannel || route.FlowType == FlowTypes.ExternelRouteGroupGroup ||
                route.FlowType == FlowTypes.ExternalRouteGroupChannel)
            {
                _flowManager.HighlightItem(route);
                if (isTowardLeft)
                {
                    HighlightFromChannel(route.InputChannel, isTowardLeft, channelIds);
                }
                else
                {
                    HighlightFromChannel(route.OutputChannel, isTowardLeft, channelIds);
                }
            }
            else
            {
                _flowManager.HighlightItem(route);
                if (isTowardLeft)
                {
                    // The cast assumes every route that is not a channel or composite route is a
                    // FlowRouteGroupMemberVM; any other kind would be null here.
                    HighlightFromChannel((route as FlowRouteGroupMemberVM).ParentGroup, isTowardLeft, channelIds);
                }
                else
                {
                    HighlightFromChannel((route as FlowRouteGroupMemberVM).MemberChannel, isTowardLeft, channelIds);
                }
            }
        }

        /// <summary>
        /// Walks each route in the collection in the same direction.
        /// </summary>
        internal void HighlightFromRoutes(IEnumerable<FlowAbstractRouteVM> routes, bool isTowardLeft, List<uint> channelIds)
        {
            foreach (FlowAbstractRouteVM route in routes)
            {
                HighlightFromRoute(route, isTowardLeft, channelIds);
            }
        }

        #endregion IsHighlight = true

        #region IsHightlight = true
        /// <summary>
        /// Hover version of HighlightFromChannel. In-out and output groups are walked on both
        /// sides, right first, and all other non-group items left first. Only drawn routes are used
        /// to start.
        /// </summary>
        public void HighlightMouseHoverFromChannel(FlowLazyChannelVM channel)
        {
            List<uint> channelIds = new List<uint>();
            if (channel.FlowType == FlowTypes.GatingGroup || channel.FlowType == FlowTypes.InputGroup)
            {
                _flowManager.HighlightMouseHoverItem(channel);
                HighlightMouseHoverFromRoutes(GetViewableRoute(channel.RightRouteCollection), false, channelIds);
            }
            else if (channel.FlowType == FlowTypes.InOutGroup || channel.FlowType == FlowTypes.OutputGroup)
            {
                _flowManager.HighlightMouseHoverItem(channel);
                HighlightMouseHoverFromRoutes(GetViewableRoute(channel.RightRouteCollection), false, channelIds);
                HighlightMouseHoverFromRoutes(GetViewableRoute(channel.LeftRouteCollection), true, channelIds);
            }
            else
            {
                _flowManager.HighlightMouseHoverItem(channel);
                HighlightMouseHoverFromRoutes(GetViewableRoute(channel.LeftRouteCollection), true, channelIds);
                HighlightMouseHoverFromRoutes(GetViewableRoute(channel.RightRouteCollection), false, channelIds);
            }
        }

        /// <summary>
        /// Hover version of HighlightFromRoute, with a fresh visited list per call.
        /// </summary>
        public void HighlightMouseHoverFromRoute(FlowAbstractRouteVM route)
        {
            List<uint> channelIds = new List<uint>(); //save id to check loop
            _flowManager.HighlightMouseHoverItem(route);
            HighlightMouseHoverFromChannel(route.InputChannel, true, channelIds);
            HighlightMouseHoverFromChannel(route.OutputChannel, false, channelIds);
        }


        /// <summary>
        /// Same visited and direction rules as HighlightFromChannel, but uses the hover highlight.
        /// </summary>
        public void HighlightMouseHoverFromChannel(FlowLazyChannelVM channel, bool isTowardLeft, List<uint> channelIds)
        {
            if (channel.FlowType != FlowTypes.GatingGroup)
            {
                if (channelIds.Contains(channel.Id))
                    return; //avoid loop
                else
                    channelIds.Add(channel.Id);
            }

            if (channel.FlowType == FlowTypes.GatingGroup || channel.FlowType == FlowTypes.InputGroup)
            {
                _flowManager.HighlightMouseHoverItem(channel);
                if (!isTowardLeft)
                    HighlightMouseHoverFromRoutes(channel.RightRouteCollection, isTowardLeft, channelIds);
            }
            else
            {
                _flowManager.HighlightMouseHoverItem(channel);
                if (isTowardLeft)
                    HighlightMouseHoverFromRoutes(channel.LeftRouteCollection, isTowardLeft, channelIds);
                else
                    HighlightMouseHoverFromRoutes(channel.RightRouteCollection, isTowardLeft, channelIds);
            }
        }

        /// <summary>
        /// Same branching as HighlightFromRoute, with the same member-link cast, using the hover
        /// highlight.
        /// </summary>
        public void HighlightMouseHoverFromRoute(FlowAbstractRouteVM route, bool isTowardLeft, List<uint> channelIds)
        {
            if (route.FlowType == FlowTypes.InternalRouteChannel || route.FlowType == FlowTypes.ExternelRouteGroupGroup ||
                route.FlowType == FlowTypes.ExternalRouteGroupChannel)
            {
                _flowManager.HighlightMouseHoverItem(route);
                if (isTowardLeft)
                {
                    HighlightMouseHoverFromChannel(route.InputChannel, isTowardLeft, channelIds);
                }
                else
                {
                    HighlightMouseHoverFromChannel(route.OutputChannel, isTowardLeft, channelIds);
                }
            }
            else
            {
                _flowManager.HighlightMouseHoverItem(route);
                if (isTowardLeft)
                {
                    HighlightMouseHoverFromChannel((route as FlowRouteGroupMemberVM).ParentGroup, isTowardLeft, channelIds);
                }
                else
                {
                    HighlightMouseHoverFromChannel((route as FlowRouteGroupMemberVM).MemberChannel, isTowardLeft, channelIds);
                }
            }
        }

        /// <summary>
        /// Walks each route in the collection with the hover highlight.
        /// </summary>
        internal void HighlightMouseHoverFromRoutes(IEnumerable<FlowAbstractRouteVM> routes, bool isTowardLeft, List<uint> channelIds)
        {
            foreach (FlowAbstractRouteVM route in routes)
            {
                HighlightMouseHoverFromRoute(route, isTowardLeft, channelIds);
            }
        }

        #endregion IsHightlight = true

        /// <summary>
        /// Keeps only routes present on the canvas for their own flow type, so the walks start only
        /// from what the user can see. The foreach cast requires every item in the collection to be
        /// a FlowAbstractRouteVM.
        /// </summary>
        private List<FlowAbstractRouteVM> GetViewableRoute(IEnumerable<IFlowItemVM> routeList)
        {
            List<FlowAbstractRouteVM> viewableRoutes = new List<FlowAbstractRouteVM>();
            foreach (FlowAbstractRouteVM route in routeList)
            {
                if (_flowManager.GetSourceCanvas(route.FlowType).Contains(route))
                {
                    viewableRoutes.Add(route);
                }
            }
            return viewableRoutes;
        }
        #endregion

        #region Route Reference

        /// <summary>
        /// Resolves both ids; if either is unknown, nothing happens.
        /// </summary>
        internal void InitRouteRef(IList<IFlowItemVM> sourceCanvas, uint inputId, uint outputId, string outputRefObjName, ConnectorType outputConnectorType)
        {
            FlowLazyChannelVM inputChannel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(inputId);
            FlowLazyChannelVM outputChannel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(outputId);
            if (inputChannel != null && outputChannel != null)
            {
                InitRouteRef(sourceCanvas, inputChannel, outputChannel, outputRefObjName, outputConnectorType);
            }
        }

        /// <summary>
        /// Does nothing if the input already has a reference route. Otherwise the new one is
        /// registered, then added to the canvas only if both ends are showing.
        /// </summary>
        internal void InitRouteRef(IList<IFlowItemVM> sourceCanvas, FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel, string outputRefObjName, ConnectorType outputConnectorType)
        {
            if (!_routeRef.ContainsKey(inputChannel.Id))
            {
                FlowReferentRouteVM route = AddRefRouteToResource(inputChannel, outputChannel, outputRefObjName, outputConnectorType);
                if (route != null)
                {
                    CheckAddingWithFilterRefRoute(sourceCanvas, route);
                }
            }
        }

        /// <summary>
        /// Points come from the vertical connectors and can be (-1,-1) when a connector is hidden.
        /// Dictionary.Add throws if the input already has a reference route, so callers check the
        /// key first.
        /// </summary>
        internal FlowReferentRouteVM AddRefRouteToResource(FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel, string outputRefObjName, ConnectorType outputConnectorType)
        {
            Point inputVirtualPoint = GetVerticalConnector(inputChannel, ConnectorType.InputVerticalConnector);
            Point outputVirtualPoint = GetVerticalConnector(outputChannel, outputConnectorType);

            List<Point> points = new List<Point>();
            points.Add(inputVirtualPoint);
            points.Add(outputVirtualPoint);

            FlowReferentRouteVM refRoute = new FlowReferentRouteVM(_flowManager, points, inputChannel, outputChannel, outputRefObjName, outputConnectorType);
            _routeRef.Add(inputChannel.Id, refRoute);

            return refRoute;
        }

        /// <summary>
        /// Both ends must be in the showing set for the reference route to be added to the canvas.
        /// </summary>
        internal void CheckAddingWithFilterRefRoute(IList<IFlowItemVM> sourceCanvas, FlowReferentRouteVM refRoute)
        {
            if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(refRoute.InputId) && _flowManager.ActiveResourceChannel.ShowingChannel.Contains(refRoute.OutputId))
            {
                sourceCanvas.Add(refRoute);
            }
        }

        /// <summary>
        /// Resolves both ids with no null check, so both must resolve.
        /// </summary>
        internal void CreateRouteRef(uint inputId, uint outputId, string outputRefObjName, ConnectorType outputConnectorType)
        {
            FlowLazyChannelVM inputChannel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(inputId);
            FlowLazyChannelVM outputChannel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(outputId);
            CreateRouteRef(inputChannel, outputChannel, outputRefObjName, outputConnectorType);
        }

        /// <summary>
        /// The map keeps the first reference route registered for an input, while the new
        /// view-model is always added to the canvas with no showing-set filter. DeleteRouteRef
        /// removes only the view-model found in the map.
        /// </summary>
        internal void CreateRouteRef(FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel, string outputRefObjName, ConnectorType outputConnectorType)
        {
            Point inputVirtualPoint = GetVerticalConnector(inputChannel, ConnectorType.InputVerticalConnector);
            Point outputVirtualPoint = GetVerticalConnector(outputChannel, outputConnectorType);

            List<Point> points = new List<Point>();
            points.Add(inputVirtualPoint);
            points.Add(outputVirtualPoint);

            FlowReferentRouteVM refRoute = new FlowReferentRouteVM(_flowManager, points, inputChannel, outputChannel, outputRefObjName, outputConnectorType);
            if (!_routeRef.ContainsKey(inputChannel.Id))
            {
                _routeRef.Add(inputChannel.Id, refRoute);
            }

            _flowManager.GetSourceCanvas(FlowTypes.ReferentRoute).Add(refRoute);
        }

        /// <summary>
        /// An input with no reference route does nothing. Otherwise the route is removed from the
        /// canvas and the map, deselected, then unrouted.
        /// </summary>
        internal void DeleteRouteRef(uint inputId)
        {
            FlowReferentRouteVM refRoute = null;
            if (_routeRef.TryGetValue(inputId, out refRoute))
            {
                _flowManager.GetSourceCanvas(FlowTypes.ReferentRoute).Remove(refRoute);
                _routeRef.Remove(inputId);

                _flowManager.UnSelectRouteRefs(new List<FlowReferentRouteVM>() { refRoute });
                refRoute.UnRoute();
            }
        }


        #endregion

        #region Handle InputOutputChanged

        /// <summary>
        /// Builds a route from the channels' own routable types and runs UpdateRouteCombo, so the
        /// route and any composites it creates or edits land in the combo. Nothing is registered or
        /// drawn yet.
        /// </summary>
        private void CreateNewRoute(FlowLazyChannelVM input, FlowLazyChannelVM output, CrosspointType cpType, string attenuation, bool isMuted, FlowRouteCombo fCombo)
        {
            List<Point> points = new List<Point>();
            points.Add(this.GetConnector(input));
            points.Add(this.GetConnector(output, true));

            FlowRouteVM route = new FlowRouteVM(_flowManager, points, input, output, cpType, input.RoutableType, output.RoutableType,attenuation,isMuted);
            UpdateRouteCombo(route, fCombo);
        }

        /// <summary>
        /// Resolves the input channel by id and routable type, then returns the first right-side
        /// entry with this output id. The as cast turns a matching entry of another kind into null.
        /// The input id must resolve.
        /// </summary>
        private FlowRouteVM FindInternalRouteChannel(uint inputId, uint outputId, RoutableType inputRouteType, RoutableType outputRouteType)
        {
            FlowLazyChannelVM inputChannel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(inputId, inputRouteType);
            foreach (FlowAbstractRouteVM route in inputChannel.RightRouteCollection)
            {
                if (route.OutputId == outputId)
                {
                    return route as FlowRouteVM;
                }
            }
            return null;
        }
        /// <summary>
        /// Same search on an already resolved input channel.
        /// </summary>
        private FlowRouteVM FindInternalRouteChannel(FlowLazyChannelVM input, uint outputId)
        {
            foreach (FlowAbstractRouteVM route in input.RightRouteCollection)
            {
                if (route.OutputId == outputId)
                {
                    return route as FlowRouteVM;
                }
            }
            return null;
        }
        #endregion

        #region Config Changed
        /// <summary>
        /// Handles one added crosspoint. It builds the route and its composite changes, registers
        /// them, then draws the filtered subsets of channel routes and composites. The channel ends
        /// and new routes are highlighted last.
        /// </summary>
        private void CrosspointAddedHandler(uint inputId, uint outputId, RoutableType inputRouteType, RoutableType outputRouteType, string attenuation, CrosspointType crosspointType, bool isMuted)
        {
            FlowRouteCombo fRouteCombo = new FlowRouteCombo();
            FlowLazyChannelVM inputChannel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(inputId, inputRouteType);
            FlowLazyChannelVM outputChannel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(outputId, outputRouteType);

            CreateNewRoute(inputChannel, outputChannel, crosspointType, attenuation, isMuted, fRouteCombo);

            AddNewRouteComboToResources(fRouteCombo);
            AddInternalRouteToCanvas(fRouteCombo);
            AddExternalRouteToCanvas(fRouteCombo);

            _flowManager.HighlightItem(inputChannel);
            _flowManager.HighlightItem(outputChannel);
            _flowManager.HighlightItems(fRouteCombo.NewRoutes);
        }

        /// <summary>
        /// Registration copies the combo's new routes, member links and composites into this
        /// instance's lists and maps. The edited composites in the combo are already registered.
        /// </summary>
        private void AddNewRouteComboToResources(FlowRouteCombo newRouteCombo)
        {
            _routeChannel.AddRange(newRouteCombo.NewRoutes);
            foreach (FlowRouteGroupMemberVM item in newRouteCombo.NewRouteMembers)
            {
                AddRouteGroupMemberToSrouce(item);
            }

            _routeGroupGroup.AddRange(newRouteCombo.NewRouteGroupGroups);
            _routeGroupChannel.AddRange(newRouteCombo.NewRouteGroupChannels);
        }

        private void AddReferenceRouteToCanvas(List<FlowReferentRouteVM> refRoutes)
        {
            _flowManager.GetSourceCanvas(FlowTypes.ReferentRoute).AddRange(refRoutes);
        }

        /// <summary>
        /// Builds the visible subsets first and adds each to its canvas with one AddRange. Gating
        /// and normal member links both go to the InternalRouteGroupMember canvas.
        /// </summary>
        private void AddInternalRouteToCanvas(FlowRouteCombo newRouteCombo, bool highlight = false)
        {
            List<IFlowItemVM> routeChannelSourceCanvas = new List<IFlowItemVM>();
            List<IFlowItemVM> routeGroupMemberSourceCanvas = new List<IFlowItemVM>();
            foreach (FlowRouteVM r in newRouteCombo.NewRoutes)
            {
                CheckAddingWithFilterInternalRouteChannel(routeChannelSourceCanvas, r);
            }
            foreach (FlowRouteGroupMemberVM r in newRouteCombo.NewRouteMembers)
            {
                CheckAddingWithFilterInternalRouteGroupMember(routeGroupMemberSourceCanvas, r);
            }
            _flowManager.GetSourceCanvas(FlowTypes.InternalRouteChannel).AddRange(routeChannelSourceCanvas);
            _flowManager.GetSourceCanvas(FlowTypes.InternalRouteGroupMember).AddRange(routeGroupMemberSourceCanvas);

            if (highlight)
            {
                foreach (IFlowHighlightable r in routeChannelSourceCanvas)
                {
                    _flowManager.HighlightItem(r);
                }

                foreach (IFlowHighlightable r in routeGroupMemberSourceCanvas)
                {
                    _flowManager.HighlightItem(r);
                }
            }
        }

        /// <summary>
        /// Composite counterpart of AddInternalRouteToCanvas, using the external filters;
        /// highlighting is optional and runs after the canvas update.
        /// </summary>
        internal void AddExternalRouteToCanvas(FlowRouteCombo newRouteCombo, bool highlight = false)
        {
            List<IFlowItemVM> routeGroupGroupSourceCanvas = new List<IFlowItemVM>();
            List<IFlowItemVM> routeGroupChannelSourceCanvas = new List<IFlowItemVM>();
            foreach (FlowRouteGroupChannelExVM r in newRouteCombo.NewRouteGroupChannels)
            {
                CheckAddingWithFilterExternalRouteGroupChannel(routeGroupChannelSourceCanvas, r);
            }
            foreach (FlowRouteGroupGroupExVM r in newRouteCombo.NewRouteGroupGroups)
            {
                CheckAddingWithFilterExternalRouteGroupGroup(routeGroupGroupSourceCanvas, r);
            }
            _flowManager.GetSourceCanvas(FlowTypes.ExternalRouteGroupChannel).AddRange(routeGroupChannelSourceCanvas);
            _flowManager.GetSourceCanvas(FlowTypes.ExternelRouteGroupGroup).AddRange(routeGroupGroupSourceCanvas);

            if (highlight)
            {
                foreach (IFlowHighlightable r in routeGroupGroupSourceCanvas)
                {
                    _flowManager.HighlightItem(r);
                }

                foreach (IFlowHighlightable r in routeGroupChannelSourceCanvas)
                {
                    _flowManager.HighlightItem(r);
                }
            }
        }

        /// <summary>
        /// Clears the channel-route canvas, unroutes and clears the routes of the manager's active
        /// route composite. Composites, member links and reference routes are left in place.
        /// </summary>
        private void CrosspointDeleteAllHandler()
        {
            _flowManager.GetSourceCanvas(FlowTypes.InternalRouteChannel).RemoveAll();
            foreach (FlowRouteVM route in _flowManager.ActiveRouteComposite.RouteChannel)
                route.UnRoute();
            _flowManager.ActiveRouteComposite.RouteChannel.Clear();
        }

        /// <summary>
        /// Dispatches config changes by kind, after casting the protocol routable types. The Add,
        /// Update and DeleteMultipleCrosspoints methods below also call it directly for each pair.
        /// </summary>
        private void FlowView_CrosspointChanged(Config.CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            switch (crosspointChangeType)
            {
                case Config.CrosspointChangeType.Add:
                    CrosspointAddedHandler(cp.InputID, cp.OutputID, (RoutableType)cp.InputRoutableType, (RoutableType)cp.OutputRoutableType, cp.Attenuation, cp.CPType, cp.Mute);
                    break;
                case Config.CrosspointChangeType.Delete:
                    CrosspointDeletedHandler(cp.InputID, cp.OutputID, (RoutableType)cp.InputRoutableType, (RoutableType)cp.OutputRoutableType);
                    break;
                case Config.CrosspointChangeType.Update:
                    CrosspointUpdatedHandler(cp.InputID, cp.OutputID, (RoutableType)cp.InputRoutableType, (RoutableType)cp.OutputRoutableType, cp.Attenuation, cp.CPType, cp.Mute);
                    break;
                case Config.CrosspointChangeType.DeleteAll:
                    CrosspointDeleteAllHandler();
                    break;
            }
        }
        // Handling CrosspointChangedExternal event
        private void FlowView_CrosspointChangedExternal(Config.CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            switch (crosspointChangeType)
            {
                case Config.CrosspointChangeType.Update:
                    // An external update only highlights the route and its ends, without changing
                    // the route's attributes; the route must already exist.
                    FlowRouteVM route = FindInternalRouteChannel(cp.InputID, cp.OutputID, (RoutableType)cp.InputRoutableType, (RoutableType)cp.OutputRoutableType);
                    _flowManager.HighlightItem(route);
                    _flowManager.HighlightItem(route.InputChannel);
                    _flowManager.HighlightItem(route.OutputChannel);
                    break;

                case Config.CrosspointChangeType.Add:               // ignore
                case Config.CrosspointChangeType.Delete:            // ignore
                case Config.CrosspointChangeType.DeleteAll:         // ignore
                    break;
            }
        }

        /// <summary>
        /// Expects the route to exist; DeleteRoute then removes it and updates or deletes its
        /// composites.
        /// </summary>
        private void CrosspointDeletedHandler(uint inputId, uint outputId, RoutableType inputRoutableType, RoutableType outputRoutableType)
        {
            FlowRouteVM route = FindInternalRouteChannel(inputId, outputId, inputRoutableType, outputRoutableType);
            DeleteRoute(route);
        }

        /// <summary>
        /// Copies the new attributes onto the existing route, then refreshes its composite parents
        /// so their shown values follow.
        /// </summary>
        private void CrosspointUpdatedHandler(uint inputId, uint outputId, RoutableType inputRoutableType, RoutableType outputRoutableType, string attenuation, CrosspointType crosspointType, bool isMute)
        {
            FlowRouteVM route = FindInternalRouteChannel(inputId, outputId, inputRoutableType, outputRoutableType);
            route.Attenuation = attenuation;
            route.CrosspointType = crosspointType;
            route.IsMute = isMute;
            UpdateRouteCombo(route);

            _flowManager.HighlightItem(route);
            _flowManager.HighlightItem(route.InputChannel);
            _flowManager.HighlightItem(route.OutputChannel);
        }

        /// <summary>
        /// Same dispatch as FlowView_CrosspointChanged, used for changes raised through the stack
        /// event.
        /// </summary>
        private void FlowView_CrosspointChangedFromStack(Config.CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            switch (crosspointChangeType)
            {
                case Config.CrosspointChangeType.Add:
                    CrosspointAddedHandler(cp.InputID, cp.OutputID, (RoutableType)cp.InputRoutableType, (RoutableType)cp.OutputRoutableType, cp.Attenuation, cp.CPType, cp.Mute);
                    break;
                case Config.CrosspointChangeType.Delete:
                    CrosspointDeletedHandler(cp.InputID, cp.OutputID, (RoutableType)cp.InputRoutableType, (RoutableType)cp.OutputRoutableType);
                    break;
                case Config.CrosspointChangeType.Update:
                    CrosspointUpdatedHandler(cp.InputID, cp.OutputID, (RoutableType)cp.InputRoutableType, (RoutableType)cp.OutputRoutableType, cp.Attenuation, cp.CPType, cp.Mute);
                    break;
                case Config.CrosspointChangeType.DeleteAll:
                    CrosspointDeleteAllHandler();
                    break;
            }
        }

        /// <summary>
        /// A zero id means that side was not given. A group id is looked up with FlowTypes.None and
        /// must cast to a group; its member channels then form that side. Otherwise the single
        /// channel is used, and it can be null when its id is zero. Example: input group 7 with
        /// members A and B plus output channel 12 gives two crosspoints, A to 12 and B to 12.
        /// </summary>
        private void FlowView_MultipleCrosspointsChanged(Config.CrosspointChangeType crosspointChangeType, 
                            uint inputGroupID, uint inputID, RmrProtocol_V10.ERoutableType inputRoutableType, 
                            uint outputGroupID, uint outputID, RmrProtocol_V10.ERoutableType outputRoutableType, 
                            decimal attenuation, CrosspointType crosspointType, bool isMute)
        {
            FlowLazyChannelVM inputChannel = inputID != 0 ? _flowManager.ActiveResourceChannel.GetFlowLazyChannel(inputID, (RoutableType)inputRoutableType) : null;
            FlowLazyChannelVM outputChannel = outputID != 0 ? _flowManager.ActiveResourceChannel.GetFlowLazyChannel(outputID, (RoutableType)outputRoutableType) : null;

            FlowLazyGroupVM inputGroup = inputGroupID != 0 ? (_flowManager.ActiveResourceChannel.GetFlowLazyItem(inputGroupID, FlowTypes.None) as FlowLazyGroupVM) : null;
            FlowLazyGroupVM outputGroup = outputGroupID != 0 ? (_flowManager.ActiveResourceChannel.GetFlowLazyItem(outputGroupID, FlowTypes.None) as FlowLazyGroupVM) : null;

            List<FlowLazyChannelVM> inputChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> outputChannels = new List<FlowLazyChannelVM>();
            if (inputGroup != null)
                foreach (var routeMember in inputGroup.RouteMembers.Values)
                    inputChannels.Add(routeMember.MemberChannel);
            else
                inputChannels.Add(inputChannel);

            if (outputGroup != null)
                foreach (var routeMember in outputGroup.RouteMembers.Values)
                    outputChannels.Add(routeMember.MemberChannel);
            else
                outputChannels.Add(outputChannel);

            switch (crosspointChangeType)
            {
                case Config.CrosspointChangeType.Add:
                    MultipleCrosspointsAddedHandler(inputGroup,inputChannels, (RoutableType)inputRoutableType, outputGroup, outputChannels, (RoutableType)outputRoutableType, attenuation, crosspointType, isMute);
                    break;

                case Config.CrosspointChangeType.Delete:
                    MultipleCrosspointsDeletedHandler(inputGroup, inputChannels, (RoutableType)inputRoutableType, outputGroup, outputChannels, (RoutableType)outputRoutableType, attenuation, crosspointType, isMute);
                    break;

                case Config.CrosspointChangeType.Update:
                    MultipleCrosspointsUpdateHandler(inputGroup, inputChannels, (RoutableType)inputRoutableType, outputGroup, outputChannels, (RoutableType)outputRoutableType, attenuation, crosspointType, isMute);
                    break;

                case Config.CrosspointChangeType.DeleteAll:
                    CrosspointDeleteAllHandler();
                    break;
            }
        }

        /// <summary>
        /// Creates one route per input and output pair into a shared combo, then registers and
        /// draws it all with highlighting. Each group given gets a partial highlight of its member
        /// links and members.
        /// </summary>
        private void MultipleCrosspointsAddedHandler(FlowLazyGroupVM inputGroupEx, List<FlowLazyChannelVM> inputChannels, RoutableType inputRoutableType,
                                                     FlowLazyGroupVM outputGroupEx, List<FlowLazyChannelVM> outputChannels, RoutableType outputRoutableType,
                                                     decimal attenuation, CrosspointType crosspointType, bool isMute)
        {
            FlowRouteCombo fRouteCombo = new FlowRouteCombo();

            foreach (FlowLazyChannelVM inputEx in inputChannels)
            {
                _flowManager.HighlightItem(inputEx);
                foreach (FlowLazyChannelVM outputEx in outputChannels)
                {
                    _flowManager.HighlightItem(outputEx);
                    CreateNewRoute(inputEx, outputEx, crosspointType, attenuation.ToString(), isMute, fRouteCombo);
                }
            }

            AddNewRouteComboToResources(fRouteCombo);
            AddInternalRouteToCanvas(fRouteCombo, highlight: true);
            AddExternalRouteToCanvas(fRouteCombo, highlight: true);
            
            if (inputGroupEx != null)
            {
                _flowManager.HighlightItem(inputGroupEx);
                HighlightFromGroup(inputGroupEx, false);
            }
            if (outputGroupEx != null)
            {
                _flowManager.HighlightItem(outputGroupEx);
                HighlightFromGroup(outputGroupEx, false);
            }
        }

        /// <summary>
        /// Pairs with no route are skipped. Each found route leaves the master list, is unrouted
        /// and has its composites updated or deleted. The canvas removal and deselection then run
        /// once for the whole batch.
        /// </summary>
        private void MultipleCrosspointsDeletedHandler(FlowLazyGroupVM inputGroupEx, List<FlowLazyChannelVM> inputChannels, RoutableType inputRoutableType,
                                                       FlowLazyGroupVM outputGroupEx, List<FlowLazyChannelVM> outputChannels, RoutableType outputRoutableType,
                                                       decimal attenuation, CrosspointType crosspointType, bool isMute)
        {
            List<IFlowItemVM> tobeRemoved = new List<IFlowItemVM>();
            List<FlowRouteVM> routes = new List<FlowRouteVM>();
            foreach (FlowLazyChannelVM inputEx in inputChannels)
            {
                foreach (FlowLazyChannelVM outputEx in outputChannels)
                {
                    FlowRouteVM route = FindInternalRouteChannel(inputEx, outputEx.Id);
                    if (route != null)
                    {
                        tobeRemoved.Add(route);
                        routes.Add(route);

                        _routeChannel.Remove(route);
                        route.UnRoute();

                        DeleteorUpdateRouteGroupGroups(route);
                        DeleteorUpdateRouteGroupChannels(route);
                    }
                }
            }

            _flowManager.GetSourceCanvas(FlowTypes.InternalRouteChannel).RemoveRange(tobeRemoved);
            _flowManager.UnSelectRoutesNormal(routes);
        }

        /// <summary>
        /// Every input and output pair must already have a route. Each gets the new attributes, and
        /// its composites are refreshed and highlighted. The given groups get a partial highlight
        /// at the end.
        /// </summary>
        private void MultipleCrosspointsUpdateHandler(FlowLazyGroupVM inputGroup, List<FlowLazyChannelVM> inputChannels, RoutableType inputRoutableType,
                                                      FlowLazyGroupVM outputGroup, List<FlowLazyChannelVM> outputChannels, RoutableType outputRoutableType,
                                                      decimal attenuation, CrosspointType crosspointType, bool isMute)
        {
            foreach (FlowLazyChannelVM inputEx in inputChannels)
            {
                _flowManager.HighlightItem(inputEx);
                foreach (FlowLazyChannelVM outputEx in outputChannels)
                {
                    FlowRouteVM route = FindInternalRouteChannel(inputEx, outputEx.Id);
                    _flowManager.HighlightItem(outputEx);
                    _flowManager.HighlightItem(route);

                    route.Attenuation = attenuation.ToString();
                    route.CrosspointType = crosspointType;
                    route.IsMute = isMute;

                    UpdateRouteCombo(route);
                    _flowManager.HighlightItems(route.RouteGroupGroupParents);
                    _flowManager.HighlightItems(route.RouteGroupChannelParents);
                }
            }

            if (inputGroup != null)
            {
                _flowManager.HighlightItem(inputGroup);
                HighlightFromGroup(inputGroup, false);
            }
            if (outputGroup != null)
            {
                _flowManager.HighlightItem(outputGroup);
                HighlightFromGroup(outputGroup, false);
            }
        }

        /* Build create/update/delete requests */
        public void AddMultipleCrosspoints(List<uint> inputIDs, RoutableType inputRouteType, uint inputGroupID, List<uint> outputIDs, RoutableType outputRouteType, uint outputGroupID, CrosspointType cpType, string attenuation = "")
        {
            // Builds one Crosspoint per input and output pair and runs it through the normal Add
            // handler. Each pair therefore makes its own route and combo and is drawn and
            // highlighted locally. The group ids are not used.
            foreach (uint iId in inputIDs)
            {
                foreach (uint oId in outputIDs)
                {
                    Crosspoint cp = new Crosspoint(iId, (RmrProtocol_V10.ERoutableType)inputRouteType, oId, (RmrProtocol_V10.ERoutableType)outputRouteType, attenuation, false, cpType, true);
                    FlowView_CrosspointChanged(Config.CrosspointChangeType.Add, cp);
                }
            }                                    
        }

        public void UpdateMultipleCrosspoints(List<uint> inputIDs, RoutableType inputRouteType, uint inputGroupID, List<uint> outputIDs, RoutableType outputRouteType, uint outputGroupID, string attenuation, bool isMuted, CrosspointType cpType)
        {

            // Builds a Crosspoint per pair with the given attenuation and type, and runs it
            // through the Update handler, which sets those values on the existing route and
            // refreshes its composites.
            foreach (uint iId in inputIDs)
            {
                foreach (uint oId in outputIDs)
                {
                    Crosspoint cp = new Crosspoint(iId, (RmrProtocol_V10.ERoutableType)inputRouteType, oId, (RmrProtocol_V10.ERoutableType)outputRouteType, attenuation, false, cpType, true);
                    FlowView_CrosspointChanged(Config.CrosspointChangeType.Update, cp);
                }
            }                                         
        }

        public void DeleteMultipleCrosspoints(List<uint> inputIDs, RoutableType inputRouteType, uint inputGroupID, List<uint> outputIDs, RoutableType outputRouteType, uint outputGroupID)
        {

            // Sends a Delete for each pair through the normal handler, which uses only the ids and
            // routable types. The sentinel attenuation and Unknown type are never read.
            foreach (uint iId in inputIDs)
            {
                foreach (uint oId in outputIDs)
                {
                    Crosspoint cp = new Crosspoint(iId, (RmrProtocol_V10.ERoutableType)inputRouteType, oId, (RmrProtocol_V10.ERoutableType)outputRouteType, new decimal(21000, 0, 0, true, 3).ToString(), false, CrosspointType.Unknown, true);
                    FlowView_CrosspointChanged(Config.CrosspointChangeType.Delete, cp);
                }
            }                                      
        }
        #endregion

        #region Checking/Show Routing Dialog
        /// <summary>
        /// Returns the crosspoint types supported by every given routable type, using the first
        /// type's list as it is and intersecting each later one into it. Example: {A,B,C} then
        /// {B,C,D} gives {B,C}, in the first list's order. An empty input returns null, not an
        /// empty list.
        /// </summary>
        internal static List<CrosspointType> GetAvailableCrosspointType(IEnumerable<RoutableType> routableTypeList)
        {
            List<CrosspointType> ret = null;
            foreach (RoutableType routeType in routableTypeList)
            {
                if (ret == null)
                {
                    ret = new List<CrosspointType>();
                    ret = FlowFactory.Instance.GetSupportedCrosspointType(routeType);
                }
                else
                {
                    ret = MergeSupportCrosspointType(ret, FlowFactory.Instance.GetSupportedCrosspointType(routeType));
                }
            }
            return ret;
        }

        /// <summary>
        /// Keeps the items of the existing list, in their order, that also occur in the current
        /// one; duplicates in the existing list stay.
        /// </summary>
        internal static List<CrosspointType> MergeSupportCrosspointType(IEnumerable<CrosspointType> exitingSupportedCpt, IEnumerable<CrosspointType> currentSupportedCpt)
        {
            List<CrosspointType> ret = new List<CrosspointType>();
            foreach (CrosspointType cpt in exitingSupportedCpt)
            {
                if (currentSupportedCpt.Contains(cpt))
                {
                    ret.Add(cpt);
                }
            }
            return ret;
        }

        #endregion Checking/Show Routing Dialog
    }
}
