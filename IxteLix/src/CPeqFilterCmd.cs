/*
 * Holds the settings of a parametric EQ filter command (frequency, filter gain, bandwidth, status,
 * ID, enable flag, message, group data and a location ID) and moves them to and from a C1Packet
 * payload. Each property setter clamps numeric input, checks it with its IsValid method, stores it
 * only if it passes, and raises PropertyChanged. Defaults, copies and decoded packets all go
 * through these setters. GetPacketData and SetPacketData share one byte layout in which each
 * decimal takes a 16-byte slot.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using IxteLix;


namespace IxteLix
{
	/// <summary>
	/// Data holder that also implements INotifyPropertyChanged, so bound views see each accepted
	/// change.
	/// </summary>
	public class CPeqFilterCmd : IPeqFilterCmd, INotifyPropertyChanged
	{
		#region SPeqFilterCmd
		/// <summary>
		/// Backing store for the properties. The packet methods encode each field by hand, so this
		/// layout attribute does not decide the wire format.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		struct SPeqFilterCmd
		{
			public decimal Frequency; //!< Min = 20.00, Max = 20000.00, Increment = 0.01
			public decimal FilterGain; //!< Min = -15.00, Max = 15.00, Increment = 0.01
			public decimal Bandwidth; //!< Min = 0.05, Max = 5.00, Increment = 0.01
			public bool SuccessStatus; //!< Min = 0, Max = 1, Increment = 1
			public uint ID; //!< Min = 0, Max = 4294967000, Increment = 1
			public byte Enable; //!< Min = 0, Max = 2, Increment = 1
			public string Message; //!< Min = 0, Max = 64*4, Increment = 1
			public string GroupName; //!< Min = 0, Max = 64*4, Increment = 1
			public uint GroupID; //!< Min = 0, Max = 4294967000, Increment = 1
			public ushort GroupType; //!< Min = 0, Max = 65535, Increment = 1
		};
		/// <summary>
		/// Written only by the constructor and the validating setters, so its fields normally hold
		/// values that passed the IsValid checks.
		/// </summary>
		private SPeqFilterCmd _PeqFilterCmd;
		/// <summary>
		/// Created with the object so LocationID is not null; SetDefaultValues and SetPacketData
		/// work on this instance in place.
		/// </summary>
		private CLocationID _LocationID = new CLocationID();
		#endregion
		#region Constructor
		/// <summary>
		/// The strings are set to empty before SetDefaultValues so the struct holds no null strings
		/// while the defaults are applied.
		/// </summary>
		public CPeqFilterCmd()
		{
			_PeqFilterCmd.Message = String.Empty;
			_PeqFilterCmd.GroupName = String.Empty;
			SetDefaultValues();
		}
		/// <summary>
		/// The default constructor runs first, so a LocationID exists before SetValues replaces it
		/// with one built from the source.
		/// </summary>
		public CPeqFilterCmd(CPeqFilterCmd peqfiltercmd)
			: this()
		{
			SetValues(peqfiltercmd);
		}
		#endregion
		#region Destructor
		~CPeqFilterCmd()
		{
		}
		#endregion

		#region Properties
		public decimal Frequency
		{
			get
			{
				return _PeqFilterCmd.Frequency;
			}
			// Clamped to 20.00..20000.00, so 25000 becomes 20000.00, then checked against the 0.01
			// grid; a rejected value leaves the old frequency and raises no event.
			set
			{
				decimal valFrequency = value;
				if (valFrequency > 20000.00M)
				{
					valFrequency = 20000.00M;
				}
				else if (valFrequency < 20.00M)
				{
					valFrequency = 20.00M;
				}
				if (IsValidFrequency(valFrequency))
				{
					_PeqFilterCmd.Frequency = valFrequency;
					OnPropertyChanged("Frequency");
				}
			}
		}

		public decimal FilterGain
		{
			get
			{
				return _PeqFilterCmd.FilterGain;
			}
			// Clamped to -15.00..15.00, so -20 becomes -15.00. It must then lie on the 0.01 grid,
			// so 3.005 is dropped and the old gain stays.
			set
			{
				decimal valFilterGain = value;
				if (valFilterGain > 15.00M)
				{
					valFilterGain = 15.00M;
				}
				else if (valFilterGain < -15.00M)
				{
					valFilterGain = -15.00M;
				}
				if (IsValidFilterGain(valFilterGain))
				{
					_PeqFilterCmd.FilterGain = valFilterGain;
					OnPropertyChanged("FilterGain");
				}
			}
		}

		public decimal Bandwidth
		{
			get
			{
				return _PeqFilterCmd.Bandwidth;
			}
			// Clamped to 0.05..5.00, so 0.01 becomes 0.05 and 7 becomes 5.00, then checked against
			// the 0.01 grid.
			set
			{
				decimal valBandwidth = value;
				if (valBandwidth > 5.00M)
				{
					valBandwidth = 5.00M;
				}
				else if (valBandwidth < 0.05M)
				{
					valBandwidth = 0.05M;
				}
				if (IsValidBandwidth(valBandwidth))
				{
					_PeqFilterCmd.Bandwidth = valBandwidth;
					OnPropertyChanged("Bandwidth");
				}
			}
		}

		public bool SuccessStatus
		{
			get
			{
				return _PeqFilterCmd.SuccessStatus;
			}
			set
			{
				bool valSuccessStatus = value;
				if (IsValidSuccessStatus(valSuccessStatus))
				{
					_PeqFilterCmd.SuccessStatus = valSuccessStatus;
					OnPropertyChanged("SuccessStatus");
				}
			}
		}

		public uint ID
		{
			get
			{
				return _PeqFilterCmd.ID;
			}
			// Values above 4294967000 are stored as 4294967000; every lower value is stored
			// unchanged.
			set
			{
				uint valID = value;
				if (valID > 4294967000)
				{
					valID = 4294967000;
				}
				else if (valID < 0)
				{
					valID = 0;
				}
				if (IsValidID(valID))
				{
					_PeqFilterCmd.ID = valID;
					OnPropertyChanged("ID");
				}
			}
		}

		public byte Enable
		{
			get
			{
				return _PeqFilterCmd.Enable;
			}
			// Any byte above 2 is stored as 2; 0, 1 and 2 pass unchanged.
			set
			{
				byte valEnable = value;
				if (valEnable > 2)
				{
					valEnable = 2;
				}
				else if (valEnable < 0)
				{
					valEnable = 0;
				}
				if (IsValidEnable(valEnable))
				{
					_PeqFilterCmd.Enable = valEnable;
					OnPropertyChanged("Enable");
				}
			}
		}

		public String Message
		{
			get
			{
				return _PeqFilterCmd.Message;
			}
			// Null or more than 256 characters is rejected, and the old message is kept.
			set
			{
				String valMessage = value;
				if (IsValidMessage(valMessage))
				{
					_PeqFilterCmd.Message = valMessage;
					OnPropertyChanged("Message");
				}
			}
		}

		public String GroupName
		{
			get
			{
				return _PeqFilterCmd.GroupName;
			}
			set
			{
				String valGroupName = value;
				if (IsValidGroupName(valGroupName))
				{
					_PeqFilterCmd.GroupName = valGroupName;
					OnPropertyChanged("GroupName");
				}
			}
		}

		public uint GroupID
		{
			get
			{
				return _PeqFilterCmd.GroupID;
			}
			set
			{
				uint valGroupID = value;
				if (valGroupID > 4294967000)
				{
					valGroupID = 4294967000;
				}
				else if (valGroupID < 0)
				{
					valGroupID = 0;
				}
				if (IsValidGroupID(valGroupID))
				{
					_PeqFilterCmd.GroupID = valGroupID;
					OnPropertyChanged("GroupID");
				}
			}
		}

		public ushort GroupType
		{
			get
			{
				return _PeqFilterCmd.GroupType;
			}
			set
			{
				ushort valGroupType = value;
				if (valGroupType > 65535)
				{
					valGroupType = 65535;
				}
				else if (valGroupType < 0)
				{
					valGroupType = 0;
				}
				if (IsValidGroupType(valGroupType))
				{
					_PeqFilterCmd.GroupType = valGroupType;
					OnPropertyChanged("GroupType");
				}
			}
		}

		/// <summary>
		/// The getter returns the live instance, so changes through it alter this command and
		/// Equals. The setter raises no PropertyChanged.
		/// </summary>
		public CLocationID LocationID
		{
			get
			{
				return _LocationID;
			}
			set
			{
				_LocationID = value;
			}
		}
		#endregion

		/// <summary>
		/// All defaults lie on their grids; bandwidth 0.33 is 330 thousandths, a multiple of 10.
		/// Each setter raises PropertyChanged when a handler is attached.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			Frequency = 1000.00M;
			FilterGain = 0.00M;
			Bandwidth = 0.33M;
			SuccessStatus = false;
			ID = 0;
			Enable = 0;
			Message = "";
			GroupName = "";
			GroupID = 0;
			GroupType = 0;
			LocationID.SetDefaultValues();
		}
		/// <summary>
		/// Copies through the setters, so values are checked again. LocationID gets a new
		/// CLocationID built from the source's instead of sharing it.
		/// </summary>
		public void SetValues(CPeqFilterCmd peqfiltercmd)
		{
			Frequency = peqfiltercmd.Frequency;
			FilterGain = peqfiltercmd.FilterGain;
			Bandwidth = peqfiltercmd.Bandwidth;
			SuccessStatus = peqfiltercmd.SuccessStatus;
			ID = peqfiltercmd.ID;
			Enable = peqfiltercmd.Enable;
			Message = peqfiltercmd.Message;
			GroupName = peqfiltercmd.GroupName;
			GroupID = peqfiltercmd.GroupID;
			GroupType = peqfiltercmd.GroupType;
			LocationID = new CLocationID(peqfiltercmd.LocationID);
		}

		/// <summary>
		/// True only for another CPeqFilterCmd whose ten struct fields and LocationID all match.
		/// </summary>
		public override bool Equals(Object other)
		{
			return ((other is CPeqFilterCmd)
				 && (_PeqFilterCmd.Frequency == ((CPeqFilterCmd)other)._PeqFilterCmd.Frequency)
				 && (_PeqFilterCmd.FilterGain == ((CPeqFilterCmd)other)._PeqFilterCmd.FilterGain)
				 && (_PeqFilterCmd.Bandwidth == ((CPeqFilterCmd)other)._PeqFilterCmd.Bandwidth)
				 && (_PeqFilterCmd.SuccessStatus == ((CPeqFilterCmd)other)._PeqFilterCmd.SuccessStatus)
				 && (_PeqFilterCmd.ID == ((CPeqFilterCmd)other)._PeqFilterCmd.ID)
				 && (_PeqFilterCmd.Enable == ((CPeqFilterCmd)other)._PeqFilterCmd.Enable)
				 && (_PeqFilterCmd.Message == ((CPeqFilterCmd)other)._PeqFilterCmd.Message)
				 && (_PeqFilterCmd.GroupName == ((CPeqFilterCmd)other)._PeqFilterCmd.GroupName)
				 && (_PeqFilterCmd.GroupID == ((CPeqFilterCmd)other)._PeqFilterCmd.GroupID)
				 && (_PeqFilterCmd.GroupType == ((CPeqFilterCmd)other)._PeqFilterCmd.GroupType)
				 && (_LocationID.Equals(((CPeqFilterCmd)other)._LocationID)));
		}
		/// <summary>
		/// Hashes ID alone, which Equals also compares, so equal objects hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return _PeqFilterCmd.ID.GetHashCode();
		}
		/// <summary>
		/// Checks the stored fields again with the setter rules; LocationID is not checked.
		/// </summary>
		public virtual bool IsValid()
		{
			return (IsValidFrequency(_PeqFilterCmd.Frequency)
				 && IsValidFilterGain(_PeqFilterCmd.FilterGain)
				 && IsValidBandwidth(_PeqFilterCmd.Bandwidth)
				 && IsValidSuccessStatus(_PeqFilterCmd.SuccessStatus)
				 && IsValidID(_PeqFilterCmd.ID)
				 && IsValidEnable(_PeqFilterCmd.Enable)
				 && IsValidMessage(_PeqFilterCmd.Message)
				 && IsValidGroupName(_PeqFilterCmd.GroupName)
				 && IsValidGroupID(_PeqFilterCmd.GroupID)
				 && IsValidGroupType(_PeqFilterCmd.GroupType));
		}

		/// <summary>
		/// Builds a PeqFilterCmdResponseType packet. Byte offsets: Frequency at 0, FilterGain at
		/// 16, Bandwidth at 32, SuccessStatus at 48, ID at 49, Enable at 53, and the message
		/// payload from 54. The group name, GroupID, GroupType and location payload follow.
		/// </summary>
		public virtual C1Packet.SPacket GetPacketData()
		{
			C1Packet.SPacket packet;
			C1Packet.InitPacket(out packet, (ushort)PayloadType.PeqFilterCmdResponseType, (ushort)CureModuleType.GroupType1);
			C1Packet.SPayload messagePayload = C1Packet.CreateStringPayload(_PeqFilterCmd.Message, 0x0); //Message
			C1Packet.SPayload groupnamePayload = C1Packet.CreateStringPayload(_PeqFilterCmd.GroupName, 0x0); //Group Name
			C1Packet.SPayload locationIDPayload;
			_LocationID.GetPayloadData(out locationIDPayload); //Location ID
			uint idx = 0x00;
			// Three 16-byte decimal slots make the 12 float widths. The nested payloads are sized
			// by their headers' PayloadLength, the same amounts idx advances by below.
			uint packetsize = (12 * sizeof(float)) + sizeof(bool) + sizeof(uint) + sizeof(byte) + messagePayload.Header.PayloadLength + groupnamePayload.Header.PayloadLength + sizeof(uint) + sizeof(ushort) + locationIDPayload.Header.PayloadLength;
			packet.Payload.Payload = new byte[packetsize];
			// Only the first 4 bytes of each 16-byte slot are written; the remaining 12 keep the
			// zeros of the new array. BitConverter uses the machine's byte order.
			BitConverter.GetBytes((float)_PeqFilterCmd.Frequency).CopyTo(packet.Payload.Payload, idx);
			idx += sizeof(float);
			idx += sizeof(float);
			idx += sizeof(float);
			idx += sizeof(float);
			// The FilterGain slot starts at offset 16, after Frequency's full slot.
			BitConverter.GetBytes((float)_PeqFilterCmd.FilterGain).CopyTo(packet.Payload.Payload, idx);
			idx += sizeof(float);
			idx += sizeof(float);
			idx += sizeof(float);
			idx += sizeof(float);
			// The Bandwidth slot starts at offset 32.
			BitConverter.GetBytes((float)_PeqFilterCmd.Bandwidth).CopyTo(packet.Payload.Payload, idx);
			idx += sizeof(float);
			idx += sizeof(float);
			idx += sizeof(float);
			idx += sizeof(float);
			// SuccessStatus takes one byte at offset 48.
			BitConverter.GetBytes(_PeqFilterCmd.SuccessStatus).CopyTo(packet.Payload.Payload, idx);
			idx += sizeof(bool);
			BitConverter.GetBytes(_PeqFilterCmd.ID).CopyTo(packet.Payload.Payload, idx);
			idx += sizeof(uint);
			// Enable is stored as its raw byte at offset 53, then idx moves to 54.
			packet.Payload.Payload[idx++] = _PeqFilterCmd.Enable;
			C1Packet.PayloadToByteArray(messagePayload).CopyTo(packet.Payload.Payload, idx);
			idx += messagePayload.Header.PayloadLength;
			C1Packet.PayloadToByteArray(groupnamePayload).CopyTo(packet.Payload.Payload, idx);
			idx += groupnamePayload.Header.PayloadLength;
			BitConverter.GetBytes(_PeqFilterCmd.GroupID).CopyTo(packet.Payload.Payload, idx);
			idx += sizeof(uint);
			BitConverter.GetBytes(_PeqFilterCmd.GroupType).CopyTo(packet.Payload.Payload, idx);
			idx += sizeof(ushort);
			C1Packet.PayloadToByteArray(locationIDPayload).CopyTo(packet.Payload.Payload, idx);
			idx += locationIDPayload.Header.PayloadLength;
			// Called after the payload array is complete.
			C1Packet.CalculatePacketLength(ref packet);
			return packet;
		}
		/// <summary>
		/// Returns false without changing any field when the payload type differs. Otherwise it
		/// reads at the offsets GetPacketData writes.
		/// </summary>
		public virtual bool SetPacketData(C1Packet.SPacket packet)
		{
			bool valid = true;
			if (packet.Payload.Header.PayloadType == ((ushort)PayloadType.PeqFilterCmdResponseType))
			{
				try
				{
					uint idx = 0;
					// Each float is widened to decimal and passed through its setter, so clamping
					// and the 0.01 grid check apply to received values.
					Frequency = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)idx);
					idx += sizeof(float);
					idx += sizeof(float);
					idx += sizeof(float);
					idx += sizeof(float);
					FilterGain = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)idx);
					idx += sizeof(float);
					idx += sizeof(float);
					idx += sizeof(float);
					idx += sizeof(float);
					// The Bandwidth slot starts at 32; a value below 0.05 is stored as 0.05 by the
					// setter.
					Bandwidth = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)idx);
					idx += sizeof(float);
					idx += sizeof(float);
					idx += sizeof(float);
					idx += sizeof(float);
					SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)idx);
					idx += sizeof(bool);
					ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)idx);
					idx += sizeof(uint);
					Enable = packet.Payload.Payload[idx++];
					// ByteArrayToPayload moves idx by ref past each nested payload, so GroupID is
					// read right after the group name.
					C1Packet.SPayload messagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref idx); //Message
					Message = Encoding.UTF8.GetString(messagePayload.Payload);
					C1Packet.SPayload groupnamePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref idx); //Group Name
					GroupName = Encoding.UTF8.GetString(groupnamePayload.Payload);
					GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)idx);
					idx += sizeof(uint);
					GroupType = BitConverter.ToUInt16(packet.Payload.Payload, (int)idx);
					idx += sizeof(ushort);
					C1Packet.SPayload locationIDPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref idx); //Location ID
					LocationID.SetPayloadData(locationIDPayload, false, true);
				}
				catch
				{
					// Any exception, such as a payload shorter than the offsets read, gives false.
					// Fields already assigned keep their new values.
					valid = false;
				}
			}
			else
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Compares thousandths as Int64 against 20000..20000000 and requires a multiple of 10, so
		/// 1000.01 (1000010) is valid and 1000.005 (1000005) is not.
		/// </summary>
		protected bool IsValidFrequency(decimal frequency)
		{
			bool valid = true;
			if ((Convert.ToInt64((frequency * 1000.0M)) < Convert.ToInt64(20000.00M)) || (Convert.ToInt64((frequency * 1000.0M)) > Convert.ToInt64(20000000.00M)))
			{
				valid = false;
			}
			else if (((Convert.ToInt64((frequency * 1000.0M)) % Convert.ToInt64(10.00M)) != 0) && (frequency != 20000.000M))
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Works for negative gains too: -15.00 gives -15000, the lower bound. -0.05 gives -50, and
		/// -50 % 10 is 0 in C#, so it passes; -0.055 gives -55 with remainder -5, so it fails.
		/// </summary>
		protected bool IsValidFilterGain(decimal filtergain)
		{
			bool valid = true;
			if ((Convert.ToInt64((filtergain * 1000.0M)) < Convert.ToInt64(-15000.00M)) || (Convert.ToInt64((filtergain * 1000.0M)) > Convert.ToInt64(15000.00M)))
			{
				valid = false;
			}
			else if (((Convert.ToInt64((filtergain * 1000.0M)) % Convert.ToInt64(10.00M)) != 0) && (filtergain != 15.000M))
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// The bounds are 50 and 5000 thousandths, so 0.05 and 5.00 are the extremes, and 0.33
		/// (330) is valid.
		/// </summary>
		protected bool IsValidBandwidth(decimal bandwidth)
		{
			bool valid = true;
			if ((Convert.ToInt64((bandwidth * 1000.0M)) < Convert.ToInt64(50.00M)) || (Convert.ToInt64((bandwidth * 1000.0M)) > Convert.ToInt64(5000.00M)))
			{
				valid = false;
			}
			else if (((Convert.ToInt64((bandwidth * 1000.0M)) % Convert.ToInt64(10.00M)) != 0) && (bandwidth != 5.000M))
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Every bool is accepted.
		/// </summary>
		protected bool IsValidSuccessStatus(bool successstatus)
		{
			bool valid = true;
			return valid;
		}
		protected bool IsValidID(uint id)
		{
			bool valid = true;
			if ((id < 0) || (id > 4294967000))
			{
				valid = false;
			}
			else if (((id % 1) != 0) && (id != 4294967000))
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidEnable(byte enable)
		{
			bool valid = true;
			if ((enable < 0) || (enable > 2))
			{
				valid = false;
			}
			else if (((enable % 1) != 0) && (enable != 2))
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Null or more than 256 characters fails; an empty string passes.
		/// </summary>
		protected bool IsValidMessage(String message)
		{
			bool valid = true;
			if ((message == null) || (message.Length < 0) || (message.Length > (64 * 4)))
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidGroupName(String groupname)
		{
			bool valid = true;
			if ((groupname == null) || (groupname.Length < 0) || (groupname.Length > (64 * 4)))
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidGroupID(uint groupid)
		{
			bool valid = true;
			if ((groupid < 0) || (groupid > 4294967000))
			{
				valid = false;
			}
			else if (((groupid % 1) != 0) && (groupid != 4294967000))
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidGroupType(ushort grouptype)
		{
			bool valid = true;
			if ((grouptype < 0) || (grouptype > 65535))
			{
				valid = false;
			}
			else if (((grouptype % 1) != 0) && (grouptype != 65535))
			{
				valid = false;
			}
			return valid;
		}

		// helper functions
		public bool LocationIDEquals(CLocationID other)
		{
			return _LocationID.Equals(other);
		}

		#region Events
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when a handler is attached and _SendNotification is true.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if ((PropertyChanged != null) && _SendNotification)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		private bool _SendNotification = true;
		#endregion
	}
}
