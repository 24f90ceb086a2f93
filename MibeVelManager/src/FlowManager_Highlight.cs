/*
 * Drives hover highlighting and dimming on the flow canvas. The mouse-enter overloads record what
 * is under the cursor (a tag, a channel or group, or a set of related routes) in shared fields and
 * start `_highlightTimer`. The highlight pass then highlights the hovered tag's reference route,
 * or a channel's tags and routes, or the hovered routes, and dims everything not highlighted to
 * `_parent.OpacityLevel`. The mouse-leave methods undo this in a fixed order: remove the
 * annotation line, clear hover highlights, reset tag opacity, then stop the timer.
 * `_isTimerRunning`, `_counter`, `_currentTagHover`, `_mouseHoverItem`, `_mouseHoverItems` and
 * `_highlightedItems` are the state these methods share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using MibeVel.ChannelView;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using MibeVel.Manager.Tag;
using MibeVel.PropertyUC.ViewModel;

namespace MibeVel.Manager
{
	public partial class FlowManager{
		#region public methods
        
        /// <summary>
        /// Execute highlight timer.
        /// </summary>
        /// <param name="isMouseOnChannel"> To check if mouse hover on Channel</param>
        public void ExecuteHighlightTimer(bool isMouseOnChannel)
        {
            // Only a hover runs the highlight pass; otherwise only the running flag is cleared and
            // `_highlightTimer` itself keeps its state.
            if (isMouseOnChannel)
            {
                ExecuteHighlightTimer();
            }
            else
            {
                ResetTimer();
            }
        }

        /// <summary>
        /// Clearing the flag lets the next tag mouse-enter restart the timer and reset `_counter`.
        /// </summary>
        private void ResetTimer()
        {
            _isTimerRunning = false;
        }
        private void ExecuteHighlightTimer()
        {
            // No highlighting is applied while routing is in progress. The flag is cleared so that
            // the next mouse-enter starts the timer again.
            if (_parent.IsRunningRouting)
            {
                _isTimerRunning = false;
                return;
            }
            else if (_currentTagHover != null)
            {
                    
                // A hovered tag takes precedence over a hovered channel or route. The adapter for
                // the tag's connector type updates its reference route, and everything else is
                // dimmed. The early return skips the trailing dim call so it does not run twice.
                TagManager.Instance.GetAdapter(_currentTagHover.ConnectorType).UpdateRefRouteWhenHighlighted(_currentTagHover);
                ChangeOpacityObjectsNotHighlighted(false);
                return;
            }
            else if (_mouseHoverItem is FlowLazyChannelVM)
            {
                FlowLazyChannelVM item = (_mouseHoverItem as FlowLazyChannelVM);
                // If both the global level and the channel's own opacity are below
                // OPACITY_CONDITION, the channel is itself dimmed. Hovering it then neither
                // highlights anything nor re-dims the rest.
                if (_parent.OpacityLevel < OPACITY_CONDITION && item.OpacityLevel < OPACITY_CONDITION) return;
                HighlightMouseHoverFromChannel(item);
            }
            else if (_mouseHoverItem is FlowAbstractRouteVM)
            {
                // The loop runs over a copy, so changes to `_mouseHoverItems` made while
                // highlighting do not disturb the enumeration. Only the route entries of the copy
                // are highlighted.
                List<IFlowHighlightable> tempMouseHoverItems = new List<IFlowHighlightable>();
                tempMouseHoverItems.AddRange(_mouseHoverItems);
                foreach (var wait in tempMouseHoverItems)
                {
                    if (wait is FlowAbstractRouteVM)
                    {
                        HighlightMouseHoverFromRoute(wait as FlowAbstractRouteVM);
                    }
                }
            }
            // After a channel or route highlight, every object not highlighted is dimmed to
            // `_parent.OpacityLevel`.
            ChangeOpacityObjectsNotHighlighted(false);
        }

        /// <summary>
        /// The tag overload starts the timer only when it is not already running, so repeated
        /// enters while it runs do not reset `_counter`.
        /// </summary>
        public void IFlow_MouseEnter(FlowTagVM flowTag)
        {
            _currentTagHover = flowTag;
            if (!_isTimerRunning)
            {
                _isTimerRunning = true;
                _counter = 0;
                _highlightTimer.Start();
            }
        }

        /// <summary>
        /// precondition: if iflowItem is channel or group then, the virtualLineCanvas object must be pass."
        /// </summary>
        /// <param name="iflowItem">Channel or group item.</param>
        /// <param name="virtualLineCanvas">the virtualLineCanvas object must be passed if iflowItem is channel or group else null</param>
        public void IFlow_MouseEnter(IFlowItemVM iflowItem, Canvas virtualLineCanvas, List<IFlowItemVM> relatedNodes)
        {
            // Referent routes are ignored completely: they get no annotation line, no hover state
            // and no timer.
            if (iflowItem is FlowReferentRouteVM) return;
            // The dashed annotation line is drawn only when a canvas is passed and the item is a
            // lazy channel. Annotation view models also pass this check, since they are cast from
            // it further down.
            if (virtualLineCanvas != null && iflowItem is FlowLazyChannelVM)
            {
                HighlightMouseHoverFromAnnotation((FlowLazyChannelVM)iflowItem);
                CreateLineAnnotation(iflowItem, virtualLineCanvas);
            }
            // Annotation items get their line, but they are not stored as the hover item and do
            // not start the timer.
            if (iflowItem.FlowType == FlowTypes.AnnotationCanvas || iflowItem.FlowType == FlowTypes.AnnotationObject) return;
            _mouseHoverItem = iflowItem;
            // Each related node is added to `_mouseHoverItems` as a route. The highlight pass
            // later highlights the route entries. `relatedNodes` must not be null here.
            relatedNodes.ForEach(route =>
            {
                _mouseHoverItems.Add((route as FlowAbstractRouteVM));
            });

            // Unlike the tag overload, this one always resets `_counter` and sets the flag. It
            // starts the timer only if it is not already enabled.
            _counter = 0;
            _isTimerRunning = true;
            if (!_highlightTimer.IsEnabled)
            {
                _highlightTimer.Start();
            }
        }

        /// <summary>
        /// Draws or repositions one dashed green line per annotation id. The line runs from the
        /// owner's centre to a detail point on the annotation, chosen relative to that centre.
        /// </summary>
        private void CreateLineAnnotation(IFlowItemVM item, Canvas virtualLineCanvas)
        {
            Line line = null;
            Point start = new Point();
            Point end = new Point();
            FlowLazyChannelVM model = (FlowLazyChannelVM)item;
            // An AnnotationId of 0 means the item has no annotation, so nothing is drawn.
            if (model.AnnotationId != 0)
            {
                Line lineIcon = null;
                // If the highlight line for this annotation has a non-zero X1 or X2, the method
                // returns without drawing the hover line.
                if (_virtualLinesAnnotationHighlight.TryGetValue(model.AnnotationId, out lineIcon))
                {
                    if (lineIcon.X1 != 0 || lineIcon.X2 != 0)
                        return;
                }
                // Lines are cached per annotation id and reused. A new line is placed at the
                // canvas origin, so its X/Y endpoints are plain canvas coordinates.
                if (!_virtualLinesAnnotation.TryGetValue(model.AnnotationId, out line))
                {
                    line = new Line();
                    line.StrokeThickness = 2;
                    line.Stroke = Brushes.Green;
                    line.StrokeDashArray = new DoubleCollection() { 3, 1 };
                    virtualLineCanvas.Children.Add(line);
                    Canvas.SetLeft(line, 0);
                    Canvas.SetTop(line, 0);

                    _virtualLinesAnnotation.Add(model.AnnotationId, line);
                }
                // The start point depends on the flow type. An annotation object starts at its
                // owner, looked up in the annotation or channel resource by owner type. An
                // annotation canvas starts at itself. A channel with an annotation starts at the
                // channel. The end point always comes from GetSuitableDetailPoint.
                if (model.FlowType == FlowTypes.AnnotationObject)
                {
                    FlowLazyAnnotationVM annoObject = (FlowLazyAnnotationVM)item;
                    if (annoObject.OwnerFlowType == FlowTypes.AnnotationCanvas)
                    {
                        start = _resourceAnnotation.GetCenterPointOnGUI(annoObject.OwnerId, annoObject.OwnerFlowType);
                    }
                    else
                    {
                        start = _resourceChannel.GetCenterPointOnGUI(annoObject.OwnerId, annoObject.OwnerFlowType);
                    }
                    end = _resourceAnnotation.GetSuitableDetailPoint(start, _resourceAnnotation.GetCenterBottomPoint(model.AnnotationId, FlowTypes.AnnotationObject), model.AnnotationId);
                }
                else if (model.FlowType == FlowTypes.AnnotationCanvas)
                {
                    start = _resourceAnnotation.GetCenterPointOnGUI(model.AnnotationId, model.FlowType);
                    end = _resourceAnnotation.GetSuitableDetailPoint(start, _resourceAnnotation.GetCenterBottomPoint(model.AnnotationId, FlowTypes.AnnotationObject), model.AnnotationId);
                }
                else if (model.HasAnnotation == true)
                {
                    start = _resourceChannel.GetCenterPointOnGUI(model.Id, model.FlowType);
                    end = _resourceAnnotation.GetSuitableDetailPoint(start, _resourceAnnotation.GetCenterBottomPoint(model.AnnotationId, FlowTypes.AnnotationObject), model.AnnotationId);
                }
                // If no branch matched, start and end stay at (0,0), and the line collapses at the
                // canvas origin.
                line.X1 = start.X;
                line.Y1 = start.Y;
                line.X2 = end.X;
                line.Y2 = end.Y;
            }
        }

        /// <summary>
        /// Called by IFlowItem_MouseLeave to stop the timer on highlight selected routes.
        /// </summary>
        /// <param name="iflowItem">Iflow item that uses IFlowItem_MouseLeave event.</param>
        public void IFlow_MouseLeave(IFlowItemVM iflowItem)
        {
            // The annotation line and hover highlights are cleared first. Then the tag opacity is
            // chosen from the highlights that remain.
            RemoveLineAnnotation();

            UnHighlightAllMouseHoverItems();
            var tempHighLight = new List<IFlowHighlightable>(_highlightedItems);
            
            // Annotation entries are removed from the copy, so only non-annotation highlights
            // decide the tag opacity. For example, if only an annotation canvas is highlighted,
            // the count is 0 and tags return to opacity 1.
            foreach (var item in new List<IFlowHighlightable>(tempHighLight))
            {
                var flow = item as IFlowItemVM;
                if (flow != null)
                {
                    if (flow.FlowType == FlowTypes.AnnotationCanvas || flow.FlowType == FlowTypes.AnnotationObject)
                    {
                        tempHighLight.Remove(item);
                    }
                }
            }
            // While something else stays highlighted, tags stay dimmed at `_parent.OpacityLevel`;
            // otherwise they are restored to full opacity.
            if (tempHighLight.Count > 0)
            {
                TagManager.Instance.UnHighlightAlTagsWithoutTagsIsHighlightedByContextMenu(_parent.OpacityLevel);
            }
            else
            {
                TagManager.Instance.UnHighlightAlTagsWithoutTagsIsHighlightedByContextMenu(1);
            }
            _isTimerRunning = false;
            _counter = 0;
            _highlightTimer.Stop();
            // Only this variant clears the hovered tag; IFlow_MouseLeaveWithoutCurrentTag keeps
            // it.
            _currentTagHover = null;
        }
        /// <summary>
        /// this function is help for resetting the hightlighted item if it does not focus.
        /// </summary>
        /// <param name="iflowItem"></param>
        public void IFlow_MouseLeaveWithoutCurrentTag(IFlowItemVM iflowItem)
        {
            // This works like IFlow_MouseLeave, but it counts every highlighted item, including
            // annotations, to choose the tag opacity.
            RemoveLineAnnotation();

            UnHighlightAllMouseHoverItems();

            if (_highlightedItems.Count > 0)
            {
                TagManager.Instance.UnHighlightAlTagsWithoutTagsIsHighlightedByContextMenu(_parent.OpacityLevel);
            }
            else
            {
                TagManager.Instance.UnHighlightAlTagsWithoutTagsIsHighlightedByContextMenu(1);
            }
            _isTimerRunning = false;
            _counter = 0;
            _highlightTimer.Stop();
        }

        /// <summary>
        /// This acts only when the object being left is currently bright (at least
        /// OPACITY_CONDITION). If no non-annotation item is highlighted, everything is restored to
        /// full opacity; otherwise the objects that are not highlighted are dimmed again.
        /// </summary>
        public void MouseLeaveObjectChangeOpacity(IFlowItemVM iflowItem)
        {
            if (iflowItem is FlowLazyAnnotationVM) return;
            // A highlighted channel causes no change. A non-highlighted plain channel always
            // re-dims. A non-highlighted group re-dims only when it is not selected.
            if (iflowItem is FlowLazyChannelVM && (iflowItem as FlowLazyChannelVM).OpacityLevel >= OPACITY_CONDITION)
            {
                if (CountHighlightedObjects() < 1)
                {
                    ChangeOpacityObjectsNotHighlighted(true);
                }
                else if (!(iflowItem as FlowLazyChannelVM).IsHighlighted)
                {
                    if (!(iflowItem is FlowLazyGroupVM))
                    {
                        ChangeOpacityObjectsNotHighlighted(false);
                    }
                    else if (!(iflowItem as FlowLazyChannelVM).IsSelected)
                    {
                        ChangeOpacityObjectsNotHighlighted(false);
                    }

                }
            }
            // A route with a null Visual makes the lifted comparison false, so it changes nothing.
            if (iflowItem is FlowRouteVM && (iflowItem as FlowRouteVM).Visual?.Opacity >= OPACITY_CONDITION)
            {
                if (CountHighlightedObjects() < 1)
                {
                    ChangeOpacityObjectsNotHighlighted(true);
                }
                else if (!(iflowItem as FlowRouteVM).IsHighlighted)
                {
                    ChangeOpacityObjectsNotHighlighted(false);
                }
            }
            if (iflowItem is FlowRouteGroupChannelExVM && (iflowItem as FlowRouteGroupChannelExVM).Visual?.Opacity >= OPACITY_CONDITION)
            {
                if (CountHighlightedObjects() < 1)
                {
                    ChangeOpacityObjectsNotHighlighted(true);
                }
                else if (!(iflowItem as FlowRouteGroupChannelExVM).IsHighlighted)
                {
                    ChangeOpacityObjectsNotHighlighted(false);
                }
            }
            if (iflowItem is FlowRouteGroupGroupExVM && (iflowItem as FlowRouteGroupGroupExVM).Visual?.Opacity >= OPACITY_CONDITION)
            {
                if (CountHighlightedObjects() < 1)
                {
                    ChangeOpacityObjectsNotHighlighted(true);
                }
                else if (!(iflowItem as FlowRouteGroupGroupExVM).IsHighlighted)
                {
                    ChangeOpacityObjectsNotHighlighted(false);
                }
            }
        }

        /// <summary>
        /// Annotation view models are not counted, so an annotation-only highlight counts as zero.
        /// </summary>
        private int CountHighlightedObjects()
        {
            return _highlightedItems.Count(item => !(item is FlowLazyAnnotationVM));
        }

        public void HighlightMouseHoverFromAnnotation(FlowLazyChannelVM item)
        {
            _resourceAnnotation.HighlightMouseHoverFromAnnotation(item);
        }

        public void HighlightMouseHoverFromChannel(FlowLazyChannelVM item)
        {
            // For a group, the tags of each member channel (looked up by id) are highlighted, then
            // `_routeComposite` highlights the group's routes.
            if (item is FlowLazyGroupVM)
            {
                FlowLazyGroupVM group =  (item as FlowLazyGroupVM);
                foreach (var memberId in group.MemberIds)
                {
                    FlowLazyChannelVM child = _resourceChannel.GetFlowLazyChannel(memberId);
                    TagManager.Instance.HighlightedTagsOfCurrentChannel(child);
                }
                _routeComposite.HighlightMouseHoverFromGroup(group);
            }
            else
            {
                TagManager.Instance.HighlightedTagsOfCurrentChannel(item);
                _routeComposite.HighlightMouseHoverFromChannel(item);
            }
        }

        public void ChangeSelectedDimmingObjects(bool isDimming)
        {
        }
        /// <summary>
        /// This only acts while at least one item is highlighted.
        /// </summary>
        public void ChangeOpacityObjectsNotHighlightedWithCondition(bool isChangeBack)
        {
            if (_highlightedItems.Count > 0)
            {
                ChangeOpacityObjectsNotHighlighted(isChangeBack);
            }
        }

        /// <summary>
        /// Applies `_parent.IsBoldingHighlightedRoutes` to every highlighted channel-channel route
        /// and group-member route through its FlowLine visual. Other highlighted types are left
        /// unchanged.
        /// </summary>
        public void ChangeBodingHighlightedRoutes(bool isBolding)
        {
            foreach (var item in _highlightedItems)
            {
                if (item is FlowRouteVM)
                {
                    var route = (item as FlowRouteVM);
                    var flowLine = route.Visual as FlowLine;
                    route.HighlightSetting(flowLine, _parent.IsBoldingHighlightedRoutes);
                }
                else if (item is FlowRouteGroupMemberVM)
                {
                    var route = (item as FlowRouteGroupMemberVM);
                    var flowLine = route.Visual as FlowLine;
                    route.HighlightSetting(flowLine, _parent.IsBoldingHighlightedRoutes);
                }

            }
        }
        /// <summary>
        /// When isChangeBack is true, objects are restored to opacity 1; when false, they are
        /// dimmed to `_parent.OpacityLevel`. Channels are processed before routes. An exception is
        /// logged and swallowed, so a pass can stop partway.
        /// </summary>
        public void ChangeOpacityObjectsNotHighlighted(bool isChangeBack)
        {
            try
            {
                var opacityLevel = isChangeBack ? 1 : _parent.OpacityLevel;
                foreach (IFlowItemVM item in GetAllChannels())
                {
                    var channel = item as FlowLazyChannelVM;
                    if (!channel.IsHighlighted)
                    {
                        // A restore while highlights remain, with the global level below
                        // OPACITY_CONDITION, returns from the whole method at the first
                        // non-highlighted channel. The remaining channels and all routes are left
                        // unchanged.
                        if (_highlightedItems.Count > 0 && isChangeBack)
                        {
                            if (_parent.OpacityLevel < OPACITY_CONDITION)
                            {
                                return;
                            }
                        }
                        else if (isChangeBack && _highlightedItems.Count == 0)
                        {
                            // A restore with nothing highlighted also resets this channel's tags
                            // to full opacity.
                            TagManager.Instance.ChangeTagsOpacityOfCurrentChannel(channel, 1);
                        }

                        // Selected channels are dimmed only when IsDimSelectedObjectRoutes is set;
                        // unselected channels always are.
                        if (channel.IsSelected)
                        {
                            if (_parent.IsDimSelectedObjectRoutes)
                            {
                                ChangeOpacityChannelAndRelatedRoutes(channel, opacityLevel);
                            }
                        }
                        else
                        {
                            ChangeOpacityChannelAndRelatedRoutes(channel, opacityLevel);
                        }
                    }
                    else
                    {
                        // Highlighted channels are forced to full opacity, while their tags take
                        // opacityLevel: 1 on restore, the dim level otherwise.
                        channel.OpacityLevel = 1;
                        TagManager.Instance.ChangeTagsOpacityOfCurrentChannel(channel, opacityLevel);
                    }
                }

                // Highlighted routes are skipped, and selected routes are changed only when
                // dimming of selected objects is on. On restore, a muted, unselected route goes to
                // 0.3 rather than 1.
                foreach (IFlowItemVM item in _routeComposite.GetAllRouteChannelResource())
                {
                    var outputLine = item as FlowAbstractRouteVM;
                    if (outputLine == null || outputLine.IsHighlighted) continue;
                    if (!outputLine.IsSelected || _parent.IsDimSelectedObjectRoutes)
                    {
                        if (!isChangeBack)
                            outputLine.UpdateRouteOpacity(opacityLevel);
                        else
                            outputLine.UpdateRouteOpacity(outputLine.GetIsMute() && !outputLine.IsSelected ? 0.3 : opacityLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        internal void ChangeOpacityObjectReferenceTag(FlowLazyChannelVM channel, double opacityLevel)
        {
            // This only acts when the channel's input reference tag is shown. The opacity is
            // passed to the input vertical connector adapter.
            if (channel == null || (channel.InputReferenceObject?.IsShowedTag != true)) return;
            TagManager.Instance.GetAdapter(ConnectorType.InputVerticalConnector).ChangeRefRouteOpacity(channel, opacityLevel);
        }

        /// <summary>
        /// Changes the opacity of a channel and its related routes.
        /// </summary>
        private void ChangeOpacityChannelAndRelatedRoutes(FlowLazyChannelVM channel, double opacityLevel)
        {
            // The channel keeps its opacity while any of its tags is highlighted, but its routes
            // still change below.
            if (!TagManager.Instance.HasHighlightedTagInCurrentChannel(channel))
            {
                channel.OpacityLevel = opacityLevel;
            }

            // Muted channel-channel routes are left alone on both sides. All other route types are
            // updated whatever their mute state.
            foreach (var route in channel.LeftRouteCollection)
            {
                if (route is FlowRouteVM)
                {
                    if (!(route as FlowRouteVM).IsMute)
                    {
                        route?.UpdateRouteOpacity(opacityLevel);
                    }
                    
                }
                else
                {
                    route?.UpdateRouteOpacity(opacityLevel);
                }
            }
            foreach (var route in channel.RightRouteCollection)
            {
                if (route is FlowRouteVM)
                {
                    if (!(route as FlowRouteVM).IsMute)
                    {
                        route?.UpdateRouteOpacity(opacityLevel);
                    }
                }
                else
                {
                    route?.UpdateRouteOpacity(opacityLevel);
                }
            }
        }

        public void HighlightMouseHoverFromRoute(FlowAbstractRouteVM fRoute)
        {
            _routeComposite.HighlightMouseHoverFromRoute(fRoute);
        }

        public void UnHighlightAllMouseHoverItems()
        {
            // Items also present in `_highlightedItems` keep their highlight. The hover list is
            // emptied in every case.
            foreach (var item in _mouseHoverItems)
            {
                if (!_highlightedItems.Contains(item))
                {
                    item.IsHighlighted = false;
                }
            }
            _mouseHoverItems.Clear();
        }
        #endregion

        /// <summary>
        /// UnHighlightAllMouseHoverItems undoes this when the hover ends.
        /// </summary>
        internal void HighlightMouseHoverItem(IFlowHighlightable item)
        {
            item.IsHighlighted = true;
            _mouseHoverItems.Add(item);
        }
	}
}
