/*
 * Route kinds with explicit integers: None is 0, Crosspoint is 1, and no member takes 2.
 */
namespace DanteControllerFlow.Enumerations
{
    public enum ViewableRouteType
    {
        None,
        Gated = 3,
        NonGated = 4,
        PreAEC = 5,
        Crosspoint = 1,
        Clear = 6,
        RouteGroup = 7,
        MixRouteGroup = 8,
        UniformState = 9,
        MixState = 10
    }
}
