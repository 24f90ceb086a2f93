/*
 * Keeps the IsBeingEdited flag of the view model behind a text box in step with keyboard focus,
 * setting it on focus and clearing it when focus leaves.
 */
namespace MacroCommandCompiler.View
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for StringCmdUC.xaml
    /// </summary>
    public partial class StringCmdUC : UserControl
    {
        public StringCmdUC()
        {
            InitializeComponent();
        }

        private void CommandTB_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // A sender whose data context is not an IUtahCommandVM is ignored.
            if (sender is FrameworkElement tb && tb.DataContext is IUtahCommandVM vm)
                vm.IsBeingEdited = true;
        }

        private void CommandTB_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (sender is FrameworkElement tb && tb.DataContext is IUtahCommandVM vm)
                vm.IsBeingEdited = false;
        }
    }
}
