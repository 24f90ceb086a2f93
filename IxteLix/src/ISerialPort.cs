/*
 * Declares the contract for serial port settings, each line setting held as a single byte, with an
 * ID, location and conversion to and from an SPayload.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ISerialPort
    {
        byte BaudRate { get; set; }
        byte FlowControl { get; set; }
        uint ID { get; set; }
        byte DataBits { get; set; }
        byte StopBits { get; set; }
        byte Parity { get; set; }
        byte Echo { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        /// <summary>
        /// Every object already has Equals and GetHashCode, so an implementation that overrides one
        /// should override the other so that equal settings hash alike.
        /// </summary>
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CSerialPort serialport);
    }
}
