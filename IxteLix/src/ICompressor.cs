/*
 * Dynamics block with ratio, attack, release, threshold, gain, an optional delay and an enable
 * byte, each field with its own numeric type. Its state crosses over as a C1Packet.SPayload, and
 * SetValues takes a CCompressor.
 */
using IxteLix;


namespace IxteLix
{
    public interface ICompressor
    {
        #region Properties

        /**************.  Compressor Properties *****************/
        byte CompressorRatio { get; set; }
        /// <summary>
        /// Attack and Release are ushort, so each is limited to 0 through 65535 in whatever unit
        /// the implementation uses. DelayTime, Gain and Threshold are decimal, which holds base-ten
        /// fractions such as 0.5 exactly.
        /// </summary>
        ushort Release { get; set; }
        decimal DelayTime { get; set; }
        uint ID { get; set; }
        byte CompressorGroup { get; set; }
        byte Enable { get; set; }
        decimal Gain { get; set; }
        decimal Threshold { get; set; }
        byte GateRatio { get; set; }
        ushort Attack { get; set; }
        byte DelayEnable { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  Compressor Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CCompressor compressor);
        #endregion
    }
}
