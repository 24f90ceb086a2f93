/*
 * Extends IChannel with network addressing strings, serial-link settings, bundle parameters,
 * receive and transmit bundle arrays, two ulong MAC values, contact and location text, and four
 * version strings. Reads and writes go through C1Packet.SPayload. Because the IChannel methods are
 * declared again, one implementation serves both interfaces.
 */
using IxteLix;


namespace IxteLix
{
    public interface ICobraNet : IChannel
    {
        #region Properties

        /**************.  CobraNet Properties *****************/
        string IPAddress { get; set; }
        string SerialNumber { get; set; }
        byte BaudRate { get; set; }
        string MacAddress { get; set; }
        byte Persistence { get; set; }
        byte ConductorPriority { get; set; }
        byte BundleBitDepth { get; set; }
        byte BundleLatency { get; set; }
        byte BundleMaxUnicast { get; set; }
        string Contact { get; set; }
        string Location { get; set; }
        /// <summary>
        /// Bundle numbers are ushort and bundle types are byte, held in separate arrays for receive
        /// and for transmit. Nothing here forces a number array and its type array to have the same
        /// length.
        /// </summary>
        ushort[] RxBundleNumber { get; set; }
        byte[] RxBundleType { get; set; }
        ushort[] TxBundleNumber { get; set; }
        byte[] TxBundleType { get; set; }
        /// <summary>
        /// These MAC fields are ulong, while MacAddress above is a string. A ulong has 64 bits,
        /// which is enough for a 48-bit MAC address.
        /// </summary>
        ulong RxMacAddress { get; set; }
        ulong TxMacAddress { get; set; }
        byte SerialEnable { get; set; }
        string DeviceVersion { get; set; }
        string FpgaVersion { get; set; }
        string BlackfinVersion { get; set; }
        string CobraNetVersion { get; set; }
        #endregion
        #region Methods

        /**************.  CobraNet Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CCobraNet cobranet);
        #endregion
    }
}
