/*
 * Declares contracts for channels that exchange packet payloads, XML-serializable room objects and
 * commands, indexed device property lookups, and group commands. ISingleOperandGroupCommand
 * extends IRCommand, so every group command also carries its ToXml and FromXml pair.
 */
#pragma warning disable CS0660 // Type defines operator == or operator != but does not override Object.Equals(object o)
#pragma warning disable CS0661 // Type defines operator == or operator != but does not override Object.GetHashCode()

using System.Xml.Linq;
using System;

namespace BradeTia
{
	public interface IRChannel
	{
		bool GetPayloadData(out C1Packet.SPayload payload);
		/// <summary>
		/// With only a payload given, isCopy defaults to false and sendNotifications to true.
		/// </summary>
		bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);
		CLocationID LocationID { get; }
		uint ID { get; set; }
		uint ModelID { get; set; }
		string ChannelName { get; set; }
	}

	/// <summary>
	/// ToXml takes the root by ref, so an implementation may replace the caller's element; name and
	/// index default to empty and zero.
	/// </summary>
	public interface IRRoomRObj
	{
		/// <summary>
		/// Serializes to XML
		/// </summary>
		bool ToXml(ref XElement rootNode, string name = "", uint index = 0);

		/// <summary>
		/// Serializes from XML
		/// </summary>
		bool FromXml(XElement rootNode, string name = "");
	}

	public interface IRCommand
	{
		/// <summary>
		/// Serializes to XML
		/// </summary>
		bool ToXml(ref XElement rootNode, string name = "", uint index = 0);

		/// <summary>
		/// Serializes from XML
		/// </summary>
		bool FromXml(XElement rootNode, string name = "");
	}

	public interface IRTimpDevice
	{
		CBeamForm2DeviceProps GetBeamForm2DeviceProps(UInt16 Index);
		CDialog20DeviceProps GetDialog20DeviceProps(UInt16 Index);
		CCP2USBExpanderDeviceProps GetCP2USBExpanderDeviceProps(UInt16 Index);
		CCP2GPIOExpanderDeviceProps GetCP2GPIOExpanderDeviceProps(UInt16 Index);
	}

	/// <summary>
	/// Unlike IRChannel, LocationID here is settable as well as readable.
	/// </summary>
	public interface ISingleOperandGroupCommand : IRCommand
	{
		uint GroupID { get; set; }
		uint GroupType { get; set; }
		string GroupName { get; set; }
		CLocationID LocationID { get; set; }
	}
}
