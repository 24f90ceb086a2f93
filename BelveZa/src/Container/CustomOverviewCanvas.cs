/*
 * A WPF Canvas that draws thumbnails for flow items held in seven list properties. When a list
 * that raises collection change notifications is assigned, the canvas subscribes to it, removes
 * the thumbnails of the previous observable list and queues thumbnails for the new items on the
 * dispatcher. Add and Remove notifications from any subscribed list then add or remove single
 * thumbnails, and a Reset keeps only the thumbnails of items still in some observable column. Only
 * items that also implement IFlowItemThumbnail are drawn, each built by CreateThumbnail and placed
 * at the item's X and Y.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using BelveZa.ChannelViewModel;

namespace BelveZa.Container
{
    /// <summary>
    /// Children of this canvas are expected to be item thumbnails only: a Reset notification
    /// removes any child that is not the thumbnail of an item in an observable column.
    /// </summary>
    public class CustomOverviewCanvas:Canvas
    {


        private double _screenWidth;
        private double _screenHeight;
       
        public CustomOverviewCanvas()
        {

        }

        internal void Dispose()
        {

        }
        /// <summary>
        /// A plain stored value with no change notification, so bindings that read it are not
        /// refreshed when it is set.
        /// </summary>
        public double ScreenWidth
        {
            set
            {
                _screenWidth = value;
            }
            get
            {
                return _screenWidth;
            }
        }
        /// <summary>
        /// Stored the same way as ScreenWidth, with no notification on change.
        /// </summary>
        public double ScreenHeight
        {
            set
            {
                _screenHeight = value;
            }
            get
            {
                return _screenHeight;
            }
        }
        #region Input Column
        /// <summary>
        /// Registers InputColumn with a default list instance that every canvas shares; List does
        /// not raise change notifications, so the handler subscribes to nothing and draws nothing
        /// until an observable collection is assigned. WPF calls the handler only when the new
        /// value differs from the old, so assigning the same collection again does not redraw it.
        /// </summary>
        public static readonly DependencyProperty InputColumn_Property =
        DependencyProperty.Register("InputColumn", typeof(IList<IFlowItemVM>), typeof(CustomOverviewCanvas), new PropertyMetadata(new List<IFlowItemVM>(), InputColumn_PropertyChanged));

        /// <summary>
        /// Gets or sets a collection of items displayed as thumbnails on this canvas.
        /// </summary>
        public IList<IFlowItemVM> InputColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(InputColumn_Property); }
            set { SetValue(InputColumn_Property, value); }
        }

        /// <summary>
        /// Handler for when the InputColumn property is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void InputColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // The cast filters out senders of other types; the other six column handlers follow
            // these same steps for their own property.
            CustomOverviewCanvas canvas = sender as CustomOverviewCanvas;
            if (canvas != null)
            {
                // Unsubscribing from the old list first stops its later notifications from
                // reaching this canvas; without it, a list that is no longer assigned would still
                // add or remove thumbnails.
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged oldValue = e.OldValue as INotifyCollectionChanged;
                    if (oldValue != null)
                    {
                        oldValue.CollectionChanged -= canvas.Item_Column_Changed;
                    }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged newValue = e.NewValue as INotifyCollectionChanged;

                    // Only an observable list is subscribed and passed on to the instance
                    // overload, which is also where old thumbnails are removed; assigning null or
                    // a plain list skips both, so the canvas keeps the thumbnails it has.
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += canvas.Item_Column_Changed;
                        // Calls the private instance overload of the same name, which differs only
                        // in its parameters; a null old value casts to null and is skipped there.
                        canvas.InputColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }
        #endregion

        #region Output Column
        /// <summary>
        /// Same registration pattern as InputColumn, with its own shared default list and handler.
        /// </summary>
        public static readonly DependencyProperty OutputColumn_Property =
        DependencyProperty.Register("OutputColumn", typeof(IList<IFlowItemVM>), typeof(CustomOverviewCanvas), new PropertyMetadata(new List<IFlowItemVM>(), OutputColumn_PropertyChanged));

        /// <summary>
        /// Gets or sets a collection of items displayed as thumbnails on this canvas.
        /// </summary>
        public IList<IFlowItemVM> OutputColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(OutputColumn_Property); }
            set { SetValue(OutputColumn_Property, value); }
        }

        /// <summary>
        /// Handler for when the OutputColumn property is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OutputColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Mirrors the InputColumn handler: unsubscribe the old observable list, then subscribe
            // the new one and redraw through the OutputColumn instance overload.
            CustomOverviewCanvas canvas = sender as CustomOverviewCanvas;
            if (canvas != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged oldValue = e.OldValue as INotifyCollectionChanged;
                    if (oldValue != null)
                    {
                        oldValue.CollectionChanged -= canvas.Item_Column_Changed;
                    }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged newValue = e.NewValue as INotifyCollectionChanged;

                    if (newValue != null)
                    {
                        newValue.CollectionChanged += canvas.Item_Column_Changed;

                        canvas.OutputColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }
        #endregion

        #region Input/ Output Column
        /// <summary>
        /// Same registration pattern as InputColumn, for the input/output column.
        /// </summary>
        public static readonly DependencyProperty InOutColumn_Property =
        DependencyProperty.Register("InOutColumn", typeof(IList<IFlowItemVM>), typeof(CustomOverviewCanvas), new PropertyMetadata(new List<IFlowItemVM>(), InOutColumn_PropertyChanged));

        /// <summary>
        /// Gets or sets a collection of items displayed as thumbnails on this canvas.
        /// </summary>
        public IList<IFlowItemVM> InOutColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(InOutColumn_Property); }
            set { SetValue(InOutColumn_Property, value); }
        }

        /// <summary>
        /// Handler for when the InOutColumn property is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void InOutColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Mirrors the InputColumn handler, redrawing through the InOutColumn instance
            // overload.
            CustomOverviewCanvas canvas = sender as CustomOverviewCanvas;
            if (canvas != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged oldValue = e.OldValue as INotifyCollectionChanged;
                    if (oldValue != null)
                    {
                        oldValue.CollectionChanged -= canvas.Item_Column_Changed;
                    }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged newValue = e.NewValue as INotifyCollectionChanged;

                    if (newValue != null)
                    {
                        newValue.CollectionChanged += canvas.Item_Column_Changed;

                        canvas.InOutColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }
        #endregion

        #region Gating Group Column
        /// <summary>
        /// Same registration pattern as InputColumn, for the gating group column.
        /// </summary>
        public static readonly DependencyProperty GatingGroupColumn_Property =
        DependencyProperty.Register("GatingGroupColumn", typeof(IList<IFlowItemVM>), typeof(CustomOverviewCanvas), new PropertyMetadata(new List<IFlowItemVM>(), GatingGroupColumn_PropertyChanged));

        /// <summary>
        /// Gets or sets a collection of items displayed as thumbnails on this canvas.
        /// </summary>
        public IList<IFlowItemVM> GatingGroupColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(GatingGroupColumn_Property); }
            set { SetValue(GatingGroupColumn_Property, value); }
        }

        /// <summary>
        /// Handler for when the GatingGroupColumn property is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void GatingGroupColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Mirrors the InputColumn handler, redrawing through the GatingGroupColumn instance
            // overload.
            CustomOverviewCanvas canvas = sender as CustomOverviewCanvas;
            if (canvas != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged oldValue = e.OldValue as INotifyCollectionChanged;
                    if (oldValue != null)
                    {
                        oldValue.CollectionChanged -= canvas.Item_Column_Changed;
                    }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged newValue = e.NewValue as INotifyCollectionChanged;

                    if (newValue != null)
                    {
                        newValue.CollectionChanged += canvas.Item_Column_Changed;
                        canvas.GatingGroupColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }
        #endregion

        #region Input Group Column
        /// <summary>
        /// Same registration pattern as InputColumn, for the input group column.
        /// </summary>
        public static readonly DependencyProperty InputGroupColumn_Property =
        DependencyProperty.Register("InputGroupColumn", typeof(IList<IFlowItemVM>), typeof(CustomOverviewCanvas), new PropertyMetadata(new List<IFlowItemVM>(), InputGroupColumn_PropertyChanged));

        /// <summary>
        /// Gets or sets a collection of items displayed as thumbnails on this canvas.
        /// </summary>
        public IList<IFlowItemVM> InputGroupColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(InputGroupColumn_Property); }
            set { SetValue(InputGroupColumn_Property, value); }
        }

        /// <summary>
        /// Handler for when the InputGroupColumn property is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void InputGroupColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Mirrors the InputColumn handler, redrawing through the InputGroupColumn instance
            // overload.
            CustomOverviewCanvas canvas = sender as CustomOverviewCanvas;
            if (canvas != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged oldValue = e.OldValue as INotifyCollectionChanged;
                    if (oldValue != null)
                    {
                        oldValue.CollectionChanged -= canvas.Item_Column_Changed;
                    }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged newValue = e.NewValue as INotifyCollectionChanged;

                    if (newValue != null)
                    {
                        newValue.CollectionChanged += canvas.Item_Column_Changed;
                        canvas.InputGroupColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }
        #endregion
        #region Output Group Column
        /// <summary>
        /// Same registration pattern as InputColumn, for the output group column.
        /// </summary>
        public static readonly DependencyProperty OutputGroupColumn_Property =
        DependencyProperty.Register("OutputGroupColumn", typeof(IList<IFlowItemVM>), typeof(CustomOverviewCanvas), new PropertyMetadata(new List<IFlowItemVM>(), OutputGroupColumn_PropertyChanged));

        /// <summary>
        /// Gets or sets a collection of items displayed as thumbnails on this canvas.
        /// </summary>
        public IList<IFlowItemVM> OutputGroupColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(OutputGroupColumn_Property); }
            set { SetValue(OutputGroupColumn_Property, value); }
        }

        /// <summary>
        /// Handler for when the OutputGroupColumn property is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OutputGroupColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Mirrors the InputColumn handler, redrawing through the OutputGroupColumn instance
            // overload.
            CustomOverviewCanvas canvas = sender as CustomOverviewCanvas;
            if (canvas != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged oldValue = e.OldValue as INotifyCollectionChanged;
                    if (oldValue != null)
                    {
                        oldValue.CollectionChanged -= canvas.Item_Column_Changed;
                    }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged newValue = e.NewValue as INotifyCollectionChanged;

                    if (newValue != null)
                    {
                        newValue.CollectionChanged += canvas.Item_Column_Changed;
                        canvas.OutputGroupColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }
        #endregion

        #region Input/Output Group Column
        /// <summary>
        /// Same registration pattern as InputColumn, for the input/output group column.
        /// </summary>
        public static readonly DependencyProperty InOutGroupColumn_Property =
        DependencyProperty.Register("InOutGroupColumn", typeof(IList<IFlowItemVM>), typeof(CustomOverviewCanvas), new PropertyMetadata(new List<IFlowItemVM>(), InOutGroupColumn_PropertyChanged));


        /// <summary>
        /// Holds the input/output group items and is read and written through
        /// InOutGroupColumn_Property like the other six columns.
        /// </summary>
        public IList<IFlowItemVM> InOutGroupColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(InOutGroupColumn_Property); }
            set { SetValue(InOutGroupColumn_Property, value); }
        }

        /// <summary>
        /// Handler for when the InOutGroupColumn property is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void InOutGroupColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Mirrors the InputColumn handler, redrawing through the InOutGroupColumn instance
            // overload.
            CustomOverviewCanvas canvas = sender as CustomOverviewCanvas;
            if (canvas != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged oldValue = e.OldValue as INotifyCollectionChanged;
                    if (oldValue != null)
                    {
                        oldValue.CollectionChanged -= canvas.Item_Column_Changed;
                    }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged newValue = e.NewValue as INotifyCollectionChanged;

                    if (newValue != null)
                    {
                        newValue.CollectionChanged += canvas.Item_Column_Changed;
                        canvas.InOutGroupColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }
        #endregion

        #region CollectionChanged
        /// <summary>
        /// One handler is shared by all seven columns, so it never looks at which list sent the
        /// event; Add and Remove work only on the items carried in the event arguments, while Reset
        /// checks every column.
        /// </summary>
        private void Item_Column_Changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // NewItems holds the added items, and each one is drawn at its own X and Y
                    // rather than at a position derived from its index.
                    AddItems(e.NewItems);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // Removal goes by the Thumbnail each removed item reports, so an item that
                    // never got a thumbnail is passed over.
                    RemoveItems(e.OldItems);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    //do nothing
                    break;
                // Thumbnails are placed by each item's X and Y, not by list order, so a move needs
                // no layout change.
                case NotifyCollectionChangedAction.Move:
                    //do nothing
                    break;
                // Reset, which Clear raises, carries no OldItems, so thumbnails whose items are no
                // longer in any watched column are removed.
                case NotifyCollectionChangedAction.Reset:
                    RemoveStaleThumbnails();
                    break;

            }
        }
        #endregion

        #region Custom Delegate
        /// <summary>
        /// Its single list parameter matches InitChannelGroupColumn, which lets
        /// Dispatcher.BeginInvoke pass the new column as the one argument.
        /// </summary>
        public delegate void CustomcanvasEventHandler(IList<IFlowItemVM> items);

        /// <summary>
        /// Runs on the dispatcher after the property change has returned and enumerates the list as
        /// it stands at that moment.
        /// </summary>
        private void InitChannelGroupColumn(IList<IFlowItemVM> newItems)
        {
            foreach (IFlowItemVM child in newItems)
            {
                EnsureThumbnailAddingMoreItem(child);
            }
        }
        #endregion
        #region DependencyPropertyValueChanged method
        /// <summary>
        /// Redraw step for a newly assigned InputColumn. Old thumbnails are removed only when the
        /// old list was observable, because only observable lists were ever drawn; copying it into
        /// a new List gives RemoveItems a fixed snapshot to enumerate.
        /// </summary>
        private void InputColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            if (oldValue is INotifyCollectionChanged)
            {
                RemoveItems(new List<IFlowItemVM>(oldValue));
            }
            // An empty list queues nothing. For a list of three items of which two implement
            // IFlowItemThumbnail, the queued call adds two thumbnails.
            if (newValue.Count > 0)
            {
                // BeginInvoke defers the drawing to a later dispatcher operation instead of adding
                // children inside the property change callback.
                this.Dispatcher.BeginInvoke(new CustomcanvasEventHandler(InitChannelGroupColumn), newValue);
            }

        }
        /// <summary>
        /// Same steps as the InputColumn overload, applied to OutputColumn.
        /// </summary>
        private void OutputColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            if (oldValue is INotifyCollectionChanged)
            {
                RemoveItems(new List<IFlowItemVM>(oldValue));
            }
            if (newValue.Count > 0)
            {
                this.Dispatcher.BeginInvoke(new CustomcanvasEventHandler(InitChannelGroupColumn), newValue);
            }

        }
        /// <summary>
        /// Same steps as the InputColumn overload, applied to InOutColumn.
        /// </summary>
        private void InOutColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            if (oldValue is INotifyCollectionChanged)
            {
                RemoveItems(new List<IFlowItemVM>(oldValue));
            }
            if (newValue.Count > 0)
            {
                this.Dispatcher.BeginInvoke(new CustomcanvasEventHandler(InitChannelGroupColumn), newValue);
            }

        }
        /// <summary>
        /// Same steps as the InputColumn overload, applied to GatingGroupColumn.
        /// </summary>
        private void GatingGroupColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            if (oldValue is INotifyCollectionChanged)
            {
                RemoveItems(new List<IFlowItemVM>(oldValue));
            }
            if (newValue.Count > 0)
            {
                this.Dispatcher.BeginInvoke(new CustomcanvasEventHandler(InitChannelGroupColumn), newValue);
            }
        }
        /// <summary>
        /// Same steps as the InputColumn overload, applied to InputGroupColumn.
        /// </summary>
        private void InputGroupColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            if (oldValue is INotifyCollectionChanged)
            {
                RemoveItems(new List<IFlowItemVM>(oldValue));
            }
            if (newValue.Count > 0)
            {
                this.Dispatcher.BeginInvoke(new CustomcanvasEventHandler(InitChannelGroupColumn), newValue);
            }
        }
        /// <summary>
        /// Same steps as the InputColumn overload, applied to OutputGroupColumn.
        /// </summary>
        private void OutputGroupColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            if (oldValue is INotifyCollectionChanged)
            {
                RemoveItems(new List<IFlowItemVM>(oldValue));
            }
            if (newValue.Count > 0)
            {
                this.Dispatcher.BeginInvoke(new CustomcanvasEventHandler(InitChannelGroupColumn), newValue);
            }
        }
        /// <summary>
        /// Same steps as the InputColumn overload, applied to InOutGroupColumn.
        /// </summary>
        private void InOutGroupColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            if (oldValue is INotifyCollectionChanged)
            {
                RemoveItems(new List<IFlowItemVM>(oldValue));
            }
            if (newValue.Count > 0)
            {
                this.Dispatcher.BeginInvoke(new CustomcanvasEventHandler(InitChannelGroupColumn), newValue);
            }
        }
        #endregion
        #region Adding/Removing Items after initialization
        /// <summary>
        /// Keeps only the thumbnails of items still in an observed column; every other child is
        /// removed.
        /// </summary>
        private void RemoveStaleThumbnails()
        {
            // Collects the Thumbnail of every item in each observable column; the set compares
            // elements by reference, so it holds exactly the children to keep.
            HashSet<UIElement> kept = new HashSet<UIElement>();
            foreach (IList<IFlowItemVM> column in new IList<IFlowItemVM>[] { InputColumn, OutputColumn, InOutColumn, GatingGroupColumn, InputGroupColumn, OutputGroupColumn, InOutGroupColumn })
            {
                // Plain lists, including the shared default, are skipped, which matches the fact
                // that only observable columns are ever drawn.
                if (column is INotifyCollectionChanged)
                {
                    foreach (IFlowItemVM item in column)
                    {
                        IFlowItemThumbnail itemThumbnail = item as IFlowItemThumbnail;
                        if (itemThumbnail != null && itemThumbnail.Thumbnail != null)
                        {
                            kept.Add(itemThumbnail.Thumbnail);
                        }
                    }
                }
            }
            // Walks backwards so that RemoveAt does not shift children not yet visited. With
            // children A, B and C and kept {A, C}: i = 2 keeps C, i = 1 removes B, and i = 0 keeps
            // A.
            for (int i = this.Children.Count - 1; i >= 0; i--)
            {
                // Any child that is not such a thumbnail is removed as well, whatever added it.
                if (!kept.Contains(this.Children[i]))
                {
                    this.Children.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Takes a non-generic IList so it accepts both event OldItems and the snapshot lists;
        /// entries that are not IFlowItemThumbnail, or whose Thumbnail is null, are skipped.
        /// </summary>
        private void RemoveItems(IList list)
        {
            foreach (object itemObj in list)
            {
                IFlowItemThumbnail itemThumbnail = itemObj as IFlowItemThumbnail;
                if (itemThumbnail != null && itemThumbnail.Thumbnail != null)
                {
                    this.Children.Remove(itemThumbnail.Thumbnail);
                }
            }

        }
        /// <summary>
        /// Public entry that draws each entry of the list; an entry that is not an IFlowItemVM
        /// becomes null and fails the thumbnail check, so nothing is added for it.
        /// </summary>
        public void AddItems(IList list)
        {
            foreach (object child in list)
                EnsureThumbnailAddingMoreItem(child as IFlowItemVM);
        }

        /// <summary>
        /// Adds the element returned by CreateThumbnail, then positions the element that the
        /// Thumbnail property returns, so the two are expected to be the same element; Canvas.Left
        /// and Canvas.Top come straight from the item's X and Y.
        /// </summary>
        private void EnsureThumbnailAddingMoreItem(IFlowItemVM child)
        {
            IFlowItemThumbnail childThumbnail = child as IFlowItemThumbnail;
            if (childThumbnail != null)
            {
                this.Children.Add(childThumbnail.CreateThumbnail());
                SetLeft(childThumbnail.Thumbnail, child.X);
                SetTop(childThumbnail.Thumbnail, child.Y);
            }
        }
        #endregion
    }
}
