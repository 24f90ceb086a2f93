/*
 * Modal dialog for editing a crosspoint's attenuation and mute state. The constructor loads the
 * current values into the controls. OK copies them into NewAttenuation and IsMuted and sets
 * DialogResult true, while the other button closes without copying anything.
 */
using System.Windows;

namespace DanteControllerMatrix.View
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
            gainControl.Minimum = -20;
            gainControl.Maximum = 12;
            gainControl.Increment = 0.5;
            gainControl.Value = (double)currentAttenuation;
            isMutedCB.IsChecked = isMuted;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            IsMuted = isMutedCB.IsChecked.Value;
            NewAttenuation = (decimal)gainControl.Value;
            // In WPF, setting DialogResult closes a window shown with ShowDialog and makes
            // ShowDialog return true, so callers should read the two fields only when that call
            // returns true.
            DialogResult = true;
        }
    }
}
