namespace BelveZa.Manager
{
    /// <summary>
    /// Marks a manager whose layout is checked against the canvas extent (FlowManager's CheckLayout).
    /// </summary>
    public interface ILayoutHandling
    {
    }
}
