namespace FlowView.InternalEnumerations
{
    /// <summary>
    /// Which part of a route follows its moving nodes: the head (its input node moves), the tail
    /// (its output node moves) or the whole route (both move).
    /// </summary>
    public enum MovingComponentType
    {
        None,
        Head,
        Tail,
        EntireObject,
    }
}
