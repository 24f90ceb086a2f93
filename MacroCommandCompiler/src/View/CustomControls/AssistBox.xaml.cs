/*
 * Wraps a list box in a user control, exposes it publicly, and keeps the selected item scrolled
 * into view.
 */
using System.Windows.Controls;

namespace MacroCommandCompiler.View.CustomControls
{
    /// <summary>
    /// Interaction logic for AssistBox.xaml
    /// </summary>
    public partial class AssistBox : UserControl
    {
        /// <summary>
        /// Points to the same list box as the named element assistBox, assigned after
        /// InitializeComponent creates it.
        /// </summary>
        public ListBox ListBox;

        public AssistBox()
        {
            InitializeComponent();
            ListBox = assistBox;
        }

        private void AssistBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Brings each newly selected item into view.
            assistBox.ScrollIntoView(assistBox.SelectedItem);
        }
    }
}
