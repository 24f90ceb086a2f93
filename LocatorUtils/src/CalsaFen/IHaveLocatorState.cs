using Common.Interfaces;

namespace CalsaFen
{
    /// <summary>
    /// A locator that reports the state of the locator service it works through.
    /// </summary>
    public interface IHaveLocatorState
    {
        LocatorServiceStates LocatorServiceState { get; }
    }
}
