/*
 * Enumerates the observation kinds: device info, network and clock status, event log and routing
 * view.
 */
namespace DanteController.Business.Adapter.Enumerations
{
    public enum ObservationTypeEnum
    {
        DeviceInfo,
        NetworkStatus,
        ClockStatus,
        EventLog,
        RoutingView
    }
}
