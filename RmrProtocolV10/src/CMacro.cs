/*
 * Models a macro that holds a name, an ID, a subroom ID, a description, a list of binary commands,
 * a location path and a list of command strings. It converts that state to and from a binary
 * payload and XML, and answers property reads and writes addressed by a location path plus a
 * numeric property ID. GetPayloadData writes the fields in a fixed order and SetPayloadData reads
 * them back in that same order, so the two must change together. SetLocationNodes should run
 * before location-addressed calls, because GetLocalObject matches this macro's path as a prefix
 * and hands deeper paths to the children. Bulk loads switch off the shared _SendNotification flag
 * and then raise one "Macro" change when they finish.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
	public partial class CMacro : IRRoomRObj, INotifyPropertyChanged
	{
		#region Structures

		/// <summary>
		/// Holds the four scalar values. Equals and the serializers read these fields directly, so
		/// they bypass the validating property setters.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
		private struct SMacro
		{
			public System.String Name;
			public UInt32 ID;
			public UInt32 SubroomID;
			public System.String Description;
		}

		#endregion

		#region Fields

		/// <summary>
		/// Backing store for Name, ID, SubroomID and Description.
		/// </summary>
		private SMacro _Macro;
		private CCommand[] _BinaryCommands;
		/// <summary>
		/// Kept equal to _BinaryCommands.Length by the property setter. The payload and XML writers
		/// emit this value as the element count, so it must not drift from the array.
		/// </summary>
		private UInt32 _BinaryCommandsCount;
		private CCommandString[] _CommandStrings;
		/// <summary>
		/// Kept equal to _CommandStrings.Length by the property setter, and written as the
		/// command-string count in both the payload and XML forms.
		/// </summary>
		private UInt32 _CommandStringsCount;
		private CLocationID _LocationID = new CLocationID();
		/// <summary>
		/// Child elements that FromXml did not recognise. ToXml appends them again, so unknown
		/// content survives a load and save.
		/// </summary>
		protected List<XElement>  _UnknownNodes = new List<XElement>();
		/// <summary>
		/// Attributes that FromXml did not recognise. ToXml writes them back onto the macro
		/// element.
		/// </summary>
		protected List<XAttribute>  _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// When false, OnPropertyChanged raises nothing. SetPayloadData and FromXml clear it during
		/// a bulk load and set it again afterwards.
		/// </summary>
		private Boolean _SendNotification = true;

		#endregion

		#region Constructors

		public CMacro()
		{
			// The strings are set before SetDefaultValues runs. The Description setter rejects an
			// empty string, so without this line Description would stay null.
			_Macro.Name = System.String.Empty;
			_Macro.Description = System.String.Empty;
			_BinaryCommandsCount = 0;
			_BinaryCommands = new CCommand[_BinaryCommandsCount];
			_CommandStringsCount = 0;
			_CommandStrings = new CCommandString[_CommandStringsCount];
			this.SetDefaultValues();
		}

		/// <summary>
		/// Builds a deep copy: SetValues clones every command, command string and the location.
		/// </summary>
		public CMacro(CMacro macro) : this()
		{
			this.SetValues(macro);
		}

		public CMacro(C1Packet.SPayload payload) : this()
		{
			this.SetPayloadData(payload);
		}

		/// <summary>
		/// Decodes the outer payload starting at byte offset 0, then loads it exactly as the
		/// payload constructor does.
		/// </summary>
		public CMacro(System.Byte[] data) : this()
		{
			UInt32 index = 0;
			var payload = C1Packet.ByteArrayToPayload(data, ref index);
			this.SetPayloadData(payload);
		}

		~CMacro()
		{
		}

		#endregion

		#region Properties

		public System.String Name
		{
			get { return _Macro.Name; }
			// A value that fails IsValidName is dropped without error and raises no notification.
			// Only strings of up to 256 characters are accepted, and the empty string is among
			// them.
			set
			{
				var valueToCheck = (System.String)value;
				if (this.IsValidName(valueToCheck))
				{
					_Macro.Name = valueToCheck;
					OnPropertyChanged("Name");
				}
			}
		} 

		public UInt32 ID
		{
			get { return _Macro.ID; }
			set
			{
				var valueToCheck = (UInt32)value;
				if(valueToCheck > UInt32.MaxValue)
				{
					valueToCheck = UInt32.MaxValue;
				}
				if(valueToCheck < 0)
				{
					valueToCheck = 0;
				}
				if (this.IsValidID(valueToCheck))
				{
					_Macro.ID = valueToCheck;
					OnPropertyChanged("ID");
				}
			}
		} 

		public UInt32 SubroomID
		{
			get { return _Macro.SubroomID; }
			set
			{
				var valueToCheck = (UInt32)value;
				if(valueToCheck > UInt32.MaxValue)
				{
					valueToCheck = UInt32.MaxValue;
				}
				if(valueToCheck < 0)
				{
					valueToCheck = 0;
				}
				if (this.IsValidSubroomID(valueToCheck))
				{
					_Macro.SubroomID = valueToCheck;
					OnPropertyChanged("SubroomID");
				}
			}
		} 

		public System.String Description
		{
			get { return _Macro.Description; }
			// IsValidDescription requires 1 to 256 characters. Assigning "" therefore leaves the
			// old value and raises no notification.
			set
			{
				var valueToCheck = (System.String)value;
				if (this.IsValidDescription(valueToCheck))
				{
					_Macro.Description = valueToCheck;
					OnPropertyChanged("Description");
				}
			}
		} 

		public CCommand[] BinaryCommands
		{
			get { return _BinaryCommands; }
			// Assigning null throws on value.Length. The array is stored by reference, not copied.
			set { _BinaryCommands = value; _BinaryCommandsCount = (UInt32)value.Length; } 
		}

		public CLocationID LocationID
		{
			get{ return _LocationID; }
			// Replaces the location without raising a change notification.
			set { _LocationID = value; } 
		}

		public CCommandString[] CommandStrings
		{
			get { return _CommandStrings; }
			set { _CommandStrings = value; _CommandStringsCount = (UInt32)value.Length; } 
		}

        /// <summary>
        /// The Name_*, ID_*, SubroomID_* and Description_* constants give each property's metadata.
        /// The *_PropertyID values (0, 154, 264, 65813) are the keys that GetValue and SetValue
        /// switch on.
        /// </summary>
        public static UInt32 Name_Max		  { get { return 256; }	}
		public static UInt32 Name_Min		  { get { return  0; }	}
        public static System.String Name_Default	      { get { return "1"; }	}
	    public static UInt32 Name_Increment  { get { return  1; }	}
		public static Byte   Name_Precision  { get { return  1; }	}
        public static Boolean Name_ReadOnly   { get { return false; }	}
		public static UInt32 Name_ArrayCount  { get { return  0; }	}
		public static System.String Name_Description { get { return "Name is the user defined name that will be given to an object.";}	}
		public static UInt32 Name_PropertyID {get {return 0; } }
		public static UInt32 ID_Max		  { get { return UInt32.MaxValue; }	}
		public static UInt32 ID_Min		  { get { return  0; }	}
        public static UInt32 ID_Default	      { get { return 0; }	}
	    public static UInt32 ID_Increment  { get { return  1; }	}
		public static Byte   ID_Precision  { get { return  1; }	}
        public static Boolean ID_ReadOnly   { get { return false; }	}
		public static UInt32 ID_ArrayCount  { get { return  0; }	}
		public static System.String ID_Description { get { return "ID is a value that will uniquely identify an object.";}	}
		public static UInt32 ID_PropertyID {get {return 154; } }
		public static UInt32 SubroomID_Max		  { get { return UInt32.MaxValue; }	}
		public static UInt32 SubroomID_Min		  { get { return  0; }	}
        public static UInt32 SubroomID_Default	      { get { return 0; }	}
	    public static UInt32 SubroomID_Increment  { get { return  1; }	}
		public static Byte   SubroomID_Precision  { get { return  1; }	}
        public static Boolean SubroomID_ReadOnly   { get { return false; }	}
		public static UInt32 SubroomID_ArrayCount  { get { return  0; }	}
		public static System.String SubroomID_Description { get { return "ID of a Subroom";}	}
		public static UInt32 SubroomID_PropertyID {get {return 264; } }
        public static UInt32 Description_Max		  { get { return 256; }	}
		public static UInt32 Description_Min		  { get { return  1; }	}
        public static System.String Description_Default	      { get { return "1"; }	}
	    public static UInt32 Description_Increment  { get { return  1; }	}
		public static Byte   Description_Precision  { get { return  1; }	}
        public static Boolean Description_ReadOnly   { get { return false; }	}
		public static UInt32 Description_ArrayCount  { get { return  0; }	}
		public static System.String Description_Description { get { return "Macro Description";}	}
		public static UInt32 Description_PropertyID {get {return 65813; } }
		#endregion

		#region Methods
	
		/// <summary>
		/// Resets to empty arrays and default scalars. Description gets "", which the setter
		/// rejects, so it keeps its current value rather than being cleared.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.Name = "";
			this.ID = 0;
			this.SubroomID = 0;
			this.Description = "";
			_BinaryCommandsCount = 0;
			this.BinaryCommands = new CCommand[_BinaryCommandsCount];
			for(int i=0; i < _BinaryCommands.Length; i++)
			{
				this.BinaryCommands[i] = new CCommand();
				this.BinaryCommands[i].ID = (uint)i;
			}
			this.LocationID.SetDefaultValues();
			_CommandStringsCount = 0;
			this.CommandStrings = new CCommandString[_CommandStringsCount];
			for(int i=0; i < _CommandStrings.Length; i++)
			{
				this.CommandStrings[i] = new CCommandString();
				this.CommandStrings[i].ID = (uint)i;
			}
		}

		/// <summary>
		/// Copies through the public setters, so validation applies and notifications fire.
		/// Children are cloned with copy constructors so the two macros share no command objects. A
		/// null macro or null child array throws.
		/// </summary>
		public void SetValues(CMacro macro)
		{
			this.Name = macro.Name;
			this.ID = macro.ID;
			this.SubroomID = macro.SubroomID;
			this.Description = macro.Description;
			this.BinaryCommands = new CCommand[macro.BinaryCommands.Length];
			for(int i=0; i<this.BinaryCommands.Length; i++)
			{
				 this.BinaryCommands[i] = new CCommand(macro.BinaryCommands[i]);
			}
			this.LocationID = new CLocationID(macro.LocationID);
			this.CommandStrings = new CCommandString[macro.CommandStrings.Length];
			for(int i=0; i<this.CommandStrings.Length; i++)
			{
				 this.CommandStrings[i] = new CCommandString(macro.CommandStrings[i]);
			}
		}

		public override Boolean Equals(System.Object other)
		{
			// Compares the scalar fields and then each child list element by element. Equal macros
			// always have equal IDs, which keeps this consistent with GetHashCode.
			return other is CMacro && 
				   _Macro.Name == ((CMacro)other)._Macro.Name &&
				   _Macro.ID == ((CMacro)other)._Macro.ID &&
				   _Macro.SubroomID == ((CMacro)other)._Macro.SubroomID &&
				   _Macro.Description == ((CMacro)other)._Macro.Description &&
					BinaryCommandsEquals(((CMacro)other)._BinaryCommands) &&
					this._LocationID.Equals(((CMacro)other)._LocationID) &&
					CommandStringsEquals(((CMacro)other)._CommandStrings);
		}
		
		public override Int32 GetHashCode()
		{
			// Hashes the ID alone, so macros that differ only in other fields fall into the same
			// bucket.
			return _Macro.ID.GetHashCode();
		}

		public override String ToString()
		{
			String name = this.Name;
			if(name == String.Empty)
			{
				// Object.ToString returns the type name, so an unnamed macro still shows a
				// readable label.
				name = base.ToString();
			}
			return name;
		}

		public virtual Boolean IsValid()
		{
			return IsValidName(_Macro.Name) ||
				   IsValidID(_Macro.ID) ||
				   IsValidSubroomID(_Macro.SubroomID) ||
				   IsValidDescription(_Macro.Description);
		}

		/// <summary>
		/// Builds a Macro payload that requires acknowledgement. Its layout is: name string
		/// payload, 4-byte ID, 4-byte SubroomID, description string payload, 4-byte command count,
		/// the commands, the location payload, a 4-byte command-string count, then the command
		/// strings. Any exception is caught, and any failing child makes the result false.
		/// </summary>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			var success = true;
			C1Packet.InitPayload(out payload, (UInt16)PayloadType.Macro, C1Packet.PayloadFlags.AcknowledgeRequired);
			try
			{
				var namePayload = C1Packet.CreateStringPayload(_Macro.Name);
				var descriptionPayload = C1Packet.CreateStringPayload(_Macro.Description);
				// Adds up the encoded sizes of the commands and the command strings, so one buffer
				// can be allocated in a single step.
				UInt32 totalCommandsLength = 0;
				var commandsPayload = new C1Packet.SPayload[_BinaryCommands.Length];
				for (var i = 0; i < _BinaryCommands.Length; ++i)
				{
					success &= _BinaryCommands[i].GetPayloadData(out commandsPayload[i]);
					totalCommandsLength += commandsPayload[i].Header.PayloadLength;
				}
				C1Packet.SPayload locationIdPayload;
				success &= _LocationID.GetPayloadData(out locationIdPayload);

				var commandStringsPayload = new C1Packet.SPayload[_CommandStrings.Length];
				for (var i = 0; i < _CommandStrings.Length; ++i)
				{
					success &= _CommandStrings[i].GetPayloadData(out commandStringsPayload[i]);
					totalCommandsLength += commandStringsPayload[i].Header.PayloadLength;
				}

				var index = (uint)0;
				// For example, a 10-byte name payload, a 12-byte description payload, a 20-byte
				// location payload and no children give 10 + 4 + 4 + 12 + 4 + 20 + 4 + 0 = 58
				// bytes. The four literal 4s are ID, SubroomID and the two count fields.
				var payloadLength = (uint)(namePayload.Header.PayloadLength +
	        		4 + 
					4 +
					descriptionPayload.Header.PayloadLength +
	        		4 +
					locationIdPayload.Header.PayloadLength +
	        		4 +
					totalCommandsLength);

				payload.Payload = new System.Byte[payloadLength];
				
				C1Packet.PayloadToByteArray(namePayload).CopyTo(payload.Payload, index);
				// Each advance uses the child's PayloadLength, so that header value must match the
				// byte count PayloadToByteArray produces. Otherwise later fields overlap or leave
				// gaps.
				index += namePayload.Header.PayloadLength;

				// BitConverter writes in host byte order.
				BitConverter.GetBytes(_Macro.ID).CopyTo(payload.Payload, index);
				index += 4;
				BitConverter.GetBytes(_Macro.SubroomID).CopyTo(payload.Payload, index);
				index += 4;
				C1Packet.PayloadToByteArray(descriptionPayload).CopyTo(payload.Payload, index);
				index += descriptionPayload.Header.PayloadLength;
				
				BitConverter.GetBytes(_BinaryCommandsCount).CopyTo(payload.Payload, index);
				index += 4;
				foreach (C1Packet.SPayload commandPayload in commandsPayload)
				{
					C1Packet.PayloadToByteArray(commandPayload).CopyTo(payload.Payload, index);
					index += commandPayload.Header.PayloadLength;
				}
				
				C1Packet.PayloadToByteArray(locationIdPayload).CopyTo(payload.Payload, index);
				index += locationIdPayload.Header.PayloadLength;

				BitConverter.GetBytes(_CommandStringsCount).CopyTo(payload.Payload, index);
				index += 4;
				foreach (C1Packet.SPayload commandStringPayload in commandStringsPayload)
				{
					C1Packet.PayloadToByteArray(commandStringPayload).CopyTo(payload.Payload, index);
					index += commandStringPayload.Header.PayloadLength;
				}

				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Reads fields in exactly the order GetPayloadData writes them, and rejects payloads of
		/// any other type. When isCopy is true, Name, ID and the location are parsed but not
		/// applied, so the current identity is kept. The offsets still advance, which keeps the
		/// later fields aligned.
		/// </summary>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications=true)
		{
			var success = true;
			if (payload.Header.PayloadType == (UInt16)PayloadType.Macro)
			{
				try
				{
					if(!sendNotifications)
					{
						// Stops per-property notifications until the load ends. The "Macro"
						// notification at the end then stands in for all of them.
						_SendNotification = false;
					}
					var index = (uint)0;
					// ByteArrayToPayload moves index past the embedded name payload, so the ID
					// read that follows starts at the right offset.
					var namePayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					if (!isCopy)
					{
					this.Name = System.Text.Encoding.UTF8.GetString(namePayload.Payload);
					}
					if (!isCopy)
					{
					this.ID = (System.UInt32)(BitConverter.ToUInt32(payload.Payload, (int)index)) ;
					}
					// Skipped even under isCopy, because SubroomID follows at the next 4 bytes.
					index += 4;
					this.SubroomID = (System.UInt32)(BitConverter.ToUInt32(payload.Payload, (int)index)) ;
					index += 4;
					var descriptionPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					this.Description = System.Text.Encoding.UTF8.GetString(descriptionPayload.Payload);

					var binaryCommandsCount = BitConverter.ToUInt32(payload.Payload, (int)index);
					index += 4;
					// Bounds the count by the bytes left before allocating the array. For example,
					// with 10 bytes left, a count of 20 throws, and the catch returns false.
					if (binaryCommandsCount > payload.Payload.Length - index)
					{
						throw new ArgumentOutOfRangeException("payload");
					}
					_BinaryCommandsCount = binaryCommandsCount;
					_BinaryCommands = new CCommand[_BinaryCommandsCount];
					for(var i = 0; i < _BinaryCommandsCount; ++i)
					{
						var commandsPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
						_BinaryCommands[i] = new CCommand();
						// The first failing command stops the loop. Later slots stay null, and
						// parsing goes on with the location.
						if (!_BinaryCommands[i].SetPayloadData(commandsPayload, isCopy, sendNotifications))
						{
							success = false;
							break;
						}
					}
					var locationIDPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					if (!isCopy)
					{
						this.LocationID.SetPayloadData(locationIDPayload, isCopy, sendNotifications);
					}

					var commandStringsCount = BitConverter.ToUInt32(payload.Payload, (int)index);
					index += 4;
					if (commandStringsCount > payload.Payload.Length - index)
					{
						throw new ArgumentOutOfRangeException("payload");
					}
					_CommandStringsCount = commandStringsCount;
					_CommandStrings = new CCommandString[_CommandStringsCount];
					for(var i = 0; i < _CommandStringsCount; ++i)
					{
						var commandStringsPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
						_CommandStrings[i] = new CCommandString();
						if (!_CommandStrings[i].SetPayloadData(commandStringsPayload, isCopy, sendNotifications))
						{
							success = false;
							break;
						}
					}
					// Restores notifications and raises one summary change for listeners that were
					// muted.
					if(!sendNotifications)
					{
						_SendNotification = true;
						this.OnPropertyChanged("Macro");
					}
				}
				catch
				{
					success = false;
					// Restores notifications on failure. No summary change is raised in this case.
					if(!sendNotifications) { _SendNotification = true; }
				}
			}
			else
			{
				success = false;
			}
			
			return success;
		}
		
		/// <summary>
		/// Appends a node for this macro, carrying its ID and the Macro type, to the parent path
		/// and stores the result as this macro's location. It then passes the longer path down to
		/// every command and command string. For example, a parent path [room, subroom] becomes
		/// [room, subroom, macro] with Count 3.
		/// </summary>
		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			if(addNode)
			{
				var node = new CIDNode();
				node.ObjectID = ID;
				node.Type = (UInt16)PayloadType.Macro;
				var idNodes = new CIDNode[nodes.Length + 1];
		       	for(int i=0; i<nodes.Length; i++)
		       	{
		       		idNodes[i] = nodes[i];
		       	}
		       	idNodes[idNodes.Length-1] = node;
		
		       	// TotalSize comes from serialising the updated location, so it is set only after
		       	// IDNode and Count are in place.
		       	LocationID.VersionNumber = 1;
		       	LocationID.Count = (byte)idNodes.Length;
		       	LocationID.IDNode = idNodes;
		
		       	C1Packet.SPayload locationID;
		       	LocationID.GetPayloadData(out locationID);
		       	LocationID.TotalSize = locationID.Header.PayloadLength; 
			}
	
	    	// When addNode is false, the children receive the existing path unchanged.
	    	foreach(var command in _BinaryCommands)
	   		{
	    		command.SetLocationNodes(LocationID.IDNode, true);
	    	}

	    	foreach(var commandstring in _CommandStrings)
	   		{
	    		commandstring.SetLocationNodes(LocationID.IDNode, true);
	    	}
		}
		#region Get & Set methods
		/// <summary>
		/// Returns this macro when the query path equals its own path, or asks the children when
		/// the query is longer. It returns null when the paths differ or the query is shorter. For
		/// example, an own Count of 3 and a query Count of 4 with matching first three nodes goes
		/// to the children.
		/// </summary>
		public virtual object GetLocalObject(CLocationID locationid)
		{
			object obj = null;

			var thisLocation = this.LocationID;
			if (thisLocation.Count <= locationid.Count )
			{
				//Check if Ids Match
				bool idMatch = true;
				for (ushort i = 0; i < thisLocation.Count; ++i)
				{
					if(!thisLocation.IDNode[i].Equals(locationid.IDNode[i]))
					{
						idMatch = false;
						break;
					}
				}
				if(idMatch)
				{
					if (locationid.Count > thisLocation.Count )
					{
						obj = this.GetLocalObjectFromChild(locationid);
					}
					else
					{
						obj = this;
					}
				}
			}

			return obj;
		}

		/// <summary>
		/// Uses the same prefix match as GetLocalObject. An exact match accepts only a CMacro and
		/// copies its values in. A longer path is routed to the children.
		/// </summary>
		public virtual Boolean SetLocalObject(CLocationID locationid, System.Object obj)
		{
			Boolean  success = false;

			var thisLocation = LocationID;
			if (thisLocation.Count <= locationid.Count )
			{
				//Check if Ids Match
				bool idMatch = true;
				for (ushort i = 0; i < thisLocation.Count; ++i)
				{
					if(!thisLocation.IDNode[i].Equals(locationid.IDNode[i]))
					{
						idMatch = false;
						break;
					}
				}
				if(idMatch)
				{
					if (locationid.Count > thisLocation.Count )
					{
						success = this.SetLocalObjectToChild(locationid, obj);
					}
					else if(obj is CMacro)
					{
						this.SetValues((CMacro)obj);
						success = true;	
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Resolves the path first. If it resolves to a macro, property IDs 0, 154, 264 and 65813
		/// map to Name, ID, SubroomID and Description, and any other ID yields null.
		/// </summary>
		public virtual Object GetValue(CLocationID locationid, UInt32 propertyid)
		{
			Object value = null;

			var obj = this.GetLocalObject(locationid);
			if(obj != null)
			{
				if (obj is CMacro)
				{
					switch (propertyid)
					{
						case 0: value= this.Name;
							break;
						case 154: value= this.ID;
							break;
						case 264: value= this.SubroomID;
							break;
						case 65813: value= this.Description;
							break;
						default:
							break;
					}
				}
				else
				{
					// The child's type is bound at run time. A resolved object without a matching
					// GetValue throws a RuntimeBinderException.
					value = ((dynamic)obj).GetValue(locationid, propertyid);
				}
				
			}
			
			return value;
		}

		/// <summary>
		/// Once the path resolves to a macro, it reports success for any property ID, even if the
		/// ID is unknown or the setter's validation dropped the value. Convert throws for values it
		/// cannot convert.
		/// </summary>
		public virtual Boolean SetValue(CLocationID locationid, UInt32 propertyid, Object value)
		{
			Boolean success = false;

			var obj = this.GetLocalObject(locationid);
			if(obj != null)
			{
				if (obj is CMacro)
				{
					switch (propertyid)
					{
						case 0: this.Name = Convert.ToString(value);
							break;
						case 154: this.ID = Convert.ToUInt32(value);
							break;
						case 264: this.SubroomID = Convert.ToUInt32(value);
							break;
						case 65813: this.Description = Convert.ToString(value);
							break;
						default:
							break;
					}
					success = true;
				}
				else
				{
					success = ((dynamic)obj).SetValue(locationid, propertyid, value);
				}
			}

			return success;
		}
			
		#endregion

		#region Xml methods

		/// <summary>
		/// Appends one element, named "Macro" or name + "_Macro", to rootNode. It carries the
		/// scalars and preserved unknown attributes as attributes, and adds BinaryCommands,
		/// LocationID and CommandStrings child elements plus any preserved unknown elements. If a
		/// child fails, the method returns before node is attached, so rootNode is left unchanged.
		/// </summary>
		public virtual bool ToXml(ref XElement rootNode, string name="", uint index = 0)
		{
			var success = true;
			try
			{
				var node = new XElement((name == "")?"Macro":(name + "_Macro"));
				node.SetAttributeValue("XmlArrayIndex", index);
				node.SetAttributeValue("Name", _Macro.Name);
				node.SetAttributeValue("ID", _Macro.ID);
				node.SetAttributeValue("SubroomID", _Macro.SubroomID);
				node.SetAttributeValue("Description", _Macro.Description);
				foreach(var attribute in _UnknownAttributes)
				{
					node.SetAttributeValue(attribute.Name, attribute.Value);
				}

				// The count attributes let FromXml size the arrays before it reads the indexed
				// child elements.
				node.SetAttributeValue("_BinaryCommandsCount", _BinaryCommandsCount);
				var BinaryCommandsNode = new XElement("BinaryCommands");
				// The loop is driven by the stored count, not the array length, so the two must
				// agree or indexing throws, which the catch turns into false.
				for(UInt32 i = 0; i < _BinaryCommandsCount; ++i)
				{
					success = _BinaryCommands[i].ToXml(ref BinaryCommandsNode, "BinaryCommands", i);
					if(!success) return success;
				}
				node.Add(BinaryCommandsNode);

				success = _LocationID.ToXml(ref node, "LocationID", 0);
				if(!success) return success;

				node.SetAttributeValue("_CommandStringsCount", _CommandStringsCount);
				var CommandStringsNode = new XElement("CommandStrings");
				for(UInt32 i = 0; i < _CommandStringsCount; ++i)
				{
					success = _CommandStrings[i].ToXml(ref CommandStringsNode, "CommandStrings", i);
					if(!success) return success;
				}
				node.Add(CommandStringsNode);

				foreach(var unknownNode in _UnknownNodes)
				{
					node.Add(unknownNode);
				}
				
				rootNode.Add(node);
			}
			catch
			{
				success = false;
			}
			
			return success;
		}

		/// <summary>
		/// Reads every attribute before any element, so the count attributes are known before the
		/// child arrays are sized. The previous unknown attributes and elements are discarded
		/// first. When isCopy is true, Name and ID are ignored so the current identity is kept.
		/// </summary>
		public virtual bool FromXml(XElement rootNode, string name="", bool isCopy = false, bool sendNotifications=true)
		{
			var success = true;
			var index = (uint)0;
			_UnknownAttributes.Clear();
			_UnknownNodes.Clear();
			if(!sendNotifications)
			{
				_SendNotification = false;
			}
			try
			{
			foreach (var attribute in rootNode.Attributes())
			{
				switch (attribute.Name.LocalName)
				{
					case "Name":
						if (!isCopy)
						{
							this.Name = Convert.ToString(attribute.Value);
						}
						break;
					case "ID":
						if (!isCopy)
						{
							this.ID = Convert.ToUInt32(attribute.Value);
						}
						break;
					case "SubroomID":
						this.SubroomID = Convert.ToUInt32(attribute.Value);
						break;
					case "Description":
						this.Description = Convert.ToString(attribute.Value);
						break;
					case "_BinaryCommandsCount":
						// Only the count is stored here. The array is resized when the
						// BinaryCommands element is reached. If the attribute is absent, the
						// previous count stays.
						_BinaryCommandsCount = Convert.ToUInt32(attribute.Value);
						break;
					case "_CommandStringsCount":
						_CommandStringsCount = Convert.ToUInt32(attribute.Value);
						break;
					case "XmlArrayIndex":
						index = Convert.ToUInt32(attribute.Value);
						break;
					default:
						_UnknownAttributes.Add((XAttribute)attribute);
						break;
				}
			}

			foreach (XElement node in rootNode.Elements())
			{
				switch (node.Name.LocalName)
				{
					case "BinaryCommands":
					case "BinaryCommands_Command":
				  		// Reuses the existing array when its length already matches, so existing
				  		// commands are updated in place rather than replaced.
				  		if(this.BinaryCommands.Length != _BinaryCommandsCount)
										{
											this.BinaryCommands = new CCommand[_BinaryCommandsCount];
										}
						foreach (XElement childNode in node.Elements())
						{
							if (childNode.Name.LocalName == "BinaryCommands" || childNode.Name.LocalName == "BinaryCommands_Command")
							{
								// Each child is placed by its XmlArrayIndex. A missing attribute
								// throws a null reference, and an index at or beyond the count
								// throws out of range. Both reach the catch below.
								index = Convert.ToUInt32(childNode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (this.BinaryCommands[index] == null)
								{
									this.BinaryCommands[index] = new CCommand();
								}
								success = this.BinaryCommands[index].FromXml(childNode, "", isCopy, sendNotifications);
								// Notifications are switched back on even when the caller did not
								// turn them off.
								if(!success) { _SendNotification = true; return success; }
							}	   
							else
							{
								this._UnknownNodes.Add(childNode);
							}
						}
						break;
					case "CommandStrings":
					case "CommandStrings_CommandString":
				  		if(this.CommandStrings.Length != _CommandStringsCount)
										{
											this.CommandStrings = new CCommandString[_CommandStringsCount];
										}
						foreach (XElement childNode in node.Elements())
						{
							if (childNode.Name.LocalName == "CommandStrings" || childNode.Name.LocalName == "CommandStrings_CommandString")
							{
								index = Convert.ToUInt32(childNode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (this.CommandStrings[index] == null)
								{
									this.CommandStrings[index] = new CCommandString();
								}
								success = this.CommandStrings[index].FromXml(childNode, "", isCopy, sendNotifications);
								if(!success) { _SendNotification = true; return success; }
							}	   
							else
							{
								this._UnknownNodes.Add(childNode);
							}
						}
						break;
					case "LocationID":
					case "LocationID_LocationID":
						// The location is always loaded as a non-copy with notifications on,
						// whatever arguments this call received.
						success = LocationID.FromXml(node, "", false, true);
						if(!success) { _SendNotification = true; return success; }
						break;
					default:
						this._UnknownNodes.Add(node);
						break;
				}
			}
			}
			catch
			{
				if(!sendNotifications)
				{
					_SendNotification = true;
				}
				// Rethrows after restoring notifications, so XML errors reach the caller instead
				// of becoming a false result.
				throw;
			}
			if(!sendNotifications)
			{
				_SendNotification = true;
				this.OnPropertyChanged("Macro");
			}
			return success;
		}

		#endregion

		#region Validate methods

		/// <summary>
		/// Accepts any non-null string of at most 256 characters, matching Name_Max. The empty
		/// string is allowed.
		/// </summary>
		protected Boolean IsValidName(System.String name)
		{
			Boolean isValid = true;
			if (name == null || name.Length < 0 || name.Length > 256)
			{
				isValid = false;
			}
			return isValid;
		}

		protected Boolean IsValidID(System.UInt32 id)
		{
			Boolean isValid = true;
			if (id < 0 || id > UInt32.MaxValue)
			{
				isValid = false;
			}
			else if (id % 1 != 0 && id != UInt32.MaxValue)
			{
				isValid = false;
			}
			return isValid;
		}

		protected Boolean IsValidSubroomID(System.UInt32 subroomid)
		{
			Boolean isValid = true;
			if (subroomid < 0 || subroomid > UInt32.MaxValue)
			{
				isValid = false;
			}
			else if (subroomid % 1 != 0 && subroomid != UInt32.MaxValue)
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// Needs 1 to 256 characters, matching Description_Min and Description_Max. Null and the
		/// empty string are rejected.
		/// </summary>
		protected Boolean IsValidDescription(System.String description)
		{
			Boolean isValid = true;
			if (description == null || description.Length < 1 || description.Length > 256)
			{
				isValid = false;
			}
			return isValid;
		}

		#endregion

		#region Array methods

		private void SetBinaryCommandsArray()
		{
			_BinaryCommands = new CCommand[_BinaryCommandsCount];
			for(int i=0; i < _BinaryCommandsCount; ++i)
			{
				_BinaryCommands[i] = new CCommand();
			}
		}
		
		private void SetCommandStringsArray()
		{
			_CommandStrings = new CCommandString[_CommandStringsCount];
			for(int i=0; i < _CommandStringsCount; ++i)
			{
				_CommandStrings[i] = new CCommandString();
			}
		}

		#endregion

		#region Equal methods

		/// <summary>
		/// Needs the same length and pairwise Equals in the same order. Two empty arrays compare
		/// equal, and a null argument throws.
		/// </summary>
		public Boolean BinaryCommandsEquals(CCommand[] other)
		{
			Boolean equals = true;
			if (this._BinaryCommands.Length != other.Length)
			{
				return false;
			}
			for (int i = 0; i < other.Length; i++)
			{
				equals = this._BinaryCommands[i].Equals(other[i]);
				if (!equals) break;
			}
			return equals;
		}

		public Boolean LocationIDEquals(CLocationID other)
		{
			return _LocationID.Equals(other);
		}

		/// <summary>
		/// Same rule as BinaryCommandsEquals, applied to the command strings.
		/// </summary>
		public Boolean CommandStringsEquals(CCommandString[] other)
		{
			Boolean equals = true;
			if (this._CommandStrings.Length != other.Length)
			{
				return false;
			}
			for (int i = 0; i < other.Length; i++)
			{
				equals = this._CommandStrings[i].Equals(other[i]);
				if (!equals) break;
			}
			return equals;
		}


		#endregion

		/// <summary>
		/// Searches the binary commands first, then the command strings, and returns the first
		/// child that claims the path. When two children match, list order decides the winner.
		/// </summary>
		protected virtual object GetLocalObjectFromChild(CLocationID locationid)
		{
			object obj = null;
			
			if (obj == null)
			{
				for (int i = 0; i < _BinaryCommands.Length; ++i)
				{
					obj = _BinaryCommands[i].GetLocalObject(locationid);
					if (obj != null)
					{
						break;
					}
				}
			}
			if (obj == null)
			{
				for (int i = 0; i < _CommandStrings.Length; ++i)
				{
					obj = _CommandStrings[i].GetLocalObject(locationid);
					if (obj != null)
					{
						break;
					}
				}
			}

			return obj;
		}

		/// <summary>
		/// Tries the binary commands and then the command strings in order, and stops at the first
		/// child that accepts the object.
		/// </summary>
		protected virtual Boolean SetLocalObjectToChild(CLocationID locationid, System.Object obj)
		{
			Boolean value = false;
			if (!value)
			{
				for (int i = 0; i < _BinaryCommands.Length; ++i)
				{
					value = _BinaryCommands[i].SetLocalObject(locationid, obj);
					if (value )
					{
						break;
					}
				}
			}
			if (!value)
			{
				for (int i = 0; i < _CommandStrings.Length; ++i)
				{
					value = _CommandStrings[i].SetLocalObject(locationid, obj);
					if (value )
					{
						break;
					}
				}
			}
			return value;
		}

		#endregion

		#region INotifyPropertyChanged Members

		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises nothing while _SendNotification is false, and nothing when no handler is
		/// attached.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		#endregion
	}
}
