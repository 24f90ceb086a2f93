namespace DanteController.Model.Enumeration
{
    /// <summary>
    /// How a channel is carried: in no flow, a unicast flow or a multicast flow.
    /// </summary>
    public enum FlowTypeEnum
    {
        NONE,
        UNICAST,
        MULTICAST,
        MULTICAST_INPUT
    }
}
