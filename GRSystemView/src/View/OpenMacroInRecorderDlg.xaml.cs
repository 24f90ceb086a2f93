/*
 * Macro chooser: the given names fill a combo box with the first preselected, and OK stores the
 * chosen position in SelectedItemIndex and sets DialogResult true.
 */
using System.Collections.Generic;
using System.Windows;

namespace GRSystemView.View
{
    /// <summary>
    /// Interaction logic for OpenMacroInRecorderDlg.xaml
    /// </summary>
    public partial class OpenMacroInRecorderDlg : Window
    {
        public OpenMacroInRecorderDlg(List<string> macroList)
        {
            InitializeComponent();

            MacroListComboBox.ItemsSource = macroList;
            MacroListComboBox.SelectedIndex = 0;
        }

        public int SelectedItemIndex { get; set; }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The caller indexes macroList with this after ShowDialog returns true.
            SelectedItemIndex = MacroListComboBox.SelectedIndex;
            DialogResult = true;
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
