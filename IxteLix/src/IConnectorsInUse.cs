/*
 * Record of which connectors of one device are in use: a DeviceID, a ushort DeviceConnectorType, a
 * ulong of bit flags, an ID and a location, moved through C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface IConnectorsInUse
    {
        #region Properties

        /**************.  ConnectorsInUse Properties *****************/
        uint ID { get; set; }
        uint DeviceID { get; set; }
        ushort DeviceConnectorType { get; set; }
        /// <summary>
        /// A ulong holds 64 bits. If each bit stands for one connector, a value of 5 (binary 101)
        /// marks positions 0 and 2, and at most 64 positions fit.
        /// </summary>
        ulong ConnectorBitFlags { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  ConnectorsInUse Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CConnectorsInUse connectorsinuse);
        #endregion
    }
}
