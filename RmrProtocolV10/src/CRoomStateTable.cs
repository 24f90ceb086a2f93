using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RmrProtocol_V10
{
	/// <summary>
	/// CRoomStateTable will maintain the value associated with a room state table.
	/// </summary>
	public class CRoomStateTable : IRRoomRObj, INotifyPropertyChanged
	{
		#region Create Instance of this class
		/// <summary>
		/// CRoomStateTable constructor will initialize RoomStateTable structure contents
		/// and initialize all variables for this class to defaults.
		/// </summary>
		public CRoomStateTable()
		{
			// The struct field starts out null. Giving it an empty string before SetDefaultValues
			// runs means Name never reads as null, even while the defaults are being applied.
			_RoomStateTable.Name = string.Empty;
			
			// Starting with an empty array rather than null lets the Length-based loops,
			// RoomStateEquals and GetPayloadData work from the first call.
			_RoomStateCount = 0;
			_RoomState = new CRoomState[_RoomStateCount];
			
			// SetDefaultValues is virtual, so a subclass override runs here, before the subclass
			// constructor body.
			SetDefaultValues();
		}
		
		
		/// <summary>
		/// CRoomStateTable constructor will copy everything from roomstatetable and cast it to this
		/// type of object.  Also initialize all variables for this class to defaults.
		/// </summary>
		/// <param name="roomstatetable">CRoomStateTable type object that will be copied to this object.</param>
		public CRoomStateTable(CRoomStateTable roomstatetable) :
			this()
		{
			// This runs after this(). Values come through the setters, so each one raises
			// PropertyChanged. Unknown XML attributes and nodes are not copied.
			SetValues(roomstatetable);
		}
		
		
		/// <summary>
		/// Initializes all members of this class to default values and 
		/// calls SetPayload method to set all variable
		/// values to values specified in payload packet.  Warning, this
		/// method only works with string values.  The SetPayload
		/// method will parse this string and set the associated values.  
		/// The pass by reference payload will be populated with values
		/// from this class.  Exception checking for compatibility with the
		/// packet specification is performed in the SetPayload method.
		/// </summary>
		/// <param name="payload">SPayload type object will be populated with 
		/// values from this class.</param>
		public CRoomStateTable(C1Packet.SPayload payload) :
			this()
		{
			// The success flag from SetPayloadData is discarded. A payload of another type leaves
			// the defaults. One that fails part way leaves whatever was loaded before the failure.
			SetPayloadData(payload);
		}
		
		
		/// <summary>
		/// This method calls ByteArrayToPayload to convert data to SPayload format.
		/// Then it calls SetPayload with the result of ByteArrayToPayload.
		/// </summary>
		/// <param name="data"></param>
		public CRoomStateTable(byte[] data) :
			this()
		{
			uint bytesused = 0;
			// Only the first payload in data is used. bytesused reports how far it reached, and
			// any bytes after it are ignored.
			C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref bytesused);
			SetPayloadData(payload);
		}
		
		
		/// <summary>
		/// CRoomStateTable class destructor.
		/// </summary>
		~CRoomStateTable()
		{
		}
		#endregion
		
		#region Expose Members of this class as Properties
		
		#region Public Properties
		
		#region Property Name
		/// <summary>
		/// Proper encapsulation of Name to ensure that every
		/// assignement is checked for conpatibility with the C1 
		/// specification.
		/// </summary>
		public string Name
		{
			get
			{
				return _RoomStateTable.Name;
			}
					
			set
			{
				// First, assign value so it can be verified if it is valid.
				string newvalue = value;
				
				// Second, verify that value is valid.
				if (IsValidName(newvalue))
				{
					// Third, assign new value to local variable.
					_RoomStateTable.Name = newvalue;

					// Fourth, fire PropertyChanged event to notify all subscribers of change 
					// to variable.
					OnPropertyChanged("Name");
				}
			}
		}
		#endregion // Property Name
		
		#region Property Status
		/// <summary>
		/// Proper encapsulation of Status to ensure that every
		/// assignement is checked for conpatibility with the C1 
		/// specification.
		/// </summary>
		/// <value>Status is a value which indicates the status of this object. Examples could be &quot;Room is full&quot; or &quot;ConnectContact command was successful&quot;.  Available option types for status are:<br>// typedef enum SuccessCodeValues<br>// {<br>//     The command did not fail<br>//     SUCCESS                     = 0x00, <br><br>//     The provided security pin was incorrect. operation not allowed.<br>//     SECURITY_ERROR              = 0xF9, <br><br>//     Device could not access requested object<br>//     OBJECT_ACCESS_ERROR         = 0xFA, <br><br>//     Something was wrong with the command<br>//     MALFORMED_COMMAND_ERROR     = 0xFB, <br><br>//     Beginning to login device and contacts<br>//     LOGIN                       = 0xFC, <br><br>//     No Longer Used, but has to stay for legacy backwards compatibility<br>//     INCORRECT_DIRECTORY         = 0xFD, <br><br>//     Some undefined error has occurred<br>//     UNDEFINED_ERROR             = 0xFE, <br><br>//     Command unknown, possibly not implemented<br>//     COMMAND_ERROR               = 0xFF, <br>// }SuccessCodes;</value>
		public uint Status
		{
			get
			{
				return _RoomStateTable.Status;
			}
					
			set
			{
				// First, assign value so it can be verified if it is valid.
				uint newvalue = value;
				
				// ensure that the new value is within the specified range.
				if (newvalue > uint.MaxValue)
				{	// Value was outside of the valid maximum value for this argument
					// so assign it to the maximum value instead.
					newvalue = uint.MaxValue;
				} // if (newvalue > uint.MaxValue)
				if (newvalue < 0)
				{	// Value was outside of the valid minimum value for this argument
					// so assign it to the minimum value instead.
					newvalue = 0;
				} // if (newvalue < 0)
				
				// Second, verify that value is valid.
				if (IsValidStatus(newvalue))
				{
					// Third, assign new value to local variable.
					_RoomStateTable.Status = newvalue;

					// Fourth, fire PropertyChanged event to notify all subscribers of change 
					// to variable.
					OnPropertyChanged("Status");
				}
			}
		}
		#endregion // Property Status
		
		#region Property Count
		/// <summary>
		/// Proper encapsulation of Count to ensure that every
		/// assignement is checked for conpatibility with the C1 
		/// specification.
		/// </summary>
		/// <value>Count is number of roomstate objects.  Range = 0-512.</value>
		public ushort Count
		{
			// Count is stored on its own and is not tied to the length of RoomState. The number of
			// entries written to a payload or to XML comes from _RoomStateCount instead.
			get
			{
				return _RoomStateTable.Count;
			}
					
			set
			{
				// First, assign value so it can be verified if it is valid.
				ushort newvalue = value;
				
				// ensure that the new value is within the specified range.
				if (newvalue > Count_Max)
				{	// Value was outside of the valid maximum value for this argument
					// so assign it to the maximum value instead.
					newvalue = Count_Max;
				} // if (newvalue > Count_Max)
				if (newvalue < 0)
				{	// Value was outside of the valid minimum value for this argument
					// so assign it to the minimum value instead.
					newvalue = 0;
				} // if (newvalue < 0)
				
				// Second, verify that value is valid.
				if (IsValidCount(newvalue))
				{
					// Third, assign new value to local variable.
					_RoomStateTable.Count = newvalue;

					// Fourth, fire PropertyChanged event to notify all subscribers of change 
					// to variable.
					OnPropertyChanged("Count");
				}
			}
		}
		#endregion // Property Count
		
		#region Property RoomState
		/// <summary>
		/// Proper encapsulation of RoomState to ensure that every
		/// assignement is checked for conpatibility with the C1 
		/// specification.
		/// </summary>
		public CRoomState[] RoomState
		{
			get
			{
				return _RoomState;
			}
					
			set
			{
				// The caller's array is stored by reference, not copied, and no PropertyChanged is
				// raised for it.
				_RoomState = value;
				// This keeps _RoomStateCount equal to the array length. GetPayloadData writes that
				// count ahead of one payload per element, and ToXml loops up to it, so the two
				// must agree.
				_RoomStateCount = (uint)value.Length;
			}
		}
		#endregion // Property RoomState
		#endregion // #region Public Properties

		
		#region Static Variable Properties
		/// <summary>
		/// Static Name_Max will provide the maximum value for the Name variable.
		/// This property will retrieve the maximum value for the Name variable
		/// which is defined as 256.
		/// </summary>
		public static uint Name_Max
		{
			get { return 256; }
		}
		
		
		/// <summary>
		/// Static Name_Min will provide the minimum value for the Name variable.
		/// This property will retrieve the miminum value for the Name variable
		/// which is defined as 0.
		/// </summary>
		public static uint Name_Min
		{
			get { return 0; }
		}
		
		
		/// <summary>
		/// Static Name_Default will provide the default value for the Name variable.
		/// This property will retrieve the default value for the Name variable
		/// which is defined as "1".
		/// </summary>
		public static string Name_Default
		{
			get { return "1"; }
		}
		
		
		/// <summary>
		/// Static Name_Increment will provide the incremental value for the Name variable.
		/// This property will retrieve the incremental value for the Name variable.
		/// By default, the incremental value will be 1, if there is no increment
		/// this value will be 0.
		/// </summary>
		public static uint Name_Increment
		{
			get { return 1; }
		}


		/// <summary>
		/// Static Name_Precision will provide the amount of decaimal digits of precision.
		/// This property will retrieve decimal digits of precision for the Name variable.
		/// </summary>
		public static byte Name_Precision
		{
			get { return 1; }
		}
		
		
		/// <summary>
		/// Static Name_ReadOnly will indicate whether or not the Name variable is read only.
		/// By default, this property will retrieve a false, unless there is no 
		/// incremental value.
		/// </summary>
		public static bool Name_ReadOnly
		{
			get { return false; }
		}
		
		
		/// <summary>
		/// Static Name_ArrayCount will provide the arrary count of the Name variable.
		/// This property will retrieve the array count for the Name variable,
		/// which by default is 0.
		/// </summary>
		public static uint Name_ArrayCount
		{
			get { return 0; }
		}
		
		
		/// <summary>
		/// Static Name_Description will provide a generic string for Description of the
		/// variable.  This will describe the intended purpose of the variable.
		/// </summary>
		public static string Name_Description
		{
			get { return "Name is the user defined name that will be given to an object."; }
		}
		
		
		/// <summary>
		/// Static Name_PropertyID will give the property ID for the Name variable.  This value will
		/// be sent to identify the property being reported.
		/// </summary>
		public static uint Name_PropertyID
		{
			get { return 0; }
		}
		
		
		/// <summary>
		/// Static Status_Max will provide the maximum value for the Status variable.
		/// This property will retrieve the maximum value for the Status variable
		/// which is defined as 4,294,967,295.
		/// </summary>
		public static uint Status_Max
		{
			get { return uint.MaxValue; }
		}
		
		
		/// <summary>
		/// Static Status_Min will provide the minimum value for the Status variable.
		/// This property will retrieve the miminum value for the Status variable
		/// which is defined as 0.
		/// </summary>
		public static uint Status_Min
		{
			get { return 0; }
		}
		
		
		/// <summary>
		/// Static Status_Default will provide the default value for the Status variable.
		/// This property will retrieve the default value for the Status variable
		/// which is defined as 0.
		/// </summary>
		public static uint Status_Default
		{
			get { return 0; }
		}
		
		
		/// <summary>
		/// Static Status_Increment will provide the incremental value for the Status variable.
		/// This property will retrieve the incremental value for the Status variable.
		/// By default, the incremental value will be 1, if there is no increment
		/// this value will be 0.
		/// </summary>
		public static uint Status_Increment
		{
			get { return 1; }
		}


		/// <summary>
		/// Static Status_Precision will provide the amount of decaimal digits of precision.
		/// This property will retrieve decimal digits of precision for the Status variable.
		/// </summary>
		public static byte Status_Precision
		{
			get { return 1; }
		}
		
		
		/// <summary>
		/// Static Status_ReadOnly will indicate whether or not the Status variable is read only.
		/// By default, this property will retrieve a false, unless there is no 
		/// incremental value.
		/// </summary>
		public static bool Status_ReadOnly
		{
			get { return false; }
		}
		
		
		/// <summary>
		/// Static Status_ArrayCount will provide the arrary count of the Status variable.
		/// This property will retrieve the array count for the Status variable,
		/// which by default is 0.
		/// </summary>
		public static uint Status_ArrayCount
		{
			get { return 0; }
		}
		
		
		/// <summary>
		/// Static Status_Description will provide a generic string for Description of the
		/// variable.  This will describe the intended purpose of the variable.
		/// </summary>
		public static string Status_Description
		{
			get { return "Status will hold a value that will be a status for whatever object uses this property."; }
		}
		
		
		/// <summary>
		/// Static Status_PropertyID will give the property ID for the Status variable.  This value will
		/// be sent to identify the property being reported.
		/// </summary>
		public static uint Status_PropertyID
		{
			get { return 144; }
		}
		
		
		/// <summary>
		/// Static Count_Max will provide the maximum value for the Count variable.
		/// This property will retrieve the maximum value for the Count variable
		/// which is defined as 512.
		/// </summary>
		public static ushort Count_Max
		{
			get { return 512; }
		}
		
		
		/// <summary>
		/// Static Count_Min will provide the minimum value for the Count variable.
		/// This property will retrieve the miminum value for the Count variable
		/// which is defined as 0.
		/// </summary>
		public static ushort Count_Min
		{
			get { return 0; }
		}
		
		
		/// <summary>
		/// Static Count_Default will provide the default value for the Count variable.
		/// This property will retrieve the default value for the Count variable
		/// which is defined as 0.
		/// </summary>
		public static ushort Count_Default
		{
			get { return 0; }
		}
		
		
		/// <summary>
		/// Static Count_Increment will provide the incremental value for the Count variable.
		/// This property will retrieve the incremental value for the Count variable.
		/// By default, the incremental value will be 1, if there is no increment
		/// this value will be 0.
		/// </summary>
		public static ushort Count_Increment
		{
			get { return 1; }
		}


		/// <summary>
		/// Static Count_Precision will provide the amount of decaimal digits of precision.
		/// This property will retrieve decimal digits of precision for the Count variable.
		/// </summary>
		public static byte Count_Precision
		{
			get { return 1; }
		}
		
		
		/// <summary>
		/// Static Count_ReadOnly will indicate whether or not the Count variable is read only.
		/// By default, this property will retrieve a false, unless there is no 
		/// incremental value.
		/// </summary>
		public static bool Count_ReadOnly
		{
			get { return false; }
		}
		
		
		/// <summary>
		/// Static Count_ArrayCount will provide the arrary count of the Count variable.
		/// This property will retrieve the array count for the Count variable,
		/// which by default is 0.
		/// </summary>
		public static uint Count_ArrayCount
		{
			get { return 0; }
		}
		
		
		/// <summary>
		/// Static Count_Description will provide a generic string for Description of the
		/// variable.  This will describe the intended purpose of the variable.
		/// </summary>
		public static string Count_Description
		{
			get { return "count of room state objects."; }
		}
		
		
		/// <summary>
		/// Static Count_PropertyID will give the property ID for the Count variable.  This value will
		/// be sent to identify the property being reported.
		/// </summary>
		public static uint Count_PropertyID
		{
			get { return 65996; }
		}
		#endregion // Static Variable Properties

		#endregion
		
		#region Public Methods
		
		#region Method SetDefaultValues
		/// <summary>
		/// SetDefaultValues will set all variables contents to their
		/// default values.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			// Each of these three goes through its setter and raises PropertyChanged. The
			// RoomState assignment below raises nothing.
			Name = "";
			Status = 0;
			Count = 0;

			_RoomStateCount = (uint)0;
			RoomState = new CRoomState[_RoomStateCount];
			// With a count of zero this loop does nothing. For a nonzero count, every slot would
			// get a new CRoomState whose ID is its index, for example IDs 0, 1 and 2 for three
			// slots.
			for (int i = 0; i < _RoomState.Length; i++)
			{
				RoomState[i] = new CRoomState();
				RoomState[i].ID = (uint)i;
			} // for (int i = 0; i < RoomState.Length; i++)
		}
		#endregion // Method SetDefaultValues
		
		
		#region Method SetValues
		/// <summary>
		/// Sets class contents to the contents of another.  This is a non abstract implementation
		/// for the SetValues method to use in the class used to define it.
		/// </summary>
		/// <param name="roomstatetable">contains the values that must be placed into this class's variables.</param>
		public void SetValues(CRoomStateTable roomstatetable)
		{
			// Only the protocol fields are copied. The unknown XML attributes and nodes kept by
			// FromXml stay as they were.
			Name = roomstatetable.Name;
			Status = roomstatetable.Status;
			Count = roomstatetable.Count;
			// Each entry is copied with the CRoomState copy constructor, so the two tables share
			// no room state objects. The property assignment also resets _RoomStateCount to the
			// source's length.
			RoomState = new CRoomState[roomstatetable.RoomState.Length];
			for (int i = 0; i < RoomState.Length; i++)
			{
				RoomState[i] = new CRoomState(roomstatetable.RoomState[i]);
			}
		}
		#endregion // Method SetValues
		
		
		#region Method Equals
		/// <summary>
		/// Method Equals checks to see if objects are equal.
		/// </summary>
		/// <param name="other">contains the instance of another object of the same type as this to
		/// do a comparison with.</param>
		/// <returns>true if objects contain same contents, false if there are differences.</returns>
		public override bool Equals(object other)
		{
			// This compares the three scalar fields and the room state arrays element by element.
			// _RoomStateCount and the unknown XML content are not part of equality.
			return other is CRoomStateTable
				&& _RoomStateTable.Name == ((CRoomStateTable)other)._RoomStateTable.Name
				&& _RoomStateTable.Status == ((CRoomStateTable)other)._RoomStateTable.Status
				&& _RoomStateTable.Count == ((CRoomStateTable)other)._RoomStateTable.Count
				&& RoomStateEquals(((CRoomStateTable)other)._RoomState);
		}
		
		
		/// <summary>
		/// Method GetHashCode was added to get rid of the possible compiler warning CS0661.
		/// </summary>
		/// <returns>Returns a hash index.</returns>
		public override int GetHashCode()
		{
			return _RoomStateTable.Name.GetHashCode();
		}
		#endregion // Method Equals
		
		
		#region Method ToString
		/// <summary>
		/// ToString returns the name of this object.
		/// </summary>
		/// <returns>name of object in a string format.</returns>
		public override string ToString()
		{
			string result = Name;
			// Name can never be null here because the setter rejects null. Only the empty case
			// needs the fallback to the type name.
			if (result == string.Empty)
			{
				result = base.ToString();
			}
			return result;
		}
		#endregion // Method ToString
		
		#region Method IsValid
		/// <summary>
		/// IsValid will determine validity of the variables in this class.
		/// This method can be used to check data before
		/// passing this class through communications.
		/// </summary>
		/// <returns>returns true if all of the values are within the specification,
		/// false if any of them is not.</returns>
		public virtual bool IsValid()
		{
			return (IsValidName(_RoomStateTable.Name)
				&& IsValidStatus(_RoomStateTable.Status)
				&& IsValidCount(_RoomStateTable.Count));
		}
		#endregion // Method IsValid
		
		#region Method GetPayloadData
		/// <summary>
		/// GetPayloadData will return a payload
		/// structure containing properly formatted data derived from the contents of this
		/// class.
		/// </summary>
		/// <param name="payload">SPayload type that will be populated with the information
		/// from this object.  This structure will be properly formatted for sending
		/// over C1 ports.</param>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool success = true;
			
			// 1109 is the payload type SetPayloadData checks for, so change both together or the
			// round trip breaks. payload is initialised before the try, so the out parameter is
			// set even when false is returned.
			C1Packet.InitPayload(out payload, 1109, 9);
			
			try
			{
				// Load up name as payload
				C1Packet.SPayload namePayload = C1Packet.CreateStringPayload(_RoomStateTable.Name, 0);
				
				// Calculate the total bytes required to store the data
				// in RoomState.
				uint arraydatasize = 0;
				
				// Create array of payloads for RoomState
				C1Packet.SPayload[] RoomStatePayload = new C1Packet.SPayload[_RoomState.Length];

				// assign values to each of the payloads
				for (int i = 0; i < _RoomState.Length; i++)
				{
					// Entry payloads are built before the buffer is allocated because their
					// lengths are part of the total size.
					RoomState[i].GetPayloadData(out RoomStatePayload[i]);
					arraydatasize += RoomStatePayload[i].Header.PayloadLength;
				}
				
				// Create and initialize local variable to track the number of bytes used.
				uint bytesused = 0;

				// Calculate the size of the part of the data that will
				// be sent in the microsoft BitConverter format (native format
				// for the windows system) on the port.  This means calculating
				// the storage required for all data converted to
				// straight byte arrays, rather than C1 packet format.
				uint payloaddatasize = namePayload.Header.PayloadLength
					+ sizeof(uint)  // Status
					+ sizeof(ushort)  // Count
					+ sizeof(uint)  // _RoomStateCount
					+ arraydatasize;
				
				// Prepare the payload for sending by initializing it to
				// the required size.
				payload.Payload = new byte[payloaddatasize];

				// load up each of the variables from this class an load them
				// into the payload.  This amounts to converting them to byte arrays
				// and using the System.Array.Copy method to place them into the
				// packet.
				// Load up Name into the payload
				C1Packet.PayloadToByteArray(namePayload).CopyTo(payload.Payload, bytesused);
				// Offsets advance by PayloadLength, which assumes PayloadLength equals the length
				// of the array PayloadToByteArray returns. Layout: name payload, Status (4 bytes),
				// Count (2), entry count (4), then the entries. With a 12-byte name payload and
				// two 20-byte entries, the buffer is 12 + 4 + 2 + 4 + 40 = 62 bytes.
				bytesused += namePayload.Header.PayloadLength;

				// Load up Status into the payload
				BitConverter.GetBytes(_RoomStateTable.Status).CopyTo(payload.Payload, bytesused);
				bytesused += sizeof(uint);

				// Load up Count into the payload
				BitConverter.GetBytes(_RoomStateTable.Count).CopyTo(payload.Payload, bytesused);
				bytesused += sizeof(ushort);

				// Load up the number of RoomState objects
				BitConverter.GetBytes(_RoomStateCount).CopyTo(payload.Payload, bytesused);
				bytesused += sizeof(uint);

				// Copy the value of each RoomState object into the payload
				for (int i = 0; i < RoomStatePayload.Length; i++)
				{
					// One payload is written per array element, while the count written before the
					// loop is _RoomStateCount. A reader relies on the two agreeing, which the
					// RoomState setter maintains.
					C1Packet.PayloadToByteArray(RoomStatePayload[i]).CopyTo(payload.Payload, bytesused);
					bytesused += RoomStatePayload[i].Header.PayloadLength;
				} // for (int i = 0; i < RoomStatePayload.Length; i++)
				
				// Calculate the checksum and total payload length.
				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				// Any exception, including one from a null entry, turns into false. The payload
				// may then be only partly filled.
				success = false;
			} // Catch
			
			return success;
		} // method GetPayloadData
		#endregion // Method GetPayloadData

		#region Method SetPayloadData
		/// <summary>
		/// SetPayloadData calls ByteArrayToPayload will convert this type of
		/// object to a data packet.
		/// </summary>
		/// <param name="payload">SPayload type that contains the information
		/// to be set to this class.  This information is properly formatted
		/// representing this object.</param>
		/// <param name="isCopy">true if the Name should be excluded from the copy, false to include.</param>
		/// <param name="sendNotifications">false will freeze notifications until this process is complete.  Then
		/// notifications will be sent for the whole object.</param>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool success = true;
			
			// Only payload type 1109, the type GetPayloadData writes, is accepted. Any other type
			// returns false without changing anything.
			if (payload.Header.PayloadType == 1109)
			{
				try
				{
					// disable notifications if requested
					if (!sendNotifications)
					{
						// Notifications stay off for the whole load. Per-field events are dropped,
						// not queued, and a single RoomStateTable event is raised at the end.
						_SendNotification = false;
					} // if (!sendNotifications)
					
					// create local variable to help with tracking
					uint bytesused = 0;
					
					// Extract Name
					// convert Name part of payload to a C1 packet.
					C1Packet.SPayload namePayload = C1Packet.ByteArrayToPayload(payload.Payload, ref bytesused);

					// The name payload is parsed even when isCopy is set, so that bytesused moves
					// past it. Skipping the parse would misread Status and every field after it.
					if (!isCopy)
					{
						// NATIVE ASCII/unicode CONVERT: Convert the C1 object to its native format
						Name = System.Text.Encoding.UTF8.GetString(namePayload.Payload);
					} // if (!isCopy)
					
					// Extract Status
					Status = BitConverter.ToUInt32(payload.Payload, (int)bytesused);
					// BitConverter throws when fewer bytes remain than a field needs, and the
					// catch turns that into false.
					bytesused += sizeof(uint);

					// Extract Count
					Count = BitConverter.ToUInt16(payload.Payload, (int)bytesused);
					// A Count above 512 on the wire is clamped by the setter, so 600 arrives as
					// 512.
					bytesused += sizeof(ushort);

					// Extract the number of RoomState objects
					_RoomStateCount = BitConverter.ToUInt32(payload.Payload, (int)bytesused);
					// _RoomStateCount is assigned directly, not through the RoomState setter.
					// Until the array below is created, it and the array length can differ.
					bytesused += sizeof(uint);

					// Each RoomState object occupies at least one byte of the remaining payload,
					// so a count larger than the remaining bytes cannot be satisfied.
					if (_RoomStateCount > payload.Payload.Length - bytesused)
					{
						// The subtraction runs in long, because int minus uint promotes both
						// operands, so it cannot wrap below zero. With 10 bytes left and a count
						// of 50, the count becomes zero, loading goes on with an empty array, and
						// the result is false.
						_RoomStateCount = 0;
						success = false;
					} // if (_RoomStateCount > payload.Payload.Length - bytesused)

					// Initialize the RoomState array
					_RoomState = new CRoomState[_RoomStateCount];
					
					// load each of the RoomState objects
					for (int i = 0; i < _RoomStateCount; i++)
					{
						// convert RoomState part of payload to a C1 packet.
						C1Packet.SPayload RoomStatePayload = C1Packet.ByteArrayToPayload(payload.Payload, ref bytesused);
						RoomState[i] = new CRoomState();
						// isCopy and sendNotifications are passed down, so each entry follows the
						// same name and notification rules as the table.
						if (RoomState[i].SetPayloadData(RoomStatePayload, isCopy, sendNotifications) == false)
						{
							success = false;
							// Stopping here leaves the earlier slots loaded and the remaining ones
							// null.
							break;
						}
					} // for (int i = 0; i < RoomState.Length; i++)
					
					// Send update notifications if they were disabled earlier.
					if (!sendNotifications)
					{
						// One event named after the object stands in for all the field events
						// suppressed above.
						_SendNotification = true;
						OnPropertyChanged("RoomStateTable");
					} // if (!sendNotifications)
				} // try
				catch
				{
					success = false;
					if (!sendNotifications)
					{
						_SendNotification = true;
					}
				} // Catch
			}
			else
			{
				success = false;
			}
			
			return success;
		}
		#endregion // Method SetPayloadData
		#region Method ToXml
		/// <summary>
		/// ToXml uses LINQ to convert a this class to XML format
		/// so that the serialized data can be used to transfer data about
		/// this RoomStateTable.
		/// </summary>
		/// <param name="rootNode">contains the root node for XElement that will be used to create this XML</param>
		/// <param name="name">string that can be used to uniquely identify this object.</param>
		/// <param name="index">unsigned integer number index for XML node.</param>
		/// <returns>true if the element was created and added to the root node</returns>
		public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
		{
			bool success = true;
			
			try
			{
				// For each object, create an element with its type name and add it 
				// to the parent node.
				String elementname;
				if (name == "")
				{
					// An empty name gives RoomStateTable. With name "Room" the element is called
					// Room_RoomStateTable.
					elementname = "RoomStateTable";
				}
				else
				{
					elementname = name + "_RoomStateTable";
				}
				// Create the element we are going to append to the parent.
				XElement thiselement = new XElement(elementname);
				// Set the element fields
				thiselement.SetAttributeValue("XmlArrayIndex", index);

				thiselement.SetAttributeValue("Name", _RoomStateTable.Name);
				thiselement.SetAttributeValue("Status", _RoomStateTable.Status);
				thiselement.SetAttributeValue("Count", _RoomStateTable.Count);
				
				// Parse through all the unknown attributes
				foreach (XAttribute attributenode in this._UnknownAttributes)
				{	// Add this unknown attribute back into this element
					// Unknown attributes are added after the known ones. FromXml only stores names
					// it did not match, so none of them replaces an attribute written here.
					thiselement.SetAttributeValue(attributenode.Name, attributenode.Value);
				} // foreach (XAttribute attributenode in this._UnknownAttributes)
				
				thiselement.SetAttributeValue("_RoomStateCount", _RoomStateCount);
				
				// Create _RoomState node and all subnodes
				XElement _RoomStateNode = new XElement("RoomState");
				// The loop runs to _RoomStateCount, which equals the array length when the array
				// was set through the property.
				for (uint ArrayIndex = 0; ArrayIndex < _RoomStateCount; ArrayIndex++)
				{
					success = RoomState[ArrayIndex].ToXml(ref _RoomStateNode,
						"RoomState",
						ArrayIndex);
					if (!success)
					{
						// Returning before rootNode.Add means a failed entry leaves rootNode
						// unchanged.
						return success;
					} // if (!success)
				}
				thiselement.Add(_RoomStateNode);
				
				// Parse through all the unknown nodes and add those elements
				// to this element
				foreach (XElement xelement in this._UnknownNodes)
				{
					// LINQ to XML copies an element that already has a parent when it is added.
					// The stored unknown nodes therefore stay attached to the element they were
					// read from.
					thiselement.Add(xelement);
				} // foreach (XElement xelement in this._UnknownNodes)
					
				// Add this element to the root node.
				rootNode.Add(thiselement);
			}
			catch
			{
				// Any exception, such as one from a null entry, returns false. rootNode is only
				// touched by the final Add.
				success = false;
			}
			
			return success;
		}
		#endregion // Method ToXml
		
		#region Method FromXml
		/// <summary>
		/// FromXml will load all the appropriate variables with
		/// the data contained in the XML root node provided.
		/// </summary>
		/// <param name="rootNode">contains the root node for XElement that will be used to create this XML</param>
		/// <param name="name">string that can be used to uniquely identify this object.</param>
		/// <param name="isCopy">true if the values should be excluded from the copy, false to include.
		/// this is a transitory flag that will only be used to exclude ID and Name information from 
		/// the copy as part of the protocol rules.</param>
		/// <param name="sendNotifications">false will freeze notifications until this process is complete.  Then
		/// notifications will be sent for the whole object.</param>
		/// <returns>true if data was read successfully</returns>
		public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
		{
			bool success = true;
			string nodename;
			uint arrayindex = 0;

			// Clear unknown list because these will be reloaded
			_UnknownAttributes.Clear();
			// Both lists are rebuilt from this element, so loading twice does not accumulate
			// unknown content.
			_UnknownNodes.Clear();
			
			// disable notifications if requested
			if (!sendNotifications)
			{
				_SendNotification = false;
			} // if (!sendNotifications)
			try
			{
			
			// Parse out all xml variable attributes.
			foreach (XAttribute attributenode in rootNode.Attributes())
			{
				nodename = attributenode.Name.LocalName;
				
				switch (nodename)
				{
					case "Name":
						// With isCopy set, the Name attribute is read past and the current Name is
						// kept.
						if (!isCopy)
						{
							Name = System.Convert.ToString(attributenode.Value);
						} // if (!isCopy)
						break;
					
					case "Status":
						Status = System.Convert.ToUInt32(attributenode.Value);
						break;
					
					case "Count":
						Count = System.Convert.ToUInt16(attributenode.Value);
						break;
					
					case "_RoomStateCount":
						_RoomStateCount = System.Convert.ToUInt32(attributenode.Value);
						break;
					
					case "XmlArrayIndex":
						// Matching XmlArrayIndex here keeps it out of the unknown list. Otherwise
						// ToXml would write the stored old index over the new one.
						arrayindex = System.Convert.ToUInt32(attributenode.Value);
						break;
					
					default:
						// oop, unknown node, save it
						_UnknownAttributes.Add(attributenode);
						break;
				} // switch (nodename)
			} // foreach (XAttribute attributenode in rootnode.Attributes())
			
			// Parse out all xml variable nodes
			foreach (XElement xmlnode in rootNode.Elements())
			{
				// Child nodes are handled only after every attribute. This way _RoomStateCount
				// from the attribute is already set when the RoomState element is reached.
				nodename = xmlnode.Name.LocalName;
				
				switch (nodename)
				{
					case "RoomState":
					case "RoomState_RoomState":
						// If array length is not setup properly, reinitialize the array
						if (this.RoomState.Length != this._RoomStateCount)
						{
							// The count must match the RoomState elements that are present.
							if (this._RoomStateCount > (uint)xmlnode.Elements().Count())
							{
								// The count asks for more entries than the element holds, for
								// example _RoomStateCount 3 with two children. The count is put
								// back to the current array length so the two stay equal, and
								// loading stops with false.
								this._RoomStateCount = (uint)this.RoomState.Length;
								if (!sendNotifications)
								{
									_SendNotification = true;
								}
								return false;
							}
							// Assigning through the property keeps _RoomStateCount in step. The
							// new slots stay null until a child fills them.
							this.RoomState = new CRoomState[_RoomStateCount];
						}
						// parse out sub objects here
						foreach (XElement xmlsubnode in xmlnode.Elements())
						{
							nodename = xmlsubnode.Name.LocalName;
							
							switch (xmlsubnode.Name.LocalName)
							{
								case "RoomState":
								case "RoomState_RoomState":
									// The child's own XmlArrayIndex attribute picks its slot, so
									// children may appear in any order.
									arrayindex = System.Convert.ToUInt32(
										xmlsubnode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
									// An existing entry is reused when the array already had the
									// right length. Loading into a populated table therefore
									// updates its entries in place.
									if (RoomState[arrayindex] == null)
									{
										RoomState[arrayindex] = new CRoomState();
									}
									success = RoomState[arrayindex].FromXml(xmlsubnode, "",
										isCopy, sendNotifications);
									if (!success)
									{
										if (!sendNotifications)
										{
											_SendNotification = true;
										}
										return success;
									} // if (!success)
									break;
								
								default:
									this._UnknownNodes.Add(xmlsubnode);
									break;
							}
						}
						break;
					
					default:
						// oop, unknown node, save it
						this._UnknownNodes.Add(xmlnode);
						break;
				} // switch (xmlnode.Name.LocalName)
			}
			
			}
			catch
			{
				if (!sendNotifications)
				{
					_SendNotification = true;
				}
				throw;
			}
			// Send update notifications if they were disabled earlier.
			if (!sendNotifications)
			{
				_SendNotification = true;
				OnPropertyChanged("RoomStateTable");
			} // if (!notifications)
			
			return success;
		}
		#endregion // Method FromXml
		#endregion // Public Methods

		#region Private/Protected Methods
		#region Method IsValidName
		/// <summary>
		/// IsValidName verifies if name is valid.
		/// This will check the appropriate specification for this
		/// content type.
		/// </summary>
		protected bool IsValidName(string name)
		{
			bool result = true;
			
			// null is rejected. Length counts UTF-16 code units, so 0 to 256 of them pass, and the
			// UTF-8 bytes sent on the wire can exceed 256.
			if (name == null)
			{
				result = false;
			}
			else if (name.Length < Name_Min)
			{
				result = false;
			}
			else if (name.Length > Name_Max)
			{
				result = false;
			}
			
			return result;
		}
		#endregion // Method IsValidName
		
		#region Method IsValidStatus
		/// <summary>
		/// IsValidStatus verifies if status is valid.
		/// This will check the appropriate specification for this
		/// content type.
		/// </summary>
		protected bool IsValidStatus(uint status)
		{
			bool result = true;
			
			// Every uint passes: Status_Min and Status_Max span the whole type, and
			// Status_Increment is 1.
			if (status < Status_Min)
			{
				result = false;
			}
			else if (status > Status_Max)
			{
				result = false;
			}
			else if (((status % Status_Increment) != 0) && (status != uint.MaxValue))
			{
				result = false;
			}
			
			return result;
		}
		#endregion // Method IsValidStatus
		
		#region Method IsValidCount
		/// <summary>
		/// IsValidCount verifies if count is valid.
		/// This will check the appropriate specification for this
		/// content type.
		/// </summary>
		protected bool IsValidCount(ushort count)
		{
			bool result = true;
			
			// Counts from 0 to 512 pass. The Count setter clamps larger values to 512 first, so
			// the setter never reaches a rejection.
			if (count < Count_Min)
			{
				result = false;
			}
			else if (count > Count_Max)
			{
				result = false;
			}
			else if (((count % Count_Increment) != 0) && (count != Count_Max))
			{
				result = false;
			}
			
			return result;
		}
		#endregion // Method IsValidCount
		
		#region Method SetRoomStateArray
		private void SetRoomStateArray()
		{
			_RoomState = new CRoomState[_RoomStateCount];
			for (int i = 0; i < _RoomStateCount; i++)
			{
				_RoomState[i] = new CRoomState();
			}
		}
		#endregion // Method SetRoomStateArray
		
		#region Method RoomStateEquals()
		/// <summary>
		/// Equals determines if arrays are equal in length, and if each location in the array
		/// has precisely the same values.
		/// </summary>
		/// <param name="other">contains the array that this object is being
		/// compared to.  These are the array contents this array is being compared to.</param>
		public bool RoomStateEquals(CRoomState[] other)
		{
			bool result = true;
			
			// Check to ensure lengths are the same
			if (this._RoomState.Length != other.Length)
			{
				// Arrays of different lengths are unequal. Two empty arrays are equal because the
				// loop never runs.
				return false;
			}
							
			// walk through each element of the arrays and ensure that they
			// are all equal.  If one is not then return a false.
			for (int i = 0; i < other.Length; i++)
			{
				// Elements are compared with CRoomState.Equals, and the first mismatch ends the
				// loop.
				result = this._RoomState[i].Equals(other[i]);
				if (!result)
				{
					break;
				}
			}

			return result;
		}
		#endregion // Method RoomStateEquals()
		#endregion // Private/Protected Methods
		
		#region Events
		/// <summary>
		/// External applications can subscribe to this PropertyChanged event to detect
		/// that a change happened within this interface.  This notification
		/// could be used to update user interfaces with this new value.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
		#endregion	// #region Events
		
		#region Event Handlers
		/// <summary>
		/// External applications can subscribe to this PropertyChanged event to detect
		/// that a change happened within this interface.  This notification
		/// could be used to update user interfaces with this new value.
		/// </summary>
		/// <param name="name">string that contains the name of the property that
		/// was changed.</param>
		protected virtual void OnPropertyChanged(string name)
		{
			// While _SendNotification is false, every change is dropped, not queued.
			if ((PropertyChanged != null) && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			} // if (PropertyChanged != null)
		}
		#endregion	// #region Events
		
		#region Variables
		/// <summary>
		/// Holds Name, Status and Count. The room state array and its length live in the two fields
		/// below.
		/// </summary>
		private SRoomStateTable _RoomStateTable;
		private CRoomState[] _RoomState;
		/// <summary>
		/// This is the count GetPayloadData and ToXml write. It is separate from the Count
		/// property, which is clamped to 0..512 and not tied to the array.
		/// </summary>
		private uint _RoomStateCount;

		/// <summary>
		/// _UnknownNodes holds a list of nodes that aren't defined
		/// in the protocol file.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		
		/// <summary>
		/// _UnknownAttributes holds a list of attributes that aren't defined
		/// in the protocol file.
		/// </summary>
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// _SendNotifications determines if changed property notifications should be sent.
		/// True = send notifications, false = stop sending notifications.
		/// This is handy for temporarly locking out notifications.
		/// </summary>
		private bool _SendNotification = true;

		/// <summary>
		/// SRoomStateTable holds the values of a room state table.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct SRoomStateTable
		{
			/// <summary>
			/// The layout attributes do not shape the wire format, because GetPayloadData writes
			/// each field itself with BitConverter.
			/// </summary>
			public string Name;
			public uint Status;
			public ushort Count;
		}
		#endregion // Variables
	}
}
