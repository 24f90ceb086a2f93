using System.Windows;

namespace DanteController.Business.Wrapper
{
    /// <summary>
    /// Desc:DLL interface 
    /// </summary>
    public partial class NativeMethod
    {
        /// <summary>
        /// The states the driver reports through the connection state callback, in its order.
        /// </summary>
        public enum DanteController_Connection_State
        {
            CONNECTION_IN_RX_TIMEOUT,
            CONNECTION_IN_RX_FAIL,
            CONNECTION_IN_TX_TIMEOUT,
            CONNECTION_IN_TX_FAIL,
            CONNECTION_LOST,
            CONNECTION_ESTABLISHED,
            CONNECTION_NOT_ESTABLISHED,
            Connecting
        }
    }
}
