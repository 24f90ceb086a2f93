using System;

namespace DanteController.Model.ModelVO
{
    /// <summary>
    /// One row of the network status view.
    /// </summary>
    public class NetworkStatusVO
    {
        public String Name { get; set; }

        public String LatencySetting { get; set; }

        public bool LatencyStatus { get; set; }

        public bool PacketErrors { get; set; }

        public String PrimaryStatus { get; set; }

        public String PrimaryTXBW { get; set; }

        public String PrimaryRXBW { get; set; }

        public String SecondaryStatus { get; set; }

        public String SecondaryTXBW { get; set; }

        public String SecondaryRXBW { get; set; }

        public String SubscriptionStatus { get; set; }
    }
}
