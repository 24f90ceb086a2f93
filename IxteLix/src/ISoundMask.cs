/*
 * Declares a sound mask contract: mode and enable bytes, a ushort timer and a decimal level, with
 * ID, location and conversion to and from an SPayload.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ISoundMask
    {
        byte SoundMaskMode { get; set; }
        ushort SoundMaskTimer { get; set; }
        uint ID { get; set; }
        byte Enable { get; set; }
        decimal Level { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CSoundMask soundmask);
    }
}
