namespace DanteController.Model.Enumeration
{
    /// <summary>
    /// The state of a subscription or connection between devices and channels.
    /// </summary>
    public enum ConnectToStatusEnum
    {
        UNKNOWN,
        CONNECTED,
        DISCONNECTED,
        ERROR,
        ACCESS_DENIED,
        NOT_EXIST,
        UNRESOLVED,
        SUBSCRIPTION,
        SUBSCRIPTION_OK,
        SUBSCRIPTION_ERROR,
        Subscribed,
        ConnectedOperating,
        Incomplete,
        Switching,
        TO_DASH_AIR
    }
}
