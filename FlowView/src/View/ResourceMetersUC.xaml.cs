/*
 * Code-behind for the resource meters view; it only loads the XAML layout.
 */
using FlowView.ViewModel;
using ModelDialogs;
using System.Windows;
using System.Windows.Controls;

namespace FlowView.View
{
    public partial class ResourceMetersUC : UserControl
    {
        public ResourceMetersUC()
        {
            InitializeComponent();
        }
    }
}
