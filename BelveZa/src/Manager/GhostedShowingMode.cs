/*
 * Internal choice of which ghosted items show; default is All.
 */
namespace BelveZa.Manager
{
    internal enum GhostedShowingMode
    {
        All,
        Intersecting,
        MovedObject,
        None
    };
}
