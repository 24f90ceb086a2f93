using System.Windows.Controls;

namespace SyteVel.View
{
    /// <summary>
    /// The HDL workspace's view: the toolbar, the tab's views and the view shown; its DataContext
    /// is the HDLMainVM.
    /// </summary>
    public partial class HDLMainUC : UserControl
    {
        public HDLMainUC()
        {
            InitializeComponent();
        }
    }
}
