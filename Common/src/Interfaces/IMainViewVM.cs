/*
 * Hooks that a main view model receives when its view is entered and exited.
 */
namespace Common.Interfaces
{
    public interface IMainViewVM
    {
        void EnterView();

        void ExitView();
    }
}
