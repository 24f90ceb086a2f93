using System.Windows;
using System.Windows.Controls;

namespace GRStkSettings.View
{
    /// <summary>
    /// Interaction logic for IPSettingsDlg.xaml
    /// </summary>
    public partial class IPSettingsDlg  
    {
        /// <summary>
        /// Static address, subnet, gateway and DNS fields come from XAML.
        /// </summary>
        public IPSettingsDlg()
        {
            InitializeComponent();
        }
    }
}
