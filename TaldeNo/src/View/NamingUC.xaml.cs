/*
 * WPF user control whose code only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace TaldeNo.View
{
    /// <summary>
    /// NamingUC.xaml 的交互逻辑
    /// </summary>
    public partial class NamingUC : UserControl
    {
        public NamingUC()
        {
            // Named XAML elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
