/*
 * Session details: user name and password strings, three ushort ports named for command, meter and
 * firmware, a device ID and a ushort device type, and a bool SuccessStatus. The data round-trips
 * through C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface IConnection
    {
        #region Properties

        /**************.  Connection Properties *****************/
        bool SuccessStatus { get; set; }
        string UsrName { get; set; }
        string Password { get; set; }
        /// <summary>
        /// ushort covers 0 through 65535, the full range of an IP port number.
        /// </summary>
        ushort CommandPort { get; set; }
        ushort MeterPort { get; set; }
        ushort FirmwarePort { get; set; }
        uint DeviceID { get; set; }
        ushort DeviceType { get; set; }
        #endregion
        #region Methods

        /**************.  Connection Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CConnection connection);
        #endregion
    }
}
