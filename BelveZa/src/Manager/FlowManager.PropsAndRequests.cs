/*
 * Fills property panels from the current selection and drains queued flow requests as one part of
 * FlowManager. InitFlowRoutesProps turns the selected routes, group-channel routes and group-group
 * routes into crosspoint lists and name lists. From these it sets mute, attenuation, the
 * crosspoint types on offer, the list entries and the current crosspoint type on a
 * FlowRoutesPropsVM. LoadGatingGroup fills a FlowGatingGroupsPropsVM from the selected gating
 * groups and room data. PushRequestToFV takes every queued request, sorts the batch and dispatches
 * each one by RequestType, then relayouts when needed and refreshes properties once; static
 * helpers ask FlowUC for items inside a viewport whose edges are first moved by one unit.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using BelveZa.ObjectModel;
using BelveZa.PropertyUC.ViewModel;
using BelveZa.View;
using BelveZa.Manager.Request;
using BelveZa.ViewModel;
using Model;
using PropertyChannels.ViewModel;
using ViewModelSupport;
using static Common.Utahsystem;
using BelveZa.Manager.Request.Enumeration;
using BelveZa.Manager.Request.Model;
using CrosspointType = Common.Utahsystem.CrosspointType;
using ERoutableType = RmrProtocol_V10.ERoutableType;

namespace BelveZa.Manager
{
    public partial class FlowManager
    {
        private static Rect _rectAlign = Rect.Empty;

        /// <summary>
        /// Passes straight through to _sourceCanvasHandling; with no routableType given,
        /// RoutableType.ALL is passed on.
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> GetSourceCanvas(FlowTypes flowType, RoutableType routableType = RoutableType.ALL)
        {
            return _sourceCanvasHandling.GetSourceCanvas(flowType, routableType);
        }
        /// <summary>
        /// Route deletion is tried in every mode, but annotations, members, groups and reference
        /// routes are deleted only outside runtime. Each Can check runs after the deletions before
        /// it, so it sees the selection as those earlier steps left it.
        /// </summary>
        public void DeleteAllSelectedItem()
        {
            //check for route
            if (_routeComposite.IsValidateDeleteRoute())
            {
                ExecuteDeleteRouteCommand();
            }
            if (!this.IsRuntime())
            {
                //check for annotation
                if (this.CanDeleteAnnotationCommand())
                {
                    this.ExecuteDeleteAnnotationCommand();
                }

                //check for mems and wallport
                if (this.CanDeleteMemberCommand())
                {
                    this.ExecuteDeleteMemberCommand();
                }
                //check for group and wallport group
                if (this.CanDeleteGroupCommand())
                {
                    this.ExecuteDeleteGroupCommand();
                }
                // The tag-based reference route deletion is the fallback and runs only when the
                // normal reference route delete is not allowed and at least one tag is selected in
                // TagManager.
                if (this.CanDeletRefRouteCommand())
                {
                    this.ExecuteDeleteRefRouteCommand();
                }
                else
                {
                    if (Tag.TagManager.Instance.SelectedTags.Count > 0)
                    {
                        this.ExecuteDeleteRefRouteCommandForTag();
                    }
                }
            }
        }
        /// <summary>
        /// Builds a new list on each call by joining the values of five selection dictionaries in a
        /// fixed order: annotation details, annotation icons, channels, gating groups, then groups.
        /// Selected routes are not part of this list.
        /// </summary>
        public List<IFlowItemVM> GetSelectedCollection()
        {
                List<IFlowItemVM> lsSelectedItems = new List<IFlowItemVM>();
                lsSelectedItems.AddRange(_selectedAnnotationDetails.Values);
                lsSelectedItems.AddRange(_selectedAnnotationIcons.Values);
                lsSelectedItems.AddRange(_selectedChannels.Values);
                lsSelectedItems.AddRange(_selectedGatingGroups.Values);
                lsSelectedItems.AddRange(_selectedGroups.Values);
                return lsSelectedItems;


        }
        #region  Channel method


        internal IEnumerable<IFlowItemVM> GetAllChannels()
        {
            return _resourceChannel.GetAllItems();
        }

        #endregion

        #region Load FlowRouteProps

        /// <summary>
        /// The order matters: InitCrosspointGroupbox sets the EnableGated, EnableNonGated,
        /// EnablePreAEC and EnableCrosspoint flags, and InitCurrentCptype, which runs later, reads
        /// those flags to decide whether the single shared crosspoint type may be shown.
        /// </summary>
        public void InitFlowRoutesProps(FlowRoutesPropsVM flowRoutes)
        {
            InitCurrentAttenuation(flowRoutes);
            InitCrosspointGroupbox(flowRoutes);
            InitListViewItem(flowRoutes);
            InitCurrentCptype(flowRoutes);
            InitCurrentMute(flowRoutes);
        }

        /// <summary>
        /// Only InputId, Attenuation and IsMute come from each route. The routable types are
        /// Unknown, the second ID is 0 and the crosspoint type is its default, while the group
        /// conversions below pass each child's own CrosspointType. An empty list gives an empty
        /// result.
        /// </summary>
        List<Crosspoint> ConvertFromFlowRouteVMToCrosspoint(List<FlowRouteVM> listFlowRoute)
        {
            List<Crosspoint> list = new List<Crosspoint>();
            foreach (var item in listFlowRoute)
            {
                var cptItem = new Crosspoint(item.InputId, ERoutableType.Unknown, 0, ERoutableType.Unknown, item.Attenuation, item.IsMute, default(CrosspointType), true);
                list.Add(cptItem);
            }
            return list;
        }

        /// <summary>
        /// Flattens every child route of each group in SelectedRouteGroupChannels into one
        /// crosspoint, so a group holding three child routes adds three entries.
        /// </summary>
        List<Crosspoint> ConvertFromFlowRouteGroupChannelExVMToCrosspoint(List<FlowRouteGroupChannelExVM> listFlowRouteGroup)
        {
            List<Crosspoint> list = new List<Crosspoint>();
            foreach (var routeGroupChannelExVM in this.SelectedRouteGroupChannels)
            {
                foreach (var flowRoute in routeGroupChannelExVM.ChildrenRoutes)
                {
                    var cptItem = new Crosspoint(flowRoute.InputId, ERoutableType.Unknown,
                        0, ERoutableType.Unknown, flowRoute.Attenuation, flowRoute.IsMute,
                        flowRoute.CrosspointType, true);
                    list.Add(cptItem);
                }
            }
            return list;
        }

        /// <summary>
        /// Works like the group-channel conversion but walks SelectedRouteGroupGroups, adding one
        /// crosspoint for each child route of each group.
        /// </summary>
        List<Crosspoint> ConvertFromFlowRouteGroupGroupExVMToCrosspoint(List<FlowRouteGroupGroupExVM> listFlowRouteGroup)
        {
            List<Crosspoint> list = new List<Crosspoint>();
            foreach (var routeGroupGroupEx in this.SelectedRouteGroupGroups)
            {
                foreach (var flowRoute in routeGroupGroupEx.ChildrenRoutes)
                {
                    var cptItem = new Crosspoint(flowRoute.InputId, ERoutableType.Unknown,
                        0, ERoutableType.Unknown, flowRoute.Attenuation, flowRoute.IsMute,
                        flowRoute.CrosspointType, true);
                    list.Add(cptItem);
                }
            }
            return list;
        }

        /// <summary>
        /// Collects crosspoints from all three kinds of selected route, then lets the view model
        /// judge whether they share one mute state. With nothing selected, an empty list is passed.
        /// </summary>
        void InitCurrentMute(FlowRoutesPropsVM flowRoutes)
        {
            List<Crosspoint> listCrosspoints = new List<Crosspoint>();
            if(this.SelectedRoutes.Count>0)
                listCrosspoints.AddRange(ConvertFromFlowRouteVMToCrosspoint(this.SelectedRoutes));

            if(this.SelectedRouteGroupChannels.Count>0)
                listCrosspoints.AddRange(ConvertFromFlowRouteGroupChannelExVMToCrosspoint(this.SelectedRouteGroupChannels));

            if(this.SelectedRouteGroupGroups.Count>0)
                listCrosspoints.AddRange(ConvertFromFlowRouteGroupGroupExVMToCrosspoint(this.SelectedRouteGroupGroups));

            flowRoutes.CheckIndeterminateMuteState(listCrosspoints);
        }

        /// <summary>
        /// Uses the same gathering as InitCurrentMute, but the combined list goes to the
        /// attenuation check instead.
        /// </summary>
        void InitCurrentAttenuation(FlowRoutesPropsVM flowRoutes)
        {
            List<Crosspoint> listCrosspoints = new List<Crosspoint>();
            if (this.SelectedRoutes.Count>0)
            {
                listCrosspoints.AddRange(ConvertFromFlowRouteVMToCrosspoint(this.SelectedRoutes));
            }
            if (this.SelectedRouteGroupChannels.Count>0)
            {
                listCrosspoints.AddRange(ConvertFromFlowRouteGroupChannelExVMToCrosspoint(this.SelectedRouteGroupChannels));
            }
            if (this.SelectedRouteGroupGroups.Count>0)
            {
                listCrosspoints.AddRange(ConvertFromFlowRouteGroupGroupExVMToCrosspoint(this.SelectedRouteGroupGroups));
            }
            flowRoutes.CheckIndeterminateAttenuationState(listCrosspoints);
        }

        /// <summary>
        /// Works out which crosspoint types can be offered. It gathers the distinct routable types
        /// of the selected routes and asks CompositeRoute which crosspoint types fit them all. Each
        /// of the four Enable flags ends up true only if its type is in that answer.
        /// </summary>
        void InitCrosspointGroupbox(FlowRoutesPropsVM flowRoutes)
        {
            List<FlowRouteVM> routeVMs = this.SelectedRoutes;
            List<FlowRouteGroupChannelExVM> groupChannelExVMs = this.SelectedRouteGroupChannels;
            List<FlowRouteGroupGroupExVM> groupGroupEx = this.SelectedRouteGroupGroups;
            // All four flags start true and are only cleared below. An empty selection still
            // reaches GetAvailableCrosspointType, with an empty routable list.
            bool hasGated = true;
            bool hasNonGated = true;
            bool hasPreAec = true;
            bool hasCrosspoint = true;
            List<RoutableType> routablelist = new List<RoutableType>();
            List<CrosspointType> _listCrosssType = new List<CrosspointType>();
            foreach (var flowRoute in routeVMs)
            {
                if (!routablelist.Contains(flowRoute.InputRoutableType))
                    routablelist.Add(flowRoute.InputRoutableType);
            }
            // Group-group routes add the routable type of their InputGroup. If any of them has an
            // Attenuation string equal to the text of -21.000m, all four types are disabled and
            // the method returns at once, skipping the remaining checks.
            foreach (var flowRouteGroupChannelEx in groupGroupEx)
            {
                if (!routablelist.Contains(flowRouteGroupChannelEx.InputGroup.RoutableType))
                {
                    routablelist.Add(flowRouteGroupChannelEx.InputGroup.RoutableType);
                }
                if (flowRouteGroupChannelEx.Attenuation == (-21.000m).ToString())
                {
                    flowRoutes._flowRoutesProps.EnableGated = false;
                    flowRoutes._flowRoutesProps.EnableNonGated = false;
                    flowRoutes._flowRoutesProps.EnablePreAEC = false;
                    flowRoutes._flowRoutesProps.EnableCrosspoint = false;
                    return;
                }

            }
            // For a group-channel route, the group's routable type counts when the group is an
            // InputGroup; otherwise the target channel's type is used. The -21.000m attenuation
            // text causes the same early return as above.
            foreach (var flowRouteGroupChannelEx in groupChannelExVMs)
            {
                if (flowRouteGroupChannelEx.Group.FlowType == FlowTypes.InputGroup)
                {
                    if (!routablelist.Contains(flowRouteGroupChannelEx.Group.RoutableType))
                    {
                        routablelist.Add(flowRouteGroupChannelEx.Group.RoutableType);
                    }
                }
                else
                {
                    if (!routablelist.Contains(flowRouteGroupChannelEx.ChannelTarget.RoutableType))
                        routablelist.Add(flowRouteGroupChannelEx.ChannelTarget.RoutableType);

                }
                if (flowRouteGroupChannelEx.Attenuation == (-21.000m).ToString())
                {
                    flowRoutes._flowRoutesProps.EnableGated = false;
                    flowRoutes._flowRoutesProps.EnableNonGated = false;
                    flowRoutes._flowRoutesProps.EnablePreAEC = false;
                    flowRoutes._flowRoutesProps.EnableCrosspoint = false;
                    return;
                }
                
            }
            _listCrosssType = CompositeRoute.GetAvailableCrosspointType(routablelist);
            // A null or empty answer disables all four types. Otherwise each type is checked on
            // its own; for example, an answer of Gated and PreAEC leaves only EnableGated and
            // EnablePreAEC true.
            if (_listCrosssType == null || _listCrosssType.Count == 0)
            {
                hasGated = false;
                hasNonGated = false;
                hasPreAec = false;
                hasCrosspoint = false;
            }
            else
            {
                if (!_listCrosssType.Contains(CrosspointType.Gated))
                    hasGated = false;
                if (!_listCrosssType.Contains(CrosspointType.NonGated))
                    hasNonGated = false;
                if (!_listCrosssType.Contains(CrosspointType.PreAEC))
                    hasPreAec = false;
                if (!_listCrosssType.Contains(CrosspointType.Crosspoint))
                    hasCrosspoint = false;
            }

            flowRoutes._flowRoutesProps.EnableGated = hasGated;
            flowRoutes._flowRoutesProps.EnableNonGated = hasNonGated;
            flowRoutes._flowRoutesProps.EnablePreAEC = hasPreAec;
            flowRoutes._flowRoutesProps.EnableCrosspoint = hasCrosspoint;
        }

        /// <summary>
        /// Adds one source name and one destination name for each route, in route order. It adds to
        /// the collections flowRoutes already holds.
        /// </summary>
        void InitSourceAndDesFromList(FlowRoutesPropsVM flowRoutes, List<FlowAbstractRouteVM> listRoutes)
        {
            if (listRoutes.Count>0)
            {
                foreach (var routeVM in listRoutes)
                {
                    flowRoutes.SourceChannels.Add(routeVM.InputChannel.Name);
                    flowRoutes.DesChannels.Add(routeVM.OutputChannel.Name);
                }
            }
        }
        /// <summary>
        /// Copies the three typed selections into lists of the shared base type so one helper can
        /// read their channel names. Names are added in this order: single routes, group-channel
        /// routes, group-group routes.
        /// </summary>
        void InitListViewItem(FlowRoutesPropsVM flowRoutes)
        {
            List<FlowAbstractRouteVM> listRoute = new List<FlowAbstractRouteVM>(SelectedRoutes);
            List<FlowAbstractRouteVM> listGroupChannel=new List<FlowAbstractRouteVM>(this.SelectedRouteGroupChannels);
            List<FlowAbstractRouteVM> listGroup = new List<FlowAbstractRouteVM>(this.SelectedRouteGroupGroups);
            
            if(listGroupChannel.Count+listGroup.Count+listRoute.Count>0)
            {
                InitSourceAndDesFromList(flowRoutes, listRoute);
                InitSourceAndDesFromList(flowRoutes, listGroupChannel);
                InitSourceAndDesFromList(flowRoutes, listGroup);
            }
            else
            {
                // With nothing selected, the list is disabled and both name collections are
                // replaced with new empty ones.
                flowRoutes.IsEnableList = false;
                flowRoutes.SourceChannels = new ObservableCollection<string>();
                flowRoutes.DesChannels = new ObservableCollection<string>();
            }


        }

        void InitCurrentCptype(FlowRoutesPropsVM flowRoutes)
        {
            List<FlowRouteVM> listRoute = this.SelectedRoutes;
            List<FlowRouteGroupChannelExVM> listGroupChannel = this.SelectedRouteGroupChannels;
            List<FlowRouteGroupGroupExVM> listGroup = this.SelectedRouteGroupGroups;
            
           
            List<CrosspointType> _listCrosssType = new List<CrosspointType>();
            // Gated is the fallback value. It stays when no route is selected, and also when the
            // single shared type is disabled by InitCrosspointGroupbox.
            flowRoutes._flowRoutesProps.EnumProperty = PropertyChannels.ViewModel.CrosspointType.Gated;
            #region Get CrosspointList
            foreach (var flowRoute in listRoute)
            {
                if (!_listCrosssType.Contains(flowRoute.CrosspointType))
                    _listCrosssType.Add(flowRoute.CrosspointType);
            }
            foreach (var flowRouteGroupChannelEx in listGroupChannel)
            {
                if (!_listCrosssType.Contains(flowRouteGroupChannelEx.CrosspointType))
                    _listCrosssType.Add(flowRouteGroupChannelEx.CrosspointType);
            }
            foreach (var flowRouteGroupChannelEx in listGroup)
            {
                if (!_listCrosssType.Contains(flowRouteGroupChannelEx.CrosspointType))
                    _listCrosssType.Add(flowRouteGroupChannelEx.CrosspointType);
            }
            // Exactly one distinct type shows that type, if its Enable flag allows it. Two or
            // more, such as Gated and PreAEC across the selection, mark the value as indeterminate
            // instead.
            if (_listCrosssType.Count == 1)
            {
                CrosspointType type = _listCrosssType[0];

                switch (type)
                {
                    case CrosspointType.Crosspoint:
                        if (flowRoutes._flowRoutesProps.EnableCrosspoint)
                            flowRoutes._flowRoutesProps.EnumProperty = PropertyChannels.ViewModel.CrosspointType.Crosspoint;
                        break;
                    case CrosspointType.Gated:
                        if (flowRoutes._flowRoutesProps.EnableGated)
                            flowRoutes._flowRoutesProps.EnumProperty = PropertyChannels.ViewModel.CrosspointType.Gated;
                        break;
                    case CrosspointType.NonGated:
                        if (flowRoutes._flowRoutesProps.EnableNonGated)
                            flowRoutes._flowRoutesProps.EnumProperty = PropertyChannels.ViewModel.CrosspointType.NonGated;
                        break;
                    case CrosspointType.PreAEC:
                        if (flowRoutes._flowRoutesProps.EnablePreAEC)
                            flowRoutes._flowRoutesProps.EnumProperty = PropertyChannels.ViewModel.CrosspointType.PreAEC;
                        break;
                }
            }
            else if (_listCrosssType.Count > 1)
            {
                flowRoutes.SetCPInderteminate();
            }

            #endregion
        }

        #endregion

        #region Load Gating group

        /// <summary>
        /// InitActiveGatingList must run before the rest, because the copied values and the
        /// last-mic list both read ActiveGatingGroupProps. When several groups are selected, only
        /// the first entry's values are shown.
        /// </summary>
        public void LoadGatingGroup(FlowGatingGroupsPropsVM flowGatingGroupProps)
        {
            InitGroupTitle(flowGatingGroupProps);
            InitActiveGatingList(flowGatingGroupProps);

            if (flowGatingGroupProps.ActiveGatingGroupProps.Count > 0)
            {
                GatingGroupProps gatingGroupPropertype = flowGatingGroupProps.ActiveGatingGroupProps[0];
                flowGatingGroupProps.FirstPriorityMicChecked =gatingGroupPropertype.FirstMicPriorityEnable;
                flowGatingGroupProps.SelectedMaxNumMicsIndex = gatingGroupPropertype.MaxMics;
                flowGatingGroupProps.NOMCheckBoxChecked = flowGatingGroupProps.ActiveGatingGroupProps[0].NOM;
                flowGatingGroupProps.MemberId = gatingGroupPropertype.MemberMicIDs;
            }

            LoadLastMicPriorityList(flowGatingGroupProps);

            // Editing is allowed only when exactly one gating group is selected and the active
            // config has no CommandConsumer.
            flowGatingGroupProps.IsEnable = ((SelectedGatingGroups.Count == 1) && (_activeConfig.CommandConsumer == null));

        }
        /// <summary>
        /// The title is the selected group's name when there is exactly one; for zero or several
        /// groups it is the shared Multiple resource text.
        /// </summary>
        void InitGroupTitle(FlowGatingGroupsPropsVM flowGatingGroupProps)
        {
            if (SelectedGatingGroups.Count == 1)
            {
                flowGatingGroupProps.GatingGroupPropertiesTitle = SelectedGatingGroups.First().Value.Name;
            }
            else
            {
                flowGatingGroupProps.GatingGroupPropertiesTitle = Properties.Resources.Multiple;
            }
        }
        /// <summary>
        /// Properties are added only when Subroom exists with a non-negative ID and the physical
        /// room holds gating groups for it. One GatingGroupProps is then added for each selected
        /// gating group ID, in the order of the dictionary's keys.
        /// </summary>
        void InitActiveGatingList(FlowGatingGroupsPropsVM flowGatingGroupProps)
        {
            List<GatingGroup> activeGatingGroups = (Subroom != null && Subroom.ID >= 0) ? PhysRoom.GetGatingGroupsForSubroom(Subroom.ID) : new List<GatingGroup>(); 
            if (activeGatingGroups != null && activeGatingGroups.Count > 0)
            {
                foreach (uint gatingGroupId in this.SelectedGatingGroups.Keys)
                {
                    GatingGroupProps activeGatingGroup = ActiveConfig.GetGatingGroupPropObj(gatingGroupId);
                    flowGatingGroupProps.ActiveGatingGroupProps.Add(activeGatingGroup);
                }
            }
        }

        /// <summary>
        /// The list always starts with the Off entry at index 0 and the LastOn entry at index 1.
        /// For a single active group, the member mic names follow, sorted. For example, members
        /// named Mic B and Mic A give Off, LastOn, Mic A, Mic B.
        /// </summary>
        void LoadLastMicPriorityList(FlowGatingGroupsPropsVM flowGatingGroupProps)
        {
            List<string> lastMicPriorityList = new List<string>();
            uint micpId = 0;
            flowGatingGroupProps.LastMicPriorityList.Add(Properties.Resources.Off);
            flowGatingGroupProps.LastMicPriorityList.Add(Properties.Resources.LastOn);

            if (flowGatingGroupProps.ActiveGatingGroupProps.Count == 1) //just only one gating group is selected
            {
                for (int i = 0; i < flowGatingGroupProps.ActiveGatingGroupProps[0].MemberMicIDs.Count; i++)
                {
                    micpId = flowGatingGroupProps.ActiveGatingGroupProps[0].MemberMicIDs[i];
                    lastMicPriorityList.Add(PhysRoom.GetLogicalComponent(micpId).Name);
                }

                lastMicPriorityList.Sort();
                foreach (string itemName in lastMicPriorityList)
                {
                    flowGatingGroupProps.LastMicPriorityList.Add(itemName);
                }

                // These two fixed LastMicPriority values map directly to the Off and LastOn
                // entries. Any other value is treated as a logical component ID.
                if (4294967294 == flowGatingGroupProps.ActiveGatingGroupProps[0].LastMicPriority)
                {
                    flowGatingGroupProps.SelectedLastMicPriorityIndex = 0;
                }
                else if (4294967295 == flowGatingGroupProps.ActiveGatingGroupProps[0].LastMicPriority)
                {
                    flowGatingGroupProps.SelectedLastMicPriorityIndex = 1;
                }
                else
                {
                    // SingleOrDefault returns null when no component in the subroom has that ID,
                    // and then the selected index is left as it was.
                    LogicalComponent logicalCompSelected = PhysRoom.GetLogicalComponentsForSubroom(Subroom.ID)
                                                                .ToList()
                                                                .Where(logicalComp => 
                                                                        logicalComp.ID == flowGatingGroupProps.ActiveGatingGroupProps[0].LastMicPriority)
                                                                .SingleOrDefault();
                    if (logicalCompSelected != null)
                    {
                        // The search starts at index ConstValue.TWO to skip the Off and LastOn
                        // entries. It matches by name, so with the example above a priority
                        // pointing at Mic B selects index 3.
                        for (int i = ConstValue.TWO; i < flowGatingGroupProps.LastMicPriorityList.Count; i++)
                        {
                            if (flowGatingGroupProps.LastMicPriorityList[i] == logicalCompSelected.Name)
                            {
                                flowGatingGroupProps.SelectedLastMicPriorityIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                flowGatingGroupProps.SelectedLastMicPriorityIndex = 1; //Last On
            }
        }

        #endregion


        #region "Process Request and routing layout"

        public void CheckRouteLayout(object sender)
        {
            _routeComposite.CheckRouteLayout(sender);
        }

        /// <summary>
        /// Runs the layout check only outside control mode and outside the mini matrix.
        /// PushRequestToFV covers exactly the opposite case after a batch, so each situation gets
        /// its relayout from one place.
        /// </summary>
        public void CheckRouteLayoutInNormalMode(object sender)
        {
            if (!this._parent.IsControlMode && FlowRequestStateHandling.Instance.FvAction != FVActionState.ShowMiniMatrix)
            {
                _routeComposite.CheckRouteLayout(sender);
            }
        }
        private void Instance_FlowRequestStateChange()
        {
            PushRequestToFV();
        }
        /// <summary>
        /// Nothing is taken from the queue while _isNeedToUpdatePropsView is false or the parent is
        /// not free for dequeuing. The requests stay queued until a later call finds both
        /// conditions met.
        /// </summary>
        public void PushRequestToFV()
        {
            if (this._isNeedToUpdatePropsView == false)
                return;
            if (this._parent != null && this._parent.IsFreeForDequeuing)
            {
                Queue<AbstractRequest> tempQueue = new Queue<AbstractRequest>();

                //use lock in here has no difference because  the them are run in the one main thread , does not raise the race condition
                lock (_obj)
                {
                    // The whole queue is taken at once and sorted before anything runs, so
                    // requests run in SortQueue's order rather than the order they arrived.
                    // UpdateProperties runs once per non-empty batch, not once per request.
                    tempQueue = this.FlowRequestMgr.DequeueAll();
                    tempQueue = this.FlowRequestMgr.SortQueue(tempQueue);
                    if (tempQueue.Count > 0)
                    {
                        foreach (var item in tempQueue)
                        {
                            this.ExecuteSingleRequest(item);
                        }
                        if (this._parent.IsControlMode || FlowRequestStateHandling.Instance.FvAction == FVActionState.ShowMiniMatrix)
                        {
                            //for crosspoint mutimenu item , should check when crosspoint state the layout checked will run in modecontroller
                            CheckRouteLayout(RoutingRequest.OnRelayout);
                        }
                        UpdateProperties();
                    }
                }
                
            }
        }

        #region Single request

        /// <summary>
        /// reques eg : route audio, message, video
        /// </summary>
        /// <param name="item"></param>
        public void ExecuteSingleRequest(AbstractRequest item)
        {
            // Request types other than Route, UpdatePosition and ChangeLayout fall through the
            // switch and are ignored.
            switch (item.RequestType)
            {
                case RequestEnum.Route:
                    ExecuteSingleRouteRequest(item);
                    break;
                case RequestEnum.UpdatePosition:
                    ExecuteSingleUpdatePositionRequest(item);
                    break;
                case RequestEnum.ChangeLayout:
                    ExecuteSingleChangeLayoutRequest(item);
                    break;

            }
        }

        /// <summary>
        /// FvAction is Relayout only while the layout command runs and is set back to None
        /// afterwards. Nothing catches exceptions here, so a command that throws leaves FvAction at
        /// Relayout.
        /// </summary>
        private void ExecuteSingleChangeLayoutRequest(AbstractRequest request)
        {
            FlowRequestStateHandling.Instance.FvAction = FVActionState.Relayout;
            if (request.RequestType == RequestEnum.ChangeLayout)
            {
                ChangeLayoutRequest req = request as ChangeLayoutRequest;
                this._parent.ExecuteSingleChangeLayoutCommand(req);
            }
            FlowRequestStateHandling.Instance.FvAction = FVActionState.None;
        }

        /// <summary>
        /// FvAction is ApplyMoving while positions are updated from the request's CurrentFlowState,
        /// and None again afterwards.
        /// </summary>
        private void ExecuteSingleUpdatePositionRequest(AbstractRequest request)
        {
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ApplyMoving;
            if (request.RequestType == RequestEnum.UpdatePosition)
            {
                UpdatePositionRequest req = request as UpdatePositionRequest;
                UpdatePositionForItemsAfterMove(req.CurrentFlowState);
            }
            FlowRequestStateHandling.Instance.FvAction = FVActionState.None;
        }

        /// <summary>
        /// Looks up the input, output, input group and output group IDs through GetFlowLazyItem
        /// with FlowTypes.None and discards each returned value. It runs just before the route is
        /// handed to _routeComposite.
        /// </summary>
        private void PrintRequest(RouteRequest request)
        {
            _resourceChannel.GetFlowLazyItem(request.InputId, FlowTypes.None);
            _resourceChannel.GetFlowLazyItem(request.OutputId, FlowTypes.None);
            _resourceChannel.GetFlowLazyItem(request.InputGroupId, FlowTypes.None);
            _resourceChannel.GetFlowLazyItem(request.OutputGroupId, FlowTypes.None);
        }

        /// <summary>
        /// execute a route request eg: consumer connect to channel
        /// </summary>
        /// <param name="request"></param>
        public void ExecuteSingleRouteRequest(AbstractRequest request)
        {
            if (request.RequestType == RequestEnum.Route)
            {
                RouteRequest req = request as RouteRequest;
                PrintRequest(req);
                // Route execution itself belongs to _routeComposite; this method only checks the
                // type, casts and does the lookups first.
                _routeComposite.ExecuteSingleRouteRequest(req); 
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// Shrinks the viewport by one unit on every side before the query, but only when both
        /// width and height exceed ConstValue.TWO. For example, a viewport of (0,0,100,50) becomes
        /// (1,1,98,48). Only the bounds of the found items are returned.
        /// </summary>
        public static List<Rect> GetListItemsInsideViewPort(Rect viewPort)
        {
            List<Rect> listAllItemInsideViewPort = new List<Rect>();
            //3853
            //If have Gated Mic Param move match onscreen item. FV will auto crete Sub matrix, Sub full => Time > 1s :(( when jump from 100, 100 => 2200,2200.
            if (viewPort.Height > ConstValue.TWO && viewPort.Width > ConstValue.TWO)
            {
                viewPort = new Rect(viewPort.Left + ConstValue.ONE, viewPort.Top + ConstValue.ONE, viewPort.Width - ConstValue.TWO, viewPort.Height - ConstValue.TWO);
            }
            return FlowUC.GetItemsInsideViewPort(viewPort).Select(n => n.Bounds).ToList();
        }
        /// <summary>
        /// 3853 If have Gated Mic Param move match onscreen item. FV will auto crete Sub matrix, Sub full => Time > 1s :(( when jump from 100, 100 => 2200,2200.
        /// exclude right and bottom
        /// </summary>
        /// <param name="viewPort"></param>
        /// <returns></returns>
        public static IEnumerable<IFlowItemVM> GetListIflowItemsInsideViewPort(Rect viewPort)
        {
            if (viewPort.Height > ConstValue.TWO && viewPort.Width > ConstValue.TWO)
            {
                viewPort = new Rect(viewPort.Left + ConstValue.ONE, viewPort.Top + ConstValue.ONE, viewPort.Width - ConstValue.TWO, viewPort.Height - ConstValue.TWO);
            }
            return FlowUC.GetItemsInsideViewPort(viewPort);
        }
        /// <summary>
        /// Moves the viewport one unit up and left and shrinks it by ConstValue.TWO. For example,
        /// (0,0,100,50) becomes (-1,-1,98,48): the left and top edges move out by one, and the
        /// right and bottom edges move in by three.
        /// </summary>
        public static IEnumerable<IFlowItemVM> GetIflowItemsInsideRawViewPort(Rect viewPort)
        {
            //3857
            if (viewPort.Height > ConstValue.TWO && viewPort.Width > ConstValue.TWO)
            {
                viewPort = new Rect(viewPort.Left - ConstValue.ONE, viewPort.Top - ConstValue.ONE, viewPort.Width - ConstValue.TWO, viewPort.Height - ConstValue.TWO);
            }
            return FlowUC.GetItemsInsideViewPort(viewPort);
        }

        /// <summary>
        /// Unlike the helpers above, the viewport is passed unchanged, and FlowUC's content query
        /// is used instead of the inside query.
        /// </summary>
        public static IEnumerable<IFlowItemVM> GetListIFlowItemContainInViewPort(Rect viewPort)
        {
            return FlowUC.GetItemsContentInViewPort(viewPort);
        }
    }
}
