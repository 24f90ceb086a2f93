namespace FlowView.Manager.Hightlight
{
    /// <summary>
    /// The direction a highlighting walk takes from an item: its left or right routes, its middle
    /// routes up to its parent or down to its children, its input or output reference tags, or its
    /// association lines up or down.
    /// </summary>
    public enum HighlightStrategy
    {
        Left,
        Right,
        Up,
        Down,
        InputTag,
        OutputTag,
        AssociationUp,
        AssociationDown
    }
}
