/*
 * Holds the reply to a version command: a success flag, device identification, a version string
 * and a message, converted to and from a packet of type 16. Setters validate each value before
 * storing it in _VersionCmd and then raise PropertyChanged. GetPacketData writes the four fixed
 * fields as 8 bytes and appends the two strings as nested payloads. SetPacketData reads them back
 * in the same order through the setters.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace IxteLix
{
	public class CVersionCmd : IVersionCmd, INotifyPropertyChanged
	{

		// Constructors/Destructors
		public CVersionCmd()
		{
			// Starts both strings as empty rather than null before SetDefaultValues runs the
			// validating setters.
			this._VersionCmd.VersionString = string.Empty;
			this._VersionCmd.Message = string.Empty;
			this.SetDefaultValues();
		}

		public CVersionCmd(CVersionCmd versioncmd) : this()
		{
			this.SetValues(versioncmd);
		}

		~CVersionCmd()
		{
		}

		// Properties
		public Boolean SuccessStatus
		{
			get
			{
				return this._VersionCmd.SuccessStatus;
			}
			set
			{
				bool v = value;
				if ( this.IsValidSuccessStatus(v) )
				{
					this._VersionCmd.SuccessStatus = v;
					this.OnPropertyChanged("SuccessStatus");
				}
			}
		}

		public UInt32 DeviceID
		{
			get
			{
				return this._VersionCmd.DeviceID;
			}
			set
			{
				uint v = value;
				// Device IDs above 4294967000 are reduced to it, as in CVersion.ID.
				if ( v > 4294967000 )
					v = 4294967000;
				if ( v < 0 )
					v = 0;
				if ( this.IsValidDeviceID(v) )
				{
					this._VersionCmd.DeviceID = v;
					this.OnPropertyChanged("DeviceID");
				}
			}
		}

		public UInt16 DeviceType
		{
			get
			{
				return this._VersionCmd.DeviceType;
			}
			set
			{
				ushort v = value;
				if ( v > 65535 )
					v = 65535;
				if ( v < 0 )
					v = 0;
				if ( this.IsValidDeviceType(v) )
				{
					this._VersionCmd.DeviceType = v;
					this.OnPropertyChanged("DeviceType");
				}
			}
		}

		public Byte DeviceTypeNumber
		{
			get
			{
				return this._VersionCmd.DeviceTypeNumber;
			}
			set
			{
				byte v = value;
				if ( v > 255 )
					v = 255;
				if ( v < 0 )
					v = 0;
				if ( this.IsValidDeviceTypeNumber(v) )
				{
					this._VersionCmd.DeviceTypeNumber = v;
					this.OnPropertyChanged("DeviceTypeNumber");
				}
			}
		}

		public String VersionString
		{
			get
			{
				return this._VersionCmd.VersionString;
			}
			set
			{
				string v = value;
				// A null string or one longer than 256 characters is ignored, and the previous
				// value is kept.
				if ( this.IsValidVersionString(v) )
				{
					this._VersionCmd.VersionString = v;
					this.OnPropertyChanged("VersionString");
				}
			}
		}

		public String Message
		{
			get
			{
				return this._VersionCmd.Message;
			}
			set
			{
				string v = value;
				if ( this.IsValidMessage(v) )
				{
					this._VersionCmd.Message = v;
					this.OnPropertyChanged("Message");
				}
			}
		}

		// Public Methods
		public virtual void SetDefaultValues()
		{
			this.SuccessStatus = false;
			this.DeviceID = 0;
			this.DeviceType = 0;
			this.DeviceTypeNumber = 0;
			this.VersionString = "";
			this.Message = "";
		}

		public void SetValues(CVersionCmd versioncmd)
		{
			this.SuccessStatus = versioncmd.SuccessStatus;
			this.DeviceID = versioncmd.DeviceID;
			this.DeviceType = versioncmd.DeviceType;
			this.DeviceTypeNumber = versioncmd.DeviceTypeNumber;
			this.VersionString = versioncmd.VersionString;
			this.Message = versioncmd.Message;
		}

		public override bool Equals(object other)
		{
			return ( other is CVersionCmd )
				&& this._VersionCmd.SuccessStatus == ( (CVersionCmd)other )._VersionCmd.SuccessStatus
				&& this._VersionCmd.DeviceID == ( (CVersionCmd)other )._VersionCmd.DeviceID
				&& this._VersionCmd.DeviceType == ( (CVersionCmd)other )._VersionCmd.DeviceType
				&& this._VersionCmd.DeviceTypeNumber == ( (CVersionCmd)other )._VersionCmd.DeviceTypeNumber
				&& this._VersionCmd.VersionString == ( (CVersionCmd)other )._VersionCmd.VersionString
				&& this._VersionCmd.Message == ( (CVersionCmd)other )._VersionCmd.Message;
		}

		public override int GetHashCode()
		{
			// Consistent with Equals, but only two hash values are possible because it uses the
			// success flag alone.
			return this._VersionCmd.SuccessStatus.GetHashCode();
		}

		public virtual bool IsValid()
		{
			return (
				this.IsValidSuccessStatus(this._VersionCmd.SuccessStatus)
				&& this.IsValidDeviceID(this._VersionCmd.DeviceID)
				&& this.IsValidDeviceType(this._VersionCmd.DeviceType)
				&& this.IsValidDeviceTypeNumber(this._VersionCmd.DeviceTypeNumber)
				&& this.IsValidVersionString(this._VersionCmd.VersionString)
				&& this.IsValidMessage(this._VersionCmd.Message)
			);
		}

		public virtual C1Packet.SPacket GetPacketData()
		{
			C1Packet.SPacket packet;
			// Builds the packet in one pass with no exception handling, so any failure propagates
			// to the caller.
			C1Packet.InitPacket(out packet, 16, 3);

			C1Packet.SPayload versionPayload = C1Packet.CreateStringPayload(this._VersionCmd.VersionString, 0);
			C1Packet.SPayload messagePayload = C1Packet.CreateStringPayload(this._VersionCmd.Message, 0);

			uint index = 0;
			// The fixed part is 8 bytes (1 bool, 4 ID, 2 type, 1 type number); two strings of 12
			// and 20 payload bytes give 40.
			uint size = (uint)( 8 + versionPayload.Header.PayloadLength + messagePayload.Header.PayloadLength );
			packet.Payload.Payload = new byte[size];

			// BitConverter.GetBytes(bool) produces one byte, which is why the index moves by 1.
			BitConverter.GetBytes(this._VersionCmd.SuccessStatus).CopyTo(packet.Payload.Payload, index);
			index++;
			BitConverter.GetBytes(this._VersionCmd.DeviceID).CopyTo(packet.Payload.Payload, index);
			index += 4;
			BitConverter.GetBytes(this._VersionCmd.DeviceType).CopyTo(packet.Payload.Payload, index);
			index += 2;
			// The nested payloads start at offset 8, version string first and then message, in the
			// order SetPacketData expects.
			packet.Payload.Payload[index++] = this._VersionCmd.DeviceTypeNumber;
			C1Packet.PayloadToByteArray(versionPayload).CopyTo(packet.Payload.Payload, index);
			index += versionPayload.Header.PayloadLength;
			C1Packet.PayloadToByteArray(messagePayload).CopyTo(packet.Payload.Payload, index);
			index += messagePayload.Header.PayloadLength;

			// Called after every byte has been written, so it sees the complete payload.
			C1Packet.CalculatePacketLength(ref packet);

			return packet;
		}

		public virtual bool SetPacketData(C1Packet.SPacket packet)
		{
			bool success = true;

			// Packets of any other type return false without touching the fields.
			if ( packet.Payload.Header.PayloadType == 16/*rmrMT_VERSIONCMD*/ )
			{
				try
				{
					uint index = 0;

					// Each field goes through its setter, so an out-of-range value is clamped or
					// rejected but the read still succeeds.
					this.SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
					index++;
					this.DeviceID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
					index += 4;
					this.DeviceType = BitConverter.ToUInt16(packet.Payload.Payload, (int)index);
					index += 2;
					this.DeviceTypeNumber = packet.Payload.Payload[index++];

					// ByteArrayToPayload advances index past the nested payload, so the message is
					// read from where the version string ends.
					C1Packet.SPayload versionPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					// A decoded string longer than 256 characters is rejected by the setter: the
					// old value stays and the method still returns true.
					this.VersionString = Encoding.UTF8.GetString(versionPayload.Payload);

					C1Packet.SPayload messagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					this.Message = Encoding.UTF8.GetString(messagePayload.Payload);
				}
				catch
				{
					// A truncated buffer throws here; fields read before the failure keep their
					// new values.
					success = false;
				}
			}
			else
				success = false;

			return success;
		}

		// Protected Methods
		protected bool IsValidSuccessStatus(Boolean successstatus)
		{
			// Every bool is accepted.
			return true;
		}

		protected bool IsValidDeviceID(UInt32 deviceid)
		{
			bool success = true;

			// Accepts 0 through 4294967000, the limit the DeviceID setter clamps to.
			if ( deviceid < 0 || deviceid > 4294967000 )
				success = false;
			else if ( ( deviceid % 1 ) != 0 && deviceid != 4294967000 )
				success = false;

			return success;
		}

		protected bool IsValidDeviceType(UInt16 devicetype)
		{
			bool success = true;

			// Every UInt16 value passes this check.
			if ( devicetype < 0 || devicetype > 65535 )
				success = false;
			else if ( ( devicetype % 1 ) != 0 && devicetype != 65535 )
				success = false;

			return success;
		}

		protected bool IsValidDeviceTypeNumber(Byte devicetypenumber)
		{
			bool success = true;

			if ( devicetypenumber < 0 || devicetypenumber > 255 )
				success = false;
			else if ( ( devicetypenumber % 1 ) != 0 && devicetypenumber != 255 )
				success = false;

			return success;
		}

		protected bool IsValidVersionString(String versionstring)
		{
			bool success = true;

			// Length counts UTF-16 characters, not encoded bytes.
			if ( versionstring == null || versionstring.Length < 0 || versionstring.Length > 256 )
				success = false;

			return success;
		}

		protected bool IsValidMessage(String message)
		{
			bool success = true;

			if ( message == null || message.Length < 0 || message.Length > 256 )
				success = false;

			return success;
		}

		// Events
		public virtual event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string name)
		{
			// Nothing in this class clears _SendNotification, so a notification goes out whenever
			// there is a subscriber.
			if ( this.PropertyChanged != null && this._SendNotification )
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		// Structures
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct SVersionCmd
		{
			/// <summary>
			/// Holds the current values; the wire bytes are written field by field in
			/// GetPacketData, not copied from this struct.
			/// </summary>
			public bool SuccessStatus;
			public UInt32 DeviceID;
			public UInt16 DeviceType;
			public Byte DeviceTypeNumber;
			public String VersionString;
			public String Message;
		}

		// Variables
		private SVersionCmd _VersionCmd;
		/// <summary>
		/// Always true in this class; it is kept so that OnPropertyChanged has the same gate as
		/// CVersion.
		/// </summary>
		private bool _SendNotification = true;

	}

}
