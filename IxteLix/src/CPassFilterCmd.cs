/*
 * Holds the settings of a pass filter command (frequency, type, status, ID, enable flag, message,
 * group data and a location ID) and moves them to and from a C1Packet payload. Each property
 * setter clamps numeric input to its range, checks it with the matching IsValid method, stores it
 * only if it passes, and then raises PropertyChanged. SetDefaultValues, SetValues and
 * SetPacketData all write through these setters, so defaults, copies and decoded packets get the
 * same clamping and grid checks. GetPacketData and SetPacketData share one fixed byte order, so a
 * change to one must be mirrored in the other.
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
	/// Data holder that also implements INotifyPropertyChanged, so a bound view sees each accepted
	/// property change.
	/// </summary>
	public class CPassFilterCmd : IPassFilterCmd, INotifyPropertyChanged
	{
		#region SPassFilterCmd
		/// <summary>
		/// Backing store for all scalar and string properties. The packet methods encode each field
		/// by hand, so this layout attribute does not decide the wire format.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
		struct SPassFilterCmd
		{
			public decimal Frequency; //!< Min = 20.00, Max = 20000.00, Increment = 0.01
			public ushort Type; //!< Min = 0, Max = 65535, Increment = 1
			public bool SuccessStatus; //!< Min = 0, Max = 1, Increment = 1
			public uint ID; //!< Min = 0, Max = 4294967000, Increment = 1
			public byte Enable; //!< Min = 0, Max = 2, Increment = 1
			public string Message; //!< Min = 0, Max = 64*4, Increment = 1
			public string GroupName; //!< Min = 0, Max = 64*4, Increment = 1
			public uint GroupID; //!< Min = 0, Max = 4294967000, Increment = 1
			public ushort GroupType; //!< Min = 0, Max = 65535, Increment = 1
		};
		/// <summary>
		/// Written only by the constructor and the property setters, so after construction its
		/// fields hold values that passed the IsValid checks.
		/// </summary>
		private SPassFilterCmd _PassFilterCmd;
		/// <summary>
		/// Created with the object so LocationID is not null on a new instance; SetDefaultValues
		/// and SetPacketData call into this instance instead of replacing it.
		/// </summary>
		private CLocationID _LocationID = new CLocationID();
		#endregion
		#region Constructor
		/// <summary>
		/// The strings are set to empty first so the struct holds no null strings before
		/// SetDefaultValues drives every property to its default through the validating setters.
		/// </summary>
		public CPassFilterCmd()
		{
			_PassFilterCmd.Message = String.Empty;
			_PassFilterCmd.GroupName = String.Empty;
			SetDefaultValues();
		}
		/// <summary>
		/// Runs the default constructor first, so a fresh LocationID exists, then overwrites every
		/// field from the source.
		/// </summary>
		public CPassFilterCmd(CPassFilterCmd passfiltercmd)
			: this()
		{
			SetValues(passfiltercmd);
		}
		#endregion
		#region Destructor
		~CPassFilterCmd()
		{
		}
		#endregion

		#region Properties
		public decimal Frequency
		{
			get
			{
				return _PassFilterCmd.Frequency;
			}
			// Out-of-range input is clamped first, so 25000 becomes 20000.00 and 5 becomes 20.00.
			// Values off the 0.01 grid are then dropped: 1000.005 is 1000005 thousandths, not a
			// multiple of 10, so the old frequency stays and no event is raised.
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
					_PassFilterCmd.Frequency = valFrequency;
					// Fires on every accepted assignment, even when the new value equals the old
					// one.
					OnPropertyChanged("Frequency");
				}
			}
		}

		public ushort Type
		{
			get
			{
				return _PassFilterCmd.Type;
			}
			// IsValidType accepts every ushort, so any value assigned here is stored.
			set
			{
				ushort valType = value;
				if (valType > 65535)
				{
					valType = 65535;
				}
				else if (valType < 0)
				{
					valType = 0;
				}
				if (IsValidType(valType))
				{
					_PassFilterCmd.Type = valType;
					OnPropertyChanged("Type");
				}
			}
		}

		public bool SuccessStatus
		{
			get
			{
				return _PassFilterCmd.SuccessStatus;
			}
			set
			{
				bool valSuccessStatus = value;
				if (IsValidSuccessStatus(valSuccessStatus))
				{
					_PassFilterCmd.SuccessStatus = valSuccessStatus;
					OnPropertyChanged("SuccessStatus");
				}
			}
		}

		public uint ID
		{
			get
			{
				return _PassFilterCmd.ID;
			}
			// Values above 4294967000 are stored as 4294967000; every lower value passes IsValidID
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
					_PassFilterCmd.ID = valID;
					OnPropertyChanged("ID");
				}
			}
		}

		public byte Enable
		{
			get
			{
				return _PassFilterCmd.Enable;
			}
			// Any byte above 2 is stored as 2, so 5 becomes 2; 0, 1 and 2 pass unchanged.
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
					_PassFilterCmd.Enable = valEnable;
					OnPropertyChanged("Enable");
				}
			}
		}

		public String Message
		{
			get
			{
				return _PassFilterCmd.Message;
			}
			// A null string or one longer than 256 characters is rejected, and the previous
			// message is kept without an event.
			set
			{
				String valMessage = value;
				if (IsValidMessage(valMessage))
				{
					_PassFilterCmd.Message = valMessage;
					OnPropertyChanged("Message");
				}
			}
		}

		public String GroupName
		{
			get
			{
				return _PassFilterCmd.GroupName;
			}
			// Same rule as Message: null or more than 256 characters leaves the old name in place.
			set
			{
				String valGroupName = value;
				if (IsValidGroupName(valGroupName))
				{
					_PassFilterCmd.GroupName = valGroupName;
					OnPropertyChanged("GroupName");
				}
			}
		}

		public uint GroupID
		{
			get
			{
				return _PassFilterCmd.GroupID;
			}
			// Clamped at 4294967000 in the same way as ID.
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
					_PassFilterCmd.GroupID = valGroupID;
					OnPropertyChanged("GroupID");
				}
			}
		}

		public ushort GroupType
		{
			get
			{
				return _PassFilterCmd.GroupType;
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
					_PassFilterCmd.GroupType = valGroupType;
					OnPropertyChanged("GroupType");
				}
			}
		}

		/// <summary>
		/// The getter returns the live instance, so changes made through it alter this command and
		/// its Equals result. The setter raises no PropertyChanged.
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
		/// Assigns the defaults through the setters, so each one raises PropertyChanged when a
		/// handler is attached. 1000.00 lies in range and on the 0.01 grid. LocationID is reset in
		/// place.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			Frequency = 1000.00M;
			Type = 0;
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
		/// Copies field by field through the setters, so the source values are checked again.
		/// LocationID gets a new CLocationID built from the source's instead of sharing the source
		/// instance.
		/// </summary>
		public void SetValues(CPassFilterCmd passfiltercmd)
		{
			Frequency = passfiltercmd.Frequency;
			Type = passfiltercmd.Type;
			SuccessStatus = passfiltercmd.SuccessStatus;
			ID = passfiltercmd.ID;
			Enable = passfiltercmd.Enable;
			Message = passfiltercmd.Message;
			GroupName = passfiltercmd.GroupName;
			GroupID = passfiltercmd.GroupID;
			GroupType = passfiltercmd.GroupType;
			LocationID = new CLocationID(passfiltercmd.LocationID);
		}

		/// <summary>
		/// True only for another CPassFilterCmd whose nine struct fields and LocationID all match;
		/// the strings compare by value with ==.
		/// </summary>
		public override bool Equals(Object other)
		{
			return ((other is CPassFilterCmd)
				 && (_PassFilterCmd.Frequency == ((CPassFilterCmd)other)._PassFilterCmd.Frequency)
				 && (_PassFilterCmd.Type == ((CPassFilterCmd)other)._PassFilterCmd.Type)
				 && (_PassFilterCmd.SuccessStatus == ((CPassFilterCmd)other)._PassFilterCmd.SuccessStatus)
				 && (_PassFilterCmd.ID == ((CPassFilterCmd)other)._PassFilterCmd.ID)
				 && (_PassFilterCmd.Enable == ((CPassFilterCmd)other)._PassFilterCmd.Enable)
				 && (_PassFilterCmd.Message == ((CPassFilterCmd)other)._PassFilterCmd.Message)
				 && (_PassFilterCmd.GroupName == ((CPassFilterCmd)other)._PassFilterCmd.GroupName)
				 && (_PassFilterCmd.GroupID == ((CPassFilterCmd)other)._PassFilterCmd.GroupID)
				 && (_PassFilterCmd.GroupType == ((CPassFilterCmd)other)._PassFilterCmd.GroupType)
				 && (_LocationID.Equals(((CPassFilterCmd)other)._LocationID)));
		}
		/// <summary>
		/// Uses only ID, which Equals also compares, so equal objects hash alike; commands that
		/// differ only in other fields share a hash.
		/// </summary>
		public override int GetHashCode()
		{
			return _PassFilterCmd.ID.GetHashCode();
		}
		/// <summary>
		/// Checks the stored fields again with the rules the setters apply; LocationID is not part
		/// of this check.
		/// </summary>
		public virtual bool IsValid()
		{
			return (IsValidFrequency(_PassFilterCmd.Frequency)
				 && IsValidType(_PassFilterCmd.Type)
				 && IsValidSuccessStatus(_PassFilterCmd.SuccessStatus)
				 && IsValidID(_PassFilterCmd.ID)
				 && IsValidEnable(_PassFilterCmd.Enable)
				 && IsValidMessage(_PassFilterCmd.Message)
				 && IsValidGroupName(_PassFilterCmd.GroupName)
				 && IsValidGroupID(_PassFilterCmd.GroupID)
				 && IsValidGroupType(_PassFilterCmd.GroupType));
		}

		/// <summary>
		/// Builds a PassFilterCmdResponseType packet. Byte offsets: Frequency at 0 in a 16-byte
		/// slot, Type at 16, SuccessStatus at 18, ID at 19, Enable at 23, and the message payload
		/// from 24. The group name payload, GroupID, GroupType and the location payload follow in
		/// that order.
		/// </summary>
		public virtual C1Packet.SPacket GetPacketData()
		{
			C1Packet.SPacket packet;
			C1Packet.InitPacket(out packet, (ushort)PayloadType.PassFilterCmdResponseType, (ushort)CureModuleType.GroupType1);
			C1Packet.SPayload messagePayload = C1Packet.CreateStringPayload(_PassFilterCmd.Message, 0x0); //Message
			C1Packet.SPayload groupnamePayload = C1Packet.CreateStringPayload(_PassFilterCmd.GroupName, 0x0); //Group Name
			C1Packet.SPayload locationIDPayload;
			_LocationID.GetPayloadData(out locationIDPayload); //Location ID
			uint idx = 0x00;
			// The decimal gets four float widths (16 bytes). Each nested payload is sized by its
			// header's PayloadLength, the same amount idx advances by after copying it.
			uint packetsize = (4 * sizeof(float)) + sizeof(ushort) + sizeof(bool) + sizeof(uint) + sizeof(byte) + messagePayload.Header.PayloadLength + groupnamePayload.Header.PayloadLength + sizeof(uint) + sizeof(ushort) + locationIDPayload.Header.PayloadLength;
			packet.Payload.Payload = new byte[packetsize];
			// Only the first 4 bytes of the 16-byte slot are written; the other 12 keep the zeros
			// of the new array. BitConverter uses the machine's byte order.
			BitConverter.GetBytes((float)_PassFilterCmd.Frequency).CopyTo(packet.Payload.Payload, idx);
			idx += sizeof(float);
			idx += sizeof(float);
			idx += sizeof(float);
			idx += sizeof(float);
			BitConverter.GetBytes(_PassFilterCmd.Type).CopyTo(packet.Payload.Payload, idx);
			idx += sizeof(ushort);
			// BitConverter writes a bool as one byte, matching the sizeof(bool) step.
			BitConverter.GetBytes(_PassFilterCmd.SuccessStatus).CopyTo(packet.Payload.Payload, idx);
			idx += sizeof(bool);
			BitConverter.GetBytes(_PassFilterCmd.ID).CopyTo(packet.Payload.Payload, idx);
			idx += sizeof(uint);
			packet.Payload.Payload[idx++] = _PassFilterCmd.Enable;
			C1Packet.PayloadToByteArray(messagePayload).CopyTo(packet.Payload.Payload, idx);
			idx += messagePayload.Header.PayloadLength;
			C1Packet.PayloadToByteArray(groupnamePayload).CopyTo(packet.Payload.Payload, idx);
			idx += groupnamePayload.Header.PayloadLength;
			BitConverter.GetBytes(_PassFilterCmd.GroupID).CopyTo(packet.Payload.Payload, idx);
			idx += sizeof(uint);
			BitConverter.GetBytes(_PassFilterCmd.GroupType).CopyTo(packet.Payload.Payload, idx);
			idx += sizeof(ushort);
			C1Packet.PayloadToByteArray(locationIDPayload).CopyTo(packet.Payload.Payload, idx);
			idx += locationIDPayload.Header.PayloadLength;
			// Called last, after the payload array is fully written.
			C1Packet.CalculatePacketLength(ref packet);
			return packet;
		}
		/// <summary>
		/// Returns false without touching any field when the payload type is not
		/// PassFilterCmdResponseType. Otherwise it reads the fields at the same offsets and in the
		/// same order that GetPacketData writes them.
		/// </summary>
		public virtual bool SetPacketData(C1Packet.SPacket packet)
		{
			bool valid = true;
			if (packet.Payload.Header.PayloadType == ((ushort)PayloadType.PassFilterCmdResponseType))
			{
				try
				{
					uint idx = 0;
					// The float is widened to decimal and then goes through the Frequency setter,
					// so a value off the 0.01 grid leaves the old frequency.
					Frequency = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)idx);
					idx += sizeof(float);
					idx += sizeof(float);
					idx += sizeof(float);
					idx += sizeof(float);
					Type = BitConverter.ToUInt16(packet.Payload.Payload, (int)idx);
					idx += sizeof(ushort);
					SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)idx);
					idx += sizeof(bool);
					ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)idx);
					idx += sizeof(uint);
					Enable = packet.Payload.Payload[idx++];
					// ByteArrayToPayload advances idx by ref past the nested payload, so the reads
					// after it start at the next field.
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
					// Any exception, such as reading past a short payload, makes the result false.
					// Fields assigned before the failure keep their new values.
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
		/// Works in thousandths converted to Int64, so the bounds are 20000 and 20000000, and the
		/// value must be a multiple of 10 thousandths (one 0.01 step). 1000.01 gives 1000010 and is
		/// valid; 1000.005 gives 1000005 and is not.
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
		protected bool IsValidType(ushort type)
		{
			bool valid = true;
			if ((type < 0) || (type > 65535))
			{
				valid = false;
			}
			else if (((type % 1) != 0) && (type != 65535))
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
		/// Null or more than 256 characters fails; an empty string is valid.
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
