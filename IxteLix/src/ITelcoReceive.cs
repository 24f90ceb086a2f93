/*
 * Declares the receive side of a telephone line as both an IInput and an IChannel: ring timing and
 * cadence, auto-answer and auto-disconnect, feature switches, decimal levels, dialed and local
 * numbers and a noise cancellation object, with payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ITelcoReceive : IInput, IChannel
    {
        byte TelcoAdaptMode { get; set; }
        byte AutoAnswerRings { get; set; }
        byte RingerSelection { get; set; }
        byte AutoDisconnect { get; set; }
        ushort HookFlashDuration { get; set; }
        byte RingCadence { get; set; }
        ushort RingOnTime { get; set; }
        ushort RingOffTime { get; set; }
        /// <summary>
        /// Each feature switch here is a byte, not a bool, like the byte flags in the other
        /// contracts.
        /// </summary>
        byte AudibleConnectEnable { get; set; }
        byte AutoAnswerEnable { get; set; }
        byte ClearEffectEnable { get; set; }
        byte EchoCancellationEnable { get; set; }
        byte ReceiveBoostEnable { get; set; }
        byte ReceiveReductionEnable { get; set; }
        byte RingerEnable { get; set; }
        byte TelcoLevelControlEnable { get; set; }
        decimal AudibleConnectLevel { get; set; }
        decimal DialToneLevel { get; set; }
        decimal DTMFLevel { get; set; }
        decimal ReceiveBoostLevel { get; set; }
        decimal RingerLevel { get; set; }
        /// <summary>
        /// Phone numbers are strings, so leading zeros and symbols keep the form they were given
        /// in.
        /// </summary>
        string LastNumberDialed { get; set; }
        string LocalNumber { get; set; }
        CNoiseCancellation NoiseCancellation { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CTelcoReceive telcoreceive);
    }
}
