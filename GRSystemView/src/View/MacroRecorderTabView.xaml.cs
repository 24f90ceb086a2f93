/*
 * Macro recorder tab that disposes its DataContext along with itself, sizes a detail column to
 * match an expander, and scrolls the command list to its last item when the bound source updates
 * or the selection changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace GRSystemView.View
{
    /// <summary>
    /// Interaction logic for MacroRecorderTabView.xaml
    /// </summary>
    public partial class MacroRecorderTabView : UserControl, IDisposable
    {
        public MacroRecorderTabView()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// The DataContext is cleared only when it was disposable, so the view drops its reference
        /// to the released object.
        /// </summary>
        public void Dispose()
        {
            IDisposable disposable = DataContext as IDisposable;

            if (disposable != null)
            {
                disposable.Dispose();
                DataContext = null;
            }
        }

        private void myExpander_Collapsed(object sender, RoutedEventArgs e)
        {
            // Expander and column widths change together, 30 collapsed and 500 expanded, so the
            // grid column always matches the expander.
            myExpander.Width = 30;
            MacroDetailColumn.Width = new GridLength(30);
        }

        private void myExpander_Expanded(object sender, RoutedEventArgs e)
        {
            myExpander.Width = 500;
            MacroDetailColumn.Width = new GridLength(500);
        }

        private void part_CommandList_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Count - 1 is the newest entry; with 5 commands, Items[4] is scrolled into view.
            object item = part_CommandList.Items[part_CommandList.Items.Count - 1];
            part_CommandList.ScrollIntoView(item);
        }

        private void part_CommandList_SourceUpdated_1(object sender, DataTransferEventArgs e)
        {

        }

        private void part_CommandList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = part_CommandList.Items[part_CommandList.Items.Count - 1];
            part_CommandList.ScrollIntoView(item);
        }
    }
}
