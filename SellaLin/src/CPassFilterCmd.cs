/*
 * Holds the settings of a pass filter command and converts them to and from a C1Packet payload.
 * The settings are a frequency, type, status, IDs, an enable level, two strings, group data and
 * two nested location objects. Each setter of the nine scalar and string properties clamps or
 * checks its value with a matching IsValid method. Only a passing value is stored in the private
 * struct and raises PropertyChanged; a rejected value is dropped silently and the old one stays.
 * Construction, SetValues and SetPacketData all assign through these setters, and GetPacketData
 * and SetPacketData must handle the fields in one shared order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace SellaLin
{
// CPassFilterCmd - Pass filter command.
public class CPassFilterCmd : IRCommand, INotifyPropertyChanged
{
#region	Fields

	/// <summary>
	/// Backing store for every scalar and string property; the two location objects are kept in
	/// separate fields.
	/// </summary>
	private	SPassFilterCmd _PassFilterCmd;
	private CLocationID _LocationID = new CLocationID();
	private CRoomLocationID _RoomLocationID = new CRoomLocationID();
	
	/// <summary>
	/// Gates OnPropertyChanged; nothing in this class sets it to false.
	/// </summary>
	private bool _SendNotification = true;

#endregion

#region Structures

	/// <summary>
	/// Only holds values in memory; the wire layout is written by hand in GetPacketData, in the
	/// same field order as here.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet=CharSet.Auto)]
	private struct SPassFilterCmd
	{
		public decimal		Frequency;
		public ushort		Type;
		public bool			SuccessStatus;
		public uint			ID;
		public byte 		Enable;
		public string 		Message;
		public string 		GroupName;
		public uint			GroupID;
		public ushort		GroupType;
	}
	
#endregion

#region	Constructors

	public CPassFilterCmd()
	{
		// Gives both strings a non-null starting value before SetDefaultValues runs.
		_PassFilterCmd.Message = string.Empty;
		_PassFilterCmd.GroupName = string.Empty;
		SetDefaultValues();
	}

	/// <summary>
	/// Runs the default constructor first, so every field holds a valid default before the source's
	/// values are applied through the setters.
	/// </summary>
	public CPassFilterCmd(CPassFilterCmd passfiltercmd) : this()
	{
		SetValues(passfiltercmd);
	}

#endregion

#region	Destructor

	~CPassFilterCmd()
	{
	}
	
#endregion

#region	Properties

	public decimal Frequency
	{
		get
		{
			return _PassFilterCmd.Frequency;
		}
		set
		{
			decimal frequency = value;
		
			// Clamps into 20–20000 before validation, e.g. 25000 becomes 20000 and 5 becomes 20.
			if (frequency > 20000.000M ) frequency = 20000.000M ;
			if (frequency < 20.000M ) frequency = 20.000M ;
		
			// A clamped value can still fail the 0.01 step check, e.g. 1000.005 is rejected and
			// the previous frequency is kept.
			if(IsValidFrequency(frequency))
			{
				_PassFilterCmd.Frequency = frequency;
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
		set
		{
			ushort type = value;
		
			if (type > 65535) type = 65535;
			if (type < 0) type = 0;
		
			if(IsValidType(type))
			{
				_PassFilterCmd.Type = type;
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
			bool successstatus = value;

			if(IsValidSuccessStatus(successstatus))
			{
				_PassFilterCmd.SuccessStatus = successstatus;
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
		set
		{
			uint id = value;
		
			if (id > uint.MaxValue) id = uint.MaxValue;
			if (id < 0) id = 0;
		
			if(IsValidID(id))
			{
				_PassFilterCmd.ID = id;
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
		set
		{
			byte enable = value;
		
			// Values above 2 are stored as 2, e.g. 5 becomes 2.
			if (enable > 2) enable = 2;
			if (enable < 0) enable = 0;
		
			if(IsValidEnable(enable))
			{
				_PassFilterCmd.Enable = enable;
				OnPropertyChanged("Enable");
			}			
		}
	}

	public string Message
	{
		get
		{
			return _PassFilterCmd.Message;
		}
		set
		{
		   string message = value;
		
			// Null or strings over 256 characters are ignored, leaving the previous message in
			// place.
			if(IsValidMessage(message))
			{
				_PassFilterCmd.Message = message;
				OnPropertyChanged("Message");
			}			
		}
	}

	public string GroupName
	{
		get
		{
			return _PassFilterCmd.GroupName;
		}
		set
		{
		   string groupname = value;
		
			if(IsValidGroupName(groupname))
			{
				_PassFilterCmd.GroupName = groupname;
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
		set
		{
			uint groupid = value;
		
			if (groupid > uint.MaxValue) groupid = uint.MaxValue;
			if (groupid < 0) groupid = 0;
		
			if(IsValidGroupID(groupid))
			{
				_PassFilterCmd.GroupID = groupid;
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
			ushort grouptype = value;
		
			if (grouptype > 65535) grouptype = 65535;
			if (grouptype < 0) grouptype = 0;
		
			if(IsValidGroupType(grouptype))
			{
				_PassFilterCmd.GroupType = grouptype;
				OnPropertyChanged("GroupType");
			}			
		}
	}

	/// <summary>
	/// Unlike the scalar properties, this setter neither validates nor raises PropertyChanged.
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

	public CRoomLocationID RoomLocationID
	{
		get
		{
			return _RoomLocationID;
		}
		set
		{
			_RoomLocationID = value;
		}
	}

#endregion

#region	Public Methods

	/// <summary>
	/// Virtual and called from the constructor, so an override runs before a derived class's
	/// constructor body. Every default assigned here passes its validator; 1000.000 is on the 0.01
	/// step.
	/// </summary>
	public virtual void SetDefaultValues()
	{
		Frequency = 1000.000M ;
		Type = 0;
		SuccessStatus = false;
		ID = 0;
		Enable = 0;
		Message = "";
		GroupName = "";
		GroupID = 0;
		GroupType = 0;
		
		LocationID.SetDefaultValues();
		RoomLocationID.SetDefaultValues();
	}

	/// <summary>
	/// Goes through the setters, so validation and change notifications apply. A null argument
	/// throws NullReferenceException.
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
		
		// Replaces both location objects with new instances built from the source's objects,
		// rather than keeping the source's references.
		LocationID = new CLocationID(passfiltercmd.LocationID);
		RoomLocationID = new CRoomLocationID(passfiltercmd.RoomLocationID);
	}

	/// <summary>
	/// Compares all nine struct fields and delegates the two location objects to their own Equals;
	/// the strings use value equality.
	/// </summary>
	public override bool Equals(object other)
	{
		return other is CPassFilterCmd &&
		_PassFilterCmd.Frequency == ((CPassFilterCmd)other)._PassFilterCmd.Frequency &&
		_PassFilterCmd.Type == ((CPassFilterCmd)other)._PassFilterCmd.Type &&
		_PassFilterCmd.SuccessStatus == ((CPassFilterCmd)other)._PassFilterCmd.SuccessStatus &&
		_PassFilterCmd.ID == ((CPassFilterCmd)other)._PassFilterCmd.ID &&
		_PassFilterCmd.Enable == ((CPassFilterCmd)other)._PassFilterCmd.Enable &&
		_PassFilterCmd.Message == ((CPassFilterCmd)other)._PassFilterCmd.Message &&
		_PassFilterCmd.GroupName == ((CPassFilterCmd)other)._PassFilterCmd.GroupName &&
		_PassFilterCmd.GroupID == ((CPassFilterCmd)other)._PassFilterCmd.GroupID &&
		_PassFilterCmd.GroupType == ((CPassFilterCmd)other)._PassFilterCmd.GroupType &&
		_LocationID.Equals(((CPassFilterCmd)other)._LocationID) &&
		_RoomLocationID.Equals(((CPassFilterCmd)other)._RoomLocationID) ;
	}

	/// <summary>
	/// Uses only ID, which Equals also compares, so equal objects hash alike; objects differing in
	/// other fields can share a hash.
	/// </summary>
	public override int GetHashCode()
	{
		return _PassFilterCmd.ID.GetHashCode();
	}

	/// <summary>
	/// Checks the nine struct fields only; LocationID and RoomLocationID are not included.
	/// </summary>
	public virtual bool IsValid()
	{
		return IsValidFrequency(_PassFilterCmd.Frequency) &&
		IsValidType(_PassFilterCmd.Type) &&
		IsValidSuccessStatus(_PassFilterCmd.SuccessStatus) &&
		IsValidID(_PassFilterCmd.ID) &&
		IsValidEnable(_PassFilterCmd.Enable) &&
		IsValidMessage(_PassFilterCmd.Message) &&
		IsValidGroupName(_PassFilterCmd.GroupName) &&
		IsValidGroupID(_PassFilterCmd.GroupID) &&
		IsValidGroupType(_PassFilterCmd.GroupType) ;
	}

	/// <summary>
	/// Serializes the fields in struct order into one byte array. The two strings and the two
	/// location objects are embedded as nested payloads. The offsets must match SetPacketData read
	/// for read; reordering either side breaks the other.
	/// </summary>
	public virtual C1Packet.SPacket GetPacketData()
	{
		C1Packet.SPacket Packet;
		UInt32 index = 0;
		C1Packet.InitPacket(out Packet, (byte)C1Packet.EPayloadType.PT_PASS_FILTER, 5);
		C1Packet.SPayload StringPayload1 = C1Packet.CreateStringPayload(_PassFilterCmd.Message, 0);
		C1Packet.SPayload StringPayload2 = C1Packet.CreateStringPayload(_PassFilterCmd.GroupName, 0);
		C1Packet.SPayload LocationIDPayload;
		_LocationID.GetPayloadData(out LocationIDPayload);
		C1Packet.SPayload RoomLocationIDPayload;
		_RoomLocationID.GetPayloadData(out RoomLocationIDPayload);

		// The fixed part totals 30 bytes (16+2+1+4+1+4+2), plus the four nested payload lengths.
		UInt32 size = sizeof(decimal) +
		sizeof(ushort) +
		sizeof(bool) +
		sizeof(uint) +
		sizeof(byte) +
		StringPayload1.Header.PayloadLength +
		StringPayload2.Header.PayloadLength +
		sizeof(uint) +
		sizeof(ushort) +
		LocationIDPayload.Header.PayloadLength +
		  RoomLocationIDPayload.Header.PayloadLength;
		Packet.Payload.Payload = new byte[size];

		// A 4-byte float is written into the 16-byte slot reserved by sizeof(decimal); the
		// remaining 12 bytes stay zero, and SetPacketData reads a single from the same offset.
		BitConverter.GetBytes((float)_PassFilterCmd.Frequency).CopyTo(Packet.Payload.Payload, index);
		index += sizeof(decimal);
		BitConverter.GetBytes(_PassFilterCmd.Type).CopyTo(Packet.Payload.Payload, index);
		index += sizeof(ushort);
		BitConverter.GetBytes(_PassFilterCmd.SuccessStatus).CopyTo(Packet.Payload.Payload, index);
		index += sizeof(bool);
		BitConverter.GetBytes(_PassFilterCmd.ID).CopyTo(Packet.Payload.Payload, index);
		index += sizeof(uint);
		// Enable takes exactly one byte, and the post-increment advances the index past it.
		Packet.Payload.Payload[index++] = _PassFilterCmd.Enable;
		C1Packet.PayloadToByteArray(StringPayload1).CopyTo(Packet.Payload.Payload, index);
		index += StringPayload1.Header.PayloadLength;
		C1Packet.PayloadToByteArray(StringPayload2).CopyTo(Packet.Payload.Payload, index);
		index += StringPayload2.Header.PayloadLength;
		BitConverter.GetBytes(_PassFilterCmd.GroupID).CopyTo(Packet.Payload.Payload, index);
		index += sizeof(uint);
		BitConverter.GetBytes(_PassFilterCmd.GroupType).CopyTo(Packet.Payload.Payload, index);
		index += sizeof(ushort);
		C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(Packet.Payload.Payload, index);
		index += LocationIDPayload.Header.PayloadLength;
		C1Packet.PayloadToByteArray(RoomLocationIDPayload).CopyTo(Packet.Payload.Payload, index);
		index += RoomLocationIDPayload.Header.PayloadLength;

		// Runs once the payload bytes are in place.
		C1Packet.CalculatePacketLength(ref Packet);

		return Packet;
	}

	/// <summary>
	/// Returns false without touching any field when the payload type is not PT_PASS_FILTER. Fields
	/// are assigned in order through the setters. If a read fails partway, for example on a short
	/// array, the fields already assigned keep their new values and false is returned. Values the
	/// setters reject leave the old value and still count as success.
	/// </summary>
	public virtual bool SetPacketData(C1Packet.SPacket packet)
	{
		bool ok = true;

		if ((C1Packet.EPayloadType)packet.Payload.Header.PayloadType == C1Packet.EPayloadType.PT_PASS_FILTER)
		{
			try
			{
				UInt32 index = 0;
				// Converts the float read from the frequency slot to decimal; the setter then
				// clamps and validates it.
				Frequency = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)index);
				index += sizeof(decimal);
				Type = BitConverter.ToUInt16(packet.Payload.Payload, (int)index);
				index += sizeof(ushort);
				// Any non-zero byte reads as true.
				SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
				index += sizeof(bool);
				ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
				index += sizeof(uint);
				Enable = packet.Payload.Payload[index++];
				// ByteArrayToPayload advances index by reference past the nested string payload,
				// so the next read starts right after it.
				C1Packet.SPayload StringPayload1 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
				Message = Encoding.UTF8.GetString(StringPayload1.Payload);
				C1Packet.SPayload StringPayload2 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
				GroupName = Encoding.UTF8.GetString(StringPayload2.Payload);
				GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
				index += sizeof(uint);
				GroupType = BitConverter.ToUInt16(packet.Payload.Payload, (int)index);
				index += sizeof(ushort);
				C1Packet.SPayload LocationIDPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
				LocationID.SetPayloadData(LocationIDPayload, false, true);
				C1Packet.SPayload RoomLocationIDPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
				RoomLocationID.SetPayloadData(RoomLocationIDPayload, false, true);
			}
			catch
			{
				// Any exception from the reads or nested payload parsing is reported only as a
				// false result.
				ok = false;
			}
		}
		else
		{
			ok = false;
		}

		return ok;
	}


	/// <summary>
	/// Works in thousandths rounded to Int64. The value must lie in 20000–20000000 (20 to 20000)
	/// and be a multiple of 10, i.e. a 0.01 step. Rounding lets near misses pass: 1000.0004 gives
	/// 1000000.4, rounded to 1000000, so it is valid and stored unchanged.
	/// </summary>
	protected bool IsValidFrequency(decimal frequency)
	{
		bool ok = true;

		if ((Convert.ToInt64(frequency*1000.0M) < Convert.ToInt64(20000.000M)) || (Convert.ToInt64(frequency*1000.0M) > Convert.ToInt64(20000000.000M))) ok = false;
		else if (((Convert.ToInt64(frequency*1000.0M) % Convert.ToInt64(10.000M)) != 0) && (frequency != 20000.000M)) ok = false;

		return ok;
	}
	
	protected bool IsValidType(ushort type)
	{
		bool ok = true;

		if ((type < 0) || (type > 65535)) ok = false;
		else if ((type % 1 != 0) && (type != 65535)) ok = false;

		return ok;
	}
	
	protected bool IsValidSuccessStatus(bool successstatus)
	{
		return true;
	}

	protected bool IsValidID(uint id)
	{
		bool ok = true;

		if ((id < 0) || (id > uint.MaxValue)) ok = false;
		else if ((id % 1 != 0) && (id != uint.MaxValue)) ok = false;

		return ok;
	}
	
	protected bool IsValidEnable(byte enable)
	{
		bool ok = true;

		if ((enable < 0) || (enable > 2)) ok = false;
		else if ((enable % 1 != 0) && (enable != 2)) ok = false;

		return ok;
	}
	
	/// <summary>
	/// Empty strings are allowed; the limit is 256 characters, not bytes.
	/// </summary>
	protected bool IsValidMessage(string message)
	{
		bool ok = true;

		if (message == null || message.Length < 0 || message.Length > 256)
			ok = false;

		return ok;
	}

	protected bool IsValidGroupName(string groupname)
	{
		bool ok = true;

		if (groupname == null || groupname.Length < 0 || groupname.Length > 256)
			ok = false;

		return ok;
	}

	protected bool IsValidGroupID(uint groupid)
	{
		bool ok = true;

		if ((groupid < 0) || (groupid > uint.MaxValue)) ok = false;
		else if ((groupid % 1 != 0) && (groupid != uint.MaxValue)) ok = false;

		return ok;
	}
	
	protected bool IsValidGroupType(ushort grouptype)
	{
		bool ok = true;

		if ((grouptype < 0) || (grouptype > 65535)) ok = false;
		else if ((grouptype % 1 != 0) && (grouptype != 65535)) ok = false;

		return ok;
	}
	
	public bool LocationIDEquals(CLocationID other)
	{
		return _LocationID.Equals(other);
	}

	public bool RoomLocationIDEquals(CRoomLocationID other)
	{
		return _RoomLocationID.Equals(other);
	}
	
#endregion

#region INotifyPropertyChanged Members

	public virtual event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// Raises the event only when there is a subscriber and _SendNotification is set.
	/// </summary>
	protected virtual void OnPropertyChanged(string name)
	{
		if (PropertyChanged != null && _SendNotification)
			PropertyChanged(this, new PropertyChangedEventArgs(name));
	}

#endregion
}
}
