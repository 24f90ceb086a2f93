/*
 * Lets the user pick an attenuation from -20 to 12 in 0.5 steps, starting at the current value; OK
 * copies it to NewAttenuation and sets DialogResult true, while the other button just closes.
 */
using System.Windows;

namespace GRMatrix.View
{
    public partial class SetAttenuationDlg : Window
    {
        public decimal NewAttenuation;

        public SetAttenuationDlg(decimal currentAttenuation)
        {
            InitializeComponent();

            gainControl.Minimum = -20;
            gainControl.Maximum = 12;
            gainControl.Increment = .5f;

            gainControl.Value = (double)currentAttenuation;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            NewAttenuation = (decimal)gainControl.Value;
            DialogResult = true;
        }
    }
}
