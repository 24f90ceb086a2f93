/*
 * Code-behind for the SerialPortSettingsDlg window; it only loads the XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace GRStkSettings.View
{
    /// <summary>
    /// Interaction logic for SerialPortSettingsDlg.xaml
    /// </summary>
    public partial class SerialPortSettingsDlg
    {
        public SerialPortSettingsDlg()
        {
            InitializeComponent();
        }
    }
}
