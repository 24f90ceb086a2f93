/*
 * Dialog that edits one attenuation and its mute state. The constructor seeds the gain control and
 * checkbox from the caller's values. OK copies them back into the public fields, while the other
 * button closes without copying anything.
 */
using System.Windows;

namespace PCMatrix.View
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
            // Lay it out
            InitializeComponent();
            gainControl.Minimum = -20.0;
            gainControl.Maximum = 12;
            gainControl.Increment = 0.5;
            gainControl.Value = (double)currentAttenuation;
            isMutedCB.IsChecked = isMuted;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            IsMuted = (bool)isMutedCB.IsChecked;

            NewAttenuation = (decimal)gainControl.Value;

            // Setting DialogResult also closes a window shown as a dialog, so the fields are
            // filled before the caller reads them.
            this.DialogResult = true;
        }
    }
}
