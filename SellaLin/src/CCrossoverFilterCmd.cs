/*
 * Holds the settings of one crossover filter command, keeps each one inside its allowed range, and
 * converts them to and from a C1Packet. Scalar and string values live in one private struct and
 * are written through property setters. Each setter first clamps its value, then stores it only if
 * the matching IsValid check passes, raising PropertyChanged when it stores. The constructors,
 * SetDefaultValues, SetValues and SetPacketData all assign through those setters, so their input
 * gets the same clamping and checks. GetPacketData and SetPacketData must keep one byte layout,
 * field for field and in the same order.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace SellaLin
{
	public class CCrossoverFilterCmd : IRCommand, INotifyPropertyChanged
	{
		#region -      Structure        -

		/// <summary>
		/// The struct is only a field store here: packets are built field by field in
		/// GetPacketData, so this layout and packing do not decide the bytes sent.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack=1)] //Removes extra bytes
		private struct SCrossoverFilterCmd
		{
			/// <summary>
			/// Kept as decimal but written to and read from packets as a 4-byte float; the setter
			/// limits it to 20 through 20000 in steps of 0.01.
			/// </summary>
			public decimal      Frequency; //float
			public ushort       Type;
			public bool         SuccessStatus;
			public uint         ID;
			public byte         Enable;
			public string       Message;
			public string       GroupName;
			public uint         GroupID;
			public ushort       GroupType;
			/// <summary>
			/// Also sent as a float; the setter limits it to 12 through 24 in steps of 0.01.
			/// </summary>
			public decimal      Slope; //float
			public ushort       FilterSubType;
		};


		/// <summary>
		/// Backing store for every scalar and string setting; the two location objects are kept in
		/// their own fields beside it.
		/// </summary>
		private SCrossoverFilterCmd _CrossoverFilterCmd;
		private CLocationID			_LocationID = new CLocationID();
		private CRoomLocationID		_RoomLocationID = new CRoomLocationID();
		//Turn off property changed events when loading a file, board, room, etc...
		private bool				_SendNotification = true;
		#endregion

		#region -   Constructors   -

		//default constructor
		public CCrossoverFilterCmd()
		{
			// Set before SetDefaultValues, which is virtual, so the strings are not left null even
			// if an override skips them; a null would otherwise fail IsValidMessage and
			// IsValidGroupName.
			_CrossoverFilterCmd.Message		= string.Empty;
			_CrossoverFilterCmd.GroupName	= string.Empty;
			SetDefaultValues();
		}

		//copy constructor
		public CCrossoverFilterCmd(CCrossoverFilterCmd crossoverfiltercmd)
			: this()
		{
			// Runs after this() has applied the defaults, then copies every value through the
			// setters, so the copy is clamped and checked like any other input.
			SetValues(crossoverfiltercmd);
		}
		#endregion

		#region -    Destructor    -
		~CCrossoverFilterCmd()
		{
		}
		#endregion

		#region -   Properties   -
		public decimal Frequency
		{
			get { return _CrossoverFilterCmd.Frequency; }
			set
			{
				decimal newFrequency = value;
				// The decimal constructor with scale 3 makes 20000000 read as 20000.000, so this
				// caps the value at 20000; the lower bound below is 20.000, that is 20.
				if (newFrequency > new decimal(20000000,0,0,false,3) )
				{
					newFrequency = new decimal(20000000,0,0,false,3);
				}
				if (newFrequency < new decimal(20000,0,0,false,3) )
				{
					newFrequency = new decimal(20000,0,0,false,3);
				}

				// After clamping, a value finer than 0.01 still fails the check, and then nothing
				// is stored and no event is raised: 1000.005 is dropped and the old frequency
				// stays.
				if (IsValidFrequency(newFrequency) == true)
				{
					_CrossoverFilterCmd.Frequency = newFrequency;
					OnPropertyChanged("Frequency");
				}
			}
		}

		public ushort Type
		{
			get { return _CrossoverFilterCmd.Type; }
			set
			{
				ushort newType = value;
				if (newType > 65535)
				{
					newType = 65535;
				}
				if (newType < 0)
				{
					newType = 0;
				}

				if (IsValidType(newType) == true)
				{
					_CrossoverFilterCmd.Type = newType;
					OnPropertyChanged("Type");
				}
			}
		}

		public bool SuccessStatus
		{
			get { return _CrossoverFilterCmd.SuccessStatus; }
			set 
			{ 
				bool newSuccessStatus = value;
				if (IsValidSuccessStatus(newSuccessStatus) == true)
				{
					_CrossoverFilterCmd.SuccessStatus = newSuccessStatus;
					OnPropertyChanged("SuccessStatus");
				}
			}
		}

		public uint ID
		{
			get { return _CrossoverFilterCmd.ID; }
			set
			{
				uint newID = value;
				if (newID > 4294967295)
				{
					newID = 4294967295;
				}
				if (newID < 0)
				{
					newID = 0;
				}

				if (IsValidID(newID) == true)
				{
					_CrossoverFilterCmd.ID = newID;
					OnPropertyChanged("ID");
				}
			}
		}

		public byte Enable
		{
			get { return _CrossoverFilterCmd.Enable; }
			set
			{
				byte newEnable = value;
				// Out-of-range bytes are pulled to the nearest end of the ELatching range, so a
				// value above NotApplicable becomes NotApplicable.
				if (newEnable > (byte)ELatching.NotApplicable)
				{
					newEnable = (byte)ELatching.NotApplicable;
				}
				if (newEnable < (byte)ELatching.Off)
				{
					newEnable = (byte)ELatching.Off;
				}

				if (IsValidEnable(newEnable) == true)
				{
					_CrossoverFilterCmd.Enable = newEnable;
					OnPropertyChanged("Enable");
				}
			}
		}

		public string Message
		{
			get { return _CrossoverFilterCmd.Message; }
			set
			{
				string newMessage = value;

				// A null or a string longer than 256 characters is rejected without an error; the
				// previous message stays.
				if (IsValidMessage(newMessage) == true)
				{
					_CrossoverFilterCmd.Message = newMessage;
					OnPropertyChanged("Message");
				}
			}
		}

		public string GroupName
		{
			get { return _CrossoverFilterCmd.GroupName; }
			set
			{
				string newGroupName = value;

				if (IsValidGroupName(newGroupName) == true)
				{
					_CrossoverFilterCmd.GroupName = newGroupName;
					OnPropertyChanged("GroupName");
				}
			}
		}

		public uint GroupID
		{
			get { return _CrossoverFilterCmd.GroupID; }
			set
			{
				uint newGroupID = value;
				if (newGroupID > 4294967295)
				{
					newGroupID = 4294967295;
				}
				if (newGroupID < 0)
				{
					newGroupID = 0;
				}

				if (IsValidGroupID(newGroupID) == true)
				{
					_CrossoverFilterCmd.GroupID = newGroupID;
					OnPropertyChanged("GroupID");
				}
			}
		}

		public ushort GroupType
		{
			get { return _CrossoverFilterCmd.GroupType; }
			set
			{
				ushort newGroupType = value;
				if (newGroupType > 65535)
				{
					newGroupType = 65535;
				}
				if (newGroupType < 0)
				{
					newGroupType = 0;
				}

				if (IsValidGroupType(newGroupType) == true)
				{
					_CrossoverFilterCmd.GroupType = newGroupType;
					OnPropertyChanged("GroupType");
				}
			}
		}

		public decimal Slope
		{
			get { return _CrossoverFilterCmd.Slope; }
			set
			{
				decimal newSlope = value;
				// With scale 3 these bounds are 24 and 12, so 30 becomes 24 and 6 becomes 12
				// before the step check runs.
				if (newSlope > new decimal(24000,0,0,false,3) )
				{
					newSlope = new decimal(24000,0,0,false,3);
				}
				if (newSlope < new decimal(12000,0,0,false,3) )
				{
					newSlope = new decimal(12000,0,0,false,3);
				}

				if (IsValidSlope(newSlope) == true)
				{
					_CrossoverFilterCmd.Slope = newSlope;
					OnPropertyChanged("Slope");
				}
			}
		}

		public ushort FilterSubType
		{
			get { return _CrossoverFilterCmd.FilterSubType; }
			set
			{
				ushort newFilterSubType = value;
				// Clamps to the numeric range from EFilter.LR12 to EFilter.LR48.
				if (newFilterSubType > (ushort)EFilter.LR48)
				{
					newFilterSubType = (ushort)EFilter.LR48;
				}
				if (newFilterSubType < (ushort)EFilter.LR12)
				{
					newFilterSubType = (ushort)EFilter.LR12;
				}

				if (IsValidFilterSubType(newFilterSubType) == true)
				{
					_CrossoverFilterCmd.FilterSubType = newFilterSubType;
					OnPropertyChanged("FilterSubType");
				}
			}
		}

		public CLocationID LocationID
		{
			get { return _LocationID; }
			// Stores the reference as given, shared with the caller, and raises no
			// PropertyChanged; SetValues instead builds a new CLocationID from the source.
			set { _LocationID = value; }
		}

		public CRoomLocationID RoomLocationID
		{
			get { return _RoomLocationID; }
			set { _RoomLocationID = value; }
		}

		#endregion

		#region - Methods -

		public virtual void SetDefaultValues()
		{
			// Scale 3 makes this 1000. Each default goes through its setter, so it must itself
			// pass the checks or it would be skipped silently.
			Frequency			= new decimal(1000000,0,0,false,3);
			Type				= 0;
			SuccessStatus		= false;
			ID					= 0;
			Enable				= (byte)ELatching.Off;
			Message				= "";
			GroupName			= "";
			GroupID				= 0;
			GroupType			= 0;
			Slope				= new decimal(12000,0,0,false,3);
			FilterSubType		= (ushort)EFilter.LR12;

			// The location objects are reset in place rather than replaced.
			LocationID.SetDefaultValues();
			RoomLocationID.SetDefaultValues();
		}

		/// <summary>
		/// The source must not be null. Scalars and strings are copied through the setters; the
		/// location objects become new ones built from the source's, not references to them.
		/// </summary>
		public void SetValues(CCrossoverFilterCmd crossoverfiltercmd)
		{
			Frequency			= crossoverfiltercmd.Frequency;
			Type				= crossoverfiltercmd.Type;
			SuccessStatus		= crossoverfiltercmd.SuccessStatus;
			ID					= crossoverfiltercmd.ID;
			Enable				= crossoverfiltercmd.Enable;
			Message				= crossoverfiltercmd.Message;
			GroupName			= crossoverfiltercmd.GroupName;
			GroupID				= crossoverfiltercmd.GroupID;
			GroupType			= crossoverfiltercmd.GroupType;
			Slope				= crossoverfiltercmd.Slope;
			FilterSubType		= crossoverfiltercmd.FilterSubType;

			LocationID			= new CLocationID(crossoverfiltercmd.LocationID);
			RoomLocationID		= new CRoomLocationID(crossoverfiltercmd.RoomLocationID);
		}

		public override bool Equals(Object other)
		{
			// Compares the stored struct values directly rather than through the properties, plus
			// both location objects through their own Equals; a null or other-typed argument gives
			// false.
			return ( other is CCrossoverFilterCmd &&
						this._CrossoverFilterCmd.Frequency == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Frequency &&
						this._CrossoverFilterCmd.Type == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Type &&
						this._CrossoverFilterCmd.SuccessStatus == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.SuccessStatus &&
						this._CrossoverFilterCmd.ID == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.ID &&
						this._CrossoverFilterCmd.Enable == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Enable &&
						this._CrossoverFilterCmd.Message == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Message &&
						this._CrossoverFilterCmd.GroupName == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.GroupName &&
						this._CrossoverFilterCmd.GroupID == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.GroupID &&
						this._CrossoverFilterCmd.GroupType == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.GroupType &&
						this._CrossoverFilterCmd.Slope == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Slope &&
						this._CrossoverFilterCmd.FilterSubType == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.FilterSubType &&
						this._LocationID.Equals(((CCrossoverFilterCmd)other)._LocationID) &&
						this._RoomLocationID.Equals(((CCrossoverFilterCmd)other)._RoomLocationID));
		}

		public override int GetHashCode()
		{
			// Uses only ID, which Equals also compares, so commands that are equal give equal hash
			// codes.
			return this._CrossoverFilterCmd.ID.GetHashCode();
		}

		public virtual bool IsValid()
		{
			// Rechecks the stored values with the same validators the setters use; the && chain
			// stops at the first one that fails.
			return ( IsValidFrequency(_CrossoverFilterCmd.Frequency) && 
					IsValidType(_CrossoverFilterCmd.Type) && 
					IsValidSuccessStatus(_CrossoverFilterCmd.SuccessStatus) && 
					IsValidID(_CrossoverFilterCmd.ID) && 
					IsValidEnable(_CrossoverFilterCmd.Enable) && 
					IsValidMessage(_CrossoverFilterCmd.Message) && 
					IsValidGroupName(_CrossoverFilterCmd.GroupName) && 
					IsValidGroupID(_CrossoverFilterCmd.GroupID) && 
					IsValidGroupType(_CrossoverFilterCmd.GroupType) && 
					IsValidSlope(_CrossoverFilterCmd.Slope) && 
					IsValidFilterSubType(_CrossoverFilterCmd.FilterSubType) );
		}

		public virtual C1Packet.SPacket GetPacketData()
		{
			C1Packet.SPacket packet;
			C1Packet.InitPacket(out packet, (byte)EPacketTypes.CrossoverFilter, (byte)EPacketVersions.CrossoverFilter);

			C1Packet.SPayload messagepayload	= C1Packet.CreateStringPayload(_CrossoverFilterCmd.Message, 0);
			C1Packet.SPayload groupnamepayload	= C1Packet.CreateStringPayload(_CrossoverFilterCmd.GroupName, 0);

			C1Packet.SPayload locationidpayload;
			_LocationID.GetPayloadData(out locationidpayload);
			C1Packet.SPayload roomlocationidpayload;
			_RoomLocationID.GetPayloadData(out roomlocationidpayload);


			uint index = 0;

			// 24 is the fixed head: Frequency 16 + Type 2 + SuccessStatus 1 + ID 4 + Enable 1. The
			// constants after the strings are GroupID 4, GroupType 2, Slope 16, FilterSubType 2.
			// This sum and the index steps below must change together.
			uint totalpayloadlength = 24 + messagepayload.Header.PayloadLength + groupnamepayload.Header.PayloadLength + 4 + 2 + 16 + 2 + locationidpayload.Header.PayloadLength + roomlocationidpayload.Header.PayloadLength;

			packet.Payload.Payload = new byte[totalpayloadlength]; //Frequency + Type + SuccessStatus + ID + Enable + Message + GroupName + GroupID + GroupType + Slope + FilterSubType + LocationID + RoomLocationID
			
			// The float fills 4 bytes of a 16-byte slot; the other 12 stay zero from the new
			// array. Byte order is the platform's, as with every BitConverter call here.
			BitConverter.GetBytes((float)_CrossoverFilterCmd.Frequency).CopyTo(packet.Payload.Payload, index);
			index += 16;
			BitConverter.GetBytes(_CrossoverFilterCmd.Type).CopyTo(packet.Payload.Payload, index);
			index += 2;
			BitConverter.GetBytes(_CrossoverFilterCmd.SuccessStatus).CopyTo(packet.Payload.Payload, index);
			index += 1;
			BitConverter.GetBytes(_CrossoverFilterCmd.ID).CopyTo(packet.Payload.Payload, index);
			index += 4;
			// Enable is one byte written directly, so the message payload starts at offset 24.
			packet.Payload.Payload[index++] = _CrossoverFilterCmd.Enable;
			// Each string goes in as a nested payload, and the offset moves by its
			// Header.PayloadLength, which must equal the bytes PayloadToByteArray writes or later
			// fields overlap or CopyTo throws.
			C1Packet.PayloadToByteArray(messagepayload).CopyTo(packet.Payload.Payload, index);
			index += messagepayload.Header.PayloadLength;
			C1Packet.PayloadToByteArray(groupnamepayload).CopyTo(packet.Payload.Payload, index);
			index += groupnamepayload.Header.PayloadLength;
			// From here offsets depend on the strings: with payload lengths m and g, GroupID sits
			// at 24+m+g, GroupType at +4, Slope at +6, FilterSubType at +22 and LocationID at +24.
			BitConverter.GetBytes(_CrossoverFilterCmd.GroupID).CopyTo(packet.Payload.Payload, index);
			index += 4;
			BitConverter.GetBytes(_CrossoverFilterCmd.GroupType).CopyTo(packet.Payload.Payload, index);
			index += 2;
			BitConverter.GetBytes((float)_CrossoverFilterCmd.Slope).CopyTo(packet.Payload.Payload, index);
			index += 16;
			BitConverter.GetBytes(_CrossoverFilterCmd.FilterSubType).CopyTo(packet.Payload.Payload, index);
			index += 2;

			C1Packet.PayloadToByteArray(locationidpayload).CopyTo(packet.Payload.Payload, index);
			index += locationidpayload.Header.PayloadLength;
			C1Packet.PayloadToByteArray(roomlocationidpayload).CopyTo(packet.Payload.Payload, index);
			index += roomlocationidpayload.Header.PayloadLength;

			// Called last, once the payload array is fully written.
			C1Packet.CalculatePacketLength(ref packet);

			return packet;
		}

		public virtual bool SetPacketData(C1Packet.SPacket packet)
		{
			bool success = true;

			// Only the payload type is checked; any other type returns false with nothing changed.
			if (packet.Payload.Header.PayloadType == (byte)EPacketTypes.CrossoverFilter)
			{
				try
				{
					uint index = 0;
					// Offsets mirror GetPacketData exactly. The float is widened to decimal and
					// goes through the setter, so it is clamped to 20..20000 and skipped silently
					// if not on a 0.01 step.
					Frequency		= (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)index);
					index += 16;
					Type			= BitConverter.ToUInt16(packet.Payload.Payload, (int)index);
					index += 2;
					SuccessStatus	= BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
					index += 1;
					ID				= BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
					index += 4;
					Enable			= packet.Payload.Payload[index++];
					C1Packet.SPayload temppayload = new C1Packet.SPayload(); //Temp payload used to get strings from byte array
					// Index is passed by ref so the reads that follow continue after the nested
					// string payload.
					temppayload		= C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					Message			= Encoding.UTF8.GetString(temppayload.Payload);
					temppayload		= C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					GroupName		= Encoding.UTF8.GetString(temppayload.Payload);
					GroupID			= BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
					index += 4;
					GroupType		= BitConverter.ToUInt16(packet.Payload.Payload, (int)index);
					index += 2;
					Slope			= (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)index);
					index += 16;
					FilterSubType	= BitConverter.ToUInt16(packet.Payload.Payload, (int)index);
					index += 2;

					temppayload		= C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					// The location payloads are read as nested payloads the same way, in the order
					// GetPacketData wrote them.
					LocationID.SetPayloadData(temppayload, false, true);
					temppayload		= C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					RoomLocationID.SetPayloadData(temppayload, false, true);
				}
				catch 
				{
					// Any exception, such as reading past a short array, ends parsing with false;
					// fields assigned before the failure keep their new values.
					success = false;
				}
			}
			else
			{
				success = false;
			}

			return success;
		}

		protected bool IsValidFrequency(decimal frequency)
		{
			bool isvalid = true;

			// Works in thousandths: frequency*1000 is compared with 20000 and with the upper
			// constant, which evaluates to 20,000,000, so the allowed range is 20 through 20000.
			// Convert.ToInt64 rounds the product to the nearest whole number.
			if (Convert.ToInt64(frequency*1000) < Convert.ToInt64(new decimal(20000000,0,0,false,3)) ||
				Convert.ToInt64(frequency*1000) > Convert.ToInt64(new decimal(-1474836480,4,0,false,3)))
			{
				isvalid = false;
			}

			else
			{
				// The remainder by 10 thousandths enforces a 0.01 step: 1000.01 gives 1000010 % 10
				// = 0 and passes, 1000.015 gives 1000015 % 10 = 5 and fails. The top value 20000
				// is let through explicitly.
				if ( (Convert.ToInt64(frequency*1000) % Convert.ToInt64(new decimal(10000,0,0,false,3))) != (long)0  && frequency != new decimal(20000000,0,0,false,3))
				{
					isvalid = false;
				}
			}

			return isvalid;
		}

		protected bool IsValidType(ushort type)
		{
			bool isvalid = true;

			if (type < 0 || type > 65535)
			{
				isvalid = false;
			}

			else
			{
				if ( (type % 1) != 0 && type != 65535)
				{
					isvalid = false;
				}
			}

			return isvalid;
		}

		protected bool IsValidSuccessStatus(bool successstatus)
		{
			bool isvalid = true;

			return isvalid;
		}

		protected bool IsValidID(uint id)
		{
			bool isvalid = true;

			if (id < 0 || id > 4294967295)
			{
				isvalid = false;
			}

			else
			{
				if ( (id % 1) != 0 && id != 4294967295)
				{
					isvalid = false;
				}
			}

			return isvalid;
		}

		protected bool IsValidEnable(byte enable)
		{
			bool isvalid = true;

			if (enable < (byte)ELatching.Off || enable > (byte)ELatching.NotApplicable)
			{
				isvalid = false;
			}

			else
			{
				if ( (enable % 1) != 0 && enable != (byte)ELatching.NotApplicable)
				{
					isvalid = false;
				}
			}

			return isvalid;
		}

		protected bool IsValidMessage(string message)
		{
			bool isvalid = true;

			// Empty strings pass; only null or more than 256 characters fail, with Length counting
			// characters.
			if (message == null || message.Length < 0 || message.Length > 256 )
			{
				isvalid = false;
			}

			return isvalid;
		}

		protected bool IsValidGroupName(string groupname)
		{
			bool isvalid = true;

			if (groupname == null || groupname.Length < 0 || groupname.Length > 256 )
			{
				isvalid = false;
			}

			return isvalid;
		}

		protected bool IsValidGroupID(uint groupid)
		{
			bool isvalid = true;

			if (groupid < 0 || groupid > 4294967295)
			{
				isvalid = false;
			}

			else
			{
				if ( (groupid % 1) != 0 && groupid != 4294967295)
				{
					isvalid = false;
				}
			}

			return isvalid;
		}

		protected bool IsValidGroupType(ushort grouptype)
		{
			bool isvalid = true;

			if (grouptype < 0 || grouptype > 65535)
			{
				isvalid = false;
			}

			else
			{
				if ( (grouptype % 1) != 0 && grouptype != 65535)
				{
					isvalid = false;
				}
			}

			return isvalid;
		}

		protected bool IsValidSlope(decimal slope)
		{
			bool isvalid = true;

			// Same thousandths scheme as frequency: the bounds 12000 and 24000 mean a slope of 12
			// through 24.
			if (Convert.ToInt64(slope*1000) < Convert.ToInt64(new decimal(12000000,0,0,false,3)) ||
				Convert.ToInt64(slope*1000) > Convert.ToInt64(new decimal(24000000,0,0,false,3)))
			{
				isvalid = false;
			}

			else
			{
				// The 0.01 step rule again: 12.5 gives 12500 % 10 = 0 and passes, 12.345 gives
				// 12345 % 10 = 5 and fails.
				if ( (Convert.ToInt64(slope*1000) % Convert.ToInt64(new decimal(10000,0,0,false,3))) != (long)0  && slope != new decimal(24000,0,0,false,3))
				{
					isvalid = false;
				}
			}

			return isvalid;
		}

		protected bool IsValidFilterSubType(ushort filtersubtype)
		{
			bool isvalid = true;

			// Accepts only the numeric range from EFilter.LR12 to EFilter.LR48, the same range the
			// setter clamps to.
			if (filtersubtype < (ushort)EFilter.LR12 || filtersubtype > (ushort)EFilter.LR48)
			{
				isvalid = false;
			}

			else
			{
				if ( ((filtersubtype - (ushort)EFilter.LR12) %1) != 0 && filtersubtype != (ushort)EFilter.LR48)
				{
					isvalid = false;
				}
			}

			return isvalid;
		}

		public bool LocationIDEquals(CLocationID other)
		{
			// Compares against the current reference, which SetValues or the LocationID setter may
			// have replaced.
			return _LocationID.Equals(other);
		}

		public bool RoomLocationIDEquals(CRoomLocationID other)
		{
			return _RoomLocationID.Equals(other);
		}
		#endregion


		#region -   Events   -
		public virtual event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string name)
		{
			// Fires only when there is a subscriber and _SendNotification is set; the handler
			// receives this object and the property name.
			if (this.PropertyChanged != null && _SendNotification )
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion


	}
}
