using System.Windows.Controls;

namespace ObbeTo.View
{
    /// <summary>
    /// Interaction logic for AdminView.xaml: the stack's time, logs, configuration and system
    /// commands and the marriage screen, from AdminVM.
    /// </summary>
    public partial class AdminView : UserControl
    {
        public AdminView()
        {
            InitializeComponent();
        }
    }
}
