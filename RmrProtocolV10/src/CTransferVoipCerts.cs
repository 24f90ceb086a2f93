/*
 * Holds a certificate-transfer command: two certificate strings, five CA certificate slots, a
 * message and two flags. It converts that data to and from a binary packet and an XML element.
 * Scalar members are written through setters that validate and raise PropertyChanged, while CA
 * slots are written through the array returned by the SipCACerts getter. GetPacketData and
 * SetPacketData share one field order, and ToXml and FromXml share attribute names. XML attributes
 * and child elements that FromXml does not recognise are kept and written back by ToXml. FromXml
 * can pause notifications through _SendNotification and raise a single event afterwards.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using System.Collections.Generic;

//Generated from class file CTransferVoipCerts.cs
namespace RmrProtocol_V10
{
	public class CTransferVoipCerts : IRCommand, INotifyPropertyChanged
	{
		#region Default Constructors

		/// <summary>
		/// Constructor for CTransferVoipCerts
		/// </summary>
		public CTransferVoipCerts()
		{
			// Fields are seeded directly, then SetDefaultValues assigns them again through the
			// setters. Because SetDefaultValues is virtual, a derived override runs here, before
			// the derived constructor body.
			_TransferVoipCerts.SipPrivateCert = string.Empty;
			_TransferVoipCerts.SipPublicCert = string.Empty;
			_TransferVoipCerts.SipCACerts = new String[5];
			_TransferVoipCerts.SipCACerts[0] = string.Empty;
			_TransferVoipCerts.SipCACerts[1] = string.Empty;
			_TransferVoipCerts.SipCACerts[2] = string.Empty;
			_TransferVoipCerts.SipCACerts[3] = string.Empty;
			_TransferVoipCerts.SipCACerts[4] = string.Empty;
			_TransferVoipCerts.Message = string.Empty;
			SetDefaultValues();
		}
		
		/// <summary>
		/// Copy constructor for CTransferVoipCerts
		/// </summary>
		/// <param name="transfervoipcerts"></param>
		public CTransferVoipCerts(CTransferVoipCerts transfervoipcerts)
			: this()
		{
			// SetValues copies the five CA strings one by one into this object's own array, so the
			// copy never shares the source's array.
			SetValues(transfervoipcerts);
		}
		
		/// <summary>
		/// Creates a CTransferVoipCerts from a packet
		/// </summary>
		/// <param name="packet"></param>		
		public CTransferVoipCerts(C1Packet.SPacket packet)
			: this()
		{
			// The bool result of SetPacketData is ignored, so a packet of another payload type
			// leaves the default values in place.
			SetPacketData(packet);
		}

		/// <summary>
		/// Creates a CTransferVoipCerts from a byte array
		/// </summary>
		/// <param name="data"></param>		
		public CTransferVoipCerts(byte[] data)
			: this()
		{
			uint index = 0;
			// Parsing starts at offset 0 of the buffer. Any failure inside SetPacketData again
			// just leaves the defaults.
			C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref index);
			SetPacketData(packet);
		}

		/// <summary>
		/// Default destructor
		/// </summary>
		~CTransferVoipCerts() 
		{ 
		}
		
		#endregion

		#region Public Properties

		public string SipPrivateCert
		{
			get
			{
				return _TransferVoipCerts.SipPrivateCert;
			}
			set
			{
				var checkedValue = value;
				// A string that is null or longer than 256 characters is silently dropped: the old
				// value stays and no event is raised.
				if (IsValidSipPrivateCert(checkedValue))
				{					
					_TransferVoipCerts.SipPrivateCert = checkedValue;
					OnPropertyChanged("SipPrivateCert");
				}
			}
		}

		public string SipPublicCert
		{
			get
			{
				return _TransferVoipCerts.SipPublicCert;
			}
			set
			{
				var checkedValue = value;
				if (IsValidSipPublicCert(checkedValue))
				{					
					_TransferVoipCerts.SipPublicCert = checkedValue;
					OnPropertyChanged("SipPublicCert");
				}
			}
		}

		public string[] SipCACerts
		{
			get
			{
				// This returns the backing array itself, so writing SipCACerts[i] stores straight
				// into it, skipping validation and notification.
				return _TransferVoipCerts.SipCACerts;
			}
			set
			{
				// Every element is checked before anything is stored, so an invalid element
				// throws, for example with parameter name "value[2]", and leaves the old array
				// untouched.
				for(int i = 0; i < value.Length; i++)
				{
					var checkedValueItem = value[i];
					if (!IsValidSipCACerts(checkedValueItem))
					{
						throw new System.ArgumentOutOfRangeException(string.Format("value[{0}]", i), "value is out of range");
					}
				}
				// Always five slots. A three-element value fills slots 0 to 2 and leaves slots 3
				// and 4 null, which makes IsValid return false. A value longer than five makes
				// Array.Copy throw. This setter raises no PropertyChanged.
				_TransferVoipCerts.SipCACerts = new String[5];
				Array.Copy(value, _TransferVoipCerts.SipCACerts, value.Length);
			}
		}
		public String GetSipCACerts(int index)
		{
			// Only indices 0 to 4 are accepted; anything else throws rather than returning a
			// default.
			if(index < 0 || index >= 5)
			{
				throw new System.ArgumentOutOfRangeException("index", "index is out of range");
			}
			return _TransferVoipCerts.SipCACerts[index];
		}
		/// <summary>
		/// Unlike GetSipCACerts, an out-of-range index or invalid string returns false instead of
		/// throwing, and a stored value raises no notification.
		/// </summary>
		public bool SetSipCACerts(int index, String sipcacerts)
		{
			var success = false;
			if((index >= 0) && (index < 5))
			{
				if(IsValidSipCACerts(sipcacerts))
				{
					_TransferVoipCerts.SipCACerts[index] = sipcacerts;
					success = true;
				}
			}
			return success;
		}

		public string Message
		{
			get
			{
				return _TransferVoipCerts.Message;
			}
			set
			{
				var checkedValue = value;
				if (IsValidMessage(checkedValue))
				{					
					_TransferVoipCerts.Message = checkedValue;
					OnPropertyChanged("Message");
				}
			}
		}

		public bool Query
		{
			get
			{
				return _TransferVoipCerts.Query;
			}
			set
			{
				var checkedValue = value;
				// IsValidQuery accepts both values, so this setter always stores and notifies.
				if (IsValidQuery(checkedValue))
				{					
					_TransferVoipCerts.Query = checkedValue;
					OnPropertyChanged("Query");
				}
			}
		}

		public bool SuccessStatus
		{
			get
			{
				return _TransferVoipCerts.SuccessStatus;
			}
			set
			{
				var checkedValue = value;
				if (IsValidSuccessStatus(checkedValue))
				{					
					_TransferVoipCerts.SuccessStatus = checkedValue;
					OnPropertyChanged("SuccessStatus");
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
			this.SipPrivateCert = "";
			this.SipPublicCert = "";
			// A fresh array replaces whatever the SipCACerts setter or a constructor stored. The
			// writes below go through the getter into this new array.
			_TransferVoipCerts.SipCACerts = new string[5];
			this.SipCACerts[0] = "";
			this.SipCACerts[1] = "";
			this.SipCACerts[2] = "";
			this.SipCACerts[3] = "";
			this.SipCACerts[4] = "";
			this.Message = "";
			this.Query = false;
			this.SuccessStatus = false;
		}

		/// <summary>
		/// Sets values from another CTransferVoipCerts
		/// </summary>
		/// <param name="transfervoipcerts"></param>
		public void SetValues(CTransferVoipCerts transfervoipcerts)
		{
			this.SipPrivateCert = transfervoipcerts.SipPrivateCert;
			this.SipPublicCert = transfervoipcerts.SipPublicCert;
			// These index writes bypass IsValidSipCACerts, so the source's slot values are copied
			// as they are, including null.
			this.SipCACerts[0] = transfervoipcerts.SipCACerts[0];
			this.SipCACerts[1] = transfervoipcerts.SipCACerts[1];
			this.SipCACerts[2] = transfervoipcerts.SipCACerts[2];
			this.SipCACerts[3] = transfervoipcerts.SipCACerts[3];
			this.SipCACerts[4] = transfervoipcerts.SipCACerts[4];
			this.Message = transfervoipcerts.Message;
			this.Query = transfervoipcerts.Query;
			this.SuccessStatus = transfervoipcerts.SuccessStatus;
		}

		public override bool Equals(object other)
		{
			// All ten values must match. The strings are compared by value with ==, element by
			// element for the CA slots, not by array reference.
			return ((other is CTransferVoipCerts) &&
				(_TransferVoipCerts.SipPrivateCert == ((CTransferVoipCerts)other)._TransferVoipCerts.SipPrivateCert) &&
				(_TransferVoipCerts.SipPublicCert == ((CTransferVoipCerts)other)._TransferVoipCerts.SipPublicCert) &&
				(_TransferVoipCerts.SipCACerts[0] == ((CTransferVoipCerts)other)._TransferVoipCerts.SipCACerts[0]) &&
				(_TransferVoipCerts.SipCACerts[1] == ((CTransferVoipCerts)other)._TransferVoipCerts.SipCACerts[1]) &&
				(_TransferVoipCerts.SipCACerts[2] == ((CTransferVoipCerts)other)._TransferVoipCerts.SipCACerts[2]) &&
				(_TransferVoipCerts.SipCACerts[3] == ((CTransferVoipCerts)other)._TransferVoipCerts.SipCACerts[3]) &&
				(_TransferVoipCerts.SipCACerts[4] == ((CTransferVoipCerts)other)._TransferVoipCerts.SipCACerts[4]) &&
				(_TransferVoipCerts.Message == ((CTransferVoipCerts)other)._TransferVoipCerts.Message) &&
				(_TransferVoipCerts.Query == ((CTransferVoipCerts)other)._TransferVoipCerts.Query) &&
				(_TransferVoipCerts.SuccessStatus == ((CTransferVoipCerts)other)._TransferVoipCerts.SuccessStatus));
		}
		
		public override int GetHashCode()
		{
			// Only Query feeds the hash, so objects that are equal always share a hash code, but
			// many unequal ones collide.
			return _TransferVoipCerts.Query.GetHashCode();
		}
		
		/// <summary>
		/// Checks member values for validity
		/// </summary>
		/// <returns>"true" if all member values are valid, else "false"</returns>
		public virtual bool IsValid()
		{
			// Short-circuits at the first failing check. It inspects stored values, so it catches
			// slots that were written directly through the array, such as null or over-long
			// entries.
			return IsValidSipPrivateCert(_TransferVoipCerts.SipPrivateCert) && IsValidSipPublicCert(_TransferVoipCerts.SipPublicCert) && IsValidSipCACerts(_TransferVoipCerts.SipCACerts[0]) && IsValidSipCACerts(_TransferVoipCerts.SipCACerts[1]) && IsValidSipCACerts(_TransferVoipCerts.SipCACerts[2]) && IsValidSipCACerts(_TransferVoipCerts.SipCACerts[3]) && IsValidSipCACerts(_TransferVoipCerts.SipCACerts[4]) && IsValidMessage(_TransferVoipCerts.Message) && IsValidQuery(_TransferVoipCerts.Query) && IsValidSuccessStatus(_TransferVoipCerts.SuccessStatus);
		}

		#endregion

		#region IRCommand

		public Constants.EPayloadType PayloadType
		{
			get
			{
				return Constants.EPayloadType.TransferVoipCerts;
			}
		}

		/// <summary>
		/// Gets the the object data as a packet
		/// </summary>
		/// <returns>C1Packet.SPacket</returns>	
		public virtual C1Packet.SPacket GetPacketData()
		{
			C1Packet.SPacket packet;
			C1Packet.InitPacket(out packet, (byte)Constants.EPayloadType.TransferVoipCerts, (byte)Constants.EPacketType.Request);
			// Each string becomes its own payload. PayloadLength is used as that payload's
			// serialised size when sizing the buffer and advancing the offset.
			C1Packet.SPayload payload0 = C1Packet.CreateStringPayload(_TransferVoipCerts.SipPrivateCert);
			C1Packet.SPayload payload1 = C1Packet.CreateStringPayload(_TransferVoipCerts.SipPublicCert);
			C1Packet.SPayload payload2 = C1Packet.CreateStringPayload(_TransferVoipCerts.SipCACerts[0]);
			C1Packet.SPayload payload3 = C1Packet.CreateStringPayload(_TransferVoipCerts.SipCACerts[1]);
			C1Packet.SPayload payload4 = C1Packet.CreateStringPayload(_TransferVoipCerts.SipCACerts[2]);
			C1Packet.SPayload payload5 = C1Packet.CreateStringPayload(_TransferVoipCerts.SipCACerts[3]);
			C1Packet.SPayload payload6 = C1Packet.CreateStringPayload(_TransferVoipCerts.SipCACerts[4]);
			C1Packet.SPayload payload7 = C1Packet.CreateStringPayload(_TransferVoipCerts.Message);
			uint index = 0;
			// Eight string payloads plus one byte for each bool, since sizeof(bool) is 1.
			uint length = payload0.Header.PayloadLength
			 + payload1.Header.PayloadLength
			 + payload2.Header.PayloadLength
			 + payload3.Header.PayloadLength
			 + payload4.Header.PayloadLength
			 + payload5.Header.PayloadLength
			 + payload6.Header.PayloadLength
			 + payload7.Header.PayloadLength
			 + sizeof(bool)  //Query
			 + sizeof(bool)  //SuccessStatus
			;
			// create packet
			packet.Payload.Payload = new byte[length];
			// The write order must match the read order in SetPacketData. For example, if the
			// first two payloads are 10 and 12 bytes, payload2 is written at offset 22.
			C1Packet.PayloadToByteArray(payload0).CopyTo(packet.Payload.Payload, index);
			index += payload0.Header.PayloadLength;
			C1Packet.PayloadToByteArray(payload1).CopyTo(packet.Payload.Payload, index);
			index += payload1.Header.PayloadLength;
			C1Packet.PayloadToByteArray(payload2).CopyTo(packet.Payload.Payload, index);
			index += payload2.Header.PayloadLength;
			C1Packet.PayloadToByteArray(payload3).CopyTo(packet.Payload.Payload, index);
			index += payload3.Header.PayloadLength;
			C1Packet.PayloadToByteArray(payload4).CopyTo(packet.Payload.Payload, index);
			index += payload4.Header.PayloadLength;
			C1Packet.PayloadToByteArray(payload5).CopyTo(packet.Payload.Payload, index);
			index += payload5.Header.PayloadLength;
			C1Packet.PayloadToByteArray(payload6).CopyTo(packet.Payload.Payload, index);
			index += payload6.Header.PayloadLength;
			C1Packet.PayloadToByteArray(payload7).CopyTo(packet.Payload.Payload, index);
			index += payload7.Header.PayloadLength;
			// BitConverter.GetBytes(bool) produces a single byte, 1 or 0, placed after the last
			// string payload.
			BitConverter.GetBytes(_TransferVoipCerts.Query).CopyTo(packet.Payload.Payload, index);
			index += sizeof(bool);
			BitConverter.GetBytes(_TransferVoipCerts.SuccessStatus).CopyTo(packet.Payload.Payload, index);
			index += sizeof(bool);
			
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
			// A packet of another payload type is rejected and no member is touched.
			if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.TransferVoipCerts)
			{
				try
				{
					uint index = 0;
					// ByteArrayToPayload advances index by ref, so each call resumes right after
					// the previous payload.
					C1Packet.SPayload payload0 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					SipPrivateCert = Encoding.UTF8.GetString(payload0.Payload);
					C1Packet.SPayload payload1 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					SipPublicCert = Encoding.UTF8.GetString(payload1.Payload);
					C1Packet.SPayload payload2 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					// CA slots are written through the getter's array, skipping validation. Other
					// strings pass through setters that drop anything over 256 characters.
					SipCACerts[0] = Encoding.UTF8.GetString(payload2.Payload);
					C1Packet.SPayload payload3 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					SipCACerts[1] = Encoding.UTF8.GetString(payload3.Payload);
					C1Packet.SPayload payload4 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					SipCACerts[2] = Encoding.UTF8.GetString(payload4.Payload);
					C1Packet.SPayload payload5 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					SipCACerts[3] = Encoding.UTF8.GetString(payload5.Payload);
					C1Packet.SPayload payload6 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					SipCACerts[4] = Encoding.UTF8.GetString(payload6.Payload);
					C1Packet.SPayload payload7 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
					Message = Encoding.UTF8.GetString(payload7.Payload);
					// BitConverter.ToBoolean treats any nonzero byte as true. A buffer that ends
					// too early throws here and is caught below.
					Query = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
					index+=sizeof(bool);
					SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
					index+=sizeof(bool);
				}
				catch
				{
					// Members assigned before the failing read keep their new values; nothing is
					// rolled back.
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
		/// <param name="name">Name for this CTransferVoipCerts element</param>
		/// <param name="index">The index of this element in parent node</param>
		/// <returns>"true" if successful, otherwise "false"</returns>
		public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
		{
			bool success = true;
			// For example, name "Main" gives element "Main_TransferVoipCerts", and an empty name
			// gives "TransferVoipCerts".
			string newName = name == "" ? "TransferVoipCerts" : name + "_TransferVoipCerts";
			try
			{
				XElement objectNode = new XElement(newName);
				objectNode.SetAttributeValue("XmlArrayIndex", index);
				objectNode.SetAttributeValue("SipPrivateCert", _TransferVoipCerts.SipPrivateCert);
				objectNode.SetAttributeValue("SipPublicCert", _TransferVoipCerts.SipPublicCert);
				objectNode.SetAttributeValue("SipCACerts_0", _TransferVoipCerts.SipCACerts[0]);
				objectNode.SetAttributeValue("SipCACerts_1", _TransferVoipCerts.SipCACerts[1]);
				objectNode.SetAttributeValue("SipCACerts_2", _TransferVoipCerts.SipCACerts[2]);
				objectNode.SetAttributeValue("SipCACerts_3", _TransferVoipCerts.SipCACerts[3]);
				objectNode.SetAttributeValue("SipCACerts_4", _TransferVoipCerts.SipCACerts[4]);
				objectNode.SetAttributeValue("Message", _TransferVoipCerts.Message);
				// SetAttributeValue writes the bools as "true" or "false", which Convert.ToBoolean
				// in FromXml reads back.
				objectNode.SetAttributeValue("Query", _TransferVoipCerts.Query);
				objectNode.SetAttributeValue("SuccessStatus", _TransferVoipCerts.SuccessStatus);
				foreach (var attr in _UnknownAttributes)
				{
					// Attributes captured by FromXml are written back after the known ones, so
					// they survive a round trip.
					objectNode.SetAttributeValue(attr.Name, attr.Value);
				}
				foreach (var node in _UnknownNodes)
				{
					// XElement.Add clones an element that already has a parent, so nodes held in
					// _UnknownNodes stay where they are.
					objectNode.Add(node);
				}
				// Added last, so any earlier exception leaves rootNode unchanged.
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
		/// <param name="rootNode">Parent node of configurations for CTransferVoipCerts</param>
		/// <param name="name">Name of XML element for this CTransferVoipCerts</param>
		/// <param name="isCopy">Not used</param>
		/// <param name="sendNotifications">If set to "false", will prevent sending PropertyChanged notifications while reading</param>
		/// <returns>"true" if successful, otherwise "false"</returns>
		public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
		{
			bool success = true;

			// clear out old unknown attribute and node lists
			_UnknownAttributes.Clear();
			// Clearing first means the unknown lists reflect only this element and do not build up
			// across repeated reads.
			_UnknownNodes.Clear();

			if (!sendNotifications)
			{
				_SendNotification = false;
			}

			// There is no catch here. A malformed value, such as Query="yes", throws out of
			// FromXml once the finally block has restored notifications, and members read so far
			// keep their new values.
			try
			{
			foreach (var attr in rootNode.Attributes())
			{
				switch (attr.Name.LocalName)
				{
					case "SipPrivateCert":
						SipPrivateCert = Convert.ToString(attr.Value);
						break;
					case "SipPublicCert":
						SipPublicCert = Convert.ToString(attr.Value);
						break;
					case "SipCACerts_0":
						// Written straight into the slot without validation or notification,
						// unlike the scalar members.
						SipCACerts[0] = Convert.ToString(attr.Value);
						break;
					case "SipCACerts_1":
						SipCACerts[1] = Convert.ToString(attr.Value);
						break;
					case "SipCACerts_2":
						SipCACerts[2] = Convert.ToString(attr.Value);
						break;
					case "SipCACerts_3":
						SipCACerts[3] = Convert.ToString(attr.Value);
						break;
					case "SipCACerts_4":
						SipCACerts[4] = Convert.ToString(attr.Value);
						break;
					case "Message":
						Message = Convert.ToString(attr.Value);
						break;
					case "Query":
						Query = Convert.ToBoolean(attr.Value);
						break;
					case "SuccessStatus":
						SuccessStatus = Convert.ToBoolean(attr.Value);
						break;
					// The index is parsed and discarded; a non-numeric value still throws.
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
			finally
			{
				if (!sendNotifications)
				{
					_SendNotification = true;
				}
			}
			
			// Every child element is kept as unknown, for ToXml to write back.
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
				// When notifications were paused, a single event named after the whole command
				// replaces the per-property ones.
				OnPropertyChanged("TransferVoipCerts");
			}

			return success;
		}

		#endregion


		#region Member Validation

		protected bool IsValidSipPrivateCert(string sipprivatecert)
		{
			bool returnValue = true;
			// Accepts null-free strings of 0 to 256 UTF-16 characters, so a 257-character string
			// returns false.
			if ( (sipprivatecert == null) 
			 || (sipprivatecert.Length < 0) 
			 || (sipprivatecert.Length > 256) )
			{
				returnValue = false;
			}
			return returnValue;
		}
		
		protected bool IsValidSipPublicCert(string sippubliccert)
		{
			bool returnValue = true;
			if ( (sippubliccert == null) 
			 || (sippubliccert.Length < 0) 
			 || (sippubliccert.Length > 256) )
			{
				returnValue = false;
			}
			return returnValue;
		}
		
		/// <summary>
		/// The same rule is applied to each of the five CA slots by IsValid, the SipCACerts setter
		/// and SetSipCACerts.
		/// </summary>
		protected bool IsValidSipCACerts(string sipcacerts)
		{
			bool returnValue = true;
			if ( (sipcacerts == null) 
			 || (sipcacerts.Length < 0) 
			 || (sipcacerts.Length > 256) )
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
		
		protected bool IsValidQuery(bool query)
		{
			bool returnValue = true;
			
			return returnValue;
		}
		
		protected bool IsValidSuccessStatus(bool successstatus)
		{
			bool returnValue = true;
			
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
			// An event fires only when a handler is attached and FromXml has not paused
			// notifications.
			if( (PropertyChanged != null) && (_SendNotification == true) )
			{
				// update bound controls
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		#endregion


		#region Private / Protected Member Variables

		/// <summary>
		/// Struct used for TransferVoipCerts member variable
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct STransferVoipCerts
		{
			public String SipPrivateCert;
			
			public String SipPublicCert;
			
			/// <summary>
			/// This array always has five slots once constructed. Code indexes 0 to 4 without
			/// checking its length.
			/// </summary>
			public String[] SipCACerts;
			
			public String Message;
			
			public bool Query;
			
			public bool SuccessStatus;

		}
		/// <summary>
		/// A struct held in a field, so assignments like _TransferVoipCerts.Message = x change the
		/// stored value directly.
		/// </summary>
		private STransferVoipCerts _TransferVoipCerts;
		/// <summary>
		/// Unrecognised child elements collected by FromXml and re-emitted by ToXml.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// True by default; FromXml sets it to false while reading when sendNotifications is false.
		/// </summary>
		private bool _SendNotification = true;
	#endregion

	}
}
