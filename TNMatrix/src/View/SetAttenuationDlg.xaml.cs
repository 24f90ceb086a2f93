/*
 * Modal attenuation editor that starts from the caller's attenuation and mute state and, on OK,
 * copies the edited values into its public fields before closing with a true dialog result.
 */
using System.Windows;

namespace TNMatrix.View
{
    /// <summary>
    /// Interaction logic for SetAttenuationDlg.xaml
    /// </summary>
    public partial class SetAttenuationDlg : Window
    {
        public decimal NewAttenuation;
        public bool IsMuted;

        public SetAttenuationDlg(decimal currentAttenuation, bool isMuted)
        {            
            InitializeComponent();
            gainControl.Minimum = -20.0;
            gainControl.Maximum = 12.0;
            gainControl.Increment = 0.5;
            gainControl.Value = (double)currentAttenuation;
            isMutedCB.IsChecked = isMuted;
        }

        /// <summary>
        /// Closing without setting DialogResult makes ShowDialog return false, and the public
        /// fields keep their defaults.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            IsMuted = isMutedCB.IsChecked.Value;
            NewAttenuation = (decimal)gainControl.Value;
            
            // Setting DialogResult on a window shown with ShowDialog closes it, so the fields are
            // assigned first.
            DialogResult = true;
        }
    }
}
