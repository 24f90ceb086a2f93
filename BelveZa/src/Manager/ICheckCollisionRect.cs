namespace BelveZa.Manager
{
    /// <summary>
    /// Marks a manager that checks a candidate rectangle against the placed items
    /// (FlowManager's IsOverlappedOnTheCollection).
    /// </summary>
    public interface ICheckCollisionRect
    {
    }
}
