/*
 * Code-behind for an output connector control that only loads the content defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DanteControllerFlow.ChannelView
{
    public partial class OutputConnector : UserControl
    {
        public OutputConnector()
        {
            InitializeComponent();
        }
    }
}
