/*
 * Holds one sound mask's settings (mode, timer, ID, pass-through future data, enable flag and
 * level) and moves them between properties, a binary payload and location-addressed get/set calls.
 * Each setter clamps to the static _Min/_Max range, checks the _Increment step, stores into the
 * private _SoundMask struct and raises PropertyChanged only when the value is accepted.
 * GetPayloadData and SetPayloadData write and read the same field order, so they must change
 * together. Location lookups treat this object's LocationID, built by SetLocationNodes, as a
 * prefix of a requested location. The _SendNotification flag lets SetPayloadData hold back
 * per-field events.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace NorvaVex
{
public class CSoundMask : IRRoomRObj, INotifyPropertyChanged
{
	#region public and protected methods
		/// <summary>
		/// Resets every stored field to its _Default value through the setters, so each reset
		/// raises PropertyChanged for accepted values. FutureData is emptied before
		/// FutureDataLength is set, and an empty array passes IsValidFutureData whatever the
		/// current length. LocationID is reset in place rather than replaced.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			SoundMaskMode = SoundMaskMode_Default;
			SoundMaskTimer = SoundMaskTimer_Default;
			ID = ID_Default;
			FutureData = new byte[0];
			FutureDataLength = FutureDataLength_Default;
			Enable = Enable_Default;
			Level = Level_Default;
			LocationID.SetDefaultValues();
		}
		/// <summary>
		/// Copies all fields from another instance. Scalars go through the setters and are clamped
		/// and validated again. FutureData is written straight into the struct field without the
		/// length check and then filled from the source. LocationID becomes a new CLocationID built
		/// from the source's, not a shared reference. A null argument throws.
		/// </summary>
		public void SetValues(CSoundMask soundmask)
		{
			SoundMaskMode = soundmask.SoundMaskMode;
			SoundMaskTimer = soundmask.SoundMaskTimer;
			ID = soundmask.ID;
			_SoundMask.FutureData = new byte[soundmask.FutureData.Length];
			soundmask.FutureData.CopyTo(FutureData, 0);
			FutureDataLength = soundmask.FutureDataLength;
			Enable = soundmask.Enable;
			Level = soundmask.Level;
			LocationID = new CLocationID(soundmask.LocationID);
		}
		/// <summary>
		/// Compares all stored scalars and the location, but not the contents of FutureData, so two
		/// objects whose future bytes differ still compare equal when their FutureDataLength
		/// matches.
		/// </summary>
		public override bool Equals(System.Object other)
		{
			return other is CSoundMask &&
				this._SoundMask.SoundMaskMode == ((CSoundMask)other)._SoundMask.SoundMaskMode &&
				this._SoundMask.SoundMaskTimer == ((CSoundMask)other)._SoundMask.SoundMaskTimer &&
				this._SoundMask.ID == ((CSoundMask)other)._SoundMask.ID &&
				this._SoundMask.FutureDataLength == ((CSoundMask)other)._SoundMask.FutureDataLength &&
				this._SoundMask.Enable == ((CSoundMask)other)._SoundMask.Enable &&
				this._SoundMask.Level == ((CSoundMask)other)._SoundMask.Level &&
				this._LocationID.Equals(((CSoundMask)other)._LocationID);

		}
		/// <summary>
		/// Uses only ID, which Equals also compares, so equal objects always share a hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return _SoundMask.ID.GetHashCode();
		}
		/// <summary>
		/// True only if every field passes its validator; IsValidFutureData also requires the array
		/// to be no longer than FutureDataLength.
		/// </summary>
		public virtual bool IsValid()
		{
			return IsValidSoundMaskMode(_SoundMask.SoundMaskMode) &&
				IsValidSoundMaskTimer(_SoundMask.SoundMaskTimer) &&
				IsValidID(_SoundMask.ID) &&
				IsValidFutureData(_SoundMask.FutureData) &&
				IsValidFutureDataLength(_SoundMask.FutureDataLength) &&
				IsValidEnable(_SoundMask.Enable) &&
				IsValidLevel(_SoundMask.Level);
		}
		/// <summary>
		/// Serializes into a SOUNDMASK_TYPE payload in this order: mode (1 byte), timer (2), ID
		/// (4), FutureData wrapped as a nested byte-array payload, FutureDataLength (4), Enable
		/// (1), a 16-byte Level slot, then the nested location payload. Numbers go through
		/// BitConverter, so they use machine byte order. Any exception yields false, and payload
		/// may be left partly filled.
		/// </summary>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool result = true;
			C1Packet.InitPayload(out payload, (byte)C1Packet.EPAYLOADTYPE.SOUNDMASK_TYPE, 6);
			try
			{
				C1Packet.SPayload sPayload;
			C1Packet.InitPayload(out sPayload, (byte)C1Packet.EPAYLOADTYPE.BYTEARRAYINT4_TYPE, 1);
			sPayload.Payload = _SoundMask.FutureData;
			C1Packet.CalculatePayloadLength(ref sPayload);
			C1Packet.SPayload dPayload4;
			_LocationID.GetPayloadData(out dPayload4);
			uint index = 0;
			// The byte count mirrors the writes below term by term; the 16 is the Level slot,
			// sized as a decimal though only a 4-byte float is written into it.
			uint dataSize = (uint)sizeof(byte) + (uint)sizeof(ushort) + (uint)sizeof(uint) + sPayload.Header.PayloadLength + (uint)sizeof(uint) + 1 + (uint)16 + dPayload4.Header.PayloadLength;
			payload.Payload = new byte[dataSize];
			payload.Payload[index++] = this._SoundMask.SoundMaskMode;
			BitConverter.GetBytes(this._SoundMask.SoundMaskTimer).CopyTo(payload.Payload, index);
			index += (uint)sizeof(ushort);
			BitConverter.GetBytes(this._SoundMask.ID).CopyTo(payload.Payload, index);
			index += (uint)sizeof(uint);
			C1Packet.PayloadToByteArray(sPayload).CopyTo(payload.Payload, index);
			index += (uint)sPayload.Header.PayloadLength;
			BitConverter.GetBytes(this._SoundMask.FutureDataLength).CopyTo(payload.Payload, index);
			index += (uint)sizeof(uint);
			payload.Payload[index++] = this._SoundMask.Enable;
			// Level is narrowed to float for the wire. The other 12 bytes of its slot stay zero
			// because the array is freshly allocated, and the index skips the whole slot so the
			// location payload starts after it.
			BitConverter.GetBytes((float)this._SoundMask.Level).CopyTo(payload.Payload, index);
			index += (uint)sizeof(decimal);
			C1Packet.PayloadToByteArray(dPayload4).CopyTo(payload.Payload, index);
			index += (uint)dPayload4.Header.PayloadLength;
			// Called last so the header length reflects the finished Payload array.
			C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Reads the layout GetPayloadData writes, assigning each field through its setter so
		/// clamping, validation and events apply. With isCopy, ID and LocationID stay unchanged but
		/// their bytes are still stepped over. With sendNotifications false, per-field events are
		/// held back and one "SoundMask" event is raised at the end. A different payload type
		/// returns false and changes nothing. An exception returns false but keeps the fields
		/// already assigned.
		/// </summary>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool result = true;
			if (payload.Header.PayloadType == (byte)C1Packet.EPAYLOADTYPE.SOUNDMASK_TYPE)
			{
				try
				{
					if (!sendNotifications)
					{
						_SendNotification = false;
					}
				uint index = 0;
				SoundMaskMode = payload.Payload[index++];
				SoundMaskTimer = BitConverter.ToUInt16(payload.Payload, (int)index);
				index += (uint)Marshal.SizeOf(SoundMaskTimer);
				if (!isCopy)
				{
				ID = BitConverter.ToUInt32(payload.Payload, (int)index);
				} index += (uint)Marshal.SizeOf(ID);
				C1Packet.SPayload dPayload4 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				// FutureDataLength is first set from the array length so the FutureData setter,
				// which rejects arrays longer than FutureDataLength, accepts the incoming bytes;
				// for example, a 10-byte array against a current length of 0 would otherwise be
				// dropped. The wire value then replaces the length.
				FutureDataLength = (uint)dPayload4.Payload.Length;
				FutureData = dPayload4.Payload;
				FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)index);
				index += (uint)Marshal.SizeOf(FutureDataLength);
				Enable = payload.Payload[index++];
				Level = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
				// Marshal.SizeOf of a decimal is 16, matching the Level slot the writer reserves,
				// although only its first 4 bytes are read as a float.
				index += (uint)Marshal.SizeOf(Level);
				C1Packet.SPayload dLocationID = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				if (!isCopy)
				{
				LocationID.SetPayloadData(dLocationID, isCopy, sendNotifications);
				}
					// Notifications are restored before the combined event is raised; otherwise
					// OnPropertyChanged would drop that event.
					if (!sendNotifications)
					{
						_SendNotification = true;
						OnPropertyChanged("SoundMask");
					}
				}
				catch
				{
					// The flag is restored on failure too, so a bad payload does not leave this
					// object without events.
					if (!sendNotifications)
					{
						_SendNotification = true;
					}
					result = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}
		#region location handling functions
		/// <summary>
		/// Builds this object's location from the given parent path plus one node carrying this ID
		/// and type 24. It then sets Count to the new length and TotalSize to the encoded location
		/// size. The node copies ID at call time, so a later ID change is not reflected in it. With
		/// addNode false nothing changes. For example, a two-node parent path yields Count 3.
		/// </summary>
		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			if (addNode)
			{
				CIDNode childnode = new CIDNode();
				childnode.ObjectID = this.ID;
				childnode.Type = 24;
				CIDNode[] localNodes = new CIDNode[nodes.Length + 1];
				C1Packet.SPayload locationidpayload;
				for (int i = 0; i < nodes.Length; i++)
				{
					localNodes[i] = nodes[i];
				}
				localNodes[localNodes.Length - 1] = childnode;
				LocationID.VersionNumber = 1;
				LocationID.Count = (byte)localNodes.Length;
				LocationID.IDNode = localNodes;
				LocationID.GetPayloadData(out locationidpayload);
				LocationID.TotalSize = locationidpayload.Header.PayloadLength;
			}
		}
		/// <summary>
		/// Returns this object when the requested location equals its own. Returns null when the
		/// request is shorter or any leading node differs. Longer paths whose prefix matches go to
		/// GetLocalObjectFromChild. For example, own Count 2 and requested Count 3 with the same
		/// first two nodes reaches the child hook, which returns null here.
		/// </summary>
		public virtual object GetLocalObject(CLocationID locationid)
		{
			object localobject = null;
			CLocationID layerlocation = this.LocationID;
			if (layerlocation.Count <= locationid.Count)
			{
				bool match = true;
				for (ushort i = 0; i < layerlocation.Count; ++i)
				{
					if (!layerlocation.IDNode[i].Equals(locationid.IDNode[i]))
					{
						match = false;
						break;
					}
				}
				if (match)
				{
					if (locationid.Count > layerlocation.Count)
					{
						localobject = GetLocalObjectFromChild(locationid);
					}
					else
					{
						localobject = this;
					}
				}
			}
			return localobject;
		}
		/// <summary>
		/// Uses the same prefix match as GetLocalObject. On an exact match it copies a CSoundMask
		/// argument through SetValues and returns true; any other object type gives false.
		/// </summary>
		public virtual bool SetLocalObject(CLocationID locationid, object obj)
		{
			bool localobject = false;
			CLocationID layerlocation = this.LocationID;
			if (layerlocation.Count <= locationid.Count)
			{
				bool match = true;
				for (ushort i = 0; i < layerlocation.Count; ++i)
				{
					if (!layerlocation.IDNode[i].Equals(locationid.IDNode[i]))
					{
						match = false;
						break;
					}
				}
				if (match)
				{
					if (locationid.Count > layerlocation.Count)
					{
						localobject = SetLocalObjectToChild(locationid, obj);
					}
					else if (obj is CSoundMask)
					{
						SetValues((CSoundMask)obj);
						localobject = true;
					}
				}
			}
			return localobject;		
		}
		/// <summary>
		/// Resolves the location first, then reads one of this object's own fields by property ID;
		/// the numbers match the _PropertyID metadata below. An unknown property ID or a
		/// non-matching location gives null. FutureData is returned as the stored array itself.
		/// </summary>
		public virtual object GetValue(CLocationID locationid, uint propertyid)
		{
			object objectvalue = null;
			object subobject = GetLocalObject(locationid);
			if (subobject != null && subobject is CSoundMask)
			{
				switch (propertyid)
				{
					case 92:
						objectvalue = this.SoundMaskMode;
						break;
					case 93:
						objectvalue = this.SoundMaskTimer;
						break;
					case 154:
						objectvalue = this.ID;
						break;
					case 203:
						objectvalue = this.FutureData;
						break;
					case 204:
						objectvalue = this.FutureDataLength;
						break;
					case 65620:
						objectvalue = this.Enable;
						break;
					case 65621:
						objectvalue = this.Level;
						break;
				}
			}
			return objectvalue;
		}
		/// <summary>
		/// Writes one field by property ID once the location resolves. The result is true whenever
		/// the location matched, even for an unknown property ID or a value the setter rejected.
		/// Convert and the byte[] cast throw on values they cannot convert, and nothing here
		/// catches that.
		/// </summary>
		public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
		{
			bool experiencevalue = false;
			object subobject = GetLocalObject(locationid);
			if (subobject != null && subobject is CSoundMask)
			{
				switch (propertyid)
				{
					case 92:
						this.SoundMaskMode = Convert.ToByte(value);
						break;
					case 93:
						this.SoundMaskTimer = Convert.ToUInt16(value);
						break;
					case 154:
						this.ID = Convert.ToUInt32(value);
						break;
					case 203:
						this.FutureData = (byte[])value;
						break;
					case 204:
						this.FutureDataLength = Convert.ToUInt32(value);
						break;
					case 65620:
						this.Enable = Convert.ToByte(value);
						break;
					case 65621:
						this.Level = Convert.ToDecimal(value);
						break;
				}
				experiencevalue = true;
			}
			return experiencevalue;
		}		
		#endregion location handling functions
		#endregion public and protected methods
		
	#region property validation
		/// <summary>
		/// All the validators share one pattern: a value outside [Min, Max] is invalid, and a value
		/// inside must be a multiple of Increment unless it equals Max. With an increment of 1,
		/// every in-range integer passes.
		/// </summary>
		protected bool IsValidSoundMaskMode(byte soundmaskmode)
		{
			bool valid = true;
			if (soundmaskmode < SoundMaskMode_Min || // check for min
			   soundmaskmode > SoundMaskMode_Max)
			{
				valid = false;
			}
			else if ((soundmaskmode % SoundMaskMode_Increment != 0) &&
				    (soundmaskmode != SoundMaskMode_Max))
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidSoundMaskTimer(ushort soundmasktimer)
		{
			bool valid = true;
			if (soundmasktimer < SoundMaskTimer_Min || // check for min
			   soundmasktimer > SoundMaskTimer_Max)
			{
				valid = false;
			}
			else if ((soundmasktimer % SoundMaskTimer_Increment != 0) &&
				    (soundmasktimer != SoundMaskTimer_Max))
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidID(uint id)
		{
			bool valid = true;
			if (id < ID_Min || // check for min
			   id > ID_Max)
			{
				valid = false;
			}
			else if ((id % ID_Increment != 0) &&
				    (id != ID_Max))
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Valid when the array is no longer than the current FutureDataLength and not above
		/// FutureData_Max. A null array throws.
		/// </summary>
		protected bool IsValidFutureData(byte[] futuredata)
		{
			bool valid = true;
			if (futuredata.Length > _SoundMask.FutureDataLength || futuredata.Length > FutureData_Max)
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidFutureDataLength(uint futuredatalength)
		{
			bool valid = true;
			if (futuredatalength < FutureDataLength_Min || // check for min
			   futuredatalength > FutureDataLength_Max)
			{
				valid = false;
			}
			else if ((futuredatalength % FutureDataLength_Increment != 0) &&
				    (futuredatalength != FutureDataLength_Max))
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidEnable(byte enable)
		{
			bool valid = true;
			if (enable < Enable_Min || // check for min
			   enable > Enable_Max)
			{
				valid = false;
			}
			else if ((enable % Enable_Increment != 0) &&
				    (enable != Enable_Max))
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Works in thousandths converted to Int64, so the 0.5 step is checked with integer
		/// modulus. For example, 3.25 becomes 3250, and 3250 % 500 = 250, so it is rejected; -64.5
		/// becomes -64500, a multiple of 500, so it passes. Convert.ToInt64 rounds finer fractions
		/// to a whole thousandth first.
		/// </summary>
		protected bool IsValidLevel(decimal level)
		{
			bool valid = true;
			if (Convert.ToInt64(level * 1000) < Convert.ToInt64(Level_Min * 1000) || // check for min
			   Convert.ToInt64(level * 1000) > Convert.ToInt64(Level_Max * 1000))
			{
				valid = false;
			}
			else if ((Convert.ToInt64(level * 1000) % Convert.ToInt64(Level_Increment * 1000) != 0) &&
				    (level != Level_Max))
			{
				valid = false;
			}
			return valid;
		}		
	#endregion property validation

	#region location validation

		public bool LocationIDEquals(CLocationID other)
		{
			return this._LocationID.Equals(other);
		}
		/// <summary>
		/// These hooks are for subclasses that hold child objects; the base class returns nothing,
		/// so lookups deeper than its own location fail.
		/// </summary>
		protected virtual object GetLocalObjectFromChild(CLocationID locationid)
		{
			return null;
		}
		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
		{
			return false;
		}
	#endregion location validation
		
	#region member fields and members fields properties
		/// <summary>
		/// Starts as a fresh location that SetLocationNodes later fills in.
		/// </summary>
		private CLocationID _LocationID = new CLocationID();
		/// <summary>
		/// Cleared only inside SetPayloadData while sendNotifications is false.
		/// </summary>
		private bool _SendNotification = true;
		/// <summary>
		/// Gathers the stored values in one struct. GetPayloadData serializes them field by field.
		/// Level is held here as decimal though its wire type is a 4-byte float.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct SSoundMask
		{
			/// Type:  UINT8
			public byte SoundMaskMode;
			
			/// Type:  UINT16
			public ushort SoundMaskTimer;
			
			/// Type:  UINT32
			public uint ID;
			
			/// Type:  OCTETSTRING
			public byte[] FutureData;
			
			/// Type:  UINT32
			public uint FutureDataLength;
			
			/// Type:  UINT8
			public byte Enable;
			
			/// Type:  FLOAT32
			public decimal Level;
		}
		
		private SSoundMask _SoundMask;
		/// <summary>
		/// FutureData gets an empty array before SetDefaultValues, so the field holds an array from
		/// the start.
		/// </summary>
		public CSoundMask()
		{
			_SoundMask.FutureDataLength = 0;
			_SoundMask.FutureData = new byte[_SoundMask.FutureDataLength];
			SetDefaultValues();
		}
		/// <summary>
		/// Runs the default constructor first, so the copy starts from defaults and then takes the
		/// source's values through SetValues.
		/// </summary>
		public CSoundMask(CSoundMask soundmask) : this()
		{
			SetValues(soundmask);
		}
		~CSoundMask()
		{
		}
		/// <summary>
		/// Out-of-range values are clamped rather than rejected, so 5 becomes 1; with an increment
		/// of 1, the clamped value always passes validation.
		/// </summary>
		public byte SoundMaskMode
		{
			get { return this._SoundMask.SoundMaskMode; }
			set
			{
				byte val = value;
				if (val > SoundMaskMode_Max) { val = SoundMaskMode_Max; }
				if (val < SoundMaskMode_Min) { val = SoundMaskMode_Min; }
				
				if ( IsValidSoundMaskMode(val) )
				{
					this._SoundMask.SoundMaskMode = val;
					OnPropertyChanged("SoundMaskMode");
				}
			}
		}
		public ushort SoundMaskTimer
		{
			get { return this._SoundMask.SoundMaskTimer; }
			set
			{
				ushort val = value;
				if (val > SoundMaskTimer_Max) { val = SoundMaskTimer_Max; }
				if (val < SoundMaskTimer_Min) { val = SoundMaskTimer_Min; }
				
				if ( IsValidSoundMaskTimer(val) )
				{
					this._SoundMask.SoundMaskTimer = val;
					OnPropertyChanged("SoundMaskTimer");
				}
			}
		}
		public uint ID
		{
			get { return this._SoundMask.ID; }
			set
			{
				uint val = value;
				if (val > ID_Max) { val = ID_Max; }
				if (val < ID_Min) { val = ID_Min; }
				
				if ( IsValidID(val) )
				{
					this._SoundMask.ID = val;
					OnPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// There is no clamping here: an array longer than FutureDataLength or FutureData_Max is
		/// dropped with no event, so set FutureDataLength first when growing the data.
		/// </summary>
		public byte[] FutureData
		{
			get { return this._SoundMask.FutureData; }
			set
			{
				byte[] val = value;
				
				if ( IsValidFutureData(val) )
				{
					this._SoundMask.FutureData = val;
					OnPropertyChanged("FutureData");
				}
			}
		}
		public uint FutureDataLength
		{
			get { return this._SoundMask.FutureDataLength; }
			set
			{
				uint val = value;
				if (val > FutureDataLength_Max) { val = FutureDataLength_Max; }
				if (val < FutureDataLength_Min) { val = FutureDataLength_Min; }
				
				if ( IsValidFutureDataLength(val) )
				{
					this._SoundMask.FutureDataLength = val;
					OnPropertyChanged("FutureDataLength");
				}
			}
		}
		/// <summary>
		/// Values above 2 are ignored. Value 2 flips the stored value: 0 becomes 1 and a nonzero
		/// value is decremented, so 1 becomes 0. This setter never stores 2, and it raises the
		/// event on every accepted value.
		/// </summary>
		public byte Enable
		{
			get { return this._SoundMask.Enable; }
			set
			{
				if (IsValidEnable(value))
				{
					if (value == 2)  // toggle operator
					{
						if (this._SoundMask.Enable == 0) // if Enable is false, then toggle to true
						{
							this._SoundMask.Enable++;
						}
						else
						{
							this._SoundMask.Enable--;
						}
					}
					else
					{
						this._SoundMask.Enable = value;
					}
					
					OnPropertyChanged("Enable");
				}
			}
		}
		/// <summary>
		/// Clamping keeps the value within -65 to 20. A value between 0.5 steps, such as 3.25, is
		/// then rejected, which keeps the old value and raises no event.
		/// </summary>
		public decimal Level
		{
			get { return this._SoundMask.Level; }
			set
			{
				decimal val = value;
				if (val > Level_Max) { val = Level_Max; }
				if (val < Level_Min) { val = Level_Min; }
				
				if ( IsValidLevel(val) )
				{
					this._SoundMask.Level = val;
					OnPropertyChanged("Level");
				}
			}
		}
		/// <summary>
		/// Replaces the reference without clamping, validation or a PropertyChanged event.
		/// </summary>
		public CLocationID LocationID
		{
			get { return this._LocationID; }
			set { _LocationID = value; }
		}	
		
	#region property meta data
		/// <summary>
		/// Each property has static metadata: its range, default, step and the property ID used by
		/// GetValue and SetValue. The setters and validators read these, so changing a bound
		/// changes what is accepted.
		/// </summary>
		public static byte SoundMaskMode_Max
		{
			get { return 1; }
		}
		public static byte SoundMaskMode_Min
		{
			get { return 0; }
		}
		public static byte SoundMaskMode_Default
		{
			get { return 0; }
		}
		public static byte SoundMaskMode_Increment
		{
			get { return 1; }
		}
		public static byte SoundMaskMode_Precision
		{
			get { return 1; }
		}
		public static bool SoundMaskMode_ReadOnly
		{
			get { return false; }
		}
		public static uint SoundMaskMode_ArrayCount
		{
			get { return 0; }
		}
		public static string SoundMaskMode_Description
		{
			get { return "SoundMaskMode sets the sound mask mode. 0 = voice mode, 1 = wideband mode."; }
		}
		public static uint SoundMaskMode_PropertyID
		{
			get { return 92; }
		}
		public static ushort SoundMaskTimer_Max
		{
			get { return 1440; }
		}
		public static ushort SoundMaskTimer_Min
		{
			get { return 0; }
		}
		public static ushort SoundMaskTimer_Default
		{
			get { return 0; }
		}
		public static ushort SoundMaskTimer_Increment
		{
			get { return 1; }
		}
		public static byte SoundMaskTimer_Precision
		{
			get { return 1; }
		}
		public static bool SoundMaskTimer_ReadOnly
		{
			get { return false; }
		}
		public static uint SoundMaskTimer_ArrayCount
		{
			get { return 0; }
		}
		public static string SoundMaskTimer_Description
		{
			get { return "SoundMaskTimer sets the timer on sound mask signal in hours."; }
		}
		public static uint SoundMaskTimer_PropertyID
		{
			get { return 93; }
		}
		public static uint ID_Max
		{
			get { return UInt32.MaxValue; }
		}
		public static uint ID_Min
		{
			get { return 0; }
		}
		public static uint ID_Default
		{
			get { return 0; }
		}
		public static uint ID_Increment
		{
			get { return 1; }
		}
		public static byte ID_Precision
		{
			get { return 1; }
		}
		public static bool ID_ReadOnly
		{
			get { return false; }
		}
		public static uint ID_ArrayCount
		{
			get { return 0; }
		}
		public static string ID_Description
		{
			get { return "ID is a value that will uniquely identify an object."; }
		}
		public static uint ID_PropertyID
		{
			get { return 154; }
		}
		public static uint FutureData_Max
		{
			get { return 20971520; }
		}
		public static uint FutureData_Min
		{
			get { return 0; }
		}
		public static uint FutureData_Default
		{
			get { return 0; }
		}
		public static uint FutureData_Increment
		{
			get { return 1; }
		}
		public static byte FutureData_Precision
		{
			get { return 1; }
		}
		public static bool FutureData_ReadOnly
		{
			get { return false; }
		}
		public static uint FutureData_ArrayCount
		{
			get { return 0; }
		}
		public static string FutureData_Description
		{
			get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; }
		}
		public static uint FutureData_PropertyID
		{
			get { return 203; }
		}
		public static uint FutureDataLength_Max
		{
			get { return 20971520; }
		}
		public static uint FutureDataLength_Min
		{
			get { return 0; }
		}
		public static uint FutureDataLength_Default
		{
			get { return 0; }
		}
		public static uint FutureDataLength_Increment
		{
			get { return 1; }
		}
		public static byte FutureDataLength_Precision
		{
			get { return 1; }
		}
		public static bool FutureDataLength_ReadOnly
		{
			get { return false; }
		}
		public static uint FutureDataLength_ArrayCount
		{
			get { return 0; }
		}
		public static string FutureDataLength_Description
		{
			get { return "FutureDataLength is the length of the data that is contained within FutureData."; }
		}
		public static uint FutureDataLength_PropertyID
		{
			get { return 204; }
		}
		public static byte Enable_Max
		{
			get { return 2; }
		}
		public static byte Enable_Min
		{
			get { return 0; }
		}
		public static byte Enable_Default
		{
			get { return 0; }
		}
		public static byte Enable_Increment
		{
			get { return 1; }
		}
		public static byte Enable_Precision
		{
			get { return 1; }
		}
		public static bool Enable_ReadOnly
		{
			get { return false; }
		}
		public static uint Enable_ArrayCount
		{
			get { return 0; }
		}
		public static string Enable_Description
		{
			get { return "Enable will turn the sound mask on and off. 0 = off, 1 = on, 2 = toggle (used in commands only)."; }
		}
		public static uint Enable_PropertyID
		{
			get { return 65620; }
		}
		public static decimal Level_Max
		{
			get { return 20.000M; }
		}
		public static decimal Level_Min
		{
			get { return -65.000M; }
		}
		public static decimal Level_Default
		{
			get { return 0.000M; }
		}
		public static decimal Level_Increment
		{
			get { return 0.500M; }
		}
		public static byte Level_Precision
		{
			get { return 1; }
		}
		public static bool Level_ReadOnly
		{
			get { return false; }
		}
		public static uint Level_ArrayCount
		{
			get { return 0; }
		}
		public static string Level_Description
		{
			get { return "Level will control the sound mask level of the audio within the object."; }
		}
		public static uint Level_PropertyID
		{
			get { return 65621; }
		}
	#endregion members fields properties

	#endregion member fields and members fields properties

	//---------------------------------------------------------------------------
	#region IRCPObject Members
	#region events
	public virtual event PropertyChangedEventHandler PropertyChanged;
	#endregion events
	/// <summary>
	/// Raises the event only when there are subscribers and SetPayloadData is not holding
	/// notifications back.
	/// </summary>
	protected virtual void OnPropertyChanged(string name)
	{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
	}
	#endregion IRCPObject Members
}
}
