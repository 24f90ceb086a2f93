using System.Windows;

namespace PropertyChannels.View
{
    /// <summary>
    /// The dialog a sound reinforcement zone's routing opens to edit its attenuation; its
    /// DataContext is the zone's ZoneVM.
    /// </summary>
    public partial class AttenuationDlg : Window
    {
        public AttenuationDlg()
        {
            InitializeComponent();
        }
    }
}
