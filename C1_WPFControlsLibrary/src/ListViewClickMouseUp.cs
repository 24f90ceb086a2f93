using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// A list view whose press on an item already selected changes the selection only when the button
    /// is let go, so that several selected items can be dragged together.
    /// </summary>
    public class ListViewClickMouseUp : ListView
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ClickMouseUpItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is ClickMouseUpItem;
        }

        private class ClickMouseUpItem : ListViewItem
        {
            private bool _selectOnMouseUp;

            protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
            {
                _selectOnMouseUp = IsSelected;
                if (_selectOnMouseUp)
                {
                    e.Handled = true;
                    return;
                }
                base.OnMouseLeftButtonDown(e);
            }

            protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
            {
                if (_selectOnMouseUp)
                {
                    _selectOnMouseUp = false;
                    base.OnMouseLeftButtonDown(e);
                }
                base.OnMouseLeftButtonUp(e);
            }
        }
    }
}
