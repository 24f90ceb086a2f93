   /*
    * Holds a meter command with a success flag, an enable value, a message, a count, a report
    * number and an array of CMeter entries, and converts it between in-memory properties, a binary
    * packet payload and an XML element. The property setters clamp and validate each value before
    * storing it and raising PropertyChanged, and both the packet reader and the XML reader assign
    * through those setters. GetPacketData writes the fields in the same order that SetPacketData
    * reads them back, with each meter serialized as its own nested payload. FromXml can silence
    * per-field notifications through a shared flag and then raise one combined notice. XML
    * attributes and child elements it does not recognize are kept and written back by ToXml.
    */
   using System;
using System.Xml.Linq;
using System.Linq;
using System.Runtime;
using System.Runtime.InteropServices; //used for marshalling packet structures
using System.Globalization;  //Needed for Testing for Numeric
using System.ComponentModel;
using System.Text.RegularExpressions; //used in string validation 
using System.Collections.Generic;

namespace RmrProtocol_V10
{
    public class CMeterCmd : IRCommand, INotifyPropertyChanged
    {

        //Define structure for CMeterCmd
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SMeterCmd
        {
            /// <summary>
            /// Serialized as a single byte by GetPacketData, because sizeof(bool) is 1 in C#.
            /// </summary>
            public bool SuccessStatus;
            public byte Enable;
            public String Message;
            public UInt16 Count;
            public byte ReportNumber;
        }

        //Private variables
        private SMeterCmd _MeterCmd;
        /// <summary>
        /// _MeterCount is stored apart from _Meter.Length and is the value written to packets and
        /// XML; the Meter setter keeps the two in step, but FromXml sets the count from an
        /// attribute before it resizes the array.
        /// </summary>
        private CMeter[] _Meter;
        private UInt32 _MeterCount;

        #region "XML Unknown Node and Unknown Attributes"
        /// <summary>
        /// Filled by FromXml with anything it does not recognize and re-emitted by ToXml, so extra
        /// XML content survives a read-write round trip.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion

        #region "XML Variables"
        /// <summary>
        /// Read by OnPropertyChanged; FromXml clears it when asked not to notify and sets it again
        /// on every exit path, including the exception path.
        /// </summary>
        private bool _SendNotification = true;
        #endregion
        #region "Constructors/Destructors"

        //Constructors
        public CMeterCmd()
        {
            // Starts the message as empty rather than null, since IsValidMessage rejects null and
            // IsValid would otherwise fail before any setter ran.
            _MeterCmd.Message = string.Empty;
            _MeterCount = 0;
            // A zero-length array rather than null lets Length checks and loops over the meters
            // run without null tests.
            _Meter = new CMeter[_MeterCount];
            // The setters called here raise no events, because no handler can be subscribed while
            // the constructor is still running.
            SetDefaultValues();
        }

        /// <summary>
        /// this() sets the defaults first; SetValues then overwrites every field and deep-copies
        /// the meters.
        /// </summary>
        public CMeterCmd(CMeterCmd metercmd) : this()
        {
            this.SetValues(metercmd);
        }

        /// <summary>
        /// The bool returned by SetPacketData is dropped, so a failed parse leaves the defaults
        /// plus whatever fields were set before the failure.
        /// </summary>
        public CMeterCmd(C1Packet.SPacket packet) : this()
        {
            this.SetPacketData(packet);
        }

        public CMeterCmd(byte[] data) : this()
        {
            //Convert byte array to packet
            UInt32 index = 0;
            // Parsing starts at offset 0; the index is advanced by reference but not used after
            // this call.
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref index);
            ////Assign packet to local variables
            this.SetPacketData(packet);
        }

        // Term
        ~CMeterCmd()
        {
        }

        #endregion

        #region "Getter/Setter Methods"

        //Success Status
        public bool SuccessStatus
        {
            get { return _MeterCmd.SuccessStatus; }
            set
            {
                bool success_status = value;
                // IsValidSuccessStatus accepts every value, so any assignment is stored and
                // reported.
                if (IsValidSuccessStatus(success_status))
                {
                    _MeterCmd.SuccessStatus = success_status;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        //Enable
        public byte Enable
        {
            get { return _MeterCmd.Enable; }
            set
            {
                byte enable = value;
                // Values above 2 are clamped, so 7 becomes 2. A byte cannot be negative, so the
                // lower check never changes anything, and every input passes validation after
                // clamping.
                if (enable > 2) enable = 2;
                if (enable < 0) enable = 0;
                if (IsValidEnable(enable))
                {
                    _MeterCmd.Enable = enable;
                    OnPropertyChanged("Enable");
                }
            }
        }

        //Message
        public String Message
        {
            get { return _MeterCmd.Message; }
            set
            {
                String message = value;
                // A null message or one longer than 256 characters is silently ignored: the old
                // value stays and no event is raised.
                if (IsValidMessage(message))
                {
                    _MeterCmd.Message = message;
                    OnPropertyChanged("Message");
                }
            }
        }

        //Count
        public UInt16 Count
        {
            get { return _MeterCmd.Count; }
            set
            {
                UInt16 count = value;
                // Clamping maps 0 to 1 and 300 to 255, so IsValidCount always passes afterwards.
                if (count > 255) count = 255;
                if (count < 1) count = 1;
                if (IsValidCount(count))
                {
                    _MeterCmd.Count = count;
                    OnPropertyChanged("Count");
                }
            }
        }

        //ReportNumber
        public byte ReportNumber
        {
            get { return _MeterCmd.ReportNumber; }
            set
            {
                byte reportnumber = value;
                // A byte cannot exceed 255, so only 0 is changed, and it becomes 1.
                if (reportnumber > 255) reportnumber = 255;
                if (reportnumber < 1) reportnumber = 1;
                if (IsValidReportNumber(reportnumber))
                {
                    _MeterCmd.ReportNumber = reportnumber;
                    OnPropertyChanged("ReportNumber");
                }
            }
        }
        //Meter
        public CMeter[] Meter
        {
            // Returns the live array, not a copy, so changing its elements changes this object.
            get { return _Meter; }
            set
            {
                //Copy in meter structure array
                _Meter = value;
                // Assigning null throws here, after _Meter has already been replaced.
                _MeterCount = (UInt32)value.Length;
            }
        }

        #endregion

        #region "General Methods"
        // SetDefaultValues() initializes all variables to their default values
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            Enable = 0;
            Message = "";
            Count = 1;
            ReportNumber = 1;
            _MeterCount = 0;
            // _MeterCount is 0, so the defaults contain no meters and the loop below does not run.
            Meter = new CMeter[_MeterCount];
            for (int id = 0; id < _Meter.Length; id++)
            {
                Meter[id] = new CMeter();
                Meter[id].ID = (uint) id;
            }
        }

        /// <summary>
        /// Copies through the property setters, so values are clamped and notifications fire. Each
        /// meter is cloned with the CMeter copy constructor, which gives a deep copy, and assigning
        /// Meter also updates _MeterCount. A null argument throws.
        /// </summary>
        public void SetValues(CMeterCmd metercmd)
        {
            SuccessStatus = metercmd.SuccessStatus;
            Enable = metercmd.Enable;
            Message = metercmd.Message;
            Count = metercmd.Count;
            ReportNumber = metercmd.ReportNumber;
            Meter = new CMeter[metercmd.Meter.Length];

            for (int id = 0; id < Meter.Length; id++)
            {
                Meter[id] = new CMeter(metercmd.Meter[id]);
            }
        }

        // Equals() returns true if the class fields are the same as the fields of another class. Useful for determining whether or not two mclass objects are the same.
        public override bool Equals(System.Object other)
        {
            // Compares the raw struct fields directly, then the meter arrays element by element;
            // _MeterCount is not compared, but the array lengths are.
            return ((other is CMeterCmd) && (_MeterCmd.SuccessStatus == ((CMeterCmd)other)._MeterCmd.SuccessStatus)
                    && (_MeterCmd.Enable == ((CMeterCmd)other)._MeterCmd.Enable)
                            && (_MeterCmd.Message == ((CMeterCmd)other)._MeterCmd.Message)
                                    && (_MeterCmd.Count == ((CMeterCmd)other)._MeterCmd.Count)
                                            && (_MeterCmd.ReportNumber == ((CMeterCmd)other)._MeterCmd.ReportNumber)
                                                    && MeterEquals(((CMeterCmd)other)._Meter));
        }

        /// <summary>
        /// Hashes only ReportNumber; objects that are equal share that value, so this agrees with
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return _MeterCmd.ReportNumber.GetHashCode();
        }

        // IsValid() returns true if all cmeter fields are valid
        public virtual bool IsValid()
        {
            // Checks only the scalar fields; the meters are not validated here.
            return (IsValidSuccessStatus(_MeterCmd.SuccessStatus)
            && IsValidEnable(_MeterCmd.Enable)
            && IsValidMessage(_MeterCmd.Message)
            && IsValidCount(_MeterCmd.Count)
            && IsValidReportNumber(_MeterCmd.ReportNumber));
        }

        #endregion

        #region "Packet Methods"

        //Read-only payload type
        public Constants.EPayloadType PayloadType { get { return Constants.EPayloadType.Meter; } }

        //Convert class to Packet
        public virtual C1Packet.SPacket GetPacketData()
        {
            //Allocate packet to return
            C1Packet.SPacket outPacket;

            //Initialize packet
            C1Packet.InitPacket(out outPacket, (UInt16)6, (UInt16)9);

            //Create Message Payload
            C1Packet.SPayload MessagePayload = C1Packet.CreateStringPayload(_MeterCmd.Message, (UInt16)0);

            //Update the Array Meter Payload
            UInt32 MeterPayloadLength = 0;
            // Each meter is turned into a payload first so that the total length is known before
            // the buffer is allocated.
            C1Packet.SPayload[] MeterPayload = new C1Packet.SPayload[_Meter.Length];
            for (int id = 0; id < _Meter.Length; id++)
            {
                _Meter[id].GetPayloadData(out MeterPayload[id]);
                MeterPayloadLength += MeterPayload[id].Header.PayloadLength;
            }


            //Create Payload to contain struct data
            UInt32 index = 0;
            // Each size term here must match the index advance used when writing below; for
            // example, the fixed fields take 1+1+2+1+4 = 9 bytes plus the message payload length
            // and the sum of the meter payload lengths.
            UInt32 PayloadLength = sizeof(bool) +                  //.SuccessStatus
                                            1 +                    //.Enable
            MessagePayload.Header.PayloadLength +                  //.Message
                                            2 +                    //.Count
                                            1 +                    //.ReportNumber
                                            4 +                     //_MeterCount
                                            MeterPayloadLength;    //_Meter



            outPacket.Payload.Payload = new byte[PayloadLength];

            //Add struct data to the payload
            BitConverter.GetBytes(_MeterCmd.SuccessStatus).CopyTo(outPacket.Payload.Payload, index);
          // Advances by 1 because sizeof(bool) is 1, matching the BitConverter output.
          index += 1;;
            outPacket.Payload.Payload[index++] = _MeterCmd.Enable;
            C1Packet.PayloadToByteArray(MessagePayload).CopyTo(outPacket.Payload.Payload, index);
            index += MessagePayload.Header.PayloadLength;
            BitConverter.GetBytes(_MeterCmd.Count).CopyTo(outPacket.Payload.Payload, index);
            index += 2;;
            outPacket.Payload.Payload[index++] = _MeterCmd.ReportNumber;
            // The reader uses this count to decide how many meter payloads to read, so it has to
            // equal the number written by the loop below.
            BitConverter.GetBytes(_MeterCount).CopyTo(outPacket.Payload.Payload, index);
            index += 4;;
            for (int id = 0; id < MeterPayload.Length; id++)
            {
                C1Packet.PayloadToByteArray(MeterPayload[id]).CopyTo(outPacket.Payload.Payload, index);
                index += MeterPayload[id].Header.PayloadLength;
            }

            //Calculated packet lengths
            C1Packet.CalculatePacketLength(ref outPacket);

            return outPacket;
        }

        //Sets a packets pay data to class data
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool status = true;

            //Checks
            if (packet.Payload.Header.PayloadType == (UInt16)6)
            {
                // Any read past the end of the buffer throws, and the catch turns that into a
                // false result.
                try
                {
                    //Get struct data from the packet payload
                    UInt32 index = 0;
                    // Fields are assigned through the setters, so each one is clamped or validated
                    // and raises its own notification.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
                    index += (UInt32)sizeof(bool);
                    Enable = packet.Payload.Payload[index++];
                    // The nested message payload advances index past itself by reference, so the
                    // next field is read right after it.
                    C1Packet.SPayload MessagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    Message = System.Text.Encoding.UTF8.GetString(MessagePayload.Payload);
                    Count = BitConverter.ToUInt16(packet.Payload.Payload, (int)index);
                    index += (UInt32)sizeof(UInt16);
                    ReportNumber = packet.Payload.Payload[index++];
                    UInt32 meterCount = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
                    index += (UInt32)sizeof(UInt32);
                    //Each meter entry occupies at least one byte of the remaining payload
                    if (meterCount > (UInt32)packet.Payload.Payload.Length - index)
                    {
                        // For example, with a 20-byte payload and index at 12, 8 bytes remain, so
                        // a meter count of 9 is rejected before any array is allocated.
                        status = false;
                    }
                    else
                    {
                        // The array is sized before the loop; if a meter fails partway through,
                        // later entries stay null and _MeterCount still reports the full count.
                        _MeterCount = meterCount;
                        _Meter = new CMeter[_MeterCount];
                        for (int id = 0; id < _MeterCount; id++)
                        {
                            C1Packet.SPayload MeterPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                            Meter[id] = new CMeter();
                            if (!Meter[id].SetPayloadData(MeterPayload, false, true))
                            {
                                status = false;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    status = false;
                }
            }
            else
            {
                // A payload of the wrong type leaves every field untouched.
                status = false;
            }

            return status;
        }

        #endregion

        #region "XML Methods"

        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool status = true;

            try
            {
                // An empty name gives "MeterCmd"; otherwise a prefix is added, so "Meter" gives
                // "Meter_MeterCmd".
                XElement childNode = new XElement((name == "" ? "MeterCmd" : name + "_MeterCmd"));
                // Lets a parent collection place this element by position when reading it back.
                childNode.SetAttributeValue("XmlArrayIndex", index);

                childNode.SetAttributeValue("SuccessStatus", _MeterCmd.SuccessStatus);

                childNode.SetAttributeValue("Enable", _MeterCmd.Enable);

                childNode.SetAttributeValue("Message", _MeterCmd.Message);

                childNode.SetAttributeValue("Count", _MeterCmd.Count);

                childNode.SetAttributeValue("ReportNumber", _MeterCmd.ReportNumber);


                // Unknown attributes are written after the known ones; SetAttributeValue replaces
                // any attribute with the same name.
                foreach(XAttribute attribute in _UnknownAttributes)
                {
                    childNode.SetAttributeValue(attribute.Name, attribute.Value);
                }

                // FromXml reads the attributes before the child elements, so this count is known
                // before the meter array is sized.
                childNode.SetAttributeValue("_MeterCount", _MeterCount);
                {
                    XElement element = new XElement("Meter");
                    for (UInt32 i = 0; i < _MeterCount;i++ )
                    {
                        // On failure the method returns before childNode is attached, so rootNode
                        // is left unchanged.
                        status = Meter[i].ToXml(ref element, "Meter", i);
                        if (status == false)
                            return status;
                    }
                    childNode.Add(element);
                }


                foreach (XElement node in _UnknownNodes)
		        {
			        childNode.Add(node);
		        }

                // rootNode is modified only here, after every child has been built.
                rootNode.Add(childNode);
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// rootNode must be the command element itself, because its own attributes hold the field
        /// values.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool status = true;
            UInt32 arrayIndex = 0;
            //Clear the unknown nodes and unknown attributes list
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            // With notifications off, the individual setters stay silent and a single "MeterCmd"
            // notice is raised at the end.
            if (!sendNotifications) _SendNotification = false;
            try
            {

            //Populate class 'Attributes'
            foreach (XAttribute attribute in rootNode.Attributes())
            {
                string strTemp = attribute.Name.LocalName;
                switch (strTemp)
                {
                        case "SuccessStatus":
                            // Text that cannot be converted throws; the catch below restores the
                            // flag and rethrows, so bad attribute text raises an exception instead
                            // of returning false.
                            SuccessStatus = Convert.ToBoolean(attribute.Value);
                            break;
                        case "Enable":
                            Enable = Convert.ToByte(attribute.Value);
                            break;
                        case "Message":
                            Message = Convert.ToString(attribute.Value);
                            break;
                        case "Count":
                            Count = Convert.ToUInt16(attribute.Value);
                            break;
                        case "ReportNumber":
                            ReportNumber = Convert.ToByte(attribute.Value);
                            break;
                        case "_MeterCount":
                            // Only the count is stored here; the array is resized when the Meter
                            // element is reached.
                            _MeterCount = Convert.ToUInt32(attribute.Value);
                            break;
                        case "XmlArrayIndex":
                            // This value is overwritten for each nested meter, so the command's
                            // own index is not kept.
                            arrayIndex = Convert.ToUInt32(attribute.Value);
                            break;

                    default:
                        _UnknownAttributes.Add(attribute);
                        break;
                }
            }

            //Populate class 'Elements'
            foreach (XElement element in rootNode.Elements())
            {
                string strTemp = element.Name.LocalName;

                switch(strTemp)
                {
                        case "Meter":
                        case "Meter_Meter":
                        {
                             // The array is replaced only when its length differs; a new array
                             // starts with null entries, which are filled as needed below.
                             if (Meter.Length != _MeterCount)
                             {
                                   Meter = new CMeter[_MeterCount];
                             }
                             foreach (XElement nestedElement in element.Elements())
                             {
                                    strTemp = nestedElement.Name.LocalName;
                                    if (strTemp == "Meter" || strTemp == "Meter_Meter")
                                    {
                                        // A missing XmlArrayIndex attribute or an index of
                                        // _MeterCount or more throws, and the exception reaches
                                        // the caller through the rethrow.
                                        arrayIndex = Convert.ToUInt32(nestedElement.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                        if (Meter[arrayIndex] == null)
                                        {
                                             Meter[arrayIndex] = new CMeter();
                                        }
                                        // A failed meter ends the load immediately, and the flag
                                        // is restored before returning.
                                        status = Meter[arrayIndex].FromXml(nestedElement, "", isCopy, sendNotifications);
                                        if (status == false)
                                        {
                                             if (!sendNotifications) _SendNotification = true;
                                             return status;
                                        }
                                        continue;
                                    }
                                    //Add the unknown elements to the class _UnknownNodes
                                    _UnknownNodes.Add(nestedElement);
                            }
                            continue;
                        }
                     default:
                        // Unrecognized top-level children are kept for ToXml to write back.
                        _UnknownNodes.Add(element);
                        break;
                 }
            }


            }
            catch
            {
                if (!sendNotifications) _SendNotification = true;
                throw;
            }
            // When notifications were on, each setter has already reported its own change, so no
            // combined notice is needed.
            if (!sendNotifications) 
            {
                _SendNotification = true;
                OnPropertyChanged("MeterCmd");
            }
            
            return status;
        }

        #endregion

        #region "Data Validation"

        // The below functions can be used to determine if a value of a variable is valid

        //Success Status
        protected bool IsValidSuccessStatus(bool successstatus)
        {
                   bool status = true;
            return status;
        }

        //Enable
        protected bool IsValidEnable(byte enable)
        {
           bool status = true;
            // Any byte within 0 to 2 passes, because any integer modulo 1 is 0.
            if(enable < (byte)0 || enable > (byte)2)
            {
                status = false;
            }
            else if((enable % (byte)1 == 0) || (enable == (byte)2))
            {
                status = true;
            }
            else
            {
                status = false;
            }
            return status;
        }

        //Message
        protected bool IsValidMessage(String message)
        {
           bool status = true;
            // A length of exactly 256 is accepted and 257 is rejected; the cast lengths are never
            // below 0.
            if((message == null) || ((UInt32)message.Length < (UInt32)0) || ((UInt32)message.Length > (UInt32)256))
            {
                status = false;
            }
            return status;
        }

        //Count
        protected bool IsValidCount(UInt16 count)
        {
           bool status = true;
            // Every value from 1 to 255 passes; only 0 and values above 255 fail.
            if(count < (UInt16)1 || count > (UInt16)255)
            {
                status = false;
            }
            else if(((count-1) % 1 == 0) || (count == 255))
            {
                status = true;
            }
            else
            {
                status = false;
            }
            return status;
        }

        //ReportNumber
        protected bool IsValidReportNumber(byte reportnumber)
        {
           bool status = true;
            // A byte can never exceed 255, so only 0 fails.
            if(reportnumber < (byte)1 || reportnumber > (byte)255)
            {
                status = false;
            }
            else if(((reportnumber-1) % 1 == 0) || (reportnumber == 255))
            {
                status = true;
            }
            else
            {
                status = false;
            }
            return status;
        }

        #endregion

        #region "Array Methods"

        /// <summary>
        /// Builds _MeterCount new meters with default contents, replacing the current array.
        /// </summary>
        private void SetMeterArray()
        {
            _Meter = new CMeter[_MeterCount];
            for (int i = 0; i < _MeterCount; i++)
            {
                _Meter[i] = new CMeter();
            }
        }

        /// <summary>
        /// Two empty arrays compare equal; otherwise lengths are compared first and then each pair
        /// with CMeter.Equals, stopping at the first mismatch. A null argument throws.
        /// </summary>
        public bool MeterEquals(CMeter[] other)
        {
            bool status = true;
            if(_Meter.Length != other.Length)
			{
				return false;
			}
            for (int id = 0; id < other.Length; id++) 
            {
                status = _Meter[id].Equals(other[id]);
                if (status == false)
                {
                    break;
                }
            }
            return status;
        }

        #endregion

        #region "Notification Implementation"

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// An event is raised only when a handler is subscribed and FromXml has not muted
        /// notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                if (_SendNotification)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }

        #endregion
    }
}
