/*
 * Turns batched crosspoint requests into calls on the active configuration, runs the annotation
 * create, modify and delete commands on the current selection, and fills the route and
 * gating-group property panels. PushBatchRequests handles request kinds in a fixed order:
 * delete-then-add, add, edit, delete, then delete-all. It keeps the props view update off for the
 * whole batch and then pushes the result to FV. The annotation commands come in pairs: each Can
 * method scans the selection dictionaries, and each Execute method gathers owner objects through
 * _resourceAnnotation, applies the change and calls ExtendContent. InitFlowRoutesProps must run
 * InitCrosspointGroupbox before InitCurrentCptype, because the second reads the Enable flags the
 * first sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Model;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using MibeVel.ObjectModel;
using MibeVel.View;
using MibeVel.ViewModel;
using Common;
using MibeVel.Manager.Request;
using static Common.Utahsystem;
using PropertyChannels.ViewModel;
using CrosspointType = Common.Utahsystem.CrosspointType;

namespace MibeVel.Manager
{
    public partial class FlowManager
    {
        /// <summary>
        /// Walks the four maps in the request and makes one DeleteMultipleCrosspoints call per
        /// pair. For example, group 5 mapped to output groups {7, 9} gives two calls. Every id used
        /// as a group must resolve to a FlowLazyGroupVM, because the as-cast yields null for
        /// anything else and reading MemberIds on it then throws.
        /// </summary>
        private void PushBatchRequestsDelete(CrosspointRequests r)
        {

            FlowLazyGroupVM srcGrp = null;
            FlowLazyGroupVM desGrp = null;
            foreach (uint gId in r.InputGroup_OutputGroup.Keys)
            {
                srcGrp = _resourceChannel.GetFlowLazyItem(gId) as FlowLazyGroupVM;
                foreach (uint destId in r.InputGroup_OutputGroup[gId])
                {
                    desGrp = _resourceChannel.GetFlowLazyItem(destId) as FlowLazyGroupVM;
                    // Group ends are passed as their member id lists plus the group id. A plain
                    // channel end passes 0 as its group id.
                    _activeConfig.DeleteMultipleCrosspoints(srcGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, gId, desGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, destId);
                }
            }

            // Group source to plain channel destinations. Each channel id is wrapped in a
            // one-element list and sent with destination group id 0, one call per channel.
            foreach (uint gId in r.InputGroup_OutputChannel.Keys)
            {
                srcGrp = _resourceChannel.GetFlowLazyItem(gId) as FlowLazyGroupVM;
                foreach (uint chId in r.InputGroup_OutputChannel[gId])
                {
                    _activeConfig.DeleteMultipleCrosspoints(srcGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, gId, new List<uint>() { chId }, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, 0);
                }
            }

            // Here the key is the output group and the values are input channels, so the key fills
            // desGrp and each input channel is sent alone with source group id 0.
            foreach (uint gId in r.OutputGroup_InputChannel.Keys)
            {
                desGrp = _resourceChannel.GetFlowLazyItem(gId) as FlowLazyGroupVM;
                foreach (uint chId in r.OutputGroup_InputChannel[gId])
                {
                    _activeConfig.DeleteMultipleCrosspoints(new List<uint>() { chId }, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, 0, desGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, gId);
                }
            }

            // Channel to channel pairs make one call per input with its whole destination list,
            // unlike the group cases, which call once per destination. Input 3 mapped to [10, 11,
            // 12] therefore produces a single call.
            foreach (uint inputId in r.InputChannel_OutputChannel.Keys)
            {
                _activeConfig.DeleteMultipleCrosspoints(new List<uint>() { inputId }, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, 0, r.InputChannel_OutputChannel[inputId], (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, 0);
            }
        }

        private void PushBatchRequestDeleteAll()
        {
            // Removes every crosspoint in the active configuration in one call. It takes no data
            // from the request.
            _activeConfig.DeleteAllCrosspoints(true);
        }
        //Description : This function push the request from old route to current route. However, push the request that already created first before creating the Crosspoint object
        private void PushBatchRequestsDeleteThenAdd(CrosspointRequests r)
        {
            // The delete must run first so that this request's add entries are applied only after
            // its old crosspoints are gone.
            PushBatchRequestsDelete(r);
            PushBatchRequestsAdd(r);
        }

        private void DisposeRunningThread()
        {
            // Asks the route composite to stop its worker, then spins on _parent.IsRunningRouting.
            // The method returns only once that flag reads false, and it has no sleep or timeout,
            // so the calling thread stays busy until then.
            _routeComposite.DisposeRunningThread();
            while (_parent.IsRunningRouting) { }
        }

        private void PushBatchRequests(BatchCrossPointRequest fRequest)
        {
            // Marks the route composite as the sender before any crosspoint change is pushed.
            // Nothing in this method clears the flag again.
            _routeComposite.IsSender = true;
            // Holds back props view updates while the batch runs. The flag is set back to true
            // only after the delete-all step. There is no try/finally, so an exception during a
            // push leaves it false.
            _isNeedToUpdatePropsView = false;

            // Request kinds run in this order. Because delete-all comes last, any DeleteAll
            // request removes everything the earlier add and edit steps created.
            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.DeleteThenAdd))
            {
                PushBatchRequestsDeleteThenAdd(r);
            }

            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.Add))
            {
                PushBatchRequestsAdd(r);
            }

            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.Edit))
            {
                PushBatchRequestsEdit(r);
            }

            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.Delete))
            {
                PushBatchRequestsDelete(r);
            }

            // Each DeleteAll request triggers a full delete, so duplicate requests simply repeat
            // the same call.
            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.DeleteAll))
            {
                PushBatchRequestDeleteAll();
            }

            _isNeedToUpdatePropsView = true;

            // Pushes to FV only after props updates are allowed again, then checks the route
            // layout in normal mode for the OnRouting case.
            PushRequestToFV();

            this.CheckRouteLayoutInNormalMode(RoutingRequest.OnRouting);
        }

        /// <summary>
        /// Clears any pending user and FV action state first. It then collects owner objects from
        /// the selected channels, gating groups and groups into one list, attaches annotations to
        /// them, selects the detail for currentOwnerObj and extends the canvas content.
        /// </summary>
        internal void ExecuteCreateAnnotationCommand(FlowLazyChannelVM currentOwnerObj)
        {
            FlowRequestStateHandling.Instance.ResetUserAction();
            FlowRequestStateHandling.Instance.ResetFvAction();

            List<FlowLazyChannelVM> selectedChannels = new List<FlowLazyChannelVM>();
            _resourceAnnotation.GetNewOwnerObjs(_selectedChannels.Values, selectedChannels);
            _resourceAnnotation.GetNewOwnerObjs(_selectedGatingGroups.Values, selectedChannels);
            _resourceAnnotation.GetNewOwnerObjs(_selectedGroups.Values, selectedChannels);
            _resourceAnnotation.AddAnnotationToObjects(selectedChannels);
            _resourceAnnotation.SelectDetail(currentOwnerObj);
            this.ExtendContent();
        }

        /// <summary>
        /// Returns true only outside the abnormal edit mode, and only when at least one selected
        /// channel, gating group or group has no annotation yet. An empty selection yields false.
        /// </summary>
        internal bool CanCreateAnnotationCommand()
        {
            if (!this.IsUnnormalEditMode())
            {
                foreach (var channel in _selectedChannels.Values)
                {
                    if (!channel.HasAnnotation)
                    {
                        return true;
                    }
                }

                foreach (var channel in _selectedGatingGroups.Values)
                {
                    if (!channel.HasAnnotation)
                    {
                        return true;
                    }
                }

                foreach (var channel in _selectedGroups.Values)
                {
                    if (!channel.HasAnnotation)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike create, this also draws on the selected annotation icons. All four sources feed
        /// one list, which is passed to EditAnnotationObjects in a single call.
        /// </summary>
        internal void ExecuteModifyAnnotationCommand(FlowLazyChannelVM currentOwnerObj)
        {


            FlowRequestStateHandling.Instance.ResetFvAction();
            FlowRequestStateHandling.Instance.ResetUserAction();


            List<FlowLazyChannelVM> selectedChannels = new List<FlowLazyChannelVM>();
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedChannels.Values, selectedChannels);
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedGatingGroups.Values, selectedChannels);
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedGroups.Values, selectedChannels);
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedAnnotationIcons.Values, selectedChannels);
            _resourceAnnotation.EditAnnotationObjects(selectedChannels);
            _resourceAnnotation.SelectDetail(currentOwnerObj);
            this.ExtendContent();
        }

        /// <summary>
        /// Returns true when some selected item has an annotation whose id is not yet a key in
        /// AnnotationDetails, meaning its detail is not already shown. Unlike the create and delete
        /// checks, this one does not look at the edit mode.
        /// </summary>
        internal bool CanModifyAnnotationCommand()
        {
            foreach (var channel in _selectedChannels.Values)
            {
                if (channel.HasAnnotation && !_resourceAnnotation.AnnotationDetails.ContainsKey(channel.AnnotationId))
                {
                    return true;
                }
            }

            foreach (var channel in _selectedGatingGroups.Values)
            {
                if (channel.HasAnnotation && !_resourceAnnotation.AnnotationDetails.ContainsKey(channel.AnnotationId))
                {
                    return true;
                }
            }

            foreach (var channel in _selectedGroups.Values)
            {
                if (channel.HasAnnotation && !_resourceAnnotation.AnnotationDetails.ContainsKey(channel.AnnotationId))
                {
                    return true;
                }
            }

            // Icons are annotations themselves, so only the missing-detail test applies to them,
            // with no HasAnnotation check.
            foreach (var annotation in _selectedAnnotationIcons.Values)
            {
                if (!_resourceAnnotation.AnnotationDetails.ContainsKey(annotation.AnnotationId))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Resets the action states and the mouse cursor and runs the mouse-leave handler with
        /// null. It then sets FvAction to ShowADialog while the confirmation box is open, with Yes
        /// as the default button.
        /// </summary>
        internal void ExecuteDeleteAnnotationCommand()
        {
            FlowRequestStateHandling.Instance.ResetUserAction();
            FlowRequestStateHandling.Instance.ResetFvAction();

            MouseCursorHandling.Instance.ResetMouseCuror();

            IFlow_MouseLeave(null);
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
            if (MessageBoxResult.Yes == Common.Dialogs.C1MessageBox.Show(MibeVel.Properties.Resources.ConfirmDeleteAnnotation, MibeVel.Properties.Resources.DeleteAnnotation, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.Yes))
            {
                // On Yes, the parent's lost-keyboard-focus handler is invoked with null arguments
                // before the delete. Then every selection set, annotation details and icons
                // included, is handed to DeleteAnnotationOfItems.
                Parent.Textbox_PreviewLostKeyboardFocus(null, null);
                DeleteAnnotationOfItems(_selectedChannels.Values, _selectedGatingGroups.Values, _selectedGroups.Values, _selectedAnnotationDetails.Values, _selectedAnnotationIcons.Values);
                this.ExtendContent();
            }

            // FvAction is reset whether the user answered Yes or No.
            FlowRequestStateHandling.Instance.ResetFvAction();
        }

        /// <summary>
        /// All sets feed one shared dictionary keyed by uint, so an entry reached through more than
        /// one set is stored only once. DeleteAnnotations then runs once on the collected values.
        /// </summary>
        internal void DeleteAnnotationOfItems(params IEnumerable<FlowLazyChannelVM>[] parentItems)
        {
            Dictionary<uint, FlowLazyChannelVM> tmpDictionary = new Dictionary<uint, FlowLazyChannelVM>();
            foreach (var item in parentItems)
            {
                _resourceAnnotation.GetToBeDeletedAnnotations(item, tmpDictionary);
            }
            _resourceAnnotation.DeleteAnnotations(tmpDictionary.Values);
        }

        /// <summary>
        /// Outside the abnormal edit mode, any selected annotation detail or icon is enough to
        /// allow a delete. Otherwise at least one selected channel, gating group or group must
        /// carry an annotation.
        /// </summary>
        internal bool CanDeleteAnnotationCommand()
        {
            if (!this.IsUnnormalEditMode())
            {
                if (_selectedAnnotationDetails.Count > 0)
                    return true;
                if (_selectedAnnotationIcons.Count > 0)
                    return true;

                foreach (var channel in _selectedChannels.Values)
                {
                    if (channel.HasAnnotation)
                    {
                        return true;
                    }
                }

                foreach (var channel in _selectedGatingGroups.Values)
                {
                    if (channel.HasAnnotation)
                    {
                        return true;
                    }
                }

                foreach (var channel in _selectedGroups.Values)
                {
                    if (channel.HasAnnotation)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        internal void ExecuteCreateAnnotationIconCommand(Point mousePosition)
        {
            // Places a new annotation icon at the given canvas point and then extends the content
            // to fit it.
            _resourceAnnotation.AddAnnotationToCanvas(mousePosition);
            this.ExtendContent();
        }

        /// <summary>
        /// If the selected icons yield objects to edit, it opens them for editing and sets
        /// _parent.IsExpanded to false. Otherwise it sets _parent.IsModifyingAnnotation to false.
        /// Either way it then selects the detail of currentOwnerObj.
        /// </summary>
        internal void ShowAnnotationDetails(FlowLazyChannelVM currentOwnerObj)
        {
            List<FlowLazyChannelVM> iconColl = new List<FlowLazyChannelVM>();
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedAnnotationIcons.Values, iconColl);
            if (iconColl.Count > 0)
            {
                _resourceAnnotation.EditAnnotationObjects(iconColl);
                _parent.IsExpanded = false;

            }
            else
            {
                _parent.IsModifyingAnnotation = false;
            }
            _resourceAnnotation.SelectDetail(currentOwnerObj);
            this.ExtendContent();

        }

        internal void CancelAnnotations()
        {
            // Only the annotation details currently in the selection are passed on for cancelling.
            _resourceAnnotation.CancelAnnotations(this.SelectedAnnotationDetails.Values);
        }

        public FlowObservableCollection<IFlowItemVM> GetSourceCanvas(FlowTypes flowType, RoutableType routableType = RoutableType.ALL)
        {
            return _sourceCanvasHandling.GetSourceCanvas(flowType, routableType);
        }

        /// <summary>
        /// Route deletion is attempted even at runtime, while annotation, member, group and
        /// reference-route deletion run only when IsRuntime is false. Each Can check runs after the
        /// previous deletion, so it sees the selection as that step left it. Tag deletion runs only
        /// when the reference-route check returns false.
        /// </summary>
        public void DeleteAllSelectedItem()
        {
            if (_routeComposite.IsValidateDeleteRoute())
            {
                this.ExecuteDeleteRouteCommand();
            }
            if (!IsRuntime())
            {
                if (CanDeleteAnnotationCommand())
                    ExecuteDeleteAnnotationCommand();
                if (CanDeleteMemberCommand())
                    ExecuteDeleteMemberCommand();

                if (CanDeleteGroupCommand())
                    ExecuteDeleteGroupCommand();

                if (CanDeletRefRouteCommand())
                    ExecuteDeleteRefRouteCommand();

                else if (MibeVel.Manager.Tag.TagManager.Instance.SelectedTags.Count > 0)
                    ExecuteDeleteRefRouteCommandForTag();
            }
        }

        /// <summary>
        /// Returns a new list in a fixed order: annotation details, annotation icons, channels,
        /// gating groups, then groups.
        /// </summary>
        public List<IFlowItemVM> GetSelectedCollection()
        {
            List<IFlowItemVM> selectedCollection = new List<IFlowItemVM>();
            selectedCollection.AddRange(_selectedAnnotationDetails.Values);
            selectedCollection.AddRange(_selectedAnnotationIcons.Values);
            selectedCollection.AddRange(_selectedChannels.Values);
            selectedCollection.AddRange(_selectedGatingGroups.Values);
            selectedCollection.AddRange(_selectedGroups.Values);
            return selectedCollection;
        }

        internal IEnumerable<IFlowItemVM> GetAllChannels()
        {
            return _resourceChannel.GetAllItems();
        }
        #region Props View Control
        /// <summary>
        /// The crosspoint group box must be set before the crosspoint type, because
        /// InitCurrentCptype only selects a type whose Enable flag is already on.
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
        /// Builds one crosspoint per selected route with output id 0. It exists only so the list
        /// can be fed to the mute and attenuation state checks.
        /// </summary>
        private List<Crosspoint> ConvertFromFlowRouteVMToCrosspoint(List<FlowRouteVM> listFlowRoute)
        {
            List<Crosspoint> crosspoints = new List<Crosspoint>();
            foreach (var fr in listFlowRoute)
            {
                // Only InputId, Attenuation and IsMute carry over. The type is set to None, so
                // these crosspoints serve only the mute and attenuation state checks.
                Crosspoint cr = new Crosspoint(0, (RmrProtocol_V10.ERoutableType)RoutableType.Invalid, fr.InputId, (RmrProtocol_V10.ERoutableType)RoutableType.ALL, fr.Attenuation, fr.IsMute, CrosspointType.None, true);
                crosspoints.Add(cr);
            }
            return crosspoints;
        }

        /// <summary>
        /// Reads the children of each route in SelectedRouteGroupChannels and makes one crosspoint
        /// per child route, keeping that child's CrosspointType.
        /// </summary>
        private List<Crosspoint> ConvertFromFlowRouteGroupChannelExVMToCrosspoint(List<FlowRouteGroupChannelExVM> listFlowRouteGroup)
        {
            List<Crosspoint> crosspoints = new List<Crosspoint>();

            foreach (var fg in SelectedRouteGroupChannels)
            {
                foreach (var item in fg.ChildrenRoutes)
                {
                    Crosspoint cr = new Crosspoint(0, (RmrProtocol_V10.ERoutableType)RoutableType.Invalid, item.InputId, (RmrProtocol_V10.ERoutableType)RoutableType.ALL, item.Attenuation, item.IsMute, item.CrosspointType, true);
                    crosspoints.Add(cr);
                }
            }
            return crosspoints;
        }


        /// <summary>
        /// Same as the group-channel conversion, but it reads the children of each route in
        /// SelectedRouteGroupGroups.
        /// </summary>
        private List<Crosspoint> ConvertFromFlowRouteGroupGroupExVMToCrosspoint(List<FlowRouteGroupGroupExVM> listFlowRouteGroup)
        {
            List<Crosspoint> crosspoints = new List<Crosspoint>();

            foreach (var fg in SelectedRouteGroupGroups)
            {
                foreach (var item in fg.ChildrenRoutes)
                {
                    Crosspoint cr = new Crosspoint(0, (RmrProtocol_V10.ERoutableType)RoutableType.Invalid, item.InputId, (RmrProtocol_V10.ERoutableType)RoutableType.ALL, item.Attenuation, item.IsMute, item.CrosspointType, true);
                    crosspoints.Add(cr);
                }
            }
            return crosspoints;
        }

        /// <summary>
        /// Merges crosspoints from plain, group-channel and group-group routes. With nothing
        /// selected, an empty list is passed to CheckIndeterminateMuteState.
        /// </summary>
        private void InitCurrentMute(FlowRoutesPropsVM flowRoutes)
        {
            List<Crosspoint> crosspoints = new List<Crosspoint>();
            if (SelectedRoutes.Count > 0)
            {
                crosspoints.AddRange(ConvertFromFlowRouteVMToCrosspoint(SelectedRoutes));
            }
            if (SelectedRouteGroupChannels.Count > 0)
            {
                crosspoints.AddRange(ConvertFromFlowRouteGroupChannelExVMToCrosspoint(SelectedRouteGroupChannels));
            }

            if (SelectedRouteGroupGroups.Count > 0)
            {
                crosspoints.AddRange(ConvertFromFlowRouteGroupGroupExVMToCrosspoint(SelectedRouteGroupGroups));
            }
            flowRoutes.CheckIndeterminateMuteState(crosspoints);
        }

        /// <summary>
        /// Gathers the same three sources as InitCurrentMute, but passes them to the attenuation
        /// state check.
        /// </summary>
        private void InitCurrentAttenuation(FlowRoutesPropsVM flowRoutes)
        {
            List<Crosspoint> crosspoints = new List<Crosspoint>();
            if (SelectedRoutes.Count > 0)
            {
                crosspoints.AddRange(ConvertFromFlowRouteVMToCrosspoint(SelectedRoutes));
            }
            if (SelectedRouteGroupChannels.Count > 0)
            {
                crosspoints.AddRange(ConvertFromFlowRouteGroupChannelExVMToCrosspoint(SelectedRouteGroupChannels));
            }

            if (SelectedRouteGroupGroups.Count > 0)
            {
                crosspoints.AddRange(ConvertFromFlowRouteGroupGroupExVMToCrosspoint(SelectedRouteGroupGroups));
            }
            flowRoutes.CheckIndeterminateAttenuationState(crosspoints);
        }

        /// <summary>
        /// Collects the distinct input routable types of the selected routes and asks
        /// CompositeRoute which crosspoint types they allow. Each Enable flag is on only if its
        /// type is in the allowed list. For a group-channel route, the group's type is used when
        /// the group is an input group, and the channel's type is used otherwise. For example, a
        /// route of type A plus an output-group route to a channel of type B gives [A, B].
        /// </summary>
        private void InitCrosspointGroupbox(FlowRoutesPropsVM flowRoutes)
        {


            #region Enable/Disable Type Checkbox

            var tmpSelectedRoutes = SelectedRoutes;
            var tmpSelectedRouteGroupChannels = SelectedRouteGroupChannels;
            var tmpSelectedRouteGroupGroups = SelectedRouteGroupGroups;

            bool gated = true;
            bool nonGated = true;
            bool crosspointType = true;
            bool basic = true;

            List<RoutableType> tempList = new List<RoutableType>();
            List<CrosspointType> allowTypeList = new List<CrosspointType>();

            foreach (var item in tmpSelectedRoutes)
            {
                if (!tempList.Contains(item.InputRoutableType))
                    tempList.Add(item.InputRoutableType);
            }
            foreach (var item in tmpSelectedRouteGroupGroups)
            {
                if (!tempList.Contains(item.InputGroup.RoutableType))
                    tempList.Add(item.InputGroup.RoutableType);
                // The attenuation text is compared with the current-culture string form of the
                // decimal -21.000. On a match, all four type options are switched off and the
                // method returns before the allowed-type lookup.
                if (item.Attenuation == (-21.000m).ToString())
                {
                    flowRoutes._flowRoutesProps.EnableGated = false;
                    flowRoutes._flowRoutesProps.EnableNonGated = false;
                    flowRoutes._flowRoutesProps.EnablePreAEC = false; 
                    flowRoutes._flowRoutesProps.EnableCrosspoint = false;
                    return;
                }
            }
            foreach (var item in tmpSelectedRouteGroupChannels)
            {
                if (item.Group.FlowType == FlowTypes.InputGroup)
                {
                    if (!tempList.Contains(item.Group.RoutableType))
                        tempList.Add(item.Group.RoutableType);
                }
                else
                {
                    if (!tempList.Contains(item.ChannelTarget.RoutableType))
                        tempList.Add(item.ChannelTarget.RoutableType);
                }
                // The same early return applies to group-channel routes. Types already collected
                // are then discarded.
                if (item.Attenuation == (-21.000m).ToString())
                {
                    flowRoutes._flowRoutesProps.EnableGated = false;
                    flowRoutes._flowRoutesProps.EnableNonGated = false;
                    flowRoutes._flowRoutesProps.EnablePreAEC = false; 
                    flowRoutes._flowRoutesProps.EnableCrosspoint = false;
                    return;
                }
            }

            // A null or empty result switches off all four type options.
            allowTypeList = CompositeRoute.GetAvailableCrosspointType(tempList);

            if (allowTypeList == null || allowTypeList.Count == 0)
            {
                gated = false;
                nonGated = false;
                basic = false;
                crosspointType = false;
            }
            else
            {
                if (!allowTypeList.Contains(CrosspointType.Gated))
                    gated = false;
                if (!allowTypeList.Contains(CrosspointType.NonGated))
                    nonGated = false;
                // basic tracks PreAEC availability and crosspointType tracks Crosspoint availability.
                // They feed EnablePreAEC and EnableCrosspoint below.
                if (!allowTypeList.Contains(CrosspointType.PreAEC))
                    basic = false;
                if (!allowTypeList.Contains(CrosspointType.Crosspoint))
                    crosspointType = false;
            }

            // Writes all four flags together, so the panel always reflects the latest selection in
            // full.
            flowRoutes._flowRoutesProps.EnableGated = gated;
            flowRoutes._flowRoutesProps.EnableNonGated = nonGated;
            flowRoutes._flowRoutesProps.EnablePreAEC = basic;
            flowRoutes._flowRoutesProps.EnableCrosspoint = crosspointType;

            #endregion
        }

        /// <summary>
        /// Appends the input and output channel names of each route to the existing collections
        /// without clearing them. A route with n entries adds n names to each side.
        /// </summary>
        private void InitSourceAndDesFromList(FlowRoutesPropsVM flowRoutes, List<FlowAbstractRouteVM> listRoutes)
        {


            if (listRoutes.Count > 0)
            {
                foreach (var a in listRoutes)
                {
                    flowRoutes.SourceChannels.Add(a.InputChannel.Name);
                    flowRoutes.DesChannels.Add(a.OutputChannel.Name);
                }
            }
        }

        /// <summary>
        /// Copies the three selections into lists of the common base type so the same helper can
        /// fill names for each kind. IsEnableList is only ever set false here, when nothing is
        /// selected; in that case both name collections are replaced with new empty ones.
        /// </summary>
        private void InitListViewItem(FlowRoutesPropsVM flowRoutes)
        {

            List<FlowAbstractRouteVM> normalRoutes = new List<FlowAbstractRouteVM>(SelectedRoutes);
            List<FlowAbstractRouteVM> routesChannelGroup = new List<FlowAbstractRouteVM>(SelectedRouteGroupChannels);
            List<FlowAbstractRouteVM> routesGroupGroup = new List<FlowAbstractRouteVM>(SelectedRouteGroupGroups);
            if ((routesChannelGroup.Count + routesGroupGroup.Count + normalRoutes.Count) > 0)
            {
                InitSourceAndDesFromList(flowRoutes, normalRoutes);
                InitSourceAndDesFromList(flowRoutes, routesChannelGroup);
                InitSourceAndDesFromList(flowRoutes, routesGroupGroup);
            }
            else
            {
                flowRoutes.IsEnableList = false;
                flowRoutes.SourceChannels = new System.Collections.ObjectModel.ObservableCollection<string>();
                flowRoutes.DesChannels = new System.Collections.ObjectModel.ObservableCollection<string>();
            }
        }

        private void InitCurrentCptype(FlowRoutesPropsVM flowRoutes)
        {
            #region show cp type
            // Resets the type to None, then collects the distinct crosspoint types of all selected
            // routes.
            var tmpSelectedRoutes = SelectedRoutes;
            var tmpSelectedRouteGroupChannels = SelectedRouteGroupChannels;
            var tmpSelectedRouteGroupGroups = SelectedRouteGroupGroups;
            List<CrosspointType> selectedTypes = new List<CrosspointType>();
            //init crosspoint type
            flowRoutes._flowRoutesProps.EnumProperty = PropertyChannels.ViewModel.CrosspointType.None;
            foreach (var item in tmpSelectedRoutes)
            {
                if (!selectedTypes.Contains(item.CrosspointType))
                    selectedTypes.Add(item.CrosspointType);
            }
            foreach (var item in tmpSelectedRouteGroupChannels)
            {
                if (!selectedTypes.Contains(item.CrosspointType))
                    selectedTypes.Add(item.CrosspointType);
            }
            foreach (var item in tmpSelectedRouteGroupGroups)
            {
                if (!selectedTypes.Contains(item.CrosspointType))
                    selectedTypes.Add(item.CrosspointType);
            }
            // A single type is shown only if its Enable flag is on; otherwise the panel stays at
            // None. For example, all routes Gated with EnableGated false leaves None. With no
            // selection the count is 0 and None also stays.
            if (selectedTypes.Count == 1)
            {
                switch (selectedTypes[0])
                {
                    case CrosspointType.Crosspoint:
                        if (flowRoutes._flowRoutesProps.EnableCrosspoint)
                        {
                            flowRoutes._flowRoutesProps.EnumProperty = PropertyChannels.ViewModel.CrosspointType.Crosspoint;
                        }
                        break;
                    case CrosspointType.Gated:
                        if (flowRoutes._flowRoutesProps.EnableGated)
                        {
                            flowRoutes._flowRoutesProps.EnumProperty = PropertyChannels.ViewModel.CrosspointType.Gated;
                        }
                        break;
                    case CrosspointType.NonGated:
                        if (flowRoutes._flowRoutesProps.EnableNonGated)
                        {
                            flowRoutes._flowRoutesProps.EnumProperty = PropertyChannels.ViewModel.CrosspointType.NonGated;
                        }
                        break;
                    case CrosspointType.PreAEC:
                        if (flowRoutes._flowRoutesProps.EnablePreAEC)
                        {
                            flowRoutes._flowRoutesProps.EnumProperty = PropertyChannels.ViewModel.CrosspointType.PreAEC;
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (selectedTypes.Count > 1)
            {

                // Two or more distinct types, such as Gated and NonGated, mark the crosspoint type
                // as indeterminate.
                flowRoutes.SetCPInderteminate();
            }

            #endregion
        }

        /// <summary>
        /// Sets the title and the list of active gating-group props. The first entry in that list
        /// then supplies the priority, max-mics, NOM and member-id controls. With an empty list
        /// those controls keep their previous values.
        /// </summary>
        public void LoadGatingGroup(FlowGatingGroupsPropsVM flowGatingGroupProps)
        {
            InitGroupTitle(flowGatingGroupProps);
            InitActiveGatingList(flowGatingGroupProps);

            if (flowGatingGroupProps.ActiveGatingGroupProps.Count > 0)
            {
                GatingGroupProps gp = flowGatingGroupProps.ActiveGatingGroupProps[0];
                flowGatingGroupProps.FirstPriorityMicChecked = gp.FirstMicPriorityEnable;
                flowGatingGroupProps.SelectedMaxNumMicsIndex = gp.MaxMics;

                flowGatingGroupProps.NOMCheckBoxChecked = flowGatingGroupProps.ActiveGatingGroupProps[0].NOM;
                flowGatingGroupProps.MemberId = gp.MemberMicIDs;
            }


            //init the Last Mic Priority List
            LoadLastMicPriorityList(flowGatingGroupProps);



            // Editing is enabled only when exactly one gating group is selected and no
            // CommandConsumer is set. Two selected groups, for example, give false.
            flowGatingGroupProps.IsEnable = !(SelectedGatingGroups.Count != 1 || _activeConfig.CommandConsumer != null);
        }

        private void InitGroupTitle(FlowGatingGroupsPropsVM flowGatingGroupProps)
        {
            // A single selection shows that group's name, and any other count, zero included,
            // shows the Multiple resource string.
            if (SelectedGatingGroups.Count == 1)
            {
                flowGatingGroupProps.GatingGroupPropertiesTitle = SelectedGatingGroups.First().Value.Name;
            }
            else
            {
                flowGatingGroupProps.GatingGroupPropertiesTitle = MibeVel.Properties.Resources.Multiple;
            }
        }

        private void InitActiveGatingList(FlowGatingGroupsPropsVM flowGatingGroupProps)
        {
            // A null Subroom or a negative ID gives an empty list, so no props are added. The
            // returned groups are used only to test whether any exist.
            var activeMatrixSplitter = this.Subroom != null && this.Subroom.ID >= 0
                                           ? PhysRoom.GetGatingGroupsForSubroom(this.Subroom.ID)
                                           : new List<GatingGroup>();
            if (activeMatrixSplitter != null && activeMatrixSplitter.Count > 0)
            {
                // Adds one props object per selected gating-group id, appending to whatever
                // ActiveGatingGroupProps already holds.
                foreach (uint ggroupId in SelectedGatingGroups.Keys)
                {
                    GatingGroupProps item = ActiveConfig.GetGatingGroupPropObj(ggroupId);
                    flowGatingGroupProps.ActiveGatingGroupProps.Add(item);
                }
            }
        }
        #endregion Props View Control
    }
}
