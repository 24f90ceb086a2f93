using System.Windows.Controls;

namespace Templates.View
{
    /// <summary>
    /// Interaction logic for ExportUC.xaml. Code-behind only builds the control; the list, the
    /// selection and the commands come from the bound ExportVM.
    /// </summary>
    public partial class ExportUC : UserControl
    {
        public ExportUC()
        {
            InitializeComponent();
        }
    }
}
