/*
 * Declares a USB receive channel: name, mute byte, gain with its lower and upper limits, and an
 * automatic gain control object, with payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IUsbReceive
    {
        uint ID { get; set; }
        string Name { get; set; }
        byte Mute { get; set; }
        decimal Gain { get; set; }
        decimal GainMax { get; set; }
        decimal GainMin { get; set; }
        /// <summary>
        /// The type matches IHaveAutomaticGainControl, but the property name is different, so
        /// implementing this interface does not fulfil that one.
        /// </summary>
        CAutomaticGainControl AGC { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CUsbReceive usbreceive);
    }
}
