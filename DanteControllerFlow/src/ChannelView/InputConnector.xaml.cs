/*
 * Code-behind for an input connector control; it only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace DanteControllerFlow.ChannelView
{
    public partial class InputConnector : UserControl
    {
        public InputConnector()
        {
            InitializeComponent();
        }
    }
}
