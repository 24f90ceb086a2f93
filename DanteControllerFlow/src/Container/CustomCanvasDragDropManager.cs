using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DanteControllerFlow.Manager;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.ChannelView;
using BelveZa.Container;

namespace DanteControllerFlow.Container
{
    public class CustomCanvasDragDropManager<ItemType> where ItemType : class
    {
        internal bool canInitiateDrag;
        DragAdorner dragAdorner;
        double dragAdornerOpacity;
        bool isDragInProgress;
        ItemType itemUnderDragCursor;
        CustomCanvas _customCanvas;
        Point ptMouseDown;
        bool showDragAdorner;
        private static CustomCanvasDragDropManager<ItemType> instance;
        public View.FlowUC FlowUC;
        System.Windows.Controls.UserControl _selectedChannel;
        public object SelectedControlChannel;

        /// <summary>
        /// Both arguments must be non-null. Returns true when either control's DataContext is a
        /// FlowGroupVM, whichever side it is on.
        /// </summary>
        public static bool CheckSourceOrTargetIsGroup(System.Windows.Controls.UserControl source, System.Windows.Controls.UserControl target)
        {
            if (source.DataContext is ChannelViewModel.FlowGroupVM || target.DataContext is ChannelViewModel.FlowGroupVM)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// FlowUC must be assigned before any drag starts, since every selection loop reads through
        /// this property.
        /// </summary>
        public Manager.FlowManager FlowManager
        {
            get
            {
                return this.FlowUC.ViewModel.Manager;
            }
        }
        private CustomCanvasDragDropManager()
        {
            this.canInitiateDrag = false;
            this.dragAdornerOpacity = 0.7;
            this.showDragAdorner = true;
        }

        List<DragAdorner> listDragAdorners = new List<DragAdorner>();
        /// <summary>
        /// Static fields are per closed generic type, so each ItemType gets its own shared manager.
        /// This instance is built with no canvas and no FlowUC.
        /// </summary>
        public static CustomCanvasDragDropManager<ItemType> Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CustomCanvasDragDropManager<ItemType>();
                }
                return instance;
            }
        }
        public CustomCanvasDragDropManager(CustomCanvas customCanvas)
            : this()
        {
            this.CustomCanvas = customCanvas;
        }
        public CustomCanvasDragDropManager(CustomCanvas customCanvas, double dragAdornerOpacity)
            : this(customCanvas)
        {
            this.DragAdornerOpacity = dragAdornerOpacity;
        }
        public CustomCanvasDragDropManager(CustomCanvas customCanvas, bool showDragAdorner)
            : this(customCanvas)
        {
            this.ShowDragAdorner = showDragAdorner;
        }
        public double DragAdornerOpacity
        {
            get { return this.dragAdornerOpacity; }
            set
            {
                if (this.IsDragInProgress)
                    throw new InvalidOperationException("Cannot set the DragAdornerOpacity property during a drag operation.");
                if (value < 0.0 || value > 1.0)
                    throw new ArgumentOutOfRangeException("DragAdornerOpacity", value, "Must be between 0 and 1.");

                this.dragAdornerOpacity = value;
            }
        }
        public bool IsDragInProgress
        {
            get { return this.isDragInProgress; }
            private set { this.isDragInProgress = value; }
        }
        public CustomCanvas CustomCanvas
        {
            get { return this._customCanvas; }
            // The old canvas is detached before the new one is attached, so reassigning never
            // leaves handlers doubled on one canvas or still firing on the previous one.
            set
            {
                if (this.IsDragInProgress)
                    throw new InvalidOperationException("Cannot set the ListView property during a drag operation.");

                if (this._customCanvas != null)
                {
                    this._customCanvas.DragOver -= this.CustomCanvas_DragOver;
                    this._customCanvas.DragLeave -= this.CustomCanvas_DragLeave;
                    this._customCanvas.DragEnter -= this.CustomCanvas_DragEnter;
                    this._customCanvas.Drop -= this.CustomCanvas_Drop;
                }

                this._customCanvas = value;

                if (this._customCanvas != null)
                {
                    // Set some sensible defaults when the canvas is assigned.
                    if (!this._customCanvas.AllowDrop)
                        this._customCanvas.AllowDrop = true;

                    this._customCanvas.DragOver += this.CustomCanvas_DragOver;
                    this._customCanvas.DragLeave += this.CustomCanvas_DragLeave;
                    this._customCanvas.DragEnter += this.CustomCanvas_DragEnter;
                    this._customCanvas.Drop += this.CustomCanvas_Drop;
                }
            }
        }

        public bool ShowDragAdorner
        {
            get { return this.showDragAdorner; }
            set
            {
                if (this.IsDragInProgress)
                    throw new InvalidOperationException("Cannot set the ShowDragAdorner property during a drag operation.");

                this.showDragAdorner = value;
            }
        }
        public void CustomCanvas_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A press on a scrollbar thumb or arrow must scroll, not start a drag.
            if (this.IsMouseOverScrollbar)
            {
                this.canInitiateDrag = false;
                return;
            }
            this.canInitiateDrag = true;

            if (this.canInitiateDrag)
                this.ptMouseDown = MouseUtilities.GetMousePosition(_customCanvas);
            else
                this.ptMouseDown = new Point(-10000, -10000);
            // Later steps read this as the pressed item, so the sender must be a UserControl or
            // they find nothing.
            _selectedChannel = sender as System.Windows.Controls.UserControl;
        }
        public void CustomCanvas_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (!this.CanStartDragOperation || !this.HasCursorLeftDragThreshold)
                return;
            UserControl draggedItem = sender as UserControl;
            if (draggedItem == null)
                return;


            // The previews are built before InitializeDragOperation. PerformDragOperation blocks
            // inside DoDragDrop until the drop or cancel, so FinishDragOperation only runs once
            // the drag is over.
            AdornerLayer adornerLayer = this.ShowDragAdornerResolved ? this.InitializeAdornerLayer(draggedItem) : null;
            this.InitializeDragOperation(draggedItem);
            this.PerformDragOperation();
            this.FinishDragOperation(draggedItem, adornerLayer);
        }
        void CustomCanvas_DragLeave(object sender, DragEventArgs e)
        {
            // DragLeave also fires when the cursor crosses onto a child element. Checking the real
            // cursor position against the canvas bounds hides the previews only when the cursor
            // has truly left.
            if (!this.IsMouseOver(_customCanvas))
            {
                if (this.ItemUnderDragCursor != null)
                    this.ItemUnderDragCursor = null;

                if (this.dragAdorner != null)
                    this.dragAdorner.Visibility = Visibility.Hidden;
                listDragAdorners.ForEach(x=>x.Visibility = Visibility.Hidden);
            }
        }
        void CustomCanvas_DragEnter(object sender, DragEventArgs e)
        {
            // This re-shows previews that DragLeave hid. They are moved first so they don't appear
            // for a moment at their old place.
            if (this.dragAdorner != null && this.dragAdorner.Visibility != Visibility.Visible)
            {
                this.UpdateDragAdornerLocation();
                this.dragAdorner.Visibility = Visibility.Visible;
                listDragAdorners.ForEach(x=>x.Visibility = Visibility.Visible);
            }
            e.Effects = DragDropEffects.Move;
            
        }
        void CustomCanvas_DragOver(object sender, DragEventArgs e)
        {
            e.Effects = DragDropEffects.Move;

            if (this.ShowDragAdornerResolved)
                this.UpdateDragAdornerLocation();
            e.Effects = DragDropEffects.Move;
        }

        void CustomCanvas_Drop(object sender, DragEventArgs e)
        {
            // The handover is queued on the dispatcher rather than called inline, so it runs after
            // this Drop handler has returned. The captured event args are used at that later time.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>{
                FlowUC.WindowHandleMouseLeftButtonUp(this, e);}));
            if (this.ItemUnderDragCursor != null)
                this.ItemUnderDragCursor = null;
        }
        bool CanStartDragOperation
        {
            get
            {
                if (Mouse.LeftButton != MouseButtonState.Pressed)
                {
                    return false;
                }

                if (!this.canInitiateDrag)
                    return false;

                return true;
            }
        }
        /// <summary>
        /// Runs after DoDragDrop returns, whether the drag was dropped, cancelled or never started.
        /// It always puts the mouse handling mode back to None and resets the cursor.
        /// </summary>
        void FinishDragOperation(UserControl draggedItem, AdornerLayer adornerLayer)
        {
            // Let the dragged item know that it is no longer being dragged.
            ControlItemDragState.SetIsBeingDragged(draggedItem, false);

            this.IsDragInProgress = false;

            if (this.ItemUnderDragCursor != null)
                this.ItemUnderDragCursor = null;

            // Previews are removed, and the list cleared, only when a layer was passed in. With
            // ShowDragAdorner off, no previews were created.
            if (adornerLayer != null)
            {
                if (this.dragAdorner != null)
                {
                    adornerLayer.Remove(this.dragAdorner);
                }
                listDragAdorners.ForEach(x=>adornerLayer.Remove(x));
                listDragAdorners.Clear();
                this.dragAdorner = null;
            }
            MouseHandling.Instance.CurrentMouseHandlingMode = MouseHandlingMode.None;
            MouseCursorHandling.Instance.ResetMouseCuror();
        }
        /// <summary>
        /// The threshold box is centred on the press point and is 2 × MinimumHorizontalDragDistance
        /// wide. Its height shrinks when the press is near the item's top or bottom edge. For
        /// example, with a vertical minimum of 4 and a press 1 px below the top, the box is 2 px
        /// tall, reaching 1 px above and below.
        /// </summary>
        bool HasCursorLeftDragThreshold
        {
            get
            {
                if (_selectedChannel == null)
                    return false;
                var draggedItem = _selectedChannel;
                Rect bounds = VisualTreeHelper.GetDescendantBounds(draggedItem);
                Point ptInDraggedItem = _customCanvas.TranslatePoint(this.ptMouseDown, draggedItem);

                double topOffset = Math.Abs(ptInDraggedItem.Y);
                double bottomOffset = Math.Abs((bounds.Height) - ptInDraggedItem.Y);
                double vertOffset = Math.Min(topOffset, bottomOffset);

                double width = SystemParameters.MinimumHorizontalDragDistance * 2;
                double height = Math.Min(SystemParameters.MinimumVerticalDragDistance, vertOffset) * 2;
                Size szThreshold = new Size(width, height);

                Rect rect = new Rect(this.ptMouseDown, szThreshold);
                rect.Offset(szThreshold.Width / -2, szThreshold.Height / -2);
                Point ptInListView = MouseUtilities.GetMousePosition(_customCanvas);
                return !rect.Contains(ptInListView);
            }
        }
        /// <summary>
        /// Builds one see-through preview for each selected channel, group and gating group that is
        /// on the GUI. They are added in that order, and UpdateDragAdornerLocation relies on the
        /// same order.
        /// </summary>
        AdornerLayer InitializeAdornerLayer(UserControl itemToDrag)
        {
            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(_customCanvas);
            // Copies the canvas zoom so the previews are drawn at the same scale as the items.
            adornerLayer.LayoutTransform = _customCanvas.LayoutTransform;
            foreach (var item in FlowManager.SelectedChannels.Values)
            {
                var channelVM = item as ChannelViewModel.FlowLazyChannelVM;
                if (channelVM != null && channelVM.Visual != null)
                {
                    var channelView = item.Visual as UserControl;
                    if (channelView != null)
                    {
                        // A VisualBrush paints the live item, so each preview shows its current
                        // look.
                        VisualBrush brush = new VisualBrush(channelView);
                        DragAdorner da = null;
                        var references = FlowManager.ActiveConfig.GetOutputRefPropObjsByOutputLocationID(channelVM.LocationID);
                        if (channelView is FlowOutputEx)
                        {
                            // A null reference list fails this test (null == 0 is false) and takes
                            // the full-size branch.
                            if (channelView.RenderSize.Height > 40 && references?.Count == 0)
                            {
                                var box = VisualTreeHelper.GetDescendantBounds(brush.Visual);
                                if (box.Height == 60)
                                    brush.Transform = new ScaleTransform(1, 1.5);
                                
                                da = new DragAdorner(_customCanvas, new Size(channelView.RenderSize.Width, 40), brush);
                            }
                            else 
                            {
                                da = new DragAdorner(this._customCanvas, channelView.RenderSize, brush);
                            }
                        }
                        else 
                        {
                            da = new DragAdorner(this._customCanvas, channelView.RenderSize, brush);
                        }
                       
                        
                        da.LayoutTransform = _customCanvas.LayoutTransform;
                        da.Opacity = this.DragAdornerOpacity;
                        listDragAdorners.Add(da);
                        adornerLayer.Add(da);
                        // The grabbed item's DataContext must be a FlowChannelVM, or this
                        // comparison throws. If no selected item matches, dragAdorner stays null,
                        // and DragEnter and UpdateDragAdornerLocation then do nothing.
                        if (item.Name == (itemToDrag.DataContext as ChannelViewModel.FlowChannelVM).Name)
                        {
                            dragAdorner = da;
                        }
                    }
                }
            }
            foreach (var item in FlowManager.SelectedGroups.Values)
            {
                var channelVM = item as ChannelViewModel.FlowLazyChannelVM;
                if (channelVM != null && channelVM.Visual != null)
                {
                    var channelView = item.Visual as UserControl;
                    if (channelView != null)
                    {
                        VisualBrush brush = new VisualBrush(channelView);

                        DragAdorner da = new DragAdorner(_customCanvas, channelView.RenderSize, brush);
                        da.LayoutTransform = _customCanvas.LayoutTransform;
                        da.Opacity = this.DragAdornerOpacity;
                        listDragAdorners.Add(da);
                        adornerLayer.Add(da);
                        if (item.Name == (itemToDrag.DataContext as ChannelViewModel.FlowChannelVM).Name)
                        {
                            dragAdorner = da;
                        }
                    }
                }
            }
            foreach (var item in FlowManager.SelectedGatingGroups.Values)
            {
                var channelVM = item as ChannelViewModel.FlowLazyChannelVM;
                if (channelVM != null && channelVM.Visual != null)
                {
                    var channelView = item.Visual as UserControl;
                    if (channelView != null)
                    {
                        VisualBrush brush = new VisualBrush(channelView);

                        DragAdorner da = new DragAdorner(_customCanvas, channelView.RenderSize, brush);
                        da.LayoutTransform = _customCanvas.LayoutTransform;
                        da.Opacity = this.DragAdornerOpacity;
                        listDragAdorners.Add(da);
                        adornerLayer.Add(da);
                        if (item.Name == (itemToDrag.DataContext as ChannelViewModel.FlowChannelVM).Name)
                        {
                            dragAdorner = da;
                        }
                    }
                }
            }
            // The press point is re-read once the previews exist, so cursor movement is measured
            // from the start of the drag. On the first update every preview sits exactly over its
            // item.
            this.ptMouseDown = MouseUtilities.GetMousePosition(_customCanvas);
            return adornerLayer;
        }
        void InitializeDragOperation(UserControl itemToDrag)
        {
            this.IsDragInProgress = true;
            // Cleared so further mouse moves during this press can't start a second drag. A new
            // left-button press is needed.
            this.canInitiateDrag = false;

            // Let the dragged item know that it is being dragged.
            ControlItemDragState.SetIsBeingDragged(itemToDrag, true);
            foreach (var item in FlowManager.SelectedChannels.Values)
            {
                if (item != null && item.Visual != null)
                {
                    var channelView = item.Visual as UserControl;
                    if (channelView != null)
                    {
                        ControlItemDragState.SetIsBeingDragged(channelView, true);
                    }
                }
            }
            foreach (var item in FlowManager.SelectedGroups.Values)
            {
                if (item != null && item.Visual != null)
                {
                    var channelView = item.Visual as UserControl;
                    if (channelView != null)
                    {
                        ControlItemDragState.SetIsBeingDragged(channelView, true);
                    }
                }
            }
            foreach(var item in FlowManager.SelectedGatingGroups.Values)
            {
                if (item != null && item.Visual != null)
                {
                    var channelView = item.Visual as UserControl;
                    if (channelView != null)
                    {
                        ControlItemDragState.SetIsBeingDragged(channelView, true);
                    }
                }
            }
            // All selected items are marked as dragged, not only the one under the cursor.
            MouseHandling.Instance.CurrentMouseHandlingMode = MouseHandlingMode.CreatingRoute;
        }
        bool IsMouseOver(Visual target)
        {
            // We need to use MouseUtilities to figure out the cursor
            // coordinates because, during a drag-drop operation, the WPF
            // mechanism for getting mouse coordinates behaves strangely.
            Rect bounds = VisualTreeHelper.GetDescendantBounds(target);
            Point mousePos = MouseUtilities.GetMousePosition(target);
            return bounds.Contains(mousePos);
        }
        bool IsMouseOverScrollbar
        {
            get
            {
                Point ptMouse = MouseUtilities.GetMousePosition(_customCanvas);
                HitTestResult res = VisualTreeHelper.HitTest(_customCanvas, ptMouse);
                if (res == null)
                    return false;

                DependencyObject depObj = res.VisualHit;
                while (depObj != null)
                {
                    if (depObj is ScrollBar)
                        return true;

                    // VisualTreeHelper works with objects of type Visual or Visual3D.
                    // If the current object is not derived from Visual or Visual3D,
                    // then use the LogicalTreeHelper to find the parent element.
                    if (depObj is Visual || depObj is Visual3D)
                        depObj = VisualTreeHelper.GetParent(depObj);
                    else
                        depObj = LogicalTreeHelper.GetParent(depObj);
                }
                return false;
            }
        }
        /// <summary>
        /// When the new value is non-null, the second pass leaves IsUnderDragCursor true on the
        /// pressed control. When the value is cleared, the first pass sets it false and the second
        /// pass skips. Equal values change nothing.
        /// </summary>
        ItemType ItemUnderDragCursor
        {
            get { return this.itemUnderDragCursor; }
            set
            {
                if (this.itemUnderDragCursor == value)
                    return;

                // The first pass handles the previous item under the cursor.
                // The second pass handles the new one.
                for (int i = 0; i < 2; ++i)
                {
                    if (i == 1)
                        this.itemUnderDragCursor = value;

                    if (this.itemUnderDragCursor != null)
                    {
                        var channelView = _selectedChannel;
                        if (channelView != null)
                            ControlItemDragState.SetIsUnderDragCursor(channelView, i == 1);
                    }
                }
            }
        }
        void PerformDragOperation()
        {
            // With no control chosen there is no payload. The mouse modes are reset and no drag
            // starts, but FinishDragOperation still runs afterwards.
            if (this.SelectedControlChannel == null) 
            {
                MouseHandling.Instance.CurrentMouseHandlingMode = MouseHandlingMode.None;
                MouseHandling.Instance.CurrentMouseHandlingMode2 = MouseHandlingMode.None;
                MouseCursorHandling.Instance.CurrentMousePosition = MousePosition.None;
                return;
            }
            DragDrop.AddQueryContinueDragHandler(this._customCanvas, this.QueryContinueDragHandler);
            
            // The payload is the chosen control's DataContext. If that is not an ItemType, no drag
            // starts.
            ItemType data = (SelectedControlChannel as System.Windows.Controls.Control).DataContext as ItemType;
            if (data == null)
                return;

            const DragDropEffects AllowedEffects = DragDropEffects.Copy | DragDropEffects.Move
                | DragDropEffects.Link | DragDropEffects.Scroll;
            
            // DoDragDrop blocks until the drag ends. SelectedItem is set only when the drop
            // reports some effect other than None.
            if (DragDrop.DoDragDrop(this._customCanvas, data, AllowedEffects) != DragDropEffects.None)
            {
                _customCanvas.SelectedItem = data;
            }
            DragDrop.RemoveQueryContinueDragHandler(this._customCanvas, this.QueryContinueDragHandler);
        }
        /// <summary>
        /// Update the drag state.
        /// </summary>
        void QueryContinueDragHandler(object source, QueryContinueDragEventArgs e)
        {
            // The drag goes on only while the left button is held. Escape or releasing the left
            // button answers Cancel. The middle-button test is reached only when the left button
            // is still down.
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
                return;
            }
            else if (e.KeyStates.HasFlag(DragDropKeyStates.LeftMouseButton))
            {
                e.Action = DragAction.Continue;
                e.Handled = true;
            }
            else
            {
                e.Action = DragAction.Cancel;
                return;
            }

            if (e.KeyStates.HasFlag(DragDropKeyStates.MiddleMouseButton))
            {
                e.Action = DragAction.Continue;
                e.Handled = true;
            }
        }
        private bool ShowDragAdornerResolved
        {
            get
            {
                // An opacity of 0 turns the previews off just as ShowDragAdorner = false does.
                return this.ShowDragAdorner && this.DragAdornerOpacity > 0.0;
            }
        }
        void UpdateDragAdornerLocation()
        {
            if (this.dragAdorner != null)
            {
                
                Point ptCursor = MouseUtilities.GetMousePosition(_customCanvas);
                int i = 0;
                double offsetX, offsetY;
                // The index i walks listDragAdorners in step with InitializeAdornerLayer. It uses
                // the same three collections, the same order and the same filters, so the
                // selection must not change during a drag.
                foreach (var item in FlowManager.SelectedChannels.Values)
                {
                    var channelVM = item as ChannelViewModel.FlowLazyChannelVM;
                    if (channelVM != null && channelVM.Visual != null)
                    {
                        var channelView = item.Visual as UserControl;
                        if (channelView != null)
                        {
                            Point ptItem = channelView.TranslatePoint(new Point(0, 0), _customCanvas);
                            // Item origin plus cursor movement, times the content scale. For
                            // example, an item at (100, 50), a press at (120, 60), the cursor at
                            // (150, 80) and a scale of 2 give (260, 140).
                            offsetX = (ptItem.X + ptCursor.X - ptMouseDown.X) * Manager.FlowConfigSession.Instance.CurrentContentScale;
                            offsetY = (ptItem.Y + ptCursor.Y - ptMouseDown.Y) * Manager.FlowConfigSession.Instance.CurrentContentScale;
                            listDragAdorners[i].SetPlace(offsetX, offsetY);
                            i++;
                        }
                    }
                }
                foreach (var item in FlowManager.SelectedGroups.Values)
                {
                    var channelVM = item as ChannelViewModel.FlowLazyChannelVM;
                    if (channelVM != null && channelVM.Visual != null)
                    {
                        var channelView = item.Visual as UserControl;
                        if (channelView != null)
                        {
                            Point ptItem = channelView.TranslatePoint(new Point(0, 0), _customCanvas);
                            offsetX = (ptItem.X + ptCursor.X - ptMouseDown.X) * Manager.FlowConfigSession.Instance.CurrentContentScale;
                            offsetY = (ptItem.Y + ptCursor.Y - ptMouseDown.Y) * Manager.FlowConfigSession.Instance.CurrentContentScale;
                            listDragAdorners[i].SetPlace(offsetX, offsetY);
                            i++;
                        }
                    }
                }
                foreach (var item in FlowManager.SelectedGatingGroups.Values)
                {
                    var channelVM = item as ChannelViewModel.FlowLazyChannelVM;
                    if (channelVM != null && channelVM.Visual != null)
                    {
                        var channelView = item.Visual as UserControl;
                        if (channelView != null)
                        {
                            Point ptItem = channelView.TranslatePoint(new Point(0, 0), _customCanvas);
                            offsetX = (ptItem.X + ptCursor.X - ptMouseDown.X) * Manager.FlowConfigSession.Instance.CurrentContentScale;
                            offsetY = (ptItem.Y + ptCursor.Y - ptMouseDown.Y) * Manager.FlowConfigSession.Instance.CurrentContentScale;
                            listDragAdorners[i].SetPlace(offsetX, offsetY);
                            i++;
                        }
                    }
                }
            }

        }
    }
}
