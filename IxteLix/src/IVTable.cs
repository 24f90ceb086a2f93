/*
 * Declares a table of CVTableDevice entries with a name, status, byte count and authentication
 * port, with payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IVTable
    {
        string Name { get; set; }
        uint Status { get; set; }
        /// <summary>
        /// Count is a byte, so it can hold at most 255 even if VTableDevice has more entries.
        /// </summary>
        byte Count { get; set; }
        ushort AuthenticationPort { get; set; }
        CVTableDevice[] VTableDevice { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CVTable vtable);
    }
}
