/*
 * Code-behind for a toolbar control that reads and toggles state on the ToolbarVM found in its
 * DataContext, and passes fit-to-page, fit-to-selection and grid changes on to outside listeners.
 * On resize it sets exactly one of three shrink flags from the new width and moves the mini map
 * popup. The view-model handlers do nothing when the DataContext is not a ToolbarVM.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using PropertyChannels;
using FlowView.Resources;
using FlowView.ViewModel;

namespace FlowView.View
{
    public partial class ToolbarUC : UserControl
    {
        public ToolbarUC()
        {
            InitializeComponent();
        }

        protected void Dispose(bool disposing) { }

        public event FitCanvasContentsToPageHandler FitCanvasContentsToPageExecuted;
        public event FitCanvasContentsToSelectionHandler FitCanvasContentsToSelectionExecuted;
        /// <summary>
        /// A plain delegate field rather than an event, so a caller can assign it directly and
        /// replace any earlier subscriber.
        /// </summary>
        public Action<bool> ShowGridStateChanged;

        public delegate void FitCanvasContentsToPageHandler();
        public delegate void FitCanvasContentsToSelectionHandler();

        /******************** LAYOUT ********************/

        private void Toolbar_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ToolbarVM toolbarVM = DataContext as ToolbarVM;
            if (toolbarVM == null)
                return;

            double myWidth = e.NewSize.Width;
            // All three flags are cleared first so that only the one chosen below stays true.
            toolbarVM.IsFirstShrink = false;
            toolbarVM.IsSecondShrink = false;
            toolbarVM.IsThirdShrink = false;
            // The third threshold is tested first, so a width under both the third and second
            // thresholds selects the third shrink.
            if (myWidth < FlowStyle.TOOLBAR_THIRD_SHRINK_WIDTH)
                toolbarVM.IsThirdShrink = true;
            else if (myWidth < FlowStyle.TOOLBAR_SECOND_SHRINK_WIDTH)
                toolbarVM.IsSecondShrink = true;
            else
                toolbarVM.IsFirstShrink = true;
            MiniMap.ShiftPopUp(myWidth);
        }

        /******************** TOOLBAR BUTTONS ********************/

        private void PinAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ToolbarVM toolbarVM = DataContext as ToolbarVM;
            if (toolbarVM != null)
                toolbarVM.IsPinningAll = !toolbarVM.IsPinningAll;
        }

        private void ShowHideGrid_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ToolbarVM toolbarVM = DataContext as ToolbarVM;
            if (toolbarVM != null)
            {
                toolbarVM.IsShowingGrid = !toolbarVM.IsShowingGrid;
                // Listeners receive the grid state after the toggle, not before it.
                if (ShowGridStateChanged != null)
                    ShowGridStateChanged(toolbarVM.IsShowingGrid);
            }
        }

        private void FitToPage_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Needed because raising an event with no subscribers would throw a
            // NullReferenceException.
            if (FitCanvasContentsToPageExecuted != null)
                FitCanvasContentsToPageExecuted();
        }

        private void FitToSelection_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (FitCanvasContentsToSelectionExecuted != null)
                FitCanvasContentsToSelectionExecuted();
        }

    }
}
