/*
 * Declares a named virtual reference with an ID, location and a byte VirtualReferenceOutput value,
 * with validation, defaults and conversion to and from an SPayload.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IVirtualReference
    {
        string Name { get; set; }
        byte VirtualReferenceOutput { get; set; }
        uint ID { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CVirtualReference virtualreference);
    }
}
