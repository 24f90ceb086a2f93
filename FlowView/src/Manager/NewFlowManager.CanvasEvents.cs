/*
 * Connects NewFlowManager to its helper managers (canvas state, custom line, gating group,
 * allocation, context menu, selection, naming) and to its own mouse-wheel zoom event, using
 * subscribe and unsubscribe methods that mirror each other. It also passes custom-line editing
 * calls through to the custom line manager and picks the hover cursor from the visual element
 * under the pointer. A middle press toggles a directional pad: it changes the canvas state,
 * captures the mouse on the zoom-and-pan control, and places an icon chosen by which axes the
 * viewport already covers. A left press or a press outside the captured element closes the pad.
 * ShowGatingGroups opens a modal gating group dialog.
 */
using Common.Enumerations;
using FlowView.ChannelView;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Manager.FVCanvasState;
using FlowView.Manager.FVContextMenu;
using FlowView.Manager.FVDragging;
using FlowView.Manager.FVEffect;
using FlowView.Manager.FVNaming;
using FlowView.Manager.Group;
using FlowView.View;
using FlowView.ViewModel;
using HDLMatrix;
using HDLViewFilterProj;
using Model;
using Model.Interfaces;
using PCOutputRefMatrix;
using ModelDialogs;
using ModelDialogs.View;
using PCViewFilterProj;

using System;
using System.Collections.Generic;
using System.Linq;
using FlowView.Interfaces;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using ModelDialogs.ViewModel;
using RmrProtocol_V10;
using ZoomAndPan;

namespace FlowView.Manager
{
    public partial class NewFlowManager : IDisposable
    {
        /// <summary>
        /// Holds the handler registered for presses outside the captured element. The lambda
        /// captures the canvas, so each call builds a new delegate; keeping the reference is the
        /// only way AddHandler can remove the earlier one before it adds another.
        /// </summary>
        private MouseButtonEventHandler _clickOutsideCanvasHandler;

        #region
        private void SubscribeCanvasStateMgrEvent()
        {
            // The handlers are instance method groups, so UnsubscribeCanvasStateMgrEvent removes
            // exactly these. Calling this method twice without unsubscribing makes each handler
            // run twice per event.
            _canvasStateManager.FVRootStateChanged += FVRootStateChangedEventHandler;
            _canvasStateManager.FVUnitStateChanged += FVUnitStateChangedEventHandler;
        }

        private void UnsubscribeCanvasStateMgrEvent()
        {
            _canvasStateManager.FVRootStateChanged -= FVRootStateChangedEventHandler;
            _canvasStateManager.FVUnitStateChanged -= FVUnitStateChangedEventHandler;
        }
        #endregion

        #region Line Tool

        private void SubscribeLineToolEvent()
        {
            // These are plain assignments, not event subscriptions, so they replace any callback
            // the custom line manager held before.
            _customLineManager.RaiseCustomDoubleMouseDownEventCallback = RaiseDoubleMouseDownEventCallback;
            _customLineManager.RaiseCustomLineMouseUpCallback = ShowPropertiesForCustomLine;
        }

        private void UnsubscribeLineToolEvent()
        {
        }

        #endregion

        #region Gating Group Event

        private void SubscribeGatingGroupMembershipManagerEvent()
        {
            _gatingGroupManager.GatingGroupMemberAssigningStateChanged += GatingGroupMemberMgr_GatingGroupMemberAssigningStateChanged;
        }

        private void SubscribeAllocationMgrEvent()
        {
            _allocationMgr.AllocationStateChanged += AllocationMgr_AllocationStateChanged;
        }

        private void UnsubscribeGatingGroupMembershipManagerEvent()
        {
            _gatingGroupManager.GatingGroupMemberAssigningStateChanged -= GatingGroupMemberMgr_GatingGroupMemberAssigningStateChanged;
        }

        private void UnsubscribeAllocationMgrEvent()
        {
            _allocationMgr.AllocationStateChanged -= AllocationMgr_AllocationStateChanged;
        }

        #endregion

        #region Context Menu Manager
        /// <summary>
        /// Each event here has a matching removal in UnsubcribleContextMenuMgrEvent. A new menu
        /// command must be added to both lists, or its handler stays attached after unsubscribing.
        /// </summary>
        private void SubscribeContextMenuMgrEvent()
        {
            _contextMenuMgr.ExecuteRouteCommandEvent += ExecuteRouteByContextMenu;
            _contextMenuMgr.ExecuteUnrouteCommandEvent += ExecuteUnrouteByContextMenu;
            _contextMenuMgr.ExecuteCreateRoutingGroupCommandEvent += ExecuteCreateRoutingGroupByContextMenu;
            _contextMenuMgr.ExecuteCreateMixerBlockCommandEvent += ExecuteCreateMixerBlockByContextMenu;
            _contextMenuMgr.ExecuteUngroupCommandEvent += ExecuteUngroupByContextMenu;
            _contextMenuMgr.ExecuteDeletesCommandEvent += ExecuteDeleteByContextMenu;
            _contextMenuMgr.ExecuteHighlightCommandEvent += ExecuteHighlightByContextMenu;
            _contextMenuMgr.ExecuteShowMiniMatrixCommandEvent += ExecuteShowMiniMatrixByContextMenu;
            _contextMenuMgr.ExecuteShowPropertiesCommandEvent += ExecuteShowPropertiesByContextMenu;
            _contextMenuMgr.ExecuteFitToPageCommandEvent += ExecuteFitToPageByContextMenu;
            _contextMenuMgr.ExecuteCreateBoundaryBoxCommandEvent += ExecuteCreateBoundaryBoxByContextMenu;
            _contextMenuMgr.ExecuteRemoveAllMembersCommandEvent += ExecuteRemoveAllMembersByContextMenu;
            _contextMenuMgr.ExecuteRemoveFromGatingGroupCommandEvent += ExecuteRemoveFromGatingGroupByContextMenu;
            _contextMenuMgr.ExecuteRemoveFromControlGroupCommandEvent += ExecuteRemoveFromControlGroupByContextMenu;
            _contextMenuMgr.ExecuteDeleteNodesCommandEvent += ExecuteDeleteNodesByContextMenu;
            _contextMenuMgr.ExecuteExpandOrCollapseCommandEvent += ExecuteExpandOrCollapseByContextMenu;
            _contextMenuMgr.ExecuteSaveAsTemplateCommandEvent += ExecuteSaveAsTemplateMenu;
            _contextMenuMgr.ExecuteApplyTemplateCommandEvent += ExecuteApplyTemplateMenu;
            _contextMenuMgr.ExecuteAssignGatingGroupCommandEvent += ExecuteAssignGatingGroupMenu;
            _contextMenuMgr.ExecuteHideOrDisplayRouteCommandEvent += ExecuteHideOrDisplayRoutes;
            _contextMenuMgr.ExecuteEditColoredBoxesCommandEvent += UpdateColoredBox;
            _contextMenuMgr.ExecuteCopyCommandEvent += ExecuteCopyObject;
            _contextMenuMgr.ExecutePasteCommandEvent += ExecutePasteObject;
            _contextMenuMgr.ExecuteShowHideSubmixAssociationEvent += ChangeStateBMA360SRAssociation;
            _contextMenuMgr.ExecuteRemoveAllAssociatedCamerasCommandEvent += ExecuteRemoveAllCamerasByContextMenu;
            _contextMenuMgr.ExecuteShowCameraAssignmentCommandEvent += ExecuteShowCameraAssignment;
        }

        private void UnsubcribleContextMenuMgrEvent()
        {
            _contextMenuMgr.ExecuteRouteCommandEvent -= ExecuteRouteByContextMenu;
            _contextMenuMgr.ExecuteUnrouteCommandEvent -= ExecuteUnrouteByContextMenu;
            _contextMenuMgr.ExecuteCreateRoutingGroupCommandEvent -= ExecuteCreateRoutingGroupByContextMenu;
            _contextMenuMgr.ExecuteCreateMixerBlockCommandEvent -= ExecuteCreateMixerBlockByContextMenu;
            _contextMenuMgr.ExecuteUngroupCommandEvent -= ExecuteUngroupByContextMenu;
            _contextMenuMgr.ExecuteDeletesCommandEvent -= ExecuteDeleteByContextMenu;
            _contextMenuMgr.ExecuteHighlightCommandEvent -= ExecuteHighlightByContextMenu;
            _contextMenuMgr.ExecuteShowMiniMatrixCommandEvent -= ExecuteShowMiniMatrixByContextMenu;
            _contextMenuMgr.ExecuteShowPropertiesCommandEvent -= ExecuteShowPropertiesByContextMenu;
            _contextMenuMgr.ExecuteFitToPageCommandEvent -= ExecuteFitToPageByContextMenu;
            _contextMenuMgr.ExecuteCreateBoundaryBoxCommandEvent -= ExecuteCreateBoundaryBoxByContextMenu;
            _contextMenuMgr.ExecuteRemoveAllMembersCommandEvent -= ExecuteRemoveAllMembersByContextMenu;
            _contextMenuMgr.ExecuteRemoveFromGatingGroupCommandEvent -= ExecuteRemoveFromGatingGroupByContextMenu;
            _contextMenuMgr.ExecuteRemoveFromControlGroupCommandEvent -= ExecuteRemoveFromControlGroupByContextMenu;
            _contextMenuMgr.ExecuteDeleteNodesCommandEvent -= ExecuteDeleteNodesByContextMenu;
            _contextMenuMgr.ExecuteExpandOrCollapseCommandEvent -= ExecuteExpandOrCollapseByContextMenu;
            _contextMenuMgr.ExecuteSaveAsTemplateCommandEvent -= ExecuteSaveAsTemplateMenu;
            _contextMenuMgr.ExecuteApplyTemplateCommandEvent -= ExecuteApplyTemplateMenu;
            _contextMenuMgr.ExecuteAssignGatingGroupCommandEvent -= ExecuteAssignGatingGroupMenu;
            _contextMenuMgr.ExecuteHideOrDisplayRouteCommandEvent -= ExecuteHideOrDisplayRoutes;
            _contextMenuMgr.ExecuteEditColoredBoxesCommandEvent -= UpdateColoredBox;
            _contextMenuMgr.ExecuteCopyCommandEvent -= ExecuteCopyObject;
            _contextMenuMgr.ExecutePasteCommandEvent -= ExecutePasteObject;
            _contextMenuMgr.ExecuteShowHideSubmixAssociationEvent -= ChangeStateBMA360SRAssociation;
            _contextMenuMgr.ExecuteRemoveAllAssociatedCamerasCommandEvent -= ExecuteRemoveAllCamerasByContextMenu;
            _contextMenuMgr.ExecuteShowCameraAssignmentCommandEvent -= ExecuteShowCameraAssignment;
        }

        #endregion
        #region Select
        private void SubscribeSelectionEvent()
        {
            // The event is a subscription, but the two callbacks below are assignments;
            // UnsubscribeSelectionEvent detaches only the event and leaves both callbacks set.
            _selectionManager.ItemSelectionChanged += SelectionManager_ItemSelectionChangedHandler;
            _selectionManager.GetAllRelatedChannelByIDCallback = GetAllRelatedChannelByID;
            _selectionManager.GetMemberLineCallback = GetMemberLineByID;
        }

        public void UnsubscribeSelectionEvent()
        {
            _selectionManager.ItemSelectionChanged -= SelectionManager_ItemSelectionChangedHandler;
        }

        #endregion
        #region Canvas Interaction

        private void SubscribeCanvasZoomingEvent()
        {
            // The manager raises CanvasZoomedWithMouseWheel itself and fans it out to three
            // managers. Multicast handlers run in the order they were added: allocation, then
            // dragging, then gating group.
            this.CanvasZoomedWithMouseWheel += _allocationMgr.CanvasZoomedWithMouseWheel;
            this.CanvasZoomedWithMouseWheel += _draggingManager.CanvasZoomedWithMouseWheel;
            this.CanvasZoomedWithMouseWheel += _gatingGroupManager.CanvasZoomedWithMouseWheel;
        }

        private void UnsubscribeCanvasZoomingEvent()
        {
            this.CanvasZoomedWithMouseWheel -= _allocationMgr.CanvasZoomedWithMouseWheel;
            this.CanvasZoomedWithMouseWheel -= _draggingManager.CanvasZoomedWithMouseWheel;
            this.CanvasZoomedWithMouseWheel -= _gatingGroupManager.CanvasZoomedWithMouseWheel;
        }
        #endregion
        #region Naming Event
        private void SubscribeNamingMgrEvent()
        {
            // Forwards the naming manager's snap requests straight to the parent's viewport
            // snapping method.
            _namingManager.SnapsViewPortToTargetItem += _parent.SnapViewPortToTargetItem;
        }

        private void UnsubscribeNamingMgrEvent()
        {
            _namingManager.SnapsViewPortToTargetItem -= _parent.SnapViewPortToTargetItem;
        }

        #endregion
        public IEnumerable<IFlowItem> GetAllSelectedRoute()
        {
            return _selectionManager.GetSelectedRoutes();
        }

        #region Line Tool

        /// <summary>
        /// Outside the none state the request is dropped, so hovering a custom line does not
        /// replace a cursor that another active state has set.
        /// </summary>
        private void RequestChangeMouseCursorCustomLine(CursorState cursorState)
        {
            if (IsNoneState)
            {
                RequestChangeMouseCursor(cursorState);
            }
        }

        private void RequestHighlightCustomLine(FlowRoute route)
        {
            RequestHighlighting(route);
        }

        private void RequestStopHighlightCustomLine(bool force)
        {
            StopHighlighting(force);
        }

        public void ActiveCustomLine(FlowRoute route, FlowViewCanvasUC canvas)
        {
            // The new-route-group flag is cleared on every activation, before the custom line
            // manager activates the route.
            _customLineManager.IsCreatedNewRouteGroup = false;
            _customLineManager.ActiveCustomLine(route, canvas);

        }

        public void DeactivateCustomLine(IFlowItem item)
        {
            _customLineManager.DeactivateCustomLine(item);
        }

        public bool IsMultipleObjectSelected()
        {
            // True for two or more selected routes, or for any selected node under the All
            // position filter. For example, one route and no nodes gives false, and one route plus
            // one node gives true.
            return _selectionManager.GetSelectedRoutes().Count() > 1 || _selectionManager.GetSelectedNodes(ConnectorPosition.All).Any(); ;
        }

        public int GetAllSelectedObjectCount()
        {
            // Adds the route count to the node count. Nodes here are filtered with
            // ConnectorPosition.NA, not the All filter used in IsMultipleObjectSelected.
            return _selectionManager.GetSelectedRoutes().Count() + _selectionManager.GetSelectedNodes(ConnectorPosition.NA).Count();
        }

        public bool IsEditingCustomLine()
        {
            return _customLineManager.IsEditingCustomLine();
        }

        public bool IsActivatingCustomLine()
        {
            return _customLineManager.IsActivatingCustomLine();
        }

        public void ResetElbowAndHandleSelected()
        {
            _customLineManager.ResetElbowAndHandleSelected();
        }

        public void HandleEditingCustomLine()
        {
            // While the config session pins everything, editing is skipped completely. Otherwise
            // the edit is handled and highlighting is stopped without forcing.
            if (!_configSession.IsPinningAll)
            {
                _customLineManager.HandleEditingCustomLine();
                StopHighlighting(false);
            }
        }

        public void HandleEditingCustomLineEscPressed()
        {
            _customLineManager.HandleEditingCustomLineEscPressed();
        }

        public void ReleaseHoldingElbowAndHandleCustomLine()
        {
            _customLineManager.ReleaseHoldingElbowAndHandle();
        }

        public void UpdateViewCustomLine()
        {
            _customLineManager.UpdateViewCustomLine();
        }

        public void DeleteSelectedElbowCustomLine()
        {
            _customLineManager.DeleteSelectedElbowCustomLine();
        }

        public bool HasSelectedElbow()
        {
            return _customLineManager.HasSelectedElbow();
        }

        #endregion

        public void MouseEntersFlowViewCanvas()
        {
        }

        public void MouseLeavesFlowViewCanvas()
        {
        }

        /// <summary>
        /// Chooses a cursor only in the none state and only when the root sender is a channel,
        /// routing group or routing group member channel. The checks run in order, and the first
        /// match returns. Elements that match no check leave the cursor unchanged.
        /// </summary>
        public void CheckAndRequestMouseCursor(object sender, FVRoutedEventArgs e)
        {
            if (IsNoneState)
            {
                if (e.FVRootSender is FVChannel || e.FVRootSender is FVRoutingGroup || e.FVRootSender is FVRoutingGroupMemberChannel)
                {
                    // Ellipse and Polygon shapes get the start-routing cursor. This check comes
                    // before the Border checks.
                    if ((e.FVSender is Ellipse || e.FVSender is Polygon))
                    {
                        RequestChangeMouseCursor(CursorState.StartRoutingCreatingMemberShip);
                        return;
                    }

                    var border = e.FVSender as Border;

                    if (border != null)
                    {
                        // Borders named Body, ExBody or AssignedGatingGroup get the move cursor.
                        // Any other Border name falls through to the button checks.
                        if (border.Name.Equals("Body") || border.Name.Equals("ExBody"))
                        {
                            RequestChangeMouseCursor(CursorState.MovingCanvasOrItem);
                            return;
                        }
                        else if (border.Name.Equals("AssignedGatingGroup"))
                        {
                            RequestChangeMouseCursor(CursorState.MovingCanvasOrItem);
                            return;
                        }
                    }

                    var button = e.FVSender as Button;
                    // UpButton and DownButton count only when the root sender is a member channel.
                    // The same button names on other roots leave the cursor unchanged.
                    if (button != null && e.FVRootSender is FVRoutingGroupMemberChannel)
                    {
                        if (button.Name.Equals("UpButton") || button.Name.Equals("DownButton"))
                        {
                            RequestChangeMouseCursor(CursorState.MovingCanvasOrItem);
                            return;
                        }
                    }


                    var editButton = e.FVSender as Button;
                    // The expander buttons count only on a routing group. This is the last check,
                    // so it needs no return.
                    if (editButton != null && e.FVRootSender is FVRoutingGroup)
                    {
                        if (editButton.Name.Equals("GroupExpanderDown") || editButton.Name.Equals("GroupExpanderUp"))
                        {
                            RequestChangeMouseCursor(CursorState.MovingCanvasOrItem);
                        }
                    }
                }
            }
        }

        public void TurnOnDirectionalPad()
        {
            // Sets the root state first, with the unit state None, and then moves the unit state
            // to DirectionalPad in a second call.
            _canvasStateManager.SetState(FVRootState.DirectionalPad, FVUnitState.None);
            _canvasStateManager.SetState(FVUnitState.DirectionalPad);
        }

        public void TurnOffDirectionalPad(FlowViewCanvasUC canvas)
        {
            // Leaves the DirectionalPad state and takes the shared pad image off the content
            // canvas. The Image object is kept in the field, so CreateDirectionalPadIcon can add
            // it again later.
            _canvasStateManager.ResetFromState(FVRootState.DirectionalPad);
            canvas.MainContentCanvas.Children.Remove(_directionalPad);
        }

        /// <summary>
        /// Returns the one Image instance that every open of the pad reuses.
        /// </summary>
        public Image CurrentDirectionalPad()
        {
            return _directionalPad;
        }
        
        public void MouseDownElbowsHandler(object sender, MouseEventArgs mouseEventArgs, FlowViewCanvasUC canvas)
        {
            GenerateDirectionalPad(sender, mouseEventArgs, canvas);
        }

        public void GenerateDirectionalPad(object sender, MouseEventArgs mouseEventArgs, FlowViewCanvasUC canvas)
        {
            // A middle press first closes any open context menu. If the pad is already showing,
            // the press only turns it off, so middle presses toggle the pad.
            if (mouseEventArgs.MiddleButton == MouseButtonState.Pressed)
            {
                if (canvas.ViewModel.ContextMenu != null && canvas.ViewModel.ContextMenu.IsOpen)
                    canvas.ViewModel.ContextMenu.IsOpen = false;

                if (IsTurnOnDirectionalPad)
                {
                    TurnOffDirectionalPad(canvas);
                    return;
                }

                CalculateViewportAndCanvasRect();
                // The pad opens only when the pointer, in content-canvas coordinates, lies inside
                // the viewport rectangle and the canvas is in the none state. In any other case
                // the press is left unhandled.
                if (_viewportRect.Contains(Mouse.GetPosition(canvas.MainContentCanvas)) && IsNoneState)
                {
                    if (IsActivatingCustomLine())
                    {
                        // The selected routes are read before the custom line is deactivated. Each
                        // FlowRoute among them is then selected again, so the selection shown
                        // before the pad opened is restored.
                        var selectedRoutes = GetAllSelectedRoute();
                        DeactivateCustomLine(null);
                        foreach (var selectedRoute in selectedRoutes)
                        {
                            if (selectedRoute is FlowRoute)
                            {
                                ((FlowRoute)selectedRoute).Select();
                            }
                        }
                    }
                    TurnOnDirectionalPad();
                    // The press position is passed on before the icon is built, because
                    // CreateDirectionalPadIcon centres the pad on GetCurrentMiddleMousePoint.
                    UpdateMiddleMousePosition(Mouse.GetPosition(canvas.MainContentCanvas), 0.0, MouseMovementManager.UpdateMiddleMouseTypes.Normal);
                    CreateDirectionalPadIcon(canvas);
                    // SubTree capture sends later mouse input to the zoom-and-pan control and its
                    // children. The handler added next catches presses that land outside it.
                    Mouse.Capture((IInputElement)canvas.zoomAndPanControl, CaptureMode.SubTree);
                    // This must be added to capture the mouse event outside canvas.
                    AddHandler(canvas);
                    // Marking the middle press handled stops it from routing further once the pad
                    // is open.
                    mouseEventArgs.Handled = true;
                    return;
                }
            }
            else if (mouseEventArgs.LeftButton == MouseButtonState.Pressed)
            {
                // A left press only closes an open pad. It is not marked handled, so the press
                // still reaches other handlers.
                if (IsTurnOnDirectionalPad)
                {
                    TurnOffDirectionalPad(canvas);
                }
            }
        }

        private void AddHandler(FlowViewCanvasUC canvas)
        {
            // Removes the previous outside-press handler first, so repeated opens do not stack
            // handlers.
            if (_clickOutsideCanvasHandler != null)
            {
                ((UIElement)canvas.zoomAndPanControl).RemoveHandler(Mouse.PreviewMouseDownOutsideCapturedElementEvent,
                    _clickOutsideCanvasHandler);
            }
            _clickOutsideCanvasHandler = new MouseButtonEventHandler(
                    (sender, e) =>
                    {
                        HandleClickOutsideCanvas(sender, e, canvas);
                    });
            ((UIElement)canvas.zoomAndPanControl).AddHandler(Mouse.PreviewMouseDownOutsideCapturedElementEvent,
                _clickOutsideCanvasHandler, true);
        }
        private void HandleClickOutsideCanvas(object sender, MouseButtonEventArgs e, FlowViewCanvasUC canvas)
        {
            // Mouse capture is released after every outside press, whether or not the pad was
            // showing.
            if (IsTurnOnDirectionalPad)
            {
                TurnOffDirectionalPad(canvas);
            }
            ((UIElement)canvas.zoomAndPanControl).ReleaseMouseCapture();
        }

        private void CreateDirectionalPadIcon(FlowViewCanvasUC canvas)
        {
            string horizontalPadImagePath = "ic_directional_pad_left_right.png";
            string verticalPadImagePath = "ic_directional_pad_up_down.png";
            string fourDirectionPadImagePath = "ic_directional_pad.png";
            double padSize = 30;
            string imagePath = string.Empty;

            // The 30-unit size is divided by the zoom scale, so the pad keeps the same on-screen
            // size. For example, at ContentScale 2 it is 15 content units wide, which shows as 30.
            _directionalPad.Width = padSize / canvas.zoomAndPanControl.ContentScale;
            _directionalPad.Height = padSize / canvas.zoomAndPanControl.ContentScale;

            // If the viewport already spans the full canvas width, only vertical panning remains,
            // so the up/down icon is shown. Spanning the full height gives the left/right icon,
            // and anything else gives the four-way icon. When both spans are full, the first
            // branch wins.
            if (_viewportRect.Left <= _canvasRect.Left && _viewportRect.Right >= _canvasRect.Right)
            { 
                imagePath = verticalPadImagePath;
            }
            else if (_viewportRect.Top <= _canvasRect.Top && _viewportRect.Bottom >= _canvasRect.Bottom)
            {
                imagePath = horizontalPadImagePath;
            }
            else
            {
                imagePath = fourDirectionPadImagePath;
            }
            // Loads the icon as a resource embedded in the FlowView assembly through a pack URI.
            _directionalPad.Source = new BitmapImage(new Uri("pack://application:,,,/FlowView;component/Resources/Icons/" + imagePath, UriKind.RelativeOrAbsolute));
            // Centres the pad on the middle-press point. For example, a point at (100, 200) with a
            // 15-unit pad gives left 92.5 and top 192.5.
            Canvas.SetLeft(_directionalPad, GetCurrentMiddleMousePoint().X - (_directionalPad.Width / 2.0));
            Canvas.SetTop(_directionalPad, GetCurrentMiddleMousePoint().Y - (_directionalPad.Height / 2.0));

            // The highest Z-index draws the pad above every other child of the content canvas.
            Panel.SetZIndex(_directionalPad, int.MaxValue);
            canvas.MainContentCanvas.Children.Add(_directionalPad);
        }

        private void CalculateViewportAndCanvasRect()
        {
            // The viewport rectangle is the parent's content offset and viewport size, in content
            // coordinates. The canvas rectangle starts at the origin and uses the parent's width
            // and height, so CreateDirectionalPadIcon can compare the two edge by edge.
            _viewportRect = new Rect(_parent.ContentOffsetX, _parent.ContentOffsetY,
                    _parent.ContentViewportWidth, _parent.ContentViewportHeight);

            _canvasRect = new Rect(new Size(_parent.Width, _parent.Height));

        }
        public void ShowGatingGroups(uint gatingGroupID)
        {
            var dlg = new GatingGroupDlg();
            // The view model gets the current kernel, communication manager, room, subroom ID,
            // active config, product and edit mode. NavigateTo then opens it on the page for the
            // given group ID.
            var vm = new GatingGroupDlgVM(_kernelMgr, CommMgr, _room, _subroom.ID,
                                _activeConfig, _activeProduct, _editMode);
            vm.NavigateTo((Common.Enumerations.ViewType.Gating_SpecifyGroup), gatingGroupID);
            dlg.DataContext = vm;
            dlg.Owner = Application.Current.MainWindow;
            // ShowDialog blocks until the dialog closes. Only after that is the gating group
            // double-click flag cleared.
            dlg.ShowDialog();
            MarkAsDoubleClickGatingGroup(false);
        }
    }
}
