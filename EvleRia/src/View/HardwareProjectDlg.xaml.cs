/*
 * Window that lists the comparison rows passed to its constructor by binding them to the
 * DataDisplay control.
 */
using System.Collections.Generic;
using System.Windows;
using EvleRia.ViewModel;

namespace EvleRia.View
{
    /// <summary>
    /// Interaction logic for HardwareProjectDlg.xaml
    /// </summary>
    public partial class HardwareProjectDlg : Window
    {
        public HardwareProjectDlg (IEnumerable<HardwareProjectCompare> data)
        {
            InitializeComponent();
            // InitializeComponent must run first so DataDisplay exists before its ItemsSource is
            // assigned.
            DataDisplay.ItemsSource = data;
        }
    }
}
