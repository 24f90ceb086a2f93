/*
 * Hosts a command editor bound to a CmdEditorVM and copies its ShowCommandTextHint flag onto that
 * view model.
 */
namespace MacroCommandCompiler.View
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using MacroCommandCompiler.ViewModel;

    /// <summary>
    /// Interaction logic for CmdEditor.xaml
    /// </summary>
    public partial class CmdEditor : UserControl
    {
        public CmdEditor()
        {
            InitializeComponent();
        }

        public CmdEditor(CmdEditorVM vm) : this()
        {
            DataContext = vm;
        }

        /// <summary>
        /// Default false; bindings and styles call SetValue directly and skip the CLR setter, so
        /// only assignments in code reach the view model.
        /// </summary>
        public static readonly DependencyProperty ShowCommandTextHintProperty = DependencyProperty.Register("ShowCommandTextHint", typeof(bool), typeof(CmdEditor), new PropertyMetadata(false));


        public bool ShowCommandTextHint
        {
            get => (bool)GetValue(ShowCommandTextHintProperty);
            set
            {
                SetValue(ShowCommandTextHintProperty, value);
                // With no CmdEditorVM data context yet, the flag stays on the control and is not
                // pushed later.
                if (DataContext is CmdEditorVM vm)
                {
                    vm.ShowCommandTextHint = value;
                }
            }
        }


        private void ClearWhenLostFocus(object sender, RoutedEventArgs e)
        {
        }

        ~CmdEditor()
        {
            GC.Collect();
            GC.SuppressFinalize(this);
        }

        private void ComboBox_RequestBringIntoView(object sender, System.Windows.RequestBringIntoViewEventArgs e)
        {
            // Handling the request stops enclosing scroll viewers from scrolling to the combo box.
            e.Handled = true;
        }
    }
}
