/*
 * Window with a gain control limited to -20 through 12 in steps of 0.5, which its button closes
 * without setting a dialog result.
 */
using System.Windows;
using System.Windows.Controls;

namespace DanteControllerMatrix.View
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
            // The limits are set in code after InitializeComponent, because gainControl exists
            // only once the XAML has loaded.
            gainControl.Minimum = -20;
            gainControl.Maximum = 12;
            gainControl.Increment = 0.5;
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
