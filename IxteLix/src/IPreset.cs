using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IPreset is the interface that is inherited by the CPreset class.
	/// </summary>
	public interface IPreset
		: IConfig
	{
		/// <summary>
		/// This attribute holds the array of IDs for the devices in the preset.
		/// </summary>
		CIDList[] DeviceResourceIDs { get; set; }
		/// <summary>
		/// This attribute holds the array of IDs for the gating groups in the preset.
		/// </summary>
		CIDList[] GatingGroupIDs { get; set; }
		/// <summary>
		/// This attribute holds the array of IDs for the GPIO pins in the preset.
		/// </summary>
		CIDList[] GPIOIDs { get; set; }
		/// <summary>
		/// This attribute holds the array of IDs for the logicalcomponents in the preset.
		/// </summary>
		CIDList[] LogicalComponentIDs { get; set; }
		/// <summary>
		/// This attribute holds the array of IDs for the timers in the preset.
		/// </summary>
		CIDList[] TimerIDs { get; set; }

		/// <summary>
		/// The preset extends IConfig. The ID lists name the members that the preset applies to.
		/// </summary>
		Boolean IsValid();
		new void SetDefaultValues();
		new Boolean Equals(Object other);
		new int GetHashCode();
		/// <summary>
		/// Each of the five ID lists is written into the payload.
		/// </summary>
		new Boolean GetPayloadData(out C1Packet.SPayload payload);
		new Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		new void SetValues(CPreset preset);
	}
	#endregion Interface
}
