/*
 * Declares the contract for a four-part version number tied to an ID and a location. It has the
 * same check, reset, compare, copy and payload conversion members as the other settings records.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IVersion
    {
        /// <summary>
        /// Version split into four bytes, each limited to 0 to 255.
        /// </summary>
        uint ID { get; set; }
        byte Major { get; set; }
        byte Minor { get; set; }
        byte Revision { get; set; }
        byte Build { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CVersion version);
    }
}
