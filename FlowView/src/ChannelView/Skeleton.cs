using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace FlowView.ChannelView
{
    /// <summary>
    /// A placeholder box of its <see cref="ChannelViewModel.SkeletonVM"/>'s size, standing where a flow
    /// item's part will be.
    /// </summary>
    public class Skeleton : Border
    {
        public Skeleton()
        {
            Background = Brushes.WhiteSmoke;
            BorderBrush = Brushes.LightGray;
            BorderThickness = new Thickness(1);
            SetBinding(WidthProperty, new Binding("Width"));
            SetBinding(HeightProperty, new Binding("Height"));
        }
    }
}
