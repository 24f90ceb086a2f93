using System;
using System.Windows;
using Common.Enumerations;

namespace ModelDialogs.View
{
    /// <summary>
    /// Chooses the state the selected truth-matrix cells are set to, starting at the first cell's.
    /// </summary>
    public partial class SetMultipleTruthConfigDlg : Window
    {
        public SetMultipleTruthConfigDlg(ETruthConfigState truthConfigState)
        {
            InitializeComponent();
            StateCombo.ItemsSource = Enum.GetNames(typeof(ETruthConfigState));
            StateCombo.SelectedItem = truthConfigState.ToString();
        }

        /// <summary>
        /// The name of the state chosen.
        /// </summary>
        public string TruthConfigState
        {
            get { return StateCombo.SelectedItem as string; }
        }

        private void OK_Btn_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
