using System.Windows;

namespace TNGPIOConfig.Views
{
    /// <summary>
    /// Interaction logic for GPIODiag.xaml
    /// </summary>
    public partial class GPIODiag : Window
    {
        public GPIODiag()
        {
            InitializeComponent();
        }
    }
}
