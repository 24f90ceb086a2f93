using Common.Interfaces;
using System.Windows.Controls;

namespace Dialog20Manager.View
{
    /// <summary>
    /// Interaction logic for Dialog20GpioUC.xaml
    /// </summary>
    public partial class Dialog20GpioUC : UserControl
    {
        /// <summary>
        /// Only loads the XAML layout; no code-behind logic here.
        /// </summary>
        public Dialog20GpioUC()
        {
            InitializeComponent();
        }
    }
}
