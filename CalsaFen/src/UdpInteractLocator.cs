/*
 * Runs Interact discovery on UdpLocatorBase. It differs from the Converge locator only in its port
 * arguments and its query, the eight ASCII bytes of "RAVII?\r\n"; replies go straight to
 * SendDeviceArrival.
 */
using System;
using System.Net;
using System.Text;

namespace CalsaFen
{
    internal class UdpInteractLocator : UdpLocatorBase, IDisposable
    {
        #region Constructors and Destructors

        internal UdpInteractLocator()
            : base(C1LocatorCommon.InteractListenPort, 0)
        {
        }

        ~UdpInteractLocator()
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
        /// Guarded by _Done in the same way as the Converge locator, so repeated calls while
        /// running neither start locating again nor add the query again.
        /// </summary>
        internal void StartLocating()
        {
            if (_Done)
            {
                _Done = false;

                AddDiscoveryQuery(Encoding.ASCII.GetBytes("RAVII?\r\n"));

                StartLocating("InteractDiscoverThread");
            }
        }

        /// <summary>
        /// Setting _Done first lets StartLocating run again after the base stop.
        /// </summary>
        internal override void StopLocating()
        {
            _Done = true;
            base.StopLocating();
        }

        #endregion

        #region Methods

        protected override void SocketWatcher_GotData(IPAddress address, byte[] data, int length)
        {
            SendDeviceArrival(address, data);
        }

        #endregion
    }
}
