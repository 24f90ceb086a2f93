using System.Windows;

namespace GRViewFilterProj.View
{
    public partial class GRViewFilterDlg : Window
    {
        /// <summary>
        /// Code-behind only builds the window; data, commands and closing come from the bound view
        /// model (GRViewFilterVM).
        /// </summary>
        public GRViewFilterDlg()
        {
            InitializeComponent();
        }
    }
}
