/*
 * Shows a hover-dimming expander inside a popup. The expander is closed while the main window is
 * minimized or inactive, and its earlier open state comes back afterwards. On load, the control
 * subscribes to the hosting window's moves and to the main window's state and activation events.
 * Window moves and layout updates both call UpdateOffsets, which makes the popup re-place itself.
 * The main-window handlers share _savedExpansionState, so a state saved by minimizing or
 * deactivating is restored by whichever restore event fires first.
 */
using System.Windows;
using System.Windows.Controls;
using ZoomAndPan;

namespace FlowView.View
{
    public partial class HoverDimmingUC : UserControl
    {
        /// <summary>
        /// Holds the expander state saved on minimize or deactivate; null means there is nothing to
        /// restore.
        /// </summary>
        private bool? _savedExpansionState;

        public HoverDimmingUC()
        {
            InitializeComponent();
        }

        private void HoverDimmingUC_OnLoaded(object sender, RoutedEventArgs e)
        {
            Window window = Window.GetWindow(this);
            // Outside a window, no handlers are attached at all.
            if (window == null) return;

            window.LocationChanged += (o, args) => { UpdateOffsets(); };

            System.Windows.Application.Current.MainWindow.StateChanged += (o, args) =>
            {
                // Example: minimizing while expanded saves true and collapses the expander; going
                // back to Normal re-expands it and clears the saved value.
                switch (System.Windows.Application.Current.MainWindow.WindowState)
                {
                    case WindowState.Minimized:
                        _savedExpansionState = HoverDimmingExpander.IsExpanded;
                        HoverDimmingExpander.IsExpanded = false;
                        break;

                    case WindowState.Normal:
                    case WindowState.Maximized:
                        // The null check makes a restore happen only once per save, so a second
                        // Normal/Maximized change leaves the expander as the user set it.
                        if (_savedExpansionState != null)
                        {
                            HoverDimmingExpander.IsExpanded = (bool)_savedExpansionState;
                            _savedExpansionState = null;
                        }

                        break;
                }
            };

            System.Windows.Application.Current.MainWindow.Deactivated += (o, args) =>
            {
                // Unlike the state handler, this overwrites the saved value with whatever the
                // expander shows now.
                _savedExpansionState = HoverDimmingExpander.IsExpanded;
                HoverDimmingExpander.IsExpanded = false;
            };

            System.Windows.Application.Current.MainWindow.Activated += (o, args) =>
            {
                if (_savedExpansionState != null)
                {
                    HoverDimmingExpander.IsExpanded = (bool)_savedExpansionState;
                    _savedExpansionState = null;
                }
            };
        }

        private void HoverDimmingUC_OnLayoutUpdated(object sender, System.EventArgs e)
        {
            UpdateOffsets();
        }
       
        private void UpdateOffsets()
        {
            // This is a hack to prevent the popup from losing its position.
            // The popup loses its position if the window is moved.
            double initHorizontalOffset = HoverDimmingPopUp.HorizontalOffset;
            // Setting a slightly different value and then the original makes each offset change
            // twice, so the popup re-places itself while the final offset stays unchanged.
            HoverDimmingPopUp.HorizontalOffset = initHorizontalOffset + 0.001;
            HoverDimmingPopUp.HorizontalOffset = initHorizontalOffset;

            double initVerticalOffset = HoverDimmingPopUp.VerticalOffset;
            HoverDimmingPopUp.VerticalOffset = initVerticalOffset + 0.001;
            HoverDimmingPopUp.VerticalOffset = initVerticalOffset;
        }
    }
}
