using MibeVel.ChannelViewModel;

namespace MibeVel.Manager.Tag.ReferenceRouteAdapter {
    /// <summary>
    /// Keeps reference routes in step with flow view events: switching back, adding, removing,
    /// selecting, highlighting and opacity changes.
    /// </summary>
    public interface IRefRouteAdapter {
        void UpdateRefRouteWhenSwitchBackFlowView(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager);
        void UpdateRefRouteWhenAdding(FlowReferentRouteVM refRoute, FlowManager flowManager);
        void UpdateRefRouteWhenRemoving(FlowReferentRouteVM refRoute, FlowManager flowManager);
        void UpdateRefRouteWhenSelecting(FlowLazyChannelVM channel);
        void UpdateRefRouteWhenHighlighted(FlowTagVM flowTagVM);
        void UpdateRefRouteWhenHighlightedByContextMenuOfChannel(FlowTagVM flowTagVM);
        void ChangeRefRouteOpacity(FlowLazyChannelVM channel, double opacityLevel);
    }
}
