namespace FlowView.Resizeable
{
    /// <summary>
    /// The side or corner of a box that a Resizer thumb drags.
    /// </summary>
    public enum ResizeDirections
    {
        Top,
        Bottom,
        Left,
        Right,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
