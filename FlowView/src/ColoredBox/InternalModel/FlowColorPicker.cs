/*
 * Color picker that swaps the inherited standard palette for a fixed list of nine named colors and
 * suppresses the base class's mouse-up handling.
 */
using System.Collections.ObjectModel;
using Xceed.Wpf.Toolkit;

namespace FlowView.ColoredBox.InternalModel
{
    class FlowColorPicker : ColorPicker
    {
        public FlowColorPicker() : base() 
        {
            // The list is filled in display order and assigned to StandardColors as a whole,
            // replacing the default palette.
            ObservableCollection<ColorItem> list = new ObservableCollection<ColorItem>();
            list.Add(new ColorItem(System.Windows.Media.Colors.White, "White"));
            list.Add(new ColorItem(System.Windows.Media.Colors.Gray, "Gray"));
            list.Add(new ColorItem(System.Windows.Media.Colors.Black, "Black"));
            list.Add(new ColorItem(System.Windows.Media.Colors.Red, "Red"));
            list.Add(new ColorItem(System.Windows.Media.Colors.Green, "Green"));
            list.Add(new ColorItem(System.Windows.Media.Colors.Blue, "Blue"));
            list.Add(new ColorItem(System.Windows.Media.Colors.Yellow, "Yellow"));
            list.Add(new ColorItem(System.Windows.Media.Colors.Orange, "Orange"));
            list.Add(new ColorItem(System.Windows.Media.Colors.Purple, "Purple"));

            this.StandardColors = list;
        }

        /// <summary>
        /// The empty override never calls the base method, so ColorPicker's own mouse-up behavior
        /// does not run for this control.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Input.MouseButtonEventArgs e){}
    }
}
