using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using System.Collections.Generic;

//Generated from class file CTransferFile.cs
namespace RmrProtocol_V10
{
	/// <summary>
	/// Message asking the device to send or receive a file and reporting the result. All values
	/// live in one private struct and are written through the property setters, so each write is
	/// checked and bound views are notified.
	/// </summary>
	public class CTransferFile : IRCommand, INotifyPropertyChanged
	{
		#region Default Constructors

		/// <summary>
		/// Constructor for CTransferFile
		/// </summary>
		public CTransferFile()
		{
			// Both strings are non-null before SetDefaultValues assigns them again through the
			// validating setters.
			_TransferFile.Name = string.Empty;
			_TransferFile.Message = string.Empty;
			SetDefaultValues();
		}
		
		/// <summary>
		/// Copy constructor for CTransferFile
		/// </summary>
		/// <param name="transferfile"></param>
		public CTransferFile(CTransferFile transferfile)
			: this()
		{
			// SetValues runs after the default constructor, so every copied value raises
			// PropertyChanged. A null source throws NullReferenceException.
			SetValues(transferfile);
		}
		
		/// <summary>
		/// Creates a CTransferFile from a packet
		/// </summary>
		/// <param name="packet"></param>		
		public CTransferFile(C1Packet.SPacket packet)
			: this()
		{
			SetPacketData(packet);
		}

		/// <summary>
		/// Creates a CTransferFile from a byte array
		/// </summary>
		/// <param name="data"></param>		
		public CTransferFile(byte[] data)
			: this()
		{
			uint index = 0;
			// Parsing starts at the first byte of data. The result of SetPacketData is ignored, so
			// a packet of another payload type leaves the defaults in place.
			C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref index);
			SetPacketData(packet);
		}

		/// <summary>
		/// Default destructor
		/// </summary>
		~CTransferFile() 
		{ 
		}
		
		#endregion

		#region Public Properties

		public string Name
		{
			get
			{
				return _TransferFile.Name;
			}
			set
			{
				var checkedValue = value;
				// An invalid value (null or longer than 256 characters) is dropped without an
				// exception or notification, and the old value stays.
				if (IsValidName(checkedValue))
				{					
					_TransferFile.Name = checkedValue;
					OnPropertyChanged("Name");
				}
			}
		}

		public bool SuccessStatus
		{
			get
			{
				return _TransferFile.SuccessStatus;
			}
			set
			{
				var checkedValue = value;
				if (IsValidSuccessStatus(checkedValue))
				{					
					_TransferFile.SuccessStatus = checkedValue;
					OnPropertyChanged("SuccessStatus");
				}
			}
		}

		public bool ToDevice
		{
			get
			{
				return _TransferFile.ToDevice;
			}
			set
			{
				var checkedValue = value;
				if (IsValidToDevice(checkedValue))
				{					
					_TransferFile.ToDevice = checkedValue;
					OnPropertyChanged("ToDevice");
				}
			}
		}

		public byte FileType
		{
			get
			{
				return _TransferFile.FileType;
			}
			set
			{
				byte checkedValueByte = value;
				if(checkedValueByte > 255)
				{
					checkedValueByte = 255;
				}
				if(checkedValueByte < 0)
				{
					checkedValueByte = 0;
				}
				var checkedValue = checkedValueByte;
				if (IsValidFileType(checkedValue))
				{					
					_TransferFile.FileType = checkedValue;
					OnPropertyChanged("FileType");
				}
			}
		}

		public string Message
		{
			get
			{
				return _TransferFile.Message;
			}
			set
			{
				var checkedValue = value;
				if (IsValidMessage(checkedValue))
				{					
					_TransferFile.Message = checkedValue;
					OnPropertyChanged("Message");
				}
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Populates with default values
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.Name = "";
			this.SuccessStatus = false;
			// A new message defaults to describing a transfer to the device.
			this.ToDevice = true;
			this.FileType = 0x00;
			this.Message = "";
		}

		/// <summary>
		/// Sets values from another CTransferFile
		/// </summary>
		/// <param name="transferfile"></param>
		public void SetValues(CTransferFile transferfile)
		{
			this.Name = transferfile.Name;
			this.SuccessStatus = transferfile.SuccessStatus;
			this.ToDevice = transferfile.ToDevice;
			this.FileType = transferfile.FileType;
			this.Message = transferfile.Message;
		}

		public override bool Equals(object other)
		{
			return ((other is CTransferFile) &&
				(_TransferFile.Name == ((CTransferFile)other)._TransferFile.Name) &&
				(_TransferFile.SuccessStatus == ((CTransferFile)other)._TransferFile.SuccessStatus) &&
				(_TransferFile.ToDevice == ((CTransferFile)other)._TransferFile.ToDevice) &&
				(_TransferFile.FileType == ((CTransferFile)other)._TransferFile.FileType) &&
				(_TransferFile.Message == ((CTransferFile)other)._TransferFile.Message));
		}
		
		public override int GetHashCode()
		{
			return _TransferFile.FileType.GetHashCode();
		}
		
		public override string ToString()
		{
			// Falls back to the type name when Name is empty.
			string returnString = Name;
			if (returnString == string.Empty)
				returnString = base.ToString();
			return returnString;
		}
		
		/// <summary>
		/// Checks member values for validity
		/// </summary>
		/// <returns>"true" if all member values are valid, else "false"</returns>
		public virtual bool IsValid()
		{
			return IsValidName(_TransferFile.Name) && IsValidSuccessStatus(_TransferFile.SuccessStatus) && IsValidToDevice(_TransferFile.ToDevice) && IsValidFileType(_TransferFile.FileType) && IsValidMessage(_TransferFile.Message);
		}

		#endregion

		#region IRCommand

		public Constants.EPayloadType PayloadType
		{
			get
			{
				return Constants.EPayloadType.TransferFile;
			}
		}

		/// <summary>
		/// Gets the the object data as a packet
		/// </summary>
		/// <returns>C1Packet.SPacket</returns>	
		public virtual C1Packet.SPacket GetPacketData()
		{
			C1Packet.SPacket packet;
			// The packet is always typed as a Request, even when it carries SuccessStatus and
			// Message as results.
			C1Packet.InitPacket(out packet, (byte)Constants.EPayloadType.TransferFile, (byte)Constants.EPacketType.Request);
			C1Packet.SPayload payload0 = C1Packet.CreateStringPayload(_TransferFile.Name);
			C1Packet.SPayload payload5 = C1Packet.CreateStringPayload(_TransferFile.Message);
			uint index = 0;
			// Wire layout is the Name payload, one byte SuccessStatus, one byte ToDevice, one byte
			// FileType, then the Message payload. For example, payload lengths of 10 and 6 give 10
			// + 1 + 1 + 1 + 6 = 19 bytes. SetPacketData must read in this same order.
			uint length = payload0.Header.PayloadLength
			 + sizeof(bool)  //SuccessStatus
			 + sizeof(bool)  //ToDevice
			 + sizeof(byte)  //FileType
			 + payload5.Header.PayloadLength;
			// create packet
			packet.Payload.Payload = new byte[length];
			C1Packet.PayloadToByteArray(payload0).CopyTo(packet.Payload.Payload, index);
			index += payload0.Header.PayloadLength;
			// BitConverter.GetBytes(bool) yields one byte: 1 for true, 0 for false.
			BitConverter.GetBytes(_TransferFile.SuccessStatus).CopyTo(packet.Payload.Payload, index);
			index += sizeof(bool);
			BitConverter.GetBytes(_TransferFile.ToDevice).CopyTo(packet.Payload.Payload, index);
			index += sizeof(bool);
			packet.Payload.Payload[index] = _TransferFile.FileType;
			index += sizeof(byte);
			C1Packet.PayloadToByteArray(payload5).CopyTo(packet.Payload.Payload, index);
			index += payload5.Header.PayloadLength;
			
			// Called last, once the payload array is final.
			C1Packet.CalculatePacketLength(ref packet);
			return packet;
		}

		/// <summary>
		/// Sets the object members based on a received packet
		/// </summary>
		/// <param name="packet"></param>
		/// <returns> true if packet is accepted, else returns false</returns>	
		public virtual bool SetPacketData(C1Packet.SPacket packet)
		{
			bool returnValue = true;
			// Only TransferFile payloads are accepted. Any other type returns false and changes
			// nothing.
			if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.TransferFile)
			{
				try
				{
					uint index = 0;
					// index carries the read position from one field to the next, in the order
					// GetPacketData writes them.
					C1Packet.SPayload payload0 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					Name = Encoding.UTF8.GetString(payload0.Payload);
					// BitConverter.ToBoolean treats any nonzero byte as true.
					SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
					index+=sizeof(bool);
					ToDevice = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
					index+=sizeof(bool);
					FileType = packet.Payload.Payload[index++];
					C1Packet.SPayload payload5 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					Message = Encoding.UTF8.GetString(payload5.Payload);
				}
				catch
				{
					// Fields assigned before the exception keep their new values.
					returnValue = false;
				}
			}
			else
			{
				returnValue = false;
			}
			return returnValue;
		}

		/// <summary>
		/// Stores XML configurations in an XML element
		/// </summary>
		/// <param name="rootNode">Parent node to store XML configurations under</param>
		/// <param name="name">Name for this CTransferFile element</param>
		/// <param name="index">The index of this element in parent node</param>
		/// <returns>"true" if successful, otherwise "false"</returns>
		public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
		{
			bool success = true;
			// The element is named "TransferFile", or "<name>_TransferFile" when a name is given.
			string newName = name == "" ? "TransferFile" : name + "_TransferFile";
			try
			{
				XElement objectNode = new XElement(newName);
				// FromXml reads XmlArrayIndex back but discards it.
				objectNode.SetAttributeValue("XmlArrayIndex", index);
				objectNode.SetAttributeValue("Name", _TransferFile.Name);
				objectNode.SetAttributeValue("SuccessStatus", _TransferFile.SuccessStatus);
				objectNode.SetAttributeValue("ToDevice", _TransferFile.ToDevice);
				objectNode.SetAttributeValue("FileType", _TransferFile.FileType);
				objectNode.SetAttributeValue("Message", _TransferFile.Message);
				// Attributes and elements kept by FromXml are written back, so a round trip keeps
				// data this class does not know. They cannot collide with the known attribute
				// names, because FromXml keeps only names it did not recognise.
				foreach (var attr in _UnknownAttributes)
				{
					objectNode.SetAttributeValue(attr.Name, attr.Value);
				}
				foreach (var node in _UnknownNodes)
				{
					// LINQ to XML clones a node that already has a parent, so the stored node
					// stays where it is.
					objectNode.Add(node);
				}
				rootNode.Add(objectNode);
			}
			catch
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Sets the object members from configurations stored in an XML element
		/// </summary>
		/// <param name="rootNode">Parent node of configurations for CTransferFile</param>
		/// <param name="name">Name of XML element for this CTransferFile</param>
		/// <param name="isCopy">Not used</param>
		/// <param name="sendNotifications">If set to "false", will prevent sending PropertyChanged notifications while reading</param>
		/// <returns>"true" if successful, otherwise "false"</returns>
		public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
		{
			bool success = true;

			// clear out old unknown attribute and node lists
			_UnknownAttributes.Clear();
			_UnknownNodes.Clear();

			if (!sendNotifications)
			{
				// While reading, per-property notifications are suppressed. One PropertyChanged
				// named "TransferFile" is sent at the end instead.
				_SendNotification = false;
			}

			try
			{
			foreach (var attr in rootNode.Attributes())
			{
				switch (attr.Name.LocalName)
				{
					case "Name":
						Name = Convert.ToString(attr.Value);
						break;
					case "SuccessStatus":
						// Convert.ToBoolean accepts "True" or "False" in any case and throws
						// FormatException on other text. Attributes handled before the throw stay
						// applied.
						SuccessStatus = Convert.ToBoolean(attr.Value);
						break;
					case "ToDevice":
						ToDevice = Convert.ToBoolean(attr.Value);
						break;
					case "FileType":
						// Convert.ToByte throws OverflowException above 255.
						FileType = Convert.ToByte(attr.Value);
						break;
					case "Message":
						Message = Convert.ToString(attr.Value);
						break;
					case "XmlArrayIndex":
					// not persistent data
						Convert.ToUInt32(attr.Value);
						break;
					default:
					// store unknown XML attributes for later use
						_UnknownAttributes.Add(attr);
						break;
				}
			}
			}
			catch
			{
				success = false;
			}
			
			// This class defines no child elements, so every child element is kept as unknown.
			foreach (XElement node in rootNode.Elements())
			{
				string strippedXmlTag = node.Name.LocalName;
				switch (strippedXmlTag)
				{
					// store unknown XML elements for later use
					default:
						_UnknownNodes.Add(node);
						break;
				}
			}

			if (!sendNotifications)
			{
				_SendNotification = true;
				OnPropertyChanged("TransferFile");
			}

			return success;
		}

		#endregion


		#region Member Validation

		/// <summary>
		/// Empty names are allowed. Null and anything over 256 characters are rejected.
		/// </summary>
		protected bool IsValidName(string name)
		{
			bool returnValue = true;
			if ( (name == null) 
			 || (name.Length < 0) 
			 || (name.Length > 256) )
			{
				returnValue = false;
			}
			return returnValue;
		}
		
		protected bool IsValidSuccessStatus(bool successstatus)
		{
			bool returnValue = true;
			
			return returnValue;
		}
		
		protected bool IsValidToDevice(bool todevice)
		{
			bool returnValue = true;
			
			return returnValue;
		}
		
		protected bool IsValidFileType(byte filetype)
		{
			bool returnValue = true;
			if ( (filetype < 0) 
			 || (filetype > 255) )
			{
				returnValue = false;
			}
			else if((filetype % 1 != 0) && (filetype != 255))
			{
				returnValue = false;
			}
			return returnValue;
		}
		
		protected bool IsValidMessage(string message)
		{
			bool returnValue = true;
			if ( (message == null) 
			 || (message.Length < 0) 
			 || (message.Length > 256) )
			{
				returnValue = false;
			}
			return returnValue;
		}
		
		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Notifies client that a property value has changed.
		/// 
		/// Members of the class may be bound to controls on the client's form,
		/// which will allow the form to automatically update the contents of those
		/// controls when the value of a bound member variable changes. This method
		/// will be called automatically when the containing class's setter has been
		/// used to assign a new value. Never change the value of a member variable 
		/// from within a class method directly, since doing so will result in problems
		/// with connected controls on a form being updated.
		/// 
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string name)
		{
			// Raised only when there is a subscriber and FromXml is not suppressing notifications.
			if( (PropertyChanged != null) && (_SendNotification == true) )
			{
				// update bound controls
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		#endregion


		#region Private / Protected Member Variables

		/// <summary>
		/// Struct used for TransferFile member variable
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct STransferFile
		{
			public String Name;
			
			public bool SuccessStatus;
			
			public bool ToDevice;
			
			public byte FileType;
			
			public String Message;

		}
		private STransferFile _TransferFile;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Cleared only while FromXml runs with sendNotifications set to false.
		/// </summary>
		private bool _SendNotification = true;
	#endregion


		/// <summary>
		/// The file the command names, as the converters and the device handler pass it.
		/// </summary>
		public String BinaryFilename { get; set; } = String.Empty;

		/// <summary>
		/// Whether the file goes over FTP rather than in packets.
		/// </summary>
		public bool UseFTP { get; set; }
	}
}
