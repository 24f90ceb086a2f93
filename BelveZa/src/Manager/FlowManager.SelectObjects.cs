/*
 * Tracks what is selected on the flow canvas and keeps on-screen helpers in step with that
 * selection. It adds channels, groups, annotations and routes to per-kind selection collections,
 * which are shared with the rest of the partial class. It also drives the tag adapters so that
 * reference routes follow a selected channel. It keeps the highlight lines between annotations and
 * their owners in `_virtualLinesAnnotationHighlight` up to date. For a drag, it works out the
 * rectangle that the moved selection would cover, together with the unmoved visible items, and
 * checks whether any selected item sits at the left or top edge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using BelveZa.PropertyUC.ViewModel;
using BelveZa.Container;
using System.Windows.Input;
using BelveZa.Enumerations;
using BelveZa.ChannelViewModel;
using BelveZa.View;
using BelveZa.ObjectModel;
using System.Windows.Threading;

using BelveZa.Manager.Route;
using BelveZa.Manager.Tag;
using Vector = System.Windows.Vector;

namespace BelveZa.Manager
{
    public partial class FlowManager
    {

        #region Moving virtual annotation highlight line
        /// <summary>
        /// Redraws the highlight line for the item's annotation, if a line is already registered
        /// under that AnnotationId; an AnnotationId of 0 is skipped. The start point is the owner's
        /// centre, taken from `_resourceAnnotation` for an annotation icon owner or from
        /// `_resourceChannel` otherwise. The end point is chosen by GetSuitableDetailPoint from
        /// that centre and the detail's centre-bottom point. If no branch matches, both points stay
        /// at the default (0,0), so the line collapses to the origin.
        /// </summary>
        public void UpdateLineAnnotationHighlight(BelveZa.ChannelViewModel.FlowLazyChannelVM item)
        {
            if (item.AnnotationId != 0)
            {
                System.Windows.Shapes.Line virtualLine = null;
                Point canvasPointIO = new Point();
                Point canvasPointAnnotation = new Point();

                PointCollection PC = new PointCollection();

                FlowLazyChannelVM _item = item;

                // Only lines that already exist are moved here; a line is added to the dictionary
                // elsewhere, for example through CreateLineAnnotationHighlight.
                if (_virtualLinesAnnotationHighlight.TryGetValue(_item.AnnotationId, out virtualLine))
                {
                    // For an annotation detail, the owner is found through OwnerId and
                    // OwnerFlowType, because the detail itself is not the anchored object.
                    if (_item.FlowType == FlowTypes.AnnotationObject)
                    {
                        FlowLazyAnnotationVM annoDetail = (FlowLazyAnnotationVM)item;
                        if (annoDetail.OwnerFlowType == FlowTypes.AnnotationCanvas)//the annotation is holding by the annotation icon
                        {
                            canvasPointIO = _resourceAnnotation.GetCenterPointOnGUI(annoDetail.OwnerId, annoDetail.OwnerFlowType);
                        }
                        else //the annotation is holding by liveobject
                        {
                            canvasPointIO = _resourceChannel.GetCenterPointOnGUI(annoDetail.OwnerId, annoDetail.OwnerFlowType);
                        }

                        canvasPointAnnotation = _resourceAnnotation.GetSuitableDetailPoint(canvasPointIO, _resourceAnnotation.GetCenterBottomPoint(_item.AnnotationId, FlowTypes.AnnotationObject), _item.AnnotationId);
                    }
                    else if (_item.FlowType == FlowTypes.AnnotationCanvas)
                    {
                        canvasPointIO = _resourceAnnotation.GetCenterPointOnGUI(_item.AnnotationId, _item.FlowType);
                        canvasPointAnnotation = _resourceAnnotation.GetSuitableDetailPoint(canvasPointIO, _resourceAnnotation.GetCenterBottomPoint(_item.AnnotationId, FlowTypes.AnnotationObject), _item.AnnotationId);
                    }
                    else if (_item.HasAnnotation)
                    {
                        canvasPointIO = _resourceChannel.GetCenterPointOnGUI(_item.Id, _item.FlowType);
                        canvasPointAnnotation = _resourceAnnotation.GetSuitableDetailPoint(canvasPointIO, _resourceAnnotation.GetCenterBottomPoint(_item.AnnotationId, FlowTypes.AnnotationObject), _item.AnnotationId);
                    }
                    // The points go through a PointCollection in order: index 0 is the owner end
                    // (X1,Y1) and index 1 is the detail end (X2,Y2).
                    PC.Add(canvasPointIO);
                    PC.Add(canvasPointAnnotation);

                    virtualLine.X1 = PC[0].X;
                    virtualLine.Y1 = PC[0].Y;
                    virtualLine.X2 = PC[1].X;
                    virtualLine.Y2 = PC[1].Y;
                }
            }
        }

        /// <summary>
        /// Hides every highlight line by setting all its endpoints to 0 rather than removing it
        /// from the dictionary. The other methods treat a line with all endpoints at 0 as not
        /// drawn, and the same Line object can be redrawn later.
        /// </summary>
        public void RemoveLineAnnotationHighlight()
        {
            foreach (System.Windows.Shapes.Line annLineHighlight in _virtualLinesAnnotationHighlight.Values)
            {
                annLineHighlight.X1 = 0;
                annLineHighlight.Y1 = 0;
                annLineHighlight.X2 = 0;
                annLineHighlight.Y2 = 0;
            }
        }

        /// <summary>
        /// Hides every highlight line except the one keyed by exceptItem.AnnotationId, so that only
        /// that item's annotation link stays visible.
        /// </summary>
        public void RemoveLineAnnotationHighlight(FlowLazyChannelVM exceptItem)
        {
            foreach (KeyValuePair<uint, System.Windows.Shapes.Line> k_v in _virtualLinesAnnotationHighlight)
            {
                if (k_v.Key != exceptItem.AnnotationId)
                {
                    System.Windows.Shapes.Line annLineHighlight = k_v.Value;

                    annLineHighlight.X1 = 0;
                    annLineHighlight.Y1 = 0;
                    annLineHighlight.X2 = 0;
                    annLineHighlight.Y2 = 0;
                }
            }
        }

        /// <summary>
        /// Hides the highlight lines of annotations that are leaving the filtered view, keyed by
        /// each annotation's Id. Every element must be a FlowLazyAnnotationVM, or the cast throws
        /// InvalidCastException. Ids that have no line are ignored.
        /// </summary>
        public void RemoveLineAnnotationHighlightInFilter(IEnumerable<IFlowItemVM> toBeRemovedDetail)
        {
            System.Windows.Shapes.Line annLineHighlight = null;
            foreach (var itemRemoved in toBeRemovedDetail)
            {
                if (_virtualLinesAnnotationHighlight.TryGetValue(((FlowLazyAnnotationVM)itemRemoved).Id, out annLineHighlight))
                {
                    annLineHighlight.X1 = 0;
                    annLineHighlight.Y1 = 0;
                    annLineHighlight.X2 = 0;
                    annLineHighlight.Y2 = 0;
                }
            }
        }

        /// <summary>
        /// Builds highlight lines for annotations that enter the filtered view, but only for those
        /// that are selected or highlighted. Every element must be a FlowLazyAnnotationVM, or the
        /// cast throws.
        /// </summary>
        public void CreateLineAnnotationHighlightInFilter(IEnumerable<IFlowItemVM> toBeAddedDetail)
        {
            foreach (var annVM in toBeAddedDetail)
            {
                FlowLazyAnnotationVM anno = (FlowLazyAnnotationVM)annVM;
                if (anno.IsSelected || anno.IsHighlighted)
                {
                    CreateLineAnnotationHighlight(anno, null);
                }
            }
        }

        /// <summary>
        /// Shifts one end of an existing highlight line by the drag vector, so that the line
        /// follows a dragged item without a full recompute. A dragged detail moves the detail end
        /// (X2,Y2). A dragged owner moves the owner end (X1,Y1), but only when its AnnotationId is
        /// in AnnotationDetails. For example, a drag of (10,-5) on a detail line ending at (200,80)
        /// moves that end to (210,75).
        /// </summary>
        private void MoveVirtualLineAnnotationHighlight(FlowLazyChannelVM item, Vector rectangleDragVector)
        {
            System.Windows.Shapes.Line annLineHighlight = null;
            if (_virtualLinesAnnotationHighlight.TryGetValue(item.AnnotationId, out annLineHighlight))
            {
                // A positive sum of these endpoint values marks a line that is currently drawn.
                // Hidden lines have all endpoints at 0 and are left alone.
                if (annLineHighlight.X1 + annLineHighlight.Y2 + annLineHighlight.X2 + annLineHighlight.Y2 > 0)
                {
                    if (item.FlowType == FlowTypes.AnnotationObject)
                    {
                        annLineHighlight.X2 += rectangleDragVector.X;
                        annLineHighlight.Y2 += rectangleDragVector.Y;
                    }
                    else if (_resourceAnnotation.AnnotationDetails.ContainsKey(item.AnnotationId))
                    {
                        annLineHighlight.X1 += rectangleDragVector.X;
                        annLineHighlight.Y1 += rectangleDragVector.Y;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the highlight lines of every selected channel, group, gating group and
        /// annotation detail, in that order. Each pass only touches lines that are currently drawn.
        /// </summary>
        private void UpdateVirtualLineAnnotationHighlight()
        {
            UpdateVirtualLineAnnotationHighlight(this.SelectedChannels.Values);
            UpdateVirtualLineAnnotationHighlight(this.SelectedGroups.Values);
            UpdateVirtualLineAnnotationHighlight(this.SelectedGatingGroups.Values);
            UpdateVirtualLineAnnotationHighlight(this.SelectedAnnotationDetails.Values);
        }

        /// <summary>
        /// For each source item whose AnnotationId has a drawn highlight line, redraws the line
        /// through UpdateLineAnnotationHighlight. Items with no line, or whose line is hidden at
        /// zero, are skipped.
        /// </summary>
        private void UpdateVirtualLineAnnotationHighlight(IEnumerable<FlowLazyChannelVM> sourceChannels)
        {
            System.Windows.Shapes.Line annLineHighlight = null;
            foreach (FlowLazyChannelVM channelVM in sourceChannels)
            {
                if (_virtualLinesAnnotationHighlight.TryGetValue(channelVM.AnnotationId, out  annLineHighlight))
                {
                    if (annLineHighlight.X1 + annLineHighlight.Y2 + annLineHighlight.X2 + annLineHighlight.Y2 > 0)
                    {
                        UpdateLineAnnotationHighlight(channelVM);
                    }
                }
            }
        }

        /// <summary>
        /// The same check-and-redraw as the channel overload, applied to groups keyed by their
        /// AnnotationId.
        /// </summary>
        private void UpdateVirtualLineAnnotationHighlights(IEnumerable<FlowLazyGroupVM> sourceGroups)
        {
            System.Windows.Shapes.Line annLineHighlight = null;
            foreach (FlowLazyGroupVM channelVM in sourceGroups)
            {
                if (_virtualLinesAnnotationHighlight.TryGetValue(channelVM.AnnotationId, out  annLineHighlight))
                {
                    if (annLineHighlight.X1 + annLineHighlight.Y2 + annLineHighlight.X2 + annLineHighlight.Y2 > 0)
                    {
                        UpdateLineAnnotationHighlight(channelVM);
                    }
                }
            }
        }

        /// <summary>
        /// The same check-and-redraw, applied to annotations keyed by their own Id rather than an
        /// AnnotationId.
        /// </summary>
        private void UpdateVirtualLineAnnotationHighlights(IEnumerable<FlowLazyAnnotationVM> sourceAnnotations)
        {
            System.Windows.Shapes.Line annLineHighlight = null;
            foreach (FlowLazyAnnotationVM annoVM in sourceAnnotations)
            {
                if (_virtualLinesAnnotationHighlight.TryGetValue(annoVM.Id, out  annLineHighlight))
                {
                    if (annLineHighlight.X1 + annLineHighlight.Y2 + annLineHighlight.X2 + annLineHighlight.Y2 > 0)
                    {
                        UpdateLineAnnotationHighlight(annoVM);
                    }
                }
            }
        }
        #endregion

        #region Managing Virtual Boundary
        /// <summary>
        /// Unions the boundaries of every visible channel, group, gating group, annotation icon and
        /// annotation detail. Selected items are shifted by the drag vector. Each axis is then
        /// checked: if the union starts past 20 and is at least 40 narrower than the parent extent,
        /// that axis of the result is the extent minus the union size minus 40. Otherwise that axis
        /// stays 0. For example, a union at X=30 with Width=500 and ExtentWidth=1000 gives X = 1000
        /// - 500 - 40 = 460.
        /// </summary>
        internal Vector GetVirtualBoundary(Vector rectangleDragVector)
        {
            Vector returnValue = new Vector();
            // Starting from Rect.Empty means the first Union takes the other rectangle as it is.
            // If nothing is unioned, the rectangle stays empty; its X and Y are then positive
            // infinity and its sizes negative infinity, so neither test passes.
            Rect virtualBoundary = Rect.Empty;

            virtualBoundary.Union(GetChannelVirtualBoundary(this._resourceChannel.Inputs.Values, this._resourceChannel.ShowingChannel, rectangleDragVector));
            virtualBoundary.Union(GetChannelVirtualBoundary(this._resourceChannel.Outputs.Values, this._resourceChannel.ShowingChannel, rectangleDragVector));
            virtualBoundary.Union(GetChannelVirtualBoundary(this._resourceChannel.INOUT.Values, this._resourceChannel.ShowingChannel, rectangleDragVector));
            virtualBoundary.Union(GetChannelVirtualBoundary(this._resourceChannel.InputGroups.Values, this._resourceChannel.ShowingGroup, rectangleDragVector));
            virtualBoundary.Union(GetChannelVirtualBoundary(this._resourceChannel.InOutGroups.Values, this._resourceChannel.ShowingGroup, rectangleDragVector));
            virtualBoundary.Union(GetChannelVirtualBoundary(this._resourceChannel.OutputGroups.Values, this._resourceChannel.ShowingGroup, rectangleDragVector));
            virtualBoundary.Union(GetChannelVirtualBoundary(this._resourceChannel.GatingGroups.Values, this._resourceChannel.ShowingGatingGroup, rectangleDragVector));

            virtualBoundary.Union(GetAnnotationVirtualBoundary(this._resourceAnnotation.AnnotationIcons.Values, this._resourceChannel.ShowingChannel, this._resourceChannel.ShowingGroup, this._resourceChannel.ShowingGatingGroup, rectangleDragVector));
            virtualBoundary.Union(GetAnnotationVirtualBoundary(this._resourceAnnotation.AnnotationDetails.Values, this._resourceChannel.ShowingChannel, this._resourceChannel.ShowingGroup, this._resourceChannel.ShowingGatingGroup, rectangleDragVector));

            if (virtualBoundary.X > 20 && virtualBoundary.Width + 40 < this.Parent.ExtentWidth)
            {
                returnValue.X = this.Parent.ExtentWidth - virtualBoundary.Width - 40;
            }
            if (virtualBoundary.Y > 20 && virtualBoundary.Height + 40 < this.Parent.ExtentHeight)
            {
                returnValue.Y = this.Parent.ExtentHeight - virtualBoundary.Height - 40;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the rectangle covered by the given annotations. Selected ones are placed at
        /// their position plus the drag vector, and unselected ones at their current Bounds. A
        /// selected annotation detail adds to the rectangle only when its owner is an annotation
        /// icon, a gating group, a channel (Input, InOut or Output) or a channel group (InputGroup,
        /// InOutGroup or OutputGroup).
        /// </summary>
        internal Rect GetAnnotationVirtualBoundary(IEnumerable<FlowLazyAnnotationVM> sourceAnnotations, SimpleListThreadSafe<uint> showingChannels, SimpleListThreadSafe<uint> showingGroups, SimpleListThreadSafe<uint> showingGatingGroups, Vector rectangleDragVector)
        {
            Rect returnValue = Rect.Empty;
            foreach (FlowLazyAnnotationVM anno in sourceAnnotations)
            {
                if (anno.IsSelected)
                {
                    if (anno.FlowType == FlowTypes.AnnotationCanvas)
                    {
                        returnValue.Union(GetVirtualBoundary(anno, rectangleDragVector));
                    }
                    else if (anno.FlowType == FlowTypes.AnnotationObject)
                    {
                        if (anno.OwnerFlowType == FlowTypes.AnnotationCanvas)
                        {
                            returnValue.Union(GetVirtualBoundary(anno, rectangleDragVector));
                        }
                        else if (anno.OwnerFlowType == FlowTypes.GatingGroup)
                        {
                            returnValue.Union(GetVirtualBoundary(anno, rectangleDragVector));
                        }
                        else if (anno.OwnerFlowType == FlowTypes.Input || anno.OwnerFlowType == FlowTypes.InOut || anno.OwnerFlowType == FlowTypes.Output)
                        {
                            returnValue.Union(GetVirtualBoundary(anno, rectangleDragVector));
                        }
                        else if (anno.OwnerFlowType == FlowTypes.InputGroup || anno.OwnerFlowType == FlowTypes.InOutGroup || anno.OwnerFlowType == FlowTypes.OutputGroup)
                        {
                            returnValue.Union(GetVirtualBoundary(anno, rectangleDragVector));
                        }
                    }
                }
                else
                {
                    returnValue.Union(anno.Bounds);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Builds the rectangle an item would have after the drag. The position comes from item.X
        /// and item.Y plus the vector; the size comes from Bounds. For example, an item at (100,40)
        /// sized 80x30, dragged by (15,0), gives (115,40,80,30).
        /// </summary>
        private Rect GetVirtualBoundary(IFlowItemVM item, Vector rectangleDragVector)
        {
            Rect returnValue = new Rect();
            returnValue.X = item.X + rectangleDragVector.X;
            returnValue.Y = item.Y + rectangleDragVector.Y;
            returnValue.Width = item.Bounds.Width;
            returnValue.Height = item.Bounds.Height;
            return returnValue;
        }

        /// <summary>
        /// Returns the rectangle covered by the source channels or groups whose Id is in
        /// showingList. Hidden ones are skipped. Selected ones are shifted by the drag vector, and
        /// unselected ones use their current Bounds.
        /// </summary>
        internal Rect GetChannelVirtualBoundary(IEnumerable<FlowLazyChannelVM> sourceChannels, SimpleListThreadSafe<uint> showingList, Vector rectangleDragVector)
        {
            Rect returnValue = Rect.Empty;
            foreach (FlowLazyChannelVM channel in sourceChannels)
            {
                if (showingList.Contains(channel.Id))
                {
                    if (channel.IsSelected)
                    {
                        Rect virtualBoundary = new Rect() { X = channel.X + rectangleDragVector.X, Y = channel.Y + rectangleDragVector.Y, Width = channel.Bounds.Width, Height = channel.Bounds.Height };
                        returnValue.Union(virtualBoundary);
                    }
                    else
                    {
                        returnValue.Union(channel.Bounds);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns true as soon as any selected channel, annotation icon, annotation detail, gating
        /// group or group has X at or below 25. Selected routes are not checked.
        /// </summary>
        internal bool IsLeftMostObjectSelected()
        {
            foreach (var item in this._selectedChannels.Values)
            {
                if (item.X <= 25)
                {
                    return true;
                }
            }

            foreach (var item in this._selectedAnnotationIcons.Values)
            {
                if (item.X <= 25)
                {
                    return true;
                }
            }

            foreach (var item in this._selectedAnnotationDetails.Values)
            {
                if (item.X <= 25)
                {
                    return true;
                }
            }

            foreach (var item in this._selectedGatingGroups.Values)
            {
                if (item.X <= 25)
                {
                    return true;
                }
            }

            foreach (var item in this._selectedGroups.Values)
            {
                if (item.X <= 25)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true as soon as any selected channel, annotation icon, annotation detail, gating
        /// group or group has Y at or below 20. The threshold is 20 here and 25 for the left edge.
        /// </summary>
        internal bool IsTopMostObjectSelected()
        {
            foreach (var item in this._selectedChannels.Values)
            {
                if (item.Y <= 20)
                {
                    return true;
                }
            }

            foreach (var item in this._selectedAnnotationIcons.Values)
            {
                if (item.Y <= 20)
                {
                    return true;
                }
            }

            foreach (var item in this._selectedAnnotationDetails.Values)
            {
                if (item.Y <= 20)
                {
                    return true;
                }
            }

            foreach (var item in this._selectedGatingGroups.Values)
            {
                if (item.Y <= 20)
                {
                    return true;
                }
            }

            foreach (var item in this._selectedGroups.Values)
            {
                if (item.Y <= 20)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Select object
        /// <summary>
        /// Marks the channel selected and stores it under its Id. A channel whose Id is already in
        /// `_selectedChannels` must not be passed, because a dictionary Add with a duplicate key
        /// throws. SelectMemberOfGroup checks ContainsKey first for this reason.
        /// </summary>
        internal void SelectChannel(FlowLazyChannelVM channel)
        {
            channel.IsSelected = true;
            this._selectedChannels.Add(channel.Id, channel);
        }

        /// <summary>
        /// Since selected a channel, select all Tags (that related to channels after it) and their Refference Tags
        /// </summary>
        /// <param name="channel"></param>
        internal void SelectCurrentTagsAndTheirReferencesWhenSelectingParentChannel(FlowLazyChannelVM channel)
        {
            // Each of the six reference objects (input, default output and custom outputs 1 to 4)
            // is checked on its own. Only connectors whose tag is shown get the adapter for that
            // connector type to update its reference routes.
            if (channel.InputReferenceObject.IsShowedTag)
            {
                TagManager.Instance.GetAdapter(ConnectorType.InputVerticalConnector).UpdateRefRouteWhenSelecting(channel);
            }
            if (channel.OutputDefaultReferenceObject.IsShowedTag)
            {
                TagManager.Instance.GetAdapter(ConnectorType.OutputDefaultVerticalConnector).UpdateRefRouteWhenSelecting(channel);
            }
            if (channel.OutputCustom1ReferenceObject.IsShowedTag)
            {
                TagManager.Instance.GetAdapter(ConnectorType.OutputCustomVerticalConnector1).UpdateRefRouteWhenSelecting(channel);
            }
            if (channel.OutputCustom2ReferenceObject.IsShowedTag)
            {
                TagManager.Instance.GetAdapter(ConnectorType.OutputCustomVerticalConnector2).UpdateRefRouteWhenSelecting(channel);
            }
            if (channel.OutputCustom3ReferenceObject.IsShowedTag)
            {
                TagManager.Instance.GetAdapter(ConnectorType.OutputCustomVerticalConnector3).UpdateRefRouteWhenSelecting(channel);
            }
            if (channel.OutputCustom4ReferenceObject.IsShowedTag)
            {
                TagManager.Instance.GetAdapter(ConnectorType.OutputCustomVerticalConnector4).UpdateRefRouteWhenSelecting(channel);
            }
        }

        /// <summary>
        /// Since selected a Tag, select that Tag and relative references
        /// </summary>
        /// <param name="channel"></param>
        internal void SelectCurrentTagAndReferenceTags(FlowLazyChannelVM channel, FlowTagVM flowTagData)
        {
            // The hovered tag is recorded before the adapter call. Only the adapter for that tag's
            // ConnectorType runs, unlike the parent-channel version, which runs every connector
            // with a shown tag.
            this._currentTagHover = flowTagData;
            TagManager.Instance.GetAdapter(flowTagData.ConnectorType).UpdateRefRouteWhenSelecting(channel);
        }

        /// <summary>
        /// Marks an annotation icon selected and stores it by Id. A duplicate Id throws on Add, as
        /// with channels.
        /// </summary>
        internal void SelectAnnotationIcon(FlowLazyAnnotationVM anno)
        {
            anno.IsSelected = true;
            this._selectedAnnotationIcons.Add(anno.Id, anno);
        }

        /// <summary>
        /// Marks an annotation detail selected and stores it by Id, in a collection kept apart from
        /// icons. A duplicate Id throws on Add.
        /// </summary>
        internal void SelectAnnotationDetail(FlowLazyAnnotationVM anno)
        {
            anno.IsSelected = true;
            this._selectedAnnotationDetails.Add(anno.Id, anno);
        }

        /// <summary>
        /// Wraps the single route in a list so that the type dispatch in SelectRouteItems is
        /// shared.
        /// </summary>
        internal void SelectRouteItem(FlowAbstractRouteVM route)
        {
            SelectRouteItems(new List<FlowAbstractRouteVM>() { route });
        }

        /// <summary>
        /// Marks each route selected and files it into the selection collection that matches its
        /// FlowType: internal channel route, group-to-group, group-to-channel or reference route.
        /// Any other FlowType is treated as a group member route. Each cast needs the matching
        /// concrete type, or it throws.
        /// </summary>
        internal void SelectRouteItems(List<FlowAbstractRouteVM> routes)
        {
            foreach (var item in routes)
            {
                item.IsSelected = true;
                if (item.FlowType == FlowTypes.InternalRouteChannel)
                {
                    _selectedRoutes.Add((FlowRouteVM)item);
                }
                else if (item.FlowType == FlowTypes.ExternelRouteGroupGroup)
                {
                    this._selectedRouteGroupGroups.Add((FlowRouteGroupGroupExVM)item);
                }
                else if (item.FlowType == FlowTypes.ExternalRouteGroupChannel)
                {
                    this._selectedRouteGroupChannels.Add((FlowRouteGroupChannelExVM)item);
                }
                else if (item.FlowType == FlowTypes.ReferentRoute)
                {
                    this._selectedRouteRefs.Add((FlowReferentRouteVM)item);
                }
                else
                {
                    // This branch uses `as` instead of a direct cast, so a route of another type
                    // yields null here instead of an exception.
                    var routeGroupMember = item as FlowRouteGroupMemberVM;
                    this._selectedRouteGroupMembers.Add(routeGroupMember);
                }
            }
        }
        /// <summary>
        /// Direct path for a normal internal route, without the FlowType dispatch.
        /// </summary>
        internal void SelectRouteNormal(FlowRouteVM route)
        {
            route.IsSelected = true;
            this._selectedRoutes.Add(route);
        }

        internal void SelectRouteGroupMember(FlowRouteGroupMemberVM route)
        {
            route.IsSelected = true;
            this._selectedRouteGroupMembers.Add(route);
        }

        internal void SelectRouteGroupGroup(FlowRouteGroupGroupExVM route)
        {
            route.IsSelected = true;
            this._selectedRouteGroupGroups.Add(route);
        }

        internal void SelectRouteGroupChannel(FlowRouteGroupChannelExVM route)
        {
            route.IsSelected = true;
            this._selectedRouteGroupChannels.Add(route);
        }

        /// <summary>
        /// Marks the group selected. Gating groups are stored apart from other groups, keyed by Id,
        /// and a duplicate Id throws on Add. With withMember set, the group's member routes and
        /// channels are selected too.
        /// </summary>
        internal void SelectGroup(FlowLazyGroupVM group, bool withMember)
        {
            group.IsSelected = true;
            if (group.FlowType == FlowTypes.GatingGroup)
            {
                this._selectedGatingGroups.Add(group.Id, group);
            }
            else
            {
                this._selectedGroups.Add(group.Id, group);
            }
            if (withMember)
            {
                SelectMemberOfGroup(group);
            }
        }

        /// <summary>
        /// Selects each member route and its member channel that are on the GUI and not yet
        /// selected. The Contains and ContainsKey checks keep repeated calls, or channels shared by
        /// groups, from being added twice. Each newly selected channel also pulls in its tag
        /// reference routes.
        /// </summary>
        private void SelectMemberOfGroup(FlowLazyGroupVM group)
        {
            foreach (FlowRouteGroupMemberVM item in group.RouteMembers.Values)
            {
                if (item.IsOnGUI && !this._selectedRouteGroupMembers.Contains(item))
                {
                    item.IsSelected = true;
                    this._selectedRouteGroupMembers.Add(item);
                }
                if (item.MemberChannel.IsOnGUI && !this._selectedChannels.ContainsKey(item.MemberChannel.Id))
                {
                    item.MemberChannel.IsSelected = true;
                    this._selectedChannels.Add(item.MemberChannel.Id, item.MemberChannel);
                    SelectCurrentTagsAndTheirReferencesWhenSelectingParentChannel(item.MemberChannel);
                }
            }
        }

        /// <summary>
        /// Unselects the member routes of the group and their member channels.
        /// </summary>
        /// <param name="group"></param>
        private void UnSelectMemberOfGroup(FlowLazyGroupVM group)
        {
            // Removes every member route and member channel without checking IsOnGUI, so items
            // hidden from the GUI are cleared too.
            foreach (FlowRouteGroupMemberVM item in group.RouteMembers.Values)
            {
                item.IsSelected = false;
                this._selectedRouteGroupMembers.Remove(item);

                item.MemberChannel.IsSelected = false;
                this._selectedChannels.Remove(item.MemberChannel.Id);
            }
        }

        /// <summary>
        /// Sends an item to the matching Select method by its runtime type. Groups are tested
        /// before channels, so a group never reaches SelectChannel. Groups are selected without
        /// their members. Annotations whose FlowType is neither AnnotationCanvas nor
        /// AnnotationObject, and items of any other type, are ignored.
        /// </summary>
        internal void SelectItem(IFlowItemVM item)
        {
            if (item is FlowLazyGroupVM)
            {
                SelectGroup((FlowLazyGroupVM)item, false);
            }
            else if (item is FlowLazyAnnotationVM)
            {
                if (item.FlowType == FlowTypes.AnnotationCanvas)
                {
                    SelectAnnotationIcon((FlowLazyAnnotationVM)item);
                }
                else if (item.FlowType == FlowTypes.AnnotationObject)
                {

                    SelectAnnotationDetail((FlowLazyAnnotationVM)item);
                }
            }
            else if (item is FlowLazyChannelVM)
            {
                SelectChannel((FlowLazyChannelVM)item);
            }
            else if (item is FlowRouteVM)
            {
                SelectRouteNormal((FlowRouteVM)item);
            }
            else if (item is FlowRouteGroupMemberVM)
            {
                SelectRouteGroupMember((FlowRouteGroupMemberVM)item);
            }
            else if (item is FlowRouteGroupGroupExVM)
            {
                SelectRouteGroupGroup((FlowRouteGroupGroupExVM)item);
            }
            else if (item is FlowRouteGroupChannelExVM)
            {
                SelectRouteGroupChannel((FlowRouteGroupChannelExVM)item);
            }
        }

        /// <summary>
        /// Replaces the selection with the channels, groups, annotations and routes that the canvas
        /// reports inside selectArea. It then restacks the canvas: selected channels, groups,
        /// gating groups and annotation details are brought to the front, and unselected channels
        /// in the visible viewport are sent to the back.
        /// </summary>
        internal void ApplySelectionArea(Rect selectArea, CustomCanvas mainCanvas)
        {
            // The matches are gathered from the canvas before UnSelectAllItems runs, so the hit
            // tests see the canvas as it was before the selection changed.
            IEnumerable<IFlowItemVM> matchedChannelGroupInChecking = mainCanvas.GetChannelGroupContainInBound(selectArea);
            IEnumerable<IFlowItemVM> matchedRouteInChecking = mainCanvas.GetRouteContainInBound(selectArea);
            IEnumerable<IFlowItemVM> matchedDetailsInChecking = mainCanvas.GetAnnotationContainInBound(selectArea);
            IFlowItemVM singleChannel = null;

            Rect bounds = Rect.Empty;

            if (matchedChannelGroupInChecking != null)
            {
                singleChannel = matchedChannelGroupInChecking.ElementAtOrDefault(0);
            }

            if (singleChannel == null && matchedRouteInChecking != null)
            {
                singleChannel = matchedRouteInChecking.ElementAtOrDefault(0);
            }

            UnSelectAllItems();

            // Groups found here are selected without their members. Every other item is taken as a
            // channel and also pulls in its tag reference routes.
            foreach (IFlowItemVM item in matchedChannelGroupInChecking)
            {
                if (item is FlowLazyGroupVM)
                {
                    SelectGroup((FlowLazyGroupVM)item, false);
                    bounds.Union(item.Bounds);
                }
                else
                {
                    SelectChannel((FlowLazyChannelVM)item);
                    SelectCurrentTagsAndTheirReferencesWhenSelectingParentChannel((FlowLazyChannelVM)item);
                    bounds.Union(item.Bounds);
                }
            }

            foreach (IFlowItemVM item in matchedDetailsInChecking)
            {
                if (item.FlowType == FlowTypes.AnnotationCanvas)
                {
                    SelectAnnotationIcon((FlowLazyAnnotationVM)item);
                    bounds.Union(item.Bounds);
                }
                else if (item.FlowType == FlowTypes.AnnotationObject)
                {
                    SelectAnnotationDetail((FlowLazyAnnotationVM)item);
                    bounds.Union(item.Bounds);
                }
            }

            // Routes are dispatched by FlowType. Any type outside the four named ones is cast to a
            // group member route, and the cast throws if it is not one.
            foreach (IFlowItemVM item in matchedRouteInChecking)
            {
                if (item.FlowType == FlowTypes.InternalRouteChannel)
                {
                    SelectRouteItem((FlowRouteVM)item);
                }
                else if (item.FlowType == FlowTypes.ExternelRouteGroupGroup)
                {
                    SelectRouteItem((FlowRouteGroupGroupExVM)item);
                }
                else if (item.FlowType == FlowTypes.ExternalRouteGroupChannel)
                {
                    SelectRouteItem((FlowRouteGroupChannelExVM)item);
                }
                else if (item.FlowType == FlowTypes.ReferentRoute)
                {
                    SelectRouteItem((FlowReferentRouteVM)item);
                }
                else
                {
                    SelectRouteGroupMember((FlowRouteGroupMemberVM)item);
                }
            }

            // These lists are filled after the new selection is applied, so IsSelected already
            // reflects the area. Only channels in the visible viewport are collected for sending
            // to the back.
            List<FlowLazyChannelVM> lstNeedToSendToBack = new List<FlowLazyChannelVM>();
            List<FlowLazyAnnotationVM> lstNeedToSendToBack1 = new List<FlowLazyAnnotationVM>();
            {
                foreach (IFlowItemVM item in mainCanvas.GetChannelGroupInVisibleViewPort())
                {
                    FlowLazyChannelVM lcv = item as FlowLazyChannelVM;
                    if (lcv != null && lcv.IsSelected == false)
                    {
                        lstNeedToSendToBack.Add(lcv);
                    }
                }

                foreach (IFlowItemVM item in mainCanvas.GetAnnotationInVisibleViewPort())
                {
                    FlowLazyAnnotationVM lcv1 = item as FlowLazyAnnotationVM;
                    if (lcv1 != null && lcv1.IsSelected == false)
                    {
                        lstNeedToSendToBack1.Add(lcv1);
                    }
                }
            }
            // Bringing the selected items forward comes before sending the others back. Annotation
            // icons are not among the items brought forward.
            foreach (FlowLazyChannelVM lcv in this._selectedChannels.Values)
            {
                lcv.BringToFront();
            }

            foreach (FlowLazyGroupVM group in this._selectedGroups.Values)
            {
                group.BringToFront();
            }
            foreach (FlowLazyGroupVM group in this._selectedGatingGroups.Values)
            {
                group.BringToFront();
            }
            foreach (FlowLazyAnnotationVM anno in this._selectedAnnotationDetails.Values)
            {
                anno.BringToFront();
            }
            foreach (FlowLazyChannelVM lcv in lstNeedToSendToBack)
            {
                lcv.SendToBack();
            }
        }

        /// <summary>
        /// Clears each kind of selected route: normal, group member, group-to-group,
        /// group-to-channel and reference. A kind is passed to its UnSelect method only when its
        /// collection is not empty.
        /// </summary>
        private void UnselectAllRoutes()
        {
            if (this._selectedRoutes.Count > 0)
            {
                UnSelectRoutesNormal(this.SelectedRoutes);
            }

            // Unselect memeber route
            if (this._selectedRouteGroupMembers.Count > 0)
            {
                UnSelectRoutesGroupMember(this.SelectedRouteGroupMembers);
            }

            if (this._selectedRouteGroupGroups.Count > 0)
            {
                UnSelectRouteGroupGroups(this.SelectedRouteGroupGroups);
            }

            if (this._selectedRouteGroupChannels.Count > 0)
            {
                UnSelectRouteGroupChannels(this.SelectedRouteGroupChannels);
            }

            if (this._selectedRouteRefs.Count > 0)
            {
                UnSelectRouteRefs(this.SelectedReferenceRoutes);
            }
        }
        #endregion
    }
}
