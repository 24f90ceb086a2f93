// Stand-in for the GongSolutions.Wpf.DragDrop library, which no package registry serves. It holds
// only the members this suite calls: the drop target's interface and what a drop tells it.
using System;
using System.Collections;
using System.Windows;

namespace GongSolutions.Wpf.DragDrop
{
    /// <summary>
    /// What a drag over or a drop on a target carries: the dragged data, the item and the
    /// collection under the pointer, and what the target answers (the effect and its adorner).
    /// </summary>
    public interface IDropInfo
    {
        object Data { get; }
        object TargetItem { get; }
        IEnumerable TargetCollection { get; }
        Type DropTargetAdorner { get; set; }
        DragDropEffects Effects { get; set; }
    }

    /// <summary>
    /// A view model that accepts drops: DragOver sets the effect it allows, Drop takes the data.
    /// </summary>
    public interface IDropTarget
    {
        void DragOver(IDropInfo dropInfo);
        void Drop(IDropInfo dropInfo);
    }

    /// <summary>
    /// The adorners a target may ask for while an item is dragged over it.
    /// </summary>
    public class DropTargetAdorners
    {
        /// <summary>
        /// A line where the item would be inserted.
        /// </summary>
        public static Type Insert
        {
            get { return typeof(DropTargetInsertionAdorner); }
        }
    }

    /// <summary>
    /// Marks the insertion adorner that DropTargetAdorners.Insert names.
    /// </summary>
    public class DropTargetInsertionAdorner
    {
    }
}
