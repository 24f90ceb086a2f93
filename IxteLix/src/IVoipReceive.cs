/*
 * Declares the contract for a VoIP receive channel. To the inherited input and channel members it
 * adds ring, auto answer, connect tone, call waiting and priority answer settings and a noise
 * cancellation object. It also declares its own validation, defaults, comparison, copy and payload
 * conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface IVoipReceive : IInput, IChannel
    {
        /// <summary>
        /// VoIP receive channel. It inherits input and channel members. PriorityNumbers is a string
        /// array, and it can be null or empty.
        /// </summary>
        byte AutoAnswerRings { get; set; }
        byte RingerSelection { get; set; }
        byte AudibleConnectEnable { get; set; }
        byte AutoAnswerEnable { get; set; }
        byte ClearEffectEnable { get; set; }
        byte RingerEnable { get; set; }
        decimal AudibleConnectLevel { get; set; }
        decimal DialToneLevel { get; set; }
        decimal DTMFLevel { get; set; }
        decimal RingerLevel { get; set; }
        /// <summary>
        /// Each entry is a separate number string, so the array length sets how many priority
        /// numbers there are.
        /// </summary>
        string[] PriorityNumbers { get; set; }
        byte CallWaitingEnable { get; set; }
        byte PriorityAnswerEnable { get; set; }
        CNoiseCancellation NoiseCancellation { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CVoipReceive voipreceive);
    }
}
