/*
 * Declares a container that holds an array of CTimedEvent entries under one ID and location, with
 * validation and conversion to and from an SPayload.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ITimedEvents
    {
        uint ID { get; set; }
        CTimedEvent[] TimedEvent { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CTimedEvents timedevents);
    }
}
