using static BrilaTor.DataTunnelCommon;
namespace BrilaTor
{
    public interface IDevTunnel
    {
        ///user designated name for connection
        string ConnectionString { get; set; }

        //connect to specified device
        EStatusValue Connect();

        //disconnect from the specified device
        EStatusValue Disconnect();

        //Send message to specified device
        EStatusValue SendMessage(EDataType dataType, byte[] data);

        /// <summary>
        /// Text version of SendMessage, for the same data types as the byte-array version.
        /// </summary>
        EStatusValue SendMessage(EDataType dataType, string message);

        //Callback for messages up the tunnel
        event DataReceivedDelegate DataReceived;

        //Callback for Device disconnect
        event DisconnectedDelegate DeviceDisconnected;

    }
}
