/*
 * Runs the flow view's hover highlighting, the properties panel, route crosspoint edits, adding
 * and deleting groups and members, and drop checks on a channel. Hovering a channel or route
 * starts a one-second DispatcherTimer; its first tick highlights that item through
 * _routeComposite, and MouseLeave clears the hover highlights and stops the timer. Route edits
 * from the properties panel end in _activeConfig.UpdateMultipleCrosspoints calls: one per plain
 * route, and for group routes one group-wide call followed by one call per child crosspoint that
 * _routeComposite.CalRepresentValue collects. InitTimer must run before the mouse handlers,
 * because they start and stop _highlightTimer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;



using DanteController.Common.Utilities;

using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Container;
using DanteControllerFlow.ViewModel;

using Model;

using DanteControllerFlow.Dialog.View;
using DanteControllerFlow.Enumerations;

using static Common.Utahsystem;

using Common.Dialogs;

using DanteControllerFlow.Properties;

namespace DanteControllerFlow.Manager
{
    public partial class FlowManager
    {
        #region Annotation

        /// <summary>
        /// The annotation resource highlights the item first. The item's line highlight is then
        /// removed before a new one is created on the virtual line canvas.
        /// </summary>
        internal void HighlightForAnnotation(FlowLazyChannelVM item, Canvas virtualLineCanvas)
        {
            _resourceAnnotation.HighlightForAnnotation(item);
            RemoveLineAnnotationHighlight(item);
            CreateLineAnnotationHighlight(item, virtualLineCanvas);
        }

        #endregion

        #region Highlight selecting

        internal void HighlightFromRoute(FlowAbstractRouteVM fRoute)
        {
            _routeComposite.HighlightFromRoute(fRoute);
        }

        /// <summary>
        /// Clears the flag on every item in _highlightedItems and empties the list. Hover
        /// highlights kept in _mouseHoverItems are not touched here.
        /// </summary>
        internal void UnHighlightAllItems()
        {
            foreach (IFlowHighlightable item in _highlightedItems)
            {
                item.IsHighlighted = false;
            }

            _highlightedItems.Clear();
        }

        /// <summary>
        /// Builds the hover timer with a one-second interval. _highlightTimer is used by
        /// IFlow_MouseEnter and IFlow_MouseLeave, so this has to run before either is called.
        /// </summary>
        private void InitTimer()
        {
            _highlightTimer = new System.Windows.Threading.DispatcherTimer();
            _highlightTimer.Interval = TimeSpan.FromSeconds(1);

            _highlightTimer.Tick += new EventHandler(Highlight_TimerTick);
        }

        /// <summary>
        /// MouseEnter resets _counter to 0 before starting the timer, so the first tick brings it
        /// to 1 and the hover highlight fires about one second after the pointer arrived.
        /// _isTimerRunning is not cleared here, so a later MouseEnter restarts the timer only after
        /// MouseLeave has reset the flag.
        /// </summary>
        private void Highlight_TimerTick(object sender, EventArgs e)
        {
            _counter++;

            if (_counter == 1)
            {
                _highlightTimer.Stop();
                _counter = 0;

                // Only a channel or a route gets a timed hover highlight; any other hovered item
                // type falls through with no effect.
                if(_mouseHoverItem is FlowLazyChannelVM)
                {
                    HighlightMouseHoverFromChannel(_mouseHoverItem as FlowLazyChannelVM);
                }
                else if(_mouseHoverItem is FlowAbstractRouteVM)
                {
                    HighlightMouseHoverFromRoute(_mouseHoverItem as FlowAbstractRouteVM);
                }
            }
        }

        /// <summary>
        /// Referent routes are ignored completely. The annotation highlight and line for a channel
        /// are drawn at once and need a canvas. A non-annotation item is stored in _mouseHoverItem,
        /// so if the timer is already running, the tick highlights the item entered most recently.
        /// </summary>
        public void IFlow_MouseEnter(IFlowItemVM iflowItem, Canvas virtualLineCanvas)
        {
            if (iflowItem is FlowReferentRouteVM)
                return;

            if (virtualLineCanvas != null && iflowItem is FlowLazyChannelVM)
            {
                HighlightMouseHoverFromAnnotation((FlowLazyChannelVM)iflowItem);
                CreateLineAnnotation(iflowItem, virtualLineCanvas);
            }

            // Annotation canvases and annotation objects never start the hover timer.
            if (iflowItem.FlowType != FlowTypes.AnnotationCanvas && iflowItem.FlowType != FlowTypes.AnnotationObject)
            {
                _mouseHoverItem = iflowItem;

                if (!_isTimerRunning)
                {
                    _isTimerRunning = true;
                    _counter = 0;

                    _highlightTimer.Start();
                }
            }
        }

        /// <summary>
        /// Stopping the timer and clearing _isTimerRunning and _counter keeps a pending tick from
        /// highlighting an item after the pointer has left, and lets the next MouseEnter start a
        /// new one-second wait.
        /// </summary>
        public void IFlow_MouseLeave(IFlowItemVM iflowItem)
        {
            RemoveLineAnnotation();

            UnHighlightAllMouseHoverItems();

            _isTimerRunning = false;
            _counter = 0;

            _highlightTimer.Stop();
        }

        public void HighlightMouseHoverFromAnnotation(FlowLazyChannelVM item)
        {
            _resourceAnnotation.HighlightMouseHoverFromAnnotation(item);
        }

        public void HighlightMouseHoverFromChannel(FlowLazyChannelVM item)
        {
            _routeComposite.HighlightMouseHoverFromChannel(item);
        }

        public void HighlightMouseHoverFromRoute(FlowAbstractRouteVM fRoute)
        {
            _routeComposite.HighlightMouseHoverFromRoute(fRoute);
        }

        /// <summary>
        /// An item that is also in _highlightedItems keeps IsHighlighted true, so leaving an item
        /// does not remove a selection highlight. The hover list is emptied in every case.
        /// </summary>
        public void UnHighlightAllMouseHoverItems()
        {
            foreach (IFlowHighlightable item in _mouseHoverItems)
            {
                if (!_highlightedItems.Contains(item))
                {
                    item.IsHighlighted = false;
                }
            }

            _mouseHoverItems.Clear();
        }

        /// <summary>
        /// Adds the item without a duplicate check; an item added twice is cleared twice in
        /// UnHighlightAllMouseHoverItems, which does no harm.
        /// </summary>
        internal void HighlightMouseHoverItem(IFlowHighlightable item)
        {
            item.IsHighlighted = true;
            _mouseHoverItems.Add(item);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Checks run cheapest first and return on the first match. Any selected gating group is
        /// enough. A selected channel counts only if FlowFactory reports properties support for its
        /// RoutableType. A selected group also needs at least one member. An empty selection
        /// returns false.
        /// </summary>
        internal bool CanShowPropertiesCommand()
        {
            if (_selectedGatingGroups.Count > 0)
                return true;

            if (CanShowRouteProperties())
                return true;

            foreach (FlowLazyChannelVM channel in _selectedChannels.Values)
            {
                if (FlowFactory.Instance.IsPropertiesSupport(channel.RoutableType))
                    return true;
            }

            foreach (FlowLazyGroupVM group in _selectedGroups.Values)
            {
                if (FlowFactory.Instance.IsPropertiesSupport(group.RoutableType) && group.HasMember())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Expands the parent panel and leaves annotation-editing mode, so the panel shows
        /// properties instead of the annotation editor.
        /// </summary>
        internal void ShowProperties()
        {
            _parent.IsExpanded = true;
            _parent.IsModifyingAnnotation = false;
        }

        /// <summary>
        /// Refreshes the panel only when it is expanded; a collapsed panel is left as is until
        /// ShowProperties opens it.
        /// </summary>
        internal void UpdateProperties()
        {
            if (_parent.IsExpanded)
                _parent.ShowProperties();
        }

        /// <summary>
        /// Applies the requested values to every route in the current selection, split into the
        /// three route kinds.
        /// </summary>
        public void UpdateRouteProperties(string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            ModifyRouteProperties(SelectedRoutes, SelectedRouteGroupChannels, SelectedRouteGroupGroups, newAttenuation, newCpt, isMute);
        }

        /// <summary>
        /// Handles plain channel-to-channel routes first, then group-to-channel routes, then
        /// group-to-group routes. Each kind sends its own crosspoint updates.
        /// </summary>
        internal void ModifyRouteProperties(IEnumerable<FlowRouteVM> srcRouteCC, IEnumerable<FlowRouteGroupChannelExVM> srcRouteGC, IEnumerable<FlowRouteGroupGroupExVM> srcRouteGG, string newAttenutation, CrosspointType newCpt, bool? isMute)
        {
            ModifyRouteChannelChannels(srcRouteCC, newAttenutation, newCpt, isMute);
            ModifyRouteGroupChannels(srcRouteGC, newAttenutation, newCpt, isMute);
            ModifyRouteGroupGroups(srcRouteGG, newAttenutation, newCpt, isMute);
        }

        /// <summary>
        /// Modify FlowRouteVM
        /// </summary>
        private void ModifyRouteChannelChannels(IEnumerable<FlowRouteVM> srcRouteCC, string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            foreach (FlowRouteVM route in srcRouteCC)
            {
                ModifyRouteChannelChannel(route, newAttenuation, newCpt, isMute);
            }
        }

        /// <summary>
        /// A plain route has one input and one output, so each id list holds one entry and both
        /// group ids are 0. For each of attenuation, mute and crosspoint type, the route's current
        /// value and the requested one go to a _routeComposite helper, and the helper's result is
        /// what is sent.
        /// </summary>
        private void ModifyRouteChannelChannel(FlowRouteVM route, string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            _activeConfig.UpdateMultipleCrosspoints(new List<uint> { route.InputId },
                                                    (RmrProtocol_V10.ERoutableType)route.InputRoutableType,
                                                    0,
                                                    new List<uint> { route.OutputId },
                                                    (RmrProtocol_V10.ERoutableType)route.OutputRoutableType, 
                                                    0,
                                                    _routeComposite.GetToChangedAttenuation(route.Attenuation, newAttenuation),
                                                    _routeComposite.GetToChangeMuteState(route.IsMute, isMute),
                                                    _routeComposite.GetToChangeCrosspointType(route.CrosspointType, newCpt));
        }

        /// <summary>
        /// Sends the per-child crosspoint updates that CalRepresentValue collected. Each entry
        /// carries its own id lists, group ids and values.
        /// </summary>
        private void ModifyRouteChannelChannels(List<CrosspointInfo> crosspointInfoes)
        {
            foreach (CrosspointInfo cptInfo in crosspointInfoes)
            {
                ModifyRouteChannelChannel(cptInfo.InputIds,
                                          cptInfo.InputRoutableType,
                                          cptInfo.InputGroupId,
                                          cptInfo.OutputIds,
                                          cptInfo.OutputRoutableType,
                                          cptInfo.OutputGroupId,
                                          cptInfo.Attenuation,
                                          cptInfo.IsMute,
                                          cptInfo.CrosspointType);
            }
        }

        /// <summary>
        /// The RoutableType casts map by underlying integer value, so RoutableType and
        /// RmrProtocol_V10.ERoutableType must keep the same numbering.
        /// </summary>
        private void ModifyRouteChannelChannel(List<uint> inputIds, RoutableType inputRoutableType, uint inputGroupId, List<uint> outputIds, RoutableType outputRoutableType, uint outputGroupId, string atten, bool isMute, CrosspointType cpt)
        {
            _activeConfig.UpdateMultipleCrosspoints(inputIds, (RmrProtocol_V10.ERoutableType)inputRoutableType, inputGroupId, outputIds, (RmrProtocol_V10.ERoutableType)outputRoutableType, outputGroupId, atten, isMute, cpt);
        }
        /// <summary>
        /// Modify FlowRouteGroupChannelExVM
        /// </summary>
        private void ModifyRouteGroupChannels(IEnumerable<FlowRouteGroupChannelExVM> srcRouteGC, string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            // IsChannelToGroup chooses the direction: a channel feeding a group, or a group
            // feeding a channel. The input and output lists differ between the two.
            foreach (FlowRouteGroupChannelExVM route in srcRouteGC)
            {
                if (!route.IsChannelToGroup)
                    ModifyRouteGroupToChannel(route, newAttenuation, newCpt, isMute);
                else
                    ModifyRouteChannelToGroup(route, newAttenuation, newCpt, isMute);
            }
        }

        /// <summary>
        /// CalRepresentValue gets the child routes and the requested values. Through ref it sets
        /// the attenuation, type and mute to send group-wide, and it fills crosspointInfoes with
        /// per-child updates. The "", default and true start values are what the group-wide call
        /// receives if it leaves them unchanged. Child updates are sent after the group-wide one.
        /// </summary>
        private void ModifyRouteChannelToGroup(FlowRouteGroupChannelExVM route, string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            string atten = "";
            CrosspointType cpt = default(CrosspointType);
            bool mute = true;

            List<CrosspointInfo> crosspointInfoes = new List<CrosspointInfo>();

            _routeComposite.CalRepresentValue(crosspointInfoes, ref atten, ref cpt, ref mute, route.ChildrenRoutes, newAttenuation, newCpt, isMute);

            // mute is a plain bool, so this call resolves to the bool overload that sends the
            // update, not back to this bool? method. Making mute nullable would turn this into
            // recursion.
            ModifyRouteChannelToGroup(route, atten, cpt, mute);

            ModifyRouteChannelChannels(crosspointInfoes);
        }

        /// <summary>
        /// Same steps as the channel-to-group case. The group-wide update goes through the bool
        /// overload with the group as input, then the collected per-child updates follow.
        /// </summary>
        private void ModifyRouteGroupToChannel(FlowRouteGroupChannelExVM routeGC, string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            string atten = "";
            CrosspointType cpt = default(CrosspointType);
            bool mute = true;

            List<CrosspointInfo> crosspointInfoes = new List<CrosspointInfo>();

            _routeComposite.CalRepresentValue(crosspointInfoes, ref atten, ref cpt, ref mute, routeGC.ChildrenRoutes, newAttenuation, newCpt, isMute);

            ModifyRouteGroupToChannel(routeGC, atten, cpt, mute);

            ModifyRouteChannelChannels(crosspointInfoes);
        }

        /// <summary>
        /// The channel is the only input, with group id 0. The outputs are all member ids of the
        /// group, tagged with route.GroupId.
        /// </summary>
        private void ModifyRouteChannelToGroup(FlowRouteGroupChannelExVM route, string newAttenuation, CrosspointType newCpt, bool isMute)
        {
            _activeConfig.UpdateMultipleCrosspoints(new List<uint> { route.ChannelTarget.Id },
                                                    (RmrProtocol_V10.ERoutableType)route.ChannelTarget.RoutableType,
                                                    0,
                                                    route.Group.MemberIds,
                                                    (RmrProtocol_V10.ERoutableType)route.Group.RoutableType,
                                                    route.GroupId,
                                                    newAttenuation,
                                                    isMute,
                                                    newCpt);
        }

        /// <summary>
        /// Reverse of the channel-to-group call. The group's member ids are the inputs, tagged with
        /// the group id, and the single target channel is the output, with group id 0.
        /// </summary>
        private void ModifyRouteGroupToChannel(FlowRouteGroupChannelExVM routeGC, string newAttenuation, CrosspointType newCpt, bool isMute)
        {
            _activeConfig.UpdateMultipleCrosspoints(routeGC.Group.MemberIds,
                                                    (RmrProtocol_V10.ERoutableType)routeGC.Group.RoutableType,
                                                    routeGC.Group.Id,
                                                    new List<uint> { routeGC.ChannelTargetId },
                                                    (RmrProtocol_V10.ERoutableType)routeGC.ChannelTarget.RoutableType,
                                                    0,
                                                    newAttenuation,
                                                    isMute,
                                                    newCpt);
        }

        /// <summary>
        /// Modify FlowRouteGroupGroupExVM
        /// </summary>
        private void ModifyRouteGroupGroups(IEnumerable<FlowRouteGroupGroupExVM> srcrouteGG, string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            // Each group-to-group route goes through the bool? overload, which works out the
            // group-wide and per-child values before sending.
            foreach (FlowRouteGroupGroupExVM route in srcrouteGG)
            {
                ModifyRouteGroupToGroup(route, newAttenuation, newCpt, isMute);
            }
        }

        /// <summary>
        /// Same pattern as the group-to-channel case. The values CalRepresentValue gives back go to
        /// the bool overload for the group-wide update, then each collected child crosspoint is
        /// sent.
        /// </summary>
        private void ModifyRouteGroupToGroup(FlowRouteGroupGroupExVM routeGG, string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            string atten = "";
            CrosspointType cpt = default(CrosspointType);
            bool mute = true;

            List<CrosspointInfo> crosspointInfoes = new List<CrosspointInfo>();

            _routeComposite.CalRepresentValue(crosspointInfoes, ref atten, ref cpt, ref mute, routeGG.ChildrenRoutes, newAttenuation, newCpt, isMute);

            ModifyRouteGroupToGroup(routeGG, atten, cpt, mute);

            ModifyRouteChannelChannels(crosspointInfoes);
        }

        /// <summary>
        /// Both sides are whole groups: every input member is crossed with every output member, and
        /// each side is tagged with its own group id.
        /// </summary>
        private void ModifyRouteGroupToGroup(FlowRouteGroupGroupExVM routeGG, string newAttenuation, CrosspointType newCpt, bool isMute)
        {
            _activeConfig.UpdateMultipleCrosspoints(routeGG.InputGroup.MemberIds,
                                                   (RmrProtocol_V10.ERoutableType)routeGG.InputGroup.RoutableType,
                                                   routeGG.InputGroup.Id,
                                                   routeGG.OutputGroup.MemberIds,
                                                   (RmrProtocol_V10.ERoutableType)routeGG.OutputGroup.RoutableType,
                                                   routeGG.OutputGroup.Id,
                                                   newAttenuation,
                                                   isMute,
                                                   newCpt);
        }

        /// <summary>
        /// An empty route selection returns false. A single mix route group, or a group route whose
        /// group is a gating group, disables editing for the whole selection. Plain
        /// channel-to-channel routes never block it.
        /// </summary>
        internal bool CanShowRouteProperties()
        {
            if (_selectedRoutes.Count == 0 && _selectedRouteGroupGroups.Count == 0 && _selectedRouteGroupChannels.Count == 0)
                return false;


            // Right now the Multiway Matrix does not allow to change properties
            foreach (FlowRouteGroupGroupExVM item in _selectedRouteGroupGroups)
            {
                if (item.ViewableType == ViewableRouteType.MixRouteGroup)
                    return false;

                // we don't should change routing at gating groups
                if (item.InputGroup.FlowType == FlowTypes.GatingGroup)
                    return false;
            }

            // For group-to-channel routes only the group side is checked for gating, since the
            // channel side cannot be a group.
            foreach (FlowRouteGroupChannelExVM item in _selectedRouteGroupChannels)
            {
                if (item.ViewableType == ViewableRouteType.MixRouteGroup)
                    return false;

                // we don't should change routing at gating groups
                if (item.Group.FlowType == FlowTypes.GatingGroup)
                    return false;
            }

            return true;
        }
        #endregion    

        #region Group
        /// <summary>
        /// CanFilterGroups follows whether any input, output or in/out group exists. The group-only
        /// state is switched on only when there are groups and ShowingGroup is not empty; otherwise
        /// it is set false.
        /// </summary>
        private void CheckAvailableGroups()
        {
            if (_resourceChannel.InputGroups.Count > 0 || _resourceChannel.OutputGroups.Count > 0 || _resourceChannel.InOutGroups.Count > 0)
            {
                Parent.CanFilterGroups = true;

                if (_resourceChannel.ShowingGroup.Count() > 0)
                {
                    Parent.SetGroupStateOnly(true);
                }
                else
                {
                    Parent.SetGroupStateOnly(false);
                }
            }
            else
            {
                Parent.CanFilterGroups = false;
                Parent.SetGroupStateOnly(false);
            }
        }

        /// <summary>
        /// Returns false on every call, so this check never enables the add-group command.
        /// </summary>
        internal bool CanAddGroupCommand()
        {
            return false;
        }

        /// <summary>
        /// Needs normal edit mode and at least one selected group.
        /// </summary>
        internal bool CanDeleteGroupCommand()
        {
            return (!IsUnnormalEditMode() && _selectedGroups.Count > 0);
        }

        /// <summary>
        /// Outside normal edit mode nothing can be deleted. Otherwise any one of these is enough: a
        /// selected channel that is a group member, any selected route group member, or a selected
        /// group or gating group that has members.
        /// </summary>
        internal bool CanDeleteMemberCommand()
        {
            if (IsUnnormalEditMode())
                return false;

            if (_selectedChannels.Count > 0)
            {
                foreach (FlowLazyChannelVM item in _selectedChannels.Values)
                {
                    if (item.IsMember())
                        return true;
                }
            }

            if (_selectedRouteGroupMembers.Count > 0)
                return true;

            foreach (FlowLazyGroupVM item in _selectedGroups.Values)
            {
                if (item.HasMember())
                    return true;
            }

            foreach (FlowLazyGroupVM item in _selectedGatingGroups.Values)
            {
                if (item.HasMember())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Handle cmd open Add Group Dlg
        /// </summary>
        internal void ExecuteAddGroupCommand(CustomCanvas mainCanvas, FlowLazyChannelVM target)
        {
            List<string> components = new List<string>();

            foreach (FlowLazyChannelVM item in _selectedChannels.Values)
            {
                components.Add(item.Name);
            }

            AddComponentGroupDlg addComponentDlg = new AddComponentGroupDlg(_kernel.GetAllObjectNames());
            components.Sort();
            addComponentDlg.sourceList.ItemsSource = components;

            addComponentDlg.Owner = System.Windows.Application.Current.MainWindow;

            if (addComponentDlg.ShowDialog() == true)
            {
                string groupName = addComponentDlg.ItemName;

                _physRoom.AddComponentGroup(groupName, _subroom.ID, (RmrProtocol_V10.ERoutableType)_selectedChannels.Values.First().RoutableType);
                ComponentGroup newGroup = _physRoom.GetComponentGroup(groupName);

                Parent.SetGroupStateOnly(true);

                FlowLazyGroupVM newGroupVM = null;
                FlowLazyChannelVM itemForSize;

                // The sizing item is the explicit target when one is given, otherwise the first
                // selected channel. Its FlowType decides the group kind: Input gives InputGroup,
                // Output gives OutputGroup, and anything else gives InOutGroup.
                if (target == null)
                    itemForSize = _selectedChannels.Values.First();
                else
                    itemForSize = target;

                Template.ColumnObjectSizeInfo gts;

                if (itemForSize.FlowType == FlowTypes.Input)
                {
                    gts = Template.Instance.GetObjectSizeInfo(FlowTypes.InputGroup, itemForSize.RoutableType);

                    newGroupVM = new FlowLazyGroupVM(new Rect(0, 0, gts.BoundSize.Width, gts.BoundSize.Height), newGroup.Name, newGroup.ID, (RoutableType)newGroup.RoutableType, this,
                                                     FlowTypes.InputGroup, ModelResourceType.DanteController, newGroup.PhysicalComponentID, newGroup.MemberIDs);
                }
                else if (itemForSize.FlowType == FlowTypes.Output)
                {
                    gts = Template.Instance.GetObjectSizeInfo(FlowTypes.OutputGroup, itemForSize.RoutableType);

                    newGroupVM = new FlowLazyGroupVM(new Rect(0, 0, gts.BoundSize.Width, gts.BoundSize.Height), newGroup.Name, newGroup.ID, (RoutableType)newGroup.RoutableType, this,
                                                     FlowTypes.OutputGroup, ModelResourceType.DanteController, newGroup.PhysicalComponentID, newGroup.MemberIDs);
                }
                else
                {
                    gts = Template.Instance.GetObjectSizeInfo(FlowTypes.InOutGroup, itemForSize.RoutableType);

                    newGroupVM = new FlowLazyGroupVM(new Rect(0, 0, gts.BoundSize.Width, gts.BoundSize.Height), newGroup.Name, newGroup.ID, (RoutableType)newGroup.RoutableType, this,
                                                     FlowTypes.InOutGroup, ModelResourceType.DanteController, newGroup.PhysicalComponentID, newGroup.MemberIDs);
                }

                // With the default template, a group whose column is not shown yet adds that
                // column and resets the layout before the model position is stored. If the column
                // is already shown, the group is positioned next to the sizing item and the
                // selected channels before it is added to the source.
                if (_flowViewData.IsUsedDefaultTemplate)
                {
                    if (!ActiveTemplate.IsShowingColumn(newGroupVM.FlowType, newGroupVM.RoutableType))
                    {
                        _resourceChannel.AddToSource(newGroupVM);

                        _resourceChannel.CheckAddingCanvasWithFilterGroup(GetSourceCanvas(newGroupVM.FlowType, newGroupVM.RoutableType), newGroupVM);

                        ActiveTemplate.UpdateTemplateAddGroup(newGroupVM.FlowType, newGroupVM.RoutableType, true);

                        _parent.ResetLayout(false);

                        UpdateModelPositionForItem(newGroupVM);
                    }
                    else
                    {
                        UpdateGroupPositionWhenAdding(itemForSize, newGroupVM, mainCanvas, this._selectedChannels.Values);

                        _resourceChannel.AddToSource(newGroupVM);

                        _resourceChannel.CheckAddingCanvasWithFilterGroup(GetSourceCanvas(newGroupVM.FlowType, newGroupVM.RoutableType), newGroupVM);
                    }
                }
                else
                {
                    // With a custom template, the old extent size is recorded and the group is
                    // registered in NewAddedObjects under its FlowType before the layout is reset
                    // for new items. That list needs an entry for every group FlowType used here.
                    _layoutHandling.RecalulateOldExtentSize();

                    _layoutHandling.NewAddedObjects[newGroupVM.FlowType].Add(newGroupVM);

                    _resourceChannel.AddToSource(newGroupVM);

                    _resourceChannel.CheckAddingCanvasWithFilterGroup(GetSourceCanvas(newGroupVM.FlowType, newGroupVM.RoutableType), newGroupVM);

                    ActiveTemplate.UpdateTemplateAddGroup(newGroupVM.FlowType, newGroupVM.RoutableType, true);

                    _parent.ResetLayoutForNewAddedItem();

                    UpdateModelPositionForItem(newGroupVM);
                }

                // AddMemberToGroup is given the live _selectedChannels.Values, so the selection
                // must still be intact here, before UnSelectAllItems runs.
                AddMemberToGroup(_selectedChannels.Values, newGroupVM, true);
                UnSelectAllItems();

                UpdateProperties();

                CheckAvailableGroups();
            }
        }

        /// <summary>
        /// Nothing changes unless the user answers Yes; Yes is also the default button. After the
        /// selected groups are deleted, group availability, layout and the properties panel are
        /// refreshed and the content extent is recalculated.
        /// </summary>
        internal void ExecuteDeleteGroupCommand()
        {
            // reset mouse cursor
            MouseCursorHandling.Instance.ResetMouseCuror();

            if (MessageBoxResult.Yes != Common.Dialogs.C1MessageBox.Show(WindowUtils.GetDanteWindow(), Resources.ConfirmDeleteGroup, Resources.DeleteGroups, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.Yes))
            {
                return;
            }

            _routeComposite.DeleteGroups(SelectedGroups.Values);

            CheckAvailableGroups();

            CheckLayoutAfterDelete();

            UpdateProperties();

            ExtendContent();
        }

        /// <summary>
        /// After a Yes confirmation, members are removed in this order: selected route group
        /// members, then members of the selected groups, then of the selected gating groups, then
        /// the selected channels.
        /// </summary>
        internal void ExecuteDeleteMemberCommand()
        {
            // reset mouse cursor
            MouseCursorHandling.Instance.ResetMouseCuror();

            if (MessageBoxResult.Yes != Common.Dialogs.C1MessageBox.Show(WindowUtils.GetDanteWindow(), Resources.ConfirmDeleteMembers, Resources.DeleteMembers, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.Yes))
            {
                return;
            }

            // process route group member first
            _routeComposite.DeleteRouteGroupMembers(SelectedRouteGroupMembers);

            _routeComposite.DeleteRouteGroupMembers(SelectedGroups.Values);

            _routeComposite.DeleteRouteGroupMembers(SelectedGatingGroups.Values);
            _routeComposite.DeleteRouteGroupMembers(SelectedChannels.Values);

            UpdateProperties();
        }

        /// <summary>
        /// Each group receives its own call with a one-element list, so every group gets a separate
        /// model update and its own route refresh.
        /// </summary>
        internal void AddMemberToGroups(FlowLazyChannelVM addingMember, IEnumerable<FlowLazyGroupVM> groups, bool isDefault)
        {
            foreach (FlowLazyGroupVM group in groups)
            {
                AddMemberToGroup(new List<FlowLazyChannelVM> { addingMember }, group, isDefault);
            }
        }

        /// <summary>
        /// Does nothing for an empty member list or at runtime. Canvas updates happen only when the
        /// model call returns new route group members. Those are filtered into the internal route
        /// group member canvas, and all of the group's route group members are then gathered into a
        /// FlowRouteCombo to add the matching external routes.
        /// </summary>
        internal void AddMemberToGroup(IEnumerable<FlowLazyChannelVM> addingMember, FlowLazyGroupVM group, bool isDefault)
        {
            if (addingMember.Count() > 0 && !IsRuntime())
            {
                List<FlowRouteGroupMemberVM> newAttRouteGM = _routeComposite.AddMemberToGroupModel(group, addingMember, isDefault);

                if (newAttRouteGM.Count > 0)
                {
                    List<IFlowItemVM> tmp = new List<IFlowItemVM>();
                    _routeComposite.CheckAddingWithFilterInternalRouteGroupMembers(tmp, newAttRouteGM);
                    GetSourceCanvas(FlowTypes.InternalRouteGroupMember, (RoutableType)int.MaxValue).AddRange(tmp);

                    FlowRouteCombo rCombo = new FlowRouteCombo();

                    _routeComposite.UpdateRouteCombo(group.GetRouteGroupMembers(), rCombo);

                    _routeComposite.AddExternalRouteToCanvas(rCombo, false);
                }
            }
        }
        #endregion


        #region Verifying

        /// <summary>
        /// Check to show indicator the drop target or not on channel.
        /// </summary>
        internal bool ValidateMouseCursorRoutingOnChannel(FlowLazyChannelVM desChannel)
        {
            List<FlowLazyGroupVM> groups = new List<FlowLazyGroupVM>();

            List<FlowLazyGroupVM> gatingGroups = new List<FlowLazyGroupVM>();

            List<FlowLazyChannelVM> chanmels = new List<FlowLazyChannelVM>();

            #region Filtering objects
            FilterRoutableGroups(groups, gatingGroups, desChannel);

            FilterRoutableChannels(chanmels, desChannel);
            #endregion

            if (ValidateMaxTypeForHandler(chanmels, groups, new List<FlowLazyChannelVM> { desChannel }, new List<FlowLazyGroupVM>(), false))
            {
                if (_routeComposite.ValidateDragDropRoutingType(chanmels, groups, desChannel, false))
                {
                    if (_routeComposite.ValidateRoutingLoop(chanmels, groups, new List<FlowLazyChannelVM> { desChannel }, new List<FlowLazyGroupVM>()))
                        return true;
                }

                if (_routeComposite.ValidateAddMemberToGatingGroup(desChannel, gatingGroups, false))
                    return true;

                if (_routeComposite.ValidateAddMember(desChannel, groups, false))
                    return true;
            }

            return false;
        }
        #endregion
    }
}
