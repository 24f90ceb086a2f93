/*
 * Code-behind for the filter dialog window; the constructor only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace TNViewFilterProj.View
{
    public partial class TNViewFilterDlg : Window
    {
        public TNViewFilterDlg()
        {
            InitializeComponent();
        }
    }
}
