/*
 * Lets the user reorder mixer block connectors in a ListView by dragging them. A left press on a
 * connector records the start point. A later move with the button held and at least one row
 * selected captures the mouse, takes the selected rows as the dragged set and builds one hidden
 * ghost adorner per row. While dragging, list view mouse moves shift the ghosts by the vertical
 * change and report the dragged IDs and ghost positions through ConnectorOnMoving. On release the
 * drop height becomes a member index, adjusted around groups, which ConnectorEndMoving reports
 * before the state is reset and the ghosts are disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using FlowView.ChannelView;
using FlowView.Container;
using FlowView.InternalEnumerations;
using FlowView.Manager.FVConfig;
using FlowView.Resources;

namespace FlowView.Manager.MgrResources
{
    internal class MixerBlockHelper
    {
        const double MXB_CONNECTOR_HEIGHT = 30;

        
        /// <summary>
        /// Connectors taken in the current drag, in list order. It is replaced when a drag starts
        /// and cleared on release, and its IDs are what both events report.
        /// </summary>
        List<FVMixBlkConnectorView> _draggingItems = new List<FVMixBlkConnectorView>();
        /// <summary>
        /// define which side drog and drop event happen
        /// </summary>
        public ConnectorPosition Side { get; internal set; }
        /// <summary>
        /// contain the release Connector that is a member of a mxb-group
        /// </summary>
        public IReadOnlyList<FVMixBlkConnectorView> DraggingItems => _draggingItems;

        /// <summary>
        /// event when mouse change postion from the first place
        /// </summary>
        public Action<List<uint>, List<Point>, ConnectorPosition> ConnectorOnMoving;

        /// <summary>
        /// event when mouse been relase from the first place
        /// </summary>
        public Action<List<uint>, int, ConnectorPosition, bool> ConnectorEndMoving;

        /// <summary>
        /// _startPoint is the press position, used to tell a real move from a click and to decide
        /// the drop direction; _stickerY is the last Y the ghosts were moved to.
        /// </summary>
        Point _startPoint;
        double _stickerY;
        bool _isDragging;
        bool _isClickedOnConnector; //not to drag when mousedown happen first in a previous drag session
        ListView _listView;
        List<CustomAdorner> _adorners;
        FVMixerBlockView _mxb;
        DropShadowHelper _dropShadowHelper;
        /// <summary>
        /// Hooks the list view's preview move and left release so drag tracking works over the
        /// whole list, not just over the pressed connector.
        /// </summary>
        internal MixerBlockHelper(FVMixerBlockView mxb, ListView listView)
        {
            _mxb = mxb;
            _dropShadowHelper = new DropShadowHelper();
            _adorners = new List<CustomAdorner>();
            _listView = listView;
            listView.PreviewMouseMove += ListView_PreviewMouseMove;
            listView.PreviewMouseLeftButtonUp += ListView_PreviewMouseUp;
        }

        internal void Connector_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _startPoint = e.GetPosition(_listView);
            _stickerY = _startPoint.Y;
            _isClickedOnConnector = true;
        }

        internal void Connector_OnStartDrag(object sender, MouseEventArgs e)
        {
            // The button must still be down, no drag may already be running, and the press must
            // have come through Connector_PreviewMouseLeftButtonDown in this session.
            if (e.LeftButton == MouseButtonState.Pressed && !_isDragging && _isClickedOnConnector)
            {
                Point position = e.GetPosition(_listView);
                List<FVMixBlkConnectorView> selectedItem = GetListViewSelectedItems(_listView);
                // Any change from the press point, even one pixel, starts the drag. The dragged
                // set is whatever rows are currently selected, not necessarily the pressed one.
                if (!_startPoint.Equals(position) && selectedItem.Count > 0)
                {
                            StartDrag(selectedItem, e);
                }
            }
        }

        private void ListView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (_isDragging)
            {
                Point position = e.GetPosition(_listView);
                double ratio = FlowConfigManager.Instance.ActiveConfigSession.CurrentContentScale;

                // Keeps the pointer 15 units inside the list's top and bottom edges, so with a
                // height of 300 a Y of 400 is treated as 285.
                if (position.Y < 15)
                    position.Y = 15;
                else if (position.Y > _listView.ActualHeight - 15)
                    position.Y = _listView.ActualHeight - 15;

                MoveAdorners(position, ratio);

                // Adorners were created in the same order as _draggingItems, so the ID list and
                // the location list pair up by position.
                var adornerLocation = GetAdornerLocation();
                ConnectorOnMoving(_draggingItems.Select(item => item.ID).ToList(),
                                                    adornerLocation,
                                                    Side);
            }
        }
        private List<Point> GetAdornerLocation()
        {

            List<Point> list = new List<Point>();

            foreach (CustomAdorner adorner in _adorners)
            {
                list.Add(adorner.ObjBound.MarginBound.TopLeft);
            }
            return list;

        }
        private void MoveAdorners(Point positon, double ratio)
        {
            // Moves by the change since the last call rather than from the press point: with
            // _stickerY at 100 and the pointer at 112, every ghost goes down 12 and _stickerY
            // becomes 112.
            double offset = positon.Y - _stickerY;

            foreach (CustomAdorner adorner in _adorners)
            {
                // Ghosts are created hidden and appear here on the first move.
                adorner.Visibility = Visibility.Visible;
                Point postionRefined = new Point(adorner.ObjBound.BodyBound.X, adorner.ObjBound.BodyBound.Y + offset);
                _dropShadowHelper.Move(adorner, postionRefined, ratio);
            }
            _stickerY = positon.Y;

        }

        private void ListView_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Releases the capture taken in StartDrag so other controls get mouse input again.
            _listView.ReleaseMouseCapture();
            double yDropPosition = e.GetPosition(_listView).Y;
            // Rows are taken as 30 units tall and the quotient is truncated, so a drop at Y 95
            // starts as row 3.
            int index = (int)(yDropPosition / MXB_CONNECTOR_HEIGHT);
            bool isValidPosition = CorrectIndex(yDropPosition, ref index);
            ConnectorEndMoving(_draggingItems.Select(item => item.ID).ToList(),
                                                index,
                                                Side,
                                                isValidPosition);

            // The state is reset only after ConnectorEndMoving has read the dragged IDs.
            _draggingItems.Clear();
            _isDragging = false;
            _isClickedOnConnector = false;
            DisposeAdorners();
        }

        private bool CorrectIndex(double yDropPoint, ref int index)
        {
            // Clamps to a valid row first, because the drop can lie outside the list while the
            // mouse is captured.
            RefineIndexInListView(ref index);

            if (_draggingItems.Contains(_listView.Items[index] as FVMixBlkConnectorView))//handle when drop group on member, the member is ungroup and independent instead fo joining th group
                return false;
            var groupTarget = (_listView.Items[index] as FVMixBlkConnectorView).GroupID;
            // The direction comes from comparing the drop with the original press, not with the
            // last move.
            if (yDropPoint < _startPoint.Y)
                CorrectIndexWhenMovingUp(groupTarget, ref index);
            else
                CorrectIndexWhenMovingDown(groupTarget, ref index);

            // The corrected value counts members rather than rows, so it is clamped again to the
            // side's member count; with no members this gives -1.
            RefineIndexInMembers(ref index);

            return true;
        }

        private void RefineIndexInMembers(ref int index)
        {
            if (index < 0)
            {
                index = 0;
                return;
            }

            if (index > _mxb.ViewModel.GetAllMemberCount(Side) - 1)
                index = _mxb.ViewModel.GetAllMemberCount(Side) - 1;
        }
        private void RefineIndexInListView(ref int index)
        {
            if (index < 0)
            {
                index = 0;
                return;
            }

            if (index > _listView.Items.Count - 1)
                index = _listView.Items.Count - 1;
        }

        /// <summary>
        /// correct an index to target a previous member
        /// that can move an entire group
        /// </summary>
        /// <param name="index"></param>
        private void CorrectIndexWhenMovingUp(uint groupID, ref int index)
        {
            List<FVMixBlkConnectorView> inListViewMembers = _listView.Items.Cast<FVMixBlkConnectorView>().ToList();
            var indexRefined = index;
            // For a grouped target, the index moves to the first row of the target's whole related
            // block, so the drop lands before that block.
            if (groupID != 0)
            {
                var target = inListViewMembers.Find(cnt => cnt.GroupID == groupID);
                var listedGroup = GetAllRelatedConnector(_listView, Side, target);
                indexRefined = inListViewMembers.FindIndex(item => listedGroup.Exists(cnt => cnt.ID == item.ID));
            }
            // Counting through the row above gives the member position before the target. With an
            // ungrouped target in row 3, rows 0 to 2 are counted, and a target in row 0 passes -1,
            // which counts nothing and gives 0.
            index = GetIndexFromMemberList(indexRefined - 1);
        }

        /// <summary>
        /// Collects every connector on the given side that is tied to the selected one. These are
        /// members of its group, rows whose group shares a member with it, and then every connector
        /// in any group reached that way. The result follows the order of the side's connector
        /// collection.
        /// </summary>
        public List<FVMixBlkConnectorView> GetAllRelatedConnector(ListView listView, ConnectorPosition side, FVMixBlkConnectorView selectedConnector)
        {
            List<FVMixBlkConnectorView> allRelatedConnector = new List<FVMixBlkConnectorView>();

            List<uint> relatedGroups = new List<uint>();
            List<uint> relatedChannels = new List<uint>();

            var connectors = side == ConnectorPosition.Left ? _mxb.LeftConnector : _mxb.RightConnector;

            var idOfSelectedConnector = selectedConnector.ID;
            var groupID = selectedConnector.GroupID;

            // Seed set of the selected group's member IDs. It grows during the scan below, so
            // later rows can match through rows added earlier in the scan.
            relatedChannels = new List<uint>(_mxb.ViewModel.GetAllMemberIdInGroup(selectedConnector.GroupID, side));

            foreach (var item in listView.Items)
            {
                if (item is FVMixBlkConnectorView cnt)
                {
                    // A row whose ID equals its GroupID is the group's own row, and it contributes
                    // its group ID instead of its own ID.
                    if (cnt.ID == cnt.GroupID)
                    {
                        var intersectGroup = _mxb.ViewModel.GetAllMemberIdInGroup(cnt.GroupID, side);

                        //Check if mixerblock patch has at least one institute group or single audio channel
                        if (intersectGroup.Exists(memberID => relatedChannels.Contains(memberID)))
                            relatedGroups.Add(cnt.GroupID);
                    }
                    else
                    {
                        if (_mxb.ViewModel.GetAllMemberIdInGroup(cnt.GroupID, side).Exists(memberID => relatedChannels.Contains(memberID)))
                        {
                            relatedChannels.Add(cnt.ID);
                        }
                    }
                }
            }

            //select all connectors (group node and independent connector) in the same mixer block patch and group/formula when mouse click
            var needToBeSelect = connectors.Where(cnt => (cnt.GroupID == selectedConnector.GroupID) || relatedChannels.Contains(cnt.ID)).ToList();

            // Widens the set to whole groups: every group ID met so far is kept, and then all
            // connectors in those groups are taken.
            relatedGroups.AddRange(connectors.Where(cnt => needToBeSelect.Exists(item => item.ID == cnt.ID))
                                                          .Select(x => x.GroupID)
                                                          .ToList().Distinct().ToList());
            //select all connectors correspond to collected relatedGroups variqable.
            needToBeSelect = connectors.Where(cnt => relatedGroups.Contains(cnt.GroupID)).ToList();

            allRelatedConnector.AddRange(connectors.Where(cnt => needToBeSelect.Exists(item => item.ID == cnt.ID)));

            return allRelatedConnector;
        }

        public void ClearSelectedConnectorSession()
        {
            // Resets the drag state without firing either event or disposing the ghosts.
            _draggingItems.Clear();
            _isDragging = false;
            _isClickedOnConnector = false;
        }

        private void CorrectIndexWhenMovingDown(uint groupID, ref int index)
        {
            var indexRefined = index;
            List<FVMixBlkConnectorView> inListViewMembers = _listView.Items.Cast<FVMixBlkConnectorView>().ToList();
            // For a grouped target, the scan from the bottom finds the last row of its related
            // block, and counting through that row places the drop after the whole block.
            if (groupID != 0)
            {
                var target = inListViewMembers.Find(cnt => cnt.GroupID == groupID);
                var related = GetAllRelatedConnector(_listView, Side, target);

                for (int i = inListViewMembers.Count - 1; i >= 0; i--)
                {
                    if (related.Contains(inListViewMembers[i]))
                    {
                        indexRefined = i;
                        break;
                    }
                }
            }
            index = GetIndexFromMemberList(indexRefined);
        }

        private int GetIndexFromMemberList(int targetIndex)
        {
            // Converts a row index into a member position by counting members in rows 0 to
            // targetIndex, skipping dragged rows. An ungrouped row counts one. The first row of a
            // 3-member group adds 3, and later rows of that group add nothing because their IDs
            // are already used.
            int indexFromMember = 0;

            List<FVMixBlkConnectorView> inListViewMembers = _listView.Items.Cast<FVMixBlkConnectorView>().ToList();
            List<uint> usedConnectorID = new List<uint>();
            for (int viewIndex = 0; viewIndex <= targetIndex; viewIndex++)
            {
                FVMixBlkConnectorView connectorView = inListViewMembers[viewIndex];

                if (connectorView != null && !_draggingItems.Contains(connectorView))
                {
                    if (connectorView.GroupID != 0)
                    {
                        var group = new List<uint>(_mxb.ViewModel.GetAllMemberIdInGroup(connectorView.GroupID, Side));
                        foreach (var id in group)
                        {
                            if (!usedConnectorID.Contains(id))
                            {
                                indexFromMember++;
                                usedConnectorID.Add(id);
                            }
                        }
                        // When no row carries the group's ID, the group has no row of its own, and
                        // the loop skips the next group.Count - 1 rows as one block.
                        if (!inListViewMembers.Exists(item => item.ID == connectorView.GroupID))//this is a formula
                        {
                            viewIndex += group.Count - 1;
                        }
                    }
                    else
                    {
                        indexFromMember++;
                    }
                }
            }

            return indexFromMember;
        }


        private void StartDrag(List<FVMixBlkConnectorView> list, MouseEventArgs e)
        {
            _isDragging = true;
            // Capturing the mouse keeps move and release events coming to the list view even when
            // the pointer leaves it.
            _listView.CaptureMouse();
            _draggingItems = list;

            //Add Ghost Adorners and get information of all dragging items
            InitAdorners();
        }

        private void InitAdorners()
        {
            foreach (var item in _draggingItems)
            {
                Point position = GetItemPosition(item);
                // Each ghost matches its row's rendered size and is left out of hit testing, so it
                // does not take mouse input from the list.
                Rectangle rectangle = new Rectangle
                {
                    Fill = FlowStyle.RECTANGLE_CONNECTOR_BRUSH,
                    Width = item.RenderSize.Width,
                    Height = item.RenderSize.Height,
                    IsHitTestVisible = false,
                    AllowDrop = false,
                };
                var adorner = _dropShadowHelper.CreateDropShadow(_listView, rectangle, item.RenderSize, position);
                // Stays hidden until MoveAdorners first runs.
                adorner.Visibility = Visibility.Hidden;

                _adorners.Add(adorner);
            }

        }
        private Point GetItemPosition(FVMixBlkConnectorView item)
        {
            // The row's top-left corner in list view coordinates, used as the ghost's start point.
            Point itemPosition = item.TransformToVisual(_listView).Transform(new Point(0, 0));
            return itemPosition;
        }
        
        private void DisposeAdorners()
        {
            foreach (var item in _adorners)
            {
                // The list is cleared afterwards so the next drag starts with no ghosts.
                item?.Dispose();
            }
            _adorners.Clear();
        }
        private void DragEnter(object sender, DragEventArgs e)
        {

        }
        private void DragLeave(object sender, DragEventArgs e)
        {

        }
        private void DragOver(object sender, DragEventArgs e)
        {

        }
        private void Drop(object sender, DragEventArgs e)
        {

        }

        private List<FVMixBlkConnectorView> GetListViewSelectedItems(ListView view)
        {
            // Selected connector rows in list order; items that are not connectors are skipped.
            List<FVMixBlkConnectorView> result = new List<FVMixBlkConnectorView>();
            foreach (var item in view.Items)
            {
                if ((item is FVMixBlkConnectorView cnt) && (cnt.IsSelected))
                {
                    result.Add(cnt);
                }
            }
            return result;
        }
    }
}
