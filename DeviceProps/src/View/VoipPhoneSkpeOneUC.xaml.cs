using System.Windows.Controls;

namespace DeviceProps.View
{
    /// <summary>
    /// One Skype phone's settings, over a VoipPhoneSkypeOneVM as DataContext.
    /// </summary>
    public partial class VoipPhoneSkpeOneUC : UserControl
    {
        public VoipPhoneSkpeOneUC()
        {
            InitializeComponent();
        }
    }
}
