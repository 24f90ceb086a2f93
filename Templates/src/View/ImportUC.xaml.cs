using System.Windows.Controls;

namespace Templates.View
{
    /// <summary>
    /// Interaction logic for ImportUC.xaml. Code-behind only builds the control; the list, the
    /// selection and the commands come from the bound ImportVM.
    /// </summary>
    public partial class ImportUC : UserControl
    {
        public ImportUC()
        {
            InitializeComponent();
        }
    }
}
