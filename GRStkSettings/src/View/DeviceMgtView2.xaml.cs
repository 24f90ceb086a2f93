/*
 * Code-behind for the DeviceMgtView2 user control; the constructor only loads the XAML content,
 * leaving layout and bindings to the markup.
 */
using System.Windows;
using System.Windows.Controls;
using GRStkSettings.Properties;


using System.Windows.Controls.Primitives;
using System.Net.NetworkInformation;

namespace GRStkSettings.View
{
    /// <summary>
    /// Interaction logic for DeviceMgtView2.xaml
    /// </summary>
    public partial class DeviceMgtView2 : UserControl
    {
        public DeviceMgtView2()
        {
            InitializeComponent();
        }
    }
}
