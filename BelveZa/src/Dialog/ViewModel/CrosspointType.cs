/*
 * Crosspoint route kinds with fixed numbers; ViewableRouteType copies them.
 */
namespace BelveZa.Dialog.ViewModel {

    public enum CrosspointType {

        None = 0,
        Gated = 3,
        NonGated = 4,
        PreAEC = 5,
        Crosspoint = 1

    }
}
