using System.Windows.Controls;
using System.Windows.Media;
using FlowView.Resources;

namespace FlowView.Container
{
    /// <summary>
    /// The minimap's canvas: the whole flow content's area, on which the minimap's view-port
    /// rectangle is placed; a press on it centres the view-port there.
    /// </summary>
    public class CustomOverviewCanvas : Canvas
    {
        public CustomOverviewCanvas()
        {
            Width = FlowStyle.MAIN_CONTENT_SIZE;
            Height = FlowStyle.MAIN_CONTENT_SIZE;
            Background = Brushes.Transparent;
        }
    }
}
