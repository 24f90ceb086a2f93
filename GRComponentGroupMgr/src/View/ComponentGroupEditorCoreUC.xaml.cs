/*
 * Keeps three scroll viewers in step. Scrolling the main view moves the top strip horizontally and
 * the left strip vertically, and scrolling either strip moves the main view along that strip's
 * axis.
 */
using System.Windows.Controls;

namespace GRComponentGroupMgr.View
{
    public partial class ComponentGroupEditorCoreUC : UserControl
    {
        public ComponentGroupEditorCoreUC()
        {
            InitializeComponent();
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            topSV.ScrollToHorizontalOffset(e.HorizontalOffset);
            leftSV.ScrollToVerticalOffset(e.VerticalOffset);
        }

        private void ScrollViewer_ComponentScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            MainSV.ScrollToHorizontalOffset(e.HorizontalOffset);
        }

        private void ScrollViewer_GroupScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            MainSV.ScrollToVerticalOffset(e.VerticalOffset);
        }
    }
}
