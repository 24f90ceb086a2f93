namespace DanteController.Common.ModelUC
{
    /// <summary>
    /// What the RJ45 connector shows of one network interface: whether it is up and its link speed
    /// in Mbps as text, e.g. "1000".
    /// </summary>
    public class NetworkInterfaceMUC
    {
        public bool IsUp { get; set; }

        public string LinkSpeed { get; set; }
    }
}
