using System.Windows.Controls;

namespace DeviceProps.View
{
    /// <summary>
    /// One VoIP phone's settings, over a VoipPhoneOneVM as DataContext.
    /// </summary>
    public partial class VoipPhoneOneUC : UserControl
    {
        public VoipPhoneOneUC()
        {
            InitializeComponent();
        }
    }
}
