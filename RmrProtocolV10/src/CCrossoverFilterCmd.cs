/*
 * Holds one crossover filter setting (frequency, slope, type, sub type, enable state, group data,
 * message and a location) and moves it between three forms: properties, a binary packet and an XML
 * element. All scalar values live in one private struct. Each property setter clamps the incoming
 * value to a range, checks it against a step rule, and only then stores it and raises
 * PropertyChanged. GetPacketData and SetPacketData write and read the payload in the same fixed
 * field order, so a change to one must be mirrored in the other. ToXml and FromXml round-trip the
 * values and keep attributes and child elements they do not recognise, so those survive a load and
 * save.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using RmrProtocol_V10;

namespace RmrProtocol_V10
{	
	public class CCrossoverFilterCmd : ISingleOperandGroupCommand, IRCommand, INotifyPropertyChanged
	{
		#region member variables
		/// <summary>
		/// Groups every scalar value of the command; properties, Equals, IsValid, the packet code
		/// and ToXml all read this one struct, while the location is kept apart in _LocationID.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
		private struct SCrossoverFilterCmd
		{
			public decimal Frequency;
			
			public UInt32 Type;
			
			public bool SuccessStatus;
			
			public UInt32 ID;
			
			public Byte Enable;
			
			public String Message;
			
			public String GroupName;
			
			public UInt32 GroupID;
			
			public UInt32 GroupType;
			
			public decimal Slope;
			
			public UInt16 FilterSubType;
			
		}// SCrossoverFilterCmd
		
		/// <summary>
		/// Default-initialised, so its two strings start out null until the constructor assigns
		/// them.
		/// </summary>
		private SCrossoverFilterCmd _CrossoverFilterCmd;
		/// <summary>
		/// Kept outside the struct, so each method compares, serialises and copies it separately.
		/// </summary>
		private CLocationID _LocationID = new CLocationID();

		// holds XML nodes that are unknown in this configuration or that are to be kept
		protected List<XElement>	_UnknownNodes = new List<XElement>();
		/// <summary>
		/// FromXml fills both lists with attributes and elements whose names it does not recognise
		/// and clears them before each load; ToXml writes their contents back.
		/// </summary>
		protected List<XAttribute>	_UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// Only FromXml clears this, when the caller asks for quiet loading, and each exit path of
		/// FromXml sets it back to true.
		/// </summary>
		private bool	_SendNotification = true;	// true: send PropertyChanged notifications, false: do not

		#endregion // member variables

		#region constructors
		public CCrossoverFilterCmd()
		{
			// Gives the string fields a non-null value before the virtual SetDefaultValues runs,
			// so the getters do not return null even if an override skips these properties.
			_CrossoverFilterCmd.Message = String.Empty;
			_CrossoverFilterCmd.GroupName = String.Empty;
			SetDefaultValues();
		}// CCrossoverFilterCmd

		/// <summary>
		/// Starts from defaults, then copies each value through the setters.
		/// </summary>
		public CCrossoverFilterCmd(CCrossoverFilterCmd crossoverfiltercmd) : this() // call default constructor first
		{
			SetValues(crossoverfiltercmd);
		}// CCrossoverFilterCmd

		public CCrossoverFilterCmd(C1Packet.SPacket packet) : this() // call default constructor first
		{
			// The result of SetPacketData is not kept, so this constructor does not report whether
			// parsing succeeded; fields that were not read keep their defaults.
			SetPacketData(packet);
		}// CCrossoverFilterCmd

		public CCrossoverFilterCmd(Byte[] data) : this() // call default constructor first
		{
			// Parsing starts at offset 0, and the index that ByteArrayToPacket advances is not
			// used afterwards, so any bytes after the first packet are ignored.
			UInt32 ByteArrayIndex = 0;
			C1Packet.SPacket Packet = C1Packet.ByteArrayToPacket(data, ref ByteArrayIndex);
			
			SetPacketData(Packet);
		}// CCrossoverFilterCmd

		~CCrossoverFilterCmd()
		{
		} // ~CCrossoverFilterCmd
		#endregion	// constructors


		#region properties

		public decimal  Frequency
		{
			get { return _CrossoverFilterCmd.Frequency; }
			set
			{
				decimal f = value;

				// Clamped to 20–20000 and then accepted only on a 0.01 step. For example, 25000
				// becomes 20000 and is stored, while 1000.005 is in range but off-step, so the
				// field keeps its old value and no notification is raised.
				if (f > 20000.000M)
					f = 20000.000M;
				if (f < 20.000M)
					f = 20.000M;

				if (IsValidFrequency(f))
				{
					_CrossoverFilterCmd.Frequency = f;
					OnPropertyChanged("Frequency");
				}
			}
		}// Frequency

		public UInt32  Type
		{
			get { return _CrossoverFilterCmd.Type; }
			set
			{
				UInt32 t = value;

				// Values above 655350 are stored as 655350; IsValidType accepts everything from 0
				// to 655350.
				if (t > 655350)
					t = 655350;
				if (t < 0)
					t = 0;

				if (IsValidType(t))
				{
					_CrossoverFilterCmd.Type = t;
					OnPropertyChanged("Type");
				}
			}
		}// Type

		public bool  SuccessStatus
		{
			get { return _CrossoverFilterCmd.SuccessStatus; }
			set
			{
				bool s = value;

				if (IsValidSuccessStatus(s))
				{
					_CrossoverFilterCmd.SuccessStatus = s;
					OnPropertyChanged("SuccessStatus");
				}
			}
		}// SuccessStatus

		public UInt32  ID
		{
			get { return _CrossoverFilterCmd.ID; }
			set
			{
				// IsValidID accepts the full UInt32 range, so every value is stored.
				UInt32 i = value;

				if (i > UInt32.MaxValue)
					i = UInt32.MaxValue;
				if (i < 0)
					i = 0;

				if (IsValidID(i))
				{
					_CrossoverFilterCmd.ID = i;
					OnPropertyChanged("ID");
				}
			}
		}// ID

		public Byte  Enable
		{
			get { return _CrossoverFilterCmd.Enable; }
			set
			{
				Byte e = value;

				// Values above 2 are stored as 2, so only 0, 1 and 2 can be held.
				if (e > 2)
					e = 2;
				if (e < 0)
					e = 0;

				if (IsValidEnable(e))
				{
					_CrossoverFilterCmd.Enable = e;
					OnPropertyChanged("Enable");
				}
			}
		}// Enable

		public String  Message
		{
			get { return _CrossoverFilterCmd.Message; }
			set
			{
				String m = value;

				// Null or text longer than 256 characters is rejected and the previous text stays;
				// nothing is truncated.
				if (IsValidMessage(m))
				{
					_CrossoverFilterCmd.Message = m;
					OnPropertyChanged("Message");
				}
			}
		}// Message

		public String  GroupName
		{
			get { return _CrossoverFilterCmd.GroupName; }
			set
			{
				String g = value;

				// Same rule as Message: null or more than 256 characters leaves the old name in
				// place.
				if (IsValidGroupName(g))
				{
					_CrossoverFilterCmd.GroupName = g;
					OnPropertyChanged("GroupName");
				}
			}
		}// GroupName

		public UInt32  GroupID
		{
			get { return _CrossoverFilterCmd.GroupID; }
			set
			{
				// The full UInt32 range is valid, so every value is stored.
				UInt32 g = value;

				if (g > UInt32.MaxValue)
					g = UInt32.MaxValue;
				if (g < 0)
					g = 0;

				if (IsValidGroupID(g))
				{
					_CrossoverFilterCmd.GroupID = g;
					OnPropertyChanged("GroupID");
				}
			}
		}// GroupID

		public UInt32  GroupType
		{
			get { return _CrossoverFilterCmd.GroupType; }
			set
			{
				// The full UInt32 range is valid, so every value is stored.
				UInt32 g = value;

				if (g > UInt32.MaxValue)
					g = UInt32.MaxValue;
				if (g < 0)
					g = 0;

				if (IsValidGroupType(g))
				{
					_CrossoverFilterCmd.GroupType = g;
					OnPropertyChanged("GroupType");
				}
			}
		}// GroupType

		public decimal  Slope
		{
			get { return _CrossoverFilterCmd.Slope; }
			set
			{
				decimal s = value;

				// Clamped to 12–24 and then needs a 0.01 step: 18.5 is stored, 18.005 is ignored,
				// and 30 becomes 24.
				if (s > 24.0M)
					s = 24.0M;
				if (s < 12.0M)
					s = 12.0M;

				if (IsValidSlope(s))
				{
					_CrossoverFilterCmd.Slope = s;
					OnPropertyChanged("Slope");
				}
			}
		}// Slope

		public UInt16  FilterSubType
		{
			get { return _CrossoverFilterCmd.FilterSubType; }
			set
			{
				UInt16 f = value;

				// 0 or 1 become 2 and anything above 3 becomes 3, so both survivors pass
				// validation.
				if (f > 3)
					f = 3;
				if (f < 2)
					f = 2;

				if (IsValidFilterSubType(f))
				{
					_CrossoverFilterCmd.FilterSubType = f;
					OnPropertyChanged("FilterSubType");
				}
			}
		}// FilterSubType

		public CLocationID LocationID
		{
			get { return _LocationID; }
			// Stores the reference as given, with no validation or notification.
			set { _LocationID = value; }
		}

		#endregion // properties

		/// <summary>
		/// Each assignment goes through its property setter, so each raises its own PropertyChanged
		/// when notifications are on; the location is reset in place rather than replaced.
		/// </summary>
		virtual public void SetDefaultValues()
		{
			Frequency = 1000.000M;
			Type = 0;
			SuccessStatus = false;
			ID = 0;
			Enable = 0;
			Message = "";
			GroupName = "";
			GroupID = 0;
			GroupType = 0;
			Slope = 12.000M;
			FilterSubType = 2;
			LocationID.SetDefaultValues();
		}// SetDefaultValues

		public void SetValues(CCrossoverFilterCmd crossoverfiltercmd)
		{
			Frequency = crossoverfiltercmd.Frequency;
			Type = crossoverfiltercmd.Type;
			SuccessStatus = crossoverfiltercmd.SuccessStatus;
			ID = crossoverfiltercmd.ID;
			Enable = crossoverfiltercmd.Enable;
			Message = crossoverfiltercmd.Message;
			GroupName = crossoverfiltercmd.GroupName;
			GroupID = crossoverfiltercmd.GroupID;
			GroupType = crossoverfiltercmd.GroupType;
			Slope = crossoverfiltercmd.Slope;
			FilterSubType = crossoverfiltercmd.FilterSubType;
			// A new CLocationID is built from the source's location, so the two commands do not
			// hold the same location object.
			LocationID = new CLocationID(crossoverfiltercmd.LocationID);
		}// SetValues

		public override bool Equals(Object other)
		{
			// True only when every struct field and the location match; Message and GroupName
			// compare by string content.
			return (other is CCrossoverFilterCmd) &&
				   (_CrossoverFilterCmd.Frequency == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Frequency) && 
				   (_CrossoverFilterCmd.Type == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Type) && 
				   (_CrossoverFilterCmd.SuccessStatus == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.SuccessStatus) && 
				   (_CrossoverFilterCmd.ID == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.ID) && 
				   (_CrossoverFilterCmd.Enable == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Enable) && 
				   (_CrossoverFilterCmd.Message == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Message) && 
				   (_CrossoverFilterCmd.GroupName == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.GroupName) && 
				   (_CrossoverFilterCmd.GroupID == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.GroupID) && 
				   (_CrossoverFilterCmd.GroupType == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.GroupType) && 
				   (_CrossoverFilterCmd.Slope == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Slope) && 
				   (_CrossoverFilterCmd.FilterSubType == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.FilterSubType) && 
				   _LocationID.Equals(((CCrossoverFilterCmd)other)._LocationID);
		}// Equals

		public override int GetHashCode()
		{
			// Uses only ID. Objects that Equals treats as equal have the same ID and so hash
			// alike, while commands that differ only in other fields share a hash.
			return _CrossoverFilterCmd.ID.GetHashCode();
		}// GetHashCode

		virtual public bool IsValid()
		{
			// Applies the same rules the setters use to the stored values; the location is not
			// checked.
			return IsValidFrequency(_CrossoverFilterCmd.Frequency) && 
				   IsValidType(_CrossoverFilterCmd.Type) && 
				   IsValidSuccessStatus(_CrossoverFilterCmd.SuccessStatus) && 
				   IsValidID(_CrossoverFilterCmd.ID) && 
				   IsValidEnable(_CrossoverFilterCmd.Enable) && 
				   IsValidMessage(_CrossoverFilterCmd.Message) && 
				   IsValidGroupName(_CrossoverFilterCmd.GroupName) && 
				   IsValidGroupID(_CrossoverFilterCmd.GroupID) && 
				   IsValidGroupType(_CrossoverFilterCmd.GroupType) && 
				   IsValidSlope(_CrossoverFilterCmd.Slope) && 
				   IsValidFilterSubType(_CrossoverFilterCmd.FilterSubType);
		}// IsValid

		public Constants.EPayloadType PayloadType
		{
			get { return Constants.EPayloadType.CrossoverFilterCmd; }
		}

		virtual public C1Packet.SPacket GetPacketData()
		{
			C1Packet.SPacket Packet;
			// The payload type tag lets SetPacketData refuse packets that carry another payload
			// type.
			C1Packet.InitPacket(out Packet, (byte)Constants.EPayloadType.CrossoverFilterCmd, 9);
			
			C1Packet.SPayload MessagePayload, GroupNamePayload, LocationIDPayload;
			MessagePayload = C1Packet.CreateStringPayload(_CrossoverFilterCmd.Message, 0);
			GroupNamePayload = C1Packet.CreateStringPayload(_CrossoverFilterCmd.GroupName, 0);
			_LocationID.GetPayloadData(out LocationIDPayload);
			
			UInt32 Index = 0;
			// The fixed-width parts add up to 52 bytes (16+4+1+4+1 before the strings, 4+4+16+2
			// after them), plus the lengths of the message, group name and location payloads; the
			// writes below fill this array in exactly this order.
			UInt32 Length = 16 + 4 + 1 + 4 + 1 + MessagePayload.Header.PayloadLength + GroupNamePayload.Header.PayloadLength + 4 + 4 + 16 + 2 + LocationIDPayload.Header.PayloadLength;
			Packet.Payload.Payload = new Byte[Length];
			
			// Writes a 4-byte float at the start of a 16-byte slot, and the index then skips the
			// whole slot; SetPacketData reads the float back from the same offset, and the rest of
			// the slot stays zero.
			BitConverter.GetBytes((float)_CrossoverFilterCmd.Frequency).CopyTo(Packet.Payload.Payload, Index);
			Index += 16;
			
			BitConverter.GetBytes(_CrossoverFilterCmd.Type).CopyTo(Packet.Payload.Payload, Index);
			Index += 4;
			
			// BitConverter turns a bool into one byte, which matches the 1-byte advance.
			BitConverter.GetBytes(_CrossoverFilterCmd.SuccessStatus).CopyTo(Packet.Payload.Payload, Index);
			Index += 1;
			
			BitConverter.GetBytes(_CrossoverFilterCmd.ID).CopyTo(Packet.Payload.Payload, Index);
			Index += 4;
			
			Packet.Payload.Payload[Index++] = _CrossoverFilterCmd.Enable;
			
			// The nested payload's header length moves the index, so the group name starts right
			// after the message.
			C1Packet.PayloadToByteArray(MessagePayload).CopyTo(Packet.Payload.Payload, Index);
			Index += MessagePayload.Header.PayloadLength;
			
			C1Packet.PayloadToByteArray(GroupNamePayload).CopyTo(Packet.Payload.Payload, Index);
			Index += GroupNamePayload.Header.PayloadLength;
			
			BitConverter.GetBytes(_CrossoverFilterCmd.GroupID).CopyTo(Packet.Payload.Payload, Index);
			Index += 4;
			
			BitConverter.GetBytes(_CrossoverFilterCmd.GroupType).CopyTo(Packet.Payload.Payload, Index);
			Index += 4;
			
			// Uses the same 16-byte slot with a 4-byte float as the frequency.
			BitConverter.GetBytes((float)_CrossoverFilterCmd.Slope).CopyTo(Packet.Payload.Payload, Index);
			Index += 16;
			
			BitConverter.GetBytes(_CrossoverFilterCmd.FilterSubType).CopyTo(Packet.Payload.Payload, Index);
			Index += 2;
			
			C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(Packet.Payload.Payload, Index);
			Index += LocationIDPayload.Header.PayloadLength;
			
			// Derives the packet length from the finished payload, so it must run after all fields
			// are written.
			C1Packet.CalculatePacketLength(ref Packet);
			return Packet;
		}// GetPacketData
	
		virtual public bool SetPacketData(C1Packet.SPacket packet)
		{
			bool Success = true;

			// A packet tagged with another payload type returns false and leaves all values
			// untouched.
			if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.CrossoverFilterCmd)
			{
				try
				{
					UInt32 Index = 0;
					
					// Each value goes through its setter, so an out-of-range value is clamped and
					// an off-step value is dropped (the previous value stays) without failing the
					// parse.
					Frequency = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)Index);
					Index += 16;
					
					Type = BitConverter.ToUInt32(packet.Payload.Payload, (int)Index);
					Index += 4;
					
					SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)Index);
					Index += 1;
					
					ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)Index);
					Index += 4;
					
					Enable = packet.Payload.Payload[Index++];
					
					// ByteArrayToPayload reads a nested payload at Index and moves Index past it,
					// so the fields after the string line up.
					C1Packet.SPayload MessagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
					Message = Encoding.UTF8.GetString(MessagePayload.Payload);
					
					C1Packet.SPayload GroupNamePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
					GroupName = Encoding.UTF8.GetString(GroupNamePayload.Payload);
					
					GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)Index);
					Index += 4;
					
					GroupType = BitConverter.ToUInt32(packet.Payload.Payload, (int)Index);
					Index += 4;
					
					Slope = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)Index);
					Index += 16;
					
					FilterSubType = BitConverter.ToUInt16(packet.Payload.Payload, (int)Index);
					Index += 2;
					
					C1Packet.SPayload LocationIDPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
					LocationID.SetPayloadData(LocationIDPayload, false, true);
				}// try
				catch
				{
					// Any exception, such as a payload shorter than the offsets read, ends parsing
					// with false; values assigned before the failure stay in place.
					Success = false;
				}// catch
			}// if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.CrossoverFilterCmd)
			else
				Success = false;

			return Success;
		}// SetPacketData

		virtual public bool ToXml(ref XElement rootNode, string name = "", UInt32 index = 0)
		{
			bool Success = true;
			try
			{
				// An empty name gives "CrossoverFilterCmd"; a name such as "Out1" gives
				// "Out1_CrossoverFilterCmd".
				XElement Node = new XElement(name == "" ? "CrossoverFilterCmd" : name + "_CrossoverFilterCmd");
				// FromXml recognises this attribute by name, so it is not stored among the unknown
				// attributes, and its value is not kept.
				Node.SetAttributeValue("XmlArrayIndex", index);

				// LINQ to XML formats decimals culture-independently with a '.' separator, which
				// FromXml parses back using en-US rules.
				Node.SetAttributeValue("Frequency", _CrossoverFilterCmd.Frequency);
				Node.SetAttributeValue("Type", _CrossoverFilterCmd.Type);
				Node.SetAttributeValue("SuccessStatus", _CrossoverFilterCmd.SuccessStatus);
				Node.SetAttributeValue("ID", _CrossoverFilterCmd.ID);
				Node.SetAttributeValue("Enable", _CrossoverFilterCmd.Enable);
				Node.SetAttributeValue("Message", _CrossoverFilterCmd.Message);
				Node.SetAttributeValue("GroupName", _CrossoverFilterCmd.GroupName);
				Node.SetAttributeValue("GroupID", _CrossoverFilterCmd.GroupID);
				Node.SetAttributeValue("GroupType", _CrossoverFilterCmd.GroupType);
				Node.SetAttributeValue("Slope", _CrossoverFilterCmd.Slope);
				Node.SetAttributeValue("FilterSubType", _CrossoverFilterCmd.FilterSubType);

				// save unknown attributes
				foreach (XAttribute Attribute in _UnknownAttributes)
				{
					// Writes back attributes FromXml did not recognise; SetAttributeValue replaces
					// any attribute with the same name.
					Node.SetAttributeValue(Attribute.Name, Attribute.Value);
				}

				// If the location cannot be written, false is returned before the node is
				// attached, so rootNode is left unchanged.
				Success = LocationID.ToXml(ref Node, "LocationID");
				if (!Success)
					return Success;

				// save unknown nodes
				foreach (XElement Element in _UnknownNodes)
				{
					// Unknown child elements are placed after the location element.
					Node.Add(Element);
				}

				rootNode.Add(Node);
			}// try
			catch
			{
				Success = false;
			}// catch

			return Success;
		}// ToXml
	
		virtual public bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
		{
			bool Success = true;

			// Clearing first stops the lists from keeping entries from an earlier load of the same
			// object.
			_UnknownAttributes.Clear();
			_UnknownNodes.Clear();

			// suppress property changed notifications during deserialization, only trigger event once at the end
			if (!sendNotifications)
			{
				_SendNotification = false;
			}
			try
			{

			// Attributes missing from the element leave the current values unchanged; loaded
			// values still pass through the setters' clamping and step rules.
			foreach (XAttribute Attribute in rootNode.Attributes())
			{
				switch (Attribute.Name.LocalName)
				{
					case "Frequency" :
						{
							// en-US parsing matches the '.' separator that ToXml writes, whatever
							// the current culture.
							Frequency = Convert.ToDecimal(Attribute.Value, new CultureInfo("en-US"));
						}// case	"Frequency"
						break;

					case "Type" :
						{
							Type = Convert.ToUInt32(Attribute.Value);
						}// case	"Type"
						break;

					case "SuccessStatus" :
						{
							SuccessStatus = Convert.ToBoolean(Attribute.Value);
						}// case	"SuccessStatus"
						break;

					case "ID" :
						{
							ID = Convert.ToUInt32(Attribute.Value);
						}// case	"ID"
						break;

					case "Enable" :
						{
							Enable = Convert.ToByte(Attribute.Value);
						}// case	"Enable"
						break;

					case "Message" :
						{
							Message = Convert.ToString(Attribute.Value);
						}// case	"Message"
						break;

					case "GroupName" :
						{
							GroupName = Convert.ToString(Attribute.Value);
						}// case	"GroupName"
						break;

					case "GroupID" :
						{
							GroupID = Convert.ToUInt32(Attribute.Value);
						}// case	"GroupID"
						break;

					case "GroupType" :
						{
							GroupType = Convert.ToUInt32(Attribute.Value);
						}// case	"GroupType"
						break;

					case "Slope" :
						{
							Slope = Convert.ToDecimal(Attribute.Value, new CultureInfo("en-US"));
						}// case	"Slope"
						break;

					case "FilterSubType" :
						{
							FilterSubType = Convert.ToUInt16(Attribute.Value);
						}// case	"FilterSubType"
						break;

					case "XmlArrayIndex" :
						{
							Convert.ToUInt32(Attribute.Value);
						}
						break;
						
					default :
					{
						// Any other attribute is kept here and written back by ToXml.
						_UnknownAttributes.Add(Attribute);
						break;
					}// default
				}// switch
			}// foreach attributes

			foreach (XElement Node in rootNode.Elements())
			{
				switch (Node.Name.LocalName)
				{
					case "LocationID" :
					// Both element names are read as the location.
					case "LocationID_LocationID" :
					{
						Success = LocationID.FromXml(Node);
						if (!Success)
						{
							// Turns notifications back on before the early return; the single
							// summary notification is not raised on this path.
							_SendNotification = true;
							return Success;
						}
						break;
					}// case "LocationID"

					default :
					{
						_UnknownNodes.Add(Node);
						break;
					}// default
				}// switch
			}// foreach Decendant of rootNode
			}
			catch
			{
				// Restores notifications if this call turned them off, then rethrows, so a
				// conversion error such as a non-numeric Type reaches the caller instead of
				// becoming a false result.
				if (!sendNotifications)
				{
					_SendNotification = true;
				}
				throw;
			}

			// restore property changed notifications and trigger event once
			if (!sendNotifications)
			{
				_SendNotification = true;
				// One notification named "CrossoverFilterCmd" tells listeners that the object as a
				// whole may have changed.
				OnPropertyChanged("CrossoverFilterCmd");
			}

			return Success;
		}// FromXml
	
		protected bool IsValidFrequency(decimal frequency)
		{
			bool Valid = true;

			// Compares in thousandths: 20–20000 becomes 20000–20000000, and a remainder of 0
			// modulo 10 means a 0.01 step. For example, 440.25 gives 440250, remainder 0, valid;
			// 440.255 gives 440255, remainder 5, invalid. Convert.ToInt64 first rounds any finer
			// fraction to the nearest integer.
			if ((Convert.ToInt64(frequency * 1000.000M) < Convert.ToInt64(20000.000M)) || (Convert.ToInt64(frequency * 1000.000M) > Convert.ToInt64(20000000.000M)))
			{
				Valid = false;
			}// if min/max check
			else if ((Convert.ToInt64(frequency * 1000.000M) % Convert.ToInt64(10.000M) != 0) && (frequency != 20000.000M))
			{
				Valid = false;
			}// 0.010 increment exception is when value is max.

			return Valid;
		}// IsValidFrequency

		protected bool IsValidType(UInt32 type)
		{
			bool Valid = true;

			// The upper bound is the same as the setter's clamp.
			if ((type < 0) || (type > 655350))
			{
				Valid = false;
			}// if min/max check
			else if ((type % 1 != 0) && (type != 655350))
			{
				Valid = false;
			}// 1 increment exception is when value is max.

			return Valid;
		}// IsValidType

		protected bool IsValidSuccessStatus(bool successstatus)
		{
			// Both values are accepted.
			return true;
		}// IsValidSuccessStatus

		protected bool IsValidID(UInt32 id)
		{
			bool Valid = true;

			// The upper bound equals UInt32.MaxValue, so every id passes.
			if ((id < 0) || (id > 4294967295))
			{
				Valid = false;
			}// if min/max check
			else if ((id % 1 != 0) && (id != 4294967295))
			{
				Valid = false;
			}// 1 increment exception is when value is max.

			return Valid;
		}// IsValidID

		protected bool IsValidEnable(Byte enable)
		{
			bool Valid = true;

			// Accepts only 0, 1 and 2.
			if ((enable < 0) || (enable > 2))
			{
				Valid = false;
			}// if min/max check
			else if ((enable % 1 != 0) && (enable != 2))
			{
				Valid = false;
			}// 1 increment exception is when value is max.

			return Valid;
		}// IsValidEnable

		protected bool IsValidMessage(String message)
		{
			bool Valid = true;

			// Any non-null text of up to 256 characters passes.
			if ((message == null) || (message.Length < 0) || (message.Length > 256))
			{
				Valid = false;
			}// if min/max check

			return Valid;
		}// IsValidMessage

		protected bool IsValidGroupName(String groupname)
		{
			bool Valid = true;

			// Any non-null text of up to 256 characters passes.
			if ((groupname == null) || (groupname.Length < 0) || (groupname.Length > 256))
			{
				Valid = false;
			}// if min/max check

			return Valid;
		}// IsValidGroupName

		protected bool IsValidGroupID(UInt32 groupid)
		{
			bool Valid = true;

			// The bound equals UInt32.MaxValue, so every value passes.
			if ((groupid < 0) || (groupid > 4294967295))
			{
				Valid = false;
			}// if min/max check
			else if ((groupid % 1 != 0) && (groupid != 4294967295))
			{
				Valid = false;
			}// 1 increment exception is when value is max.

			return Valid;
		}// IsValidGroupID

		protected bool IsValidGroupType(UInt32 grouptype)
		{
			bool Valid = true;

			// The bound equals UInt32.MaxValue, so every value passes.
			if ((grouptype < 0) || (grouptype > 4294967295))
			{
				Valid = false;
			}// if min/max check
			else if ((grouptype % 1 != 0) && (grouptype != 4294967295))
			{
				Valid = false;
			}// 1 increment exception is when value is max.

			return Valid;
		}// IsValidGroupType

		protected bool IsValidSlope(decimal slope)
		{
			bool Valid = true;

			// Uses the same thousandths scheme as the frequency, over 12–24: 18.5 gives 18500,
			// valid; 18.005 gives 18005, remainder 5, invalid.
			if ((Convert.ToInt64(slope * 1000.000M) < Convert.ToInt64(12000.000M)) || (Convert.ToInt64(slope * 1000.000M) > Convert.ToInt64(24000.000M)))
			{
				Valid = false;
			}// if min/max check
			else if ((Convert.ToInt64(slope * 1000.000M) % Convert.ToInt64(10.000M) != 0) && (slope != 24.000M))
			{
				Valid = false;
			}// 0.010 increment exception is when value is max.

			return Valid;
		}// IsValidSlope

		protected bool IsValidFilterSubType(UInt16 filtersubtype)
		{
			bool Valid = true;
			
			// Only 2 and 3 pass.
			if ((filtersubtype < 2) || (filtersubtype > 3))
			{
				Valid = false;
			}// if min/max check
			else if (((filtersubtype - 2) % 1 != 0) && (filtersubtype != 3))
			{
				Valid = false;
			}// 1 increment exception is when value is max.

			return Valid;
		}// IsValidFilterSubType

		/// <summary>
		/// Compares only the location, not the other fields.
		/// </summary>
		public bool LocationIDEquals(CLocationID other)
		{
			return _LocationID.Equals(other);
		}// LocationIDEquals

		public virtual event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string name)
		{
			// Raised only when there is a subscriber and FromXml has not suppressed notifications.
			if ((PropertyChanged != null) && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
	}// CCrossoverFilterCmd
}// RmrProtocol_V10
