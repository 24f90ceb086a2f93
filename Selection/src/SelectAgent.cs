/*
 * Holds a discovery agent and three most-recently-used lists behind the ISelect interface, and
 * hands them out through read-only properties. The caller supplies all four at construction and
 * they are never replaced. Dispose releases only the discovery agent; the MRU lists are left to
 * their owner.
 */
using System;
using Common;
using Common.Interfaces;

namespace Selection
{
    public class SelectAgent: ISelect, IDisposable
    {
        DiscoveryAgent _discoveryAgent;

        FileMRU _fileMRU;
        ConnectionMRU _connectionMRU;
        ManualConnectionMRU _manualConnectionMRU;

        public SelectAgent(DiscoveryAgent discoveryAgent, FileMRU fileMRU, ConnectionMRU connectionMRU,ManualConnectionMRU manualconnectionMRU)
        {
            _discoveryAgent = discoveryAgent;
            _fileMRU = fileMRU;
            _connectionMRU = connectionMRU;
            _manualConnectionMRU = manualconnectionMRU;
        }

        public void Dispose()
        {
            // A null discovery agent passed to the constructor is tolerated, and Dispose then does
            // nothing.
            if (_discoveryAgent != null)
                _discoveryAgent.Dispose();
        }


        #region ISelect Members

        /// <summary>
        /// The property is typed as the interface, so ISelect callers see only IDiscoveryAgent
        /// members.
        /// </summary>
        public IDiscoveryAgent DiscoveryAgent
        {
            get { return _discoveryAgent; }
        }

        public FileMRU FileMRU
        {
            get { return _fileMRU; }
        }

        public ConnectionMRU ConnectionMRU
        {
            get { return _connectionMRU; }
        }

        public ManualConnectionMRU ManualConnectionMRU
        {
            get { return _manualConnectionMRU; }
        }

        #endregion
    }
}
