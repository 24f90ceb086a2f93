/*
 * Lets the user reorder connector rows in a WPF ListView by dragging the current selection and
 * dropping it onto another row. A left-button press records which row was hit. A later mouse move
 * starts a drag only if that row is selected: it creates one semi-transparent adorner per selected
 * row and runs the blocking DragDrop.DoDragDrop call with the selected FVMixBlkConnectorView items
 * as data. During the drag, DragOver moves the adorners with the cursor and marks the row under
 * it. Drop moves the dragged items inside the ObservableCollection bound as ItemsSource and raises
 * ProcessDrop. Attached properties track each row's drag state, and ProcessDropEventArgs carries
 * the reorder result to listeners.
 */
using FlowView.Manager.FVConfig;
using CommonResources;
using FlowView.ChannelView;
using FlowView.ChannelViewModel;
using FlowView.InternalEnumerations;
using FlowView.Resources;
using FlowView.Utilities;
using ConnectorDragAdorner = BelveZa.Container.DragAdorner;
using Slf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace FlowView.Container
{
    /// <summary>
    /// Generic over the bound item type. Drop works only when ItemsSource is an
    /// ObservableCollection of ItemType, and the drag code expects each selected item to be both an
    /// FVMixBlkConnectorView and its own ListViewItem.
    /// </summary>
    public class ConnectorDragDropManager<ItemType> where ItemType : class
    {
        /// <summary>
        /// Supplies CurrentContentScale, which turns the cursor's travel into adorner placement; it
        /// is taken once from the active session at construction.
        /// </summary>
        private readonly FlowConfigSession _configSession;
        /// <summary>
        /// Both loggers are written only when removing adorners fails: mainLogger gets the full
        /// exception text, logger just the message.
        /// </summary>
        private ILogger logger = LoggerService
           .GetLogger(CommonResources.Properties.Resources.OpenCanvasLoggerID);
        private ILogger mainLogger = LoggerService
           .GetLogger();
        /// <summary>
        /// Marks "no row recorded"; every drag handler returns early while _indexToSelect holds
        /// this value.
        /// </summary>
        private const int _INVALID_INDEX = -1;
        /// <summary>
        /// Decides which end of a member line counts as its start in UpdateListMemberLinePoints.
        /// </summary>
        private ConnectorPosition _connectorPosition = ConnectorPosition.Left;
        private const int SHIFT_THRESHOLD_TO_SHOW_VIRTUAL_LINE = -20;
        /// <summary>
        /// The adorner built for the row that started the drag; DragEnter checks its visibility to
        /// decide whether the whole set needs showing.
        /// </summary>
        private ConnectorDragAdorner _dragAdorner;
        /// <summary>
        /// Applied to each adorner and line; a value of zero or less turns adorners off through
        /// ShowDragAdornerResolved.
        /// </summary>
        private double _dragAdornerOpacity = 0.50;
        private bool _isDragInProgress;
        /// <summary>
        /// Row index hit by the last left-button press on a row, or -1; it gates IsValidMoving and
        /// every drag event handler.
        /// </summary>
        private int _indexToSelect = _INVALID_INDEX;
        private ItemType _itemUnderDragCursor;
        private ListView _listView;
        /// <summary>
        /// Maps each member-line key to the line end chosen by _connectorPosition.
        /// </summary>
        private Dictionary<int, Point> _listStartPoints = new Dictionary<int, Point>();
        /// <summary>
        /// Cursor position in ListView coordinates when the drag starts; UpdateDragAdornerLocation
        /// moves adorners by the distance from this point.
        /// </summary>
        private Point _ptMouseDown;
        private bool _showDragAdorner;
        /// <summary>
        /// One adorner per selected item, added in SelectedItems order; UpdateDragAdornerLocation
        /// pairs adorners with items by that order.
        /// </summary>
        private List<ConnectorDragAdorner> _listDragAdorners = new List<ConnectorDragAdorner>();
        public object SelectedControlItem;

        #region Constructor
        public ConnectorDragDropManager(ListView listView, ConnectorPosition connectorPosition)
        {
            // Setting ListView through the property subscribes the drag handlers; the mouse
            // handlers are not subscribed here and run only when called from outside.
            _configSession = FlowConfigManager.Instance.ActiveConfigSession;
            ListView = listView;
            ShowDragAdorner = true;
            _connectorPosition = connectorPosition;
        }

        public void Dispose()
        {
            // Goes through the property, so the drag handlers are unsubscribed; if a drag is in
            // progress the setter returns and the handlers stay attached.
            ListView = null;
        }
        #endregion // Constructor

        #region Public Properties

        /// <summary>
        /// Gets/sets the ListView whose DragItem's are to be managed by this class.  Setting this
        /// property hooks up all of the wiring that is needed to make the ListView work, so set
        /// this value only once to a valid ListView.
        /// </summary>
        public ListView ListView
        {
            get
            {
                return _listView;
            }
            // Ignored while a drag runs. Handlers are removed from the old ListView before they
            // are added to the new one, so setting the same ListView twice does not attach them
            // twice. Only DragOver, QueryContinueDrag and Drop are subscribed.
            set
            {
                if (_isDragInProgress)
                    return;

                if (_listView != null)
                {
                    _listView.DragOver -= ListView_DragOver;
                    _listView.QueryContinueDrag -= QueryContinueDragHandler;
                    _listView.Drop -= ListView_Drop;
                }

                _listView = value;
                if (_listView != null)
                {
                    _listView.DragOver += ListView_DragOver;
                    _listView.QueryContinueDrag += QueryContinueDragHandler;
                    _listView.Drop += ListView_Drop;
                }
            }
        }

        /// <summary>
        /// Gets/sets whether a GhostDragItem will be displayed when dragging items.  The default value is 'true'.
        /// </summary>
        public bool ShowDragAdorner
        {
            get
            {
                return _showDragAdorner;
            }
            set
            {
                // A request made mid-drag switches adorners off instead of applying the given
                // value.
                if (_isDragInProgress)
                    // do not call this while a drag is in progress
                    _showDragAdorner = false;
                else
                    _showDragAdorner = value;
            }
        }

        #endregion // Public Properties

        /// <summary>
        /// Returns true if a drag is currently underway.
        /// </summary>
        public bool IsDragInProgress
        {
            get { return _isDragInProgress; }
            set
            {
                _isDragInProgress = value;
            }
        }

        /// <summary>
        /// Returns the index of the ListViewItem underneath the
        /// current mouse position.  This can return -1 if there
        /// is no item underneath the mouse.
        /// </summary>
        public int IndexUnderDragCursor
        {
            // Linear scan that returns the first row whose drawn bounds contain the cursor. Every
            // read rescans all rows, so a caller that reads it twice does the scan twice.
            get
            {
                int index = _INVALID_INDEX;
                for (int i = 0; i < _listView.Items.Count; ++i)
                {
                    ListViewItem item = GetListViewItem(i);
                    if (this.IsMouseOver(item))
                    {
                        index = i;
                        break;
                    }
                }
                return index;
            }
        }

        #region Private Helpers
        /// <summary>
        /// Adorners are used only when they are enabled and the opacity is positive.
        /// </summary>
        private bool ShowDragAdornerResolved
        {
            get
            {
                return this.ShowDragAdorner && _dragAdornerOpacity > 0.0;
            }
        }

        private ItemType ItemUnderDragCursor
        {
            get { return _itemUnderDragCursor; }
            set
            {
                // Setting the same item again does nothing. Otherwise the loop runs twice: pass 0
                // clears the under-cursor flag on the old item's container, and pass 1 stores the
                // new item and sets the flag on its container. A null item, or an item without a
                // generated container, is skipped.
                if (_itemUnderDragCursor == value)
                    return;

                // Turn off the flag on the previously selected item...            
                for (int i = 0; i < 2; i++)
                {
                    if (i == 1)
                        _itemUnderDragCursor = value;

                    if (_itemUnderDragCursor != null)
                    {
                        // Get the ListViewItem underneath the cursor and update its DragState.
                        ListViewItem listViewItem = GetListViewItem(_itemUnderDragCursor);
                        if (listViewItem != null)
                            ListViewItemDragState.SetIsUnderDragCursor(listViewItem, i == 1);
                    }
                }
            }
        }
        #endregion // Private Helpers

        #region ListView Events

        public void ListView_PreviewMouseLeftButtonDown(object sender,
            System.Windows.Input.MouseButtonEventArgs e)
        {
            // Only a press on a row starts tracking; a press on empty space leaves the previously
            // recorded index in place.
            int index = this.IndexUnderDragCursor;
            if (index != _INVALID_INDEX)
            {
                this._indexToSelect = index;

                // The press may land on a text element, which is a ContentElement and not a
                // Visual. Those are climbed through the logical tree first, because
                // VisualTreeHelper.GetParent accepts only Visual or Visual3D objects.
                DependencyObject dependencyObject = e.OriginalSource as DependencyObject;

                // Find the container 
                while ((dependencyObject != null) &&
                       (dependencyObject is ContentElement))
                    dependencyObject = LogicalTreeHelper.GetParent(dependencyObject);

                while ((dependencyObject != null) &&
                    !(dependencyObject is ListBoxItem))
                    dependencyObject = VisualTreeHelper.GetParent(dependencyObject);

                // If the current item is selected, remember where the mouse went down
                if (dependencyObject is ListBoxItem item && item.IsSelected)
                {
                    // The point is recorded only when the pressed row is already selected;
                    // InitializeAdornerLayer records it again when the drag starts.
                    this._ptMouseDown = MouseUtilities.GetMousePosition(_listView);
                }
            }
        }
        /// <summary>
        /// This event is fired while the drag cursor is over the ListView.  It is responsible
        /// for providing visual feedback to the user as to where they are in the ListView
        /// with respect to dragging an item.
        /// </summary>
        private void ListView_DragOver(object sender, DragEventArgs e)
        {
            // Does nothing until a press on a row has been recorded.
            if (this._indexToSelect == _INVALID_INDEX)
                return;

            // Update the location of the adorner while doing the drag.
            if (this.ShowDragAdornerResolved)
                this.UpdateDragAdornerLocation();

            // A row that isn't an ItemType becomes null through the as-cast, and a cursor outside
            // all rows clears the highlight.
            this.ItemUnderDragCursor = this.IndexUnderDragCursor >= 0 ? _listView.Items[this.IndexUnderDragCursor] as ItemType : default(ItemType);
        }

        /// <summary>
        /// Hides the adorners and clears the highlight only when the cursor is really outside the
        /// ListView's bounds, since DragLeave also fires when the cursor passes between child
        /// elements.
        /// </summary>
        private void ListView_DragLeave(object sender, DragEventArgs e)
        {
            if (this._indexToSelect == _INVALID_INDEX)
                return;

            if (!this.IsMouseOver(_listView))
            {
                if (this.ItemUnderDragCursor != null)
                    this.ItemUnderDragCursor = default(ItemType);
                if (_dragAdorner != null)
                    _dragAdorner.Visibility = Visibility.Collapsed;
                _listDragAdorners.ForEach((ConnectorDragAdorner d) => {
                    d.Visibility = Visibility.Collapsed; });
            }
        }
        #endregion // ListView Events

        #region Drag Operation

        /// <summary>
        /// Initiates a drag-drop operation if the current mouse is a valid DragItem
        /// </summary>
        internal void ListView_MouseMove(object sender, MouseEventArgs e)
        {
            // Starts a drag only when the press landed on a selected row. Every selected item must
            // be an FVMixBlkConnectorView, or the Cast throws when ToList enumerates it. The
            // sender must also be the ListViewItem, and adorners must be enabled: with adorners
            // off, no drag starts at all.
            if (!IsValidMoving())
            {
                return;
            }

            List<FVMixBlkConnectorView> dragingValues = _listView.SelectedItems.Cast<FVMixBlkConnectorView>().ToList();

            ListViewItem itemToDrag = sender as ListViewItem;
            if (itemToDrag == null)
            {
                return;
            }

            AdornerLayer adornerLayer = this.ShowDragAdornerResolved ? this.InitializeAdornerLayer(itemToDrag) : null;

            if (adornerLayer != null)
            {
                InitializeDragOperation(itemToDrag);

                // DoDragDrop blocks until the drag ends, so FinishDragOperation runs after Drop
                // has already handled the data.
                var dragResult = DragDrop.DoDragDrop(
                   _listView, dragingValues, DragDropEffects.All);

                System.Console.WriteLine(dragResult);

                FinishDragOperation(itemToDrag, adornerLayer);
            }
        }

        /// <summary>
        /// True only when the row recorded at press time is one of the selected items, compared by
        /// reference.
        /// </summary>
        private bool IsValidMoving()
        {
            if (this._indexToSelect == _INVALID_INDEX)
            {
                return false;
            }

            foreach (var item in _listView.SelectedItems)
            {
                if (_listView.Items[this._indexToSelect] == item)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The drag continues while the left button is held and drops as soon as it is released; no
        /// key state cancels the drag here.
        /// </summary>
        private void QueryContinueDragHandler(Object source, QueryContinueDragEventArgs e)
        {
            if (e.KeyStates.HasFlag(DragDropKeyStates.LeftMouseButton))
            {
                e.Action = DragAction.Continue;
            }
            else
            {
                e.Action = DragAction.Drop;
            }
        }

        /// <summary>
        /// Re-shows adorners hidden by DragLeave when the cursor comes back, moving them first so
        /// they appear at the cursor rather than at their old spot. It does nothing if the adorners
        /// don't exist or are already visible.
        /// </summary>
        private void ListView_DragEnter(object sender, DragEventArgs e)
        {
            if (this._indexToSelect == _INVALID_INDEX)
            {
                return;
            }
            if (this._dragAdorner == null || this._dragAdorner.Visibility == Visibility.Visible)
            {
                return;
            }
            this.UpdateDragAdornerLocation();
            _dragAdorner.Visibility = Visibility.Visible;
            _listDragAdorners.ForEach((ConnectorDragAdorner d) => { d.Visibility = Visibility.Visible; });
        }

        /// <summary>
        /// After this call every drag handler returns early until the next press on a row.
        /// </summary>
        internal void ResetCurrentIndex()
        {
            this._indexToSelect = _INVALID_INDEX;
        }

        /// <summary>
        /// This event is fired when the user drops the item somewhere in the ListView.
        /// </summary>
        private void ListView_Drop(object sender, DragEventArgs e)
        {
            // Rejected drops return with Effects None. A drop is rejected when no row was
            // recorded, the data isn't a connector list, ItemsSource isn't an
            // ObservableCollection, the cursor is outside every row, or the target is one of the
            // dragged rows.
            if (this._indexToSelect == _INVALID_INDEX)
            {
                return;
            }

            if (this.ItemUnderDragCursor != null)
                this.ItemUnderDragCursor = default(ItemType);


            e.Effects = DragDropEffects.None;

            List<FVMixBlkConnectorView> data = e.Data.GetData(
                typeof(List<FVMixBlkConnectorView>)) as List<FVMixBlkConnectorView>;
            if (data == null)
                return;

            // 와이어를 드롭하려는 커넥터의 인덱스를 가져오기
            ObservableCollection<ItemType> itemsSourceCollection =
               this._listView.ItemsSource as ObservableCollection<ItemType>;
            if (itemsSourceCollection == null)
                return;

            List<int> originalIndex = new List<int>();
            foreach (FVMixBlkConnectorView item in data)
            {
                int oindex = itemsSourceCollection.IndexOf(item as ItemType);
                originalIndex.Add(oindex);
            }

            // Sorting puts the dragged items in list order, so they keep their relative order
            // after the move.
            originalIndex = originalIndex.OrderBy(x => x).ToList();

            int index = this.IndexUnderDragCursor;

            // With the cursor outside every row, an empty list takes the drop at index 0 and a
            // non-empty list ignores it.
            if (index < 0)
            {
                if (itemsSourceCollection.Count == 0)
                {
                    index = 0;
                }
                else
                {
                    return;
                }
            }

            // Dropping onto one of the dragged rows changes nothing.
            foreach (int original in originalIndex)
            {
                if (original == index)
                {
                    return;
                }
            }

            // Send move notification to any listeners
            if (this.ProcessDrop != null)
            {
                // The collection is changed only when a ProcessDrop handler is attached. The items
                // are all collected before any Move, so the moves cannot shift what is read.
                List<ItemType> dragingValues = new List<ItemType>();
                ItemType targetValue = itemsSourceCollection[index];
                foreach (int dragindex in originalIndex)
                {
                    dragingValues.Add(itemsSourceCollection[dragindex]);
                }

                foreach (ItemType connector in dragingValues)
                {
                    int oldIndex = itemsSourceCollection.IndexOf(connector);
                    // The target is clamped to the last slot. Take A,B,C,D,E and drag B and D
                    // (indices 1 and 3) onto A (index 0). B moves from 1 to 0, giving B,A,C,D,E,
                    // and index becomes 1. D then moves from 3 to 1, giving B,D,A,C,E, and index
                    // becomes 2. The group lands before A, in its original order.
                    int newIndex = Math.Min(index, itemsSourceCollection.Count - 1);

                    if (oldIndex != newIndex)
                    {
                        itemsSourceCollection.Move(oldIndex, newIndex);
                        if (oldIndex > newIndex)
                        {
                            // Moving an item upward pushes the target row one slot down, so the
                            // next dragged item goes after the one just placed. Dragging downward
                            // leaves index alone: A (0) dropped onto D (3) moves to 3, giving
                            // B,C,D,A,E, and index stays 3.
                            index++;
                        }
                    }
                }

                // Carries the sorted original indices and the final index after all moves;
                // DataItem and OldIndex stay unset in this form.
                ProcessDropEventArgs<ItemType> args = new ProcessDropEventArgs<ItemType>(
                    itemsSourceCollection, originalIndex, index, e.AllowedEffects);
                this.ProcessDrop(this, args);
                // Reports Move whatever the handler wrote into args.Effects.
                e.Effects = DragDropEffects.Move;
            }
            e.Handled = true;
        }
        #endregion

        #region Virtual Members

        [Obsolete]
        private void HideAllVirtualLines()
        {
        }

        public delegate void OnReorderingConnectorHandler(List<uint> dragingConnectors, uint onFocusConnector);

        [Obsolete]
        public void UpdateVirtualLinePoint(Dictionary<int, FlowRouteMemberLineVM> lines)
        {
            foreach (KeyValuePair<int, FlowRouteMemberLineVM> item in lines)
            {
            }

        }

        #endregion

        [Obsolete]
        public void UpdateListMemberLinePoints(Dictionary<int, FlowRouteMemberLineVM> lines)
        {
            // Rebuilds the start-point map from scratch, and each PointList must hold at least two
            // points or indexing throws. For Left, the line is drawn from the first point to the
            // second and the second point is stored as the start. For Right, the line is reversed
            // and the first point is stored.
            _listStartPoints = new Dictionary<int, Point>();

            foreach (KeyValuePair<int, FlowRouteMemberLineVM> item in lines)
            {
                Line connectorLine = new Line();

                connectorLine.StrokeThickness = 1.0;
                connectorLine.Stroke = Brushes.Black;
                connectorLine.StrokeDashArray = FlowStyle.ROUTE_STROKEDASHARRAY;
                connectorLine.Opacity = this._dragAdornerOpacity;

                PointCollection pointCollection = new PointCollection();

                pointCollection.Add(item.Value.PointList[0]);
                pointCollection.Add(item.Value.PointList[1]);

                connectorLine.Visibility = Visibility.Hidden;
                Canvas.SetLeft(connectorLine, 0);
                Canvas.SetTop(connectorLine, 0);

                switch (_connectorPosition)
                {
                    case ConnectorPosition.Left:
                        connectorLine.X1 = pointCollection[0].X;
                        connectorLine.Y1 = pointCollection[0].Y;
                        connectorLine.X2 = pointCollection[1].X;
                        connectorLine.Y2 = pointCollection[1].Y;
                        _listStartPoints.Add(item.Key, new Point(pointCollection[1].X, pointCollection[1].Y));
                        break;

                    case ConnectorPosition.Right:
                        connectorLine.X1 = pointCollection[1].X;
                        connectorLine.Y1 = pointCollection[1].Y;
                        connectorLine.X2 = pointCollection[0].X;
                        connectorLine.Y2 = pointCollection[0].Y;
                        _listStartPoints.Add(item.Key, new Point(pointCollection[0].X, pointCollection[0].Y));
                        break;
                }
            }
        }

        /// <summary>
        /// Places each selected row's adorner at the row's X, and at its Y plus the cursor's travel
        /// since _ptMouseDown, times the content scale. For example, a row at Y 40 with the cursor
        /// moved from 100 to 130 at scale 1.5 gives (40 + 30) * 1.5 = 105. Adorners are matched to
        /// selected items by position, so the selection and its order are expected to stay fixed
        /// while dragging.
        /// </summary>
        private void UpdateDragAdornerLocation()
        {
            if (this._dragAdorner != null)
            {
                Point ptCursor = MouseUtilities.GetMousePosition(this.ListView);
                int count = 0;
                List<uint> list = new List<uint>();
                foreach (var item in _listView.SelectedItems)
                {
                    int index = _listView.Items.IndexOf(item);
                    Point listBoxItemPoint = GetListViewItem(index).TranslatePoint(new Point(0, 0), ListView);

                    double originalX = listBoxItemPoint.X;
                    double viewManipulateScaleAppledY = (listBoxItemPoint.Y + ptCursor.Y - _ptMouseDown.Y) * _configSession.CurrentContentScale;

                    this._listDragAdorners[count].SetPlace(
                        originalX,
                        viewManipulateScaleAppledY);

                    double testy = this._listDragAdorners[count].TranslatePoint(new Point(0, 0), this._listView).Y;

                    double realy = listBoxItemPoint.Y;
                    list.Add((item as FVMixBlkConnectorView).ID);

                    count++;
                }
            }
        }

        /// <summary>
        /// Flags the starting row and every selected row as being dragged, which stops
        /// SetIsUnderDragCursor from toggling their identify lines. Setting IsDragInProgress also
        /// makes the ListView setter ignore changes and makes ShowDragAdorner store false.
        /// </summary>
        private void InitializeDragOperation(ListViewItem itemToDrag)
        {
            this.IsDragInProgress = true;
            ListViewItemDragState.SetIsBeingDragged(itemToDrag, true);
            foreach (var item in _listView.SelectedItems)
            {
                ListViewItemDragState.SetIsBeingDragged(item as ListViewItem, true);
            }
        }

        /// <summary>
        /// Undoes InitializeDragOperation and clears the highlight. It then detaches every adorner
        /// and empties the list, so the next drag starts with fresh adorners.
        /// </summary>
        private void FinishDragOperation(ListViewItem draggedItem, AdornerLayer adornerLayer)
        {
            // Let the ListViewItem know that it is not being dragged anymore.
            ListViewItemDragState.SetIsBeingDragged(draggedItem, false);
            foreach (var item in _listView.SelectedItems)
            {
                ListViewItemDragState.SetIsBeingDragged(item as ListViewItem, false);
            }

            this.IsDragInProgress = false;

            if (this.ItemUnderDragCursor != null)
                this.ItemUnderDragCursor = default(ItemType);

            // Remove the drag adorner from the adorner layer.
            try
            {
                // Failures are logged to both loggers and not rethrown, so the drag-state reset
                // above still holds.
                if (adornerLayer != null)
                {
                    adornerLayer.Remove(this._dragAdorner);

                    _listDragAdorners.ForEach((ConnectorDragAdorner x) =>
                    {
                        adornerLayer.Remove(x);
                    });

                    _listDragAdorners.Clear();

                    this._dragAdorner = null;
                }
            }
            catch (Exception ex)
            {
                this.mainLogger.Error("[ConnectorDragDropManager][FinishDragOperation] " + ex.ToString());
                this.logger.Debug("[ConnectorDragDropManager][FinishDragOperation] " + ex.Message);
            }
        }

        private ListViewItem GetListViewItem(ItemType dataItem)
        {
            // Both overloads return null until the generator reports ContainersGenerated.
            if (_listView.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated)
                return null;

            return _listView.ItemContainerGenerator.ContainerFromItem(dataItem) as ListViewItem;
        }

        private ListViewItem GetListViewItem(int index)
        {
            if (_listView.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated)
                return null;

            return _listView.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
        }

        private bool IsMouseOver(Visual target)
        {
            // We need to use MouseUtilities to figure out the cursor
            // coordinates because, during a drag-drop operation, the WPF
            // mechanisms for getting the coordinates behave strangely.

            Rect bounds = VisualTreeHelper.GetDescendantBounds(target);
            // The bounds and the cursor are both in the target's coordinate space, so the same
            // check works for one row or for the whole ListView.
            Point mousePos = MouseUtilities.GetMousePosition(target);
            return bounds.Contains(mousePos);
        }

        private AdornerLayer InitializeAdornerLayer(ListViewItem itemToDrag)
        {
            // Builds adorners only if the cursor is still over the row that was pressed; otherwise
            // it returns null and no drag starts.
            int index = this.IndexUnderDragCursor;

            if (index != _INVALID_INDEX)
            {
                if (index != this._indexToSelect)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(_listView);
            // Copying the ListView's LayoutTransform makes the adorners scale with the list.
            adornerLayer.LayoutTransform = _listView.LayoutTransform;

            Dictionary<uint, UIElement> dragAdorners = new Dictionary<uint, UIElement>();
            foreach (var item in _listView.SelectedItems)
            {
                // Selected items are used directly as containers; each one gets a live VisualBrush
                // of itself, sized to its RenderSize.
                ListViewItem draggedItem = item as ListViewItem;

                VisualBrush brush = new VisualBrush(draggedItem);
                ConnectorDragAdorner dragAdorner = new ConnectorDragAdorner(
                    _listView,
                    draggedItem.RenderSize,
                    brush);

                dragAdorner.LayoutTransform = _listView.LayoutTransform;
                dragAdorner.Opacity = this._dragAdornerOpacity;
                _listDragAdorners.Add(dragAdorner);

                adornerLayer.Add(dragAdorner);


                // The adorner for the row being dragged becomes _dragAdorner.
                if (itemToDrag == item)
                {
                    this._dragAdorner = dragAdorner;
                }
            }

            // Resets the drag origin, so adorner offsets are measured from the moment the drag
            // starts.
            this._ptMouseDown = MouseUtilities.GetMousePosition(_listView);
            return adornerLayer;
        }
        /// <summary>
        /// Raised from Drop after the bound collection has already been reordered.
        /// </summary>
        public event EventHandler<ProcessDropEventArgs<ItemType>> ProcessDrop;


    }
    /// <summary>
    /// Attached boolean properties, false by default, that mark a row as being dragged or as under
    /// the drag cursor. The under-cursor setter also shows or hides the row's identify line, unless
    /// the row is being dragged.
    /// </summary>
    public static class ListViewItemDragState
    {
        public static readonly DependencyProperty IsBeingDraggedProperty =
            DependencyProperty.RegisterAttached(
            "IsBeingDragged",
            typeof(bool),
            typeof(ListViewItemDragState),
            new UIPropertyMetadata(false));

        public static bool GetIsBeingDragged(ListViewItem item)
        {
            return (bool)item.GetValue(ListViewItemDragState.IsBeingDraggedProperty);
        }

        internal static void SetIsBeingDragged(ListViewItem item, bool value)
        {
            item.SetValue(ListViewItemDragState.IsBeingDraggedProperty, value);
        }

        public static readonly DependencyProperty IsUnderDragCursorProperty =
            DependencyProperty.RegisterAttached(
            "IsUnderDragCursor",
            typeof(bool),
            typeof(ListViewItemDragState),
            new UIPropertyMetadata(false));

        public static bool GetIsUnderDragCursor(ListViewItem item)
        {
            return (bool)item.GetValue(ListViewItemDragState.IsUnderDragCursorProperty);
        }

        internal static void SetIsUnderDragCursor(ListViewItem item, bool value)
        {
            // Casts the row to FVMixBlkConnectorView. A row being dragged keeps its line
            // visibility, and only the property value changes.
            if (!GetIsBeingDragged(item))
            {
                (item as FVMixBlkConnectorView).IdentifyLine.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
            item.SetValue(ListViewItemDragState.IsUnderDragCursorProperty, value);
        }
    }

    /// <summary>
    /// Event data for a finished drop. The list constructor fills OldIndexs and leaves DataItem and
    /// OldIndex at their defaults; the single-item constructor does the reverse. Effects starts as
    /// None and is left for the handler to set.
    /// </summary>
    public class ProcessDropEventArgs<ItemType> : EventArgs where ItemType : class
    {
        ObservableCollection<ItemType> itemsSource;
        List<int> oldIndexs;
        ItemType dataItem;
        int oldIndex;
        int newIndex;
        DragDropEffects allowedEffects;
        DragDropEffects effects;

        internal ProcessDropEventArgs(
           ObservableCollection<ItemType> itemsSource,
           ItemType dataItem,
           int oldIndex,
           int newIndex,
           DragDropEffects allowedEffects)
        {
            this.itemsSource = itemsSource;
            this.dataItem = dataItem;
            this.oldIndex = oldIndex;
            this.newIndex = newIndex;
            this.allowedEffects = allowedEffects;
        }
        internal ProcessDropEventArgs(
           ObservableCollection<ItemType> itemsSource,
           List<int> oldIndexs,
           int newIndex,
           DragDropEffects allowedEffects)
        {
            this.itemsSource = itemsSource;
            this.oldIndexs = oldIndexs;
            this.newIndex = newIndex;
            this.allowedEffects = allowedEffects;
        }


        /// <summary>
        /// Returns the ItemsSource bound to the ListView.
        /// </summary>
        public ObservableCollection<ItemType> ItemsSource
        {
            get { return itemsSource; }
        }

        /// <summary>
        /// Returns the data item that was dragged.
        /// </summary>
        public ItemType DataItem
        {
            get { return dataItem; }
        }

        /// <summary>
        /// Returns the old index of the data item.
        /// </summary>
        public int OldIndex
        {
            get { return oldIndex; }
        }

        /// <summary>
        /// Returns the new index of the data item.
        /// </summary>
        public int NewIndex
        {
            get { return newIndex; }
        }

        /// <summary>
        /// Returns the drag drop effects that the user is allowing for this drop operation.
        /// </summary>
        public DragDropEffects AllowedEffects
        {
            get { return this.allowedEffects; }
        }

        /// <summary>
        /// Gets/sets the drag/drop effects of the drop operation. 
        /// Set this property to reflect what type of drop is occuring.
        /// </summary>
        public DragDropEffects Effects
        {
            get { return this.effects; }
            set { this.effects = value; }
        }

        public List<int> OldIndexs { get => oldIndexs; }
    }
}
