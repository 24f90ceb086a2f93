/*
 * Runs Converge discovery on UdpLocatorBase: it registers a two-byte query and forwards every
 * reply unchanged as a device arrival.
 */
using System;
using System.Net;

namespace CalsaFen
{
    internal class UdpConvergeLocator : UdpLocatorBase, IDisposable
    {
        #region Constructors and Destructors

        internal UdpConvergeLocator()
            : base(C1LocatorCommon.ConvergeListenPort, C1LocatorCommon.ConvergeListenPort)
        {
        }

        ~UdpConvergeLocator()
        {
            Dispose();
        }

        #endregion

        #region Public Methods and Operators

        public override void Dispose()
        {
            base.Dispose();
        }

        void IDisposable.Dispose()
        {
            Dispose();
        }

        /// <summary>
        /// Acts only while _Done is set, as it is after StopLocating, and clears it first, so a
        /// second call while locating neither starts again nor adds the query again. The query is
        /// the sync header 0x77 followed by the family byte 0x04.
        /// </summary>
        internal void StartLocating()
        {
            if (_Done)
            {
                _Done = false;

                AddDiscoveryQuery(new byte[] { _SyncHeader, _ConvergeFamily });

                StartLocating("ConvergeDiscoverThread");
            }
        }

        /// <summary>
        /// _Done is set before the base stop, so a later StartLocating call starts over.
        /// </summary>
        internal override void StopLocating()
        {
            _Done = true;
            base.StopLocating();
        }

        #endregion

        #region Fields

        private const byte _SyncHeader = 0x77;
        private const byte _ConvergeFamily = 0x04;

        #endregion

        #region Methods

        protected override void SocketWatcher_GotData(IPAddress address, byte[] data, int length)
        {
            SendDeviceArrival(address, data);
        }

        #endregion
    }
}
