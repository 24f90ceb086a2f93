/*
 * Lists the application's views and the states a view may require. The toolbar visibility
 * converter maps each EViewRequiredState value to a set of visible buttons.
 */
namespace SyteVel.Enumerations
{
    public enum EView
    {
        None,
        StartSelect,
        OfflineSelect,
        OnlineSelect,
        Settings,
        SharedFlowView,
        OfflineMatrix,
        OnlineMatrix,
        OfflineChannelProperties,
        OnlineChannelProperties,
        Admin,
        ProjectProperties,
    }

    public enum EViewRequiredState
    {
        None,
        Project,
        Connected,
        Live
    }

}
