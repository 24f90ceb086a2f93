/*
 * Converts a kernel configuration object to and from a framed binary payload and an XML element,
 * and answers location-based lookups for itself and its children. The object holds a name and ID,
 * a device, a location ID and timed events, plus four arrays: microphones, GPIO pins, macros and
 * outputs. GetPayloadData and SetPayloadData walk the same field order, each array preceded by a
 * 4-byte count. ToXml and FromXml round-trip the same data, and keep unrecognised attributes and
 * elements so they are written back out. SetLocationNodes must run before GetLocalObject, GetValue
 * or SetValue can route to a child, because routing compares each object's stored location chain.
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
    /// <summary>
    /// Acts as a configuration node that owns its sub-objects outright: SetValues and the parsers
    /// replace them with fresh instances rather than sharing references with the source.
    /// </summary>
    public class CSundanceKernel : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the two scalar properties, Name and ID, that are written directly into the payload
        /// and the XML attributes; the array and child objects live in separate fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SSundanceKernel
        {
            public string Name;
            public UInt32 ID;
        }

        /// <summary>
        /// Backing store for Name and ID; the public setters write here only after validation
        /// passes.
        /// </summary>
        private SSundanceKernel _SundanceKernel;
        private CGRDevice _Device = new CGRDevice();
        private CBasicMicrophone[] _BasicMicrophone;
        /// <summary>
        /// Each count field mirrors the length of its array and is written as the 4-byte count
        /// ahead of that array in the payload and as the matching "_...Count" XML attribute; the
        /// array property setters keep the two in step.
        /// </summary>
        private UInt32 _BasicMicrophoneCount;
        private CLocationID _LocationID = new CLocationID();
        private CTimedEvents _TimedEvents = new CTimedEvents();
        private CGPIOPin[] _GPIOPin;
        private UInt32 _GPIOPinCount;
        private CMacro[] _Macro;
        private UInt32 _MacroCount;

        private COutputGR[] _OutputGR;
        private UInt32 _OutputGRCount;


        /// <summary>
        /// XML elements that FromXml did not recognise; ToXml appends them unchanged so unknown
        /// content survives a read-write cycle.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// XML attributes on the root element that FromXml did not recognise, re-emitted by ToXml.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// When false, OnPropertyChanged raises nothing; the parsers clear it during bulk loads and
        /// restore it afterwards.
        /// </summary>
        private Boolean _SendNotification = true;

        /// <summary>
        /// Every array starts as a zero-length instance rather than null, so later code can read
        /// Length and loop over it without null checks.
        /// </summary>
        public CSundanceKernel()
        {
            _SundanceKernel.Name = String.Empty;
            _BasicMicrophoneCount = 0;
            _BasicMicrophone = new CBasicMicrophone[_BasicMicrophoneCount];
            _GPIOPinCount = 0;
            _GPIOPin = new CGPIOPin[_GPIOPinCount];
            _MacroCount = 0;
            _Macro = new CMacro[_MacroCount];
            _OutputGRCount = 0;
            _OutputGR = new COutputGR[_OutputGRCount];
            // Runs after the arrays exist, because SetDefaultValues assigns through the array
            // properties and reads their lengths.
            SetDefaultValues();
        }

        public CSundanceKernel(CSundanceKernel sundancekernel) : this()
        {
            // Runs after this(), so the defaults are in place first and the copy then replaces
            // every field with deep copies from the source.
            SetValues(sundancekernel);
        }

        public CSundanceKernel(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload);
        }

        /// <summary>
        /// Expects data to start with one complete framed payload at offset 0; ByteArrayToPayload
        /// advances index past it, and any bytes after that are ignored.
        /// </summary>
        public CSundanceKernel(Byte[] data) : this()
        {
            UInt32 index = 0;
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref index);
            SetPayloadData(payload);
        }

        ~CSundanceKernel()
        {

        }

        #region Properties
        public String Name
        {
            get { return _SundanceKernel.Name; }
            // An invalid name (null or longer than 256 characters) is dropped silently: the old
            // value stays and no change event is raised.
            set
            {
                String name = value;
                if (IsValidName(name))
                {
                    _SundanceKernel.Name = name;
                    OnPropertyChanged("Name");
                }
            }
        }

        public UInt32 ID
        {
            get { return _SundanceKernel.ID; }
            set
            {
                UInt32 id = value;
                if (id > UInt32.MaxValue)
                    id = UInt32.MaxValue;
                if (id < 0)
                    id = 0;
                if (IsValidID(id))
                {
                    _SundanceKernel.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }


        public CGRDevice Device
        {
            get { return _Device; }
            set { _Device = value; }
        }

        /// <summary>
        /// Assigning a new array also resets the count used for serialisation, so callers should go
        /// through this property rather than the field; a null value throws on value.Length.
        /// </summary>
        public CBasicMicrophone[] BasicMicrophone
        {
            get { return _BasicMicrophone; }
            set
            {
                _BasicMicrophone = value;
                _BasicMicrophoneCount = (UInt32)value.Length;
            }
        }

        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }

        public CTimedEvents TimedEvents
        {
            get { return _TimedEvents; }
            set { _TimedEvents = value; }
        }

        public CGPIOPin[] GPIOPin
        {
            get { return _GPIOPin; }
            set
            {
                _GPIOPin = value;
                _GPIOPinCount = (UInt32)value.Length;
            }
        }

        public CMacro[] Macro
        {
            get { return _Macro; }
            set
            {
                _Macro = value;
                _MacroCount = (UInt32)value.Length;
            }
        }

        public COutputGR[] OutputGR
        {
            get { return _OutputGR; }
            set
            {
                _OutputGR = value;
                _OutputGRCount = (UInt32)value.Length;
            }
        }

        #endregion

        #region ConstProperties
        /// <summary>
        /// Metadata describing the Name property; Name_Max matches the 256-character limit enforced
        /// by IsValidName.
        /// </summary>
        public static UInt32 Name_Max
        {
            get { return 256; }
        }

        public static UInt32 Name_Min
        {
            get { return 0; }
        }

        public static String Name_Default
        {
            get { return "1"; }
        }

        public static UInt32 Name_Increment
        {
            get { return 1; }
        }

        public static byte Name_Precision
        {
            get { return 1; }
        }

        public static Boolean Name_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 Name_ArrayCount
        {
            get { return 0; }
        }

        public static String Name_Description
        {
            get { return "Name is the user defined name that will be given to an object."; }
        }

        public static UInt32 Name_PropertyID
        {
            get { return 0; }
        }

        public static UInt32 ID_Max
        {
            get { return UInt32.MaxValue; }
        }

        public static UInt32 ID_Min
        {
            get { return 0; }
        }

        public static UInt32 ID_Default
        {
            get { return 0; }
        }

        public static UInt32 ID_Increment
        {
            get { return 1; }
        }

        public static byte ID_Precision
        {
            get { return 1; }
        }

        public static Boolean ID_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 ID_ArrayCount
        {
            get { return 0; }
        }

        public static String ID_Description
        {
            get { return "ID is a value that will uniquely identify an object."; }
        }

        /// <summary>
        /// Property number 154 is the key GetValue and SetValue use to reach ID, as 0 reaches Name.
        /// </summary>
        public static UInt32 ID_PropertyID
        {
            get { return 154; }
        }

        #endregion

        /// <summary>
        /// Resets this object to defaults through the public setters, so change events can fire if
        /// anyone is subscribed. All four arrays are rebuilt at length zero, so their fill loops
        /// run no iterations; the device and timed events each get ID 1.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Properties
            Name = "";
            ID = 0;
            Device.SetDefaultValues();
            Device.ID = 1;
            _BasicMicrophoneCount = 0;
            BasicMicrophone = new CBasicMicrophone[_BasicMicrophoneCount];
            for (int i = 0; i < _BasicMicrophone.Length; i++)
            {
                BasicMicrophone[i] = new CBasicMicrophone();
                BasicMicrophone[i].ID = (UInt32)i;
            }
            LocationID.SetDefaultValues();
            TimedEvents.SetDefaultValues();
            TimedEvents.ID = 1;
            _GPIOPinCount = 0;
            GPIOPin = new CGPIOPin[_GPIOPinCount];
            for (int i = 0; i < _GPIOPin.Length; i++)
            {
                GPIOPin[i] = new CGPIOPin();
                GPIOPin[i].ID = (UInt32)i;
            }
            _MacroCount = 0;
            Macro = new CMacro[_MacroCount];
            for (int i = 0; i < _Macro.Length; i++)
            {
                Macro[i] = new CMacro();
                Macro[i].ID = (UInt32)i;
            }
            _OutputGRCount = 0;
            OutputGR = new COutputGR[_OutputGRCount];
            for (int i = 0; i < _OutputGR.Length; i++)
            {
                OutputGR[i] = new COutputGR();
                OutputGR[i].ID = (UInt32)i;
            }
}

        /// <summary>
        /// Deep-copies another kernel: every child and every array element is rebuilt through its
        /// copy constructor, so later edits to the source never reach this object. Name goes
        /// through its setter, so a name that fails validation leaves the current one in place.
        /// </summary>
        public void SetValues(CSundanceKernel sundancekernel)
        {
            // Properties
            Name = sundancekernel.Name;
            ID = sundancekernel.ID;
            Device = new CGRDevice(sundancekernel.Device);
            BasicMicrophone = new CBasicMicrophone[sundancekernel.BasicMicrophone.Length];
            for (int i = 0; i < BasicMicrophone.Length; i++)
            {
                BasicMicrophone[i] = new CBasicMicrophone(sundancekernel.BasicMicrophone[i]);
            }
            LocationID = new CLocationID(sundancekernel.LocationID);
            TimedEvents = new CTimedEvents(sundancekernel.TimedEvents);
            GPIOPin = new CGPIOPin[sundancekernel.GPIOPin.Length];
            for (int i = 0; i < GPIOPin.Length; i++)
            {
                GPIOPin[i] = new CGPIOPin(sundancekernel.GPIOPin[i]);
            }
            Macro = new CMacro[sundancekernel.Macro.Length];
            for (int i = 0; i < Macro.Length; i++)
            {
                Macro[i] = new CMacro(sundancekernel.Macro[i]);
            }
            OutputGR = new COutputGR[sundancekernel.OutputGR.Length];
            for (int i = 0; i < OutputGR.Length; i++)
            {
                OutputGR[i] = new COutputGR(sundancekernel.OutputGR[i]);
            }
        }

        /// <summary>
        /// Compares the scalars, the single children including LocationID, and each array element
        /// by element in order; a different array length makes the objects unequal.
        /// </summary>
        public override bool Equals(object other)
        {
            if (!(other is CSundanceKernel))
                return false;
            return (
                _SundanceKernel.Name == ((CSundanceKernel)other)._SundanceKernel.Name &&
                _SundanceKernel.ID == ((CSundanceKernel)other)._SundanceKernel.ID &&
                _Device.Equals(((CSundanceKernel)other)._Device) &&
                BasicMicrophoneEquals(((CSundanceKernel)other)._BasicMicrophone) &&
                _LocationID.Equals(((CSundanceKernel)other)._LocationID) &&
                _TimedEvents.Equals(((CSundanceKernel)other)._TimedEvents) &&
                GPIOPinEquals(((CSundanceKernel)other)._GPIOPin) &&
                MacroEquals(((CSundanceKernel)other)._Macro) &&
                OutputGREquals(((CSundanceKernel)other)._OutputGR)
                    );
        }

        /// <summary>
        /// Hashes only ID, which stays consistent with Equals because equal objects always share an
        /// ID.
        /// </summary>
        public override int GetHashCode()
        {
            return _SundanceKernel.ID.GetHashCode();
        }

        public override String ToString()
        {
            String x = Name;
            // An empty name falls back to the runtime type name, so lists never show a blank
            // entry.
            if (x == String.Empty)
                x = base.ToString();
            return x;
        }

        /// <summary>
        /// Checks only Name and ID; the children are not validated here.
        /// </summary>
        public virtual Boolean IsValid()
        {
            return
                IsValidName(_SundanceKernel.Name) &&
                IsValidID(_SundanceKernel.ID);
        }

        /// <summary>
        /// Builds a type-1099 payload in a fixed order: the name as a nested string payload, the
        /// 4-byte ID, the device payload, the microphone count and microphones, the location
        /// payload, the timed-events payload, then the count and elements of the GPIO, macro and
        /// output arrays. Every child is serialised first so the buffer can be sized exactly. Child
        /// failures are ANDed into the result, but serialisation continues; an exception yields
        /// false.
        /// </summary>
        public virtual Boolean GetPayloadData(out C1Packet.SPayload payload)
        {
            Boolean success = true;
            C1Packet.InitPayload(out payload, 1099, 9);
            try
            {
                C1Packet.SPayload name = C1Packet.CreateStringPayload(_SundanceKernel.Name, 0);
                C1Packet.SPayload device;
                success &= _Device.GetPayloadData(out device);
                // Running total of the lengths of every array element across all four arrays, used
                // to size the buffer once.
                UInt32 childPayloadSize = 0;
                C1Packet.SPayload[] basicMicrophone = new C1Packet.SPayload[_BasicMicrophone.Length];
                for (int i = 0; i < _BasicMicrophone.Length; i++)
                {
                    success &= _BasicMicrophone[i].GetPayloadData(out basicMicrophone[i]);
                    // The same Header.PayloadLength value both sizes the buffer here and advances
                    // the write index below, which keeps sizing and writing in agreement.
                    childPayloadSize += basicMicrophone[i].Header.PayloadLength;
                }
                C1Packet.SPayload locationID;
                success &= _LocationID.GetPayloadData(out locationID);
                C1Packet.SPayload timedEvents;
                success &= _TimedEvents.GetPayloadData(out timedEvents);
                C1Packet.SPayload[] gPIOPin = new C1Packet.SPayload[_GPIOPin.Length];
                for (int i = 0; i < _GPIOPin.Length; i++)
                {
                    success &= _GPIOPin[i].GetPayloadData(out gPIOPin[i]);
                    childPayloadSize += gPIOPin[i].Header.PayloadLength;
                }
                C1Packet.SPayload[] macro = new C1Packet.SPayload[_Macro.Length];
                for (int i = 0; i < _Macro.Length; i++)
                {
                    success &= _Macro[i].GetPayloadData(out macro[i]);
                    childPayloadSize += macro[i].Header.PayloadLength;
                }
                C1Packet.SPayload[] outputGR = new C1Packet.SPayload[_OutputGR.Length];
                for (int i = 0; i < _OutputGR.Length; i++)
                {
                    success &= _OutputGR[i].GetPayloadData(out outputGR[i]);
                    childPayloadSize += outputGR[i].Header.PayloadLength;
                }
                UInt32 index = 0;
                // The five 4-byte terms are the ID and the four array counts. For example, with
                // empty arrays, a 10-byte name, a 40-byte device, 30-byte location and 50-byte
                // timed events, the size is 10+4+40+4+30+50+4+4+4 = 150.
                UInt32 payloadSize = name.Header.PayloadLength + 4 +
                    device.Header.PayloadLength + 4 +
                    locationID.Header.PayloadLength + timedEvents.Header.PayloadLength + 4 + 4 + 4 +
                    childPayloadSize;
                payload.Payload = new byte[payloadSize];
                C1Packet.PayloadToByteArray(name).CopyTo(payload.Payload, index);
                index += name.Header.PayloadLength;
                // BitConverter writes in the machine's byte order, and SetPayloadData reads back
                // with the same converter.
                BitConverter.GetBytes(_SundanceKernel.ID).CopyTo(payload.Payload, index);
                index += 4;
                C1Packet.PayloadToByteArray(device).CopyTo(payload.Payload, index);
                index += device.Header.PayloadLength;
                // Writes the count field, not the array length; the BasicMicrophone property
                // setter keeps the two equal.
                BitConverter.GetBytes(_BasicMicrophoneCount).CopyTo(payload.Payload, index);
                index += 4;
                for (int i = 0; i < basicMicrophone.Length; i++)
                {
                    C1Packet.PayloadToByteArray(basicMicrophone[i]).CopyTo(payload.Payload, index);
                    index += basicMicrophone[i].Header.PayloadLength;
                }
                C1Packet.PayloadToByteArray(locationID).CopyTo(payload.Payload, index);
                index += locationID.Header.PayloadLength;
                C1Packet.PayloadToByteArray(timedEvents).CopyTo(payload.Payload, index);
                index += timedEvents.Header.PayloadLength;
                BitConverter.GetBytes(_GPIOPinCount).CopyTo(payload.Payload, index);
                index += 4;
                for (int i = 0; i < gPIOPin.Length; i++)
                {
                    C1Packet.PayloadToByteArray(gPIOPin[i]).CopyTo(payload.Payload, index);
                    index += gPIOPin[i].Header.PayloadLength;
                }
                BitConverter.GetBytes(_MacroCount).CopyTo(payload.Payload, index);
                index += 4;
                for (int i = 0; i < macro.Length; i++)
                {
                    C1Packet.PayloadToByteArray(macro[i]).CopyTo(payload.Payload, index);
                    index += macro[i].Header.PayloadLength;
                }
                BitConverter.GetBytes(_OutputGRCount).CopyTo(payload.Payload, index);
                index += 4;
                for (int i = 0; i < outputGR.Length; i++)
                {
                    C1Packet.PayloadToByteArray(outputGR[i]).CopyTo(payload.Payload, index);
                    index += outputGR[i].Header.PayloadLength;
                }
                // Runs last, once Payload holds every byte.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Parses a type-1099 payload in exactly the order GetPayloadData writes it, advancing one
        /// shared index through the buffer. With isCopy set, Name, ID and the location are left as
        /// they are, so the target keeps its own identity while taking the rest of the content.
        /// With sendNotifications false, per-property events are suppressed and a single
        /// "SundanceKernel" event is raised at the end. Each array is replaced by new elements
        /// built from the stream. Any exception is caught and reported as false.
        /// </summary>
        public virtual Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false,  Boolean sendNotifications = true)
        {
            Boolean success = true;
            // Any other payload type is rejected without touching this object.
            if (payload.Header.PayloadType == 1099)
            {
                try
                {
                    if (!sendNotifications)
                        _SendNotification = false;
                    UInt32 index = 0;
                    C1Packet.SPayload name = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    if (!isCopy)
                        Name = Encoding.UTF8.GetString(name.Payload);
                    // The ID is read at the current index, which ByteArrayToPayload has already
                    // moved past the name; the index still advances by 4 even when isCopy skips
                    // the assignment, so later fields stay aligned.
                    if (!isCopy)
                        ID = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += 4;
                    C1Packet.SPayload device = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Device.SetPayloadData(device, isCopy, sendNotifications);
                    // The count is checked against the bytes remaining before the array is
                    // allocated.
                    _BasicMicrophoneCount = ReadElementCount(payload.Payload, ref index);
                    // Assigns the field directly, so the count read from the stream and the array
                    // length match without going through the property setter.
                    _BasicMicrophone = new CBasicMicrophone[_BasicMicrophoneCount];
                    for (int i = 0; i < _BasicMicrophoneCount; i++)
                    {
                        C1Packet.SPayload basicMicrophone = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                        BasicMicrophone[i] = new CBasicMicrophone();
                        if (!BasicMicrophone[i].SetPayloadData(basicMicrophone, isCopy, sendNotifications))
                        {
                            success = false;
                            break;
                        }
                    }
                    C1Packet.SPayload locationID = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    if (!isCopy)
                        LocationID.SetPayloadData(locationID, isCopy, sendNotifications);
                    C1Packet.SPayload timedEvents = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    TimedEvents.SetPayloadData(timedEvents, isCopy, sendNotifications);
                    _GPIOPinCount = ReadElementCount(payload.Payload, ref index);
                    _GPIOPin = new CGPIOPin[_GPIOPinCount];
                    for (int i = 0; i < _GPIOPinCount; i++)
                    {
                        C1Packet.SPayload gPIOPin = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                        GPIOPin[i] = new CGPIOPin();
                        if (!GPIOPin[i].SetPayloadData(gPIOPin, isCopy, sendNotifications))
                        {
                            success = false;
                            break;
                        }
                    }
                    _MacroCount = ReadElementCount(payload.Payload, ref index);
                    _Macro = new CMacro[_MacroCount];
                    for (int i = 0; i < _MacroCount; i++)
                    {
                        C1Packet.SPayload macro = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                        Macro[i] = new CMacro();
                        if (!Macro[i].SetPayloadData(macro, isCopy, sendNotifications))
                        {
                            success = false;
                            break;
                        }
                    }
                    _OutputGRCount = ReadElementCount(payload.Payload, ref index);
                    _OutputGR = new COutputGR[_OutputGRCount];
                    for (int i = 0; i < _OutputGRCount; i++)
                    {
                        C1Packet.SPayload outputGR = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                        OutputGR[i] = new COutputGR();
                        if (!OutputGR[i].SetPayloadData(outputGR, isCopy, sendNotifications))
                        {
                            success = false;
                            break;
                        }
                    }
                    // Restores notifications and announces the whole object as changed in one
                    // event, instead of one event per field.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("SundanceKernel");
                    }
                }
                catch
                {
                    success = false;
                    // After a failure the flag is restored but no change event is raised.
                    if (!sendNotifications)
                        _SendNotification = true;
                }
            }
            else
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Builds this object's location chain by copying the parent's nodes and appending one node
        /// (ObjectID = this ID, Type = 1099), then pushes the chain down to every child so each can
        /// append its own node. For example, a parent chain of 2 nodes gives this object Count 3.
        /// Because ID is captured here, the method has to run again after ID changes. With addNode
        /// false, the existing chain is only passed on to the children.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, Boolean addNode = true)
        {
            if (addNode)
            {
                CIDNode newNode = new CIDNode();
                newNode.ObjectID = ID;
                newNode.Type = 1099;
                CIDNode[] childNodes = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    childNodes[i] = nodes[i];
                }
                childNodes[childNodes.Length - 1] = newNode;
                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)childNodes.Length;
                LocationID.IDNode = childNodes;
                C1Packet.SPayload payload;
                // Serialises the new location once, only to learn its encoded length for
                // TotalSize.
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
            _Device.SetLocationNodes(LocationID.IDNode);
            foreach (CBasicMicrophone obj in _BasicMicrophone)
                obj.SetLocationNodes(LocationID.IDNode);
            _TimedEvents.SetLocationNodes(LocationID.IDNode);
            foreach (CGPIOPin obj in _GPIOPin)
                obj.SetLocationNodes(LocationID.IDNode);
            foreach (CMacro obj in _Macro)
                obj.SetLocationNodes(LocationID.IDNode);
            foreach (COutputGR obj in _OutputGR)
                obj.SetLocationNodes(LocationID.IDNode);
        }

        /// <summary>
        /// Resolves a location path: if this object's chain is a prefix of the requested chain, an
        /// equal length returns this object and a longer one asks the children. For example, a
        /// stored chain of 2 nodes and a matching request of 3 nodes goes to
        /// GetLocalObjectFromChild. A request shorter than this chain, or one that differs in any
        /// shared position, returns null.
        /// </summary>
        public virtual Object GetLocalObject(CLocationID locationid)
        {
            Object x = null;
            CLocationID li = LocationID;
            if (li.Count <= locationid.Count)
            {
                bool y = true;
                for (ushort i = 0; i < li.Count; i++)
                {
                    if (!li.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        y = false;
                        break;
                    }
                }

                if (y)
                {
                    if (locationid.Count > li.Count)
                        x = GetLocalObjectFromChild(locationid);
                    else
                        x = this;
                }
            }
            return x;
        }

        /// <summary>
        /// Follows the same prefix test as GetLocalObject, but nodes are compared with != here
        /// instead of Equals. On an exact match it copies obj in through SetValues, and only when
        /// obj is a CSundanceKernel; a longer path is passed to the children.
        /// </summary>
        public virtual Boolean SetLocalObject(CLocationID locationid, Object obj)
        {
            Boolean b = false;
            CLocationID li = LocationID;
            if (li.Count <= locationid.Count)
            {
                bool y = true;
                for (ushort i = 0; i < li.Count; i++)
                {
                    if (li.IDNode[i] != locationid.IDNode[i])
                    {
                        y = false;
                        break;
                    }
                }

                if (y)
                {
                    if (locationid.Count > li.Count)
                        b = SetLocalObjectToChild(locationid, obj);
                    else if (obj is CSundanceKernel)
                    {
                        SetValues((CSundanceKernel)obj);
                        b = true;
                    }
                }
            }
            return b;
        }

        /// <summary>
        /// Looks up the target object first; if it is this kernel, property 0 returns Name and 154
        /// returns ID, and any other id returns null. A child target is asked through a dynamic
        /// call, so the child only needs a matching GetValue method at run time.
        /// </summary>
        public virtual Object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            Object b = null;
            Object x = GetLocalObject(locationid);
            if (x != null)
            {
                if (x is CSundanceKernel)
                {
                    switch (propertyid)
                    {
                        case 0:
                            b = Name;
                            break;
                        case 154:
                            b = ID;
                            break;

                    }
                }
                else
                    b = ((dynamic)x).GetValue(locationid, propertyid);
            }
            return b;
        }

        /// <summary>
        /// Returns true whenever the target is this kernel, whatever the property id and even if
        /// the setter rejected the value. Convert throws on values it cannot convert, and that
        /// exception reaches the caller.
        /// </summary>
        public virtual Boolean SetValue(CLocationID locationid, UInt32 propertyid, Object value)
        {
            Boolean b = false;
            Object x = GetLocalObject(locationid);
            if (x != null)
            {
                if (x is CSundanceKernel)
                {
                    switch (propertyid)
                    {
                        case 0:
                            Name = Convert.ToString(value);
                            break;
                        case 154:
                            ID = Convert.ToUInt32(value);
                            break;

                    }
                    b = true;
                }
                else
                    b = ((dynamic)x).SetValue(locationid, propertyid, value);
            }
            return b;
        }

        /// <summary>
        /// Writes an element named "SundanceKernel", or name + "_SundanceKernel" when a prefix is
        /// given. The scalars, array counts and XmlArrayIndex become attributes; each child becomes
        /// a sub-element, and each array sits in its own wrapper element. The node is added to
        /// rootNode only at the very end, so an early return on a child failure leaves rootNode
        /// unchanged.
        /// </summary>
        public virtual Boolean ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
        {
            Boolean success = true;
            try
            {
                XElement node = new XElement(name == "" ? "SundanceKernel" : name + "_SundanceKernel");
                node.SetAttributeValue("XmlArrayIndex", index);
                node.SetAttributeValue("Name", _SundanceKernel.Name);
                node.SetAttributeValue("ID", _SundanceKernel.ID);
                // Re-emits attributes captured by FromXml; one with the same name as an attribute
                // already set would overwrite it.
                foreach (XAttribute xAtt in _UnknownAttributes)
                {
                    node.SetAttributeValue(xAtt.Name, xAtt.Value);
                }
                success = Device.ToXml(ref node, "Device", 0);
                if (!success)
                    return success;
                node.SetAttributeValue("_BasicMicrophoneCount", _BasicMicrophoneCount);
                XElement basicMicrophone = new XElement("BasicMicrophone");
                // Each element is written with its position as its XmlArrayIndex, which FromXml
                // later uses to place it back in the same slot.
                for (UInt32 i = 0; i < _BasicMicrophoneCount; i++)
                {
                    success = BasicMicrophone[i].ToXml(ref basicMicrophone, "BasicMicrophone", i);
                    if (!success)
                        return success;
                }
                node.Add(basicMicrophone);
                success = LocationID.ToXml(ref node, "LocationID", 0);
                if (!success)
                    return success;
                success = TimedEvents.ToXml(ref node, "TimedEvents", 0);
                if (!success)
                    return success;
                node.SetAttributeValue("_GPIOPinCount", _GPIOPinCount);
                XElement gPIOPin = new XElement("GPIOPin");
                for (UInt32 i = 0; i < _GPIOPinCount; i++)
                {
                    success = GPIOPin[i].ToXml(ref gPIOPin, "GPIOPin", i);
                    if (!success)
                        return success;
                }
                node.Add(gPIOPin);
                node.SetAttributeValue("_MacroCount", _MacroCount);
                XElement macro = new XElement("Macro");
                for (UInt32 i = 0; i < _MacroCount; i++)
                {
                    success = Macro[i].ToXml(ref macro, "Macro", i);
                    if (!success)
                        return success;
                }
                node.Add(macro);
                node.SetAttributeValue("_OutputGRCount", _OutputGRCount);
                XElement outputGR = new XElement("OutputGR");
                for (UInt32 i = 0; i < _OutputGRCount; i++)
                {
                    success = OutputGR[i].ToXml(ref outputGR, "OutputGR", i);
                    if (!success)
                        return success;
                }
                node.Add(outputGR);
                foreach (XElement xNode in _UnknownNodes)
                {
                    node.Add(xNode);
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
        /// All attributes are read before any element, so the array counts are known before the
        /// arrays are sized. Recognised elements are routed to children; array elements are placed
        /// by their XmlArrayIndex attribute, and anything else is kept in the unknown lists. A
        /// child failure returns false right away. An exception restores the notification flag and
        /// is rethrown, not turned into false as in SetPayloadData.
        /// </summary>
        public virtual Boolean FromXml(XElement rootNode, String name = "", Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean success = true;
            UInt32 arrayIndex = 0;
            // Clears the lists first, so unknowns from an earlier load are never written back out
            // alongside new ones.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            if (!sendNotifications)
                _SendNotification = false;
            try
            {
            foreach (XAttribute xAtt in rootNode.Attributes())
            {
                String tag = xAtt.Name.LocalName;
                switch (tag)
                {
                    case "Name":
                        if(!isCopy)
                            Name  = Convert.ToString(xAtt.Value);
                        break;
                    case "ID":
                        if(!isCopy)
                            ID  = Convert.ToUInt32(xAtt.Value);
                        break;
                    case "_BasicMicrophoneCount":
                        _BasicMicrophoneCount = Convert.ToUInt32(xAtt.Value);
                        break;
                    case "_GPIOPinCount":
                        _GPIOPinCount = Convert.ToUInt32(xAtt.Value);
                        break;
                    case "_MacroCount":
                        _MacroCount = Convert.ToUInt32(xAtt.Value);
                        break;
                    case "_OutputGRCount":
                        _OutputGRCount = Convert.ToUInt32(xAtt.Value);
                        break;
                    case "XmlArrayIndex":
                        arrayIndex = Convert.ToUInt32(xAtt.Value);
                        break;
                    default:
                        _UnknownAttributes.Add(xAtt);
                        break;
                }
            }
            foreach (XNode xNode in rootNode.Elements())
            {
                XElement xElem = (XElement)xNode;
                String tag = xElem.Name.LocalName;
                switch (tag)
                {
                    case "Device":
                    case "Device_GRDevice":
                        // The single children are parsed with default arguments, so isCopy and
                        // sendNotifications are not passed down to them.
                        success = Device.FromXml(xElem);
                        if (!success)
                            { _SendNotification = true; return success; }
                        break;
                    case "BasicMicrophone":
                    case "BasicMicrophone_BasicMicrophone":
                        // Keeps the existing array, and with it its existing elements, when the
                        // length already matches the count; slots left empty are filled below.
                        if (BasicMicrophone.Length != _BasicMicrophoneCount)
                        {
                            BasicMicrophone = new CBasicMicrophone[_BasicMicrophoneCount];
                        }
                        foreach (XNode xChildNode in xElem.Elements())
                        {
                            XElement xChildElem = (XElement)xChildNode;
                            String childTag = xChildElem.Name.LocalName;
                            if (childTag == "BasicMicrophone" ||
                                childTag == "BasicMicrophone_BasicMicrophone")
                            {
                                // Throws if the child lacks an XmlArrayIndex attribute, and an
                                // index at or beyond the count throws on the array access; either
                                // exception goes to the catch, which rethrows it.
                                arrayIndex = Convert.ToUInt32(xChildElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                if (BasicMicrophone[arrayIndex] == null)
                                    BasicMicrophone[arrayIndex] = new CBasicMicrophone();
                                success = BasicMicrophone[arrayIndex].FromXml(xChildElem, "", isCopy, sendNotifications);
                                if (!success)
                                    { _SendNotification = true; return success; }
                            }
                            else
                                _UnknownNodes.Add(xChildElem);
                        }
                        break;
                    case "LocationID":
                    case "LocationID_LocationID":
                        success = LocationID.FromXml(xElem);
                        if (!success)
                            { _SendNotification = true; return success; }
                        break;
                    case "TimedEvents":
                    case "TimedEvents_TimedEvents":
                        success = TimedEvents.FromXml(xElem);
                        if (!success)
                            { _SendNotification = true; return success; }
                        break;
                    case "GPIOPin":
                    case "GPIOPin_GPIOPin":
                        if (GPIOPin.Length != _GPIOPinCount)
                        {
                            GPIOPin = new CGPIOPin[_GPIOPinCount];
                        }
                        foreach (XNode xChildNode in xElem.Elements())
                        {
                            XElement xChildElem = (XElement)xChildNode;
                            String childTag = xChildElem.Name.LocalName;
                            if (childTag == "GPIOPin" ||
                                childTag == "GPIOPin_GPIOPin")
                            {
                                arrayIndex = Convert.ToUInt32(xChildElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                if (GPIOPin[arrayIndex] == null)
                                    GPIOPin[arrayIndex] = new CGPIOPin();
                                success = GPIOPin[arrayIndex].FromXml(xChildElem, "", isCopy, sendNotifications);
                                if (!success)
                                    { _SendNotification = true; return success; }
                            }
                            else
                                _UnknownNodes.Add(xChildElem);
                        }
                        break;
                    case "Macro":
                    case "Macro_Macro":
                        if (Macro.Length != _MacroCount)
                        {
                            Macro = new CMacro[_MacroCount];
                        }
                        foreach (XNode xChildNode in xElem.Elements())
                        {
                            XElement xChildElem = (XElement)xChildNode;
                            String childTag = xChildElem.Name.LocalName;
                            if (childTag == "Macro" ||
                                childTag == "Macro_Macro")
                            {
                                arrayIndex = Convert.ToUInt32(xChildElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                if (Macro[arrayIndex] == null)
                                    Macro[arrayIndex] = new CMacro();
                                success = Macro[arrayIndex].FromXml(xChildElem, "", isCopy, sendNotifications);
                                if (!success)
                                    { _SendNotification = true; return success; }
                            }
                            else
                                _UnknownNodes.Add(xChildElem);
                        }
                        break;
                    case "OutputGR":
                    case "OutputGR_OutputGR":
                        if (OutputGR.Length != _OutputGRCount)
                        {
                            OutputGR = new COutputGR[_OutputGRCount];
                        }
                        foreach (XNode xChildNode in xElem.Elements())
                        {
                            XElement xChildElem = (XElement)xChildNode;
                            String childTag = xChildElem.Name.LocalName;
                            if (childTag == "OutputGR" ||
                                childTag == "OutputGR_OutputGR")
                            {
                                arrayIndex = Convert.ToUInt32(xChildElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                if (OutputGR[arrayIndex] == null)
                                    OutputGR[arrayIndex] = new COutputGR();
                                success = OutputGR[arrayIndex].FromXml(xChildElem, "", isCopy, sendNotifications);
                                if (!success)
                                    { _SendNotification = true; return success; }
                            }
                            else
                                _UnknownNodes.Add(xChildElem);
                        }
                        break;
                    default:
                        _UnknownNodes.Add(xElem);
                        break;
                }
            }
            }
            catch
            {
                if (!sendNotifications)
                {
                    _SendNotification = true;
                }
                // Rethrowing keeps the original exception and stack trace for the caller.
                throw;
            }
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("SundanceKernel");
            }
            return success;
        }

        #region Content
        /// <summary>
        /// A null name or one longer than 256 characters is invalid; an empty string is valid.
        /// </summary>
        protected Boolean IsValidName(String name)
        {
            Boolean b = true;
            if (name == null ||
                name.Length < 0 ||
                name.Length > 256)
                b = false;
            return b;
        }

        protected Boolean IsValidID(UInt32 id)
        {
            Boolean b = true;
            if (id < 0 ||
                id > UInt32.MaxValue)
                b = false;
            else if (((id % 1) != 0) && id != UInt32.MaxValue)
                b = false;
            return b;
        }

        /// <summary>
        /// Reads a 4-byte count and moves index past it, then rejects any count larger than the
        /// number of bytes left. Because an int minus a UInt32 is worked out as a long, an index
        /// already past the end makes the limit negative and also throws. For example, a 100-byte
        /// buffer with index 96 after the read leaves 4 bytes, so a count of 5 throws.
        /// </summary>
        private static UInt32 ReadElementCount(Byte[] data, ref UInt32 index)
        {
            UInt32 count = BitConverter.ToUInt32(data, (int)index);
            index += 4;
            if (count > data.Length - index)
                throw new ArgumentOutOfRangeException("data");
            return count;
        }

        /// <summary>
        /// Rebuilds the array from the count field with new default elements, so the array and its
        /// count field match.
        /// </summary>
        private void SetBasicMicrophoneArray()
        {
            _BasicMicrophone = new CBasicMicrophone[_BasicMicrophoneCount];
            for (UInt32 i = 0; i < _BasicMicrophoneCount; i++)
            {
                _BasicMicrophone[i] = new CBasicMicrophone();
            }
        }

        private void SetGPIOPinArray()
        {
            _GPIOPin = new CGPIOPin[_GPIOPinCount];
            for (UInt32 i = 0; i < _GPIOPinCount; i++)
            {
                _GPIOPin[i] = new CGPIOPin();
            }
        }

        private void SetMacroArray()
        {
            _Macro = new CMacro[_MacroCount];
            for (UInt32 i = 0; i < _MacroCount; i++)
            {
                _Macro[i] = new CMacro();
            }
        }

        private void SetOutputGRArray()
        {
            _OutputGR = new COutputGR[_OutputGRCount];
            for (UInt32 i = 0; i < _OutputGRCount; i++)
            {
                _OutputGR[i] = new COutputGR();
            }
        }


        public Boolean DeviceEquals(CGRDevice other)
        {
            return _Device.Equals(other);
        }

        /// <summary>
        /// Compares element by element in order; arrays of different length are unequal, and two
        /// empty arrays are equal.
        /// </summary>
        public Boolean BasicMicrophoneEquals(CBasicMicrophone[] other)
        {
            Boolean equal = true;
            if( _BasicMicrophone.Length != other.Length)
                return false;
            for (int i = 0; i < other.Length; i++)
            {
                equal = _BasicMicrophone[i].Equals(other[i]);
                if (!equal)
                    break;
            }
            return equal;
        }

        public Boolean LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        public Boolean TimedEventsEquals(CTimedEvents other)
        {
            return _TimedEvents.Equals(other);
        }

        public Boolean GPIOPinEquals(CGPIOPin[] other)
        {
            Boolean equal = true;
            if( _GPIOPin.Length != other.Length)
                return false;
            for (int i = 0; i < other.Length; i++)
            {
                equal = _GPIOPin[i].Equals(other[i]);
                if (!equal)
                    break;
            }
            return equal;
        }

        public Boolean MacroEquals(CMacro[] other)
        {
            Boolean equal = true;
            if( _Macro.Length != other.Length)
                return false;
            for (int i = 0; i < other.Length; i++)
            {
                equal = _Macro[i].Equals(other[i]);
                if (!equal)
                    break;
            }
            return equal;
        }

        public Boolean OutputGREquals(COutputGR[] other)
        {
            Boolean equal = true;
            if( _OutputGR.Length != other.Length)
                return false;
            for (int i = 0; i < other.Length; i++)
            {
                equal = _OutputGR[i].Equals(other[i]);
                if (!equal)
                    break;
            }
            return equal;
        }

        /// <summary>
        /// Searches the children in a fixed order (device, microphones, timed events, GPIO pins,
        /// macros, outputs) and returns the first non-null match. LocationID is not searched.
        /// </summary>
        protected virtual Object GetLocalObjectFromChild(CLocationID locationid)
        {
            Object x = null;
            if (x == null)
                x = _Device.GetLocalObject(locationid);
            if (x == null)
            {
                for (int i= 0;i < _BasicMicrophone.Length; i++)
                {
                    x = _BasicMicrophone[i].GetLocalObject(locationid);
                    if (x != null)
                        break;
                }
            }
            if (x == null)
                x = _TimedEvents.GetLocalObject(locationid);
            if (x == null)
            {
                for (int i= 0;i < _GPIOPin.Length; i++)
                {
                    x = _GPIOPin[i].GetLocalObject(locationid);
                    if (x != null)
                        break;
                }
            }
            if (x == null)
            {
                for (int i= 0;i < _Macro.Length; i++)
                {
                    x = _Macro[i].GetLocalObject(locationid);
                    if (x != null)
                        break;
                }
            }
            if (x == null)
            {
                for (int i= 0;i < _OutputGR.Length; i++)
                {
                    x = _OutputGR[i].GetLocalObject(locationid);
                    if (x != null)
                        break;
                }
            }
            return x;
        }

        /// <summary>
        /// Uses the same child order as GetLocalObjectFromChild and stops at the first child that
        /// reports success; if none accepts, the result is false.
        /// </summary>
        protected virtual Boolean SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            Boolean b = false;
            if (!b)
                b = _Device.SetLocalObject(locationid, obj);
            if (!b)
            {
                for (int i= 0;i < _BasicMicrophone.Length; i++)
                {
                    b = _BasicMicrophone[i].SetLocalObject(locationid, obj);
                    if (b)
                        break;
                }
            }
            if (!b)
                b = _TimedEvents.SetLocalObject(locationid, obj);
            if (!b)
            {
                for (int i= 0;i < _GPIOPin.Length; i++)
                {
                    b = _GPIOPin[i].SetLocalObject(locationid, obj);
                    if (b)
                        break;
                }
            }
            if (!b)
            {
                for (int i= 0;i < _Macro.Length; i++)
                {
                    b = _Macro[i].SetLocalObject(locationid, obj);
                    if (b)
                        break;
                }
            }
            if (!b)
            {
                for (int i= 0;i < _OutputGR.Length; i++)
                {
                    b = _OutputGR[i].SetLocalObject(locationid, obj);
                    if (b)
                        break;
                }
            }
            return b;
        }

        #endregion
        #region INotify

        /// <summary>
        /// Raised through OnPropertyChanged with the property name, or "SundanceKernel" after a
        /// bulk load with notifications suppressed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(String name)
        {
            // Fires only when someone is subscribed and notifications are not suppressed by a load
            // in progress.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
