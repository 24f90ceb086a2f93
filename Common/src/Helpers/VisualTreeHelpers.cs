using System.Windows;
using System.Windows.Media;

namespace Common.Helpers
{
    /// <summary>
    /// Walks the visual tree.
    /// </summary>
    public static class VisualTreeHelpers
    {
        /// <summary>
        /// The nearest element of type T above the given one in the visual tree (the element
        /// itself not counted), or null when there is none.
        /// </summary>
        public static T FindAncestor<T>(DependencyObject element) where T : DependencyObject
        {
            DependencyObject parent = element == null ? null : VisualTreeHelper.GetParent(element);
            while (parent != null && !(parent is T))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }
            return parent as T;
        }
    }
}
