using System.Windows.Controls;

namespace ObbeTo.View
{
    /// <summary>
    /// Interaction logic for MarriageUC.xaml: the project's devices beside the hardware found,
    /// paired by serial number, from MarriageVM.
    /// </summary>
    public partial class MarriageUC : UserControl
    {
        public MarriageUC()
        {
            InitializeComponent();
        }
    }
}
