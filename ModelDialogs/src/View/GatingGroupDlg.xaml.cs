using System.Windows;

namespace ModelDialogs.View
{
    /// <summary>
    /// The gating-group dialog over GatingGroupDlgVM, which 052 and 105 open.
    /// </summary>
    public partial class GatingGroupDlg : Window
    {
        public GatingGroupDlg()
        {
            InitializeComponent();
        }
    }
}
