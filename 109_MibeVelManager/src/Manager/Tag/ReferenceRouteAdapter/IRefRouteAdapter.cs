using MibeVel.ChannelViewModel;

namespace MibeVel.Manager.Tag.ReferenceRouteAdapter {
    /// <summary>
    /// Keeps reference routes in step with flow view events: highlighting and opacity changes.
    /// </summary>
    public interface IRefRouteAdapter {
        void UpdateRefRouteWhenHighlighted(FlowTagVM flowTagVM);
        void UpdateRefRouteWhenHighlightedByContextMenuOfChannel(FlowTagVM flowTagVM);
        void ChangeRefRouteOpacity(FlowLazyChannelVM channel, double opacityLevel);
    }
}
