/*
 * Models a channel template: a name, a description, a routable type and 28 typed collections of
 * child objects such as microphones, outputs and speaker outputs. The same state moves through
 * three round trips: a binary payload that GetPayloadData writes and SetPayloadData reads in one
 * fixed order, an XML element handled by ToXml and FromXml, and deep copies made by SetValues.
 * Each collection has an array plus a separate count field. The public setters update both
 * together, while the two readers assign them directly and must keep them equal. Property events
 * go through OnPropertyChanged, which the readers can mute during a bulk load and then replace
 * with one "ChannelTemplate" event.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using RmrProtocol_V10;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Implements INotifyPropertyChanged so bound views hear about Name, Description and
    /// RoutableType changes; the collection setters never call OnPropertyChanged, so swapping an
    /// array raises no event.
    /// </summary>
    public class CChannelTemplate: IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the three scalar values in one place. The layout attribute matters only if the
        /// struct is marshalled; within this class its fields are read and written directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
        private struct SChannelTemplate
        {
            public string Name;
            public string Description;
            public UInt16 RoutableType;
        }
        /// <summary>
        /// Every scalar getter and setter, Equals, IsValid, GetPayloadData and ToXml read this
        /// single struct instance, so it is the one store for Name, Description and RoutableType.
        /// </summary>
        private SChannelTemplate _ChannelTemplate = new SChannelTemplate();

        /// <summary>
        /// Static metadata for callers describing each scalar property. Name_Max matches the
        /// 256-character ceiling in IsValidName, so a 257-character name is refused by the Name
        /// setter while a 256-character one is stored.
        /// </summary>
        public static UInt32 Name_Max { get { return (uint)256; } }
        public static UInt32 Name_Min { get { return (uint)0; } }
        public static string Name_Default { get { return "1"; } }
        public static UInt32 Name_Increment { get { return (uint)1; } }
        public static byte Name_Precision { get { return (byte)1; } }
        public static bool Name_ReadOnly { get { return false; } }
        public static UInt32 Name_ArrayCount { get { return (uint)0; } }
        public static string Name_Description { get { return "Name is the user defined name that will be given to an object."; } }
        /// <summary>
        /// Property IDs 0, 261 and 262 identify Name, Description and RoutableType to code that
        /// consumes this metadata; they are fixed values, not per-instance state.
        /// </summary>
        public static UInt32 Name_PropertyID { get { return (uint)0; } }
        /// <summary>
        /// Description_Max matches the 2000-character limit in IsValidDescription: a 2000-character
        /// description is accepted, a 2001-character one is silently ignored by the setter.
        /// </summary>
        public static UInt32 Description_Max { get { return (uint)2000; } }
        public static UInt32 Description_Min { get { return (uint)0; } }
        public static string Description_Default { get { return "0"; } }
        public static UInt32 Description_Increment { get { return (uint)1; } }
        public static byte Description_Precision { get { return (byte)1; } }
        public static bool Description_ReadOnly { get { return false; } }
        public static UInt32 Description_ArrayCount { get { return (uint)0; } }
        public static string Description_Description { get { return "Object Description"; } }
        public static UInt32 Description_PropertyID { get { return (uint)261; } }
        /// <summary>
        /// The RoutableType bounds span the full UInt16 range, 0 to 65535, so any value the field
        /// can hold lies inside them.
        /// </summary>
        public static UInt16 RoutableType_Max { get { return (ushort)65535; } }
        public static UInt16 RoutableType_Min { get { return (ushort)0; } }
        public static UInt16 RoutableType_Default { get { return (ushort)0; } }
        public static UInt16 RoutableType_Increment { get { return (ushort)1; } }
        public static byte RoutableType_Precision { get { return (byte)1; } }
        public static bool RoutableType_ReadOnly { get { return false; } }
        public static UInt32 RoutableType_ArrayCount { get { return (uint)0; } }
        public static string RoutableType_Description { get { return "Utahsystem.RoutableTypes identifier."; } }
        public static UInt32 RoutableType_PropertyID { get { return (uint)262; } }

        /// <summary>
        /// First of 28 array-and-count pairs. The count is what GetPayloadData writes ahead of the
        /// children and what ToXml loops up to, while Equals and the payload size pass use the
        /// array's Length, so both must always agree. The public setter keeps them equal;
        /// SetPayloadData assigns both fields itself.
        /// </summary>
        private CMicrophone[] _Microphone;
            
        private UInt32 _MicrophoneCount = new UInt32();
        /// <summary>
        /// Second pair; every serialized form lists outputs right after microphones, and the
        /// readers depend on that position.
        /// </summary>
        private COutput[] _Output;
            
        private UInt32 _OutputCount = new UInt32();
        /// <summary>
        /// Third pair. Like every pair, the count is a UInt32 even though array lengths are int, so
        /// values are cast when either side is assigned.
        /// </summary>
        private CTelcoReceive[] _TelcoReceive;
            
        private UInt32 _TelcoReceiveCount = new UInt32();
        private CTelcoTransmit[] _TelcoTransmit;
            
        private UInt32 _TelcoTransmitCount = new UInt32();
        private CVoipTransmit[] _VoipTransmit;
            
        private UInt32 _VoipTransmitCount = new UInt32();
        private CUsbTransmit[] _UsbTransmit;
            
        private UInt32 _UsbTransmitCount = new UInt32();
        private CProcBlock[] _ProcBlock;
            
        private UInt32 _ProcBlockCount = new UInt32();
        private CFader[] _Fader;
            
        private UInt32 _FaderCount = new UInt32();
        private CUsbReceive[] _UsbReceive;
            
        private UInt32 _UsbReceiveCount = new UInt32();
        private CVoipReceive[] _VoipReceive;
            
        private UInt32 _VoipReceiveCount = new UInt32();
        private CSpeakerOutput[] _SpeakerOutput;
            
        private UInt32 _SpeakerOutputCount = new UInt32();
        /// <summary>
        /// Twelfth pair. The fields follow the same order as the binary layout, which makes it easy
        /// to check that the writer and reader agree.
        /// </summary>
        private CBeamFormingMicrophone[] _BeamFormingMicrophone;
            
        private UInt32 _BeamFormingMicrophoneCount = new UInt32();
        private CDialogMicrophone[] _DialogMicrophone;
            
        private UInt32 _DialogMicrophoneCount = new UInt32();
        private CUsbReceiveExp[] _UsbReceiveExp;
            
        private UInt32 _UsbReceiveExpCount = new UInt32();
        private CUsbTransmitExp[] _UsbTransmitExp;
            
        private UInt32 _UsbTransmitExpCount = new UInt32();
        private CHuddleAuxReceive[] _HuddleAuxReceive;
            
        private UInt32 _HuddleAuxReceiveCount = new UInt32();
        private CHuddleAuxTransmit[] _HuddleAuxTransmit;
            
        private UInt32 _HuddleAuxTransmitCount = new UInt32();
        private CBluetoothReceive[] _BluetoothReceive;
            
        private UInt32 _BluetoothReceiveCount = new UInt32();
        private CBluetoothTransmit[] _BluetoothTransmit;
            
        private UInt32 _BluetoothTransmitCount = new UInt32();
        private CHuddleLineInput[] _HuddleLineInput;
            
        private UInt32 _HuddleLineInputCount = new UInt32();
        private CHuddleMicrophone[] _HuddleMicrophone;
            
        private UInt32 _HuddleMicrophoneCount = new UInt32();
        private CHuddleOutput[] _HuddleOutput;
            
        private UInt32 _HuddleOutputCount = new UInt32();
        private CHuddleProcBlock[] _HuddleProcBlock;
            
        private UInt32 _HuddleProcBlockCount = new UInt32();
        private CHuddleSpeakerOutput[] _HuddleSpeakerOutput;
            
        private UInt32 _HuddleSpeakerOutputCount = new UInt32();
        private CStandardMicrophone[] _StandardMicrophone;
            
        private UInt32 _StandardMicrophoneCount = new UInt32();
        private CCTBeamFormingMicrophone[] _CTBeamFormingMicrophone;
            
        private UInt32 _CTBeamFormingMicrophoneCount = new UInt32();
        private CCTDBeamFormingMicrophone[] _CTDBeamFormingMicrophone;
            
        private UInt32 _CTDBeamFormingMicrophoneCount = new UInt32();
        private CCTSpeakerOutput[] _CTSpeakerOutput;
            
        /// <summary>
        /// Twenty-eighth and last pair; it is written last and read last in the payload. Adding a
        /// collection means changing the fields, constructor, SetValues, Equals, both payload
        /// methods, the size formula and both XML methods together.
        /// </summary>
        private UInt32 _CTSpeakerOutputCount = new UInt32();
        
        /// <summary>
        /// Child elements FromXml did not recognise, kept so that ToXml can append them after the
        /// known containers and nothing is lost on a load-and-save round trip; FromXml clears the
        /// list at the start of every load.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Attributes FromXml did not recognise; ToXml writes them back right after RoutableType,
        /// so extra attributes in a file survive a round trip.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        
        /// <summary>
        /// Gates OnPropertyChanged. SetPayloadData and FromXml clear it when called with
        /// sendNotifications false and set it back on each exit path, including exceptions and
        /// child failures, so a bulk load never leaves events muted afterwards.
        /// </summary>
        private bool _SendNotification = true;
        
        /// <summary>
        /// Fills every field before anything can read it: empty strings and zero-length arrays, so
        /// getters, Equals, GetPayloadData and ToXml never meet a null array on a new object.
        /// SetDefaultValues then runs; because it is virtual, an override in a derived class runs
        /// here before that class's own constructor body.
        /// </summary>
        public CChannelTemplate()
        {
            // The struct's string fields start as null, so they are set to empty before any
            // validator or ToString can see them; empty passes IsValidName and IsValidDescription.
            _ChannelTemplate.Name = string.Empty;
            _ChannelTemplate.Description = string.Empty;
            _MicrophoneCount = 0;
            // Each array is allocated at its count, which is zero here, giving an empty array
            // rather than null; the same pattern repeats for all 28 collections below.
            _Microphone = new CMicrophone[_MicrophoneCount];
            _OutputCount = 0;
            _Output = new COutput[_OutputCount];
            _TelcoReceiveCount = 0;
            _TelcoReceive = new CTelcoReceive[_TelcoReceiveCount];
            _TelcoTransmitCount = 0;
            _TelcoTransmit = new CTelcoTransmit[_TelcoTransmitCount];
            _VoipTransmitCount = 0;
            _VoipTransmit = new CVoipTransmit[_VoipTransmitCount];
            _UsbTransmitCount = 0;
            _UsbTransmit = new CUsbTransmit[_UsbTransmitCount];
            _ProcBlockCount = 0;
            _ProcBlock = new CProcBlock[_ProcBlockCount];
            _FaderCount = 0;
            _Fader = new CFader[_FaderCount];
            _UsbReceiveCount = 0;
            _UsbReceive = new CUsbReceive[_UsbReceiveCount];
            _VoipReceiveCount = 0;
            _VoipReceive = new CVoipReceive[_VoipReceiveCount];
            _SpeakerOutputCount = 0;
            _SpeakerOutput = new CSpeakerOutput[_SpeakerOutputCount];
            _BeamFormingMicrophoneCount = 0;
            _BeamFormingMicrophone = new CBeamFormingMicrophone[_BeamFormingMicrophoneCount];
            _DialogMicrophoneCount = 0;
            _DialogMicrophone = new CDialogMicrophone[_DialogMicrophoneCount];
            _UsbReceiveExpCount = 0;
            _UsbReceiveExp = new CUsbReceiveExp[_UsbReceiveExpCount];
            _UsbTransmitExpCount = 0;
            _UsbTransmitExp = new CUsbTransmitExp[_UsbTransmitExpCount];
            _HuddleAuxReceiveCount = 0;
            _HuddleAuxReceive = new CHuddleAuxReceive[_HuddleAuxReceiveCount];
            _HuddleAuxTransmitCount = 0;
            _HuddleAuxTransmit = new CHuddleAuxTransmit[_HuddleAuxTransmitCount];
            _BluetoothReceiveCount = 0;
            _BluetoothReceive = new CBluetoothReceive[_BluetoothReceiveCount];
            _BluetoothTransmitCount = 0;
            _BluetoothTransmit = new CBluetoothTransmit[_BluetoothTransmitCount];
            _HuddleLineInputCount = 0;
            _HuddleLineInput = new CHuddleLineInput[_HuddleLineInputCount];
            _HuddleMicrophoneCount = 0;
            _HuddleMicrophone = new CHuddleMicrophone[_HuddleMicrophoneCount];
            _HuddleOutputCount = 0;
            _HuddleOutput = new CHuddleOutput[_HuddleOutputCount];
            _HuddleProcBlockCount = 0;
            _HuddleProcBlock = new CHuddleProcBlock[_HuddleProcBlockCount];
            _HuddleSpeakerOutputCount = 0;
            _HuddleSpeakerOutput = new CHuddleSpeakerOutput[_HuddleSpeakerOutputCount];
            _StandardMicrophoneCount = 0;
            _StandardMicrophone = new CStandardMicrophone[_StandardMicrophoneCount];
            _CTBeamFormingMicrophoneCount = 0;
            _CTBeamFormingMicrophone = new CCTBeamFormingMicrophone[_CTBeamFormingMicrophoneCount];
            _CTDBeamFormingMicrophoneCount = 0;
            _CTDBeamFormingMicrophone = new CCTDBeamFormingMicrophone[_CTDBeamFormingMicrophoneCount];
            _CTSpeakerOutputCount = 0;
            _CTSpeakerOutput = new CCTSpeakerOutput[_CTSpeakerOutputCount];
            // Runs after the direct field setup, so the setters it uses find valid arrays and
            // strings to replace.
            SetDefaultValues();
        }
        
        /// <summary>
        /// Starts from a default object through this() and then deep-copies the source with
        /// SetValues; channeltemplate must not be null, and neither may any of its arrays.
        /// </summary>
        public CChannelTemplate(CChannelTemplate channeltemplate): this()
        {
            SetValues(channeltemplate);
        }
        
        /// <summary>
        /// Builds an object from a payload that has already been parsed. No handler can be attached
        /// while the constructor runs, so any events SetPayloadData raises reach nobody. A
        /// constructor cannot return SetPayloadData's bool, so a caller that needs the parse result
        /// should construct with no arguments and call SetPayloadData itself.
        /// </summary>
        public CChannelTemplate(C1Packet.SPayload payload):this()
        {
            SetPayloadData(payload);
        }
        
        /// <summary>
        /// Accepts a whole packet as raw bytes: C1Packet.ByteArrayToPayload parses it starting at
        /// offset 0, and the object is then filled from the resulting payload exactly as in the
        /// payload constructor.
        /// </summary>
        public CChannelTemplate(byte[] data):this()
        {
            UInt32 offset = 0;
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref offset);
            SetPayloadData(payload);
        }
        
        ~CChannelTemplate()
        {
        }

        /// <summary>
        /// The setter checks the value with IsValidName and keeps the old value when the check
        /// fails: assigning null or a 300-character string throws nothing and raises no event.
        /// </summary>
        public string Name
        {
            get
            {
                return _ChannelTemplate.Name;
            }
            set
            {
                string val = value;
                
                if (IsValidName(val))
                {
                    _ChannelTemplate.Name = val;
                    // Raised on every accepted assignment, even when the new value equals the old
                    // one, because no comparison is made; it is dropped while _SendNotification is
                    // false.
                    OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// Same contract as Name with the 2000-character limit of IsValidDescription: invalid
        /// values are ignored silently rather than rejected with an exception.
        /// </summary>
        public string Description
        {
            get
            {
                return _ChannelTemplate.Description;
            }
            set
            {
                string val = value;
                
                if (IsValidDescription(val))
                {
                    _ChannelTemplate.Description = val;
                    // Like the Name event, this fires for any accepted value, including a repeat
                    // of the current one.
                    OnPropertyChanged("Description");
                }
            }
        }
        public UInt16 RoutableType
        {
            get
            {
                return _ChannelTemplate.RoutableType;
            }
            set
            {
                UInt16 val = value;
                
                if (val > 65535)
                {
                    val = (ushort)65535;
                }
                if (val < 0)
                {
                    val = (ushort)0;
                }
                // The value is stored and announced only when IsValidRoutableType accepts it,
                // matching the Name and Description setters.
                if (IsValidRoutableType(val))
                {
                    _ChannelTemplate.RoutableType = val;
                    OnPropertyChanged("RoutableType");
                }
            }
        }
        
        /// <summary>
        /// The getter returns the live array, so a caller can replace elements in place without the
        /// count changing. The setter stores the caller's array itself rather than a copy and sets
        /// the count from its Length, so assigning new CMicrophone[3] makes _MicrophoneCount 3. A
        /// null value throws when Length is read, after _Microphone has already been replaced.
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
        /// Same contract as Microphone: assigning new COutput[2] sets _OutputCount to 2; the array
        /// is shared with the caller, not copied.
        /// </summary>
        public COutput[] Output
        {
        	get
        	{
        		return _Output;	
        	}
        	set
        	{
        		_Output = value;
        		_OutputCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// Sets TelcoReceive and its count together. This is the only way outside the readers to
        /// change the count, which ToXml uses as its loop bound.
        /// </summary>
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
        /// <summary>
        /// Assigning an empty array sets _TelcoTransmitCount to 0, so GetPayloadData writes a zero
        /// count and no children for this collection.
        /// </summary>
        public CTelcoTransmit[] TelcoTransmit
        {
        	get
        	{
        		return _TelcoTransmit;	
        	}
        	set
        	{
        		_TelcoTransmit = value;
        		_TelcoTransmitCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// The assigned array's elements must not be null, because GetPayloadData, Equals and ToXml
        /// call methods on each element without checking.
        /// </summary>
        public CVoipTransmit[] VoipTransmit
        {
        	get
        	{
        		return _VoipTransmit;	
        	}
        	set
        	{
        		_VoipTransmit = value;
        		_VoipTransmitCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// Follows the common pattern; with UsbTransmit set to four elements, the payload gets a
        /// count of 4 followed by four child payloads.
        /// </summary>
        public CUsbTransmit[] UsbTransmit
        {
        	get
        	{
        		return _UsbTransmit;	
        	}
        	set
        	{
        		_UsbTransmit = value;
        		_UsbTransmitCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// ProcBlock array and count change together here; SetValues, SetDefaultValues and FromXml
        /// all resize through this setter.
        /// </summary>
        public CProcBlock[] ProcBlock
        {
        	get
        	{
        		return _ProcBlock;	
        	}
        	set
        	{
        		_ProcBlock = value;
        		_ProcBlockCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// Fader is eighth in every serialized order; setting it here updates the count that
        /// GetPayloadData writes in that position.
        /// </summary>
        public CFader[] Fader
        {
        	get
        	{
        		return _Fader;	
        	}
        	set
        	{
        		_Fader = value;
        		_FaderCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// Returns and stores the array by reference, so later changes through the caller's
        /// reference are seen by this object too.
        /// </summary>
        public CUsbReceive[] UsbReceive
        {
        	get
        	{
        		return _UsbReceive;	
        	}
        	set
        	{
        		_UsbReceive = value;
        		_UsbReceiveCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// VoipReceive setter, tenth pair; the count follows the Length of whatever array is
        /// assigned, including zero.
        /// </summary>
        public CVoipReceive[] VoipReceive
        {
        	get
        	{
        		return _VoipReceive;	
        	}
        	set
        	{
        		_VoipReceive = value;
        		_VoipReceiveCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// SpeakerOutput setter; FromXml calls it when the XML count differs from the current
        /// length, which resets every slot to null until children are read.
        /// </summary>
        public CSpeakerOutput[] SpeakerOutput
        {
        	get
        	{
        		return _SpeakerOutput;	
        	}
        	set
        	{
        		_SpeakerOutput = value;
        		_SpeakerOutputCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// BeamFormingMicrophone setter; twelfth collection in the payload and XML order.
        /// </summary>
        public CBeamFormingMicrophone[] BeamFormingMicrophone
        {
        	get
        	{
        		return _BeamFormingMicrophone;	
        	}
        	set
        	{
        		_BeamFormingMicrophone = value;
        		_BeamFormingMicrophoneCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// DialogMicrophone setter; a null array throws when Length is read, after the field has
        /// already been replaced.
        /// </summary>
        public CDialogMicrophone[] DialogMicrophone
        {
        	get
        	{
        		return _DialogMicrophone;	
        	}
        	set
        	{
        		_DialogMicrophone = value;
        		_DialogMicrophoneCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// UsbReceiveExp setter; count and array are updated in the same call, so readers of either
        /// always see the new size afterwards.
        /// </summary>
        public CUsbReceiveExp[] UsbReceiveExp
        {
        	get
        	{
        		return _UsbReceiveExp;	
        	}
        	set
        	{
        		_UsbReceiveExp = value;
        		_UsbReceiveExpCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// UsbTransmitExp setter, fifteenth pair; no change event is raised for the swap.
        /// </summary>
        public CUsbTransmitExp[] UsbTransmitExp
        {
        	get
        	{
        		return _UsbTransmitExp;	
        	}
        	set
        	{
        		_UsbTransmitExp = value;
        		_UsbTransmitExpCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// HuddleAuxReceive setter; SetValues fills the array after assigning it, so the count is
        /// correct before any element exists.
        /// </summary>
        public CHuddleAuxReceive[] HuddleAuxReceive
        {
        	get
        	{
        		return _HuddleAuxReceive;	
        	}
        	set
        	{
        		_HuddleAuxReceive = value;
        		_HuddleAuxReceiveCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// HuddleAuxTransmit setter; the stored array is shared with the caller rather than copied.
        /// </summary>
        public CHuddleAuxTransmit[] HuddleAuxTransmit
        {
        	get
        	{
        		return _HuddleAuxTransmit;	
        	}
        	set
        	{
        		_HuddleAuxTransmit = value;
        		_HuddleAuxTransmitCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// BluetoothReceive setter, eighteenth in the serialized order.
        /// </summary>
        public CBluetoothReceive[] BluetoothReceive
        {
        	get
        	{
        		return _BluetoothReceive;	
        	}
        	set
        	{
        		_BluetoothReceive = value;
        		_BluetoothReceiveCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// BluetoothTransmit setter; like the others it keeps _BluetoothTransmitCount equal to the
        /// array length.
        /// </summary>
        public CBluetoothTransmit[] BluetoothTransmit
        {
        	get
        	{
        		return _BluetoothTransmit;	
        	}
        	set
        	{
        		_BluetoothTransmit = value;
        		_BluetoothTransmitCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// HuddleLineInput setter, twentieth pair; assigning new CHuddleLineInput[0] empties the
        /// collection in every output.
        /// </summary>
        public CHuddleLineInput[] HuddleLineInput
        {
        	get
        	{
        		return _HuddleLineInput;	
        	}
        	set
        	{
        		_HuddleLineInput = value;
        		_HuddleLineInputCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// HuddleMicrophone setter; the count written to XML as _HuddleMicrophoneCount comes from
        /// here.
        /// </summary>
        public CHuddleMicrophone[] HuddleMicrophone
        {
        	get
        	{
        		return _HuddleMicrophone;	
        	}
        	set
        	{
        		_HuddleMicrophone = value;
        		_HuddleMicrophoneCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// HuddleOutput setter, twenty-second in the serialized order.
        /// </summary>
        public CHuddleOutput[] HuddleOutput
        {
        	get
        	{
        		return _HuddleOutput;	
        	}
        	set
        	{
        		_HuddleOutput = value;
        		_HuddleOutputCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// HuddleProcBlock setter; elements added by indexing into the returned array do not change
        /// the count, only assigning a new array does.
        /// </summary>
        public CHuddleProcBlock[] HuddleProcBlock
        {
        	get
        	{
        		return _HuddleProcBlock;	
        	}
        	set
        	{
        		_HuddleProcBlock = value;
        		_HuddleProcBlockCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// HuddleSpeakerOutput setter, twenty-fourth pair.
        /// </summary>
        public CHuddleSpeakerOutput[] HuddleSpeakerOutput
        {
        	get
        	{
        		return _HuddleSpeakerOutput;	
        	}
        	set
        	{
        		_HuddleSpeakerOutput = value;
        		_HuddleSpeakerOutputCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// StandardMicrophone setter; count and array stay equal as long as changes come through
        /// here.
        /// </summary>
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
        /// CTBeamFormingMicrophone setter, twenty-sixth in the serialized order.
        /// </summary>
        public CCTBeamFormingMicrophone[] CTBeamFormingMicrophone
        {
        	get
        	{
        		return _CTBeamFormingMicrophone;	
        	}
        	set
        	{
        		_CTBeamFormingMicrophone = value;
        		_CTBeamFormingMicrophoneCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// CTDBeamFormingMicrophone setter, twenty-seventh pair.
        /// </summary>
        public CCTDBeamFormingMicrophone[] CTDBeamFormingMicrophone
        {
        	get
        	{
        		return _CTDBeamFormingMicrophone;	
        	}
        	set
        	{
        		_CTDBeamFormingMicrophone = value;
        		_CTDBeamFormingMicrophoneCount = (uint)value.Length;	
        	}
        }
        /// <summary>
        /// CTSpeakerOutput setter; last collection, written and read last in the payload.
        /// </summary>
        public CCTSpeakerOutput[] CTSpeakerOutput
        {
        	get
        	{
        		return _CTSpeakerOutput;	
        	}
        	set
        	{
        		_CTSpeakerOutput = value;
        		_CTSpeakerOutputCount = (uint)value.Length;	
        	}
        }

        /// <summary>
        /// Resets the object to the state a new one has: empty Name and Description, RoutableType 0
        /// and every collection empty. Unlike the constructor it goes through the public setters,
        /// so attached handlers receive Name, Description and RoutableType events, while emptying
        /// the collections raises none. Derived classes can override it, and the constructor calls
        /// the override.
        /// </summary>
        public virtual void SetDefaultValues()
        {
        	// An empty name passes IsValidName, which fails only for null or more than 256
        	// characters, so this assignment always takes effect.
        	Name = @"";
        	
        	Description = @"";
        	
        	// Zero is inside the 0 to 65535 range described by the RoutableType metadata.
        	RoutableType = 0;

        	// The count is zeroed first and the array allocated from it; the setter then copies
        	// Length back, so both end at 0 for every collection below.
        	_MicrophoneCount = 0;
        	Microphone = new CMicrophone[_MicrophoneCount];
        	for (int i = 0; i < _Microphone.Length; i++)
        	{
        		Microphone[i] = new CMicrophone();
        		Microphone[i].ID = (UInt32)i;
        	}

        	_OutputCount = 0;
        	Output = new COutput[_OutputCount];
        	for (int i = 0; i < _Output.Length; i++)
        	{
        		Output[i] = new COutput();
        		Output[i].ID = (UInt32)i;
        	}

        	_TelcoReceiveCount = 0;
        	TelcoReceive = new CTelcoReceive[_TelcoReceiveCount];
        	for (int i = 0; i < _TelcoReceive.Length; i++)
        	{
        		TelcoReceive[i] = new CTelcoReceive();
        		TelcoReceive[i].ID = (UInt32)i;
        	}

        	_TelcoTransmitCount = 0;
        	TelcoTransmit = new CTelcoTransmit[_TelcoTransmitCount];
        	for (int i = 0; i < _TelcoTransmit.Length; i++)
        	{
        		TelcoTransmit[i] = new CTelcoTransmit();
        		TelcoTransmit[i].ID = (UInt32)i;
        	}

        	_VoipTransmitCount = 0;
        	VoipTransmit = new CVoipTransmit[_VoipTransmitCount];
        	for (int i = 0; i < _VoipTransmit.Length; i++)
        	{
        		VoipTransmit[i] = new CVoipTransmit();
        		VoipTransmit[i].ID = (UInt32)i;
        	}

        	_UsbTransmitCount = 0;
        	UsbTransmit = new CUsbTransmit[_UsbTransmitCount];
        	for (int i = 0; i < _UsbTransmit.Length; i++)
        	{
        		UsbTransmit[i] = new CUsbTransmit();
        		UsbTransmit[i].ID = (UInt32)i;
        	}

        	_ProcBlockCount = 0;
        	ProcBlock = new CProcBlock[_ProcBlockCount];
        	for (int i = 0; i < _ProcBlock.Length; i++)
        	{
        		ProcBlock[i] = new CProcBlock();
        		ProcBlock[i].ID = (UInt32)i;
        	}

        	_FaderCount = 0;
        	Fader = new CFader[_FaderCount];
        	for (int i = 0; i < _Fader.Length; i++)
        	{
        		Fader[i] = new CFader();
        		Fader[i].ID = (UInt32)i;
        	}

        	_UsbReceiveCount = 0;
        	UsbReceive = new CUsbReceive[_UsbReceiveCount];
        	for (int i = 0; i < _UsbReceive.Length; i++)
        	{
        		UsbReceive[i] = new CUsbReceive();
        		UsbReceive[i].ID = (UInt32)i;
        	}

        	_VoipReceiveCount = 0;
        	VoipReceive = new CVoipReceive[_VoipReceiveCount];
        	for (int i = 0; i < _VoipReceive.Length; i++)
        	{
        		VoipReceive[i] = new CVoipReceive();
        		VoipReceive[i].ID = (UInt32)i;
        	}

        	_SpeakerOutputCount = 0;
        	SpeakerOutput = new CSpeakerOutput[_SpeakerOutputCount];
        	for (int i = 0; i < _SpeakerOutput.Length; i++)
        	{
        		SpeakerOutput[i] = new CSpeakerOutput();
        		SpeakerOutput[i].ID = (UInt32)i;
        	}

        	_BeamFormingMicrophoneCount = 0;
        	BeamFormingMicrophone = new CBeamFormingMicrophone[_BeamFormingMicrophoneCount];
        	for (int i = 0; i < _BeamFormingMicrophone.Length; i++)
        	{
        		BeamFormingMicrophone[i] = new CBeamFormingMicrophone();
        		BeamFormingMicrophone[i].ID = (UInt32)i;
        	}

        	_DialogMicrophoneCount = 0;
        	DialogMicrophone = new CDialogMicrophone[_DialogMicrophoneCount];
        	for (int i = 0; i < _DialogMicrophone.Length; i++)
        	{
        		DialogMicrophone[i] = new CDialogMicrophone();
        		DialogMicrophone[i].ID = (UInt32)i;
        	}

        	_UsbReceiveExpCount = 0;
        	UsbReceiveExp = new CUsbReceiveExp[_UsbReceiveExpCount];
        	for (int i = 0; i < _UsbReceiveExp.Length; i++)
        	{
        		UsbReceiveExp[i] = new CUsbReceiveExp();
        		UsbReceiveExp[i].ID = (UInt32)i;
        	}

        	_UsbTransmitExpCount = 0;
        	UsbTransmitExp = new CUsbTransmitExp[_UsbTransmitExpCount];
        	for (int i = 0; i < _UsbTransmitExp.Length; i++)
        	{
        		UsbTransmitExp[i] = new CUsbTransmitExp();
        		UsbTransmitExp[i].ID = (UInt32)i;
        	}

        	_HuddleAuxReceiveCount = 0;
        	HuddleAuxReceive = new CHuddleAuxReceive[_HuddleAuxReceiveCount];
        	for (int i = 0; i < _HuddleAuxReceive.Length; i++)
        	{
        		HuddleAuxReceive[i] = new CHuddleAuxReceive();
        		HuddleAuxReceive[i].ID = (UInt32)i;
        	}

        	_HuddleAuxTransmitCount = 0;
        	HuddleAuxTransmit = new CHuddleAuxTransmit[_HuddleAuxTransmitCount];
        	for (int i = 0; i < _HuddleAuxTransmit.Length; i++)
        	{
        		HuddleAuxTransmit[i] = new CHuddleAuxTransmit();
        		HuddleAuxTransmit[i].ID = (UInt32)i;
        	}

        	_BluetoothReceiveCount = 0;
        	BluetoothReceive = new CBluetoothReceive[_BluetoothReceiveCount];
        	for (int i = 0; i < _BluetoothReceive.Length; i++)
        	{
        		BluetoothReceive[i] = new CBluetoothReceive();
        		BluetoothReceive[i].ID = (UInt32)i;
        	}

        	_BluetoothTransmitCount = 0;
        	BluetoothTransmit = new CBluetoothTransmit[_BluetoothTransmitCount];
        	for (int i = 0; i < _BluetoothTransmit.Length; i++)
        	{
        		BluetoothTransmit[i] = new CBluetoothTransmit();
        		BluetoothTransmit[i].ID = (UInt32)i;
        	}

        	_HuddleLineInputCount = 0;
        	HuddleLineInput = new CHuddleLineInput[_HuddleLineInputCount];
        	for (int i = 0; i < _HuddleLineInput.Length; i++)
        	{
        		HuddleLineInput[i] = new CHuddleLineInput();
        		HuddleLineInput[i].ID = (UInt32)i;
        	}

        	_HuddleMicrophoneCount = 0;
        	HuddleMicrophone = new CHuddleMicrophone[_HuddleMicrophoneCount];
        	for (int i = 0; i < _HuddleMicrophone.Length; i++)
        	{
        		HuddleMicrophone[i] = new CHuddleMicrophone();
        		HuddleMicrophone[i].ID = (UInt32)i;
        	}

        	_HuddleOutputCount = 0;
        	HuddleOutput = new CHuddleOutput[_HuddleOutputCount];
        	for (int i = 0; i < _HuddleOutput.Length; i++)
        	{
        		HuddleOutput[i] = new CHuddleOutput();
        		HuddleOutput[i].ID = (UInt32)i;
        	}

        	_HuddleProcBlockCount = 0;
        	HuddleProcBlock = new CHuddleProcBlock[_HuddleProcBlockCount];
        	for (int i = 0; i < _HuddleProcBlock.Length; i++)
        	{
        		HuddleProcBlock[i] = new CHuddleProcBlock();
        		HuddleProcBlock[i].ID = (UInt32)i;
        	}

        	_HuddleSpeakerOutputCount = 0;
        	HuddleSpeakerOutput = new CHuddleSpeakerOutput[_HuddleSpeakerOutputCount];
        	for (int i = 0; i < _HuddleSpeakerOutput.Length; i++)
        	{
        		HuddleSpeakerOutput[i] = new CHuddleSpeakerOutput();
        		HuddleSpeakerOutput[i].ID = (UInt32)i;
        	}

        	_StandardMicrophoneCount = 0;
        	StandardMicrophone = new CStandardMicrophone[_StandardMicrophoneCount];
        	for (int i = 0; i < _StandardMicrophone.Length; i++)
        	{
        		StandardMicrophone[i] = new CStandardMicrophone();
        		StandardMicrophone[i].ID = (UInt32)i;
        	}

        	_CTBeamFormingMicrophoneCount = 0;
        	CTBeamFormingMicrophone = new CCTBeamFormingMicrophone[_CTBeamFormingMicrophoneCount];
        	for (int i = 0; i < _CTBeamFormingMicrophone.Length; i++)
        	{
        		CTBeamFormingMicrophone[i] = new CCTBeamFormingMicrophone();
        		CTBeamFormingMicrophone[i].ID = (UInt32)i;
        	}

        	_CTDBeamFormingMicrophoneCount = 0;
        	CTDBeamFormingMicrophone = new CCTDBeamFormingMicrophone[_CTDBeamFormingMicrophoneCount];
        	for (int i = 0; i < _CTDBeamFormingMicrophone.Length; i++)
        	{
        		CTDBeamFormingMicrophone[i] = new CCTDBeamFormingMicrophone();
        		CTDBeamFormingMicrophone[i].ID = (UInt32)i;
        	}

        	_CTSpeakerOutputCount = 0;
        	CTSpeakerOutput = new CCTSpeakerOutput[_CTSpeakerOutputCount];
        	for (int i = 0; i < _CTSpeakerOutput.Length; i++)
        	{
        		CTSpeakerOutput[i] = new CCTSpeakerOutput();
        		CTSpeakerOutput[i].ID = (UInt32)i;
        	}

        }

        /// <summary>
        /// Deep-copies another template into this one. Scalars go through the setters, so they are
        /// validated and announced; each collection gets a new array filled through the element
        /// type's copy constructor, so later edits to either object's children never reach the
        /// other. Name is always copied here, unlike the isCopy paths of SetPayloadData and
        /// FromXml. channeltemplate and all of its arrays must be non-null.
        /// </summary>
        public void SetValues(CChannelTemplate channeltemplate)
        {
            // Copies the name even though it may already equal the current one; the setter still
            // raises a Name event in that case.
            Name = channeltemplate.Name;
            
            Description = channeltemplate.Description;
            
            RoutableType = channeltemplate.RoutableType;

            // The new array is assigned through the setter before the loop, so _MicrophoneCount
            // already matches when the slots are filled; each slot gets a new CMicrophone built
            // from the source element.
            Microphone = new CMicrophone[channeltemplate.Microphone.Length];
            for (int i = 0; i < Microphone.Length; i++)
            {
        		Microphone[i] = new CMicrophone(channeltemplate.Microphone[i]);
        	}

            // Outputs are copied the same way: three source outputs give a new three-element array
            // of fresh COutput copies.
            Output = new COutput[channeltemplate.Output.Length];
            for (int i = 0; i < Output.Length; i++)
            {
        		Output[i] = new COutput(channeltemplate.Output[i]);
        	}

            // Every remaining collection repeats this allocate-then-copy step, so the old arrays
            // are dropped rather than reused.
            TelcoReceive = new CTelcoReceive[channeltemplate.TelcoReceive.Length];
            for (int i = 0; i < TelcoReceive.Length; i++)
            {
        		TelcoReceive[i] = new CTelcoReceive(channeltemplate.TelcoReceive[i]);
        	}

            TelcoTransmit = new CTelcoTransmit[channeltemplate.TelcoTransmit.Length];
            for (int i = 0; i < TelcoTransmit.Length; i++)
            {
        		TelcoTransmit[i] = new CTelcoTransmit(channeltemplate.TelcoTransmit[i]);
        	}

            VoipTransmit = new CVoipTransmit[channeltemplate.VoipTransmit.Length];
            for (int i = 0; i < VoipTransmit.Length; i++)
            {
        		VoipTransmit[i] = new CVoipTransmit(channeltemplate.VoipTransmit[i]);
        	}

            UsbTransmit = new CUsbTransmit[channeltemplate.UsbTransmit.Length];
            for (int i = 0; i < UsbTransmit.Length; i++)
            {
        		UsbTransmit[i] = new CUsbTransmit(channeltemplate.UsbTransmit[i]);
        	}

            ProcBlock = new CProcBlock[channeltemplate.ProcBlock.Length];
            for (int i = 0; i < ProcBlock.Length; i++)
            {
        		ProcBlock[i] = new CProcBlock(channeltemplate.ProcBlock[i]);
        	}

            // Faders are copied element by element; the source and this object share no CFader
            // instances afterwards.
            Fader = new CFader[channeltemplate.Fader.Length];
            for (int i = 0; i < Fader.Length; i++)
            {
        		Fader[i] = new CFader(channeltemplate.Fader[i]);
        	}

            UsbReceive = new CUsbReceive[channeltemplate.UsbReceive.Length];
            for (int i = 0; i < UsbReceive.Length; i++)
            {
        		UsbReceive[i] = new CUsbReceive(channeltemplate.UsbReceive[i]);
        	}

            VoipReceive = new CVoipReceive[channeltemplate.VoipReceive.Length];
            for (int i = 0; i < VoipReceive.Length; i++)
            {
        		VoipReceive[i] = new CVoipReceive(channeltemplate.VoipReceive[i]);
        	}

            SpeakerOutput = new CSpeakerOutput[channeltemplate.SpeakerOutput.Length];
            for (int i = 0; i < SpeakerOutput.Length; i++)
            {
        		SpeakerOutput[i] = new CSpeakerOutput(channeltemplate.SpeakerOutput[i]);
        	}

            // The source's length decides the new length, so an empty source collection empties
            // this one.
            BeamFormingMicrophone = new CBeamFormingMicrophone[channeltemplate.BeamFormingMicrophone.Length];
            for (int i = 0; i < BeamFormingMicrophone.Length; i++)
            {
        		BeamFormingMicrophone[i] = new CBeamFormingMicrophone(channeltemplate.BeamFormingMicrophone[i]);
        	}

            DialogMicrophone = new CDialogMicrophone[channeltemplate.DialogMicrophone.Length];
            for (int i = 0; i < DialogMicrophone.Length; i++)
            {
        		DialogMicrophone[i] = new CDialogMicrophone(channeltemplate.DialogMicrophone[i]);
        	}

            UsbReceiveExp = new CUsbReceiveExp[channeltemplate.UsbReceiveExp.Length];
            for (int i = 0; i < UsbReceiveExp.Length; i++)
            {
        		UsbReceiveExp[i] = new CUsbReceiveExp(channeltemplate.UsbReceiveExp[i]);
        	}

            UsbTransmitExp = new CUsbTransmitExp[channeltemplate.UsbTransmitExp.Length];
            for (int i = 0; i < UsbTransmitExp.Length; i++)
            {
        		UsbTransmitExp[i] = new CUsbTransmitExp(channeltemplate.UsbTransmitExp[i]);
        	}

            HuddleAuxReceive = new CHuddleAuxReceive[channeltemplate.HuddleAuxReceive.Length];
            for (int i = 0; i < HuddleAuxReceive.Length; i++)
            {
        		HuddleAuxReceive[i] = new CHuddleAuxReceive(channeltemplate.HuddleAuxReceive[i]);
        	}

            HuddleAuxTransmit = new CHuddleAuxTransmit[channeltemplate.HuddleAuxTransmit.Length];
            for (int i = 0; i < HuddleAuxTransmit.Length; i++)
            {
        		HuddleAuxTransmit[i] = new CHuddleAuxTransmit(channeltemplate.HuddleAuxTransmit[i]);
        	}

            BluetoothReceive = new CBluetoothReceive[channeltemplate.BluetoothReceive.Length];
            for (int i = 0; i < BluetoothReceive.Length; i++)
            {
        		BluetoothReceive[i] = new CBluetoothReceive(channeltemplate.BluetoothReceive[i]);
        	}

            BluetoothTransmit = new CBluetoothTransmit[channeltemplate.BluetoothTransmit.Length];
            for (int i = 0; i < BluetoothTransmit.Length; i++)
            {
        		BluetoothTransmit[i] = new CBluetoothTransmit(channeltemplate.BluetoothTransmit[i]);
        	}

            HuddleLineInput = new CHuddleLineInput[channeltemplate.HuddleLineInput.Length];
            for (int i = 0; i < HuddleLineInput.Length; i++)
            {
        		HuddleLineInput[i] = new CHuddleLineInput(channeltemplate.HuddleLineInput[i]);
        	}

            HuddleMicrophone = new CHuddleMicrophone[channeltemplate.HuddleMicrophone.Length];
            for (int i = 0; i < HuddleMicrophone.Length; i++)
            {
        		HuddleMicrophone[i] = new CHuddleMicrophone(channeltemplate.HuddleMicrophone[i]);
        	}

            HuddleOutput = new CHuddleOutput[channeltemplate.HuddleOutput.Length];
            for (int i = 0; i < HuddleOutput.Length; i++)
            {
        		HuddleOutput[i] = new CHuddleOutput(channeltemplate.HuddleOutput[i]);
        	}

            HuddleProcBlock = new CHuddleProcBlock[channeltemplate.HuddleProcBlock.Length];
            for (int i = 0; i < HuddleProcBlock.Length; i++)
            {
        		HuddleProcBlock[i] = new CHuddleProcBlock(channeltemplate.HuddleProcBlock[i]);
        	}

            HuddleSpeakerOutput = new CHuddleSpeakerOutput[channeltemplate.HuddleSpeakerOutput.Length];
            for (int i = 0; i < HuddleSpeakerOutput.Length; i++)
            {
        		HuddleSpeakerOutput[i] = new CHuddleSpeakerOutput(channeltemplate.HuddleSpeakerOutput[i]);
        	}

            StandardMicrophone = new CStandardMicrophone[channeltemplate.StandardMicrophone.Length];
            for (int i = 0; i < StandardMicrophone.Length; i++)
            {
        		StandardMicrophone[i] = new CStandardMicrophone(channeltemplate.StandardMicrophone[i]);
        	}

            CTBeamFormingMicrophone = new CCTBeamFormingMicrophone[channeltemplate.CTBeamFormingMicrophone.Length];
            for (int i = 0; i < CTBeamFormingMicrophone.Length; i++)
            {
        		CTBeamFormingMicrophone[i] = new CCTBeamFormingMicrophone(channeltemplate.CTBeamFormingMicrophone[i]);
        	}

            CTDBeamFormingMicrophone = new CCTDBeamFormingMicrophone[channeltemplate.CTDBeamFormingMicrophone.Length];
            for (int i = 0; i < CTDBeamFormingMicrophone.Length; i++)
            {
        		CTDBeamFormingMicrophone[i] = new CCTDBeamFormingMicrophone(channeltemplate.CTDBeamFormingMicrophone[i]);
        	}

            // Last collection; once it is copied, this object holds no references to the source's
            // arrays or elements.
            CTSpeakerOutput = new CCTSpeakerOutput[channeltemplate.CTSpeakerOutput.Length];
            for (int i = 0; i < CTSpeakerOutput.Length; i++)
            {
        		CTSpeakerOutput[i] = new CCTSpeakerOutput(channeltemplate.CTSpeakerOutput[i]);
        	}

        }

        /// <summary>
        /// Two templates are equal when the three scalar fields match and all 28 collections match
        /// element by element in the same order. Any other type, and null, fails the is test before
        /// any cast runs. The &amp;&amp; chain stops at the first difference, so a different name
        /// skips every array comparison. Each collection helper compares this object's array
        /// against the other object's private field.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CChannelTemplate &&
            _ChannelTemplate.Name == ((CChannelTemplate)other)._ChannelTemplate.Name &&
            _ChannelTemplate.Description == ((CChannelTemplate)other)._ChannelTemplate.Description &&
            _ChannelTemplate.RoutableType == ((CChannelTemplate)other)._ChannelTemplate.RoutableType &&
            MicrophoneEquals(((CChannelTemplate)other)._Microphone) &&
            OutputEquals(((CChannelTemplate)other)._Output) &&
            TelcoReceiveEquals(((CChannelTemplate)other)._TelcoReceive) &&
            TelcoTransmitEquals(((CChannelTemplate)other)._TelcoTransmit) &&
            VoipTransmitEquals(((CChannelTemplate)other)._VoipTransmit) &&
            UsbTransmitEquals(((CChannelTemplate)other)._UsbTransmit) &&
            ProcBlockEquals(((CChannelTemplate)other)._ProcBlock) &&
            FaderEquals(((CChannelTemplate)other)._Fader) &&
            UsbReceiveEquals(((CChannelTemplate)other)._UsbReceive) &&
            VoipReceiveEquals(((CChannelTemplate)other)._VoipReceive) &&
            SpeakerOutputEquals(((CChannelTemplate)other)._SpeakerOutput) &&
            BeamFormingMicrophoneEquals(((CChannelTemplate)other)._BeamFormingMicrophone) &&
            DialogMicrophoneEquals(((CChannelTemplate)other)._DialogMicrophone) &&
            UsbReceiveExpEquals(((CChannelTemplate)other)._UsbReceiveExp) &&
            UsbTransmitExpEquals(((CChannelTemplate)other)._UsbTransmitExp) &&
            HuddleAuxReceiveEquals(((CChannelTemplate)other)._HuddleAuxReceive) &&
            HuddleAuxTransmitEquals(((CChannelTemplate)other)._HuddleAuxTransmit) &&
            BluetoothReceiveEquals(((CChannelTemplate)other)._BluetoothReceive) &&
            BluetoothTransmitEquals(((CChannelTemplate)other)._BluetoothTransmit) &&
            HuddleLineInputEquals(((CChannelTemplate)other)._HuddleLineInput) &&
            HuddleMicrophoneEquals(((CChannelTemplate)other)._HuddleMicrophone) &&
            HuddleOutputEquals(((CChannelTemplate)other)._HuddleOutput) &&
            HuddleProcBlockEquals(((CChannelTemplate)other)._HuddleProcBlock) &&
            HuddleSpeakerOutputEquals(((CChannelTemplate)other)._HuddleSpeakerOutput) &&
            StandardMicrophoneEquals(((CChannelTemplate)other)._StandardMicrophone) &&
            CTBeamFormingMicrophoneEquals(((CChannelTemplate)other)._CTBeamFormingMicrophone) &&
            CTDBeamFormingMicrophoneEquals(((CChannelTemplate)other)._CTDBeamFormingMicrophone) &&
            CTSpeakerOutputEquals(((CChannelTemplate)other)._CTSpeakerOutput);
        }

        /// <summary>
        /// Hashes RoutableType only. Equal templates always share RoutableType, so the hash is
        /// consistent with Equals; templates that differ only in name or children get the same
        /// hash, which is allowed.
        /// </summary>
        public override int GetHashCode()
        {
            return _ChannelTemplate.RoutableType.GetHashCode();
        }

        /// <summary>
        /// Shows the Name, or object.ToString's type name when the name is empty, so a list of
        /// templates never shows a blank entry.
        /// </summary>
        public override string ToString()
        {
            string result = Name;

            if (result == string.Empty)
            {
                result = base.ToString();
            }

            return result;
        }        

        /// <summary>
        /// Checks the stored scalar values with the same validators the setters use; the child
        /// collections are not examined.
        /// </summary>
        public virtual bool IsValid()
        {
            bool result = false;
            
            result = IsValidName(_ChannelTemplate.Name) && IsValidDescription(_ChannelTemplate.Description) && IsValidRoutableType(_ChannelTemplate.RoutableType);
            
            return result;
        }
        
        /// <summary>
        /// Accepts any non-null string of at most 256 characters, the empty string included: a
        /// 256-character name passes and a 257-character one fails.
        /// </summary>
        protected bool IsValidName(string name)
        {
            bool result = true;

            if (name == null || name.Length < 0 || name.Length > 256)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Accepts any non-null string of at most 2000 characters; null fails, an empty description
        /// passes.
        /// </summary>
        protected bool IsValidDescription(string description)
        {
            bool result = true;

            if (description == null || description.Length < 0 || description.Length > 2000)
            {
                result = false;
            }

            return result;
        }

        protected bool IsValidRoutableType(UInt16 routabletype)
        {
            bool result = true;

            if (routabletype < 0 || routabletype > 65535)
            {
                result = false;
            }
            else if (routabletype % 1 != 0 && routabletype != 65535)
            {
                result = false;
            }

            return result;
        }
        
        /// <summary>
        /// Replaces _Microphone with _MicrophoneCount newly constructed elements and drops any
        /// existing ones. The count must already hold the wanted size: a count of 3 gives three new
        /// CMicrophone objects at indices 0 to 2, and a count of 0 gives an empty array.
        /// </summary>
        private void SetMicrophoneArray()
        {
            _Microphone = new CMicrophone[_MicrophoneCount];
            for (uint i = 0; i < _MicrophoneCount; i++)
            {
        		_Microphone[i] = new CMicrophone();
        	}
        }
        
        /// <summary>
        /// Same rebuild for outputs: the array is sized from _OutputCount and every slot gets a new
        /// COutput.
        /// </summary>
        private void SetOutputArray()
        {
            _Output = new COutput[_OutputCount];
            for (uint i = 0; i < _OutputCount; i++)
            {
        		_Output[i] = new COutput();
        	}
        }
        
        /// <summary>
        /// Builds _TelcoReceiveCount default TelcoReceive elements; the count is not changed.
        /// </summary>
        private void SetTelcoReceiveArray()
        {
            _TelcoReceive = new CTelcoReceive[_TelcoReceiveCount];
            for (uint i = 0; i < _TelcoReceiveCount; i++)
            {
        		_TelcoReceive[i] = new CTelcoReceive();
        	}
        }
        
        /// <summary>
        /// Rebuilds the telco transmit array from its count; any element already held is dropped.
        /// </summary>
        private void SetTelcoTransmitArray()
        {
            _TelcoTransmit = new CTelcoTransmit[_TelcoTransmitCount];
            for (uint i = 0; i < _TelcoTransmitCount; i++)
            {
        		_TelcoTransmit[i] = new CTelcoTransmit();
        	}
        }
        
        /// <summary>
        /// VoipTransmit rebuild; the loop index is a uint to match the UInt32 count.
        /// </summary>
        private void SetVoipTransmitArray()
        {
            _VoipTransmit = new CVoipTransmit[_VoipTransmitCount];
            for (uint i = 0; i < _VoipTransmitCount; i++)
            {
        		_VoipTransmit[i] = new CVoipTransmit();
        	}
        }
        
        /// <summary>
        /// UsbTransmit rebuild from _UsbTransmitCount.
        /// </summary>
        private void SetUsbTransmitArray()
        {
            _UsbTransmit = new CUsbTransmit[_UsbTransmitCount];
            for (uint i = 0; i < _UsbTransmitCount; i++)
            {
        		_UsbTransmit[i] = new CUsbTransmit();
        	}
        }
        
        /// <summary>
        /// ProcBlock rebuild; after it, every slot is non-null, unlike the bare arrays FromXml
        /// allocates.
        /// </summary>
        private void SetProcBlockArray()
        {
            _ProcBlock = new CProcBlock[_ProcBlockCount];
            for (uint i = 0; i < _ProcBlockCount; i++)
            {
        		_ProcBlock[i] = new CProcBlock();
        	}
        }
        
        /// <summary>
        /// Fader rebuild from _FaderCount.
        /// </summary>
        private void SetFaderArray()
        {
            _Fader = new CFader[_FaderCount];
            for (uint i = 0; i < _FaderCount; i++)
            {
        		_Fader[i] = new CFader();
        	}
        }
        
        /// <summary>
        /// UsbReceive rebuild from its count.
        /// </summary>
        private void SetUsbReceiveArray()
        {
            _UsbReceive = new CUsbReceive[_UsbReceiveCount];
            for (uint i = 0; i < _UsbReceiveCount; i++)
            {
        		_UsbReceive[i] = new CUsbReceive();
        	}
        }
        
        /// <summary>
        /// VoipReceive rebuild; elements are default-constructed, carrying no values from before.
        /// </summary>
        private void SetVoipReceiveArray()
        {
            _VoipReceive = new CVoipReceive[_VoipReceiveCount];
            for (uint i = 0; i < _VoipReceiveCount; i++)
            {
        		_VoipReceive[i] = new CVoipReceive();
        	}
        }
        
        /// <summary>
        /// SpeakerOutput rebuild from _SpeakerOutputCount.
        /// </summary>
        private void SetSpeakerOutputArray()
        {
            _SpeakerOutput = new CSpeakerOutput[_SpeakerOutputCount];
            for (uint i = 0; i < _SpeakerOutputCount; i++)
            {
        		_SpeakerOutput[i] = new CSpeakerOutput();
        	}
        }
        
        /// <summary>
        /// BeamFormingMicrophone rebuild from its count.
        /// </summary>
        private void SetBeamFormingMicrophoneArray()
        {
            _BeamFormingMicrophone = new CBeamFormingMicrophone[_BeamFormingMicrophoneCount];
            for (uint i = 0; i < _BeamFormingMicrophoneCount; i++)
            {
        		_BeamFormingMicrophone[i] = new CBeamFormingMicrophone();
        	}
        }
        
        /// <summary>
        /// DialogMicrophone rebuild; array length and count are equal afterwards.
        /// </summary>
        private void SetDialogMicrophoneArray()
        {
            _DialogMicrophone = new CDialogMicrophone[_DialogMicrophoneCount];
            for (uint i = 0; i < _DialogMicrophoneCount; i++)
            {
        		_DialogMicrophone[i] = new CDialogMicrophone();
        	}
        }
        
        /// <summary>
        /// UsbReceiveExp rebuild from _UsbReceiveExpCount.
        /// </summary>
        private void SetUsbReceiveExpArray()
        {
            _UsbReceiveExp = new CUsbReceiveExp[_UsbReceiveExpCount];
            for (uint i = 0; i < _UsbReceiveExpCount; i++)
            {
        		_UsbReceiveExp[i] = new CUsbReceiveExp();
        	}
        }
        
        /// <summary>
        /// UsbTransmitExp rebuild from its count.
        /// </summary>
        private void SetUsbTransmitExpArray()
        {
            _UsbTransmitExp = new CUsbTransmitExp[_UsbTransmitExpCount];
            for (uint i = 0; i < _UsbTransmitExpCount; i++)
            {
        		_UsbTransmitExp[i] = new CUsbTransmitExp();
        	}
        }
        
        /// <summary>
        /// HuddleAuxReceive rebuild, one new element per counted slot.
        /// </summary>
        private void SetHuddleAuxReceiveArray()
        {
            _HuddleAuxReceive = new CHuddleAuxReceive[_HuddleAuxReceiveCount];
            for (uint i = 0; i < _HuddleAuxReceiveCount; i++)
            {
        		_HuddleAuxReceive[i] = new CHuddleAuxReceive();
        	}
        }
        
        /// <summary>
        /// HuddleAuxTransmit rebuild from its count.
        /// </summary>
        private void SetHuddleAuxTransmitArray()
        {
            _HuddleAuxTransmit = new CHuddleAuxTransmit[_HuddleAuxTransmitCount];
            for (uint i = 0; i < _HuddleAuxTransmitCount; i++)
            {
        		_HuddleAuxTransmit[i] = new CHuddleAuxTransmit();
        	}
        }
        
        /// <summary>
        /// BluetoothReceive rebuild from _BluetoothReceiveCount.
        /// </summary>
        private void SetBluetoothReceiveArray()
        {
            _BluetoothReceive = new CBluetoothReceive[_BluetoothReceiveCount];
            for (uint i = 0; i < _BluetoothReceiveCount; i++)
            {
        		_BluetoothReceive[i] = new CBluetoothReceive();
        	}
        }
        
        /// <summary>
        /// BluetoothTransmit rebuild from its count.
        /// </summary>
        private void SetBluetoothTransmitArray()
        {
            _BluetoothTransmit = new CBluetoothTransmit[_BluetoothTransmitCount];
            for (uint i = 0; i < _BluetoothTransmitCount; i++)
            {
        		_BluetoothTransmit[i] = new CBluetoothTransmit();
        	}
        }
        
        /// <summary>
        /// HuddleLineInput rebuild; any element already held is replaced.
        /// </summary>
        private void SetHuddleLineInputArray()
        {
            _HuddleLineInput = new CHuddleLineInput[_HuddleLineInputCount];
            for (uint i = 0; i < _HuddleLineInputCount; i++)
            {
        		_HuddleLineInput[i] = new CHuddleLineInput();
        	}
        }
        
        /// <summary>
        /// HuddleMicrophone rebuild from _HuddleMicrophoneCount.
        /// </summary>
        private void SetHuddleMicrophoneArray()
        {
            _HuddleMicrophone = new CHuddleMicrophone[_HuddleMicrophoneCount];
            for (uint i = 0; i < _HuddleMicrophoneCount; i++)
            {
        		_HuddleMicrophone[i] = new CHuddleMicrophone();
        	}
        }
        
        /// <summary>
        /// HuddleOutput rebuild from its count.
        /// </summary>
        private void SetHuddleOutputArray()
        {
            _HuddleOutput = new CHuddleOutput[_HuddleOutputCount];
            for (uint i = 0; i < _HuddleOutputCount; i++)
            {
        		_HuddleOutput[i] = new CHuddleOutput();
        	}
        }
        
        /// <summary>
        /// HuddleProcBlock rebuild, default elements only.
        /// </summary>
        private void SetHuddleProcBlockArray()
        {
            _HuddleProcBlock = new CHuddleProcBlock[_HuddleProcBlockCount];
            for (uint i = 0; i < _HuddleProcBlockCount; i++)
            {
        		_HuddleProcBlock[i] = new CHuddleProcBlock();
        	}
        }
        
        /// <summary>
        /// HuddleSpeakerOutput rebuild from its count.
        /// </summary>
        private void SetHuddleSpeakerOutputArray()
        {
            _HuddleSpeakerOutput = new CHuddleSpeakerOutput[_HuddleSpeakerOutputCount];
            for (uint i = 0; i < _HuddleSpeakerOutputCount; i++)
            {
        		_HuddleSpeakerOutput[i] = new CHuddleSpeakerOutput();
        	}
        }
        
        /// <summary>
        /// StandardMicrophone rebuild from _StandardMicrophoneCount.
        /// </summary>
        private void SetStandardMicrophoneArray()
        {
            _StandardMicrophone = new CStandardMicrophone[_StandardMicrophoneCount];
            for (uint i = 0; i < _StandardMicrophoneCount; i++)
            {
        		_StandardMicrophone[i] = new CStandardMicrophone();
        	}
        }
        
        /// <summary>
        /// CTBeamFormingMicrophone rebuild from its count.
        /// </summary>
        private void SetCTBeamFormingMicrophoneArray()
        {
            _CTBeamFormingMicrophone = new CCTBeamFormingMicrophone[_CTBeamFormingMicrophoneCount];
            for (uint i = 0; i < _CTBeamFormingMicrophoneCount; i++)
            {
        		_CTBeamFormingMicrophone[i] = new CCTBeamFormingMicrophone();
        	}
        }
        
        /// <summary>
        /// CTDBeamFormingMicrophone rebuild from its count.
        /// </summary>
        private void SetCTDBeamFormingMicrophoneArray()
        {
            _CTDBeamFormingMicrophone = new CCTDBeamFormingMicrophone[_CTDBeamFormingMicrophoneCount];
            for (uint i = 0; i < _CTDBeamFormingMicrophoneCount; i++)
            {
        		_CTDBeamFormingMicrophone[i] = new CCTDBeamFormingMicrophone();
        	}
        }
        
        /// <summary>
        /// CTSpeakerOutput rebuild, the last of the 28 collections.
        /// </summary>
        private void SetCTSpeakerOutputArray()
        {
            _CTSpeakerOutput = new CCTSpeakerOutput[_CTSpeakerOutputCount];
            for (uint i = 0; i < _CTSpeakerOutputCount; i++)
            {
        		_CTSpeakerOutput[i] = new CCTSpeakerOutput();
        	}
        }
        
        /// <summary>
        /// Compares this object's microphones with other by position: lengths first, then each pair
        /// through CMicrophone.Equals until the first mismatch. For example, [a, b] against [a, c]
        /// gives true at i = 0 and false at i = 1, then breaks and returns false. Two empty arrays
        /// are equal because the loop never runs. other must not be null, and this object's
        /// elements must not be null either, since Equals is called on them.
        /// </summary>
        public bool MicrophoneEquals(CMicrophone[] other)
        {
            bool result = true;
            if (_Microphone.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _Microphone[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// Same positional comparison for outputs: equal lengths and pairwise COutput.Equals, so
        /// the same elements in a different order compare unequal.
        /// </summary>
        public bool OutputEquals(COutput[] other)
        {
            bool result = true;
            if (_Output.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _Output[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// A length mismatch, say two against three, returns false without calling any element's
        /// Equals.
        /// </summary>
        public bool TelcoReceiveEquals(CTelcoReceive[] other)
        {
            bool result = true;
            if (_TelcoReceive.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _TelcoReceive[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// Compares telco transmit elements in index order and stops at the first one that differs.
        /// </summary>
        public bool TelcoTransmitEquals(CTelcoTransmit[] other)
        {
            bool result = true;
            if (_TelcoTransmit.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _TelcoTransmit[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// result stays true only while every compared pair matches; the early break keeps the
        /// first false.
        /// </summary>
        public bool VoipTransmitEquals(CVoipTransmit[] other)
        {
            bool result = true;
            if (_VoipTransmit.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _VoipTransmit[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// Empty against empty is equal; empty against one element fails on the length check.
        /// </summary>
        public bool UsbTransmitEquals(CUsbTransmit[] other)
        {
            bool result = true;
            if (_UsbTransmit.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _UsbTransmit[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// ProcBlock comparison relies on CProcBlock.Equals for what counts as equal.
        /// </summary>
        public bool ProcBlockEquals(CProcBlock[] other)
        {
            bool result = true;
            if (_ProcBlock.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _ProcBlock[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// Positional fader comparison, called from Equals in the same order the fields are
        /// declared.
        /// </summary>
        public bool FaderEquals(CFader[] other)
        {
            bool result = true;
            if (_Fader.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _Fader[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// UsbReceive comparison; equal only if lengths match and every pair matches.
        /// </summary>
        public bool UsbReceiveEquals(CUsbReceive[] other)
        {
            bool result = true;
            if (_UsbReceive.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _UsbReceive[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// VoipReceive comparison by index.
        /// </summary>
        public bool VoipReceiveEquals(CVoipReceive[] other)
        {
            bool result = true;
            if (_VoipReceive.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _VoipReceive[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// SpeakerOutput comparison; a difference at index 0 ends the loop at once.
        /// </summary>
        public bool SpeakerOutputEquals(CSpeakerOutput[] other)
        {
            bool result = true;
            if (_SpeakerOutput.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _SpeakerOutput[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// BeamFormingMicrophone comparison by position.
        /// </summary>
        public bool BeamFormingMicrophoneEquals(CBeamFormingMicrophone[] other)
        {
            bool result = true;
            if (_BeamFormingMicrophone.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _BeamFormingMicrophone[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// DialogMicrophone comparison; other is read directly, so passing null throws.
        /// </summary>
        public bool DialogMicrophoneEquals(CDialogMicrophone[] other)
        {
            bool result = true;
            if (_DialogMicrophone.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _DialogMicrophone[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// UsbReceiveExp comparison by position.
        /// </summary>
        public bool UsbReceiveExpEquals(CUsbReceiveExp[] other)
        {
            bool result = true;
            if (_UsbReceiveExp.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _UsbReceiveExp[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// UsbTransmitExp comparison, length first.
        /// </summary>
        public bool UsbTransmitExpEquals(CUsbTransmitExp[] other)
        {
            bool result = true;
            if (_UsbTransmitExp.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _UsbTransmitExp[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// HuddleAuxReceive comparison by index.
        /// </summary>
        public bool HuddleAuxReceiveEquals(CHuddleAuxReceive[] other)
        {
            bool result = true;
            if (_HuddleAuxReceive.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _HuddleAuxReceive[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// HuddleAuxTransmit comparison by index.
        /// </summary>
        public bool HuddleAuxTransmitEquals(CHuddleAuxTransmit[] other)
        {
            bool result = true;
            if (_HuddleAuxTransmit.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _HuddleAuxTransmit[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// BluetoothReceive comparison; order of elements matters.
        /// </summary>
        public bool BluetoothReceiveEquals(CBluetoothReceive[] other)
        {
            bool result = true;
            if (_BluetoothReceive.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _BluetoothReceive[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// BluetoothTransmit comparison by position.
        /// </summary>
        public bool BluetoothTransmitEquals(CBluetoothTransmit[] other)
        {
            bool result = true;
            if (_BluetoothTransmit.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _BluetoothTransmit[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// HuddleLineInput comparison by position.
        /// </summary>
        public bool HuddleLineInputEquals(CHuddleLineInput[] other)
        {
            bool result = true;
            if (_HuddleLineInput.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _HuddleLineInput[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// HuddleMicrophone comparison, stopping at the first mismatch.
        /// </summary>
        public bool HuddleMicrophoneEquals(CHuddleMicrophone[] other)
        {
            bool result = true;
            if (_HuddleMicrophone.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _HuddleMicrophone[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// HuddleOutput comparison by index.
        /// </summary>
        public bool HuddleOutputEquals(CHuddleOutput[] other)
        {
            bool result = true;
            if (_HuddleOutput.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _HuddleOutput[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// HuddleProcBlock comparison by index.
        /// </summary>
        public bool HuddleProcBlockEquals(CHuddleProcBlock[] other)
        {
            bool result = true;
            if (_HuddleProcBlock.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _HuddleProcBlock[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// HuddleSpeakerOutput comparison by position.
        /// </summary>
        public bool HuddleSpeakerOutputEquals(CHuddleSpeakerOutput[] other)
        {
            bool result = true;
            if (_HuddleSpeakerOutput.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _HuddleSpeakerOutput[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// StandardMicrophone comparison by position.
        /// </summary>
        public bool StandardMicrophoneEquals(CStandardMicrophone[] other)
        {
            bool result = true;
            if (_StandardMicrophone.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _StandardMicrophone[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// CTBeamFormingMicrophone comparison by index.
        /// </summary>
        public bool CTBeamFormingMicrophoneEquals(CCTBeamFormingMicrophone[] other)
        {
            bool result = true;
            if (_CTBeamFormingMicrophone.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _CTBeamFormingMicrophone[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// CTDBeamFormingMicrophone comparison by index.
        /// </summary>
        public bool CTDBeamFormingMicrophoneEquals(CCTDBeamFormingMicrophone[] other)
        {
            bool result = true;
            if (_CTDBeamFormingMicrophone.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _CTDBeamFormingMicrophone[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// CTSpeakerOutput comparison, the last link in Equals' chain.
        /// </summary>
        public bool CTSpeakerOutputEquals(CCTSpeakerOutput[] other)
        {
            bool result = true;
            if (_CTSpeakerOutput.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < other.Length; i++)
            {
            	result = _CTSpeakerOutput[i].Equals(other[i]);
                if (!result)
                {
                	break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// Serializes this template into payload in two passes. The first pass asks every child for
        /// its own payload and adds up the lengths so the buffer can be sized exactly; the second
        /// copies name, description, RoutableType and then, for each collection, a 4-byte count
        /// followed by its children, in the order SetPayloadData reads them. A child that reports
        /// failure clears result but serialization goes on, and any exception, such as a copy past
        /// the buffer end, makes the method return false.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
           bool result = true;
           // Types the payload as an object message with the channel template subtype; the subtype
           // enum comes from the RMR_V9 namespace. SetPayloadData checks only the payload type
           // when reading.
           C1Packet.InitPayload(out payload, (UInt16)RmrProtocol_V10.EMessageType.kObject, (UInt16)RMR_V9.ERoutableSubType.kChannelTemplate);

           try
           {
           	
                // Strings travel as nested string payloads built by C1Packet, each with its own
                // header, which is why the reader unwraps them with ByteArrayToPayload instead of
                // reading raw text.
                C1Packet.SPayload NameDataPayload = C1Packet.CreateStringPayload(_ChannelTemplate.Name, 0);

                C1Packet.SPayload DescriptionDataPayload = C1Packet.CreateStringPayload(_ChannelTemplate.Description, 0);
		
           	// Each child is serialized once here and the result kept, so the copy phase reuses the
           	// same bytes and their lengths match the buffer size worked out from them. Example:
           	// three microphones with payload lengths 50, 50 and 60 give sizeMicrophone 160.
           	UInt32 sizeMicrophone = 0;
		C1Packet.SPayload[] MicrophoneDataPayload = new C1Packet.SPayload[_Microphone.Length];
		for (int i = 0; i < _Microphone.Length; i++)
           	{
		     // result &= means one failing child makes the method return false, yet the remaining
		     // children are still serialized and the buffer is still built.
		     result &= _Microphone[i].GetPayloadData(out MicrophoneDataPayload[i]);
		     sizeMicrophone = sizeMicrophone + MicrophoneDataPayload[i].Header.PayloadLength;
		}
           	
           	// Outputs get the same pass; two outputs of 40 bytes each make sizeOutput 80.
           	UInt32 sizeOutput = 0;
		C1Packet.SPayload[] OutputDataPayload = new C1Packet.SPayload[_Output.Length];
		for (int i = 0; i < _Output.Length; i++)
           	{
		     result &= _Output[i].GetPayloadData(out OutputDataPayload[i]);
		     sizeOutput = sizeOutput + OutputDataPayload[i].Header.PayloadLength;
		}
           	
           	// An empty collection leaves its size at 0 and allocates a zero-length array, so it
           	// adds only its 4-byte count to the buffer.
           	UInt32 sizeTelcoReceive = 0;
		C1Packet.SPayload[] TelcoReceiveDataPayload = new C1Packet.SPayload[_TelcoReceive.Length];
		for (int i = 0; i < _TelcoReceive.Length; i++)
           	{
		     result &= _TelcoReceive[i].GetPayloadData(out TelcoReceiveDataPayload[i]);
		     sizeTelcoReceive = sizeTelcoReceive + TelcoReceiveDataPayload[i].Header.PayloadLength;
		}
           	
           	// Telco transmit children are serialized and summed the same way; their lengths feed
           	// the offset formula below.
           	UInt32 sizeTelcoTransmit = 0;
		C1Packet.SPayload[] TelcoTransmitDataPayload = new C1Packet.SPayload[_TelcoTransmit.Length];
		for (int i = 0; i < _TelcoTransmit.Length; i++)
           	{
		     result &= _TelcoTransmit[i].GetPayloadData(out TelcoTransmitDataPayload[i]);
		     sizeTelcoTransmit = sizeTelcoTransmit + TelcoTransmitDataPayload[i].Header.PayloadLength;
		}
           	
           	// VoipTransmit pass; one element with a 72-byte payload makes sizeVoipTransmit 72.
           	UInt32 sizeVoipTransmit = 0;
		C1Packet.SPayload[] VoipTransmitDataPayload = new C1Packet.SPayload[_VoipTransmit.Length];
		for (int i = 0; i < _VoipTransmit.Length; i++)
           	{
		     result &= _VoipTransmit[i].GetPayloadData(out VoipTransmitDataPayload[i]);
		     sizeVoipTransmit = sizeVoipTransmit + VoipTransmitDataPayload[i].Header.PayloadLength;
		}
           	
           	// UsbTransmit pass; the payloads array is sized from Length, not the count field.
           	UInt32 sizeUsbTransmit = 0;
		C1Packet.SPayload[] UsbTransmitDataPayload = new C1Packet.SPayload[_UsbTransmit.Length];
		for (int i = 0; i < _UsbTransmit.Length; i++)
           	{
		     result &= _UsbTransmit[i].GetPayloadData(out UsbTransmitDataPayload[i]);
		     sizeUsbTransmit = sizeUsbTransmit + UsbTransmitDataPayload[i].Header.PayloadLength;
		}
           	
           	// ProcBlock pass; each block's own GetPayloadData decides its length.
           	UInt32 sizeProcBlock = 0;
		C1Packet.SPayload[] ProcBlockDataPayload = new C1Packet.SPayload[_ProcBlock.Length];
		for (int i = 0; i < _ProcBlock.Length; i++)
           	{
		     result &= _ProcBlock[i].GetPayloadData(out ProcBlockDataPayload[i]);
		     sizeProcBlock = sizeProcBlock + ProcBlockDataPayload[i].Header.PayloadLength;
		}
           	
           	// Fader pass; four faders of 30 bytes give sizeFader 120.
           	UInt32 sizeFader = 0;
		C1Packet.SPayload[] FaderDataPayload = new C1Packet.SPayload[_Fader.Length];
		for (int i = 0; i < _Fader.Length; i++)
           	{
		     result &= _Fader[i].GetPayloadData(out FaderDataPayload[i]);
		     sizeFader = sizeFader + FaderDataPayload[i].Header.PayloadLength;
		}
           	
           	// UsbReceive pass, same accumulate-and-keep pattern.
           	UInt32 sizeUsbReceive = 0;
		C1Packet.SPayload[] UsbReceiveDataPayload = new C1Packet.SPayload[_UsbReceive.Length];
		for (int i = 0; i < _UsbReceive.Length; i++)
           	{
		     result &= _UsbReceive[i].GetPayloadData(out UsbReceiveDataPayload[i]);
		     sizeUsbReceive = sizeUsbReceive + UsbReceiveDataPayload[i].Header.PayloadLength;
		}
           	
           	// VoipReceive pass; the kept payloads are copied in the second phase without
           	// re-serializing.
           	UInt32 sizeVoipReceive = 0;
		C1Packet.SPayload[] VoipReceiveDataPayload = new C1Packet.SPayload[_VoipReceive.Length];
		for (int i = 0; i < _VoipReceive.Length; i++)
           	{
		     result &= _VoipReceive[i].GetPayloadData(out VoipReceiveDataPayload[i]);
		     sizeVoipReceive = sizeVoipReceive + VoipReceiveDataPayload[i].Header.PayloadLength;
		}
           	
           	// SpeakerOutput pass; a failing speaker output still leaves its payload slot filled in
           	// for the copy phase.
           	UInt32 sizeSpeakerOutput = 0;
		C1Packet.SPayload[] SpeakerOutputDataPayload = new C1Packet.SPayload[_SpeakerOutput.Length];
		for (int i = 0; i < _SpeakerOutput.Length; i++)
           	{
		     result &= _SpeakerOutput[i].GetPayloadData(out SpeakerOutputDataPayload[i]);
		     sizeSpeakerOutput = sizeSpeakerOutput + SpeakerOutputDataPayload[i].Header.PayloadLength;
		}
           	
           	// BeamFormingMicrophone pass; sizes are summed as UInt32.
           	UInt32 sizeBeamFormingMicrophone = 0;
		C1Packet.SPayload[] BeamFormingMicrophoneDataPayload = new C1Packet.SPayload[_BeamFormingMicrophone.Length];
		for (int i = 0; i < _BeamFormingMicrophone.Length; i++)
           	{
		     result &= _BeamFormingMicrophone[i].GetPayloadData(out BeamFormingMicrophoneDataPayload[i]);
		     sizeBeamFormingMicrophone = sizeBeamFormingMicrophone + BeamFormingMicrophoneDataPayload[i].Header.PayloadLength;
		}
           	
           	// DialogMicrophone pass.
           	UInt32 sizeDialogMicrophone = 0;
		C1Packet.SPayload[] DialogMicrophoneDataPayload = new C1Packet.SPayload[_DialogMicrophone.Length];
		for (int i = 0; i < _DialogMicrophone.Length; i++)
           	{
		     result &= _DialogMicrophone[i].GetPayloadData(out DialogMicrophoneDataPayload[i]);
		     sizeDialogMicrophone = sizeDialogMicrophone + DialogMicrophoneDataPayload[i].Header.PayloadLength;
		}
           	
           	// UsbReceiveExp pass; with no elements its size stays 0.
           	UInt32 sizeUsbReceiveExp = 0;
		C1Packet.SPayload[] UsbReceiveExpDataPayload = new C1Packet.SPayload[_UsbReceiveExp.Length];
		for (int i = 0; i < _UsbReceiveExp.Length; i++)
           	{
		     result &= _UsbReceiveExp[i].GetPayloadData(out UsbReceiveExpDataPayload[i]);
		     sizeUsbReceiveExp = sizeUsbReceiveExp + UsbReceiveExpDataPayload[i].Header.PayloadLength;
		}
           	
           	// UsbTransmitExp pass.
           	UInt32 sizeUsbTransmitExp = 0;
		C1Packet.SPayload[] UsbTransmitExpDataPayload = new C1Packet.SPayload[_UsbTransmitExp.Length];
		for (int i = 0; i < _UsbTransmitExp.Length; i++)
           	{
		     result &= _UsbTransmitExp[i].GetPayloadData(out UsbTransmitExpDataPayload[i]);
		     sizeUsbTransmitExp = sizeUsbTransmitExp + UsbTransmitExpDataPayload[i].Header.PayloadLength;
		}
           	
           	// HuddleAuxReceive pass; each element contributes its header's PayloadLength.
           	UInt32 sizeHuddleAuxReceive = 0;
		C1Packet.SPayload[] HuddleAuxReceiveDataPayload = new C1Packet.SPayload[_HuddleAuxReceive.Length];
		for (int i = 0; i < _HuddleAuxReceive.Length; i++)
           	{
		     result &= _HuddleAuxReceive[i].GetPayloadData(out HuddleAuxReceiveDataPayload[i]);
		     sizeHuddleAuxReceive = sizeHuddleAuxReceive + HuddleAuxReceiveDataPayload[i].Header.PayloadLength;
		}
           	
           	// HuddleAuxTransmit pass.
           	UInt32 sizeHuddleAuxTransmit = 0;
		C1Packet.SPayload[] HuddleAuxTransmitDataPayload = new C1Packet.SPayload[_HuddleAuxTransmit.Length];
		for (int i = 0; i < _HuddleAuxTransmit.Length; i++)
           	{
		     result &= _HuddleAuxTransmit[i].GetPayloadData(out HuddleAuxTransmitDataPayload[i]);
		     sizeHuddleAuxTransmit = sizeHuddleAuxTransmit + HuddleAuxTransmitDataPayload[i].Header.PayloadLength;
		}
           	
           	// BluetoothReceive pass; two receivers of 25 bytes give 50.
           	UInt32 sizeBluetoothReceive = 0;
		C1Packet.SPayload[] BluetoothReceiveDataPayload = new C1Packet.SPayload[_BluetoothReceive.Length];
		for (int i = 0; i < _BluetoothReceive.Length; i++)
           	{
		     result &= _BluetoothReceive[i].GetPayloadData(out BluetoothReceiveDataPayload[i]);
		     sizeBluetoothReceive = sizeBluetoothReceive + BluetoothReceiveDataPayload[i].Header.PayloadLength;
		}
           	
           	// BluetoothTransmit pass.
           	UInt32 sizeBluetoothTransmit = 0;
		C1Packet.SPayload[] BluetoothTransmitDataPayload = new C1Packet.SPayload[_BluetoothTransmit.Length];
		for (int i = 0; i < _BluetoothTransmit.Length; i++)
           	{
		     result &= _BluetoothTransmit[i].GetPayloadData(out BluetoothTransmitDataPayload[i]);
		     sizeBluetoothTransmit = sizeBluetoothTransmit + BluetoothTransmitDataPayload[i].Header.PayloadLength;
		}
           	
           	// HuddleLineInput pass.
           	UInt32 sizeHuddleLineInput = 0;
		C1Packet.SPayload[] HuddleLineInputDataPayload = new C1Packet.SPayload[_HuddleLineInput.Length];
		for (int i = 0; i < _HuddleLineInput.Length; i++)
           	{
		     result &= _HuddleLineInput[i].GetPayloadData(out HuddleLineInputDataPayload[i]);
		     sizeHuddleLineInput = sizeHuddleLineInput + HuddleLineInputDataPayload[i].Header.PayloadLength;
		}
           	
           	// HuddleMicrophone pass.
           	UInt32 sizeHuddleMicrophone = 0;
		C1Packet.SPayload[] HuddleMicrophoneDataPayload = new C1Packet.SPayload[_HuddleMicrophone.Length];
		for (int i = 0; i < _HuddleMicrophone.Length; i++)
           	{
		     result &= _HuddleMicrophone[i].GetPayloadData(out HuddleMicrophoneDataPayload[i]);
		     sizeHuddleMicrophone = sizeHuddleMicrophone + HuddleMicrophoneDataPayload[i].Header.PayloadLength;
		}
           	
           	// HuddleOutput pass.
           	UInt32 sizeHuddleOutput = 0;
		C1Packet.SPayload[] HuddleOutputDataPayload = new C1Packet.SPayload[_HuddleOutput.Length];
		for (int i = 0; i < _HuddleOutput.Length; i++)
           	{
		     result &= _HuddleOutput[i].GetPayloadData(out HuddleOutputDataPayload[i]);
		     sizeHuddleOutput = sizeHuddleOutput + HuddleOutputDataPayload[i].Header.PayloadLength;
		}
           	
           	// HuddleProcBlock pass.
           	UInt32 sizeHuddleProcBlock = 0;
		C1Packet.SPayload[] HuddleProcBlockDataPayload = new C1Packet.SPayload[_HuddleProcBlock.Length];
		for (int i = 0; i < _HuddleProcBlock.Length; i++)
           	{
		     result &= _HuddleProcBlock[i].GetPayloadData(out HuddleProcBlockDataPayload[i]);
		     sizeHuddleProcBlock = sizeHuddleProcBlock + HuddleProcBlockDataPayload[i].Header.PayloadLength;
		}
           	
           	// HuddleSpeakerOutput pass.
           	UInt32 sizeHuddleSpeakerOutput = 0;
		C1Packet.SPayload[] HuddleSpeakerOutputDataPayload = new C1Packet.SPayload[_HuddleSpeakerOutput.Length];
		for (int i = 0; i < _HuddleSpeakerOutput.Length; i++)
           	{
		     result &= _HuddleSpeakerOutput[i].GetPayloadData(out HuddleSpeakerOutputDataPayload[i]);
		     sizeHuddleSpeakerOutput = sizeHuddleSpeakerOutput + HuddleSpeakerOutputDataPayload[i].Header.PayloadLength;
		}
           	
           	// StandardMicrophone pass.
           	UInt32 sizeStandardMicrophone = 0;
		C1Packet.SPayload[] StandardMicrophoneDataPayload = new C1Packet.SPayload[_StandardMicrophone.Length];
		for (int i = 0; i < _StandardMicrophone.Length; i++)
           	{
		     result &= _StandardMicrophone[i].GetPayloadData(out StandardMicrophoneDataPayload[i]);
		     sizeStandardMicrophone = sizeStandardMicrophone + StandardMicrophoneDataPayload[i].Header.PayloadLength;
		}
           	
           	// CTBeamFormingMicrophone pass.
           	UInt32 sizeCTBeamFormingMicrophone = 0;
		C1Packet.SPayload[] CTBeamFormingMicrophoneDataPayload = new C1Packet.SPayload[_CTBeamFormingMicrophone.Length];
		for (int i = 0; i < _CTBeamFormingMicrophone.Length; i++)
           	{
		     result &= _CTBeamFormingMicrophone[i].GetPayloadData(out CTBeamFormingMicrophoneDataPayload[i]);
		     sizeCTBeamFormingMicrophone = sizeCTBeamFormingMicrophone + CTBeamFormingMicrophoneDataPayload[i].Header.PayloadLength;
		}
           	
           	// CTDBeamFormingMicrophone pass.
           	UInt32 sizeCTDBeamFormingMicrophone = 0;
		C1Packet.SPayload[] CTDBeamFormingMicrophoneDataPayload = new C1Packet.SPayload[_CTDBeamFormingMicrophone.Length];
		for (int i = 0; i < _CTDBeamFormingMicrophone.Length; i++)
           	{
		     result &= _CTDBeamFormingMicrophone[i].GetPayloadData(out CTDBeamFormingMicrophoneDataPayload[i]);
		     sizeCTDBeamFormingMicrophone = sizeCTDBeamFormingMicrophone + CTDBeamFormingMicrophoneDataPayload[i].Header.PayloadLength;
		}
           	
           	// CTSpeakerOutput pass, the last size to enter the buffer formula.
           	UInt32 sizeCTSpeakerOutput = 0;
		C1Packet.SPayload[] CTSpeakerOutputDataPayload = new C1Packet.SPayload[_CTSpeakerOutput.Length];
		for (int i = 0; i < _CTSpeakerOutput.Length; i++)
           	{
		     result &= _CTSpeakerOutput[i].GetPayloadData(out CTSpeakerOutputDataPayload[i]);
		     sizeCTSpeakerOutput = sizeCTSpeakerOutput + CTSpeakerOutputDataPayload[i].Header.PayloadLength;
		}

           	// The buffer size is the two string payloads, 2 bytes for RoutableType, 28 four-byte
           	// counts (the seven rows of four sizeof(UInt32)) and every child's payload. With all
           	// collections empty and the two string payloads taking 20 bytes together, that is 20 +
           	// 2 + 112 = 134 bytes. The terms must stay in step with the writes below: one missing
           	// count makes the last CopyTo run past the end, and the method returns false.
           	UInt32 allLength = 0;
           	UInt32 offset = (uint)(NameDataPayload.Header.PayloadLength + DescriptionDataPayload.Header.PayloadLength + sizeof(UInt16)
           		+ sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32)
           		+ sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32)
           		+ sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32)
           		+ sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32)
           		+ sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32)
           		+ sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32)
           		+ sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32)
           		+ sizeMicrophone + sizeOutput + sizeTelcoReceive + sizeTelcoTransmit + sizeVoipTransmit + sizeUsbTransmit + sizeProcBlock + sizeFader + sizeUsbReceive + sizeVoipReceive + sizeSpeakerOutput + sizeBeamFormingMicrophone + sizeDialogMicrophone + sizeUsbReceiveExp + sizeUsbTransmitExp + sizeHuddleAuxReceive + sizeHuddleAuxTransmit + sizeBluetoothReceive + sizeBluetoothTransmit + sizeHuddleLineInput + sizeHuddleMicrophone + sizeHuddleOutput + sizeHuddleProcBlock + sizeHuddleSpeakerOutput + sizeStandardMicrophone + sizeCTBeamFormingMicrophone + sizeCTDBeamFormingMicrophone + sizeCTSpeakerOutput);
           	// The buffer is allocated once at the computed size; offset serves only as that size,
           	// and allLength below is the write cursor.
           	payload.Payload = new byte[offset];

           	// Every step below advances allLength by exactly what it copied, so after the last
           	// collection it equals the buffer length.
           	allLength = 0;
           	
	        // Name comes first, as a whole nested payload; the cursor then moves by its header
	        // length.
	        C1Packet.PayloadToByteArray(NameDataPayload).CopyTo(payload.Payload, allLength);
           	allLength += NameDataPayload.Header.PayloadLength;
           	
	        // Description follows immediately, again as a nested payload, and SetPayloadData reads
	        // it second.
	        C1Packet.PayloadToByteArray(DescriptionDataPayload).CopyTo(payload.Payload, allLength);
           	allLength += DescriptionDataPayload.Header.PayloadLength;

           	// RoutableType is written as two bytes in the host's byte order by BitConverter, right
           	// after the description; SetPayloadData reads it back with BitConverter.ToUInt16 at
           	// that position.
           	BitConverter.GetBytes(_ChannelTemplate.RoutableType).CopyTo(payload.Payload, (int)allLength);
           	allLength += 2;

           	// Each collection is a 4-byte count followed by its children. The count comes from
           	// _MicrophoneCount while the children come from the array's Length, so the two must
           	// agree or the reader expects a different number of children. With 20 bytes of
           	// strings, this first count starts at byte 22.
           	BitConverter.GetBytes(_MicrophoneCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < MicrophoneDataPayload.Length; i++)
           	{
	            // The cached child payloads are copied back to back with no separators; the reader
	            // finds each boundary from the nested header.
	            C1Packet.PayloadToByteArray(MicrophoneDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += MicrophoneDataPayload[i].Header.PayloadLength;
           	}

           	// Second count, for outputs. With 20 bytes of strings and no microphones it sits at
           	// byte 26; each microphone before it moves it by that child's payload length.
           	BitConverter.GetBytes(_OutputCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < OutputDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(OutputDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += OutputDataPayload[i].Header.PayloadLength;
           	}

           	// Third count, TelcoReceive, at byte 30 when the two collections before it are empty.
           	BitConverter.GetBytes(_TelcoReceiveCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < TelcoReceiveDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(TelcoReceiveDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += TelcoReceiveDataPayload[i].Header.PayloadLength;
           	}

           	// Fourth count, TelcoTransmit, at byte 34 in the same example.
           	BitConverter.GetBytes(_TelcoTransmitCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < TelcoTransmitDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(TelcoTransmitDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += TelcoTransmitDataPayload[i].Header.PayloadLength;
           	}

           	// Fifth count, VoipTransmit, at byte 38 when everything before it is empty.
           	BitConverter.GetBytes(_VoipTransmitCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < VoipTransmitDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(VoipTransmitDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += VoipTransmitDataPayload[i].Header.PayloadLength;
           	}

           	// Sixth count, UsbTransmit, at byte 42 in the 20-byte example.
           	BitConverter.GetBytes(_UsbTransmitCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < UsbTransmitDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(UsbTransmitDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += UsbTransmitDataPayload[i].Header.PayloadLength;
           	}

           	// Seventh count, ProcBlock, at byte 46 with empty collections before it.
           	BitConverter.GetBytes(_ProcBlockCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < ProcBlockDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(ProcBlockDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += ProcBlockDataPayload[i].Header.PayloadLength;
           	}

           	// Eighth count, Fader, at byte 50; one 30-byte fader would put the ninth count at 84
           	// instead of 54.
           	BitConverter.GetBytes(_FaderCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < FaderDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(FaderDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += FaderDataPayload[i].Header.PayloadLength;
           	}

           	// Ninth count, UsbReceive, at byte 54 when all earlier collections are empty.
           	BitConverter.GetBytes(_UsbReceiveCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < UsbReceiveDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(UsbReceiveDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += UsbReceiveDataPayload[i].Header.PayloadLength;
           	}

           	// Tenth count, VoipReceive, at byte 58 in the example.
           	BitConverter.GetBytes(_VoipReceiveCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < VoipReceiveDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(VoipReceiveDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += VoipReceiveDataPayload[i].Header.PayloadLength;
           	}

           	// Eleventh count, SpeakerOutput, at byte 62 in the example.
           	BitConverter.GetBytes(_SpeakerOutputCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < SpeakerOutputDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(SpeakerOutputDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += SpeakerOutputDataPayload[i].Header.PayloadLength;
           	}

           	// Twelfth count, BeamFormingMicrophone, at byte 66 when nothing precedes it but
           	// counts.
           	BitConverter.GetBytes(_BeamFormingMicrophoneCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < BeamFormingMicrophoneDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(BeamFormingMicrophoneDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += BeamFormingMicrophoneDataPayload[i].Header.PayloadLength;
           	}

           	// Thirteenth count, DialogMicrophone, at byte 70.
           	BitConverter.GetBytes(_DialogMicrophoneCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < DialogMicrophoneDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(DialogMicrophoneDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += DialogMicrophoneDataPayload[i].Header.PayloadLength;
           	}

           	// Fourteenth count, UsbReceiveExp, at byte 74.
           	BitConverter.GetBytes(_UsbReceiveExpCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < UsbReceiveExpDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(UsbReceiveExpDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += UsbReceiveExpDataPayload[i].Header.PayloadLength;
           	}

           	// Fifteenth count, UsbTransmitExp, at byte 78.
           	BitConverter.GetBytes(_UsbTransmitExpCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < UsbTransmitExpDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(UsbTransmitExpDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += UsbTransmitExpDataPayload[i].Header.PayloadLength;
           	}

           	// Sixteenth count, HuddleAuxReceive, at byte 82.
           	BitConverter.GetBytes(_HuddleAuxReceiveCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < HuddleAuxReceiveDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(HuddleAuxReceiveDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += HuddleAuxReceiveDataPayload[i].Header.PayloadLength;
           	}

           	// Seventeenth count, HuddleAuxTransmit, at byte 86.
           	BitConverter.GetBytes(_HuddleAuxTransmitCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < HuddleAuxTransmitDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(HuddleAuxTransmitDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += HuddleAuxTransmitDataPayload[i].Header.PayloadLength;
           	}

           	// Eighteenth count, BluetoothReceive, at byte 90.
           	BitConverter.GetBytes(_BluetoothReceiveCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < BluetoothReceiveDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(BluetoothReceiveDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += BluetoothReceiveDataPayload[i].Header.PayloadLength;
           	}

           	// Nineteenth count, BluetoothTransmit, at byte 94.
           	BitConverter.GetBytes(_BluetoothTransmitCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < BluetoothTransmitDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(BluetoothTransmitDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += BluetoothTransmitDataPayload[i].Header.PayloadLength;
           	}

           	// Twentieth count, HuddleLineInput, at byte 98.
           	BitConverter.GetBytes(_HuddleLineInputCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < HuddleLineInputDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(HuddleLineInputDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += HuddleLineInputDataPayload[i].Header.PayloadLength;
           	}

           	// Twenty-first count, HuddleMicrophone, at byte 102.
           	BitConverter.GetBytes(_HuddleMicrophoneCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < HuddleMicrophoneDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(HuddleMicrophoneDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += HuddleMicrophoneDataPayload[i].Header.PayloadLength;
           	}

           	// Twenty-second count, HuddleOutput, at byte 106.
           	BitConverter.GetBytes(_HuddleOutputCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < HuddleOutputDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(HuddleOutputDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += HuddleOutputDataPayload[i].Header.PayloadLength;
           	}

           	// Twenty-third count, HuddleProcBlock, at byte 110.
           	BitConverter.GetBytes(_HuddleProcBlockCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < HuddleProcBlockDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(HuddleProcBlockDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += HuddleProcBlockDataPayload[i].Header.PayloadLength;
           	}

           	// Twenty-fourth count, HuddleSpeakerOutput, at byte 114.
           	BitConverter.GetBytes(_HuddleSpeakerOutputCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < HuddleSpeakerOutputDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(HuddleSpeakerOutputDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += HuddleSpeakerOutputDataPayload[i].Header.PayloadLength;
           	}

           	// Twenty-fifth count, StandardMicrophone, at byte 118.
           	BitConverter.GetBytes(_StandardMicrophoneCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < StandardMicrophoneDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(StandardMicrophoneDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += StandardMicrophoneDataPayload[i].Header.PayloadLength;
           	}

           	// Twenty-sixth count, CTBeamFormingMicrophone, at byte 122.
           	BitConverter.GetBytes(_CTBeamFormingMicrophoneCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < CTBeamFormingMicrophoneDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(CTBeamFormingMicrophoneDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += CTBeamFormingMicrophoneDataPayload[i].Header.PayloadLength;
           	}

           	// Twenty-seventh count, CTDBeamFormingMicrophone, at byte 126.
           	BitConverter.GetBytes(_CTDBeamFormingMicrophoneCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < CTDBeamFormingMicrophoneDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(CTDBeamFormingMicrophoneDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += CTDBeamFormingMicrophoneDataPayload[i].Header.PayloadLength;
           	}

           	// Last count, CTSpeakerOutput, at byte 130 in the example; with no children the buffer
           	// ends at 134, exactly the size computed above.
           	BitConverter.GetBytes(_CTSpeakerOutputCount).CopyTo(payload.Payload, (int)allLength);
           	allLength += 4;
           	for (var i = 0; i < CTSpeakerOutputDataPayload.Length; i++)
           	{
	            C1Packet.PayloadToByteArray(CTSpeakerOutputDataPayload[i]).CopyTo(payload.Payload, allLength);
           		allLength += CTSpeakerOutputDataPayload[i].Header.PayloadLength;
           	}

           	// Called only after the buffer is complete, with payload passed by reference so
           	// C1Packet works on the finished payload before it is returned.
           	C1Packet.CalculatePayloadLength(ref payload);       	
           }
           catch (System.Exception) 
           {
                // Any exception during sizing or copying becomes a false result; payload may then
                // hold a partly built buffer, so callers must check the bool before using it.
                result = false;
           }

            return result;
        }

        /// <summary>
        /// Reads a 4-byte collection count at offset, moves offset past it, and rejects a count
        /// larger than the bytes still left, before the caller allocates an array of that size.
        /// Example: in a 100-byte buffer, a count read at offset 92 leaves offset 96 and 4 bytes
        /// remaining, so a count of 5 throws and 4 passes. A corrupt count such as 4,000,000,000
        /// fails here instead of triggering a huge allocation.
        /// </summary>
        private static UInt32 ReadElementCount(byte[] data, ref UInt32 offset)
        {
            // BitConverter.ToUInt32 throws if fewer than four bytes remain at offset, which also
            // ends the parse.
            UInt32 count = BitConverter.ToUInt32(data, (int)offset);
            offset = offset + 4;
            // The cast to long keeps the subtraction from wrapping, so an offset at or past the
            // end leaves a remaining size of zero or less that every positive count exceeds.
            if (count > data.Length - (long)offset)
            {
                // The exception propagates to SetPayloadData's catch, which turns it into a false
                // result and re-enables notifications.
                throw new ArgumentOutOfRangeException("data", "Element count exceeds the remaining payload size.");
            }
            return count;
        }

        /// <summary>
        /// Loads this template from an object payload laid out as GetPayloadData writes it: name,
        /// description, RoutableType, then 28 count-prefixed collections in fixed order. One offset
        /// walks the byte array and every read advances it, so skipping or reordering a step
        /// misaligns everything after it. isCopy keeps the current Name and is passed to every
        /// child, as is sendNotifications. A payload of any other type returns false without
        /// touching the object.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
           bool result = true;
           
            if (payload.Header.PayloadType == (UInt16)RmrProtocol_V10.EMessageType.kObject)
            {
                try
           		{
           			// Mutes per-property events for the whole load; the matching re-enable is at
           			// the end of the try and in the catch.
           			if (sendNotifications == false)
           			{
           				_SendNotification = false;
           			}
                	UInt32 offset;
                
                	// The offset is relative to the inner byte array payload.Payload, not to any
                	// enclosing packet.
                	offset = 0;
                	// The name payload is always unwrapped, even when isCopy keeps the current
                	// Name, because the offset must still move past it.
                	C1Packet.SPayload NameDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                	if (!isCopy)
                	{
                		// Decoded as UTF-8 and passed through the Name setter, so IsValidName
                		// still applies and an over-long decoded name is silently dropped.
                		Name = System.Text.Encoding.UTF8.GetString(NameDataPayload.Payload);
                	}
                
                	C1Packet.SPayload DescriptionDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                	// Description is read with no isCopy check; copies take the sender's
                	// description.
                	Description = System.Text.Encoding.UTF8.GetString(DescriptionDataPayload.Payload);
					
                	// Two bytes straight after the description; the manual +2 mirrors
                	// GetPayloadData's allLength += 2.
                	RoutableType = BitConverter.ToUInt16(payload.Payload, (int)offset);
                	offset = offset + 2;
                	// The count is bounded by ReadElementCount before the array is allocated.
                	// Elements are written into the new array through the Microphone getter, which
                	// returns _Microphone as just replaced, and the setter is not used because the
                	// count has already been set.
                	_MicrophoneCount = ReadElementCount(payload.Payload, ref offset);
           			_Microphone = new CMicrophone[_MicrophoneCount];
           			for (var i = 0; i < _MicrophoneCount; i++)
           			{
	                	// Each child payload is unwrapped from the current offset, which then
	                	// points at the next child or the next count.
	                	C1Packet.SPayload MicrophoneDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		Microphone[i] = new CMicrophone();
		        		// The child reads with the same isCopy and sendNotifications values. On a
		        		// child failure the overall result becomes false and this collection's
		        		// loop ends.
		        		if (!Microphone[i].SetPayloadData(MicrophoneDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Second collection, outputs, read straight after the last microphone child.
		           	_OutputCount = ReadElementCount(payload.Payload, ref offset);
           			_Output = new COutput[_OutputCount];
           			for (var i = 0; i < _OutputCount; i++)
           			{
	                	C1Packet.SPayload OutputDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		Output[i] = new COutput();
		        		// Output children load with the same flags, so muting reaches every nested
		        		// object.
		        		if (!Output[i].SetPayloadData(OutputDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Third collection, TelcoReceive; the count must be read here because
		           	// GetPayloadData wrote it here.
		           	_TelcoReceiveCount = ReadElementCount(payload.Payload, ref offset);
           			_TelcoReceive = new CTelcoReceive[_TelcoReceiveCount];
           			for (var i = 0; i < _TelcoReceiveCount; i++)
           			{
	                	C1Packet.SPayload TelcoReceiveDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		TelcoReceive[i] = new CTelcoReceive();
		        		if (!TelcoReceive[i].SetPayloadData(TelcoReceiveDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Fourth collection, TelcoTransmit.
		           	_TelcoTransmitCount = ReadElementCount(payload.Payload, ref offset);
           			_TelcoTransmit = new CTelcoTransmit[_TelcoTransmitCount];
           			for (var i = 0; i < _TelcoTransmitCount; i++)
           			{
	                	C1Packet.SPayload TelcoTransmitDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		TelcoTransmit[i] = new CTelcoTransmit();
		        		if (!TelcoTransmit[i].SetPayloadData(TelcoTransmitDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Fifth collection, VoipTransmit; a count of 0 allocates an empty array and
		           	// reads no children.
		           	_VoipTransmitCount = ReadElementCount(payload.Payload, ref offset);
           			_VoipTransmit = new CVoipTransmit[_VoipTransmitCount];
           			for (var i = 0; i < _VoipTransmitCount; i++)
           			{
	                	C1Packet.SPayload VoipTransmitDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		VoipTransmit[i] = new CVoipTransmit();
		        		if (!VoipTransmit[i].SetPayloadData(VoipTransmitDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Sixth collection, UsbTransmit.
		           	_UsbTransmitCount = ReadElementCount(payload.Payload, ref offset);
           			_UsbTransmit = new CUsbTransmit[_UsbTransmitCount];
           			for (var i = 0; i < _UsbTransmitCount; i++)
           			{
	                	C1Packet.SPayload UsbTransmitDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		UsbTransmit[i] = new CUsbTransmit();
		        		if (!UsbTransmit[i].SetPayloadData(UsbTransmitDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Seventh collection, ProcBlock.
		           	_ProcBlockCount = ReadElementCount(payload.Payload, ref offset);
           			_ProcBlock = new CProcBlock[_ProcBlockCount];
           			for (var i = 0; i < _ProcBlockCount; i++)
           			{
	                	C1Packet.SPayload ProcBlockDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		ProcBlock[i] = new CProcBlock();
		        		if (!ProcBlock[i].SetPayloadData(ProcBlockDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Eighth collection, Fader; with 3 faders, three nested payloads are read
		           	// before the next count.
		           	_FaderCount = ReadElementCount(payload.Payload, ref offset);
           			_Fader = new CFader[_FaderCount];
           			for (var i = 0; i < _FaderCount; i++)
           			{
	                	C1Packet.SPayload FaderDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		Fader[i] = new CFader();
		        		if (!Fader[i].SetPayloadData(FaderDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Ninth collection, UsbReceive.
		           	_UsbReceiveCount = ReadElementCount(payload.Payload, ref offset);
           			_UsbReceive = new CUsbReceive[_UsbReceiveCount];
           			for (var i = 0; i < _UsbReceiveCount; i++)
           			{
	                	C1Packet.SPayload UsbReceiveDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		UsbReceive[i] = new CUsbReceive();
		        		if (!UsbReceive[i].SetPayloadData(UsbReceiveDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Tenth collection, VoipReceive.
		           	_VoipReceiveCount = ReadElementCount(payload.Payload, ref offset);
           			_VoipReceive = new CVoipReceive[_VoipReceiveCount];
           			for (var i = 0; i < _VoipReceiveCount; i++)
           			{
	                	C1Packet.SPayload VoipReceiveDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		VoipReceive[i] = new CVoipReceive();
		        		if (!VoipReceive[i].SetPayloadData(VoipReceiveDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Eleventh collection, SpeakerOutput.
		           	_SpeakerOutputCount = ReadElementCount(payload.Payload, ref offset);
           			_SpeakerOutput = new CSpeakerOutput[_SpeakerOutputCount];
           			for (var i = 0; i < _SpeakerOutputCount; i++)
           			{
	                	C1Packet.SPayload SpeakerOutputDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		SpeakerOutput[i] = new CSpeakerOutput();
		        		if (!SpeakerOutput[i].SetPayloadData(SpeakerOutputDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Twelfth collection, BeamFormingMicrophone.
		           	_BeamFormingMicrophoneCount = ReadElementCount(payload.Payload, ref offset);
           			_BeamFormingMicrophone = new CBeamFormingMicrophone[_BeamFormingMicrophoneCount];
           			for (var i = 0; i < _BeamFormingMicrophoneCount; i++)
           			{
	                	C1Packet.SPayload BeamFormingMicrophoneDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		BeamFormingMicrophone[i] = new CBeamFormingMicrophone();
		        		if (!BeamFormingMicrophone[i].SetPayloadData(BeamFormingMicrophoneDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Thirteenth collection, DialogMicrophone.
		           	_DialogMicrophoneCount = ReadElementCount(payload.Payload, ref offset);
           			_DialogMicrophone = new CDialogMicrophone[_DialogMicrophoneCount];
           			for (var i = 0; i < _DialogMicrophoneCount; i++)
           			{
	                	C1Packet.SPayload DialogMicrophoneDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		DialogMicrophone[i] = new CDialogMicrophone();
		        		if (!DialogMicrophone[i].SetPayloadData(DialogMicrophoneDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Fourteenth collection, UsbReceiveExp.
		           	_UsbReceiveExpCount = ReadElementCount(payload.Payload, ref offset);
           			_UsbReceiveExp = new CUsbReceiveExp[_UsbReceiveExpCount];
           			for (var i = 0; i < _UsbReceiveExpCount; i++)
           			{
	                	C1Packet.SPayload UsbReceiveExpDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		UsbReceiveExp[i] = new CUsbReceiveExp();
		        		if (!UsbReceiveExp[i].SetPayloadData(UsbReceiveExpDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Fifteenth collection, UsbTransmitExp.
		           	_UsbTransmitExpCount = ReadElementCount(payload.Payload, ref offset);
           			_UsbTransmitExp = new CUsbTransmitExp[_UsbTransmitExpCount];
           			for (var i = 0; i < _UsbTransmitExpCount; i++)
           			{
	                	C1Packet.SPayload UsbTransmitExpDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		UsbTransmitExp[i] = new CUsbTransmitExp();
		        		if (!UsbTransmitExp[i].SetPayloadData(UsbTransmitExpDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Sixteenth collection, HuddleAuxReceive.
		           	_HuddleAuxReceiveCount = ReadElementCount(payload.Payload, ref offset);
           			_HuddleAuxReceive = new CHuddleAuxReceive[_HuddleAuxReceiveCount];
           			for (var i = 0; i < _HuddleAuxReceiveCount; i++)
           			{
	                	C1Packet.SPayload HuddleAuxReceiveDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		HuddleAuxReceive[i] = new CHuddleAuxReceive();
		        		if (!HuddleAuxReceive[i].SetPayloadData(HuddleAuxReceiveDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Seventeenth collection, HuddleAuxTransmit.
		           	_HuddleAuxTransmitCount = ReadElementCount(payload.Payload, ref offset);
           			_HuddleAuxTransmit = new CHuddleAuxTransmit[_HuddleAuxTransmitCount];
           			for (var i = 0; i < _HuddleAuxTransmitCount; i++)
           			{
	                	C1Packet.SPayload HuddleAuxTransmitDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		HuddleAuxTransmit[i] = new CHuddleAuxTransmit();
		        		if (!HuddleAuxTransmit[i].SetPayloadData(HuddleAuxTransmitDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Eighteenth collection, BluetoothReceive.
		           	_BluetoothReceiveCount = ReadElementCount(payload.Payload, ref offset);
           			_BluetoothReceive = new CBluetoothReceive[_BluetoothReceiveCount];
           			for (var i = 0; i < _BluetoothReceiveCount; i++)
           			{
	                	C1Packet.SPayload BluetoothReceiveDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		BluetoothReceive[i] = new CBluetoothReceive();
		        		if (!BluetoothReceive[i].SetPayloadData(BluetoothReceiveDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Nineteenth collection, BluetoothTransmit.
		           	_BluetoothTransmitCount = ReadElementCount(payload.Payload, ref offset);
           			_BluetoothTransmit = new CBluetoothTransmit[_BluetoothTransmitCount];
           			for (var i = 0; i < _BluetoothTransmitCount; i++)
           			{
	                	C1Packet.SPayload BluetoothTransmitDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		BluetoothTransmit[i] = new CBluetoothTransmit();
		        		if (!BluetoothTransmit[i].SetPayloadData(BluetoothTransmitDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Twentieth collection, HuddleLineInput.
		           	_HuddleLineInputCount = ReadElementCount(payload.Payload, ref offset);
           			_HuddleLineInput = new CHuddleLineInput[_HuddleLineInputCount];
           			for (var i = 0; i < _HuddleLineInputCount; i++)
           			{
	                	C1Packet.SPayload HuddleLineInputDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		HuddleLineInput[i] = new CHuddleLineInput();
		        		if (!HuddleLineInput[i].SetPayloadData(HuddleLineInputDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Twenty-first collection, HuddleMicrophone.
		           	_HuddleMicrophoneCount = ReadElementCount(payload.Payload, ref offset);
           			_HuddleMicrophone = new CHuddleMicrophone[_HuddleMicrophoneCount];
           			for (var i = 0; i < _HuddleMicrophoneCount; i++)
           			{
	                	C1Packet.SPayload HuddleMicrophoneDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		HuddleMicrophone[i] = new CHuddleMicrophone();
		        		if (!HuddleMicrophone[i].SetPayloadData(HuddleMicrophoneDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Twenty-second collection, HuddleOutput.
		           	_HuddleOutputCount = ReadElementCount(payload.Payload, ref offset);
           			_HuddleOutput = new CHuddleOutput[_HuddleOutputCount];
           			for (var i = 0; i < _HuddleOutputCount; i++)
           			{
	                	C1Packet.SPayload HuddleOutputDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		HuddleOutput[i] = new CHuddleOutput();
		        		if (!HuddleOutput[i].SetPayloadData(HuddleOutputDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Twenty-third collection, HuddleProcBlock.
		           	_HuddleProcBlockCount = ReadElementCount(payload.Payload, ref offset);
           			_HuddleProcBlock = new CHuddleProcBlock[_HuddleProcBlockCount];
           			for (var i = 0; i < _HuddleProcBlockCount; i++)
           			{
	                	C1Packet.SPayload HuddleProcBlockDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		HuddleProcBlock[i] = new CHuddleProcBlock();
		        		if (!HuddleProcBlock[i].SetPayloadData(HuddleProcBlockDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Twenty-fourth collection, HuddleSpeakerOutput.
		           	_HuddleSpeakerOutputCount = ReadElementCount(payload.Payload, ref offset);
           			_HuddleSpeakerOutput = new CHuddleSpeakerOutput[_HuddleSpeakerOutputCount];
           			for (var i = 0; i < _HuddleSpeakerOutputCount; i++)
           			{
	                	C1Packet.SPayload HuddleSpeakerOutputDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		HuddleSpeakerOutput[i] = new CHuddleSpeakerOutput();
		        		if (!HuddleSpeakerOutput[i].SetPayloadData(HuddleSpeakerOutputDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Twenty-fifth collection, StandardMicrophone.
		           	_StandardMicrophoneCount = ReadElementCount(payload.Payload, ref offset);
           			_StandardMicrophone = new CStandardMicrophone[_StandardMicrophoneCount];
           			for (var i = 0; i < _StandardMicrophoneCount; i++)
           			{
	                	C1Packet.SPayload StandardMicrophoneDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		StandardMicrophone[i] = new CStandardMicrophone();
		        		if (!StandardMicrophone[i].SetPayloadData(StandardMicrophoneDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Twenty-sixth collection, CTBeamFormingMicrophone.
		           	_CTBeamFormingMicrophoneCount = ReadElementCount(payload.Payload, ref offset);
           			_CTBeamFormingMicrophone = new CCTBeamFormingMicrophone[_CTBeamFormingMicrophoneCount];
           			for (var i = 0; i < _CTBeamFormingMicrophoneCount; i++)
           			{
	                	C1Packet.SPayload CTBeamFormingMicrophoneDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		CTBeamFormingMicrophone[i] = new CCTBeamFormingMicrophone();
		        		if (!CTBeamFormingMicrophone[i].SetPayloadData(CTBeamFormingMicrophoneDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Twenty-seventh collection, CTDBeamFormingMicrophone.
		           	_CTDBeamFormingMicrophoneCount = ReadElementCount(payload.Payload, ref offset);
           			_CTDBeamFormingMicrophone = new CCTDBeamFormingMicrophone[_CTDBeamFormingMicrophoneCount];
           			for (var i = 0; i < _CTDBeamFormingMicrophoneCount; i++)
           			{
	                	C1Packet.SPayload CTDBeamFormingMicrophoneDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		CTDBeamFormingMicrophone[i] = new CCTDBeamFormingMicrophone();
		        		if (!CTDBeamFormingMicrophone[i].SetPayloadData(CTDBeamFormingMicrophoneDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
		           	// Last collection, CTSpeakerOutput; any bytes after its children are not read.
		           	_CTSpeakerOutputCount = ReadElementCount(payload.Payload, ref offset);
           			_CTSpeakerOutput = new CCTSpeakerOutput[_CTSpeakerOutputCount];
           			for (var i = 0; i < _CTSpeakerOutputCount; i++)
           			{
	                	C1Packet.SPayload CTSpeakerOutputDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
		        		CTSpeakerOutput[i] = new CCTSpeakerOutput();
		        		if (!CTSpeakerOutput[i].SetPayloadData(CTSpeakerOutputDataPayload, isCopy, sendNotifications))
		        		{
		        			result = false;
		        			break; 
		        		}
		           	}
					// When events were muted, one "ChannelTemplate" event replaces all the
					// individual ones; with notifications on, each setter already raised its own.
					if (sendNotifications == false)
           			{
           				_SendNotification = true;
           				OnPropertyChanged("ChannelTemplate");
           			}
                }
                catch (System.Exception) 
                {
                	// Restores notifications on any exception, such as an oversized count or a
                	// short buffer; no summary event is raised, and fields read before the failure
                	// keep their new values.
                	if (sendNotifications == false) { _SendNotification = true; }
                	result = false;
                }
            }
            else
            {
            	// Reached only for a payload whose type is not kObject; the flag was never
            	// cleared, so nothing needs restoring.
            	result = false;
            }

            return result;
        }

		/// <summary>
		/// Appends one element describing this template to rootNode: scalar fields and unknown
		/// attributes as attributes, then for each collection a count attribute plus a container of
		/// children, then unknown child elements. The node is attached only at the end, so a child
		/// failure or exception returns false and leaves rootNode as it was. name prefixes the
		/// element name, and index becomes XmlArrayIndex so a parent's FromXml can place this
		/// object in its array.
		/// </summary>
		public virtual bool ToXml(ref XElement rootNode, string name = "", UInt32 index = 0)
        {
            bool result = true;

            try
            {
                // With no name the element is ChannelTemplate; with name "Room" it becomes
                // Room_ChannelTemplate.
                XElement node = new XElement((name == "") ? "ChannelTemplate" : name + "_ChannelTemplate");

                // write the array index in the attributes
                node.SetAttributeValue("XmlArrayIndex", index);

                // Name is written even when isCopy readers later ignore it, so the XML always
                // carries the full state.
                node.SetAttributeValue("Name", _ChannelTemplate.Name);

                node.SetAttributeValue("Description", _ChannelTemplate.Description);

                // RoutableType is written as its decimal text, which FromXml parses back with
                // Convert.ToUInt16.
                node.SetAttributeValue("RoutableType", _ChannelTemplate.RoutableType);

                // Unknown attributes captured by FromXml are written back here; SetAttributeValue
                // replaces an attribute of the same name rather than adding a second one.
                foreach (XAttribute attribute in _UnknownAttributes)
                {
                    node.SetAttributeValue(attribute.Name, attribute.Value);
                }
                // Loops run to the count field, not the array's Length, so the two must agree; a
                // count larger than the array throws and the catch returns false.
                node.SetAttributeValue("_MicrophoneCount", _MicrophoneCount);
                XElement l_Microphone = new XElement("Microphone");
                for (uint i = 0; i < _MicrophoneCount; i++)
                {
                    // Each child adds itself into the container passed by reference, receiving its
                    // position as the index; a false from any child abandons the whole element.
                    result = _Microphone[i].ToXml(ref l_Microphone, "Microphone", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_Microphone);
                // _OutputCount="2" yields an Output container with two children written at indices
                // 0 and 1.
                node.SetAttributeValue("_OutputCount", _OutputCount);
                XElement l_Output = new XElement("Output");
                for (uint i = 0; i < _OutputCount; i++)
                {
                    result = _Output[i].ToXml(ref l_Output, "Output", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_Output);
                // TelcoReceive count attribute and container; an empty collection still writes the
                // attribute with 0 and an empty container.
                node.SetAttributeValue("_TelcoReceiveCount", _TelcoReceiveCount);
                XElement l_TelcoReceive = new XElement("TelcoReceive");
                for (uint i = 0; i < _TelcoReceiveCount; i++)
                {
                    result = _TelcoReceive[i].ToXml(ref l_TelcoReceive, "TelcoReceive", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_TelcoReceive);
                // TelcoTransmit children go into their own container element, not directly under
                // this node.
                node.SetAttributeValue("_TelcoTransmitCount", _TelcoTransmitCount);
                XElement l_TelcoTransmit = new XElement("TelcoTransmit");
                for (uint i = 0; i < _TelcoTransmitCount; i++)
                {
                    result = _TelcoTransmit[i].ToXml(ref l_TelcoTransmit, "TelcoTransmit", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_TelcoTransmit);
                // VoipTransmit block; the count attribute lets FromXml size the array before it
                // reads the container.
                node.SetAttributeValue("_VoipTransmitCount", _VoipTransmitCount);
                XElement l_VoipTransmit = new XElement("VoipTransmit");
                for (uint i = 0; i < _VoipTransmitCount; i++)
                {
                    result = _VoipTransmit[i].ToXml(ref l_VoipTransmit, "VoipTransmit", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_VoipTransmit);
                // UsbTransmit block.
                node.SetAttributeValue("_UsbTransmitCount", _UsbTransmitCount);
                XElement l_UsbTransmit = new XElement("UsbTransmit");
                for (uint i = 0; i < _UsbTransmitCount; i++)
                {
                    result = _UsbTransmit[i].ToXml(ref l_UsbTransmit, "UsbTransmit", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_UsbTransmit);
                // ProcBlock block; children pass "ProcBlock" as their name prefix.
                node.SetAttributeValue("_ProcBlockCount", _ProcBlockCount);
                XElement l_ProcBlock = new XElement("ProcBlock");
                for (uint i = 0; i < _ProcBlockCount; i++)
                {
                    result = _ProcBlock[i].ToXml(ref l_ProcBlock, "ProcBlock", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_ProcBlock);
                // Fader block; with three faders, indices 0 to 2 are written.
                node.SetAttributeValue("_FaderCount", _FaderCount);
                XElement l_Fader = new XElement("Fader");
                for (uint i = 0; i < _FaderCount; i++)
                {
                    result = _Fader[i].ToXml(ref l_Fader, "Fader", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_Fader);
                // UsbReceive block.
                node.SetAttributeValue("_UsbReceiveCount", _UsbReceiveCount);
                XElement l_UsbReceive = new XElement("UsbReceive");
                for (uint i = 0; i < _UsbReceiveCount; i++)
                {
                    result = _UsbReceive[i].ToXml(ref l_UsbReceive, "UsbReceive", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_UsbReceive);
                // VoipReceive block.
                node.SetAttributeValue("_VoipReceiveCount", _VoipReceiveCount);
                XElement l_VoipReceive = new XElement("VoipReceive");
                for (uint i = 0; i < _VoipReceiveCount; i++)
                {
                    result = _VoipReceive[i].ToXml(ref l_VoipReceive, "VoipReceive", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_VoipReceive);
                // SpeakerOutput block.
                node.SetAttributeValue("_SpeakerOutputCount", _SpeakerOutputCount);
                XElement l_SpeakerOutput = new XElement("SpeakerOutput");
                for (uint i = 0; i < _SpeakerOutputCount; i++)
                {
                    result = _SpeakerOutput[i].ToXml(ref l_SpeakerOutput, "SpeakerOutput", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_SpeakerOutput);
                // BeamFormingMicrophone block.
                node.SetAttributeValue("_BeamFormingMicrophoneCount", _BeamFormingMicrophoneCount);
                XElement l_BeamFormingMicrophone = new XElement("BeamFormingMicrophone");
                for (uint i = 0; i < _BeamFormingMicrophoneCount; i++)
                {
                    result = _BeamFormingMicrophone[i].ToXml(ref l_BeamFormingMicrophone, "BeamFormingMicrophone", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_BeamFormingMicrophone);
                // DialogMicrophone block.
                node.SetAttributeValue("_DialogMicrophoneCount", _DialogMicrophoneCount);
                XElement l_DialogMicrophone = new XElement("DialogMicrophone");
                for (uint i = 0; i < _DialogMicrophoneCount; i++)
                {
                    result = _DialogMicrophone[i].ToXml(ref l_DialogMicrophone, "DialogMicrophone", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_DialogMicrophone);
                // UsbReceiveExp block.
                node.SetAttributeValue("_UsbReceiveExpCount", _UsbReceiveExpCount);
                XElement l_UsbReceiveExp = new XElement("UsbReceiveExp");
                for (uint i = 0; i < _UsbReceiveExpCount; i++)
                {
                    result = _UsbReceiveExp[i].ToXml(ref l_UsbReceiveExp, "UsbReceiveExp", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_UsbReceiveExp);
                // UsbTransmitExp block.
                node.SetAttributeValue("_UsbTransmitExpCount", _UsbTransmitExpCount);
                XElement l_UsbTransmitExp = new XElement("UsbTransmitExp");
                for (uint i = 0; i < _UsbTransmitExpCount; i++)
                {
                    result = _UsbTransmitExp[i].ToXml(ref l_UsbTransmitExp, "UsbTransmitExp", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_UsbTransmitExp);
                // HuddleAuxReceive block.
                node.SetAttributeValue("_HuddleAuxReceiveCount", _HuddleAuxReceiveCount);
                XElement l_HuddleAuxReceive = new XElement("HuddleAuxReceive");
                for (uint i = 0; i < _HuddleAuxReceiveCount; i++)
                {
                    result = _HuddleAuxReceive[i].ToXml(ref l_HuddleAuxReceive, "HuddleAuxReceive", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_HuddleAuxReceive);
                // HuddleAuxTransmit block.
                node.SetAttributeValue("_HuddleAuxTransmitCount", _HuddleAuxTransmitCount);
                XElement l_HuddleAuxTransmit = new XElement("HuddleAuxTransmit");
                for (uint i = 0; i < _HuddleAuxTransmitCount; i++)
                {
                    result = _HuddleAuxTransmit[i].ToXml(ref l_HuddleAuxTransmit, "HuddleAuxTransmit", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_HuddleAuxTransmit);
                // BluetoothReceive block.
                node.SetAttributeValue("_BluetoothReceiveCount", _BluetoothReceiveCount);
                XElement l_BluetoothReceive = new XElement("BluetoothReceive");
                for (uint i = 0; i < _BluetoothReceiveCount; i++)
                {
                    result = _BluetoothReceive[i].ToXml(ref l_BluetoothReceive, "BluetoothReceive", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_BluetoothReceive);
                // BluetoothTransmit block.
                node.SetAttributeValue("_BluetoothTransmitCount", _BluetoothTransmitCount);
                XElement l_BluetoothTransmit = new XElement("BluetoothTransmit");
                for (uint i = 0; i < _BluetoothTransmitCount; i++)
                {
                    result = _BluetoothTransmit[i].ToXml(ref l_BluetoothTransmit, "BluetoothTransmit", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_BluetoothTransmit);
                // HuddleLineInput block.
                node.SetAttributeValue("_HuddleLineInputCount", _HuddleLineInputCount);
                XElement l_HuddleLineInput = new XElement("HuddleLineInput");
                for (uint i = 0; i < _HuddleLineInputCount; i++)
                {
                    result = _HuddleLineInput[i].ToXml(ref l_HuddleLineInput, "HuddleLineInput", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_HuddleLineInput);
                // HuddleMicrophone block.
                node.SetAttributeValue("_HuddleMicrophoneCount", _HuddleMicrophoneCount);
                XElement l_HuddleMicrophone = new XElement("HuddleMicrophone");
                for (uint i = 0; i < _HuddleMicrophoneCount; i++)
                {
                    result = _HuddleMicrophone[i].ToXml(ref l_HuddleMicrophone, "HuddleMicrophone", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_HuddleMicrophone);
                // HuddleOutput block.
                node.SetAttributeValue("_HuddleOutputCount", _HuddleOutputCount);
                XElement l_HuddleOutput = new XElement("HuddleOutput");
                for (uint i = 0; i < _HuddleOutputCount; i++)
                {
                    result = _HuddleOutput[i].ToXml(ref l_HuddleOutput, "HuddleOutput", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_HuddleOutput);
                // HuddleProcBlock block.
                node.SetAttributeValue("_HuddleProcBlockCount", _HuddleProcBlockCount);
                XElement l_HuddleProcBlock = new XElement("HuddleProcBlock");
                for (uint i = 0; i < _HuddleProcBlockCount; i++)
                {
                    result = _HuddleProcBlock[i].ToXml(ref l_HuddleProcBlock, "HuddleProcBlock", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_HuddleProcBlock);
                // HuddleSpeakerOutput block.
                node.SetAttributeValue("_HuddleSpeakerOutputCount", _HuddleSpeakerOutputCount);
                XElement l_HuddleSpeakerOutput = new XElement("HuddleSpeakerOutput");
                for (uint i = 0; i < _HuddleSpeakerOutputCount; i++)
                {
                    result = _HuddleSpeakerOutput[i].ToXml(ref l_HuddleSpeakerOutput, "HuddleSpeakerOutput", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_HuddleSpeakerOutput);
                // StandardMicrophone block.
                node.SetAttributeValue("_StandardMicrophoneCount", _StandardMicrophoneCount);
                XElement l_StandardMicrophone = new XElement("StandardMicrophone");
                for (uint i = 0; i < _StandardMicrophoneCount; i++)
                {
                    result = _StandardMicrophone[i].ToXml(ref l_StandardMicrophone, "StandardMicrophone", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_StandardMicrophone);
                // CTBeamFormingMicrophone block.
                node.SetAttributeValue("_CTBeamFormingMicrophoneCount", _CTBeamFormingMicrophoneCount);
                XElement l_CTBeamFormingMicrophone = new XElement("CTBeamFormingMicrophone");
                for (uint i = 0; i < _CTBeamFormingMicrophoneCount; i++)
                {
                    result = _CTBeamFormingMicrophone[i].ToXml(ref l_CTBeamFormingMicrophone, "CTBeamFormingMicrophone", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_CTBeamFormingMicrophone);
                // CTDBeamFormingMicrophone block.
                node.SetAttributeValue("_CTDBeamFormingMicrophoneCount", _CTDBeamFormingMicrophoneCount);
                XElement l_CTDBeamFormingMicrophone = new XElement("CTDBeamFormingMicrophone");
                for (uint i = 0; i < _CTDBeamFormingMicrophoneCount; i++)
                {
                    result = _CTDBeamFormingMicrophone[i].ToXml(ref l_CTDBeamFormingMicrophone, "CTDBeamFormingMicrophone", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_CTDBeamFormingMicrophone);
                // CTSpeakerOutput block, the last known container.
                node.SetAttributeValue("_CTSpeakerOutputCount", _CTSpeakerOutputCount);
                XElement l_CTSpeakerOutput = new XElement("CTSpeakerOutput");
                for (uint i = 0; i < _CTSpeakerOutputCount; i++)
                {
                    result = _CTSpeakerOutput[i].ToXml(ref l_CTSpeakerOutput, "CTSpeakerOutput", i);
                    if (!result)
                    {
                        return result;
                    }
                }
                node.Add(l_CTSpeakerOutput);
                // Unrecognised child elements from the last FromXml go after all known containers.
                foreach (XElement element in _UnknownNodes)
                {
                    node.Add(element);
                }

                // Attached only now, so a failure earlier never leaves a half-written node under
                // rootNode.
                rootNode.Add(node);
            }
            catch (System.Exception) 
            {
                 // Exceptions, such as a count above the array length, become a false result.
                 result = false;
            }

            return result;
        }

        /// <summary>
        /// Loads this template from rootNode in two sweeps. The attribute sweep sets Name,
        /// Description, RoutableType and the 28 count fields and keeps anything unrecognised;
        /// because it finishes first, the counts are known when each container sizes its array. The
        /// element sweep matches each container, resizes its array when the length differs from the
        /// count, and hands every child to that type's FromXml at the slot named by its
        /// XmlArrayIndex. Exceptions are rethrown after notifications are restored.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
           bool result = true;
           UInt32 l_index = 0;
           // Cleared first so repeated loads do not pile up leftovers from earlier documents.
           _UnknownAttributes.Clear();
           _UnknownNodes.Clear();
           
           // Mutes per-property events for the load; every exit below restores the flag.
           if (sendNotifications == false)
           {
           	_SendNotification = false;
           }
           try
           {

           // All attributes are handled before any element, which is what lets the container cases
           // below rely on the counts.
           foreach (XAttribute attribute in rootNode.Attributes())
           {

               switch (attribute.Name.LocalName)
               {
                    case "Name":
                        // With isCopy the existing Name is kept and the incoming one ignored;
                        // every other field is still loaded.
                        if (!isCopy)
                        {
                            Name = Convert.ToString(attribute.Value);
                        }
                        break;
                    case "Description":
                        // Goes through the Description setter, so a value over 2000 characters is
                        // dropped without error.
                        Description = Convert.ToString(attribute.Value);
                        break;
                    case "RoutableType":
                        // Convert.ToUInt16 throws on text that is not a number or is out of range,
                        // such as "70000"; the catch below restores notifications and rethrows.
                        RoutableType = Convert.ToUInt16(attribute.Value);
                        break;
                    case "_MicrophoneCount":
                        // Counts are stored straight into the fields; the matching array is
                        // resized from them only when its container element appears below.
                        _MicrophoneCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_OutputCount":
                        // Output count; parsed with Convert.ToUInt32, so a negative or non-numeric
                        // value throws.
                        _OutputCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_TelcoReceiveCount":
                        _TelcoReceiveCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_TelcoTransmitCount":
                        _TelcoTransmitCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_VoipTransmitCount":
                        _VoipTransmitCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_UsbTransmitCount":
                        _UsbTransmitCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_ProcBlockCount":
                        _ProcBlockCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_FaderCount":
                        _FaderCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_UsbReceiveCount":
                        _UsbReceiveCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_VoipReceiveCount":
                        _VoipReceiveCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_SpeakerOutputCount":
                        _SpeakerOutputCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_BeamFormingMicrophoneCount":
                        _BeamFormingMicrophoneCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_DialogMicrophoneCount":
                        _DialogMicrophoneCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_UsbReceiveExpCount":
                        _UsbReceiveExpCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_UsbTransmitExpCount":
                        _UsbTransmitExpCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_HuddleAuxReceiveCount":
                        _HuddleAuxReceiveCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_HuddleAuxTransmitCount":
                        _HuddleAuxTransmitCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_BluetoothReceiveCount":
                        _BluetoothReceiveCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_BluetoothTransmitCount":
                        _BluetoothTransmitCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_HuddleLineInputCount":
                        _HuddleLineInputCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_HuddleMicrophoneCount":
                        _HuddleMicrophoneCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_HuddleOutputCount":
                        _HuddleOutputCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_HuddleProcBlockCount":
                        _HuddleProcBlockCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_HuddleSpeakerOutputCount":
                        _HuddleSpeakerOutputCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_StandardMicrophoneCount":
                        _StandardMicrophoneCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_CTBeamFormingMicrophoneCount":
                        _CTBeamFormingMicrophoneCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_CTDBeamFormingMicrophoneCount":
                        _CTDBeamFormingMicrophoneCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "_CTSpeakerOutputCount":
                        _CTSpeakerOutputCount = Convert.ToUInt32((string)attribute.Value);
                        break;
                    case "XmlArrayIndex":
                        l_index = Convert.ToUInt32((string)attribute.Value);
                        break;
                    default:
                        // Unrecognised attributes are kept so ToXml can write them back unchanged.
                        _UnknownAttributes.Add(attribute);
                        break;                }
            }
            
            // Child elements are processed in document order; containers may appear in any order,
            // unlike the fixed binary layout.
            foreach (XElement node in rootNode.Elements())
            {
                switch (node.Name.LocalName)
                {
                    case "Microphone":
                    case "Microphone_Microphone":
                        // If the array length disagrees with the count read above, a new array of
                        // that size replaces it through the setter, which sets the count to the
                        // same value; when they already agree, the existing elements are kept and
                        // updated in place.
                        if (Microphone.Length != _MicrophoneCount)
                        {
                           	Microphone = new CMicrophone[_MicrophoneCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "Microphone" ||xsiType == "Microphone_Microphone")
							{
		                        // XmlArrayIndex picks the slot. With _MicrophoneCount 2, a child
		                        // at index 1 fills slot 1; index 2 is past the end and throws, and
		                        // a child without the attribute throws on .Value. Either exception
		                        // is rethrown after the catch restores notifications.
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        // An existing element is reused, so loading into a populated
		                        // template updates the current child objects.
		                        if (Microphone[xl_index] == null)
		                        {
		                        	Microphone[xl_index] = new CMicrophone();
		                        }
		                        // The child receives the same isCopy and sendNotifications values;
		                        // its own FromXml decides what loading means for it.
		                        result = Microphone[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	// A child failure re-enables notifications unconditionally and
		                        	// returns false at once, skipping the closing ChannelTemplate
		                        	// event; children loaded earlier keep what they read.
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        // Elements inside the container with another name are kept as
		                        // unknown nodes at this template's level.
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "Output":
                    case "Output_Output":
                        // Outputs follow the same pattern: with _OutputCount 3 and a two-element
                        // array, a new three-slot array replaces it before children are read.
                        if (Output.Length != _OutputCount)
                        {
                           	Output = new COutput[_OutputCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "Output" ||xsiType == "Output_Output")
							{
		                        // The index comes from the child's attribute, not its position, so
		                        // children may appear in any order.
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (Output[xl_index] == null)
		                        {
		                        	Output[xl_index] = new COutput();
		                        }
		                        result = Output[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "TelcoReceive":
                    case "TelcoReceive_TelcoReceive":
                        // TelcoReceive container; both the plain and the doubled name are
                        // accepted.
                        if (TelcoReceive.Length != _TelcoReceiveCount)
                        {
                           	TelcoReceive = new CTelcoReceive[_TelcoReceiveCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "TelcoReceive" ||xsiType == "TelcoReceive_TelcoReceive")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (TelcoReceive[xl_index] == null)
		                        {
		                        	TelcoReceive[xl_index] = new CTelcoReceive();
		                        }
		                        result = TelcoReceive[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "TelcoTransmit":
                    case "TelcoTransmit_TelcoTransmit":
                        // TelcoTransmit container; a mismatch between count and length discards
                        // the old elements.
                        if (TelcoTransmit.Length != _TelcoTransmitCount)
                        {
                           	TelcoTransmit = new CTelcoTransmit[_TelcoTransmitCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "TelcoTransmit" ||xsiType == "TelcoTransmit_TelcoTransmit")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (TelcoTransmit[xl_index] == null)
		                        {
		                        	TelcoTransmit[xl_index] = new CTelcoTransmit();
		                        }
		                        result = TelcoTransmit[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "VoipTransmit":
                    case "VoipTransmit_VoipTransmit":
                        // VoipTransmit container; children fill slots by index.
                        if (VoipTransmit.Length != _VoipTransmitCount)
                        {
                           	VoipTransmit = new CVoipTransmit[_VoipTransmitCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "VoipTransmit" ||xsiType == "VoipTransmit_VoipTransmit")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (VoipTransmit[xl_index] == null)
		                        {
		                        	VoipTransmit[xl_index] = new CVoipTransmit();
		                        }
		                        result = VoipTransmit[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "UsbTransmit":
                    case "UsbTransmit_UsbTransmit":
                        // UsbTransmit container.
                        if (UsbTransmit.Length != _UsbTransmitCount)
                        {
                           	UsbTransmit = new CUsbTransmit[_UsbTransmitCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "UsbTransmit" ||xsiType == "UsbTransmit_UsbTransmit")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (UsbTransmit[xl_index] == null)
		                        {
		                        	UsbTransmit[xl_index] = new CUsbTransmit();
		                        }
		                        result = UsbTransmit[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "ProcBlock":
                    case "ProcBlock_ProcBlock":
                        // ProcBlock container; a ProcBlock child at index 0 with an existing
                        // element updates that element.
                        if (ProcBlock.Length != _ProcBlockCount)
                        {
                           	ProcBlock = new CProcBlock[_ProcBlockCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "ProcBlock" ||xsiType == "ProcBlock_ProcBlock")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (ProcBlock[xl_index] == null)
		                        {
		                        	ProcBlock[xl_index] = new CProcBlock();
		                        }
		                        result = ProcBlock[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "Fader":
                    case "Fader_Fader":
                        // Fader container; with _FaderCount 4, indices 0 to 3 are valid.
                        if (Fader.Length != _FaderCount)
                        {
                           	Fader = new CFader[_FaderCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "Fader" ||xsiType == "Fader_Fader")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (Fader[xl_index] == null)
		                        {
		                        	Fader[xl_index] = new CFader();
		                        }
		                        result = Fader[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "UsbReceive":
                    case "UsbReceive_UsbReceive":
                        // UsbReceive container.
                        if (UsbReceive.Length != _UsbReceiveCount)
                        {
                           	UsbReceive = new CUsbReceive[_UsbReceiveCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "UsbReceive" ||xsiType == "UsbReceive_UsbReceive")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (UsbReceive[xl_index] == null)
		                        {
		                        	UsbReceive[xl_index] = new CUsbReceive();
		                        }
		                        result = UsbReceive[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "VoipReceive":
                    case "VoipReceive_VoipReceive":
                        // VoipReceive container.
                        if (VoipReceive.Length != _VoipReceiveCount)
                        {
                           	VoipReceive = new CVoipReceive[_VoipReceiveCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "VoipReceive" ||xsiType == "VoipReceive_VoipReceive")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (VoipReceive[xl_index] == null)
		                        {
		                        	VoipReceive[xl_index] = new CVoipReceive();
		                        }
		                        result = VoipReceive[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "SpeakerOutput":
                    case "SpeakerOutput_SpeakerOutput":
                        // SpeakerOutput container.
                        if (SpeakerOutput.Length != _SpeakerOutputCount)
                        {
                           	SpeakerOutput = new CSpeakerOutput[_SpeakerOutputCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "SpeakerOutput" ||xsiType == "SpeakerOutput_SpeakerOutput")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (SpeakerOutput[xl_index] == null)
		                        {
		                        	SpeakerOutput[xl_index] = new CSpeakerOutput();
		                        }
		                        result = SpeakerOutput[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "BeamFormingMicrophone":
                    case "BeamFormingMicrophone_BeamFormingMicrophone":
                        // BeamFormingMicrophone container.
                        if (BeamFormingMicrophone.Length != _BeamFormingMicrophoneCount)
                        {
                           	BeamFormingMicrophone = new CBeamFormingMicrophone[_BeamFormingMicrophoneCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "BeamFormingMicrophone" ||xsiType == "BeamFormingMicrophone_BeamFormingMicrophone")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (BeamFormingMicrophone[xl_index] == null)
		                        {
		                        	BeamFormingMicrophone[xl_index] = new CBeamFormingMicrophone();
		                        }
		                        result = BeamFormingMicrophone[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "DialogMicrophone":
                    case "DialogMicrophone_DialogMicrophone":
                        // DialogMicrophone container.
                        if (DialogMicrophone.Length != _DialogMicrophoneCount)
                        {
                           	DialogMicrophone = new CDialogMicrophone[_DialogMicrophoneCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "DialogMicrophone" ||xsiType == "DialogMicrophone_DialogMicrophone")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (DialogMicrophone[xl_index] == null)
		                        {
		                        	DialogMicrophone[xl_index] = new CDialogMicrophone();
		                        }
		                        result = DialogMicrophone[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "UsbReceiveExp":
                    case "UsbReceiveExp_UsbReceiveExp":
                        // UsbReceiveExp container.
                        if (UsbReceiveExp.Length != _UsbReceiveExpCount)
                        {
                           	UsbReceiveExp = new CUsbReceiveExp[_UsbReceiveExpCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "UsbReceiveExp" ||xsiType == "UsbReceiveExp_UsbReceiveExp")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (UsbReceiveExp[xl_index] == null)
		                        {
		                        	UsbReceiveExp[xl_index] = new CUsbReceiveExp();
		                        }
		                        result = UsbReceiveExp[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "UsbTransmitExp":
                    case "UsbTransmitExp_UsbTransmitExp":
                        // UsbTransmitExp container.
                        if (UsbTransmitExp.Length != _UsbTransmitExpCount)
                        {
                           	UsbTransmitExp = new CUsbTransmitExp[_UsbTransmitExpCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "UsbTransmitExp" ||xsiType == "UsbTransmitExp_UsbTransmitExp")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (UsbTransmitExp[xl_index] == null)
		                        {
		                        	UsbTransmitExp[xl_index] = new CUsbTransmitExp();
		                        }
		                        result = UsbTransmitExp[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "HuddleAuxReceive":
                    case "HuddleAuxReceive_HuddleAuxReceive":
                        // HuddleAuxReceive container.
                        if (HuddleAuxReceive.Length != _HuddleAuxReceiveCount)
                        {
                           	HuddleAuxReceive = new CHuddleAuxReceive[_HuddleAuxReceiveCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "HuddleAuxReceive" ||xsiType == "HuddleAuxReceive_HuddleAuxReceive")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (HuddleAuxReceive[xl_index] == null)
		                        {
		                        	HuddleAuxReceive[xl_index] = new CHuddleAuxReceive();
		                        }
		                        result = HuddleAuxReceive[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "HuddleAuxTransmit":
                    case "HuddleAuxTransmit_HuddleAuxTransmit":
                        // HuddleAuxTransmit container.
                        if (HuddleAuxTransmit.Length != _HuddleAuxTransmitCount)
                        {
                           	HuddleAuxTransmit = new CHuddleAuxTransmit[_HuddleAuxTransmitCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "HuddleAuxTransmit" ||xsiType == "HuddleAuxTransmit_HuddleAuxTransmit")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (HuddleAuxTransmit[xl_index] == null)
		                        {
		                        	HuddleAuxTransmit[xl_index] = new CHuddleAuxTransmit();
		                        }
		                        result = HuddleAuxTransmit[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "BluetoothReceive":
                    case "BluetoothReceive_BluetoothReceive":
                        // BluetoothReceive container.
                        if (BluetoothReceive.Length != _BluetoothReceiveCount)
                        {
                           	BluetoothReceive = new CBluetoothReceive[_BluetoothReceiveCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "BluetoothReceive" ||xsiType == "BluetoothReceive_BluetoothReceive")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (BluetoothReceive[xl_index] == null)
		                        {
		                        	BluetoothReceive[xl_index] = new CBluetoothReceive();
		                        }
		                        result = BluetoothReceive[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "BluetoothTransmit":
                    case "BluetoothTransmit_BluetoothTransmit":
                        // BluetoothTransmit container.
                        if (BluetoothTransmit.Length != _BluetoothTransmitCount)
                        {
                           	BluetoothTransmit = new CBluetoothTransmit[_BluetoothTransmitCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "BluetoothTransmit" ||xsiType == "BluetoothTransmit_BluetoothTransmit")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (BluetoothTransmit[xl_index] == null)
		                        {
		                        	BluetoothTransmit[xl_index] = new CBluetoothTransmit();
		                        }
		                        result = BluetoothTransmit[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "HuddleLineInput":
                    case "HuddleLineInput_HuddleLineInput":
                        // HuddleLineInput container.
                        if (HuddleLineInput.Length != _HuddleLineInputCount)
                        {
                           	HuddleLineInput = new CHuddleLineInput[_HuddleLineInputCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "HuddleLineInput" ||xsiType == "HuddleLineInput_HuddleLineInput")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (HuddleLineInput[xl_index] == null)
		                        {
		                        	HuddleLineInput[xl_index] = new CHuddleLineInput();
		                        }
		                        result = HuddleLineInput[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "HuddleMicrophone":
                    case "HuddleMicrophone_HuddleMicrophone":
                        // HuddleMicrophone container.
                        if (HuddleMicrophone.Length != _HuddleMicrophoneCount)
                        {
                           	HuddleMicrophone = new CHuddleMicrophone[_HuddleMicrophoneCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "HuddleMicrophone" ||xsiType == "HuddleMicrophone_HuddleMicrophone")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (HuddleMicrophone[xl_index] == null)
		                        {
		                        	HuddleMicrophone[xl_index] = new CHuddleMicrophone();
		                        }
		                        result = HuddleMicrophone[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "HuddleOutput":
                    case "HuddleOutput_HuddleOutput":
                        // HuddleOutput container.
                        if (HuddleOutput.Length != _HuddleOutputCount)
                        {
                           	HuddleOutput = new CHuddleOutput[_HuddleOutputCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "HuddleOutput" ||xsiType == "HuddleOutput_HuddleOutput")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (HuddleOutput[xl_index] == null)
		                        {
		                        	HuddleOutput[xl_index] = new CHuddleOutput();
		                        }
		                        result = HuddleOutput[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "HuddleProcBlock":
                    case "HuddleProcBlock_HuddleProcBlock":
                        // HuddleProcBlock container.
                        if (HuddleProcBlock.Length != _HuddleProcBlockCount)
                        {
                           	HuddleProcBlock = new CHuddleProcBlock[_HuddleProcBlockCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "HuddleProcBlock" ||xsiType == "HuddleProcBlock_HuddleProcBlock")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (HuddleProcBlock[xl_index] == null)
		                        {
		                        	HuddleProcBlock[xl_index] = new CHuddleProcBlock();
		                        }
		                        result = HuddleProcBlock[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "HuddleSpeakerOutput":
                    case "HuddleSpeakerOutput_HuddleSpeakerOutput":
                        // HuddleSpeakerOutput container.
                        if (HuddleSpeakerOutput.Length != _HuddleSpeakerOutputCount)
                        {
                           	HuddleSpeakerOutput = new CHuddleSpeakerOutput[_HuddleSpeakerOutputCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "HuddleSpeakerOutput" ||xsiType == "HuddleSpeakerOutput_HuddleSpeakerOutput")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (HuddleSpeakerOutput[xl_index] == null)
		                        {
		                        	HuddleSpeakerOutput[xl_index] = new CHuddleSpeakerOutput();
		                        }
		                        result = HuddleSpeakerOutput[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "StandardMicrophone":
                    case "StandardMicrophone_StandardMicrophone":
                        // StandardMicrophone container.
                        if (StandardMicrophone.Length != _StandardMicrophoneCount)
                        {
                           	StandardMicrophone = new CStandardMicrophone[_StandardMicrophoneCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "StandardMicrophone" ||xsiType == "StandardMicrophone_StandardMicrophone")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (StandardMicrophone[xl_index] == null)
		                        {
		                        	StandardMicrophone[xl_index] = new CStandardMicrophone();
		                        }
		                        result = StandardMicrophone[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "CTBeamFormingMicrophone":
                    case "CTBeamFormingMicrophone_CTBeamFormingMicrophone":
                        // CTBeamFormingMicrophone container.
                        if (CTBeamFormingMicrophone.Length != _CTBeamFormingMicrophoneCount)
                        {
                           	CTBeamFormingMicrophone = new CCTBeamFormingMicrophone[_CTBeamFormingMicrophoneCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "CTBeamFormingMicrophone" ||xsiType == "CTBeamFormingMicrophone_CTBeamFormingMicrophone")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (CTBeamFormingMicrophone[xl_index] == null)
		                        {
		                        	CTBeamFormingMicrophone[xl_index] = new CCTBeamFormingMicrophone();
		                        }
		                        result = CTBeamFormingMicrophone[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "CTDBeamFormingMicrophone":
                    case "CTDBeamFormingMicrophone_CTDBeamFormingMicrophone":
                        // CTDBeamFormingMicrophone container.
                        if (CTDBeamFormingMicrophone.Length != _CTDBeamFormingMicrophoneCount)
                        {
                           	CTDBeamFormingMicrophone = new CCTDBeamFormingMicrophone[_CTDBeamFormingMicrophoneCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "CTDBeamFormingMicrophone" ||xsiType == "CTDBeamFormingMicrophone_CTDBeamFormingMicrophone")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (CTDBeamFormingMicrophone[xl_index] == null)
		                        {
		                        	CTDBeamFormingMicrophone[xl_index] = new CCTDBeamFormingMicrophone();
		                        }
		                        result = CTDBeamFormingMicrophone[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    case "CTSpeakerOutput":
                    case "CTSpeakerOutput_CTSpeakerOutput":
                        // CTSpeakerOutput container, the last known element name.
                        if (CTSpeakerOutput.Length != _CTSpeakerOutputCount)
                        {
                           	CTSpeakerOutput = new CCTSpeakerOutput[_CTSpeakerOutputCount];
                        }
                        foreach (XElement xElem in node.Elements())
                        {
                        	string xsiType = xElem.Name.LocalName;
							if (xsiType == "CTSpeakerOutput" ||xsiType == "CTSpeakerOutput_CTSpeakerOutput")
							{
		                        uint xl_index = Convert.ToUInt32(xElem.Attributes("XmlArrayIndex").FirstOrDefault().Value);
		                        if (CTSpeakerOutput[xl_index] == null)
		                        {
		                        	CTSpeakerOutput[xl_index] = new CCTSpeakerOutput();
		                        }
		                        result = CTSpeakerOutput[xl_index].FromXml(xElem, "", isCopy, sendNotifications);
		                        if (!result)
		                        { 
		                        	_SendNotification = true;
		                        	return result;
		                        }
		                    }
		                    else
		                    {
		                        _UnknownNodes.Add(xElem); 
							}
                        } 
                        break;
                    default:
                        // Unknown top-level elements are kept whole, to be appended again by
                        // ToXml.
                        _UnknownNodes.Add(node); 
                        break;                }
            }
            }
            catch
            {
                // Unlike SetPayloadData, which turns exceptions into false, this method rethrows
                // after restoring notifications, so callers must be ready for parse exceptions.
                if (sendNotifications == false)
                {
                    _SendNotification = true;
                }
                throw;
            }
            // After a muted load that succeeded, one "ChannelTemplate" event stands in for all the
            // individual changes.
            if (sendNotifications == false)
            {
            	_SendNotification = true;
            	OnPropertyChanged("ChannelTemplate");
            }

            return result;
        }        
        
        public virtual event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached and notifications are not muted.
        /// Changes made while a bulk load has them muted are dropped, not queued; the loader sends
        /// a single ChannelTemplate event at the end instead.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
        	if (PropertyChanged != null && _SendNotification)
        	{
	        	PropertyChanged(this, new PropertyChangedEventArgs(name));
        	}
        }        
    }
}
