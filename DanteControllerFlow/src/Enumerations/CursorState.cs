/*
 * Cursor states for idle, route drawing, moving, and hovering over a route or text box.
 */
namespace DanteControllerFlow.Enumerations
{
    public enum CursorState
    {
        Normal,
        StartRoutingCreatingMemberShip,
        ValidEndingRoutingCreatingMemberShip,
        MovingCanvasOrItem,
        HoverOnRoute,
        HoverOnTextBox
    }
}
