/*
 * Represents a gate presence command with four parts: a success flag, an enable byte clamped to
 * 0–2, a message of at most 256 characters and an array of CGatePresence entries. It converts the
 * command to and from C1Packet binary packets and XML elements. Property setters check values and
 * raise PropertyChanged, while FromXml can silence those events during a bulk load and then raise
 * one combined notification. Both serializers write the entry count ahead of the entries, so the
 * readers can size the array before filling it. XML attributes and child elements that are not
 * recognized are kept and written back out by ToXml.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
   public class CGatePresenceCmd: IRCommand, INotifyPropertyChanged
   {
	  ///////////////////// Data Members ////////////////////
	  //hidden 
	  [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
      private struct SGatePresenceCmd
	  {
		//Successful conversion
        public bool SuccessStatus;
		//Activation Status byte
        public byte Enable;
		//Description of Status byte
        public string Message;
	  };
      /// <summary>
      /// Holds the scalar fields; the properties, Equals, IsValid and both serializers all read or
      /// write through this struct.
      /// </summary>
      private SGatePresenceCmd _GatePresenceCmd;
      /// <summary>
      /// Assigning through the GatePresence property keeps _GatePresenceCount equal to this array's
      /// length. FromXml and SetPacketData instead set the count first and then size the array from
      /// it.
      /// </summary>
      private CGatePresence[] _GatePresence;
      private UInt32 _GatePresenceCount;
      /// <summary>
      /// Attributes and child elements that FromXml did not recognize. They are cleared at the
      /// start of every FromXml call and re-emitted by ToXml, so unknown XML content survives a
      /// load and save.
      /// </summary>
      protected List<XElement> _UnknownNodes = new List<XElement>();
      protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
      /// <summary>
      /// When false, OnPropertyChanged raises nothing. FromXml clears it during a load if asked not
      /// to notify, and sets it back before returning or rethrowing.
      /// </summary>
      private bool _SendNotification = true;

      ///////////////////// Construction / Destruction ////////////////////
      public CGatePresenceCmd()
         : base()
      {
         // Message is set before SetDefaultValues runs so the struct never holds a null string.
         // The empty array keeps Equals and the serializers usable before any data is loaded.
         _GatePresenceCmd.Message = String.Empty;
         _GatePresenceCount = 0;
         _GatePresence = new CGatePresence[_GatePresenceCount];
         SetDefaultValues();
      }
      public CGatePresenceCmd(CGatePresenceCmd gatepresencecmd)
         : this()
      {
         // Deep copy: SetValues builds new CGatePresence objects rather than sharing the source's
         // array.
         SetValues(gatepresencecmd);
      }
      public CGatePresenceCmd(C1Packet.SPacket packet)
         : this()
      {
         // The bool result is discarded. On a wrong payload type or a parse failure, the object
         // keeps its defaults plus any fields read before the failure.
         SetPacketData(packet);
      }
      public CGatePresenceCmd(byte[] data)
         : this()
      {
         UInt32 length = 0;
         // The length filled in by ByteArrayToPacket is not used; only the decoded packet is
         // passed on.
         C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref length);
         SetPacketData(packet);
      }
      ~CGatePresenceCmd()
      {
      }

      ///////////////////// Public methods ////////////////////
      public bool SuccessStatus
      {
		get
		{
			return _GatePresenceCmd.SuccessStatus;
		}
		set
		{
            bool bValue;
            bValue = value;
			if (IsValidSuccessStatus(bValue))
			{
                _GatePresenceCmd.SuccessStatus = bValue;
                OnPropertyChanged("SuccessStatus");
			}
		}
      }
      public byte Enable
      {
		get
		{
			return _GatePresenceCmd.Enable;
		}
		set
		{
            byte byValue;
            byValue = value;
			// Values above 2 are clamped rather than rejected, so setting 5 stores 2 and raises
			// the Enable notification.
			if ((byValue > 2))
			{
			byValue = 2;
			}
			if ((byValue < 0))
			{
			byValue = 0;
			}
			if (IsValidEnable(byValue))
			{
                _GatePresenceCmd.Enable = byValue;
                OnPropertyChanged("Enable");
			}
		}
      }
      public String Message
      {
		get
		{
			return _GatePresenceCmd.Message;
		}
		set
		{
            String strValue;
            strValue = value;
			// Null or strings over 256 characters are ignored silently: the old message stays and
			// no notification is raised.
			if (IsValidMessage(strValue))
			{
                _GatePresenceCmd.Message = strValue;
                OnPropertyChanged("Message");
			}
		}
      }
      public CGatePresence[] GatePresence
      {
          get
          {
              return _GatePresence;
          }
          set
          {
                // The caller's array reference is stored as is, so later changes to its elements
                // show here. A null value throws when its Length is read.
                _GatePresence = value;
                _GatePresenceCount = (UInt32)value.Length;
          }
      }

      public virtual void SetDefaultValues()
      {
		// Goes through the setters, so a reset raises PropertyChanged events when notifications
		// are enabled.
		SuccessStatus = false;
		Enable = 0;
		Message = "";
		_GatePresenceCount = 0;
		// With the count at zero the loop allocates nothing; for a larger count it would number
		// each new entry's ID by its index.
		GatePresence = new CGatePresence[_GatePresenceCount];
         for (int i = 0; i < _GatePresence.Length; i++)
         {
            GatePresence[i] = new CGatePresence();
			GatePresence[i].ID = (UInt32)i;
         }
      }
      public void SetValues(CGatePresenceCmd gatepresencecmd)
      {
		SuccessStatus = gatepresencecmd.SuccessStatus;
		Enable = gatepresencecmd.Enable;
		Message = gatepresencecmd.Message;
         // Assigning through the property also copies the source's length into _GatePresenceCount.
         GatePresence = new CGatePresence[gatepresencecmd.GatePresence.Length];
         for (int i = 0; i < GatePresence.Length; i++)
         {
            GatePresence[i] = new CGatePresence(gatepresencecmd.GatePresence[i]);
         }
      }

      public override bool Equals(object other)
      {
         // Equality needs the same success flag, enable byte and message, plus every entry
         // matching in order through CGatePresence.Equals. Unknown XML content is not compared.
         return (
               ((other is CGatePresenceCmd) &&
               (_GatePresenceCmd.SuccessStatus == ((CGatePresenceCmd)other)._GatePresenceCmd.SuccessStatus) &&
               (_GatePresenceCmd.Enable == ((CGatePresenceCmd)other)._GatePresenceCmd.Enable) &&
               (_GatePresenceCmd.Message == ((CGatePresenceCmd)other)._GatePresenceCmd.Message) &&
               GatePresenceEquals(((CGatePresenceCmd)other)._GatePresence))&&               true);
      }
      public override int GetHashCode()
      {
         // Only Enable feeds the hash, which stays consistent with Equals because equal commands
         // share the same Enable.
         return _GatePresenceCmd.Enable.GetHashCode();
      }

      public virtual bool IsValid()
      {
         // Only the three scalar fields are checked; the gate presence entries are not validated
         // here.
         return IsValidSuccessStatus(_GatePresenceCmd.SuccessStatus) && 
          IsValidEnable(_GatePresenceCmd.Enable) && 
          IsValidMessage(_GatePresenceCmd.Message);
      }

      public Constants.EPayloadType PayloadType
      {
         get
         {
            return Constants.EPayloadType.GatePresence;
         }
      }
      public virtual C1Packet.SPacket GetPacketData()
      {
         C1Packet.SPacket packet;
         C1Packet.InitPacket(out packet, (byte)Constants.EPayloadType.GatePresence, 9);

		// The message travels as its own sub-payload carrying its length, so SetPacketData can
		// read it back with ByteArrayToPayload.
		C1Packet.SPayload message = C1Packet.CreateStringPayload(_GatePresenceCmd.Message, 0);
         
		UInt32 gatepresencePayloadLength = 0;
            // Each entry serializes itself first, so the total body size is known before the byte
            // buffer is allocated.
            C1Packet.SPayload[] gatepresencePayload = new C1Packet.SPayload[_GatePresence.Length];
            for (int i = 0; i < _GatePresence.Length; i++)
            {
               _GatePresence[i].GetPayloadData(out gatepresencePayload[i]);
               gatepresencePayloadLength += gatepresencePayload[i].Header.PayloadLength;
            }
         
         UInt32 uiIndex, packetDataLength;
		 			// Body layout: 1 byte SuccessStatus, 1 byte Enable, the message sub-payload, a
		 			// 4-byte entry count, then each entry's sub-payload. A message payload of 10
		 			// and two entries of 6 give 2 + 10 + 4 + 12 = 28 bytes.
		 			packetDataLength  = 2 +
			message.Header.PayloadLength + 
			4 +
			gatepresencePayloadLength;
         packet.Payload.Payload = new byte[packetDataLength];
         uiIndex = 0;
		
		//SuccessStatus
		BitConverter.GetBytes(_GatePresenceCmd.SuccessStatus).CopyTo(packet.Payload.Payload, uiIndex);
        // BitConverter writes a bool as one byte, hence the single-byte advance.
        uiIndex++;
		//Enable
		packet.Payload.Payload[uiIndex++] = (byte)(_GatePresenceCmd.Enable);
		//Message
		C1Packet.PayloadToByteArray(message).CopyTo(packet.Payload.Payload, uiIndex);
		uiIndex += message.Header.PayloadLength;
		//_GatePresenceCount
		BitConverter.GetBytes(_GatePresenceCount).CopyTo(packet.Payload.Payload, uiIndex);
        uiIndex += 4;
		//GatePresence
		for (int i = 0; i < gatepresencePayload.Length; i++ )
		{
           C1Packet.PayloadToByteArray(gatepresencePayload[i]).CopyTo(packet.Payload.Payload, uiIndex);
		    uiIndex += gatepresencePayload[i].Header.PayloadLength;
		}
         // The packet length is computed only after the body is complete.
         C1Packet.CalculatePacketLength(ref packet);
         return packet;
      }
      public virtual bool SetPacketData(C1Packet.SPacket packet)
      {
         bool bResult = true;
         // Packets of any other payload type are rejected without touching the current values.
         if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.GatePresence)
         {
            try
            {
               UInt32 uiIndex = 0;C1Packet.SPayload tmpPayload;
			// The reads mirror GetPacketData's layout in the same order. Any nonzero first byte
			// decodes as true, and values pass through the setters, so Enable is clamped and an
			// invalid message is ignored.
			SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)uiIndex);
            uiIndex ++;
			//Enable
			Enable = packet.Payload.Payload[uiIndex++];
			//Message
			tmpPayload =  C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref uiIndex);
			// Message text is decoded as UTF-8 from the sub-payload's bytes.
			Message = Encoding.UTF8.GetString(tmpPayload.Payload);
			//_GatePresenceCount
			UInt32 gatePresenceCount = BitConverter.ToUInt32(packet.Payload.Payload, (int)uiIndex);
			uiIndex += 4;
			// A count larger than the bytes left returns false before the array is allocated. For
			// example, 40 bytes left and a count of 1000 is rejected. Fields already read keep
			// their new values.
			if (gatePresenceCount > (UInt32)packet.Payload.Payload.Length - uiIndex)
			{
				return false;
			}
			_GatePresenceCount = gatePresenceCount;
			//GatePresence
			_GatePresence = new CGatePresence[_GatePresenceCount];
			// Each entry is read as a sub-payload from the running index. The first entry that
			// fails stops the loop and yields false, leaving later slots null.
			for (int i = 0; i < _GatePresenceCount; i++ )
			{
				tmpPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref uiIndex);
				GatePresence[i] = new CGatePresence();
				if (!GatePresence[i].SetPayloadData(tmpPayload, false, true))
                    { 
                    bResult = false;
					break;
				}
			}
            }
            catch
            {
               // Any exception, such as reading past the end of a short buffer, becomes a false
               // result instead of propagating.
               bResult = false;
            }
         }
         else
            bResult = false;

         return bResult;
      }
      public virtual bool ToXml(ref XElement rootNode, string name = "", UInt32 index = 0)
      {
         bool bResult = true;
		string sName;
         try
         {
            // A non-empty name becomes a prefix, so name "X" gives an element called
            // X_GatePresenceCmd.
            sName = name == "" ? "GatePresenceCmd" : name + "_" + "GatePresenceCmd";
            XElement root = new XElement(sName);
			root.SetAttributeValue("XmlArrayIndex", index);
            root.SetAttributeValue("SuccessStatus", _GatePresenceCmd.SuccessStatus);
            root.SetAttributeValue("Enable", _GatePresenceCmd.Enable);
            root.SetAttributeValue("Message", _GatePresenceCmd.Message);
            // Unknown attributes are written after the known ones; one sharing a known attribute's
            // name would overwrite it.
            foreach(XAttribute attr in _UnknownAttributes)
            {
               root.SetAttributeValue(attr.Name, attr.Value);
            }
            // Written so FromXml can size the array before reading the child entries.
            root.SetAttributeValue("_GatePresenceCount", _GatePresenceCount);
			XElement gatepresenceGatePresenceArray = new XElement("GatePresence");
               // Entries are nested under a GatePresence container, each passed its index. The
               // first failing entry returns false before anything is added to rootNode.
               for (UInt32 i = 0; i < _GatePresenceCount; i++)
               {
                  bResult = GatePresence[i].ToXml(ref gatepresenceGatePresenceArray, "GatePresence", i);
                  if (!bResult)
                  {
                     return bResult;
                  }
               }
			root.Add(gatepresenceGatePresenceArray);
			foreach (XElement unknownChild in _UnknownNodes)
			{
				root.Add(unknownChild);
			}
            rootNode.Add(root);
         }
         catch
         {
            bResult = false;
         }
         return bResult;
      }
      public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
      {
         bool bResult = true;
		UInt32 arrayIndex = 0;
        _UnknownAttributes.Clear();
	 	_UnknownNodes.Clear();
         if (!sendNotifications)
         {
             _SendNotification = false;
         }
         try
         {
         string s;
         // Attributes are handled before child elements, so _GatePresenceCount is known when the
         // entry array is sized below. Conversion errors throw and reach the catch block.
         foreach (XAttribute node in rootNode.Attributes())
		{
		   s = node.Name.LocalName;
			switch (s)
			{
				case "SuccessStatus":
					SuccessStatus = Convert.ToBoolean(node.Value);
					break;
				case "Enable":
					Enable = Convert.ToByte(node.Value);
					break;
				case "Message":
					Message = Convert.ToString(node.Value);
					break;
				case "_GatePresenceCount":
					// Assigned directly, bypassing the GatePresence setter, so the array is
					// resized only when the container element is handled.
					_GatePresenceCount = Convert.ToUInt32(node.Value);
					break;
					case "XmlArrayIndex":
						arrayIndex = Convert.ToUInt32(node.Value);
					break;
				default:
					_UnknownAttributes.Add(node);
					break;
			}
		}
			foreach (XElement c1 in rootNode.Elements())
			{
			   s = c1.Name.LocalName;
				switch (s)
				{
					case "GatePresence":
					case "GatePresence_GatePresence":
						  {
							 // The array is replaced only when its length differs from the count;
							 // otherwise existing entries are updated in place.
							 if (GatePresence.Length != _GatePresenceCount)
							 {
								GatePresence = new CGatePresence[_GatePresenceCount];
							 }
							 foreach (XElement c2 in c1.Elements())
							 {
                                 s = c2.Name.LocalName;
								switch (s)
								{
									case "GatePresence":
									case "GatePresence_GatePresence":
									   {
										  // Each child's XmlArrayIndex attribute picks its slot,
										  // so entries may appear in any order in the XML.
										  arrayIndex =  Convert.ToUInt32(c2.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                              if (GatePresence[arrayIndex] == null)
                                              {
                                                 GatePresence[arrayIndex] = new CGatePresence();
                                              }
                                              // The notification flag is passed down so entries
                                              // are silenced along with this object.
                                              bResult = GatePresence[arrayIndex].FromXml(c2, "", isCopy, sendNotifications);
											 if (!bResult)
											 {
												// Notifications are turned back on before the early
												// return, even if the caller had left them enabled.
												_SendNotification = true;
												return bResult;
											 }
										  break;
									   }
									default:
									   _UnknownNodes.Add(c2);
									   break;
								}
							 }
							 break;
						}
					default:
						_UnknownNodes.Add(c1);
						break;
				}
			}       
         }
         catch
         {
             // The flag is restored before rethrowing so a failed load does not leave the object
             // silent.
             if (!sendNotifications)
             {
                 _SendNotification = true;
             }
             throw;
         }
         if (!sendNotifications)
         {
             _SendNotification = true;
             // One combined notification replaces the per-property events suppressed during the
             // load.
             OnPropertyChanged("GatePresenceCmd");
         }
         return bResult;
      }

      ///////////////////// Protected methods ////////////////////
      protected bool IsValidSuccessStatus(bool successstatus)
	  {
		bool valid = true;
		
		
		return valid;
      }
      protected bool IsValidEnable(byte enable)
	  {
		bool valid = true;
		// Accepts only values from 0 to 2.
		if (enable < 0 || enable > 2)
		{
			valid = false;
		}
		else if (enable%1 != 0 && enable != 2)
		{
			valid = false;
		}

		return valid;
      }
      protected bool IsValidMessage(String message)
	  {
		bool valid = true;
		// A null message or one over 256 characters is invalid; the empty default passes.
		if (message == null || message.Length < 0 || message.Length > 256)
		{
			valid = false;
		}
		
		return valid;
      }

      /// <summary>
      /// Rebuilds the array from the current count with a fresh CGatePresence in each slot, without
      /// assigning IDs as SetDefaultValues does.
      /// </summary>
      private void SetGatePresenceArray()
      {
          _GatePresence = new CGatePresence[_GatePresenceCount];
          for (int i = 0; i < _GatePresenceCount; i++)
          {
              _GatePresence[i] = new CGatePresence();
          }
      }
      public bool GatePresenceEquals(CGatePresence[] other)
      {
            bool areEqual = true;
            // A length mismatch is unequal at once, and two empty arrays are equal. Otherwise
            // entries are compared in order and the first mismatch ends the loop.
            if (_GatePresence.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                areEqual = _GatePresence[i].Equals(other[i]);
                if (!areEqual)
                {
                    break;
                }
            }
            return areEqual;
      }

      // INotifyPropertyChanged interface

	  public virtual event PropertyChangedEventHandler PropertyChanged;  
      
      protected virtual void OnPropertyChanged(string name)  
      {  
            // Nothing is raised when no handler is attached or while FromXml has suppressed
            // notifications.
            if (PropertyChanged != null && _SendNotification)
            {  
            PropertyChanged(this, new PropertyChangedEventArgs(name));  
            }  
      }
   }
}
