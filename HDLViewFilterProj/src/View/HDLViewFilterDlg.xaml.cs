using System.Windows;
using System.Windows.Controls;

namespace HDLViewFilterProj.View
{
    public partial class HDLViewFilterDlg : Window
    {
        /// <summary>
        /// Code-behind only builds the window; data, commands and closing come from the bound view
        /// model.
        /// </summary>
        public HDLViewFilterDlg()
        {
            InitializeComponent();
        }
    }
}
