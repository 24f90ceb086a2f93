using System.Windows;

namespace HDLMatrix.View
{
    /// <summary>
    /// The crosspoint's level and mute dialog; HDLConfigVM opens it with a SetAttenuation2DlgVM,
    /// which hands each change to the crosspoint manager while the dialog is open.
    /// </summary>
    public partial class SetAttenuation2Dlg : Window
    {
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
