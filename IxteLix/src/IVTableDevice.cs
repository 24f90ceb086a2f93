/*
 * Declares the contract for one device table entry: its addresses, device type, per-type counts,
 * an ID node and an array of Dante card records. It also declares validation, defaults, equality,
 * copying and payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IVTableDevice
    {
        /// <summary>
        /// Device table entry. Addresses and the serial number are strings. The Number* fields are
        /// byte counts.
        /// </summary>
        string Name { get; set; }
        string IPAddress { get; set; }
        string SerialNumber { get; set; }
        string MacAddress { get; set; }
        byte GLinkOrder { get; set; }
        ushort DeviceType { get; set; }
        byte NumberBeamFormers { get; set; }
        byte NumberCobraNets { get; set; }
        byte NumberAVBs { get; set; }
        string VirtualDID { get; set; }
        CIDNode IDNode { get; set; }
        /// <summary>
        /// No separate count of cards is declared beside this array, so its length is the only card
        /// count.
        /// </summary>
        CDanteCardInfo[] DanteCardInfo { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CVTableDevice vtabledevice);
    }
}
