/*
 * Holds the details of a drop that reorders an item within an ObservableCollection: the
 * collection, the item, its old and new index, and the effects the source allowed. Effects is the
 * only writable member, for a handler to report what it did, and the internal constructor limits
 * creation to this assembly.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media.Media3D;
using System.Windows.Controls;
namespace BelveZa.Container
{
    public class ProcessDropEventArgs<ItemType> : EventArgs where ItemType : class
    {
        ObservableCollection<ItemType> itemsSource;
        ItemType dataItem;
        int oldIndex;
        int newIndex;
        DragDropEffects allowedEffects;
        DragDropEffects effects;
        /// <summary>
        /// Effects is not assigned here, so it starts as DragDropEffects.None until a handler sets
        /// it.
        /// </summary>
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
        public ObservableCollection<ItemType> ItemsSource { get { return this.itemsSource; } }
        public ItemType DataItem { get { return this.dataItem; } }
        public int OldIndex { get { return this.oldIndex; } }
        public int NewIndex { get { return this.newIndex; } }
        public DragDropEffects AllowedEffects { get { return this.allowedEffects; } }
        public DragDropEffects Effects { get { return this.effects; } set { this.effects = value; } }
    }
}
