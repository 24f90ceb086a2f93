/*
 * What a drag started on: a connector, an object, a move handle, a reference connector, or the
 * canvas.
 */
namespace DanteControllerFlow.Enumerations
{
    public enum FlowViewDragType
    {
        None,
        InputConnector,
        OutputConnector,
        Object,
        MoveHandle,
        RefInput,
        RefOutput,
        Canvas,
    }
}
