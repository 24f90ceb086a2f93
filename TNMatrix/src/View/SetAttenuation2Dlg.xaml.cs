/*
 * Dialog window that limits its gain control to -20 through 12 in steps of 0.5 and simply closes
 * when its close button is clicked, setting no dialog result.
 */
using System.Windows;

namespace TNMatrix.View
{
    /// <summary>
    /// Interaction logic for SetAttenuation2Dlg.xaml
    /// </summary>
    public partial class SetAttenuation2Dlg : Window
    {
        public decimal NewAttenuation;
        public bool IsMuted;

        public SetAttenuation2Dlg()
        {
            InitializeComponent();
            gainControl.Minimum = -20.0;
            gainControl.Maximum = 12.0;
            gainControl.Increment = 0.5;
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }


    }
}
