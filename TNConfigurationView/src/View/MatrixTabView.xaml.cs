using System.Windows.Controls;

namespace TNConfigurationView.View
{
    /// <summary>
    /// Interaction logic for MatrixTabView.xaml:
    /// the live matrix and output-reference tabs, each showing the control its view model builds.
    /// </summary>
    public partial class MatrixTabView : UserControl
    {
        public MatrixTabView()
        {
            InitializeComponent();
        }
    }
}
