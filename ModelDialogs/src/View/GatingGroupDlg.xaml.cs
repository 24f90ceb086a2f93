using System.Windows;

namespace ModelDialogs.View
{
    /// <summary>
    /// The gating-group dialog over GatingGroupDlgVM, which FlowView and EvleRia open.
    /// </summary>
    public partial class GatingGroupDlg : Window
    {
        public GatingGroupDlg()
        {
            InitializeComponent();
        }
    }
}
