namespace FlowView.Interfaces
{
    /// <summary>
    /// A coloured box's view model: a boundary box drawn behind the flow's items.
    /// </summary>
    public interface IColoredBox
    {
    }
}
