/*
 * Code-behind for a command list whose rows hold text boxes: when a text box gains keyboard focus,
 * its IUtahCommandVM is marked as being edited and its row is selected, and losing focus clears
 * the flag. Each selection change scrolls the selected item into view.
 */
namespace MacroCommandCompiler.View
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for MacroEditorFrame.xaml
    /// </summary>
    public partial class MacroEditorFrame : UserControl
    {
        public MacroEditorFrame()
        {
            InitializeComponent();
        }

        private void Part_CommandList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Since focusing a text box changes the selection, this also brings the focused row
            // into view.
            part_CommandList.ScrollIntoView(part_CommandList.SelectedItem);
        }

        private void CommandTB_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (sender is FrameworkElement tb && tb.DataContext is IUtahCommandVM vm)
            {
                vm.IsBeingEdited = true;
                // The text box takes the click, so its row becomes the selected command here.
                part_CommandList.SelectedItem = vm;
            }
        }

        private void CommandTB_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (sender is FrameworkElement tb && tb.DataContext is IUtahCommandVM vm)
                vm.IsBeingEdited = false;
        }
    }
}
