/*
 * Keeps, per configuration id, the filter that decides which channel types and groups appear on a
 * flow canvas, with one instance held as the active one. ApplyNewFilter turns the FlowFilterUCVM
 * checkboxes into a RoutableType list through BuildFilterType, then diffs that list and the group
 * flag against the snapshot from the previous apply or save. HideItem, through HideLazyItem, takes
 * removed channels, groups, routes and annotations off the flow manager's source canvases and
 * showing sets. ShowItem then adds the new ones, choosing for each link between an individual
 * route and an aggregate group route. Control changes reach UpdateFilter2 subscribers only after
 * RegisterDelegate.
 */
#region Using Directives

using System;
using System.Windows;
using System.Collections.Generic;
using Slf;
using static Common.Utahsystem;
using System.Linq;
using ViewModelSupport;
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.PropertyUC.ViewModel;
using DanteControllerFlow.Enumerations;

#endregion // Using Directives

namespace DanteControllerFlow.Manager
{
    /// <summary>
    /// The object which handles what is displayed on the current canvas
    /// </summary>
    public class FilterViewHandling : ViewModelBase
    {
        /// <summary>
        /// Per-instance logger looked up by the id held in the resources. It writes Debug traces
        /// from the constructors, SaveFilter, the FlowFilterUCVM overload of BuildFilterType and
        /// SetGroupStateOnly.
        /// </summary>
        private ILogger logger = LoggerService.GetLogger(Properties.Resources.LoggerID);

        /// <summary>
        /// Shared by all instances. It maps a configuration id to its filter handler, so returning
        /// to a configuration reuses the same checkbox state and baselines. Entries are added only
        /// in InitActiveFilterForConfig, and nothing in this class removes them.
        /// </summary>
        static Dictionary<uint, FilterViewHandling> _configFilterVMDictionary = new Dictionary<uint, FilterViewHandling>();
        /// <summary>
        /// Handler for the configuration most recently passed to InitActiveFilterForConfig. That
        /// method always sets it to either the stored instance or a newly created one, so it is
        /// non-null after any call.
        /// </summary>
        public static FilterViewHandling _activeFilterHandling = null;

        #region Attributes
        /// <summary>
        /// Configuration id passed to the constructor; InitActiveFilterForConfig uses the same id
        /// as the dictionary key under which it stores the instance.
        /// </summary>
        private uint _configId;

        /// <summary>
        /// Filter User Control ViewModel
        /// </summary>
        private FlowFilterUCVM _filterUCVM;
       
        /// <summary>
        /// Flag: definition of old filter group visibility state
        /// </summary>
        private bool _group_oldFilter;

        /// <summary>
        /// Flag: definition of new added filter group visibility state
        /// </summary>
        private bool _group_addedFilter;

        /// <summary>
        /// Flag: definition of new removed filter group visibility state
        /// </summary>
        private bool _group_removedType;
        /// <summary>
        /// Collection of channel type which every are going to be hidden
        /// </summary>
        private List<RoutableType> _channel_removedType = new List<RoutableType>();

        /// <summary>
        /// Collection of channel type which every are going to be shown
        /// </summary>
        private List<RoutableType> _channel_addedType = new List<RoutableType>();

        /// <summary>
        ///  Collection of channel type which every are going to be created for visibility at init
        /// </summary>
        private List<RoutableType> _channel_oldFilterType = new List<RoutableType>();
        /// <summary>
        /// Collection of currently active displayed channel type
        /// </summary>
        private List<RoutableType> _channel_activeFilterType = new List<RoutableType>();
        #endregion //Attributes

        #region Constructors
        /// <summary>
        /// Internal Constructor which create a FilterViewHandling with device visibility
        /// </summary>
        private FilterViewHandling(uint configId, Model.Kernel kernel, Model.PhysicalRoom physRoom)
        {
            logger.Debug("FilterViewHandling Constructor");
            _configId = configId;


            // The kernel must report at least one device, because indexing element 0 of an empty
            // List throws ArgumentOutOfRangeException. Only the first device's product id is used
            // to set up the filter control.
            List<uint> deviceIds = kernel.GetDeviceIDs();

            Model.Device device = kernel.GetDevice(deviceIds[0]);

            // The second argument is true when the physical room has at least one component group;
            // what the control does with it is decided inside FlowFilterUCVM.
            _filterUCVM = new FlowFilterUCVM(device.ProductID, physRoom.ComponentGroups.Count > 0);

            // Seeds the active type list from the control's initial checkboxes. The old snapshot
            // stays empty until SaveFilter or ApplyNewFilter fills it, so an ApplyNewFilter call
            // before any SaveFilter treats every active type as newly added.
            BuildFilterType(_filterUCVM, _channel_activeFilterType);
        }

        private FilterViewHandling(uint configId)
        {
            logger.Debug("FilterViewHandling Constructor");
            _configId = configId;


            // Used when no kernel or room is given: the control is built for an unknown product
            // id, with the component-group argument false.
            _filterUCVM = new FlowFilterUCVM(RmrProtocol_V10.DeviceInfo.ProductID.Unknown, false);

            // As in the other constructor, only the active list is filled here. The old snapshot
            // starts empty and all three group flags start false.
            BuildFilterType(_filterUCVM, _channel_activeFilterType);

        }
        #endregion //Constructors

        #region Public Method
        /// <summary>
        /// Save the current FilterViewHandling values
        /// </summary>
        internal void SaveFilter(Model.PhysicalRoom _physRoom)
        {
            logger.Debug("[FilterViewHandling] SaveFilter");

            // Turns off the control's CanFilterGroups before the snapshot is taken, so the saved
            // baseline is recorded with group filtering disabled in the control.
            CanFilterGroups = false;

            // Forces the group checkbox off through the control and records false as the old group
            // state. The next line then reads the control back, so the baseline holds whatever
            // ShowGroups reports after this forced change.
            SetGroupStateOnly(false);

            _group_oldFilter = _filterUCVM.ShowGroups;

            // Snapshots the current checkbox types as the baseline that ApplyNewFilter diffs
            // against. Without this, the next apply would compare the checkboxes with an older
            // list and compute a different set of added and removed types.
            BuildFilterType(_filterUCVM, _channel_oldFilterType);
        }
        /// <summary>
        /// Update the current Filter View (explore all channels and delete or add each channels regarding the group and channels filter)
        /// </summary>
        public void UpdateFilter()
        {
            // Raises UpdateFilter2 only when at least one handler is attached; with no subscribers
            // the call does nothing.
            if (UpdateFilter2 != null)
            {
                UpdateFilter2.Invoke();
            }
        }

        /// <summary>
        /// Subscribes UpdateFilter to the control's UpdateFilter event, so a change reported by the
        /// control is forwarded to UpdateFilter2 subscribers. Each call adds one more subscription,
        /// and a C# event invokes a handler once per subscription. Calling this twice therefore
        /// makes every control change raise UpdateFilter2 twice; bw removes one subscription.
        /// </summary>
        internal void RegisterDelegate()
        {
            _filterUCVM.UpdateFilter += UpdateFilter;
        }

        #endregion //Public Method

        #region Private Method
        /// <summary>
        /// Build a list of channel type to be displayed
        /// </summary>
        /// <param name="filterVM">filter user control view model</param>
        /// <param name="filterType">reference to the filter collection to build</param>
        private void BuildFilterType(FlowFilterUCVM filterVM, List<RoutableType> filterType)
        {
            logger.Debug("[FilterViewHandling] BuildFilterType");
            // Clears the target first, so the list reflects only the current checkboxes. Passing
            // _channel_activeFilterType or _channel_oldFilterType rewrites that list in place and
            // does not replace the field's reference.
            filterType.Clear();

            /********************************************************************************************
            * Regarding the state of the current checked filter, build a List of all specific resources
            * type that need to be visible on the current canvas
            * ******************************************************************************************/
            if (filterVM.Microphone)
            {
                // One checkbox can stand for several channel types: Microphone enables
                // microphones, speakers and both AEC reference types. For example, with only
                // Microphone and Dante checked, the list ends as Microphone, Speaker, AEC_ref_in,
                // AEC_ref_out, DanteTxChannel, DanteRxChannel.
                filterType.Add(RoutableType.Microphone);
                filterType.Add(RoutableType.Speaker);
                filterType.Add(RoutableType.AEC_ref_in);
                filterType.Add(RoutableType.AEC_ref_out);
            }
            // Processing blocks map to LocalMixes only, which CategorizeChannelType files as an
            // in-out type.
            if (filterVM.ProcBlk)
            {
                filterType.Add(RoutableType.LocalMixes);
            }
            // Faders map to AudioLevel, the other type that CategorizeChannelType files as in-out.
            if (filterVM.Fader)
            {
                filterType.Add(RoutableType.AudioLevel);
            }
            // Both VoIP types are added together. CategorizeChannelType later splits them, putting
            // VoIPOutputs with the inputs and VoIP with the outputs.
            if (filterVM.Voip)
            {
                filterType.Add(RoutableType.VoIPOutputs);
                filterType.Add(RoutableType.VoIP);
            }
            // The two telephone types. Telephone_Go is later sorted as an input and Telephone_Gr
            // as an output.
            if (filterVM.Telco)
            {
                filterType.Add(RoutableType.Telephone_Go);
                filterType.Add(RoutableType.Telephone_Gr);
            }
            // USB playback and record. Playback is later sorted as an input and record as an
            // output.
            if (filterVM.USB)
            {
                filterType.Add(RoutableType.USBplayback);
                filterType.Add(RoutableType.USBrecord);
            }
            // The Output checkbox covers both device types, and CategorizeChannelType files both
            // of them as outputs.
            if (filterVM.Output)
            {
                filterType.Add(RoutableType.Device_Output);
                filterType.Add(RoutableType.Device_Input);
            }

            // Uses the non-nullable Dante flag; the nullable DanteChannels property is not read
            // here. Each checkbox adds types that no other checkbox adds, so the rebuilt list
            // never holds a duplicate.
            if (filterVM.Dante)
            {
                filterType.Add(RoutableType.DanteTxChannel);
                filterType.Add(RoutableType.DanteRxChannel);
            }
        }

        /// <summary>
        /// Same checkbox-to-type mapping as the FlowFilterUCVM overload, read from a TNViewFilter
        /// instead and without the debug trace. A change to one mapping needs the same change in
        /// the other for the two sources to yield the same types.
        /// </summary>
        private void BuildFilterType(TNViewFilterProj.ViewModel.TNViewFilter filter, List<RoutableType> filterType)
        {
            filterType.Clear();

            /********************************************************************************************
            * Regarding the state of the current checked filter, build a List of all specific resources
            * type that need to be visible on the current canvas
            * ******************************************************************************************/
            if (filter.Microphone)
            {
                filterType.Add(RoutableType.Microphone);
                filterType.Add(RoutableType.Speaker);
                filterType.Add(RoutableType.AEC_ref_in);
                filterType.Add(RoutableType.AEC_ref_out);
            }
            if (filter.ProcBlk)
            {
                filterType.Add(RoutableType.LocalMixes);
            }
            if (filter.Fader)
            {
                filterType.Add(RoutableType.AudioLevel);
            }
            if (filter.Voip)
            {
                filterType.Add(RoutableType.VoIPOutputs);
                filterType.Add(RoutableType.VoIP);
            }
            if (filter.Telco)
            {
                filterType.Add(RoutableType.Telephone_Go);
                filterType.Add(RoutableType.Telephone_Gr);
            }
            if (filter.USB)
            {
                filterType.Add(RoutableType.USBplayback);
                filterType.Add(RoutableType.USBrecord);
            }
            if (filter.Output)
            {
                filterType.Add(RoutableType.Device_Output);
                filterType.Add(RoutableType.Device_Input);
            }

            if (filter.Dante)
            {
                filterType.Add(RoutableType.DanteTxChannel);
                filterType.Add(RoutableType.DanteRxChannel);
            }
        }

        /// <summary>
        /// Regarding a given list of channel type give specific list of input and output channel types
        /// </summary>
        /// <param name="filterList">Global list of filter</param>
        /// <param name="inputList">Input filter</param>
        /// <param name="outputList">Output filter</param>
        /// <param name="inoutList">InOut filter</param>
        private void CategorizeChannelType(List<RoutableType> filterList, List<RoutableType> inputList, List<RoutableType> outputList, List<RoutableType> inoutList)
        {
            // Appends to the three lists without clearing them; both callers pass freshly created
            // lists. A type not named in the switch, such as Invalid, matches no case and lands in
            // none of the lists.
            foreach (RoutableType rt in filterList)
            {
                // Worked case: the Voip checkbox yields [VoIPOutputs, VoIP], which ends as
                // inputs=[VoIPOutputs] and outputs=[VoIP]. The Output checkbox yields
                // [Device_Output, Device_Input], and both go to outputs.
                switch (rt)
                {
                    case RoutableType.VoIP:
                        {
                            outputList.Add(rt);
                            break;
                        }
                    case RoutableType.VoIPOutputs:
                        {
                            inputList.Add(rt);
                            break;
                        }
                    case RoutableType.HardwareInputs:
                        {
                            inputList.Add(rt);
                            break;
                        }
                    case RoutableType.DanteRxChannel:
                        {
                            outputList.Add(rt);
                            break;
                        }
                    case RoutableType.DanteTxChannel:
                        {
                            inputList.Add(rt);
                            break;
                        }
                    case RoutableType.HardwareOutputs:
                        {
                            outputList.Add(rt);
                            break;
                        }
                    // LocalMixes and AudioLevel are the only types placed in the in-out list, so
                    // they are the only ones later fetched through GetInOutChannels.
                    case RoutableType.LocalMixes:
                        {
                            inoutList.Add(rt);
                            break;
                        }
                    case RoutableType.AudioLevel:
                        {
                            inoutList.Add(rt);
                            break;
                        }
                    // All four Microphone-checkbox types (Microphone, Speaker, AEC_ref_in,
                    // AEC_ref_out) are sorted as inputs.
                    case RoutableType.Microphone:
                        {
                            inputList.Add(rt);
                            break;
                        }
                    case RoutableType.USBplayback:
                        {
                            inputList.Add(rt);
                            break;
                        }
                    case RoutableType.USBrecord:
                        {
                            outputList.Add(rt);
                            break;
                        }
                    case RoutableType.Telephone_Go:
                        {
                            inputList.Add(rt);
                            break;
                        }
                    case RoutableType.Telephone_Gr:
                        {
                            outputList.Add(rt);
                            break;
                        }
                    case RoutableType.Speaker:
                        {
                            inputList.Add(rt);
                            break;
                        }
                    case RoutableType.AEC_ref_in:
                        {
                            inputList.Add(rt);
                            break;
                        }
                    case RoutableType.AEC_ref_out:
                        {
                            inputList.Add(rt);
                            break;
                        }
                    case RoutableType.Device_Input:
                        {
                            outputList.Add(rt);
                            break;
                        }
                    case RoutableType.Device_Output:
                        {
                            outputList.Add(rt);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Hide specific channel
        /// </summary>
        /// <param name="flowMgr">flow manager</param>
        /// <param name="canBeAddedRouteGroupChannel">route group channel deleted</param>
        /// <param name="canBeAddedRouteGroupGroup">route group filter deleted</param>
        private void HideItem(FlowManager flowMgr, List<IFlowItemVM> canBeAddedRouteGroupChannel, List<IFlowItemVM> canBeAddedRouteGroupGroup)
        {
            // Twelve working lists. Six hold the channels and groups being hidden; HideLazyItem
            // fills these. The other six hold the routes and annotations attached to them, which
            // this method collects and then removes from the canvases.
            List<IFlowItemVM> removeInput = new List<IFlowItemVM>();
            List<IFlowItemVM> removeOutput = new List<IFlowItemVM>();
            List<IFlowItemVM> removeInOut = new List<IFlowItemVM>();
            List<IFlowItemVM> removeInputGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> removeOutputGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> removeInOutGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> removeRoute = new List<IFlowItemVM>();
            List<IFlowItemVM> removeGroupMemberRoute = new List<IFlowItemVM>();
            List<IFlowItemVM> removeReferentRoute = new List<IFlowItemVM>();
            List<IFlowItemVM> removeRouteGroupGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> removeRouteGroupChannel = new List<IFlowItemVM>();
            List<IFlowItemVM> removeLineAnnotations = new List<IFlowItemVM>();

            /***********************************************************************
            * Collect creted lazyChannel Filter and regarding the new filter state  
            * build a collection total Channel filter, minus the new channel filter
            *******************************************************************/
            HideLazyItem(flowMgr, removeInput, removeOutput, removeInOut, removeInputGroup, removeOutputGroup, removeInOutGroup);

            /******************************************************************************************
            * From each group and channel filter, collect all related filtered group or lazy channel route
            * ***************************************************************************************/
            foreach (IFlowItemVM item in removeInputGroup)
            {
                // Input groups are scanned on their right side only. Plain and gating group-member
                // routes go to the member list, and group-group and group-channel aggregates go to
                // their own lists. Routes of any other flow type on that side stay on the canvas.
                FlowLazyGroupVM lazyGroup = item as FlowLazyGroupVM;

                foreach (FlowAbstractRouteVM route in lazyGroup.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember || route.FlowType == FlowTypes.InternalRouteGatingGroupMember)
                        removeGroupMemberRoute.Add(route);
                    else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        removeRouteGroupGroup.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeRouteGroupChannel.Add(route);
                }
            }
            // Output groups are read on both sides. Aggregate group-group and group-channel routes
            // are taken from the left. On the right, only InternalRouteGroupMember routes are
            // matched; the gating variant is not matched here.
            foreach (IFlowItemVM item in removeOutputGroup)
            {
                FlowLazyGroupVM lazyGroup = item as FlowLazyGroupVM;

                foreach (FlowAbstractRouteVM route in lazyGroup.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        removeRouteGroupGroup.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeRouteGroupChannel.Add(route);
                }
                foreach (FlowAbstractRouteVM route in lazyGroup.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                        removeGroupMemberRoute.Add(route);
                }
            }
            // In-out groups match member routes and both aggregate kinds on the right, and only
            // the two aggregate kinds on the left.
            foreach (IFlowItemVM item in removeInOutGroup)
            {
                FlowLazyGroupVM lazyGroup = item as FlowLazyGroupVM;

                foreach (FlowAbstractRouteVM route in lazyGroup.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                        removeGroupMemberRoute.Add(route);
                    else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        removeRouteGroupGroup.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeRouteGroupChannel.Add(route);
                }
                foreach (FlowAbstractRouteVM route in lazyGroup.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        removeRouteGroupGroup.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeRouteGroupChannel.Add(route);
                }
            }
            // A hidden output channel loses all of its referent routes. On its left side it loses
            // internal channel routes, group-channel aggregates and group-member routes; its right
            // side is not scanned.
            foreach (IFlowItemVM item in removeOutput)
            {
                FlowLazyChannelVM lazyChannel = item as FlowLazyChannelVM;

                // Referent routes are taken wholesale, without a flow-type check.
                removeReferentRoute.AddRange(lazyChannel.ReferentRouteCollection);
                foreach (FlowAbstractRouteVM route in lazyChannel.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                        removeRoute.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeRouteGroupChannel.Add(route);
                    else if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                        removeGroupMemberRoute.Add(route);
                }
            }
            foreach (IFlowItemVM item in removeInput)
            {
                FlowLazyChannelVM lazyChannel = item as FlowLazyChannelVM;
                // On the right, a hidden input channel gives up its internal channel routes and
                // group-channel aggregates; routes of other flow types on that side are left
                // alone.
                foreach (FlowAbstractRouteVM route in lazyChannel.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                        removeRoute.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeRouteGroupChannel.Add(route);
                }
                // Every left-side route of a hidden input channel is queued for the group-member
                // canvas, whatever its flow type. Its referent routes are taken wholesale, as for
                // outputs.
                removeGroupMemberRoute.AddRange(lazyChannel.LeftRouteCollection);
                removeReferentRoute.AddRange(lazyChannel.ReferentRouteCollection);
            }
            // In-out channels are scanned on both sides for internal channel routes and
            // group-channel aggregates. Group-member routes are taken only from the left. Referent
            // routes are not collected for in-out channels.
            foreach (IFlowItemVM item in removeInOut)
            {
                FlowLazyChannelVM lazyChannel = item as FlowLazyChannelVM;
                foreach (FlowAbstractRouteVM route in lazyChannel.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                        removeRoute.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeRouteGroupChannel.Add(route);
                }
                foreach (FlowAbstractRouteVM route in lazyChannel.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                        removeRoute.Add(route);
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        removeRouteGroupChannel.Add(route);
                    else if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                        removeGroupMemberRoute.Add(route);
                }
            }

            /********************************************************************************************
            * Clean all collected channel in order to delete duplicate line and theirs related data object
            ******************************************************************************************/
            flowMgr.GetSourceCanvas(FlowTypes.InternalRouteChannel, RoutableType.Invalid).RemoveRange(removeRoute);
            // Each route list is removed from the canvas for its own flow type, and
            // RoutableType.Invalid is the second argument to every GetSourceCanvas call in this
            // class. A route reached from both of its hidden ends appears twice in its list,
            // because the lists are not deduplicated.
            flowMgr.GetSourceCanvas(FlowTypes.InternalRouteGroupMember, RoutableType.Invalid).RemoveRange(removeGroupMemberRoute);
            flowMgr.GetSourceCanvas(FlowTypes.ReferentRoute, RoutableType.Invalid).RemoveRange(removeReferentRoute);
            flowMgr.GetSourceCanvas(FlowTypes.ExternelRouteGroupGroup, RoutableType.Invalid).RemoveRange(removeRouteGroupGroup);
            flowMgr.GetSourceCanvas(FlowTypes.ExternalRouteGroupChannel, RoutableType.Invalid).RemoveRange(removeRouteGroupChannel);

            // Only removed internal channel routes are checked here. Each parent aggregate of such
            // a route, whether route-group-channel or route-group-group, is passed back to the
            // caller once. ShowItem can then decide whether that aggregate should be drawn in
            // place of the individual routes that just disappeared.
            foreach (FlowRouteVM route in removeRoute)
            {
                // The Contains check keeps an aggregate shared by several removed routes from
                // being listed more than once.
                foreach (FlowRouteGroupChannelExVM rgc in route.RouteGroupChannelParents)
                {
                    if (!canBeAddedRouteGroupChannel.Contains(rgc))
                        canBeAddedRouteGroupChannel.Add(rgc);
                }
                foreach (FlowRouteGroupGroupExVM rgg in route.RouteGroupGroupParents)
                {
                    if (!canBeAddedRouteGroupGroup.Contains(rgg))
                        canBeAddedRouteGroupGroup.Add(rgg);
                }
            }

            /********************************************************************************************
            * Search in all channels and groups displays the basic note which doesn't need relative line display
            * ******************************************************************************************/
            foreach (FlowLazyChannelVM item in removeInput)
            {
                // Annotations attached to hidden items are looked up by id. An item without an
                // annotation is ignored, and an id missing from AnnotationDetails is skipped
                // rather than treated as an error. The same test repeats for each of the six
                // hidden-item lists below.
                if (item.HasAnnotation)
                {
                    FlowLazyAnnotationVM annotat = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(item.AnnotationId, out annotat))
                    {
                        removeLineAnnotations.Add(annotat);
                    }
                }
            }
            foreach (FlowLazyChannelVM item in removeInputGroup)
            {
                if (item.HasAnnotation)
                {
                    FlowLazyAnnotationVM annotat = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(item.AnnotationId, out annotat))
                    {
                        removeLineAnnotations.Add(annotat);
                    }
                }
            }
            foreach (FlowLazyChannelVM item in removeOutput)
            {
                if (item.HasAnnotation)
                {
                    FlowLazyAnnotationVM annotat = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(item.AnnotationId, out annotat))
                    {
                        removeLineAnnotations.Add(annotat);
                    }
                }
            }
            foreach (FlowLazyChannelVM item in removeOutputGroup)
            {
                if (item.HasAnnotation)
                {
                    FlowLazyAnnotationVM annotat = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(item.AnnotationId, out annotat))
                    {
                        removeLineAnnotations.Add(annotat);
                    }
                }
            }
            foreach (FlowLazyChannelVM item in removeInOut)
            {
                if (item.HasAnnotation)
                {
                    FlowLazyAnnotationVM annotat = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(item.AnnotationId, out annotat))
                    {
                        removeLineAnnotations.Add(annotat);
                    }
                }
            }
            foreach (FlowLazyChannelVM item in removeInOutGroup)
            {
                if (item.HasAnnotation)
                {
                    FlowLazyAnnotationVM annotat = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(item.AnnotationId, out annotat))
                    {
                        removeLineAnnotations.Add(annotat);
                    }
                }
            }

            // Annotations leave the annotation canvas first, and then the same list is passed to
            // RemoveLineAnnotationHighlightInFilter. ShowItem mirrors this pair with AddRange and
            // CreateLineAnnotationHighlightInFilter.
            flowMgr.GetSourceCanvas(FlowTypes.AnnotationObject, RoutableType.Invalid).RemoveRange(removeLineAnnotations);

            flowMgr.RemoveLineAnnotationHighlightInFilter(removeLineAnnotations);
        }
        /// <summary>
        /// Show specific channel
        /// </summary>
        /// <param name="flowMgr">flow manager</param>
        /// <param name="canBeAddedRouteGroupChannel">route group channel created</param>
        /// <param name="canBeAddedRouteGroupGroup">route group filter created</param>
        private void ShowItem(FlowManager flowMgr, List<IFlowItemVM> canBeAddedRouteGroupChannel, List<IFlowItemVM> canBeAddedRouteGroupGroup)
        {
            // Working lists mirror those in HideItem: twelve item lists for channels, groups,
            // routes and annotations to show, plus three type lists that CategorizeChannelType
            // fills.
            List<IFlowItemVM> addInput = new List<IFlowItemVM>();
            List<IFlowItemVM> addOutput = new List<IFlowItemVM>();
            List<IFlowItemVM> addInOut = new List<IFlowItemVM>();
            List<IFlowItemVM> addInputGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> addOutputGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> addInOutGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> addRoute = new List<IFlowItemVM>();
            List<IFlowItemVM> addGroupMemberRoute = new List<IFlowItemVM>();
            List<IFlowItemVM> addReferentRoute = new List<IFlowItemVM>();
            List<IFlowItemVM> addRouteGroupGroup = new List<IFlowItemVM>();
            List<IFlowItemVM> addRouteGroupChannel = new List<IFlowItemVM>();
            List<IFlowItemVM> addLineAnnotations = new List<IFlowItemVM>();
            List<RoutableType> inputs = new List<RoutableType>();
            List<RoutableType> outputs = new List<RoutableType>();
            List<RoutableType> inouts = new List<RoutableType>();

            /**************************************************************************************
            * Regarding the list of past filtered hide channel, obtain a specific and categorize
            * list of channel type, where each list is specific to the type of flow
            * (Input, Output / InputGroup, OutputGroup ...)
            * ***********************************************************************************/
            CategorizeChannelType(_channel_addedType, inputs, outputs, inouts);

            /************************************************************************************
            * regarding the new group visibility state, collect all related group channel group lazy object
            * **********************************************************************************/
            if (_group_addedFilter)
            {
                // When the group checkbox has just turned on, every group known to
                // ActiveResourceChannel is shown at once. Group visibility does not depend on
                // which channel types are checked.
                addInputGroup.AddRange(flowMgr.ActiveResourceChannel.InputGroups.Values);
                addInOutGroup.AddRange(flowMgr.ActiveResourceChannel.InOutGroups.Values);
                addOutputGroup.AddRange(flowMgr.ActiveResourceChannel.OutputGroups.Values);
            }

            //Get Channel regarding the specific list of filter type
            addInput.AddRange(flowMgr.ActiveResourceChannel.GetInputChannels(inputs));
            // Channels are fetched for the newly added types only, so channels of types that
            // stayed checked are not added a second time.
            addOutput.AddRange(flowMgr.ActiveResourceChannel.GetOutputChannels(outputs));
            addInOut.AddRange(flowMgr.ActiveResourceChannel.GetInOutChannels(inouts));

            /*********************************************************************************
            * Add all channels and groups to the source canvas where flow manager can find it
            * when we display on the main canvas each items
            * *******************************************************************************/
            flowMgr.GetSourceCanvas(FlowTypes.Input, RoutableType.Invalid).AddRange(addInput);
            flowMgr.GetSourceCanvas(FlowTypes.Output, RoutableType.Invalid).AddRange(addOutput);
            flowMgr.GetSourceCanvas(FlowTypes.InOut, RoutableType.Invalid).AddRange(addInOut);
            flowMgr.GetSourceCanvas(FlowTypes.InputGroup, RoutableType.Invalid).AddRange(addInputGroup);
            flowMgr.GetSourceCanvas(FlowTypes.InOutGroup, RoutableType.Invalid).AddRange(addInOutGroup);
            flowMgr.GetSourceCanvas(FlowTypes.OutputGroup, RoutableType.Invalid).AddRange(addOutputGroup);

            // Items are placed on the canvases and then registered in the showing sets before any
            // route is examined. The route checks below test ShowingChannel, ShowingGroup and
            // ShowingGatingGroup. A route whose two ends both become visible in this call is
            // therefore found only because both ends were registered first.
            flowMgr.ActiveResourceChannel.AddShowingChannels(addInput);
            flowMgr.ActiveResourceChannel.AddShowingChannels(addOutput);
            flowMgr.ActiveResourceChannel.AddShowingChannels(addInOut);

            flowMgr.ActiveResourceChannel.AddShowingGroups(addInputGroup);
            flowMgr.ActiveResourceChannel.AddShowingGroups(addInOutGroup);
            flowMgr.ActiveResourceChannel.AddShowingGroups(addOutputGroup);

            /**************************************************
            * From each new visible items add new visible routes
            ***************************************************/
            foreach (IFlowItemVM item in addInput)
            {
                // Each new input channel is scanned on three sides. On the left, group-member
                // routes are added when their group (InputId) is showing. On the right, channel
                // routes are added when the other channel is showing, and aggregates follow the
                // rule below. Referent routes are added when their OutputId is showing.
                FlowLazyChannelVM lazyChannel = item as FlowLazyChannelVM;

                foreach (FlowAbstractRouteVM route in lazyChannel.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGatingGroupMember)
                    {
                        // Gating-group member routes are checked against ShowingGatingGroup and
                        // plain member routes against ShowingGroup. The Contains guard stops a
                        // route reached from two new items from being added twice.
                        if (flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(route.InputId) && !addGroupMemberRoute.Contains(route))
                            addGroupMemberRoute.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.InputId) && !addGroupMemberRoute.Contains(route))
                            addGroupMemberRoute.Add(route);
                    }
                }
                foreach (FlowAbstractRouteVM route in lazyChannel.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId) && !addRoute.Contains(route))
                            addRoute.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        // A group-channel aggregate is added only when its target group is showing
                        // and none of its child routes ends at a showing channel. Example: with
                        // children ending at channels 7 and 9 and only 9 showing, the loop breaks
                        // at 9 and the aggregate is not added. If neither channel is showing, the
                        // aggregate is added.
                        if (flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.OutputId) && !addRouteGroupChannel.Contains(route))
                        {
                            bool hideItem = true;

                            foreach (FlowRouteVM child in (route as FlowRouteGroupChannelExVM).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.OutputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                            }

                            if (hideItem)
                                addRouteGroupChannel.Add(route);
                        }
                    }
                }
                // Referent routes have no flow-type test; showing the far end (OutputId) is
                // enough.
                foreach (FlowAbstractRouteVM route in lazyChannel.ReferentRouteCollection)
                {
                    if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId) && !addReferentRoute.Contains(route))
                        addReferentRoute.Add(route);
                }
            }
            // For a new output channel, left-side routes are checked against their source end
            // (InputId). Referent routes are added when their InputId is showing.
            foreach (IFlowItemVM item in addOutput)
            {
                FlowLazyChannelVM lazyChannel = item as FlowLazyChannelVM;

                foreach (FlowAbstractRouteVM route in lazyChannel.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.InputId) && !addRoute.Contains(route))
                            addRoute.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        // The source's kind selects the showing set: an InputGroup is looked up in
                        // ShowingGroup and a GatingGroup in ShowingGatingGroup. From this branch,
                        // a source of any other kind never brings the aggregate in.
                        if (!addRouteGroupChannel.Contains(route) && ((route.InputChannel.FlowType == FlowTypes.InputGroup && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.InputId)) || (route.InputChannel.FlowType == FlowTypes.GatingGroup && flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(route.InputId))))
                        {
                            bool hideItem = true;

                            foreach (FlowRouteVM child in (route as FlowRouteGroupChannelExVM).ChildrenRoutes)
                            {
                                // Here the children's input ends are tested. If any child's
                                // InputId is showing, the aggregate stays off.
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.InputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                            }

                            if (hideItem)
                                addRouteGroupChannel.Add(route);
                        }
                    }
                    else if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.InputId) && !addGroupMemberRoute.Contains(route))
                            addGroupMemberRoute.Add(route);
                    }
                }
                foreach (FlowAbstractRouteVM route in lazyChannel.ReferentRouteCollection)
                {
                    if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.InputId) && !addReferentRoute.Contains(route))
                        addReferentRoute.Add(route);
                }
            }
            // In-out channels can be either end of an internal route, so on both sides an internal
            // route needs both its InputId and its OutputId to be showing before it is added.
            foreach (IFlowItemVM item in addInOut)
            {
                FlowLazyChannelVM lazyChannel = item as FlowLazyChannelVM;

                // On the left, group-member routes need their group showing. Internal routes and
                // group-channel aggregates follow the same rules as for output channels, except
                // that internal routes require both ends showing.
                foreach (FlowAbstractRouteVM route in lazyChannel.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.InputId) && !addGroupMemberRoute.Contains(route))
                            addGroupMemberRoute.Add(route);
                    }
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.InputId)
                            && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId)
                            && !addRoute.Contains(route))
                            addRoute.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        if (!addRouteGroupChannel.Contains(route)
                            && ((route.InputChannel.FlowType == FlowTypes.InputGroup && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.InputId))
                                || (route.InputChannel.FlowType == FlowTypes.GatingGroup && flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(route.InputId))))
                        {
                            bool hideItem = true;

                            foreach (FlowRouteVM child in (route as FlowRouteGroupChannelExVM).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.InputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                            }

                            if (hideItem)
                                addRouteGroupChannel.Add(route);
                        }
                    }
                }
                // On the right, the rules are the same as for input channels, except that internal
                // routes require both ends showing.
                foreach (FlowAbstractRouteVM route in lazyChannel.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.InputId)
                            && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId)
                            && !addRoute.Contains(route))
                            addRoute.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        if (!addRouteGroupChannel.Contains(route) && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.OutputId))
                        {
                            bool hideItem = true;

                            foreach (FlowRouteVM child in (route as FlowRouteGroupChannelExVM).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.OutputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                            }

                            if (hideItem)
                                addRouteGroupChannel.Add(route);
                        }
                    }
                }
            }
            // From a new input group's right side, member routes of both kinds need their channel
            // (OutputId) showing. Group-channel aggregates need the target channel showing and no
            // child whose input channel is showing. Group-group aggregates need the target group
            // showing and no child with either end showing.
            foreach (IFlowItemVM item in addInputGroup)
            {
                foreach (FlowAbstractRouteVM route in (item as FlowLazyGroupVM).RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember || route.FlowType == FlowTypes.InternalRouteGatingGroupMember)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId) && !addGroupMemberRoute.Contains(route))
                            addGroupMemberRoute.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        if (!addRouteGroupChannel.Contains(route) && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId))
                        {
                            bool hideItem = true;

                            foreach (FlowRouteVM child in (route as FlowRouteGroupChannelExVM).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.InputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                            }

                            if (hideItem)
                                addRouteGroupChannel.Add(route);
                        }
                    }
                    else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                    {
                        if (!addRouteGroupGroup.Contains(route) && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.OutputId))
                        {
                            bool hideItem = true;

                            // For group-group aggregates, a child blocks the aggregate if either
                            // its input or its output channel is showing. Example: with children
                            // 3→8 and 4→9 and only channel 9 showing, the second child sets
                            // hideItem to false and the aggregate is not added.
                            foreach (FlowRouteVM child in (route as FlowRouteGroupGroupExVM).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.InputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                                else if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.OutputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                            }

                            if (hideItem)
                                addRouteGroupGroup.Add(route);
                        }
                    }
                }
            }
            // In-out groups are checked on both sides. The right side follows the input-group
            // rules, except that gating member routes are not matched.
            foreach (IFlowItemVM item in addInOutGroup)
            {
                FlowLazyGroupVM lazyGroup = item as FlowLazyGroupVM;

                foreach (FlowAbstractRouteVM route in lazyGroup.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId) && !addGroupMemberRoute.Contains(route))
                            addGroupMemberRoute.Add(route);
                    }
                    else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        if (!addRouteGroupChannel.Contains(route) && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId))
                        {
                            bool hideItem = true;

                            foreach (FlowRouteVM child in (route as FlowRouteGroupChannelExVM).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.InputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                            }

                            if (hideItem)
                                addRouteGroupChannel.Add(route);
                        }
                    }
                    else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                    {
                        if (!addRouteGroupGroup.Contains(route) && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.OutputId))
                        {
                            bool hideItem = true;

                            foreach (FlowRouteVM child in (route as FlowRouteGroupGroupExVM).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.InputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                                else if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.OutputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                            }

                            if (hideItem)
                                addRouteGroupGroup.Add(route);
                        }
                    }
                }
                // On the left, a group-channel aggregate needs its source channel (InputId)
                // showing and no child whose output channel is showing. A group-group aggregate
                // needs the group at OutputId showing and no child with a visible end.
                foreach (FlowAbstractRouteVM route in lazyGroup.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        if (!addRouteGroupChannel.Contains(route) && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.InputId))
                        {
                            bool hideItem = true;

                            foreach (FlowRouteVM child in (route as FlowRouteGroupChannelExVM).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.OutputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                            }

                            if (hideItem)
                                addRouteGroupChannel.Add(route);
                        }
                    }
                    else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                    {
                        if (!addRouteGroupGroup.Contains(route) && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.OutputId))
                        {
                            bool hideItem = true;

                            foreach (FlowRouteVM child in (route as FlowRouteGroupGroupExVM).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.InputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                                else if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.OutputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                            }

                            if (hideItem)
                                addRouteGroupGroup.Add(route);
                        }
                    }
                }
            }
            // Output groups add member routes from the right when the member channel is showing,
            // and they take aggregates from the left.
            foreach (IFlowItemVM item in addOutputGroup)
            {
                FlowLazyGroupVM lazyGroup = item as FlowLazyGroupVM;

                foreach (FlowAbstractRouteVM route in lazyGroup.RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId) && !addGroupMemberRoute.Contains(route))
                            addGroupMemberRoute.Add(route);
                    }
                }
                foreach (FlowAbstractRouteVM route in lazyGroup.LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        if (!addRouteGroupChannel.Contains(route) && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(route.InputId))
                        {
                            bool hideItem = true;

                            foreach (FlowRouteVM child in (route as FlowRouteGroupChannelExVM).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.OutputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                            }

                            if (hideItem)
                                addRouteGroupChannel.Add(route);
                        }
                    }
                    else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                    {
                        // A group-group aggregate is accepted here only if its source group shows
                        // in the set for its kind: GatingGroup in ShowingGatingGroup, InputGroup
                        // in ShowingGroup.
                        if (!addRouteGroupGroup.Contains(route) && ((route.InputChannel.FlowType == FlowTypes.GatingGroup && flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(route.InputId)) || (route.InputChannel.FlowType == FlowTypes.InputGroup && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(route.InputId))))
                        {
                            bool hideItem = true;

                            foreach (FlowRouteVM child in (route as FlowRouteGroupGroupExVM).ChildrenRoutes)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.InputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                                else if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.OutputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                            }

                            if (hideItem)
                                addRouteGroupGroup.Add(route);
                        }
                    }
                }
            }
            // These are the aggregates handed back by HideItem because one of their child channel
            // routes was removed. Each is added again only if its target channel is showing, its
            // group is showing in the set for its kind, and no relevant child end is showing. A
            // group of any other kind, or one that is not showing, is skipped by the continue.
            foreach (FlowRouteGroupChannelExVM rgc in canBeAddedRouteGroupChannel)
            {
                if (!addRouteGroupChannel.Contains(rgc) && flowMgr.ActiveResourceChannel.ShowingChannel.Contains(rgc.ChannelTarget.Id))
                {
                    bool hideItem = true;

                    // For gating and input groups, the children's input ends are tested.
                    if ((rgc.Group.FlowType == FlowTypes.GatingGroup && flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(rgc.GroupId)) || (rgc.Group.FlowType == FlowTypes.InputGroup && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(rgc.GroupId)))
                    {
                        foreach (FlowRouteVM child in (rgc as FlowRouteGroupChannelExVM).ChildrenRoutes)
                        {
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.InputId))
                            {
                                hideItem = false;
                                break;
                            }
                        }
                    }
                    else if (rgc.Group.FlowType == FlowTypes.OutputGroup && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(rgc.GroupId))
                    {
                        // For an OutputGroup, the children's output ends are tested instead.
                        foreach (FlowRouteVM child in rgc.ChildrenRoutes)
                        {
                            if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.OutputId))
                            {
                                hideItem = false;
                                break;
                            }
                        }
                    }
                    else if (rgc.Group.FlowType == FlowTypes.InOutGroup && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(rgc.GroupId))
                    {
                        // For an InOutGroup, the end to test depends on the child. When the child
                        // starts at the target channel, its output end is tested; otherwise its
                        // input end is tested. Example: with target 5, a child 5→12 blocks the
                        // aggregate if 12 is showing, while a child 11→5 blocks it only if 11 is
                        // showing.
                        foreach (FlowRouteVM child in rgc.ChildrenRoutes)
                        {
                            if (rgc.ChannelTarget.Id == child.InputId)
                            {
                                if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.OutputId))
                                {
                                    hideItem = false;
                                    break;
                                }
                            }
                            else if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.InputId))
                            {
                                hideItem = false;
                                break;
                            }
                        }
                    }
                    else
                        continue;

                    if (hideItem)
                        addRouteGroupChannel.Add(rgc);
                }
            }
            // Route-group-group aggregates handed back by HideItem. The target group (OutputId)
            // must be showing, the source group must pass the check for its kind, and any child
            // with a showing end keeps the aggregate off.
            foreach (FlowRouteGroupGroupExVM rgg in canBeAddedRouteGroupGroup)
            {
                if (!addRouteGroupGroup.Contains(rgg) && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(rgg.OutputId))
                {
                    bool hideItem = true;

                    if (!((rgg.InputGroup.FlowType == FlowTypes.GatingGroup && flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(rgg.InputId)) || (rgg.InputGroup.FlowType == FlowTypes.InputGroup && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(rgg.InputId)) || (rgg.InputGroup.FlowType == FlowTypes.InOutGroup && flowMgr.ActiveResourceChannel.ShowingGroup.Contains(rgg.OutputId))))
                        continue;

                    foreach (FlowRouteVM child in rgg.ChildrenRoutes)
                    {
                        if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.InputId))
                        {
                            hideItem = false;
                            break;
                        }
                        else if (flowMgr.ActiveResourceChannel.ShowingChannel.Contains(child.OutputId))
                        {
                            hideItem = false;
                            break;
                        }
                    }

                    if (hideItem)
                        addRouteGroupGroup.Add(rgg);
                }
            }

            /*******************************************************************************
            * Add new visible items on the source canvas
            * ****************************************************************************/
            flowMgr.GetSourceCanvas(FlowTypes.InternalRouteChannel, RoutableType.Invalid).AddRange(addRoute);
            // The collected routes are added to the canvases for their flow types, which are the
            // same canvases HideItem removes from.
            flowMgr.GetSourceCanvas(FlowTypes.InternalRouteGroupMember, RoutableType.Invalid).AddRange(addGroupMemberRoute);
            flowMgr.GetSourceCanvas(FlowTypes.ReferentRoute, RoutableType.Invalid).AddRange(addReferentRoute);
            flowMgr.GetSourceCanvas(FlowTypes.ExternelRouteGroupGroup, RoutableType.Invalid).AddRange(addRouteGroupGroup);
            flowMgr.GetSourceCanvas(FlowTypes.ExternalRouteGroupChannel, RoutableType.Invalid).AddRange(addRouteGroupChannel);

            /*************************************************************************************
            * Clean useless route and delete them in the flow canvas and in the corresponding data object
            * Also, regarding the new visible route determine if there is a need to create a new (route group channel / route group group) no longer or need to display it
            **************************************************************************************/
            List<IFlowItemVM> removeRouteGroupGroup = new List<IFlowItemVM>();
            // Newly shown individual routes take the place of their aggregates. Each parent
            // route-group-channel and route-group-group of an internal route added above is
            // collected once and taken off its canvas, even if it was added a few lines earlier.
            List<IFlowItemVM> removeRouteGroupChannel = new List<IFlowItemVM>();

            foreach (FlowRouteVM route in addRoute)
            {
                foreach (FlowRouteGroupChannelExVM rgc in route.RouteGroupChannelParents)
                {
                    if (!removeRouteGroupChannel.Contains(rgc))
                    {
                        removeRouteGroupChannel.Add(rgc);
                    }
                }
                foreach (FlowRouteGroupGroupExVM rgg in route.RouteGroupGroupParents)
                {
                    if (!removeRouteGroupGroup.Contains(rgg))
                    {
                        removeRouteGroupGroup.Add(rgg);
                    }
                }
            }

            // Group-channel aggregates are removed before the group-group list is extended, so the
            // extension below affects only the group-group canvas.
            flowMgr.GetSourceCanvas(FlowTypes.ExternalRouteGroupChannel, RoutableType.Invalid).RemoveRange(removeRouteGroupChannel);

            // An added group-channel aggregate also displaces the group-group aggregates above its
            // children. These are appended without a duplicate check, unlike the parents collected
            // in the loop above.
            foreach (FlowRouteGroupChannelExVM chrg in addRouteGroupChannel)
            {
                foreach (FlowRouteVM child in chrg.ChildrenRoutes)
                {
                    removeRouteGroupGroup.AddRange(child.RouteGroupGroupParents);
                }
            }

            // Group-group aggregates displaced by new individual routes or by new group-channel
            // aggregates all leave the canvas in this one call.
            flowMgr.GetSourceCanvas(FlowTypes.ExternelRouteGroupGroup, RoutableType.Invalid).RemoveRange(removeRouteGroupGroup);

            /***************************************************************************************
            * Search in all channels and groups displays the basic note which need relative line display
            * *************************************************************************************/
            foreach (FlowLazyChannelVM item in addInput)
            {
                // Annotations of newly shown items are collected the same way HideItem collects
                // them. Items without an annotation, and ids missing from AnnotationDetails, are
                // skipped.
                if (item.HasAnnotation)
                {
                    FlowLazyAnnotationVM annotat = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(item.AnnotationId, out annotat))
                    {
                        addLineAnnotations.Add(annotat);
                    }
                }
            }
            foreach (FlowLazyChannelVM item in addInputGroup)
            {
                if (item.HasAnnotation)
                {
                    FlowLazyAnnotationVM annotat = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(item.AnnotationId, out annotat))
                    {
                        addLineAnnotations.Add(annotat);
                    }
                }
            }
            foreach (FlowLazyChannelVM item in addOutput)
            {
                if (item.HasAnnotation)
                {
                    FlowLazyAnnotationVM annotat = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(item.AnnotationId, out annotat))
                    {
                        addLineAnnotations.Add(annotat);
                    }
                }
            }
            foreach (FlowLazyChannelVM item in addOutputGroup)
            {
                if (item.HasAnnotation)
                {
                    FlowLazyAnnotationVM annotat = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(item.AnnotationId, out annotat))
                    {
                        addLineAnnotations.Add(annotat);
                    }
                }
            }
            foreach (FlowLazyChannelVM item in addInOut)
            {
                if (item.HasAnnotation)
                {
                    FlowLazyAnnotationVM annotat = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(item.AnnotationId, out annotat))
                    {
                        addLineAnnotations.Add(annotat);
                    }
                }
            }
            foreach (FlowLazyChannelVM item in addInOutGroup)
            {
                if (item.HasAnnotation)
                {
                    FlowLazyAnnotationVM annotat = null;
                    if (flowMgr.ActiveResourceAnnotation.AnnotationDetails.TryGetValue(item.AnnotationId, out annotat))
                    {
                        addLineAnnotations.Add(annotat);
                    }
                }
            }

            flowMgr.GetSourceCanvas(FlowTypes.AnnotationObject, RoutableType.Invalid).AddRange(addLineAnnotations);

            // Highlights are created only after the annotations are on the annotation canvas,
            // which is the reverse of the order HideItem uses when removing them.
            flowMgr.CreateLineAnnotationHighlightInFilter(addLineAnnotations);
        }

        /// <summary>
        /// Determine all channel type to be display / hide regarding the past filter and the new filter
        /// </summary>
        /// <param name="flowMgr">flow manager</param>
        /// <param name="removeInput">All Input type to be visible / hide</param>
        /// <param name="removeOutput">All Output type to be visible / hide</param>
        /// <param name="removeInOut">All InOut type to be visible / hide</param>
        /// <param name="removeInputGroup">All InputGroup type to be visible / hide</param>
        /// <param name="removeOutputGroup">All OutputGroip type to be visible / hide</param>
        /// <param name="removeInOutGroup">All InOutGroup type to be visible / hide</param>
        private void HideLazyItem(FlowManager flowMgr,
                                                List<IFlowItemVM> removeInput, List<IFlowItemVM> removeOutput,
                                                List<IFlowItemVM> removeInOut, List<IFlowItemVM> removeInputGroup,
                                                List<IFlowItemVM> removeOutputGroup, List<IFlowItemVM> removeInOutGroup)
        {
            // The removed types are split by direction. The input is _channel_removedType, which
            // ApplyNewFilter must compute before HideItem runs.
            List<RoutableType> inputs = new List<RoutableType>();
            List<RoutableType> outputs = new List<RoutableType>();
            List<RoutableType> inouts = new List<RoutableType>();

            CategorizeChannelType(_channel_removedType, inputs, outputs, inouts);

            // When groups were switched off, every group currently on the three group canvases is
            // collected. The canvases must be read here, before the RemoveRange calls below,
            // because collecting afterwards would no longer find these groups.
            if (_group_removedType)
            {
                // Both this loop and the AddRange calls copy the canvas contents into the caller's
                // lists, so the later RemoveRange does not run against a collection that is still
                // being enumerated.
                foreach (IFlowItemVM item in flowMgr.GetSourceCanvas(FlowTypes.InOutGroup, RoutableType.Invalid))
                {
                    removeInOutGroup.Add(item);
                }
                removeInputGroup.AddRange(flowMgr.GetSourceCanvas(FlowTypes.InputGroup, RoutableType.Invalid));
                removeOutputGroup.AddRange(flowMgr.GetSourceCanvas(FlowTypes.OutputGroup, RoutableType.Invalid));
            }

            //LazyChannel creation using the channel type candidate to be hide
            //Create a list of input type channel
            removeInput.AddRange(flowMgr.ActiveResourceChannel.GetInputChannels(inputs));
            // Channels of removed types are looked up in ActiveResourceChannel, not on the canvas,
            // so the lists can include channels of those types that were not showing. RemoveRange
            // and RemoveShowingChannels decide what happens to such entries.
            removeOutput.AddRange(flowMgr.ActiveResourceChannel.GetOutputChannels(outputs));
            removeInOut.AddRange(flowMgr.ActiveResourceChannel.GetInOutChannels(inouts));

            //Remove all hide item from current filtered list
            //Before that, we need to remove items from the flow canvas
            flowMgr.GetSourceCanvas(FlowTypes.Input, RoutableType.Invalid).RemoveRange(removeInput);
            // Canvas removal comes before the showing sets are updated. HideItem afterwards reads
            // the routes of these same items from the lists it passed in, so the lists must keep
            // the hidden items.
            flowMgr.GetSourceCanvas(FlowTypes.Output, RoutableType.Invalid).RemoveRange(removeOutput);
            flowMgr.GetSourceCanvas(FlowTypes.InOut, RoutableType.Invalid).RemoveRange(removeInOut);
            flowMgr.GetSourceCanvas(FlowTypes.InputGroup, RoutableType.Invalid).RemoveRange(removeInputGroup);
            flowMgr.GetSourceCanvas(FlowTypes.OutputGroup, RoutableType.Invalid).RemoveRange(removeOutputGroup);
            flowMgr.GetSourceCanvas(FlowTypes.InOutGroup, RoutableType.Invalid).RemoveRange(removeInOutGroup);

            //Update the channel and group visibility property in ResourceChannel
            flowMgr.ActiveResourceChannel.RemoveShowingChannels(removeInput);
            // Clears visibility in ActiveResourceChannel, so the showing checks in ShowItem, which
            // runs after HideItem in ApplyNewFilter, no longer count these items as visible.
            flowMgr.ActiveResourceChannel.RemoveShowingChannels(removeOutput);
            flowMgr.ActiveResourceChannel.RemoveShowingChannels(removeInOut);
            flowMgr.ActiveResourceChannel.RemoveShowingGroups(removeInputGroup);
            flowMgr.ActiveResourceChannel.RemoveShowingGroups(removeOutputGroup);
            flowMgr.ActiveResourceChannel.RemoveShowingGroups(removeInOutGroup);
        }
        #endregion //Private Method

        #region Internal Methods
        /// <summary>
        /// Applied new filter regarding the new FilterUCVM state
        /// </summary>
        /// <param name="flowManager"></param>
        internal void ApplyNewFilter(FlowManager flowManager)
        {
            //Determine the new filter channel type to be deleted or added regarding the actual displayed type
            BuildFilterType(_filterUCVM, _channel_activeFilterType);

            //Determine the new group filter state
            _group_addedFilter = false == _group_oldFilter && _filterUCVM.ShowGroups;
            // The two group flags detect a change from the previous state and are never both true.
            // Off→on sets only _group_addedFilter, on→off sets only _group_removedType, and no
            // change leaves both false.
            _group_removedType = _group_oldFilter && false == _filterUCVM.ShowGroups;

            //Determine the new potential list of deleted and added channel type
            _channel_removedType = _channel_oldFilterType.Except(_channel_activeFilterType).ToList();
            // Except gives a set difference with duplicates removed. Example: with old
            // [Microphone, Speaker, AEC_ref_in, AEC_ref_out] and active [DanteTxChannel,
            // DanteRxChannel], removed gets the four microphone types and added gets the two Dante
            // types. A type present in both lists appears in neither result.
            _channel_addedType = _channel_activeFilterType.Except(_channel_oldFilterType).ToList();

            // These lists carry aggregate routes from HideItem to ShowItem. Hiding runs first, so
            // ShowItem sees the reduced showing sets and the handed-back aggregates. ShowItem also
            // runs when there are handed-back aggregates, even if no type or group was added.
            List<IFlowItemVM> canBeAddedRouteGroupChannel = new List<IFlowItemVM>();
            List<IFlowItemVM> canBeAddedRouteGroupGroup = new List<IFlowItemVM>();


            /**************************************************************************************
            * Regarding the filter modification 
            * Hide specific items and route item no longer need to be displayed
            * **********************************************************************************/
            if (_channel_removedType.Count > 0 || _group_removedType)
                HideItem(flowManager, canBeAddedRouteGroupChannel, canBeAddedRouteGroupGroup);

            /**************************************************************
            * Regarding the filter modification
            * show specific items and route item no longer need to be hide
            * ***********************************************************/
            if (_channel_addedType.Count > 0 || _group_addedFilter || canBeAddedRouteGroupChannel.Count > 0 || canBeAddedRouteGroupGroup.Count > 0)
                ShowItem(flowManager, canBeAddedRouteGroupChannel, canBeAddedRouteGroupGroup);

            // The baseline is refreshed whether or not anything was hidden or shown, so the next
            // call diffs against this state. Without the refresh, the same types would count as
            // added or removed again on the next apply.
            _group_oldFilter = _filterUCVM.ShowGroups;
            BuildFilterType(_filterUCVM, _channel_oldFilterType);
        }
        /// <summary>
        /// Set the group state
        /// </summary>
        /// <param name="value">new group state</param>
        internal void SetGroupStateOnly(bool value)
        {
            logger.Debug("[FilterViewHandling] SetGroupStateOnly");

            // Changes the group checkbox through the control, and the line below also updates the
            // baseline. If the control's ShowGroups then reads back the same value, the next
            // ApplyNewFilter sees no group transition from this change alone.
            _filterUCVM.SetGroupStateOnly(value);

            _group_oldFilter = value;
        }
        /// <summary>
        /// Reset the FilterViewHandling
        /// </summary>
        internal void ResetFilter()
        {
        }
        /// <summary>
        /// Makes the handler for a configuration active, creating it with the product-agnostic
        /// constructor on first use. Returns true only when a new handler was created, and false
        /// when a stored one becomes active again. A new handler forwards no control updates to
        /// UpdateFilter2 until RegisterDelegate is called on it.
        /// </summary>
        public static bool InitActiveFilterForConfig(uint configId)
        {
            _activeFilterHandling = null;
            // When the key is missing, TryGetValue leaves the out field null, which leads into the
            // creation branch.
            _configFilterVMDictionary.TryGetValue(configId, out _activeFilterHandling);
            if (_activeFilterHandling == null)
            {
                _activeFilterHandling = new FilterViewHandling(configId);
                _configFilterVMDictionary.Add(configId, _activeFilterHandling);

                // The new instance is stored before returning, so a later call with the same id
                // reuses it and returns false.
                return true;
            }

            return false;
        }

        #endregion //Internal Method

        #region Public Properties
        /// <summary>
        /// Determine with the actual display type if the item is visible or not
        /// </summary>
        /// <param name="routableType">actual item type</param>
        /// <returns>true if the actual visible ones</returns>
        public bool IsInActiveFilter(RoutableType routableType)
        {
            // The sixteen channel types listed are exactly the types the BuildFilterType overloads
            // can produce, and each counts as visible only if it is in the active list. Invalid
            // and every other value, such as HardwareInputs, always count as visible.
            switch (routableType)
            {
                case RoutableType.VoIP:
                case RoutableType.VoIPOutputs:
                case RoutableType.DanteRxChannel:
                case RoutableType.DanteTxChannel:
                case RoutableType.LocalMixes:
                case RoutableType.AudioLevel:
                case RoutableType.Microphone:
                case RoutableType.USBplayback:
                case RoutableType.USBrecord:
                case RoutableType.Telephone_Go:
                case RoutableType.Telephone_Gr:
                case RoutableType.Speaker:
                case RoutableType.AEC_ref_in:
                case RoutableType.AEC_ref_out:
                case RoutableType.Device_Input:
                case RoutableType.Device_Output:
                    // Reads the active list, which changes only when ApplyNewFilter or a
                    // constructor rebuilds it. A checkbox toggled in the control is therefore not
                    // reflected here until the next ApplyNewFilter.
                    return _channel_activeFilterType.Contains(routableType);
                case RoutableType.Invalid:
                default:
                    return true;
            }
        }
        /// <summary>
        /// Get/set the group state UAC selectable (filter selectable group state)
        /// </summary>
        public bool CanFilterGroups
        {
            get
            {
                // This property and all the properties below forward straight to the filter
                // control. None of them changes the type lists or group flags kept in this class.
                return _filterUCVM.CanFilterGroups;
            }
            set
            {
                _filterUCVM.CanFilterGroups = value;
            }
        }
        /// <summary>
        /// Get/Set the group state
        /// </summary>
        public bool ShowGroups
        {
            get
            {
                return _filterUCVM.ShowGroups;
            }
            set
            {
                // Setting ShowGroups here leaves the old group flag unchanged, unlike
                // SetGroupStateOnly, so the next ApplyNewFilter sees a group transition whenever
                // the value differs from the baseline.
                _filterUCVM.ShowGroups = value;
            }
        }
        /// <summary>
        /// Get/Set the group individual resource state
        /// </summary>
        public bool ShowIndividualResources
        {
            get
            {
                // Only the control stores this value; BuildFilterType does not read it.
                return _filterUCVM.ShowIndividualResources;
            }
            set
            {
                _filterUCVM.ShowIndividualResources = value;
            }
        }
        /// <summary>
        /// Get/Set the dante state
        /// </summary>
        public bool? DanteChannels
        {
            get
            {
                // Nullable, unlike Dante. The type list is built from Dante, not from this value.
                return _filterUCVM.DanteChannels;
            }
            set
            {
                _filterUCVM.DanteChannels = value;
            }
        }
        /// <summary>
        /// Get/Set the microphone state
        /// </summary>
        public bool Microphone
        {
            get
            {
                return _filterUCVM.Microphone;
            }
            set
            {
                _filterUCVM.Microphone = value;
            }
        }
        /// <summary>
        /// Get/Set the processing block state
        /// </summary>
        public bool ProcBlk
        {
            get
            {
                return _filterUCVM.ProcBlk;
            }
            set
            {
                _filterUCVM.ProcBlk = value;
            }
        }
        /// <summary>
        /// Get/Set the fader state
        /// </summary>
        public bool Fader
        {
            get
            {
                return _filterUCVM.Fader;
            }
            set
            {
                _filterUCVM.Fader = value;
            }
        }
        /// <summary>
        /// Get/Set the telephone state
        /// </summary>
        public bool Telco
        {
            get
            {
                return _filterUCVM.Telco;
            }
            set
            {
                _filterUCVM.Telco = value;
            }
        }
        /// <summary>
        /// Get/Set the voip state
        /// </summary>
        public bool Voip
        {
            get
            {
                return _filterUCVM.Voip;
            }
            set
            {
                _filterUCVM.Voip = value;
            }
        }
        /// <summary>
        /// Get/Set the usb state
        /// </summary>
        public bool USB
        {
            get
            {
                return _filterUCVM.USB;
            }
            set
            {
                _filterUCVM.USB = value;
            }
        }
        /// <summary>
        /// Get/Set the output state
        /// </summary>
        public bool Output
        {
            get
            {
                return _filterUCVM.Output;
            }
            set
            {
                _filterUCVM.Output = value;
            }
        }
        /// <summary>
        /// Get/Set the dante state
        /// </summary>
        public bool Dante
        {
            get
            {
                return _filterUCVM.Dante;
            }
            set
            {
                _filterUCVM.Dante = value;
            }
        }
        #endregion //Public Properties
        #region Event

        /// <summary>
        /// Raised by UpdateFilter and reached from the control's own UpdateFilter event once
        /// RegisterDelegate has run; it uses the control's delegate type.
        /// </summary>
        public event FlowFilterUCVM.UpdateFilterDelegate UpdateFilter2;

        private void bw(object d, EventArgs e)
        {
            // Removes one UpdateFilter subscription from the control, undoing a single
            // RegisterDelegate call. Its (object, EventArgs) signature matches a standard
            // EventHandler.
            _filterUCVM.UpdateFilter -= UpdateFilter;
        }
        #endregion
    }
}
