/*
 * Holds the result of a system check: a success flag, two strings, four arrays of microphone and
 * receive items, and three single output objects. It converts that state to and from a binary
 * packet and an XML element, copies it and compares it. The public properties validate the scalar
 * values and raise PropertyChanged, and the array setters keep each stored count equal to its
 * array length. GetPacketData and SetPacketData must write and read the fields in the same order,
 * and ToXml and FromXml share element and attribute names. FromXml keeps unrecognised attributes
 * and elements so that ToXml can write them back.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static RmrProtocol_V10.C1Packet;


namespace RmrProtocol_V10
{
    /// <summary>
    /// Gets its packet helpers (InitPacket, ByteArrayToPayload, PayloadToByteArray and the others)
    /// through the static import of C1Packet, so those calls need no class prefix.
    /// </summary>
    public class CSystemChecks : IRCommand, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Starts every object with non-null strings and empty arrays, so the Length reads in
        /// SetDefaultValues, Equals and GetPacketData never meet a null array. The three single
        /// objects are already built by their field initialisers before this body runs.
        /// </summary>
        public CSystemChecks()
        {
            // The struct's strings are null until assigned, so they are set here before any
            // validating setter or comparison reads them.
            _SystemChecks.Message = string.Empty;
            _SystemChecks.Result = string.Empty;
            _MicrophoneCount = 0;
            _Microphone = new CMicrophone[_MicrophoneCount];
            _TelcoReceiveCount = 0;
            _TelcoReceive = new CTelcoReceive[_TelcoReceiveCount];
            _BasicMicrophoneCount = 0;
            _BasicMicrophone = new CBasicMicrophone[_BasicMicrophoneCount];
            _StandardMicrophoneCount = 0;
            _StandardMicrophone = new CStandardMicrophone[_StandardMicrophoneCount];
            // SetDefaultValues is virtual, so an override in a derived class runs here before the
            // derived constructor body has run.
            SetDefaultValues();
        }
        
        /// <summary>
        /// Makes a deep copy: the defaults are set first, then SetValues replaces every field with
        /// copies of the source's values.
        /// </summary>
        public CSystemChecks(CSystemChecks systemchecks) : this()
        {
            SetValues(systemchecks);
        }
        
        /// <summary>
        /// The result of SetPacketData is not returned, so a packet with a different type or a bad
        /// count leaves the defaults, or the fields read before the failure, in place.
        /// </summary>
        public CSystemChecks(SPacket packet) : this()
        {
            SetPacketData(packet);
        }
        
        /// <summary>
        /// Parses the packet framing from offset 0 of the byte array, then decodes the packet body
        /// the same way as the packet constructor.
        /// </summary>
        public CSystemChecks(byte[] data) : this()
        {
            uint index = 0;
            SPacket packet = ByteArrayToPacket(data, ref index);
            SetPacketData(packet);
        }
    
        ~CSystemChecks()
        {
        }

                /// <summary>
                /// Every bool passes IsValidSuccessStatus, so each assignment is stored and raises
                /// the event, even when the value does not change.
                /// </summary>
                public bool SuccessStatus
        {
            get
            {
                return _SystemChecks.SuccessStatus;
            }
            set
            {
                bool succ = value;
                if (IsValidSuccessStatus(succ))
                {
                    _SystemChecks.SuccessStatus = succ;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }
        public string Message
        {
            get
            {
                return _SystemChecks.Message;
            }
            // A null or over-long string fails IsValidMessage and is dropped without an error: the
            // old value stays and no event is raised.
            set
            {
                string mess = value;
                if (IsValidMessage(mess))
                {
                    _SystemChecks.Message = mess;
                    OnPropertyChanged("Message");
                }
            }
        }
        public string Result
        {
            get
            {
                return _SystemChecks.Result;
            }
            set
            {
                string resu = value;
                if (IsValidResult(resu))
                {
                    _SystemChecks.Result = resu;
                    OnPropertyChanged("Result");
                }
            }
        }

        /// <summary>
        /// The setter stores the array itself, not a copy, and sets the count to its length. A null
        /// array throws here because Length is read.
        /// </summary>
        public CMicrophone[] Microphone
        {
        get
        {
            return _Microphone;
        }
        set
        {
            _Microphone = value;
            _MicrophoneCount = (uint)value.Length;
        }
        }
        /// <summary>
        /// No validation or change event; the object is stored by reference.
        /// </summary>
        public COutput Output
        {
            get
            {
                return _Output;
            }
            set
            {
                _Output = value;
            }
        }
        public CTelcoReceive[] TelcoReceive
        {
        get
        {
            return _TelcoReceive;
        }
        set
        {
            _TelcoReceive = value;
            _TelcoReceiveCount = (uint)value.Length;
        }
        }
        public CSpeakerOutput SpeakerOutput
        {
            get
            {
                return _SpeakerOutput;
            }
            set
            {
                _SpeakerOutput = value;
            }
        }
        public CBasicMicrophone[] BasicMicrophone
        {
        get
        {
            return _BasicMicrophone;
        }
        set
        {
            _BasicMicrophone = value;
            _BasicMicrophoneCount = (uint)value.Length;
        }
        }
        public COutputGR OutputGR
        {
            get
            {
                return _OutputGR;
            }
            set
            {
                _OutputGR = value;
            }
        }
        public CStandardMicrophone[] StandardMicrophone
        {
        get
        {
            return _StandardMicrophone;
        }
        set
        {
            _StandardMicrophone = value;
            _StandardMicrophoneCount = (uint)value.Length;
        }
        }
        /// <summary>
        /// Resets the scalar fields through the setters, so change events fire unless they are
        /// suppressed. Every array is rebuilt with a length of zero, so the fill and numbering
        /// loops below do nothing unless the count lines are changed. With a count of 3 they would
        /// create three items numbered 0, 1 and 2.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            Message = "";
            Result = "";
            _MicrophoneCount = 0;
            Microphone = new CMicrophone[_MicrophoneCount];
            // The first loop fills the slots with new items; the second loop gives each one its
            // position as its ID, so the fill must come first.
            for (int i=0; i<_Microphone.Length; i++)
            {
                Microphone[i] = new CMicrophone();
            }
            for (uint i=0; i<_Microphone.Length; i++)
            {
                Microphone[i].ID = i;
            }
            // The single objects are reset in place rather than replaced and get ID 1, not 0 as
            // the array items would.
            Output.SetDefaultValues();
            Output.ID = 1;
            _TelcoReceiveCount = 0;
            TelcoReceive = new CTelcoReceive[_TelcoReceiveCount];
            for (int i=0; i<_TelcoReceive.Length; i++)
            {
                TelcoReceive[i] = new CTelcoReceive();
            }
            for (uint i=0; i<_TelcoReceive.Length; i++)
            {
                TelcoReceive[i].ID = i;
            }
            SpeakerOutput.SetDefaultValues();
            SpeakerOutput.ID = 1;
            _BasicMicrophoneCount = 0;
            BasicMicrophone = new CBasicMicrophone[_BasicMicrophoneCount];
            for (int i=0; i<_BasicMicrophone.Length; i++)
            {
                BasicMicrophone[i] = new CBasicMicrophone();
            }
            for (uint i=0; i<_BasicMicrophone.Length; i++)
            {
                BasicMicrophone[i].ID = i;
            }
            OutputGR.SetDefaultValues();
            OutputGR.ID = 1;
            _StandardMicrophoneCount = 0;
            StandardMicrophone = new CStandardMicrophone[_StandardMicrophoneCount];
            for (int i=0; i<_StandardMicrophone.Length; i++)
            {
                StandardMicrophone[i] = new CStandardMicrophone();
            }
            for (uint i=0; i<_StandardMicrophone.Length; i++)
            {
                StandardMicrophone[i].ID = i;
            }
        }
    
        /// <summary>
        /// Copies by value: each array item and each single object is rebuilt through its copy
        /// constructor, so later changes to the source do not reach this object. The source's
        /// arrays and single objects must not be null.
        /// </summary>
        public void SetValues(CSystemChecks systemchecks)
        {
            SuccessStatus = systemchecks.SuccessStatus;
            Message = systemchecks.Message;
            Result = systemchecks.Result;
            // Going through the array setter also updates the count that GetPacketData and ToXml
            // rely on.
            Microphone = new CMicrophone[systemchecks.Microphone.Length];
            for (int i=0; i<Microphone.Length; i++)
            {
                Microphone[i] = new CMicrophone(systemchecks.Microphone[i]);
            }
            Output = new COutput(systemchecks.Output);
            TelcoReceive = new CTelcoReceive[systemchecks.TelcoReceive.Length];
            for (int i=0; i<TelcoReceive.Length; i++)
            {
                TelcoReceive[i] = new CTelcoReceive(systemchecks.TelcoReceive[i]);
            }
            SpeakerOutput = new CSpeakerOutput(systemchecks.SpeakerOutput);
            BasicMicrophone = new CBasicMicrophone[systemchecks.BasicMicrophone.Length];
            for (int i=0; i<BasicMicrophone.Length; i++)
            {
                BasicMicrophone[i] = new CBasicMicrophone(systemchecks.BasicMicrophone[i]);
            }
            OutputGR = new COutputGR(systemchecks.OutputGR);
            StandardMicrophone = new CStandardMicrophone[systemchecks.StandardMicrophone.Length];
            for (int i=0; i<StandardMicrophone.Length; i++)
            {
                StandardMicrophone[i] = new CStandardMicrophone(systemchecks.StandardMicrophone[i]);
            }
        }
    
        /// <summary>
        /// Two objects are equal only when the scalar fields match, each array has the same length
        /// with pairwise-equal items in the same order, and each single object is equal. The
        /// comparison stops at the first difference.
        /// </summary>
        public override bool Equals(object other)
        {
            return ((other is CSystemChecks) &&
_SystemChecks.SuccessStatus==((CSystemChecks)other)._SystemChecks.SuccessStatus &&
_SystemChecks.Message==((CSystemChecks)other)._SystemChecks.Message &&
_SystemChecks.Result==((CSystemChecks)other)._SystemChecks.Result &&
MicrophoneEquals(((CSystemChecks)other)._Microphone) &&
_Output.Equals(((CSystemChecks)other)._Output) &&
TelcoReceiveEquals(((CSystemChecks)other)._TelcoReceive) &&
_SpeakerOutput.Equals(((CSystemChecks)other)._SpeakerOutput) &&
BasicMicrophoneEquals(((CSystemChecks)other)._BasicMicrophone) &&
_OutputGR.Equals(((CSystemChecks)other)._OutputGR) &&
StandardMicrophoneEquals(((CSystemChecks)other)._StandardMicrophone));
        }

        /// <summary>
        /// Only SuccessStatus is hashed. Equals also compares that field, so equal objects always
        /// get equal hashes, but many unequal objects share one of the two values.
        /// </summary>
        public override int GetHashCode()
        {
            return _SystemChecks.SuccessStatus.GetHashCode();
        }
    
        /// <summary>
        /// Checks only the flag and the two string lengths; the arrays and nested objects are not
        /// checked.
        /// </summary>
        public virtual bool IsValid()
        {
            return (
    IsValidSuccessStatus(_SystemChecks.SuccessStatus) &&
    IsValidMessage(_SystemChecks.Message) &&
    IsValidResult(_SystemChecks.Result));
        }
    
        public Constants.EPayloadType PayloadType { get { return Constants.EPayloadType.SystemChecks; } }
    
        /// <note>virtual</note>
        public virtual SPacket GetPacketData()
        {
            // The packet's payload type is 38, and SetPacketData accepts only that type. The
            // second argument is passed through unchanged.
            SPacket packet;
            InitPacket(out packet,38,9);
            // Each nested item is serialised first so its payload length is known, and plLen sums
            // the lengths of all array items before the buffer is sized.
            SPayload pl0 = CreateStringPayload(_SystemChecks.Message,0);
            SPayload pl1 = CreateStringPayload(_SystemChecks.Result,0);
            uint plLen = 0;
            SPayload[] plmic = new SPayload[_Microphone.Length];
            for (int i=0; i<_Microphone.Length; i++)
            {
                _Microphone[i].GetPayloadData(out plmic[i]);
                plLen += plmic[i].Header.PayloadLength;
            }
            SPayload pl2;
            _Output.GetPayloadData(out pl2);
            SPayload[] pltel = new SPayload[_TelcoReceive.Length];
            for (int i=0; i<_TelcoReceive.Length; i++)
            {
                _TelcoReceive[i].GetPayloadData(out pltel[i]);
                plLen += pltel[i].Header.PayloadLength;
            }
            SPayload pl3;
            _SpeakerOutput.GetPayloadData(out pl3);
            SPayload[] plbas = new SPayload[_BasicMicrophone.Length];
            for (int i=0; i<_BasicMicrophone.Length; i++)
            {
                _BasicMicrophone[i].GetPayloadData(out plbas[i]);
                plLen += plbas[i].Header.PayloadLength;
            }
            SPayload pl4;
            _OutputGR.GetPayloadData(out pl4);
            SPayload[] plpgr = new SPayload[_StandardMicrophone.Length];
            for (int i=0; i<_StandardMicrophone.Length; i++)
            {
                _StandardMicrophone[i].GetPayloadData(out plpgr[i]);
                plLen += plpgr[i].Header.PayloadLength;
            }
            uint index = 0;
            // The buffer holds 1 byte for the bool, the two string payloads, four 4-byte counts,
            // the three single payloads and all array items. For example, with empty arrays and
            // string, output, speaker and GR payloads of 10, 6, 20, 20 and 20 bytes, the size is
            // 1+10+6+4+20+4+20+4+20+4 = 93.
            uint psize = 1 + pl0.Header.PayloadLength + pl1.Header.PayloadLength + 4 + pl2.Header.PayloadLength + 4 + pl3.Header.PayloadLength + 4 + pl4.Header.PayloadLength + 4 + plLen;
            packet.Payload.Payload = new byte[psize];
            // BitConverter.GetBytes on a bool gives one byte and on a uint gives four, matching
            // the index steps that follow. The byte order is the machine's own.
            BitConverter.GetBytes(_SystemChecks.SuccessStatus).CopyTo(packet.Payload.Payload, index);
            index += 1;
            PayloadToByteArray(pl0).CopyTo(packet.Payload.Payload, index);
            index += pl0.Header.PayloadLength;
            PayloadToByteArray(pl1).CopyTo(packet.Payload.Payload, index);
            index += pl1.Header.PayloadLength;
            // Each array is written as its count followed by its items. The stored count is
            // written, so it must equal the array length or the reader's count will disagree with
            // the items that follow.
            BitConverter.GetBytes(_MicrophoneCount).CopyTo(packet.Payload.Payload, index);
            index += 4;
            for (int i=0; i<plmic.Length; i++)
            {
                PayloadToByteArray(plmic[i]).CopyTo(packet.Payload.Payload, index);
                index += plmic[i].Header.PayloadLength;
            }
            PayloadToByteArray(pl2).CopyTo(packet.Payload.Payload, index);
            index += pl2.Header.PayloadLength;
            BitConverter.GetBytes(_TelcoReceiveCount).CopyTo(packet.Payload.Payload, index);
            index += 4;
            for (int i=0; i<pltel.Length; i++)
            {
                PayloadToByteArray(pltel[i]).CopyTo(packet.Payload.Payload, index);
                index += pltel[i].Header.PayloadLength;
            }
            PayloadToByteArray(pl3).CopyTo(packet.Payload.Payload, index);
            index += pl3.Header.PayloadLength;
            BitConverter.GetBytes(_BasicMicrophoneCount).CopyTo(packet.Payload.Payload, index);
            index += 4;
            for (int i=0; i<plbas.Length; i++)
            {
                PayloadToByteArray(plbas[i]).CopyTo(packet.Payload.Payload, index);
                index += plbas[i].Header.PayloadLength;
            }
            PayloadToByteArray(pl4).CopyTo(packet.Payload.Payload, index);
            index += pl4.Header.PayloadLength;
            BitConverter.GetBytes(_StandardMicrophoneCount).CopyTo(packet.Payload.Payload, index);
            index += 4;
            for (int i=0; i<plpgr.Length; i++)
            {
                PayloadToByteArray(plpgr[i]).CopyTo(packet.Payload.Payload, index);
                index += plpgr[i].Header.PayloadLength;
            }
            // Only after the whole payload is written can the total packet length be computed from
            // it.
            CalculatePacketLength(ref packet);
            return packet;
        }
        
        /// <note>virtual</note>
        public virtual bool SetPacketData(SPacket packet)
        {
            // Reads the fields in exactly the order GetPacketData writes them: flag, message,
            // result, then each count with its items, with a single object between the arrays.
            // ByteArrayToPayload moves packeti past each payload it reads.
            bool ok = true;
            if (packet.Payload.Header.PayloadType == 38)
            {
                try
                {
                    uint packeti = 0;
                    // A nonzero first byte reads as true. Message and Result go through their
                    // setters, so a string over 256 characters is not stored.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)packeti);
                    packeti += 1;
                    SPayload messagePayload = ByteArrayToPayload(packet.Payload.Payload,ref packeti);
                    Message = System.Text.Encoding.UTF8.GetString(messagePayload.Payload);
                    SPayload resultPayload = ByteArrayToPayload(packet.Payload.Payload,ref packeti);
                    Result = System.Text.Encoding.UTF8.GetString(resultPayload.Payload);
                    // The count comes from the data, so it is checked against the bytes left after
                    // it before an array of that size is allocated. An early return leaves the
                    // fields already read with their new values.
                    uint microphoneCount = BitConverter.ToUInt32(packet.Payload.Payload, (int)packeti);
                    if (!IsValidArrayCount(microphoneCount, packet.Payload.Payload, packeti + 4))
                    {
                        return false;
                    }
                    _MicrophoneCount = microphoneCount;
                    packeti += 4;
                    // The array field and the count are set directly rather than through the
                    // setter, and both come from the same decoded value, so they stay equal.
                    _Microphone = new CMicrophone[_MicrophoneCount];
                    for (int i=0; i<_MicrophoneCount; i++)
                    {
                    SPayload payload = ByteArrayToPayload(packet.Payload.Payload,ref packeti);
                        _Microphone[i] = new CMicrophone();
                        if (!_Microphone[i].SetPayloadData(payload, false))
                        {
                            ok = false;
                        break;
                        }
                    }
                    SPayload outputPayload = ByteArrayToPayload(packet.Payload.Payload,ref packeti);
                    // The single objects are updated in place, and their SetPayloadData results
                    // are not checked.
                    Output.SetPayloadData(outputPayload, false);
                    uint telcoReceiveCount = BitConverter.ToUInt32(packet.Payload.Payload, (int)packeti);
                    if (!IsValidArrayCount(telcoReceiveCount, packet.Payload.Payload, packeti + 4))
                    {
                        return false;
                    }
                    _TelcoReceiveCount = telcoReceiveCount;
                    packeti += 4;
                    _TelcoReceive = new CTelcoReceive[_TelcoReceiveCount];
                    for (int i=0; i<_TelcoReceiveCount; i++)
                    {
                    SPayload payload = ByteArrayToPayload(packet.Payload.Payload,ref packeti);
                        _TelcoReceive[i] = new CTelcoReceive();
                        if (!_TelcoReceive[i].SetPayloadData(payload, false))
                        {
                            ok = false;
                        break;
                        }
                    }
                    SPayload speakeroutputPayload = ByteArrayToPayload(packet.Payload.Payload,ref packeti);
                    SpeakerOutput.SetPayloadData(speakeroutputPayload, false);
                    uint basicMicrophoneCount = BitConverter.ToUInt32(packet.Payload.Payload, (int)packeti);
                    if (!IsValidArrayCount(basicMicrophoneCount, packet.Payload.Payload, packeti + 4))
                    {
                        return false;
                    }
                    _BasicMicrophoneCount = basicMicrophoneCount;
                    packeti += 4;
                    _BasicMicrophone = new CBasicMicrophone[_BasicMicrophoneCount];
                    for (int i=0; i<_BasicMicrophoneCount; i++)
                    {
                    SPayload payload = ByteArrayToPayload(packet.Payload.Payload,ref packeti);
                        _BasicMicrophone[i] = new CBasicMicrophone();
                        if (!_BasicMicrophone[i].SetPayloadData(payload, false))
                        {
                            ok = false;
                        break;
                        }
                    }
                    SPayload outputgrPayload = ByteArrayToPayload(packet.Payload.Payload,ref packeti);
                    OutputGR.SetPayloadData(outputgrPayload, false);
                    uint standardMicrophoneCount = BitConverter.ToUInt32(packet.Payload.Payload, (int)packeti);
                    if (!IsValidArrayCount(standardMicrophoneCount, packet.Payload.Payload, packeti + 4))
                    {
                        return false;
                    }
                    _StandardMicrophoneCount = standardMicrophoneCount;
                    packeti += 4;
                    _StandardMicrophone = new CStandardMicrophone[_StandardMicrophoneCount];
                    for (int i=0; i<_StandardMicrophoneCount; i++)
                    {
                    SPayload payload = ByteArrayToPayload(packet.Payload.Payload,ref packeti);
                        _StandardMicrophone[i] = new CStandardMicrophone();
                        if (!_StandardMicrophone[i].SetPayloadData(payload, false))
                        {
                            ok = false;
                        break;
                        }
                    }
                }
                catch
                {
                    ok = false;
                }
            }
            else
            {
                ok = false;
            }
            return ok;
        }
    
        /// <note>virtual</note>
        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool ok = true;
            try
            {
                XElement node = new XElement((name == "" ? "SystemChecks":name + "_SystemChecks"));
                // XmlArrayIndex records this object's position when it is written as an array
                // item, and FromXml uses it to pick the slot.
                node.SetAttributeValue("XmlArrayIndex", index);
                node.SetAttributeValue("SuccessStatus", _SystemChecks.SuccessStatus);
                node.SetAttributeValue("Message", _SystemChecks.Message);
                node.SetAttributeValue("Result", _SystemChecks.Result);
                // Attributes that FromXml did not recognise are written back, so an unknown
                // attribute survives a round trip.
                foreach (XAttribute attr in _UnknownAttributes)
                {
                    node.SetAttributeValue(attr.Name, attr.Value);
                }
                node.SetAttributeValue("_MicrophoneCount", _MicrophoneCount);
            XElement nodeMicrophone = new XElement("Microphone");
            // The loops use the stored count, not the array length. The setters keep the two
            // equal; a mismatch would skip items or index past the end.
            for (uint i=0; i<_MicrophoneCount; i++)
            {
                ok = Microphone[i].ToXml(ref nodeMicrophone,"Microphone",i);
                if (!ok)
                {
                    return ok;
                }
            }
            node.Add(nodeMicrophone);
                ok = Output.ToXml(ref node,"Output",0);
                if (!ok)
                {
                    return ok;
                }
                node.SetAttributeValue("_TelcoReceiveCount", _TelcoReceiveCount);
            XElement nodeTelcoReceive = new XElement("TelcoReceive");
            for (uint i=0; i<_TelcoReceiveCount; i++)
            {
                ok = TelcoReceive[i].ToXml(ref nodeTelcoReceive,"TelcoReceive",i);
                if (!ok)
                {
                    return ok;
                }
            }
            node.Add(nodeTelcoReceive);
                ok = SpeakerOutput.ToXml(ref node,"SpeakerOutput",0);
                if (!ok)
                {
                    return ok;
                }
                node.SetAttributeValue("_BasicMicrophoneCount", _BasicMicrophoneCount);
            XElement nodeBasicMicrophone = new XElement("BasicMicrophone");
            for (uint i=0; i<_BasicMicrophoneCount; i++)
            {
                ok = BasicMicrophone[i].ToXml(ref nodeBasicMicrophone,"BasicMicrophone",i);
                if (!ok)
                {
                    return ok;
                }
            }
            node.Add(nodeBasicMicrophone);
                ok = OutputGR.ToXml(ref node,"OutputGR",0);
                if (!ok)
                {
                    return ok;
                }
                node.SetAttributeValue("_StandardMicrophoneCount", _StandardMicrophoneCount);
            XElement nodeStandardMicrophone = new XElement("StandardMicrophone");
            for (uint i=0; i<_StandardMicrophoneCount; i++)
            {
                ok = StandardMicrophone[i].ToXml(ref nodeStandardMicrophone,"StandardMicrophone",i);
                if (!ok)
                {
                    return ok;
                }
            }
            node.Add(nodeStandardMicrophone);
                // Unrecognised child elements kept by FromXml are appended after the known ones.
                foreach (XElement element in _UnknownNodes)
                {
                    node.Add(element);
                }
                rootNode.Add(node);
            }
            catch
            {
                ok = false;
            }
            return ok;
        }
    
        /// <note>virtual</note>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool ok = true;
            uint indexValue = 0;
        // The unknown lists are cleared first so that repeated reads do not pile up stale entries.
        _UnknownAttributes.Clear();
        _UnknownNodes.Clear();
        // With sendNotifications false, the individual property events are suppressed, and the
        // finally block raises a single SystemChecks event instead.
        if (!sendNotifications) {_SendNotification = false;}
            try
            {
            foreach (XAttribute attribute in rootNode.Attributes())
            {
                string attributeName = attribute.Name.LocalName;
        switch(attributeName)
        {
            case "_MicrophoneCount":
                {
                    // Convert.ToUInt32 throws on text that is not a number in range, and that
                    // exception ends the read.
                    _MicrophoneCount = Convert.ToUInt32(attribute.Value);
                    break;
                }
            case "_TelcoReceiveCount":
                {
                    _TelcoReceiveCount = Convert.ToUInt32(attribute.Value);
                    break;
                }
            case "_BasicMicrophoneCount":
                {
                    _BasicMicrophoneCount = Convert.ToUInt32(attribute.Value);
                    break;
                }
            case "_StandardMicrophoneCount":
                {
                    _StandardMicrophoneCount = Convert.ToUInt32(attribute.Value);
                    break;
                }
            case "Message":
                {
                    Message = Convert.ToString(attribute.Value);
                    break;
                }
            case "Result":
                {
                    Result = Convert.ToString(attribute.Value);
                    break;
                }
            case "SuccessStatus":
                {
                    SuccessStatus = Convert.ToBoolean(attribute.Value);
                    break;
                }
            case "XmlArrayIndex":
                {
                    indexValue = Convert.ToUInt32(attribute.Value);
                    break;
                }
        default:
        {
            _UnknownAttributes.Add(attribute);
            break;
        }
        }
            }
            foreach (XNode node in rootNode.Elements())
            {
                XElement element = (XElement)node;
                string elementName = element.Name.LocalName;
        switch (elementName)
        {
            case "Microphone":
            case "Microphone_Microphone":
                {
                    // The array is replaced only when its length differs from the count read from
                    // the attributes. When it matches, existing items are kept and reused, and the
                    // setter brings the count back in line.
                    if (Microphone.Length != _MicrophoneCount)
                    {
                        Microphone = new CMicrophone[_MicrophoneCount];
                    }
                    foreach (XNode n in element.Elements())
                    {
                        XElement e = (XElement)n;
                        elementName = e.Name.LocalName;
                switch (elementName)
                {
                    case "Microphone":
                    case "Microphone_Microphone":
                    {
                        // The index comes from the item's own attribute, so the items may appear
                        // in any order. An item with no such attribute, or with an index at or
                        // beyond the count, throws.
                        indexValue = Convert.ToUInt32(e.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                        if (Microphone[indexValue] == null)
                        {
                        Microphone[indexValue] = new CMicrophone();
                        }
                        // An item's failure makes the whole read return false at once, leaving
                        // earlier fields updated.
                        ok = Microphone[indexValue].FromXml(e, "", isCopy, sendNotifications);
                        if (!ok)
                        {
                            return ok;
                        }
                    break;
                    }
                default:
                    {
                        // Unknown elements inside an array wrapper go into the same list as the
                        // top-level unknown elements.
                        _UnknownNodes.Add(e);
                        break;
                    }
                }
                    }
                    break;
                }
            case "Output":
            case "Output_Output":
                {
                // The single objects are filled in place and called with only the element and an
                // empty name.
                ok = Output.FromXml(element, "");
                    if (!ok)
                    {
                        return ok;
                    }
                    break;
                }
            case "TelcoReceive":
            case "TelcoReceive_TelcoReceive":
                {
                    if (TelcoReceive.Length != _TelcoReceiveCount)
                    {
                        TelcoReceive = new CTelcoReceive[_TelcoReceiveCount];
                    }
                    foreach (XNode n in element.Elements())
                    {
                        XElement e = (XElement)n;
                        elementName = e.Name.LocalName;
                switch (elementName)
                {
                    case "TelcoReceive":
                    case "TelcoReceive_TelcoReceive":
                    {
                        indexValue = Convert.ToUInt32(e.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                        if (TelcoReceive[indexValue] == null)
                        {
                        TelcoReceive[indexValue] = new CTelcoReceive();
                        }
                        ok = TelcoReceive[indexValue].FromXml(e, "", isCopy, sendNotifications);
                        if (!ok)
                        {
                            return ok;
                        }
                    break;
                    }
                default:
                    {
                        _UnknownNodes.Add(e);
                        break;
                    }
                }
                    }
                    break;
                }
            case "SpeakerOutput":
            case "SpeakerOutput_SpeakerOutput":
                {
                ok = SpeakerOutput.FromXml(element, "");
                    if (!ok)
                    {
                        return ok;
                    }
                    break;
                }
            case "BasicMicrophone":
            case "BasicMicrophone_BasicMicrophone":
                {
                    if (BasicMicrophone.Length != _BasicMicrophoneCount)
                    {
                        BasicMicrophone = new CBasicMicrophone[_BasicMicrophoneCount];
                    }
                    foreach (XNode n in element.Elements())
                    {
                        XElement e = (XElement)n;
                        elementName = e.Name.LocalName;
                switch (elementName)
                {
                    case "BasicMicrophone":
                    case "BasicMicrophone_BasicMicrophone":
                    {
                        indexValue = Convert.ToUInt32(e.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                        if (BasicMicrophone[indexValue] == null)
                        {
                        BasicMicrophone[indexValue] = new CBasicMicrophone();
                        }
                        ok = BasicMicrophone[indexValue].FromXml(e, "", isCopy, sendNotifications);
                        if (!ok)
                        {
                            return ok;
                        }
                    break;
                    }
                default:
                    {
                        _UnknownNodes.Add(e);
                        break;
                    }
                }
                    }
                    break;
                }
            case "OutputGR":
            case "OutputGR_OutputGR":
                {
                ok = OutputGR.FromXml(element, "");
                    if (!ok)
                    {
                        return ok;
                    }
                    break;
                }
            case "StandardMicrophone":
            case "StandardMicrophone_StandardMicrophone":
                {
                    if (StandardMicrophone.Length != _StandardMicrophoneCount)
                    {
                        StandardMicrophone = new CStandardMicrophone[_StandardMicrophoneCount];
                    }
                    foreach (XNode n in element.Elements())
                    {
                        XElement e = (XElement)n;
                        elementName = e.Name.LocalName;
                switch (elementName)
                {
                    case "StandardMicrophone":
                    case "StandardMicrophone_StandardMicrophone":
                    {
                        indexValue = Convert.ToUInt32(e.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                        if (StandardMicrophone[indexValue] == null)
                        {
                        StandardMicrophone[indexValue] = new CStandardMicrophone();
                        }
                        ok = StandardMicrophone[indexValue].FromXml(e, "", isCopy, sendNotifications);
                        if (!ok)
                        {
                            return ok;
                        }
                    break;
                    }
                default:
                    {
                        _UnknownNodes.Add(e);
                        break;
                    }
                }
                    }
                    break;
                }
        default:
            {
                _UnknownNodes.Add(element);
                break;
            }
        }
            }
            }
            finally
            {
        // The finally block restores notifications even when an exception is thrown, so one failed
        // read cannot leave events switched off.
        if (!sendNotifications) {_SendNotification = true; OnPropertyChanged("SystemChecks");}
            }
            return ok;
        }
    
        /// <summary>
        /// Accepts every bool; kept to match the other validators.
        /// </summary>
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            bool ok = true;
            return ok;
        }
        /// <summary>
        /// Rejects null and any string longer than 256 characters; the empty string is allowed.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool ok = true;
            if (message == null || message.Length < 0 || message.Length > (256))
            {
                ok = false;
            }
            return ok;
        }
        protected bool IsValidResult(string result)
        {
            bool ok = true;
            if (result == null || result.Length < 0 || result.Length > (256))
            {
                ok = false;
            }
            return ok;
        }
        /// <summary>
        /// Each array element takes at least one byte, so a count larger than the bytes left cannot
        /// be valid. For example, with 20 bytes and index 12, counts up to 8 pass and 9 fails. The
        /// first test comes first, so the unsigned subtraction never wraps below zero.
        /// </summary>
        private static bool IsValidArrayCount(uint count, byte[] data, uint index)
        {
            // every element occupies at least one byte of the remaining data
            return index <= (uint)data.Length && count <= (uint)data.Length - index;
        }
        /// <summary>
        /// Holds the three scalar fields that the properties, Equals, the packet code and the XML
        /// code read and write.
        /// </summary>
        private SSystemChecks _SystemChecks;
    [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
        private struct SSystemChecks
        {
            public bool SuccessStatus;
            public string Message;
            public string Result;
        }
    
        /// <summary>
        /// Rebuilds the array with a fresh item in each slot, sized from the stored count, so the
        /// count must be set before this is called.
        /// </summary>
        private void SetMicrophoneArray()
        {
            _Microphone = new CMicrophone[_MicrophoneCount];
            for (int i = 0; i < _MicrophoneCount; i++)
            {
                _Microphone[i] = new CMicrophone();
            }
        }
        /// <summary>
        /// The array and its count must stay equal: GetPacketData writes the count, and ToXml loops
        /// over it.
        /// </summary>
        private CMicrophone[] _Microphone;
        private uint _MicrophoneCount;
        
        private COutput _Output = new COutput();
        private void SetTelcoReceiveArray()
        {
            _TelcoReceive = new CTelcoReceive[_TelcoReceiveCount];
            for (int i = 0; i < _TelcoReceiveCount; i++)
            {
                _TelcoReceive[i] = new CTelcoReceive();
            }
        }
        private CTelcoReceive[] _TelcoReceive;
        private uint _TelcoReceiveCount;
        
        private CSpeakerOutput _SpeakerOutput = new CSpeakerOutput();
        private void SetBasicMicrophoneArray()
        {
            _BasicMicrophone = new CBasicMicrophone[_BasicMicrophoneCount];
            for (int i = 0; i < _BasicMicrophoneCount; i++)
            {
                _BasicMicrophone[i] = new CBasicMicrophone();
            }
        }
        private CBasicMicrophone[] _BasicMicrophone;
        private uint _BasicMicrophoneCount;
        
        private COutputGR _OutputGR = new COutputGR();
        private void SetStandardMicrophoneArray()
        {
            _StandardMicrophone = new CStandardMicrophone[_StandardMicrophoneCount];
            for (int i = 0; i < _StandardMicrophoneCount; i++)
            {
                _StandardMicrophone[i] = new CStandardMicrophone();
            }
        }
        private CStandardMicrophone[] _StandardMicrophone;
        private uint _StandardMicrophoneCount;
        
        /// <summary>
        /// Protected so that derived classes can read or add to the preserved XML that ToXml writes
        /// back.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Cleared only while FromXml runs with notifications off, and set back in its finally
        /// block.
        /// </summary>
        private bool _SendNotification = true;
    
        /// <summary>
        /// Compares each item in order using the item's own Equals. A length mismatch is false at
        /// once, and a null argument throws because its Length is read.
        /// </summary>
        public bool MicrophoneEquals(CMicrophone[] other)
        {
            bool ok = true;
            if (_Microphone.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ok = _Microphone[i].Equals(other[i]);
            if (!ok) {break;}
            }
            return ok;
        }
        public bool OutputEquals(COutput other)
        {
            return _Output.Equals(other);
        }
        public bool TelcoReceiveEquals(CTelcoReceive[] other)
        {
            bool ok = true;
            if (_TelcoReceive.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ok = _TelcoReceive[i].Equals(other[i]);
            if (!ok) {break;}
            }
            return ok;
        }
        public bool SpeakerOutputEquals(CSpeakerOutput other)
        {
            return _SpeakerOutput.Equals(other);
        }
        public bool BasicMicrophoneEquals(CBasicMicrophone[] other)
        {
            bool ok = true;
            if (_BasicMicrophone.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ok = _BasicMicrophone[i].Equals(other[i]);
            if (!ok) {break;}
            }
            return ok;
        }
        public bool OutputGREquals(COutputGR other)
        {
            return _OutputGR.Equals(other);
        }
        public bool StandardMicrophoneEquals(CStandardMicrophone[] other)
        {
            bool ok = true;
            if (_StandardMicrophone.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ok = _StandardMicrophone[i].Equals(other[i]);
            if (!ok) {break;}
            }
            return ok;
        }
        
        /// <summary>
        /// Virtual, so a derived class can replace how handlers are stored.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached and notifications are not suppressed by
        /// FromXml.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((PropertyChanged != null) && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

    }
    // END OF CSystemChecks CLASS
}
