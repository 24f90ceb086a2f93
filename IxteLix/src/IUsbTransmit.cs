/*
 * Declares a USB transmit channel: name, mute and open-mic enable bytes, gain with its limits, ID
 * and location, with payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IUsbTransmit
    {
        uint ID { get; set; }
        string Name { get; set; }
        byte Mute { get; set; }
        byte NumberOpenMicsEnable { get; set; }
        /// <summary>
        /// Gain, GainMin and GainMax have separate setters, and nothing in this contract keeps Gain
        /// between the other two.
        /// </summary>
        decimal Gain { get; set; }
        decimal GainMax { get; set; }
        decimal GainMin { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CUsbTransmit usbtransmit);
    }
}
