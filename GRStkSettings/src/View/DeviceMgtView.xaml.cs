/*
 * Code-behind for the DeviceMgtView user control; it only builds the XAML-defined content, so all
 * layout and bindings live in the markup.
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
    /// Interaction logic for DeviceMgtView.xaml
    /// </summary>
    public partial class DeviceMgtView : UserControl
    {
        public DeviceMgtView()
        {
            InitializeComponent();
        }
    }
}
