/*
 * Code-behind for a running-properties window that only loads its XAML and adds no handlers or
 * state.
 */
using Common.Interfaces;
using System.Windows;

namespace Dialog20Manager.View
{
    /// <summary>
    /// Interaction logic for Dialog20RunningPropsDlg.xaml
    /// </summary>
    public partial class Dialog20RunningPropsDlg : Window
    {
        public Dialog20RunningPropsDlg()
        {
            InitializeComponent();
        }
    }
}
