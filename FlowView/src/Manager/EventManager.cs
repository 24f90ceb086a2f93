using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FlowView.ChannelView;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.View;
using FlowView.ViewModel;
using Model.Interfaces;

namespace FlowView.Manager
{
    /// <summary>
    /// The flow canvas' event hub: the canvas view hands it its children's mouse and context-menu
    /// events, its drags and drops, the zoom control's mouse and wheel events and its keys, and it
    /// hands each on to the flow manager: a press on an item selects it and starts moving it, a press
    /// on an output connector starts a route, a press on the empty canvas starts an area
    /// selection; moves and releases carry on and end what the press started. Resources dropped
    /// from the resource bar are allocated where they fall.
    /// </summary>
    public class EventManager
    {
        private enum EPressAction
        {
            None,
            Moving,
            Routing,
            AreaSelection,
            AssigningGatingGroupMember,
        }

        private readonly FlowViewCanvasUC _canvas;
        private EPressAction _pressAction = EPressAction.None;
        private bool _isPreallocating;

        public EventManager(FlowViewCanvasUC canvas)
        {
            _canvas = canvas;
        }

        private NewFlowManager Manager => _canvas.ViewModel?.Manager;

        #region Canvas children

        public void CanvasChild_MouseEventHandler(object sender, FVRoutedEventArgs e)
        {
            NewFlowManager manager = Manager;
            if (manager == null || !(e.EventType is CanvasChildEventType type))
            {
                return;
            }
            manager.CheckAndRequestMouseCursor(sender, e);
            IFlowItem item = (e.FVRootSender as UIElement) != null ? manager.GetIFlowItem((UIElement)e.FVRootSender) : null;
            switch (type)
            {
                case CanvasChildEventType.Channel_MainBody_MouseLeftButtonDown:
                case CanvasChildEventType.Channel_Name_MouseLeftButtonDown:
                case CanvasChildEventType.RoutingGroup_MainBody_MouseLeftButtonDown:
                case CanvasChildEventType.GatingGroupBody_MouseLeftButtonDown:
                case CanvasChildEventType.ControlGroupBody_MouseLeftButtonDown:
                case CanvasChildEventType.MixerBlock_MainBody_MouseLeftButtonDown:
                case CanvasChildEventType.ColoredBox_MouseLeftButtonDown:
                    if (item != null)
                    {
                        manager.SelectObject(item);
                        manager.StartMoving(Mouse.GetPosition(_canvas.MainContentCanvas), (UIElement)e.FVRootSender, _canvas.MainContentCanvas);
                        _pressAction = EPressAction.Moving;
                    }
                    break;
                case CanvasChildEventType.Channel_OutputConnector_MouseLeftButtonDown:
                case CanvasChildEventType.Channel_InputConnector_MouseLeftButtonDown:
                    if (item != null)
                    {
                        ConnectorPosition position = type == CanvasChildEventType.Channel_OutputConnector_MouseLeftButtonDown ? ConnectorPosition.Right : ConnectorPosition.Left;
                        manager.StartRouting(position, Mouse.GetPosition(_canvas.MainContentCanvas), item);
                        _pressAction = EPressAction.Routing;
                    }
                    break;
                case CanvasChildEventType.Channel_OutputConnector_MouseEnter:
                case CanvasChildEventType.Channel_OutputConnector_MouseMove:
                case CanvasChildEventType.Channel_InputConnector_MouseEnter:
                case CanvasChildEventType.Channel_InputConnector_MouseMove:
                    // During a route drag the connector under the mouse is the route's target.
                    if (_pressAction == EPressAction.Routing && item != null)
                    {
                        bool isOutput = type == CanvasChildEventType.Channel_OutputConnector_MouseEnter || type == CanvasChildEventType.Channel_OutputConnector_MouseMove;
                        manager.CheckRouteCondition(item.FlowID, isOutput ? ConnectorPosition.Right : ConnectorPosition.Left);
                    }
                    break;
                case CanvasChildEventType.Channel_OutputConnector_MouseLeave:
                case CanvasChildEventType.Channel_InputConnector_MouseLeave:
                    if (_pressAction == EPressAction.Routing)
                    {
                        manager.CheckRouteCondition();
                    }
                    break;
                case CanvasChildEventType.Channel_GatingGroupIcon_MouseLeftButtonDown:
                case CanvasChildEventType.RoutingGroup_GatingGroupIcon_MouseLeftButtonDown:
                    // The icon is dragged onto a gating group (its drop shadow follows the mouse).
                    if (item != null)
                    {
                        manager.SelectObject(item);
                        manager.StartAssigningGatingGroupMember(_canvas.MainContentCanvas);
                        _pressAction = EPressAction.AssigningGatingGroupMember;
                    }
                    break;
                case CanvasChildEventType.GatingGroupBody_MouseEnter:
                case CanvasChildEventType.GatingGroupBody_MouseLeave:
                    if (_pressAction == EPressAction.AssigningGatingGroupMember)
                    {
                        manager.CheckGatingGroupMemberAssigningCondition(type == CanvasChildEventType.GatingGroupBody_MouseEnter);
                    }
                    break;
                case CanvasChildEventType.GatingGroupBody_MouseLeftButtonUp:
                    if (_pressAction == EPressAction.AssigningGatingGroupMember && item != null)
                    {
                        _pressAction = EPressAction.None;
                        manager.EndAssigningGatingGroupMember(item.ID);
                    }
                    break;
                case CanvasChildEventType.Channel_Rename:
                    if (e.FVSender is string newName)
                    {
                        manager.RenameChannel(newName);
                    }
                    break;
                case CanvasChildEventType.RoutingGroup_ExpanderButton_MouseClick:
                    if (item is IExpandable expandable)
                    {
                        manager.ExpandOrCollapseGroup(expandable);
                    }
                    break;
                case CanvasChildEventType.Channel_MouseLeftDoubleClick:
                case CanvasChildEventType.RoutingGroup_MainBody_MouseDoubleClick:
                case CanvasChildEventType.GatingGroupBody_MouseLeftDoubleClick:
                case CanvasChildEventType.ControlGroupBody_MouseLeftDoubleClick:
                case CanvasChildEventType.ColoredBox_MouseLeftDoubleClick:
                    manager.ShowProperties(false);
                    break;
                case CanvasChildEventType.MixerBlock_MainBody_MouseLeftDoubleClick:
                    manager.ShowMixerBlockMiniMatrix(e);
                    break;
                case CanvasChildEventType.Camera_Assignment_DoubleClick:
                    manager.ExecuteShowCameraAssignment();
                    break;
                case CanvasChildEventType.Camera_ManualControl_DoubleClick:
                    if (item is FlowLazyCamera camera)
                    {
                        manager.ShowDialogCameraManualControl(camera);
                    }
                    break;
                case CanvasChildEventType.Channel_Ref_Pencil_MouseLeftButtonDown:
                    manager.ShowOutputRefs(e.FVRootSender as UIElement);
                    break;
                case CanvasChildEventType.Channel_OutputRef_DoubleClick:
                case CanvasChildEventType.RoutingGroup_MicRef_MouseDoubleClick:
                    manager.ShowOutputRefMatrix();
                    break;
                case CanvasChildEventType.Channel_OutputRef_MouseRightButtonUp:
                case CanvasChildEventType.RoutingGroup_MicRef_MouseRightButtonUp:
                    if (item is FlowLazyTag tag)
                    {
                        manager.EnableUnrouteMenuItem(tag);
                    }
                    break;
                case CanvasChildEventType.Channel_OutputRef_UnrouteMenuItemClicked:
                    // A reference's Unroute takes the selected references' routes, or its own
                    // channel's when it is not selected.
                    if (item is FlowLazyTag refTag && !refTag.IsSelected && refTag.Owner != null)
                    {
                        manager.RemoveOutputRefRoutesSpecificChannel(refTag.Owner);
                    }
                    else
                    {
                        manager.RemoveOutputRefRoutes();
                    }
                    break;
                case CanvasChildEventType.MemberChannel_UpButton_Clicked:
                case CanvasChildEventType.MemberChannel_DownButton_Clicked:
                    manager.ReorderMemeberList(e.FVRootSender as UIElement, type == CanvasChildEventType.MemberChannel_UpButton_Clicked);
                    break;
                case CanvasChildEventType.RoutingGroup_Expander_MouseEnter:
                    manager.ActiveExpandGroupTimer(e);
                    break;
                case CanvasChildEventType.RoutingGroup_Expander_MouseLeave:
                    manager.DeactiveExpandGroupTimer(e);
                    break;
                case CanvasChildEventType.Channel_EditText_Changed:
                    manager.EdittingTextChanged(e.FVSender as string);
                    break;
                case CanvasChildEventType.MixerBlock_Connector_OnMoving:
                    if (!manager.IsDraggingMxbConnector)
                    {
                        manager.SetState(FVRootState.DragMxbConnector);
                    }
                    manager.CreateOrUpdateVirtualLinesForMixerBlock(item, (List<uint>)e.Args[0], (List<Point>)e.Args[1], (ConnectorPosition)e.Args[2], _canvas.virtualLineCanvas);
                    break;
                case CanvasChildEventType.MixerBlock_Connector_EndMoving:
                    manager.EndMovingConnectors(e);
                    break;
                case CanvasChildEventType.MixerBlock_Connector_OrderChanged:
                    manager.UpdateConnectorOrder(e);
                    break;
                case CanvasChildEventType.MixerBlock_Connector_SelectionChanged:
                    manager.SelectConnector(e);
                    break;
                case CanvasChildEventType.MixerBlock_Connector_ShowContextMenu:
                    manager.ShowContextMenu((e.OriginalSource as FrameworkElement)?.DataContext, _canvas.MainContentCanvas, _canvas.zoomAndPanControl.ContentScale);
                    break;
            }
        }

        /// <summary>
        /// The items' own menus (a gating icon's, a member list's) raise their clicks here; the
        /// flow's menu is not opened for them (ShowContextMenu keeps those parts' own menus).
        /// </summary>
        public void CanvasChild_ContextMenuEventHandler(object sender, FVRoutedEventArgs e)
        {
            NewFlowManager manager = Manager;
            if (manager == null)
            {
                return;
            }
            IFlowItem item = manager.GetIFlowItem(e.OriginalSource as UIElement);
            switch (e.EventType)
            {
                case CanvasChildEventType.Channel_GatingGroupIcon_ContextMenuClicked:
                    if (e.OriginalSource is FVChannel channel)
                    {
                        manager.RemoveMemberFromGatingGroup(channel);
                    }
                    else if (e.OriginalSource is FVRoutingGroupMemberChannel member)
                    {
                        manager.RemoveMemberFromGatingGroup(member);
                    }
                    else if (item is FlowLazyCamera)
                    {
                        manager.ExecuteRemoveFromGatingGroupByContextMenu(new List<IFlowItem> { item });
                    }
                    break;
                case CanvasChildEventType.RoutingGroup_GatingGroupIcon_ContextMenuClicked:
                    List<FlowLazyChannel> assigned = (item as FlowLazyRoutingGroup)?.Members.OfType<FlowLazyChannel>().Where(m => m.AssignedGatingGroup).ToList();
                    if (assigned?.Count > 0)
                    {
                        manager.RemoveMembersFromGatingGroup(assigned.Cast<FlowLazyNode>().ToList(), assigned[0].AssignedGatingGroupName);
                    }
                    break;
                case CanvasChildEventType.GatingGroupMemberItem_ContextMenuClicked:
                    if (e.OriginalSource is FVGatingGroup gatingGroup && item is FlowLazyGatingGroup lazyGatingGroup)
                    {
                        manager.RemoveMembersFromGatingGroup(gatingGroup.MemberListBox.SelectedItems.OfType<FlowLazyNode>().ToList(), lazyGatingGroup.OriginalName);
                    }
                    break;
                case CanvasChildEventType.ControlGroupMemberItem_ContextMenuClicked:
                    if (e.OriginalSource is FVControlGroup controlGroup && item != null)
                    {
                        manager.RemoveMembersFromControlGroup(item.ID, controlGroup.MemberListBox.SelectedItems.OfType<IFlowIdAble>().Select(m => m.ID).ToList());
                    }
                    break;
            }
        }

        public void ShowPropertyFromContextMenu()
        {
            Manager?.ShowProperties(true);
        }

        public void PropertiesExpander_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region Drag and drop from the resource bar

        public void DragEnter(object sender, DragEventArgs e)
        {
            NewFlowManager manager = Manager;
            if (manager == null || !(e.Data.GetData(AllocatableResourceVM.AllocatableResourceDragDropType) is IEnumerable<IAllocatableResource> resources))
            {
                e.Effects = DragDropEffects.None;
                return;
            }
            manager.Preallocate(resources.OfType<Model.AllocatableResource>().ToList(), _canvas.MainContentCanvas, e.GetPosition(_canvas.MainContentCanvas), _canvas.zoomAndPanControl.ContentScale);
            _isPreallocating = true;
        }

        public void DragOver(object sender, DragEventArgs e)
        {
            if (!_isPreallocating || Manager == null)
            {
                e.Effects = DragDropEffects.None;
                return;
            }
            bool canDrop = Manager.OnPreallocating(_canvas.MainContentCanvas, e.GetPosition(_canvas.MainContentCanvas));
            e.Effects = canDrop ? DragDropEffects.Copy : DragDropEffects.None;
            e.Handled = true;
        }

        public void DragLeave(object sender, DragEventArgs e)
        {
            if (_isPreallocating)
            {
                _isPreallocating = false;
                Manager?.EndAllocating();
            }
        }

        public void Drop(object sender, DragEventArgs e)
        {
            if (!_isPreallocating || Manager == null)
            {
                return;
            }
            _isPreallocating = false;
            if (Manager.CanAllocating())
            {
                Manager.Allocate();
            }
            Manager.EndAllocating();
        }

        #endregion

        #region Zoom and pan control

        public Image CurrentDirectionalPad()
        {
            return Manager?.CurrentDirectionalPad();
        }

        public void ZoomAndPanControl_ContentScaleChanged()
        {
            FlowViewCanvasVM_ContentScale(_canvas.zoomAndPanControl.ContentScale);
        }

        public void ZoomAndPanMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NewFlowManager manager = Manager;
            if (manager == null || _pressAction != EPressAction.None)
            {
                return;
            }
            if (e.OriginalSource == _canvas.MainContentCanvas || e.OriginalSource == _canvas.zoomAndPanControl)
            {
                manager.ExecuteDeselectAll();
                manager.StartAreaSelection(_canvas.zoomAndPanControl, _canvas.MainContentCanvas);
                _pressAction = EPressAction.AreaSelection;
            }
        }

        public void ZoomAndPanMouseMove(object sender, MouseEventArgs e)
        {
            NewFlowManager manager = Manager;
            if (manager == null)
            {
                return;
            }
            if (manager.IsEditingCustomLine())
            {
                manager.HandleEditingCustomLine();
                return;
            }
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }
            switch (_pressAction)
            {
                case EPressAction.Moving:
                    manager.DoMoving(_canvas.MainContentCanvas, _canvas.zoomAndPanControl.ContentScale);
                    break;
                case EPressAction.Routing:
                    manager.OnRouting(e.GetPosition(_canvas.MainContentCanvas), _canvas.virtualLineCanvas);
                    break;
                case EPressAction.AssigningGatingGroupMember:
                    manager.OnAssigningGatingGroupMember(e.GetPosition(_canvas.MainContentCanvas));
                    break;
                case EPressAction.AreaSelection:
                    manager.ExecuteAreaSelection(_canvas.zoomAndPanControl, _canvas.MainContentCanvas, _canvas.dragRectCanvas, _canvas.dragRectBorder);
                    break;
            }
        }

        public void ZoomAndPanMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            NewFlowManager manager = Manager;
            EPressAction action = _pressAction;
            _pressAction = EPressAction.None;
            if (manager == null)
            {
                return;
            }
            if (manager.IsEditingCustomLine())
            {
                manager.ReleaseHoldingElbowAndHandleCustomLine();
                manager.ResetElbowAndHandleSelected();
            }
            switch (action)
            {
                case EPressAction.Moving:
                    manager.EndMoving();
                    break;
                case EPressAction.Routing:
                    manager.EndRouting();
                    break;
                case EPressAction.AssigningGatingGroupMember:
                    // Released where no gating group is.
                    manager.EndAssigningGatingGroupMember(0);
                    break;
                case EPressAction.AreaSelection:
                    manager.FinishAreaSelection(_canvas.MainContentCanvas, _canvas.dragRectCanvas, _canvas.dragRectBorder);
                    break;
            }
        }

        public void ZoomAndPanMouseWheel(object sender, MouseWheelEventArgs e)
        {
            double scale = _canvas.zoomAndPanControl.ContentScale * (e.Delta > 0 ? 1.1 : 1 / 1.1);
            _canvas.zoomAndPanControl.ZoomAboutPoint(scale, e.GetPosition(_canvas.MainContentCanvas));
            ZoomAndPanControl_ContentScaleChanged();
            Manager?.ZoomWithMouseWheel(_canvas.MainContentCanvas);
            e.Handled = true;
        }

        public void ZoomAndPanMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// A right click on the empty canvas opens the canvas' own menu (no owner item: fit to
        /// page and what the selection allows); one on an item opens the flow's menu for that item
        /// (ShowContextMenu keeps the own menus of its gating icon, references and member lists).
        /// </summary>
        public void ZoomAndPanMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            NewFlowManager manager = Manager;
            if (manager == null || _pressAction != EPressAction.None)
            {
                return;
            }
            object owner = null;
            if (e.OriginalSource != _canvas.MainContentCanvas && e.OriginalSource != _canvas.zoomAndPanControl)
            {
                owner = (e.OriginalSource as FrameworkElement)?.DataContext;
                if (manager.ConvertToIFlowItem(owner) == null)
                {
                    return;
                }
            }
            manager.ShowContextMenu(owner, _canvas.MainContentCanvas, _canvas.zoomAndPanControl.ContentScale);
        }

        public void ZoomAndPanOnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Middle)
            {
                Manager?.GenerateDirectionalPad(sender, e, _canvas);
            }
        }

        public void ZoomAndPanOnMouseLeave(object sender, MouseEventArgs e)
        {
        }

        public void OnRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // The canvas keeps its view where the user put it when an item takes focus.
            e.Handled = true;
        }

        #endregion

        public void UserControl_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            NewFlowManager manager = Manager;
            if (manager == null)
            {
                return;
            }
            if (e.Key == Key.Escape && manager.IsEditingCustomLine())
            {
                manager.HandleEditingCustomLineEscPressed();
            }
            else if (e.Key == Key.Delete && !(Keyboard.FocusedElement is TextBox))
            {
                if (manager.HasSelectedElbow())
                {
                    manager.DeleteSelectedElbowCustomLine();
                }
                else
                {
                    manager.DeleteRequest(_canvas.MainContentCanvas);
                }
            }
        }

        private void FlowViewCanvasVM_ContentScale(double scale)
        {
            if (_canvas.ViewModel?.ConfigSession != null)
            {
                _canvas.ViewModel.ConfigSession.CurrentContentScale = scale;
            }
        }
    }
}
