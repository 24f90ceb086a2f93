using System.Windows.Controls;

namespace TNSystemView.View
{
    /// <summary>
    /// Interaction logic for GPIOPinSelectorUC.xaml
    /// </summary>
    public partial class GPIOPinSelectorUC : UserControl
    {
        public GPIOPinSelectorUC()
        {
            InitializeComponent();
        }
    }
}
