/*
 * Code-behind for the hover-dimming view; it only loads the XAML.
 */
using BelveZa.ViewModel;
using BelveZa.PropertyUC.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace BelveZa.PropertyUC.View
{
    public partial class HoverDimmingUC : UserControl
    {
        public HoverDimmingUC()
        {
            InitializeComponent();
        }
    }
}
