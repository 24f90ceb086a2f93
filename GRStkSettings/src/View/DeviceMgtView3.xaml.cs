/*
 * Code-behind for the DeviceMgtView3 user control; its constructor only loads the XAML-defined
 * content, so behaviour comes from markup and bindings.
 */
using System.Windows;
using System.Windows.Controls;
using GRStkSettings.Properties;


using System.Windows.Controls.Primitives;
using System.Net.NetworkInformation;
using System.Windows.Threading;

namespace GRStkSettings.View
{
    /// <summary>
    /// Interaction logic for DeviceMgtView3.xaml
    /// </summary>
    public partial class DeviceMgtView3 : UserControl
    {
        public DeviceMgtView3()
        {
            InitializeComponent();
        }
    }
}
