/*
 * Code-behind for the flow filter view; it only loads the XAML.
 */
using BelveZa.ViewModel;
using BelveZa.PropertyUC.ViewModel;
using System.Windows;
using System.Windows.Controls;

using Common;

namespace BelveZa.PropertyUC.View
{
    public partial class FlowFilterUC : UserControl
    {
        public FlowFilterUC()
        {
            InitializeComponent();
        }
    }
}
