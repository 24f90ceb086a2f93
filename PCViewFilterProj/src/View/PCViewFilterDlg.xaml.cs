using System.Windows;

namespace PCViewFilterProj.View
{
    /// <summary>
    /// The view filter dialog; its data, commands and closing come from the bound PCViewFilterVM.
    /// </summary>
    public partial class PCViewFilterDlg : Window
    {
        public PCViewFilterDlg()
        {
            InitializeComponent();
        }
    }
}
