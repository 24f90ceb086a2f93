namespace Common.Interfaces
{
    public interface ISelect
    {
        /// <summary>
        /// Instantiate the discovery agent so that it keeps an updated list of devices available on the network
        /// </summary>
        IDiscoveryAgent DiscoveryAgent { get; }

        /// <summary>
        /// Recent files, connections and manual connections are kept in separate lists.
        /// </summary>
        FileMRU FileMRU { get; }

        ConnectionMRU ConnectionMRU { get; }

        ManualConnectionMRU ManualConnectionMRU { get; }
    }
}
