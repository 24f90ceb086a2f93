/*
 * Lists what the pointer can be over: nothing, a channel group, connector, route, or annotation.
 */
namespace DanteControllerFlow.Enumerations
{
    public enum MousePosition
    {
        None,
        MouseOverChannelGroup,
        MouseOverConnector,
        MouseOverRoute,
        MouseOverSelectedAnnotation,
        MouseOverUnSelectedAnnotation,
        MouseOverSelectedAnnoText,
        MouseOverUnSelectedAnnoText
    }
}
