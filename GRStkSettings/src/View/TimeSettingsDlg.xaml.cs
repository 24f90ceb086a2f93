using System.Windows;

namespace GRStkSettings.View
{
    /// <summary>
    /// Interaction logic for TimeSettingsDlg.xaml
    /// </summary>
    public partial class TimeSettingsDlg 
    {
        /// <summary>
        /// The start time picker and both time-server fields come from XAML.
        /// </summary>
        public TimeSettingsDlg()
        {
            InitializeComponent();
        }
    }
}
