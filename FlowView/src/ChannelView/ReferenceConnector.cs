using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace FlowView.ChannelView
{
    /// <summary>
    /// A reference tag on a channel or group (its <see cref="ChannelViewModel.FlowTagVM"/>): the
    /// tag's name in a small box, with a menu whose Unroute item raises
    /// <see cref="ReferenceConnector_UnRouteMenuItemClickedEvt"/>.
    /// </summary>
    public class ReferenceConnector : ContentControl
    {
        public event RoutedEventHandler ReferenceConnector_UnRouteMenuItemClickedEvt;

        public ReferenceConnector()
        {
            var name = new TextBlock { Margin = new Thickness(2, 0, 2, 0) };
            name.SetBinding(TextBlock.TextProperty, new Binding("TagName"));
            Content = new Border { BorderBrush = Brushes.Black, BorderThickness = new Thickness(1), Background = Brushes.White, Child = name };
            SetBinding(ToolTipProperty, new Binding("ObjectToolTipInfo"));

            var unroute = new MenuItem { Header = Properties.Resources.Unroute };
            unroute.Click += (sender, e) => ReferenceConnector_UnRouteMenuItemClickedEvt?.Invoke(this, e);
            ContextMenu = new ContextMenu();
            ContextMenu.Items.Add(unroute);
            SetBinding(ContextMenuService.IsEnabledProperty, new Binding("IsEnabledContextMenu"));
        }
    }
}
