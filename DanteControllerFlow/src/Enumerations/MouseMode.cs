/*
 * Two mouse modes for the flow canvas: moving items or routing.
 */
namespace DanteControllerFlow.Enumerations
{
    public enum MouseMode
    {
        MovingMode, RoutingMode
    }
}
