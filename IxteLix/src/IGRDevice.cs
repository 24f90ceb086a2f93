using System;
using System.Linq;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IGRDevice is the interface that is inherited by the CGRDevice class.
	/// </summary>
	public interface IGRDevice
	{
		/// <summary>
		/// This attribute is used to name the DSP.
		/// </summary>
		String Name { get; set; }
		/// <summary>
		/// Together with the name, these fields identify the unit. They are only declared here, so
		/// the value ranges come from the implementing class.
		/// </summary>
		String SerialNumber { get; set; }
		Byte CountryCode { get; set; }
		UInt32 ErrorLogMask { get; set; }
		String MacAddress { get; set; }
		/// <summary>
		/// This is the Primary Key for the Device Table, auto-incrementing and is used for referring to the Device in other tables.
		/// </summary>
		UInt32 ObjectID { get; set; }
		/// <summary>
		/// This enum describes the position of the DSP in an Expansion Group. 
		/// 0 = DSP1 is the 'master', primary DSP in the Room.
		/// 1 = DSP2 is the first secondary DSP in the Room.
		/// 2 = DSP3 is the second secondary DSP in the Room. 
		/// This is to be distinguished from the ID number of a device
		/// </summary>
		Byte Index { get; set; }
		/// <summary>
		/// ID field holds the value of the IP address to which a DSP is connected.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This object describes the Redundant setting per DSP.
		/// </summary>
		Byte Redundant { get; set; }
		/// <summary>
		/// This value is used to indicate whether the Safety Mute was triggered in the room or not.
		/// </summary>
		Byte SafetyMute { get; set; }
		/// <summary>
		/// This enum describes the Expansion Card type the DSP has. It is only relevant to Green River units, not the ECT Hub.
		/// </summary>
		Byte ExpansionCardType { get; set; }
		/// <summary>
		/// This attribute holds the value of the Telnet enable command.
		/// </summary>
		Byte TelnetEnable { get; set; }
		/// <summary>
		/// This attribute holds the value of the Telnet port command.
		/// </summary>
		Int32 TelnetPort { get; set; }
		/// <summary>
		/// This attribute is the IP mask, and is stored in an array of strings.
		/// </summary>
		String[] IPMask { get; set; }
		/// <summary>
		/// This attribute is the DID - Device ID - used to reference resources in the Device.
		/// </summary>
		UInt32 DeviceID { get; set; }
		/// <summary>
		/// This attribute is a flag that indicates the 'make-up' of the unit. 
		/// It indicates the levels of hardware and software, and proves valuable in cases of inter-device comm.
		/// </summary>
		UInt16 DeviceType { get; set; }
		/// <summary>
		/// This attribute holds the firmware version of the Amplifier DSP.
		/// </summary>
		String AmpDSPVersion { get; set; }
		/// <summary>
		/// This attribute holds the firmware version of the Main DSP, also interchangeably known as the Host DSP.
		/// </summary>
		String DeviceVersion { get; set; }
		/// <summary>
		/// This attribute holds the firmware version of the FPGA.
		/// </summary>
		String FpgaVersion { get; set; }
		/// <summary>
		/// This attribute holds the firmware version of the MAIN DSP.
		/// </summary>
		String HostDSPVersion { get; set; }
		/// <summary>
		/// This attribute holds the firmware version of the Satellite DSP.
		/// </summary>
		String SatDSPVersion { get; set; }
		/// <summary>
		/// This attribute holds the firmware version of the Telco DSP.
		/// </summary>
		String TelcoDSPVersion { get; set; }
		/// <summary>
		/// This attribute is the port number that the Dante Card listens for messages on.
		/// </summary>
		UInt16 DanteCustEvtListenPort { get; set; }
		/// <summary>
		/// This attribute is the destination port that the Dante Card listens for messages on.
		/// </summary>
		UInt16 DanteCustEvtDestinationPort { get; set; }
		/// <summary>
		/// This attribute is the multicast IP address that the Dante Card operates on.
		/// </summary>
		String DanteCustEvtMulticastIPAddress { get; set; }
		/// <summary>
		/// This attribute is the virtual device ID of the Device. This is used in all cases to route channels they are connected to a device.
		/// </summary>
		String VirtualDID { get; set; }
		/// <summary>
		/// This is the DanteChannelCount attribute. This holds the number of Dante channels of the Device.
		/// </summary>
		UInt16 DanteChannelCount { get; set; }
		/// <summary>
		/// This is the EthernetValuesObject attribute. This holds the Ethernet Values for the Device.
		/// </summary>
		CEthernetValues EthernetValuesObject { get; set; }
		/// <summary>
		/// This is the LocationID attribute. This holds the Location of the Device.
		/// </summary>
		CLocationID LocationID { get; set; }
		/// <summary>
		/// The serial port, Dante card and redundant device settings are nested objects. The Dante
		/// card info is an array because a device can report more than one card.
		/// </summary>
		CSerialPort SerialPort { get; set; }
		CDanteCardInfo[] DanteCardInfo { get; set; }
		CRedundantDevInfo RedundantDevInfo { get; set; }

		/// <summary>
		/// Implementers should make IsValid, Equals and GetHashCode agree with one another, so that
		/// two devices that compare equal also hash alike.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		/// <summary>
		/// GetPayloadData returns false when the device cannot be encoded. In that case the out
		/// payload is set but should not be sent.
		/// </summary>
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		/// <summary>
		/// isCopy marks a load that only copies values. sendNotifications lets a caller apply a
		/// payload without raising change notifications, for example during bulk loads.
		/// </summary>
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		/// <summary>
		/// SetValues copies from a concrete CGRDevice rather than from the interface, so any other
		/// implementer cannot act as the source.
		/// </summary>
		void SetValues(CGRDevice grdevice);
	}
	#endregion Interface
}
