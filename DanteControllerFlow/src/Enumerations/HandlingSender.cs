/*
 * The kind of element a handling step came from: channel, route, connector or none.
 */
namespace DanteControllerFlow.Enumerations
{
    public enum HandlingSender
    {
        None,
        Channel,
        Route,
        Connector
    }
}
