/*
 * Keeps a list view scrolled to its last row: the constructor subscribes to changes in the item
 * collection, and each change walks the control's visual tree to its scroll viewer and scrolls it
 * to the bottom.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace ModelDialogs.Helpers
{
    public class AutoScrollListView : ListView
    {
        public AutoScrollListView()
        {
            if (this.Items != null)
            {
                ((System.Collections.Specialized.INotifyCollectionChanged)this.Items).CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(CollectionChange);
            }
        }

        private void CollectionChange(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Skips empty lists and controls whose template has not yet produced any visual
            // children.
            if (this.Items.Count > 0 && VisualTreeHelper.GetChildrenCount(this) > 0)
            {
                // Assumes the template's first child is a Border holding a ScrollViewer; any other
                // template throws an invalid cast here.
                var border = (Border)VisualTreeHelper.GetChild(this, 0);
                if (VisualTreeHelper.GetChildrenCount(border) == 0)
                {
                    return;
                }
                var listView = (ScrollViewer)VisualTreeHelper.GetChild(border, 0);
                listView.ScrollToBottom();
            }
        }
    }
}
