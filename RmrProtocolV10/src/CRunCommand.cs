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
	/// CRunCommand will maintain the values associated with a run command.
	/// </summary>
	public class CRunCommand : IRCommand, INotifyPropertyChanged
	{ // Begin CRunCommand
		#region Create Instance of this class
		/// <summary>
		/// CRunCommand constructor will initialize RunCommand structure contents
		/// and initialize all variables for this class to defaults.
		/// </summary>
		public CRunCommand()
		{
			// Both strings start empty instead of null, so the getters never return null while
			// SetDefaultValues runs.
			_RunCommand.Message = string.Empty;
			_RunCommand.CommandName = string.Empty;
			// SetDefaultValues is virtual, so a subclass override runs here, before the subclass
			// constructor body.
			SetDefaultValues();
		} // CRunCommand()
		
		/// <summary>
		/// CRunCommand constructor will copy everything from runcommand and cast it to this
		/// type of object.  Also initialize all variables for this class to defaults.
		/// </summary>
		/// <param name="runcommand">CRunCommand type object that will be copied to this object.</param>
		public CRunCommand(CRunCommand runcommand) :
			this()
		{
			// This runs after this(). Values come through the setters, so each field raises
			// PropertyChanged. Unknown XML content is not copied.
			SetValues(runcommand);
		} // CRunCommand(runcommand)
		
		/// <summary>
		/// Initializes all members of this class to default values and 
		/// calls SetPayload method to set all variable
		/// values to values specified in packet.  Warning, this
		/// method only works with string values.  The SetPayload
		/// method will parse this string and set the associated values.  
		/// The pass by reference packet will be populated with values
		/// from this class.  Exception checking for compatibility with the
		/// packet specification is performed in the SetPayload method.
		/// </summary>
		/// <param name="packet">SPacket type object will be populated with 
		/// values from this class.</param>
		public CRunCommand(C1Packet.SPacket packet) :
			this()
		{
			// The success flag is discarded. A packet that is not type 20 leaves the defaults, and
			// one that fails part way leaves the fields read before the failure.
			SetPacketData(packet);
		} // CRunCommand(packet)
		
		/// <summary>
		/// This method calls ByteArrayToPacket to convert data to SPacket format.
		/// Then it calls SetPacket with the result of ByteArrayToPacket.
		/// </summary>
		/// <param name="data"></param>
		public CRunCommand(byte[] data) :
			this()
		{
			uint bytesused = 0;
			// Only the first packet in data is used, and any bytes after it are ignored.
			C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref bytesused);
			SetPacketData(packet);
		} // CRunCommand(data)
		
		/// <summary>
		/// CRunCommand class destructor.
		/// </summary>
		~CRunCommand()
		{
		} // ~CRunCommand()
		#endregion // Create Instance of this class
		
		#region Expose Members of this class as Properties
		
		#region Public Properties
		
		#region Property SuccessStatus
		/// <summary>
		/// Proper encapsulation of SuccessStatus to ensure that every
		/// assignement is checked for conpatibility with the C1 
		/// specification.
		/// </summary>
		public bool SuccessStatus
		{ // Begin property SuccessStatus
			get
			{
				return _RunCommand.SuccessStatus;
			}
					
			set
			{
				// First, assign value so it can be verified if it is valid.
				bool newvalue = value;
				
				// Second, if the new value is valid, assign it to the local variable
				// and fire an update event.
				if (IsValidSuccessStatus(newvalue))
				{
					_RunCommand.SuccessStatus = newvalue;
					OnPropertyChanged("SuccessStatus");
				}
			}
		} // End property SuccessStatus
		#endregion // Property SuccessStatus
		#region Property ID
		/// <summary>
		/// Proper encapsulation of ID to ensure that every
		/// assignement is checked for conpatibility with the C1 
		/// specification.
		/// </summary>
		/// <value>ID is assigned by the device that creates a command.  It will be copied exactly in any response to that command.  The device can then use the ID to associate any response with a particular command that it sent.</value>
		public uint ID
		{ // Begin property ID
			get
			{
				return _RunCommand.ID;
			}
					
			// Every uint is stored, because the clamps and IsValidID accept the whole range.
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
				if (IsValidID(newvalue))
				{
					// Third, assign new value to local variable.
					_RunCommand.ID = newvalue;

					// Fourth, fire PropertyChanged event to notify all subscribers of change 
					// to variable.
					OnPropertyChanged("ID");
				}
			}
		} // End property ID
		#endregion // Property ID
		#region Property CommandType
		/// <summary>
		/// Proper encapsulation of CommandType to ensure that every
		/// assignement is checked for conpatibility with the C1 
		/// specification.
		/// </summary>
		/// <value>Command Type tells what function a command should perform.  Available options for command types are:<br>// typedef enum CommandTypeValues<br>// {<br>//     Execute a command on the device searching for objects using unique ID<br>//     COMMAND_EXECUTE             = 0x52, //'R'<br><br>//     Execute a command on the device searching for objects using unique name<br>//     COMMAND_PRIVATE_EXECUTE     = 0x4C, //'L'<br><br>//     Execute a command on the device searching for objects using unique ID without sending a response<br>//     COMMAND_NORESPONSE_EXECUTE  = 0x53, //'S'<br><br>//     Execute a command on the device searching for objects using unique name without sending a response<br>//     COMMAND_PRIVATE_NORESPONSE_EXECUTE  = 0x4D, //'M'<br>// }CommandTypes;</value>
		public byte CommandType
		{ // Begin property CommandType
			get
			{
				return _RunCommand.CommandType;
			}
					
			// Any byte is stored, including codes not in the listed command types, because
			// IsValidCommandType accepts all 256 values.
			set
			{
				// First, assign value so it can be verified if it is valid.
				byte newvalue = value;
				
				// ensure that the new value is within the specified range.
				if (newvalue > byte.MaxValue)
				{	// Value was outside of the valid maximum value for this argument
					// so assign it to the maximum value instead.
					newvalue = byte.MaxValue;
				} // if (newvalue > byte.MaxValue)
				if (newvalue < 0)
				{	// Value was outside of the valid minimum value for this argument
					// so assign it to the minimum value instead.
					newvalue = 0;
				} // if (newvalue < 0)
				
				// Second, verify that value is valid.
				if (IsValidCommandType(newvalue))
				{
					// Third, assign new value to local variable.
					_RunCommand.CommandType = newvalue;

					// Fourth, fire PropertyChanged event to notify all subscribers of change 
					// to variable.
					OnPropertyChanged("CommandType");
				}
			}
		} // End property CommandType
		#endregion // Property CommandType
		#region Property Message
		/// <summary>
		/// Proper encapsulation of Message to ensure that every
		/// assignement is checked for conpatibility with the C1 
		/// specification.
		/// </summary>
		/// <value>Message is coded to operate with the FindObject method.  Send &quot;*&quot; for all objects.  Send &quot;RmrName&quot; for all objects of type RmrName.  Send &quot;UniqueObjectName&quot; for a single object.  In addition, the message will be passed to the specified command, but will not be interpreted by RoomAssist for the FindObject method.</value>
		public string Message
		{ // Begin property Message
			get
			{
				return _RunCommand.Message;
			}
					
			// A null or a string longer than 256 characters is ignored, and the previous Message
			// is kept. The length is counted in UTF-16 code units, not encoded bytes.
			set
			{
				// First, assign value so it can be verified if it is valid.
				string newvalue = value;
				
				// Second, verify that value is valid.
				if (IsValidMessage(newvalue))
				{
					// Third, assign new value to local variable.
					_RunCommand.Message = newvalue;

					// Fourth, fire PropertyChanged event to notify all subscribers of change 
					// to variable.
					OnPropertyChanged("Message");
				}
			}
		} // End property Message
		#endregion // Property Message
		#region Property CommandName
		/// <summary>
		/// Proper encapsulation of CommandName to ensure that every
		/// assignement is checked for conpatibility with the C1 
		/// specification.
		/// </summary>
		/// <value>CommandName is used as the command being executed.</value>
		public string CommandName
		{ // Begin property CommandName
			get
			{
				return _RunCommand.CommandName;
			}
					
			// A null or a string longer than 256 UTF-16 code units is ignored, and the previous
			// CommandName is kept.
			set
			{
				// First, assign value so it can be verified if it is valid.
				string newvalue = value;
				
				// Second, verify that value is valid.
				if (IsValidCommandName(newvalue))
				{
					// Third, assign new value to local variable.
					_RunCommand.CommandName = newvalue;

					// Fourth, fire PropertyChanged event to notify all subscribers of change 
					// to variable.
					OnPropertyChanged("CommandName");
				}
			}
		} // End property CommandName
		#endregion // Property CommandName
		#endregion // #region Public Properties

		#endregion
		
		#region Public Methods
		
		#region Method SetDefaultValues
		/// <summary>
		/// SetDefaultValues will set all variables contents to their
		/// default values.
		/// </summary>
		public virtual void SetDefaultValues()
		{ // Begin method SetDefaultValues
			// These five values are what the constructors fall back to when a packet is rejected
			// before any field is read.
			SuccessStatus = false;
			ID = (uint)0;
			CommandType = (byte)0;
			Message = "";
			CommandName = "";
		} // End method SetDefaultValues
		#endregion // Method SetDefaultValues
		
		
		#region Method SetValues
		/// <summary>
		/// Sets class contents to the contents of another.  This is a non abstract implementation
		/// for the SetValues method to use in the class used to define it.
		/// </summary>
		/// <param name="runcommand">contains the values that must be placed into this class's variables.</param>
		public void SetValues(CRunCommand runcommand)
		{
			// Only the five protocol fields are copied. The source's unknown XML attributes and
			// nodes are not.
			SuccessStatus = runcommand.SuccessStatus;
			ID = runcommand.ID;
			CommandType = runcommand.CommandType;
			Message = runcommand.Message;
			CommandName = runcommand.CommandName;
		} // SetValues(runcommand)
		#endregion // Method SetValues
		
		
		#region Method Equals
		/// <summary>
		/// Method Equals checks to see if objects are equal.
		/// </summary>
		/// <param name="other">contains the instance of another object of the same type as this to
		/// do a comparison with.</param>
		/// <returns>true if objects contain same contents, false if there are differences.</returns>
		public override bool Equals(Object other)
		{
			// All five fields take part. Unknown XML content does not.
			return other is CRunCommand
				&& _RunCommand.SuccessStatus == ((CRunCommand)other)._RunCommand.SuccessStatus
				&& _RunCommand.ID == ((CRunCommand)other)._RunCommand.ID
				&& _RunCommand.CommandType == ((CRunCommand)other)._RunCommand.CommandType
				&& _RunCommand.Message == ((CRunCommand)other)._RunCommand.Message
				&& _RunCommand.CommandName == ((CRunCommand)other)._RunCommand.CommandName;
		} // Equals
		
		
		/// <summary>
		/// Method GetHashCode was added to get rid of the possible compiler warning CS0661.
		/// </summary>
		/// <returns>Returns a hash index.</returns>
		public override int GetHashCode()
		{
			return _RunCommand.ID.GetHashCode();
		} // GetHashCode
		#endregion // Method Equals
		
		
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
			return (IsValidSuccessStatus(_RunCommand.SuccessStatus)
				&& IsValidID(_RunCommand.ID)
				&& IsValidCommandType(_RunCommand.CommandType)
				&& IsValidMessage(_RunCommand.Message)
				&& IsValidCommandName(_RunCommand.CommandName));
		} // IsValid
		#endregion // Method IsValid
		
		#region Method GetPacketData
		/// <summary>
		/// PayloadType returns the payload type for this command.
		/// </summary>
		public Constants.EPayloadType PayloadType
		{ // Begin PayloadType
			get
			{
				// The packet code below uses the literal 20 as the payload type, not this value.
				return Constants.EPayloadType.RunCommand;
			} // Get
		} // End PayloadType

		/// <summary>
		/// GetPacketData will return a packet
		/// structure containing properly formatted data derived from the contents of this
		/// class.
		/// </summary>
		/// <returns>SPacket type populated with the information
		/// from this object.  This structure will be properly formatted for sending
		/// over C1 ports.</returns>
		public virtual C1Packet.SPacket GetPacketData()
		{ // Begin GetPacketData
			// Layout: SuccessStatus (1 byte), ID (4), CommandType (1), then the Message and
			// CommandName payloads. With payloads of 10 and 14 bytes, the buffer is 1 + 4 + 1 + 10
			// + 14 = 30 bytes. Offsets assume PayloadLength equals the length PayloadToByteArray
			// returns. There is no catch here, so an exception from the C1Packet helpers reaches
			// the caller.
			C1Packet.SPacket packet;
			
			// 20 is the payload type SetPacketData requires, so change both together.
			C1Packet.InitPacket(out packet, 20, 9);
			
			// Load up String as a payload
			C1Packet.SPayload MessagePayload = C1Packet.CreateStringPayload(_RunCommand.Message, 0);

			// Load up String as a payload
			C1Packet.SPayload  CommandNamePayload = C1Packet.CreateStringPayload(_RunCommand.CommandName, 0);

			// Create and initialize local variable to track the number of bytes used.
			uint bytesused = 0;

			// Calculate the size of the part of the data that will
			// be sent in the microsoft BitConverter format (native format
			// for the windows system) on the port.  This means calculating
			// the storage required for all data converted to
			// straight byte arrays, rather than C1 packet format.
			uint payloaddatasize = 1	// SuccessStatus
				+ sizeof(uint)	// ID
				+ 1	// CommandType
				+ MessagePayload.Header.PayloadLength
				+ CommandNamePayload.Header.PayloadLength
			;

			// Prepare the packet's payload for sending by initializing it to
			// the required size.
			packet.Payload.Payload = new byte[payloaddatasize];

			// load up each of the variables from this class an load them
			// into the packet.  This amounts to converting them to byte arrays
			// and using the System.Array.Copy method to place them into the
			// packet.
			// Load up SuccessStatus into the payload
			BitConverter.GetBytes(_RunCommand.SuccessStatus).CopyTo(packet.Payload.Payload, bytesused);
			// BitConverter.GetBytes(bool) returns a single byte, 1 or 0, which is why the offset
			// moves by one.
			bytesused += 1;

			// Load up ID into the payload
			BitConverter.GetBytes(_RunCommand.ID).CopyTo(packet.Payload.Payload, bytesused);
			bytesused += sizeof(uint);

			// Load up CommandType into the payload
			packet.Payload.Payload[bytesused++] = (byte)_RunCommand.CommandType;

			// Load up Message into the payload
			C1Packet.PayloadToByteArray(MessagePayload).CopyTo(packet.Payload.Payload, bytesused);
			bytesused += MessagePayload.Header.PayloadLength;

			// Load up CommandName into the payload
			C1Packet.PayloadToByteArray(CommandNamePayload).CopyTo(packet.Payload.Payload, bytesused);
			bytesused += CommandNamePayload.Header.PayloadLength;

			// Calculate the checksum and total payload length.
			C1Packet.CalculatePacketLength(ref packet);
			
			return packet;
		} // GetPacketData
		#endregion // Method GetPacketData

		#region Method SetPacketData
		/// <summary>
		/// SetPacketData calls ByteArrayToPacket will convert this type of
		/// object to a data packet.
		/// </summary>
		/// <param name="packet">SPacket type that contains the information
		/// to be set to this class.  This information is properly formatted
		/// representing this object.</param>
		public virtual bool SetPacketData(C1Packet.SPacket packet)
		{ // Begin SetPacketData
			bool success = true;
			// Only type 20 is accepted. Any other type returns false and changes nothing.
			if (packet.Payload.Header.PayloadType == 20)
			{ // Begin (if packet.Payload.Header.PayloadType == 20)
				// Fields are read in the order GetPacketData writes them, so moving one shifts the
				// offset of every field after it. Each setter raises its own PropertyChanged, and
				// there is no option to suppress them here.
				try
				{ // Begin try
					// create local variable to help with tracking
					uint bytesused = 0;
					
					// Extract SuccessStatus
					SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)bytesused);
					// ToBoolean reads one byte and treats any nonzero value as true. 0x02
					// therefore loads as true and is written back as 1.
					++bytesused;

					// Extract ID
					ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)bytesused);
					bytesused += sizeof(uint);

					// Extract CommandType
					CommandType = (byte)packet.Payload.Payload[bytesused++];

					// convert Message part of packet payload to a C1 packet.
					C1Packet.SPayload MessagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref bytesused);
					// NATIVE ASCII/unicode CONVERT: Convert the C1 object to its native format
					Message = System.Text.Encoding.UTF8.GetString(MessagePayload.Payload);

					// convert CommandName part of packet payload to a C1 packet.
					C1Packet.SPayload CommandNamePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref bytesused);
					// NATIVE ASCII/unicode CONVERT: Convert the C1 object to its native format
					CommandName = System.Text.Encoding.UTF8.GetString(CommandNamePayload.Payload);
				} // End try
				catch
				{ // Begin catch
					// A payload too short for a field makes BitConverter or the indexer throw.
					// Fields assigned before that keep their new values, since nothing is rolled
					// back.
					success = false;
				} // End catch
			} // End (if packet.Payload.Header.PayloadType == 20)
			else
			{
				success = false;
			}
			
			return success;
		} // End SetPacketData
		#endregion // Method SetPacketData
		#region Method ToXml
		/// <summary>
		/// ToXml uses LINQ to convert a this class to XML format
		/// so that the serialized data can be used to transfer data about
		/// this RunCommand.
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
					// An empty name gives RunCommand. With name "Cmd" the element is called
					// Cmd_RunCommand.
					elementname = "RunCommand";
				}
				else
				{
					elementname = name + "_RunCommand";
				}
				// Create the element we are going to append to the parent.
				XElement thiselement = new XElement(elementname);
				// Set the element fields
				thiselement.SetAttributeValue("XmlArrayIndex", index);

				// A bool is written as "true" or "false", which Convert.ToBoolean in FromXml reads
				// back.
				thiselement.SetAttributeValue("SuccessStatus", _RunCommand.SuccessStatus);
				thiselement.SetAttributeValue("ID", _RunCommand.ID);
				thiselement.SetAttributeValue("CommandType", _RunCommand.CommandType);
				thiselement.SetAttributeValue("Message", _RunCommand.Message);
				thiselement.SetAttributeValue("CommandName", _RunCommand.CommandName);
				
				// Parse through all the unknown attributes
				foreach (XAttribute attributenode in this._UnknownAttributes)
				{	// Add this unknown attribute back into this element
					// Unknown attributes are added last. FromXml only stores names it did not
					// match, so none of them replaces a field written above.
					thiselement.SetAttributeValue(attributenode.Name, attributenode.Value);
				} // foreach (XAttribute attributenode in this._UnknownAttributes)
				
				// Parse through all the unknown nodes and add those elements
				// to this element
				foreach (XElement xelement in this._UnknownNodes)
				{
					// LINQ to XML copies an element that still has a parent when it is added. The
					// stored nodes therefore stay attached to the element they were read from.
					thiselement.Add(xelement);
				} // foreach (XElement xelement in this._UnknownNodes)
					
				// Add this element to the root node.
				rootNode.Add(thiselement);
			}
			catch
			{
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
					case "SuccessStatus":
						// Convert.ToBoolean accepts "true" and "false" in any letter case.
						SuccessStatus = System.Convert.ToBoolean(attributenode.Value);
						break;
					
					case "ID":
						ID = System.Convert.ToUInt32(attributenode.Value);
						break;
					
					case "CommandType":
						CommandType = System.Convert.ToByte(attributenode.Value);
						break;
					
					case "Message":
						// A value longer than 256 characters is dropped by the setter, and the
						// current Message stays.
						Message = System.Convert.ToString(attributenode.Value);
						break;
					
					case "CommandName":
						CommandName = System.Convert.ToString(attributenode.Value);
						break;
					
					case "XmlArrayIndex":
						// The value is parsed and then discarded. Matching the name keeps it out
						// of the unknown list, where ToXml would otherwise write the old index
						// over the new one.
						System.Convert.ToUInt32(attributenode.Value);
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
				nodename = xmlnode.Name.LocalName;
				
				switch (nodename)
				{
					// RunCommand has no known child elements, so every child is kept and written
					// back by ToXml.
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
				// One event named RunCommand stands in for the per-field events dropped above.
				OnPropertyChanged("RunCommand");
			} // if (!notifications)
			
			return success;
		}
		#endregion // Method FromXml
		#endregion // Public Methods

		#region Private/Protected Methods
		#region Method IsValidSuccessStatus
		/// <summary>
		/// IsValidSuccessStatus verifies if successstatus is valid.
		/// Every value is accepted.
		/// </summary>
		protected bool IsValidSuccessStatus(bool successstatus)
		{
			// Both bool values are accepted.
			bool result = true;
			
			return result;
		} // IsValidSuccessStatus
		#endregion // Method IsValidSuccessStatus
		#region Method IsValidID
		/// <summary>
		/// IsValidID verifies if id is valid.
		/// This will check the appropriate specification for this
		/// content type.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool result = true;
			
			// Every uint passes: the bounds are those of the type, and every integer is a multiple
			// of 1.
			if (id < 0)
			{
				result = false;
			}
			else if (id > uint.MaxValue)
			{
				result = false;
			}
			else if (((id % 1) != 0) && (id != uint.MaxValue))
			{
				result = false;
			} // if (((id % 1) != 0) 
			
			return result;
		} // IsValidID
		#endregion // Method IsValidID
		#region Method IsValidCommandType
		/// <summary>
		/// IsValidCommandType verifies if commandtype is valid.
		/// This will check the appropriate specification for this
		/// content type.
		/// </summary>
		protected bool IsValidCommandType(byte commandtype)
		{
			bool result = true;
			
			// Every byte passes: the bounds are those of the type, and every integer is a multiple
			// of 1.
			if (commandtype < 0)
			{
				result = false;
			}
			else if (commandtype > byte.MaxValue)
			{
				result = false;
			}
			else if (((commandtype % 1) != 0) && (commandtype != byte.MaxValue))
			{
				result = false;
			} // if (((commandtype % 1) !=
			
			return result;
		} // IsValidCommandType
		#endregion // Method IsValidCommandType
		#region Method IsValidMessage
		/// <summary>
		/// IsValidMessage verifies if message is valid.
		/// This will check the appropriate specification for this
		/// content type.
		/// </summary>
		protected bool IsValidMessage(string message)
		{
			bool result = true;
			
			// null is rejected. From 0 to 256 UTF-16 code units pass, so an empty message is
			// valid.
			if (message == null)
			{
				result = false;
			}
			else if (message.Length < 0)
			{
				result = false;
			}
			else if (message.Length > 256)
			{
				result = false;
			}
			
			return result;
		} // IsValidMessage
		#endregion // Method IsValidMessage
		#region Method IsValidCommandName
		/// <summary>
		/// IsValidCommandName verifies if commandname is valid.
		/// This will check the appropriate specification for this
		/// content type.
		/// </summary>
		protected bool IsValidCommandName(string commandname)
		{
			bool result = true;
			
			// null is rejected. From 0 to 256 UTF-16 code units pass, so an empty command name is
			// valid.
			if (commandname == null)
			{
				result = false;
			}
			else if (commandname.Length < 0)
			{
				result = false;
			}
			else if (commandname.Length > 256)
			{
				result = false;
			}
			
			return result;
		} // IsValidCommandName
		#endregion // Method IsValidCommandName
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
		/// The wire format is written field by field in GetPacketData, not taken from this struct's
		/// layout.
		/// </summary>
		private SRunCommand _RunCommand;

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
		/// SRunCommand holds the values of a run command.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct SRunCommand
		{
			public bool SuccessStatus;
			public uint ID;
			public byte CommandType;
			public string Message;
			public string CommandName;
		}
		#endregion // Variables

		/// <summary>
		/// The command types the converters name, numbered as Common's ERunCmdType: a macro, or a
		/// configuration the user runs.
		/// </summary>
		public enum CommandTypeEnum : byte
		{
			Macro = 0,
			UI = 2,
		}
	} // End CRunCommand
} // End namespace
