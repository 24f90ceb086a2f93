/*
 * Lists the updater view states, valued 0 (Init) to 6 (Done).
 */
namespace Dialog20Updater.ViewModel
{
    public enum UpdaterViewState
    {
        Init,

        Finding,
        NotFound,
        VersionChooser,
        Progress,
        Failed,
        Done
    }
}
