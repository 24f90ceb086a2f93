/*
 * Declares a signal generator contract: a type selector, decimal frequency and amplitude, sweep
 * start, end, increment, rate and repeat settings, and an enable byte, with payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ISignalGenerator
    {
        decimal Frequency { get; set; }
        byte SignalGeneratorType { get; set; }
        decimal Amplitude { get; set; }
        ushort SweepRate { get; set; }
        byte SweepRepeat { get; set; }
        uint ID { get; set; }
        byte Enable { get; set; }
        /// <summary>
        /// The sweep frequencies are ushort, so unlike Frequency they hold only whole values from 0
        /// to 65535.
        /// </summary>
        ushort SweepEndFrequency { get; set; }
        ushort SweepIncrementFrequency { get; set; }
        ushort SweepStartFrequency { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CSignalGenerator signalgenerator);
    }
}
