/*
 * Window with a gain control and a close button; the constructor only lays the window out and
 * bounds the control.
 */
using System.Windows;

namespace PCMatrix.View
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
            // Lay it out
            InitializeComponent();
            // With 0.5 steps, the range -20 to 12 spans 64 increments.
            gainControl.Minimum = -20.0;
            gainControl.Maximum = 12;
            gainControl.Increment = 0.5;
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
