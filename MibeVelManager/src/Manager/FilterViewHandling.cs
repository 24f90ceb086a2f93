using static Common.Utahsystem;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using MibeVel.PropertyUC.ViewModel;
using Model;
using Slf;
using System.Collections.Generic;
using System.Linq;

namespace MibeVel.Manager
{
    public class FilterViewHandling : global::ViewModelSupport.ViewModelBase
    {
        #region MemberVariables
        /// <summary>
        /// One handler per configuration id, kept for the whole process so that each configuration
        /// keeps its own filter state.
        /// </summary>
        private static Dictionary<uint, FilterViewHandling> _configFilterVMDictionary = new Dictionary<uint, FilterViewHandling>();
        public static FilterViewHandling _activeFilterHandling = null;

        /// <summary>
        /// The ghost lists are static: they belong to whichever configuration is currently active
        /// and are cleared when it changes.
        /// </summary>
        public static List<IFlowItemVM> _listGhostedInput = new List<IFlowItemVM>();
        public static List<IFlowItemVM> _listGhostedOutput = new List<IFlowItemVM>();
        public static List<IFlowItemVM> _listGhostedInOut = new List<IFlowItemVM>();
        public static List<IFlowItemVM> _listGhostedOutputGroup = new List<IFlowItemVM>();
        public static List<IFlowItemVM> _listGhostedInputGroup = new List<IFlowItemVM>();
        public static List<IFlowItemVM> _listGhostedInOutGroup = new List<IFlowItemVM>();

        private uint _configId;
        private FlowFilterUCVM _filterUCVM;

        private ILogger logger = LoggerService.GetLogger(Properties.Resources.LoggerID);

        private bool _group_oldFilter = false;
        private bool _group_addedFilter = false;
        private bool _group_removedType = false;

        private List<RoutableType> _channel_removedType = new List<RoutableType>();
        private List<RoutableType> _channel_addedType = new List<RoutableType>();
        private List<RoutableType> _channel_oldFilterType = new List<RoutableType>();
        private List<RoutableType> _channel_activeFilterType = new List<RoutableType>();
        #endregion

        #region Constructor
        /// <summary>
        /// The filter UI model starts with every kind shown; groups can be filtered when the room
        /// has any.
        /// </summary>
        private FilterViewHandling(uint configId, PhysicalRoom physRoom)
        {
            logger.Debug("FilterViewHandling Constructor");
            _configId = configId;

            _filterUCVM = new FlowFilterUCVM(physRoom.ComponentGroups.Count > 0);

            this.BuildFilterType(_filterUCVM, _channel_activeFilterType);
        }
        #endregion

        #region DelegateRelatedMethods
        /// <summary>
        /// Stores the current UI state as the baseline for the next ApplyNewFilter. Group filtering
        /// is turned on the first time the room has component groups and forced off when it has
        /// none; the stored group state is changed at the same time.
        /// </summary>
        internal void SaveFilter(PhysicalRoom _physRoom)
        {
            logger.Debug("[FilterViewHandling] SaveFilter");
            if (_physRoom.ComponentGroups.Count > 0)
            {
                if (!CanFilterGroups)
                {
                    CanFilterGroups = true;
                    SetGroupStateOnly(true);
                }
            }
            else
            {
                CanFilterGroups = false;
                SetGroupStateOnly(false);
            }
            _group_oldFilter = _filterUCVM.ShowGroups;

            this.BuildFilterType(_filterUCVM, _channel_oldFilterType);
        }

        public event FlowFilterUCVM.UpdateFilterDelegate UpdateFilter2;

        public void UpdateFilter()
        {
            if (UpdateFilter2 != null) UpdateFilter2();
        }

        internal void RegisterDelegate()
        {
            // Each RegisterDelegate needs one matching ReleaseEvent. Removing through a new
            // delegate works because delegates to the same method on the same target compare
            // equal.
            _filterUCVM.UpdateFilter += new FlowFilterUCVM.UpdateFilterDelegate(this.UpdateFilter);
        }
        
        internal void ReleaseEvent()
        {
            _filterUCVM.UpdateFilter -= new FlowFilterUCVM.UpdateFilterDelegate(this.UpdateFilter);
        }
        #endregion

        /// <summary>
        /// Turns the filter flags into the list of channel types they cover. One flag can cover
        /// several types; for example Voip adds VoipReceive and VoipTransmit. The list is cleared
        /// first, so it always shows the current flags only.
        /// </summary>
        private void BuildFilterType(FlowFilterUCVM filterVM, List<RoutableType> filterType)
        {
            logger.Debug("[FilterViewHandling] BuildFilterType");

            filterType.Clear();
            if (filterVM.Microphone)
            {                
                filterType.Add(RoutableType.Microphone);
                filterType.Add(RoutableType.StandardMicrophone);
                filterType.Add(RoutableType.DialogMicrophone);
                filterType.Add(RoutableType.LineInput);
                filterType.Add(RoutableType.BeamFormingMicrophone);
            }
            if (filterVM.ProcBlk)
            {
                filterType.Add(RoutableType.ProcBlock);
            }
            if (filterVM.Fader)
            {
                filterType.Add(RoutableType.Fader);
            }
            if (filterVM.Voip)
            {
                filterType.Add(RoutableType.VoipReceive);
                filterType.Add(RoutableType.VoipTransmit);
            }
            if (filterVM.Telco)
            {
                filterType.Add(RoutableType.TelcoReceive);
                filterType.Add(RoutableType.TelcoTransmit);
            }
            if (filterVM.USB)
            {
                filterType.Add(RoutableType.UsbReceive);
                filterType.Add(RoutableType.UsbTransmit);
                filterType.Add(RoutableType.UsbReceiveExp);
                filterType.Add(RoutableType.UsbTransmitExp);
            }
            if (filterVM.Output)
            {
                filterType.Add(RoutableType.LineOutput);
                filterType.Add(RoutableType.SpeakerOutput);
            }
            if (filterVM.Dante)
            {
                filterType.Add(RoutableType.DanteInput);
                filterType.Add(RoutableType.DanteOutput);
            }
            if (filterVM.Skype)
            {
                filterType.Add(RoutableType.SkypeReceive);
                filterType.Add(RoutableType.SkypeTransmit);
            }
        }

        /// <summary>
        /// Splits a type list by canvas side: inputs and SGEN go left, outputs and
        /// VideoOutput/AuxOutput go right, and process blocks and faders are in-out. UMotorMovableDevice, ALL
        /// and unknown types go nowhere, so nothing of those types is ever hidden or shown here.
        /// </summary>
        private void CategorizeChannelType(List<RoutableType> filterList, List<RoutableType> inputList, List<RoutableType> outputList, List<RoutableType> inoutList)
        {
            foreach (RoutableType routableType in filterList)
            {
                switch (routableType)
                {
                    case RoutableType.Microphone:
                    case RoutableType.LineInput:
                    case RoutableType.StandardMicrophone:
                    case RoutableType.SkypeReceive:
                    case RoutableType.DialogMicrophone:
                    case RoutableType.AuxInput:
                    case RoutableType.TelcoReceive:
                    case RoutableType.VoipReceive:
                    case RoutableType.DanteInput:
                    case RoutableType.UsbReceive:
                    case RoutableType.SGEN:
                    case RoutableType.BeamFormingMicrophone:
                    case RoutableType.HuddleMicrophone:
                    case RoutableType.HuddleAuxReceive:
                    case RoutableType.HuddleLineInput:
                    case RoutableType.UsbReceiveExp:
                    case RoutableType.BluetoothReceive:
                        inputList.Add(routableType);
                        break;
                    case RoutableType.VideoOutput:
                    case RoutableType.LineOutput:
                    case RoutableType.SpeakerOutput:
                    case RoutableType.TelcoTransmit:
                    case RoutableType.AuxOutput:
                    case RoutableType.VoipTransmit:
                    case RoutableType.DanteOutput:
                    case RoutableType.UsbTransmit:
                    case RoutableType.SkypeTransmit:
                    case RoutableType.HuddleSpeakerOutput:
                    case RoutableType.HuddleOutput:
                    case RoutableType.HuddleAuxTransmit:
                    case RoutableType.UsbTransmitExp:
                    case RoutableType.BluetoothTransmit:
                        outputList.Add(routableType);
                        break;
                    case RoutableType.ProcBlock:
                    case RoutableType.Fader:
                    case RoutableType.HuddleProcBlock:
                        inoutList.Add(routableType);
                        break;
                    case RoutableType.UMotorMovableDevice:
                    case RoutableType.ALL:
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Removes from the canvases every route that touches a hidden channel or group, together
        /// with their annotations. The parent group routes of removed internal routes are reported
        /// back through the two list parameters.
        /// </summary>
        private void HideItem(FlowManager flowMgr, List<IFlowItemVM> canBeAddedRouteGroupChannel, List<IFlowItemVM> canBeAddedRouteGroupGroup)
        {
            List<IFlowItemVM> removeInput = new List<IFlowItemVM>();
            List<IFlowItemVM> removeOutput = new List<IFlowItemVM>();
            List<IFlowItemVM> removeInOut = new List<IFlowItemVM>();
            List<IFlowItemVM> removeInputGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> removeOutputGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> removeInOutGroup = new List<IFlowItemVM>();

            List<IFlowItemVM> removeInternalRouteChannel = new List<IFlowItemVM>();
            List<IFlowItemVM> removeInternalRouteGroupMember = new List<IFlowItemVM>();
            List<IFlowItemVM> removeReferentRoute = new List<IFlowItemVM>();
            List<IFlowItemVM> removeExternelRouteGroupGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> removeExternalRouteGroupChannel = new List<IFlowItemVM>();
            List<IFlowItemVM> removeAnnotationObject = new List<IFlowItemVM>();
            
            // Channels and groups must be removed first, because the route passes below read the
            // route collections of exactly the items collected here.
            this.HideLazyItem(flowMgr, removeInput, removeOutput, removeInOut, removeInputGroup, removeOutputGroup, removeInOutGroup);

            foreach (IFlowItemVM routeGroup in removeInputGroup)
            {
                FlowLazyGroupVM tmpRouteGroup = routeGroup as FlowLazyGroupVM;
                
                foreach (FlowAbstractRouteVM route in tmpRouteGroup.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                        removeInternalRouteGroupMember.Add(route);
                    else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        removeExternelRouteGroupGroup.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeExternalRouteGroupChannel.Add(route);
                }
            }

            foreach (IFlowItemVM routeGroup in removeOutputGroup)
            {
                FlowLazyGroupVM tmpRouteGroup = routeGroup as FlowLazyGroupVM;

                foreach (FlowAbstractRouteVM route in tmpRouteGroup.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        removeExternelRouteGroupGroup.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeExternalRouteGroupChannel.Add(route);
                }

                foreach (FlowAbstractRouteVM route in tmpRouteGroup.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                        removeInternalRouteGroupMember.Add(route);
                }
            }

            foreach (IFlowItemVM routeGroup in removeInOutGroup)
            {
                FlowLazyGroupVM tmpRouteGroup = routeGroup as FlowLazyGroupVM;
                
                foreach (FlowAbstractRouteVM route in tmpRouteGroup.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                        removeInternalRouteGroupMember.Add(route);
                    else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        removeExternelRouteGroupGroup.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeExternalRouteGroupChannel.Add(route);
                }

                foreach (FlowAbstractRouteVM route in tmpRouteGroup.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        removeExternelRouteGroupGroup.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeExternalRouteGroupChannel.Add(route);
                }
            }

            foreach (IFlowItemVM channel in removeInput)
            {
                FlowLazyChannelVM tmpChannel = channel as FlowLazyChannelVM;

                foreach (FlowAbstractRouteVM route in tmpChannel.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                        removeInternalRouteChannel.Add(route);
                    else if(route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeExternalRouteGroupChannel.Add(route);
                }

                // The left side of a hidden input channel is treated entirely as group-member
                // routes, with no type check. Every left route of an input therefore ends up in
                // the group-member removal list.
                removeInternalRouteGroupMember.AddRange(tmpChannel.LeftRouteCollection);
                // Referent routes are removed through the channel on either end; they are not
                // flagged off-GUI the way the other route kinds are.
                removeReferentRoute.AddRange(tmpChannel.ReferentRouteCollection);
            }

            foreach (IFlowItemVM channel in removeOutput)
            {
                FlowLazyChannelVM tmpChannel = channel as FlowLazyChannelVM;

                removeReferentRoute.AddRange(tmpChannel.ReferentRouteCollection);

                foreach (FlowAbstractRouteVM route in tmpChannel.LeftRouteCollection)
                {                                           
                    if(route.FlowType == FlowTypes.InternalRouteChannel)
                        removeInternalRouteChannel.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeExternalRouteGroupChannel.Add(route);
                    else if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                        removeInternalRouteGroupMember.Add(route);
                }
            }


            foreach (IFlowItemVM channel in removeInOut)
            {
                FlowLazyChannelVM tmpChannel = channel as FlowLazyChannelVM;

                foreach (FlowAbstractRouteVM route in tmpChannel.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                        removeInternalRouteChannel.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeExternalRouteGroupChannel.Add(route);
                }
                foreach (FlowAbstractRouteVM route in tmpChannel.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                        removeInternalRouteChannel.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeExternalRouteGroupChannel.Add(route);
                    else if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                        removeInternalRouteGroupMember.Add(route);
                }
            }

            foreach (IFlowItemVM route in removeInternalRouteChannel)
            {
                route.IsOnGUI = false;
            }
            foreach (IFlowItemVM route in removeInternalRouteGroupMember)
            {
                route.IsOnGUI = false;
            }
            foreach (IFlowItemVM route in removeExternelRouteGroupGroup)
            {
                route.IsOnGUI = false;
            }
            foreach (IFlowItemVM route in removeExternalRouteGroupChannel)
            {
                route.IsOnGUI = false;
            }

            // Every route is first flagged off-GUI and only then taken out of its canvas, which
            // keeps the flag consistent with canvas membership. A route found through two hidden
            // endpoints can appear twice in one list; RemoveRange receives the list as it is.
            flowMgr.GetSourceCanvas(FlowTypes.InternalRouteChannel).RemoveRange(removeInternalRouteChannel);
            flowMgr.GetSourceCanvas(FlowTypes.InternalRouteGroupMember).RemoveRange(removeInternalRouteGroupMember);
            flowMgr.GetSourceCanvas(FlowTypes.ReferentRoute).RemoveRange(removeReferentRoute);
            flowMgr.GetSourceCanvas(FlowTypes.ExternelRouteGroupGroup).RemoveRange(removeExternelRouteGroupGroup);
            flowMgr.GetSourceCanvas(FlowTypes.ExternalRouteGroupChannel).RemoveRange(removeExternalRouteGroupChannel);


            // An internal channel route that was just removed may have been standing in for its
            // group-level parent routes. Those parents are collected so ShowItem can decide
            // whether they should now be drawn instead. Duplicates are skipped because one parent
            // can own several removed children.
            foreach (FlowRouteVM removedRoute in removeInternalRouteChannel)
            {
                foreach (FlowRouteGroupChannelExVM externalRouteGroupChannel in removedRoute.RouteGroupChannelParents)
                {
                    if (!canBeAddedRouteGroupChannel.Contains(externalRouteGroupChannel))
                        canBeAddedRouteGroupChannel.Add(externalRouteGroupChannel);
                }

                foreach (FlowRouteGroupGroupExVM externelRouteGroupGroup in removedRoute.RouteGroupGroupParents)
                {
                    if (!canBeAddedRouteGroupGroup.Contains(externelRouteGroupGroup))
                        canBeAddedRouteGroupGroup.Add(externelRouteGroupGroup);
                }
            }


            // Each annotation attached to a hidden channel or group is removed together with its
            // owner. The lookup is skipped quietly when no entry exists for the annotation id.
            foreach (FlowLazyChannelVM channel in removeInput)
            {
                if (channel.HasAnnotation)
                {
                    FlowLazyAnnotationVM tmpAnnotation = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(channel.AnnotationId, out tmpAnnotation))
                        removeAnnotationObject.Add(tmpAnnotation);
                }
            }
            foreach (FlowLazyChannelVM channel in removeInputGroup)
            {
                if (channel.HasAnnotation)
                {
                    FlowLazyAnnotationVM tmpAnnotation = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(channel.AnnotationId, out tmpAnnotation))
                        removeAnnotationObject.Add(tmpAnnotation);
                }
            }
            foreach (FlowLazyChannelVM channel in removeOutput)
            {
                if (channel.HasAnnotation)
                {
                    FlowLazyAnnotationVM tmpAnnotation = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(channel.AnnotationId, out tmpAnnotation))
                        removeAnnotationObject.Add(tmpAnnotation);
                }
            }
            foreach (FlowLazyChannelVM channel in removeOutputGroup)
            {
                if (channel.HasAnnotation)
                {
                    FlowLazyAnnotationVM tmpAnnotation = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(channel.AnnotationId, out tmpAnnotation))
                        removeAnnotationObject.Add(tmpAnnotation);
                }
            }
            foreach (FlowLazyChannelVM channel in removeInOut)
            {
                if (channel.HasAnnotation)
                {
                    FlowLazyAnnotationVM tmpAnnotation = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(channel.AnnotationId, out tmpAnnotation))
                        removeAnnotationObject.Add(tmpAnnotation);
                }
            }
            foreach (FlowLazyChannelVM channel in removeInOutGroup)
            {
                if (channel.HasAnnotation)
                {
                    FlowLazyAnnotationVM tmpAnnotation = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(channel.AnnotationId, out tmpAnnotation))
                        removeAnnotationObject.Add(tmpAnnotation);
                }
            }

            flowMgr.GetSourceCanvas(FlowTypes.AnnotationObject).RemoveRange(removeAnnotationObject);
            flowMgr.RemoveLineAnnotationHighlightInFilter(removeAnnotationObject);
        }

        /// <summary>
        /// Puts back the channels and groups of the added types, then adds each route only if the
        /// element at its other end is showing. A group-level route is drawn only when none of its
        /// child channel routes is visible, so a connection is never drawn both as a group route
        /// and as channel routes.
        /// </summary>
        private void ShowItem(FlowManager flowMgr, List<IFlowItemVM> canBeAddedRouteGroupChannel, List<IFlowItemVM> canBeAddedRouteGroupGroup)
        {
            List<IFlowItemVM> addInput = new List<IFlowItemVM>();
            List<IFlowItemVM> addOutput = new List<IFlowItemVM>();
            List<IFlowItemVM> addInOut = new List<IFlowItemVM>();
            List<IFlowItemVM> addInputGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> addOutputGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> addInOutGroup = new List<IFlowItemVM>();
 
            List<IFlowItemVM> addInternalRouteChannel = new List<IFlowItemVM>();
            List<IFlowItemVM> addInternalRouteGroupMember = new List<IFlowItemVM>();
            List<IFlowItemVM> addReferentRoute = new List<IFlowItemVM>();
            List<IFlowItemVM> addExternelRouteGroupGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> addExternalRouteGroupChannel = new List<IFlowItemVM>();
            List<IFlowItemVM> addAnnotationObject = new List<IFlowItemVM>();

            List<RoutableType> addInputRoutableTypes = new List<RoutableType>();
            List<RoutableType> addOutputRoutableTypes = new List<RoutableType>();
            List<RoutableType> addInOutRoutableTypes = new List<RoutableType>();

            // Only the newly added types are fetched. Channels of types that were already active
            // are on the canvas already and must not be added a second time.
            this.CategorizeChannelType(_channel_addedType, addInputRoutableTypes, addOutputRoutableTypes, addInOutRoutableTypes);

            if (_group_addedFilter)
            {
                addInputGroup.AddRange(flowMgr.ActiveResourceChannel.InputGroups.Values);
                if (_listGhostedInputGroup.Count > 0)
                {
                    foreach (IFlowItemVM channel in addInputGroup)
                    {
                        // Showing an item removes its ghost by id. First() throws when no ghost
                        // has that id, so every item shown here must have been ghosted by
                        // HideLazyItem or InitGhost beforehand.
                        IFlowItemVM ghostedChannel = _listGhostedInputGroup.Where(c => channel.Id == c.Id).First();
                        _listGhostedInputGroup.Remove(ghostedChannel);
                    }
                }
                addInOutGroup.AddRange(flowMgr.ActiveResourceChannel.InOutGroups.Values);
                if (_listGhostedInOutGroup.Count > 0)
                {
                    foreach (IFlowItemVM channel in addInOutGroup)
                    {
                        IFlowItemVM ghostedChannel = _listGhostedInOutGroup.Where(c => channel.Id == c.Id).First();
                        _listGhostedInOutGroup.Remove(ghostedChannel);
                    }
                }
                addOutputGroup.AddRange(flowMgr.ActiveResourceChannel.OutputGroups.Values);
                if (_listGhostedOutputGroup.Count > 0)
                {
                    foreach (IFlowItemVM channel in addOutputGroup)
                    {
                        IFlowItemVM ghostedChannel = _listGhostedOutputGroup.Where(c => channel.Id == c.Id).First();
                        _listGhostedOutputGroup.Remove(ghostedChannel);
                    }
                }

            }
            addInput.AddRange(flowMgr.ActiveResourceChannel.GetInputChannels(addInputRoutableTypes));
            if (_listGhostedInput.Count > 0)
            {
                foreach (IFlowItemVM channel in addInput)
                {
                    IFlowItemVM ghostedChannel = _listGhostedInput.Where(c => channel.Id == c.Id).First();
                    _listGhostedInput.Remove(ghostedChannel);
                }
            }
            addOutput.AddRange(flowMgr.ActiveResourceChannel.GetOutputChannels(addOutputRoutableTypes));
            if (_listGhostedOutput.Count > 0)
            {
                foreach (IFlowItemVM channel in addOutput)
                {
                    IFlowItemVM ghostedChannel = _listGhostedOutput.Where(c => channel.Id == c.Id).First();
                    _listGhostedOutput.Remove(ghostedChannel);
                }
            }
            addInOut.AddRange(flowMgr.ActiveResourceChannel.GetInOutChannels(addInOutRoutableTypes));
            if (_listGhostedInOut.Count > 0)
            {
                foreach (IFlowItemVM channel in addInOut)
                {
                    IFlowItemVM ghostedChannel = _listGhostedInOut.Where(c => channel.Id == c.Id).First();
                    _listGhostedInOut.Remove(ghostedChannel);
                }
            }

            foreach (IFlowItemVM route in addInput)
            {
                route.IsOnGUI = true;
            }
            foreach (IFlowItemVM route in addOutput)
            {
                route.IsOnGUI = true;
            }
            foreach (IFlowItemVM route in addInOut)
            {
                route.IsOnGUI = true;
            }
            foreach (IFlowItemVM route in addInputGroup)
            {
                route.IsOnGUI = true;
            }
            foreach (IFlowItemVM route in addOutputGroup)
            {
                route.IsOnGUI = true;
            }
            foreach (IFlowItemVM route in addInOutGroup)
            {
                route.IsOnGUI = true;
            }

            flowMgr.GetSourceCanvas(FlowTypes.Input).AddRange(addInput);
            flowMgr.GetSourceCanvas(FlowTypes.Output).AddRange(addOutput);
            flowMgr.GetSourceCanvas(FlowTypes.InOut).AddRange(addInOut);
            flowMgr.GetSourceCanvas(FlowTypes.InputGroup).AddRange(addInputGroup);
            flowMgr.GetSourceCanvas(FlowTypes.InOutGroup).AddRange(addInOutGroup);
            flowMgr.GetSourceCanvas(FlowTypes.OutputGroup).AddRange(addOutputGroup);

            // The showing sets are filled before any route is checked, because every route test
            // below asks whether the element at the other end is in ShowingChannel or
            // ShowingGroup.
            flowMgr.ActiveResourceChannel.AddShowingChannels(addInput);
            flowMgr.ActiveResourceChannel.AddShowingChannels(addOutput);
            flowMgr.ActiveResourceChannel.AddShowingChannels(addInOut);
            flowMgr.ActiveResourceChannel.AddShowingGroups(addInputGroup);
            flowMgr.ActiveResourceChannel.AddShowingGroups(addInOutGroup);
            flowMgr.ActiveResourceChannel.AddShowingGroups(addOutputGroup);
 
            foreach (FlowLazyChannelVM channel in addInput)
            {
                foreach (FlowAbstractRouteVM route in channel.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember && flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(route.InputId))
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(route.InputId)
                            && !addInternalRouteGroupMember.Contains(route))
                            addInternalRouteGroupMember.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.InternalRouteGroupMember
                        && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.InputId)
                        && !addInternalRouteGroupMember.Contains(route))
                        addInternalRouteGroupMember.Add(route);
                }

                foreach (FlowAbstractRouteVM route in channel.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId)
                            && !addInternalRouteChannel.Contains(route))
                            addInternalRouteChannel.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel && !addExternalRouteGroupChannel.Contains(route))
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.OutputId))
                        {
                            bool showReuteGroup = true;
                            // Take one input channel feeding an output group. The group route is
                            // added only if no child route already reaches an output channel that
                            // is showing; otherwise the individual channel routes carry the
                            // connection and the group route would duplicate them.
                            foreach (FlowRouteVM innerRoute in ((FlowRouteGroupChannelExVM)route).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.OutputId))
                                {
                                    showReuteGroup = false;
                                    break;
                                }
                            }
                            if (showReuteGroup)
                            {
                                addExternalRouteGroupChannel.Add(route);
                            }
                        }
                    }
                }

                foreach (FlowAbstractRouteVM route in channel.ReferentRouteCollection)
                {
                    if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId) 
                        && !addReferentRoute.Contains(route))
                        addReferentRoute.Add(route);
                }
            }

            foreach (FlowLazyChannelVM channel in addOutput)
            {
                foreach (FlowAbstractRouteVM route in channel.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.InputId)
                            && !addInternalRouteChannel.Contains(route))
                            addInternalRouteChannel.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        if ((route.InputChannel.FlowType == FlowTypes.InputGroup 
                                && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.InputId)
                             || route.InputChannel.FlowType == FlowTypes.GatingGroup
                                && flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(route.InputId))
                            && !addExternalRouteGroupChannel.Contains(route))
                        {
                            bool showRouteGroup = true;
                            foreach (FlowRouteVM innerRoute in ((FlowRouteGroupChannelExVM)route).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.InputId))
                                {
                                    showRouteGroup = false;
                                    break;
                                }
                            }

                            if (showRouteGroup)
                                addExternalRouteGroupChannel.Add(route);
                        }
                    }
                    else if (route.FlowType == FlowTypes.InternalRouteGroupMember &&
                        flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.InputId)
                        && !addInternalRouteGroupMember.Contains(route))
                        addInternalRouteGroupMember.Add(route);
                }

                foreach (FlowAbstractRouteVM route in channel.ReferentRouteCollection)
                {
                    if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.InputId)
                        && !addReferentRoute.Contains(route))
                        addReferentRoute.Add(route);
                }
            }

            foreach (FlowLazyChannelVM channel in addInOut)
            {
                foreach (FlowAbstractRouteVM route in channel.LeftRouteCollection)
                {
                   
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember 
                        && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.InputId)
                        && !addInternalRouteGroupMember.Contains(route))
                    {
                        addInternalRouteGroupMember.Add(route);
                    }
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.InputId)
                            && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId)
                            && !addInternalRouteChannel.Contains(route))
                            addInternalRouteChannel.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel
                        && !addExternalRouteGroupChannel.Contains(route))
                    {
                        if ((route.InputChannel.FlowType == FlowTypes.InputGroup
                                && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.InputId)
                             || route.InputChannel.FlowType == FlowTypes.GatingGroup
                                && flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(route.InputId))
                            )
                        {
                            bool showRouteGroup = true;
                            foreach (FlowRouteVM innerRoute in ((FlowRouteGroupChannelExVM)route).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.InputId))
                                {
                                    showRouteGroup = false;
                                    break;
                                }
                            }
                            if (showRouteGroup)
                                addExternalRouteGroupChannel.Add(route);
                        }
                    } 
                }

                foreach (FlowAbstractRouteVM route in channel.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.InputId)
                            && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId)
                            && !addInternalRouteChannel.Contains(route))
                            addInternalRouteChannel.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel && !addExternalRouteGroupChannel.Contains(route)
                        && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.OutputId))
                    {
                        bool showRouteGroup = true;
                        foreach (FlowRouteVM innerRoute in ((FlowRouteGroupChannelExVM)route).ChildrenRoutes)
                        {
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.OutputId))
                            {
                                showRouteGroup = false;
                                break;
                            }
                        }
                        if (showRouteGroup)
                        {
                            addExternalRouteGroupChannel.Add(route);
                        }
                    }
                }
            }

            foreach (FlowLazyGroupVM routeGroup in addInputGroup)
            {
                foreach (FlowAbstractRouteVM route in routeGroup.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId) 
                            && !addInternalRouteGroupMember.Contains(route))
                            addInternalRouteGroupMember.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        if (!addExternalRouteGroupChannel.Contains(route)
                            && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId))
                        {
                            bool showRouteGroup = true;
                            foreach (FlowRouteVM innerRoute in ((FlowRouteGroupChannelExVM)route).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.InputId))
                                {
                                    showRouteGroup = false;
                                    break;
                                }
                            }
                            if (showRouteGroup)
                                addExternalRouteGroupChannel.Add(route);
                        }
                    }
                    else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup 
                        && !addExternelRouteGroupGroup.Contains(route)
                        && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.OutputId))        
                    {
                        bool showRouteGroup = true;
                        foreach (FlowRouteVM innerRoute in ((FlowRouteGroupGroupExVM)route).ChildrenRoutes)
                        {
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.InputId))
                            {
                                showRouteGroup = false;
                                break;
                            }
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.OutputId))
                            {
                                showRouteGroup = false;
                                break;
                            }
                        }
                        if (showRouteGroup)
                        {
                            addExternelRouteGroupGroup.Add(route);
                        }
                    }
                }
            }
            foreach (FlowLazyGroupVM routeGroup in addInOutGroup)
            {
                foreach (FlowAbstractRouteVM route in routeGroup.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        if(flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId)
                            && !addInternalRouteGroupMember.Contains(route))
                            addInternalRouteGroupMember.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        if (!addExternalRouteGroupChannel.Contains(route)
                            && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId))                        
                        {
                            bool showRouteGroup = true;
                            foreach (FlowRouteVM innerRoute in ((FlowRouteGroupChannelExVM)route).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.InputId))
                                {
                                    showRouteGroup = false;
                                    break;
                                }
                            }
                            if (showRouteGroup)
                            {
                                addExternalRouteGroupChannel.Add(route);
                            }
                        }
                    }
                    else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup 
                        && !addExternelRouteGroupGroup.Contains(route)
                        && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.OutputId))        
                    {
                        bool showRouteGroup = true;
                        foreach (FlowRouteVM innerRoute in ((FlowRouteGroupGroupExVM)route).ChildrenRoutes)
                        {
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.InputId))
                            {
                                showRouteGroup = false;
                                break;
                            }
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.OutputId))
                            {
                                showRouteGroup = false;
                                break;
                            }
                        }
                        if (showRouteGroup)
                        {
                            addExternelRouteGroupGroup.Add(route);
                        }
                    }
                }
                foreach (FlowAbstractRouteVM route in routeGroup.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        if (!addExternalRouteGroupChannel.Contains(route)
                            && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.InputId))
                        {
                            bool showRouteGroup = true;
                            foreach (FlowRouteVM innerRoute in ((FlowRouteGroupChannelExVM)route).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.OutputId))
                                {
                                    showRouteGroup = false;
                                    break;
                                }
                            }
                            if (showRouteGroup)
                                addExternalRouteGroupChannel.Add(route);
                        }
                    }
                    else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup 
                        && !addExternelRouteGroupGroup.Contains(route)
                        && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.OutputId))        
                    {
                        bool showRouteGroup = true;
                        foreach (FlowRouteVM innerRoute in ((FlowRouteGroupGroupExVM)route).ChildrenRoutes)
                        {
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.InputId))
                            {
                                showRouteGroup = false;
                                break;
                            }
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.OutputId))
                            {
                                showRouteGroup = false;
                                break;
                            }
                        }
                        if (showRouteGroup)
                        {
                            addExternelRouteGroupGroup.Add(route);
                        }
                    }
                }
            }
            foreach (FlowLazyGroupVM routeGroup in addOutputGroup)
            {
                foreach (FlowAbstractRouteVM route in routeGroup.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId) 
                            && !addInternalRouteGroupMember.Contains(route))
                            addInternalRouteGroupMember.Add(route);
                    }
                }
                foreach (FlowAbstractRouteVM route in routeGroup.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        if (!addExternalRouteGroupChannel.Contains(route)
                            && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.InputId))
                        {
                            bool showRouteGroup = true;
                            foreach (FlowRouteVM innerRoute in ((FlowRouteGroupChannelExVM)route).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.OutputId))
                                {
                                    showRouteGroup = false;
                                    break;
                                }
                                
                            }
                            if (showRouteGroup)
                                addExternalRouteGroupChannel.Add(route);
                        }
                    }
                    else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup 
                        && !addExternelRouteGroupGroup.Contains(route))
                    {
                        if (route.InputChannel.FlowType == FlowTypes.GatingGroup
                                && flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(route.InputId)
                            || route.InputChannel.FlowType == FlowTypes.InputGroup
                                && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.InputId))
                        {
                            bool showRouteGroup = true;
                            foreach (FlowRouteVM innerRoute in ((FlowRouteGroupGroupExVM)route).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.InputId))
                                {
                                    showRouteGroup = false;
                                    break;
                                }
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.OutputId))
                                {
                                    showRouteGroup = false;
                                    break;
                                }
                            }
                            if (showRouteGroup)
                            {
                                addExternelRouteGroupGroup.Add(route);
                            }
                        }
                    }
                }
            }
            // Group routes released by HideItem are checked again here. Such a route is shown when
            // its channel end and its group end are both showing and none of its children is
            // visible any more.
            foreach (FlowRouteGroupChannelExVM route in canBeAddedRouteGroupChannel)
            {
                if (!addExternalRouteGroupChannel.Contains(route) 
                    && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.ChannelTarget.Id))
                {
                    if ((route.Group.FlowType == FlowTypes.GatingGroup
                            && flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(route.GroupId)
                         || route.Group.FlowType == FlowTypes.InputGroup
                            && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.GroupId))
                        )
                    {
                        bool showRouteGroup = true;
                        foreach (FlowRouteVM innerRoute in route.ChildrenRoutes)
                        {
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.InputId))
                            {
                                showRouteGroup = false;
                                break;
                            }
                        }
                        if (showRouteGroup)
                            addExternalRouteGroupChannel.Add(route);
                    }
                    else if (route.Group.FlowType == FlowTypes.OutputGroup && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.GroupId))
                    {
                        bool showRouteGroup = true;
                        foreach (FlowRouteVM innerRoute in route.ChildrenRoutes)
                        {
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.OutputId))
                            {
                                showRouteGroup = false;
                                break;
                            }
                        }
                        if (showRouteGroup)
                            addExternalRouteGroupChannel.Add(route);
                    } 
                    else if (route.Group.FlowType == FlowTypes.InOutGroup && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.GroupId))
                    {
                        bool showRouteGroup = true;
                        foreach (FlowRouteVM innerRoute in route.ChildrenRoutes)
                        {
                            // For an in-out group, a child starting at the target channel hides
                            // the group route only if that child's output is showing as well. A
                            // child whose output is hidden is skipped and leaves the decision to
                            // the other children.
                            if (route.ChannelTarget.Id == innerRoute.InputId)
                            {
                                if (!flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.OutputId))
                                    continue;
                                showRouteGroup = false;
                                break;
                            }
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.InputId))
                            {
                                showRouteGroup = false;
                                break;
                            }
                        }
                        if (showRouteGroup)
                            addExternalRouteGroupChannel.Add(route);
                    }
                }
            }

            foreach (FlowRouteGroupGroupExVM route in canBeAddedRouteGroupGroup)
            {
                if (!addExternelRouteGroupGroup.Contains(route) 
                    && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.OutputId))
                {
                    if ((route.InputGroup.FlowType == FlowTypes.InputGroup
                            && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.InputId)
                         || route.InputGroup.FlowType == FlowTypes.GatingGroup
                            && flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(route.InputId)
                         || route.InputGroup.FlowType == FlowTypes.InOutGroup
                            && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.OutputId))
                         )
                    {
                        bool showRouteGroup = true;
                        foreach (FlowRouteVM innerRoute in route.ChildrenRoutes)
                        {
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.InputId))
                            {
                                showRouteGroup = false;
                                break;
                            }
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(innerRoute.OutputId))
                            {
                                showRouteGroup = false;
                                break;
                            }
                        }
                        if (showRouteGroup)
                            addExternelRouteGroupGroup.Add(route);
                    }
                }
            }

            
            flowMgr.GetSourceCanvas(FlowTypes.InternalRouteChannel).AddRange(addInternalRouteChannel);
            flowMgr.GetSourceCanvas(FlowTypes.InternalRouteGroupMember).AddRange(addInternalRouteGroupMember);
            // A referent route is left off the canvas when its input's reference object is already
            // shown as a tag.
            List<IFlowItemVM> replaced = new List<IFlowItemVM>();
            foreach (FlowReferentRouteVM refRoute in addReferentRoute)
            {
                if (!refRoute.InputChannel.InputReferenceObject.IsShowedTag)
                    replaced.Add(refRoute);
            }
            flowMgr.GetSourceCanvas(FlowTypes.ReferentRoute).AddRange(replaced);
            flowMgr.GetSourceCanvas(FlowTypes.ExternelRouteGroupGroup).AddRange(addExternelRouteGroupGroup);
            flowMgr.GetSourceCanvas(FlowTypes.ExternalRouteGroupChannel).AddRange(addExternalRouteGroupChannel);

            foreach (FlowAbstractRouteVM route in addInternalRouteChannel)
            {
                route.IsOnGUI = true;
            }
            foreach (FlowAbstractRouteVM route in addInternalRouteGroupMember)
            {
                route.IsOnGUI = true;
            }
            foreach (FlowAbstractRouteVM route in addExternelRouteGroupGroup)
            {
                route.IsOnGUI = true;
            }
            foreach (FlowAbstractRouteVM route in addExternalRouteGroupChannel)
            {
                route.IsOnGUI = true;
            }

            
            List<IFlowItemVM> tmpCanBeAddedRouteGroupGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> tmpCanBeAddedRouteGroupChannel = new List<IFlowItemVM>();
            
            // A newly visible internal channel route replaces its group-level parents. Those
            // parents are therefore removed and flagged off-GUI after the add, reversing what
            // HideItem released.
            foreach (FlowRouteVM internelRoute in addInternalRouteChannel)
            {
                foreach (FlowRouteGroupChannelExVM externalRouteGroupChannel in internelRoute.RouteGroupChannelParents)
                {
                    if (!tmpCanBeAddedRouteGroupChannel.Contains(externalRouteGroupChannel))
                        tmpCanBeAddedRouteGroupChannel.Add(externalRouteGroupChannel);
                }
                foreach (FlowRouteGroupGroupExVM externelRouteGroupGroup in internelRoute.RouteGroupGroupParents)
                {
                    if (!tmpCanBeAddedRouteGroupGroup.Contains(externelRouteGroupGroup))
                        tmpCanBeAddedRouteGroupGroup.Add(externelRouteGroupGroup);
                }
            }

            flowMgr.GetSourceCanvas(FlowTypes.ExternalRouteGroupChannel).RemoveRange(tmpCanBeAddedRouteGroupChannel);

            // The group-group routes above a newly shown group-channel route are retracted for the
            // same reason, so only the most detailed visible level is drawn. AddRange here does
            // not skip duplicates.
            foreach (FlowRouteGroupChannelExVM routeGroupChannel in addExternalRouteGroupChannel)
            {
                foreach (FlowRouteVM route in routeGroupChannel.ChildrenRoutes)
                {
                    tmpCanBeAddedRouteGroupGroup.AddRange(route.RouteGroupGroupParents);
                }
            }
            flowMgr.GetSourceCanvas(FlowTypes.ExternelRouteGroupGroup).RemoveRange(tmpCanBeAddedRouteGroupGroup);

            foreach (IFlowItemVM channel in tmpCanBeAddedRouteGroupChannel)
            {
                channel.IsOnGUI = false;
            }
            foreach (IFlowItemVM routeGroup in tmpCanBeAddedRouteGroupGroup)
            {
                routeGroup.IsOnGUI = false;
            }
            
            // Annotations return together with their owners, mirroring the removal done in
            // HideItem.
            foreach (FlowLazyChannelVM channel in addInput)
            {
                if (channel.HasAnnotation)
                {
                    FlowLazyAnnotationVM tmpAnnotation = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(channel.AnnotationId, out tmpAnnotation))
                        addAnnotationObject.Add(tmpAnnotation);
                }
            }
            foreach (FlowLazyChannelVM channel in addInputGroup)
            {
                if (channel.HasAnnotation)
                {
                    FlowLazyAnnotationVM tmpAnnotation = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(channel.AnnotationId, out tmpAnnotation))
                        addAnnotationObject.Add(tmpAnnotation);
                }
            }
            foreach (FlowLazyChannelVM channel in addOutput)
            {
                if (channel.HasAnnotation)
                {
                    FlowLazyAnnotationVM tmpAnnotation = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(channel.AnnotationId, out tmpAnnotation))
                        addAnnotationObject.Add(tmpAnnotation);
                }
            }
            foreach (FlowLazyChannelVM channel in addOutputGroup)
            {
                if (channel.HasAnnotation)
                {
                    FlowLazyAnnotationVM tmpAnnotation = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(channel.AnnotationId, out tmpAnnotation))
                        addAnnotationObject.Add(tmpAnnotation);
                }
            }
            foreach (FlowLazyChannelVM channel in addInOut)
            {
                if (channel.HasAnnotation)
                {
                    FlowLazyAnnotationVM tmpAnnotation = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(channel.AnnotationId, out tmpAnnotation))
                        addAnnotationObject.Add(tmpAnnotation);
                }
            }
            foreach (FlowLazyChannelVM channel in addInOutGroup)
            {
                if (channel.HasAnnotation)
                {
                    FlowLazyAnnotationVM tmpAnnotation = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(channel.AnnotationId, out tmpAnnotation))
                        addAnnotationObject.Add(tmpAnnotation);
                }
            }

            flowMgr.GetSourceCanvas(FlowTypes.AnnotationObject).AddRange(addAnnotationObject);
            flowMgr.CreateLineAnnotationHighlightInFilter(addAnnotationObject);
        }

        /// <summary>
        /// Collects the channels whose types were removed, plus every group when groups were
        /// switched off, takes them off the canvas, and leaves a ghost placeholder in place of each
        /// one. Callers read the six lists afterwards to find the routes attached to these items.
        /// </summary>
        private void HideLazyItem(FlowManager flowMgr, List<IFlowItemVM> removeInput, List<IFlowItemVM> removeOutput, List<IFlowItemVM> removeInOut, List<IFlowItemVM> removeInputGroup, List<IFlowItemVM> removeOutputGroup, List<IFlowItemVM> removeInOutGroup)
        {
            List<RoutableType> removeInputRoutableTypes = new List<RoutableType>();
            List<RoutableType> removeOutputRoutableTypes = new List<RoutableType>();
            List<RoutableType> removeInOutRoutableTypes = new List<RoutableType>();

            this.CategorizeChannelType(_channel_removedType, removeInputRoutableTypes, removeOutputRoutableTypes, removeInOutRoutableTypes);

            if (_group_removedType)
            {
                // The groups are taken from what is on the canvas at that moment, not from the
                // full resource list. A group that was never drawn is therefore not ghosted again.
                removeInOutGroup.AddRange(flowMgr.GetSourceCanvas(FlowTypes.InOutGroup));
                removeInputGroup.AddRange(flowMgr.GetSourceCanvas(FlowTypes.InputGroup));
                removeOutputGroup.AddRange(flowMgr.GetSourceCanvas(FlowTypes.OutputGroup));
            }
            
            removeInput.AddRange(flowMgr.ActiveResourceChannel.GetInputChannels(removeInputRoutableTypes));
            removeOutput.AddRange(flowMgr.ActiveResourceChannel.GetOutputChannels(removeOutputRoutableTypes));
            removeInOut.AddRange(flowMgr.ActiveResourceChannel.GetInOutChannels(removeInOutRoutableTypes));

            foreach (IFlowItemVM channel in removeInput)
            {
                channel.IsOnGUI = false;
            }
            foreach (IFlowItemVM channel in removeOutput)
            {
                channel.IsOnGUI = false;
            }
            foreach (IFlowItemVM channel in removeInOut)
            {
                channel.IsOnGUI = false;
            }
            foreach (IFlowItemVM channel in removeInputGroup)
            {
                channel.IsOnGUI = false;
            }
            foreach (IFlowItemVM channel in removeInOutGroup)
            {
                channel.IsOnGUI = false;
            }
            foreach (IFlowItemVM channel in removeOutputGroup)
            {
                channel.IsOnGUI = false;
            }

            flowMgr.GetSourceCanvas(FlowTypes.Input).RemoveRange(removeInput);
            flowMgr.GetSourceCanvas(FlowTypes.Output).RemoveRange(removeOutput);
            flowMgr.GetSourceCanvas(FlowTypes.InOut).RemoveRange(removeInOut);
            flowMgr.GetSourceCanvas(FlowTypes.InputGroup).RemoveRange(removeInputGroup);
            flowMgr.GetSourceCanvas(FlowTypes.OutputGroup).RemoveRange(removeOutputGroup);
            flowMgr.GetSourceCanvas(FlowTypes.InOutGroup).RemoveRange(removeInOutGroup);

            //ghost for perfomance issue
            foreach (IFlowItemVM channel in removeInput)
            {
                FlowLazyChannelVM tmpChannel = channel as FlowLazyChannelVM;
                _listGhostedInput.Add(new FlowLazyChannelVM(tmpChannel.Bounds, tmpChannel.Name, tmpChannel.Id, tmpChannel.RoutableType, flowMgr, FlowTypes.GhostChannel, tmpChannel.ModelResourceType, tmpChannel.PhysicalComponentId));                
            }
            foreach (IFlowItemVM channel in removeOutput)
            {
                FlowLazyChannelVM tmpChannel = channel as FlowLazyChannelVM;
                _listGhostedOutput.Add(new FlowLazyChannelVM(tmpChannel.Bounds, tmpChannel.Name, tmpChannel.Id, tmpChannel.RoutableType, flowMgr, FlowTypes.GhostChannel, tmpChannel.ModelResourceType, tmpChannel.PhysicalComponentId));
            }
            foreach (IFlowItemVM channel in removeInOut)
            {
                FlowLazyChannelVM tmpChannel = channel as FlowLazyChannelVM;
                _listGhostedInOut.Add(new FlowLazyChannelVM(tmpChannel.Bounds, tmpChannel.Name, tmpChannel.Id, tmpChannel.RoutableType, flowMgr, FlowTypes.GhostChannel, tmpChannel.ModelResourceType, tmpChannel.PhysicalComponentId));                                
            }
            foreach (IFlowItemVM channel in removeInputGroup)
            {
                FlowLazyChannelVM tmpChannel = channel as FlowLazyChannelVM;
                _listGhostedInputGroup.Add(new FlowLazyChannelVM(tmpChannel.Bounds, tmpChannel.Name, tmpChannel.Id, tmpChannel.RoutableType, flowMgr, FlowTypes.GhostChannel, tmpChannel.ModelResourceType, tmpChannel.PhysicalComponentId));
            }
            foreach (IFlowItemVM channel in removeOutputGroup)
            {
                FlowLazyChannelVM tmpChannel = channel as FlowLazyChannelVM;
                _listGhostedOutputGroup.Add(new FlowLazyChannelVM(tmpChannel.Bounds, tmpChannel.Name, tmpChannel.Id, tmpChannel.RoutableType, flowMgr, FlowTypes.GhostChannel, tmpChannel.ModelResourceType, tmpChannel.PhysicalComponentId));                
            }
            foreach (IFlowItemVM channel in removeInOutGroup)
            {
                FlowLazyChannelVM tmpChannel = channel as FlowLazyChannelVM;
                _listGhostedInOutGroup.Add(new FlowLazyChannelVM(tmpChannel.Bounds, tmpChannel.Name, tmpChannel.Id, tmpChannel.RoutableType, flowMgr, FlowTypes.GhostChannel, tmpChannel.ModelResourceType, tmpChannel.PhysicalComponentId));                                
            }

            // The showing sets are updated last. The route passes in HideItem do not read these
            // sets, but ShowItem does, so by the time it runs they must no longer contain hidden
            // items.
            flowMgr.ActiveResourceChannel.RemoveShowingChannels(removeInput);
            flowMgr.ActiveResourceChannel.RemoveShowingChannels(removeOutput);
            flowMgr.ActiveResourceChannel.RemoveShowingChannels(removeInOut);

            flowMgr.ActiveResourceChannel.RemoveShowingGroups(removeInputGroup);
            flowMgr.ActiveResourceChannel.RemoveShowingGroups(removeOutputGroup);
            flowMgr.ActiveResourceChannel.RemoveShowingGroups(removeInOutGroup);
        }

        #region Core Methods
        /// <summary>
        /// Applies the filter the user has just edited. It works out which channel types and
        /// whether groups were added or removed since the last apply, hides the removed items,
        /// shows the added ones, and then stores the result as the new baseline.
        /// </summary>
        internal void ApplyNewFilter(FlowManager flowManager)
        {
            BuildFilterType(_filterUCVM, _channel_activeFilterType);
            // Groups switch only on a real transition of ShowGroups against the saved state:
            // turning it on when it was already on adds nothing, and turning it off when it was
            // already off removes nothing.
            _group_addedFilter = !_group_oldFilter && _filterUCVM.ShowGroups;
            _group_removedType = _group_oldFilter && !_filterUCVM.ShowGroups;
            // The change is computed as two set differences between the saved and the active type
            // lists. For example, old {Fader, ProcBlock} and new {Fader, DanteInput,
            // DanteOutput} give removed {ProcBlock} and added {DanteInput, DanteOutput}; a
            // type in both lists is neither hidden nor shown again.
            _channel_removedType = _channel_oldFilterType.Except(_channel_activeFilterType).ToList();
            _channel_addedType = _channel_activeFilterType.Except(_channel_oldFilterType).ToList();

            List<IFlowItemVM> canBeAddedRouteGroupChannel = new List<IFlowItemVM>();
            List<IFlowItemVM> canBeAddedRouteGroupGroup = new List<IFlowItemVM>();

            // Hiding runs before showing because hiding fills the two route-group lists that
            // showing then reconsiders. Showing therefore also runs when only those lists are
            // non-empty, even if no type or group was added.
            if (_channel_removedType.Count > 0 || _group_removedType)
            {
                HideItem(flowManager, canBeAddedRouteGroupChannel, canBeAddedRouteGroupGroup);
            }

            if (_channel_addedType.Count > 0 || _group_addedFilter || canBeAddedRouteGroupChannel.Count > 0 || canBeAddedRouteGroupGroup.Count > 0)
            {
                ShowItem(flowManager, canBeAddedRouteGroupChannel, canBeAddedRouteGroupGroup);
            }

            // The current state becomes the new baseline only after both passes, so the next call
            // compares against what is on screen now. Skipping this would make every later call
            // reapply the same difference.
            _group_oldFilter = _filterUCVM.ShowGroups;
            BuildFilterType(_filterUCVM, _channel_oldFilterType);
        }

        /// <summary>
        /// Sets the UI checkbox and the saved baseline together, so that this change alone is never
        /// seen as a group transition by ApplyNewFilter.
        /// </summary>
        internal void SetGroupStateOnly(bool value)
        {
            logger.Debug("[FilterViewHandling] SetGroupStateOnly");
            _filterUCVM.SetGroupStateOnly(value);
            _group_oldFilter = value;
        }

        internal void ResetFilter()
        {
        }

        /// <summary>
        /// Seeds the ghost list of one canvas side with placeholders for channels that start out
        /// hidden. Flow types that are not handled are ignored.
        /// </summary>
        internal void InitGhost(List<FlowLazyChannelVM> channelList, FlowTypes flowtype, FlowManager mgr)
        {
            switch (flowtype)
            {
                case FlowTypes.Input:
                    _listGhostedInput.AddRange(this.InitGhostedChannel(channelList, mgr));
                    break;
                case FlowTypes.InOut:
                    _listGhostedInOut.AddRange(this.InitGhostedChannel(channelList, mgr));
                    break;
                case FlowTypes.Output:
                    _listGhostedOutput.AddRange(this.InitGhostedChannel(channelList, mgr));
                    break;
                case FlowTypes.InputGroup:
                    _listGhostedInputGroup.AddRange(this.InitGhostedGroup(channelList, mgr));
                    break;
                case FlowTypes.InOutGroup:
                    _listGhostedInOutGroup.AddRange(this.InitGhostedGroup(channelList, mgr));
                    break;
                case FlowTypes.OutputGroup:
                    _listGhostedOutputGroup.AddRange(this.InitGhostedGroup(channelList, mgr));
                    break;
            }
        }

        private List<IFlowItemVM> InitGhostedChannel(List<FlowLazyChannelVM> channelList, FlowManager mgr)
        {
            List<IFlowItemVM> ghosted = new List<IFlowItemVM>();
            foreach (FlowLazyChannelVM channel in channelList)
            {
                ghosted.Add(new FlowLazyChannelVM(channel.Bounds, channel.Name, channel.Id, channel.RoutableType, mgr, FlowTypes.GhostChannel, channel.ModelResourceType, channel.PhysicalComponentId));
            }
            return ghosted;
        }

        /// <summary>
        /// Group ghosts are built as FlowLazyChannelVM objects, as HideLazyItem builds them.
        /// </summary>
        private List<IFlowItemVM> InitGhostedGroup(List<FlowLazyChannelVM> groupList, FlowManager mgr)
        {
            List<IFlowItemVM> ghosted = new List<IFlowItemVM>();
            foreach (FlowLazyChannelVM group in groupList)
            {
                ghosted.Add(new FlowLazyChannelVM(group.Bounds, group.Name, group.Id, group.RoutableType, mgr, FlowTypes.GhostChannel, group.ModelResourceType, group.PhysicalComponentId));
            }
            return ghosted;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Makes the filter of the given configuration the active one, creating it on first use.
        /// Returns true only when a new handler was created. On a switch to a handler that already
        /// exists, all ghosts are disposed, because the ghost lists are static and shared by all
        /// configurations.
        /// </summary>
        public static bool InitActiveFilterForConfig(uint configId, PhysicalRoom physRoom)
        {
            _activeFilterHandling = null;
            // TryGetValue sets the out variable to null when nothing is found, so the null check
            // that follows covers a missing entry.
            _configFilterVMDictionary.TryGetValue(configId, out _activeFilterHandling);
            if (_activeFilterHandling == null)
            {
                _activeFilterHandling = new FilterViewHandling(configId, physRoom);
                _configFilterVMDictionary.Add(configId, _activeFilterHandling);
                return true;
            }
            ClearGhost();
            return false;
        }

        /// <summary>
        /// Types the filter can control return whether they are currently selected. Every other
        /// type, including ALL and unknown values, counts as always visible.
        /// </summary>
        public bool IsInActiveFilter(RoutableType routableType)
        {
            switch (routableType)
            {
                case RoutableType.Microphone:
                case RoutableType.LineInput:
                case RoutableType.StandardMicrophone:
                case RoutableType.SkypeReceive:
                case RoutableType.DialogMicrophone:
                case RoutableType.TelcoReceive:
                case RoutableType.VoipReceive:
                case RoutableType.DanteInput:
                case RoutableType.UsbReceive:
                case RoutableType.BeamFormingMicrophone:
                case RoutableType.HuddleLineInput:
                case RoutableType.HuddleAuxReceive:
                case RoutableType.HuddleMicrophone:
                case RoutableType.UsbReceiveExp:
                case RoutableType.BluetoothReceive:
                case RoutableType.LineOutput:
                case RoutableType.SpeakerOutput:
                case RoutableType.TelcoTransmit:
                case RoutableType.VoipTransmit:
                case RoutableType.DanteOutput:
                case RoutableType.UsbTransmit:
                case RoutableType.SkypeTransmit:
                case RoutableType.HuddleSpeakerOutput:
                case RoutableType.HuddleOutput:
                case RoutableType.HuddleAuxTransmit:
                case RoutableType.UsbTransmitExp:
                case RoutableType.BluetoothTransmit:
                case RoutableType.ProcBlock:
                case RoutableType.Fader:
                case RoutableType.HuddleProcBlock:
                    return _channel_activeFilterType.Contains(routableType);
                case RoutableType.ALL:
                default:
                    break;
            }
            return true;
        }

        private static void ClearGhost()
        {
            ClearGhost(_listGhostedInput);
            ClearGhost(_listGhostedOutput);
            ClearGhost(_listGhostedInOut);

            ClearGhost(_listGhostedInputGroup);
            ClearGhost(_listGhostedInOutGroup);
            ClearGhost(_listGhostedOutputGroup);
        }

        private static void ClearGhost(List<IFlowItemVM> source)
        {
            // The cast assumes every ghost is a FlowLazyChannelVM; any other item would make
            // Dispose throw.
            foreach (IFlowItemVM item in source)
            {
                (item as FlowLazyChannelVM).Dispose();
            }
            source.Clear();
        }

        public static FilterViewHandling GetFilterHandling(uint configId)
        {
            FilterViewHandling filterViewHandling = null;
            if (_configFilterVMDictionary.TryGetValue(configId, out filterViewHandling))
            {
                return filterViewHandling;
            }
            return null;
        }
        #endregion

        #region Public Properties
        public bool CanFilterGroups
        {
            get
            {
                return _filterUCVM.CanFilterGroups;
            }
            set
            {
                _filterUCVM.CanFilterGroups = value;
            }
        }

        public bool ShowGroups
        {
            get
            {
                return _filterUCVM.ShowGroups;
            }
        }
        #endregion
    }
}
