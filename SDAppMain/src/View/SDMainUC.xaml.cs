/*
 * Code-behind for the main user control; its constructor only loads the XAML-defined layout
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace SDAppMain.View
{
    /// <summary>
    /// SDMainUC.xaml の相互作用ロジック
    /// </summary>
    public partial class SDMainUC : UserControl
    {
        public SDMainUC()
        {          
            InitializeComponent();
        }
    }
}
