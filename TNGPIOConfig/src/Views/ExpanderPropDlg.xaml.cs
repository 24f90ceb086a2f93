using System.Windows;

namespace TNGPIOConfig.Views
{
    /// <summary>
    /// Interaction logic for ExpanderPropDlg.xaml
    /// </summary>
    public partial class ExpanderPropDlg : Window
    {
        public ExpanderPropDlg()
        {
            InitializeComponent();
        }
    }
}
