/*
 * Items that build, expose and release a thumbnail UI element.
 */
using System.Windows;

namespace DanteControllerFlow.ChannelViewModel
{
    public interface IFlowItemThumbnail
    {
        UIElement Thumbnail { get; }
        UIElement CreateThumbnail();
        void DisposeThumbnail();
    }
}
