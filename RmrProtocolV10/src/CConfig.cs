/*
 * Holds one configuration object: a name, an ID and an active flag kept together in _Config, plus
 * several dozen typed arrays of child objects, each paired with a UInt32 count that the
 * constructor and the matching array setter keep equal to the array's Length. Every constructor
 * first runs the parameterless one, which makes each array empty and then calls SetDefaultValues.
 * The other constructors then fill the object from another CConfig, from a decoded C1Packet
 * payload, or from a raw byte buffer that is first turned into a payload. Name, ID and IsActive
 * pass through a validity check and raise PropertyChanged only when the new value is accepted,
 * while the array and LocationID setters store the given reference with no check and no
 * notification. Static properties expose fixed metadata for the three scalar properties, and two
 * protected lists of XElement and XAttribute start empty for every instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public partial class CConfig : IRRoomRObj, INotifyPropertyChanged
    {
        #region Constructors and Destructors...

        /// <summary>
        /// Builds the empty state that every other constructor starts from: the name becomes an
        /// empty string, and each collection gets a count of 0 plus a zero-length array built from
        /// that count, so the getters return empty arrays rather than null. Field initializers for
        /// _LocationID, _UnknownNodes and _UnknownAttributes have already run before this body
        /// starts.
        /// </summary>
        public CConfig()
        {
            // The name is written straight into _Config here rather than through the Name setter,
            // so IsValidName is not consulted and no PropertyChanged event is raised during
            // construction.
            _Config.Name = "";

            _InputsCount = 0;
            // The array is sized from the count field set on the line above, so the pair starts
            // equal (count 0, Length 0); every collection below follows the same count-then-array
            // order, and a new collection added here should do the same so its invariant holds
            // from the start.
            _Inputs = new CInput[_InputsCount];

            _MicrophonesCount = 0;
            _Microphones = new CMicrophone[_MicrophonesCount];

            _OutputsCount = 0;
            _Outputs = new COutput[_OutputsCount];

            _TelcoReceivesCount = 0;
            _TelcoReceives = new CTelcoReceive[_TelcoReceivesCount];

            _TelcoTransmitsCount = 0;
            _TelcoTransmits = new CTelcoTransmit[_TelcoTransmitsCount];

            _SkypeTransmitsCount = 0;
            // SkypeTransmits and VoipTransmits both hold CVoipTransmit elements, yet they are
            // separate fields with separate counts, so filling one never changes the other.
            _SkypeTransmits = new CVoipTransmit[_SkypeTransmitsCount];

            _VoipTransmitsCount = 0;
            _VoipTransmits = new CVoipTransmit[_VoipTransmitsCount];

            _UsbTransmitsCount = 0;
            _UsbTransmits = new CUsbTransmit[_UsbTransmitsCount];

            _ProcBlocksCount = 0;
            // ProcBlocks uses CProcBlock, a different element type from the CHuddleProcBlock array
            // allocated further down, and the two collections are sized independently.
            _ProcBlocks = new CProcBlock[_ProcBlocksCount];

            _FadersCount = 0;
            _Faders = new CFader[_FadersCount];

            _UsbReceivesCount = 0;
            _UsbReceives = new CUsbReceive[_UsbReceivesCount];

            _SkypeReceivesCount = 0;
            // SkypeReceives and VoipReceives share the CVoipReceive element type but, like the
            // transmit pair above, they are kept and counted separately.
            _SkypeReceives = new CVoipReceive[_SkypeReceivesCount];

            _VoipReceivesCount = 0;
            _VoipReceives = new CVoipReceive[_VoipReceivesCount];

            _SpeakerOutputCount = 0;
            _SpeakerOutput = new CSpeakerOutput[_SpeakerOutputCount];

            _BeamFormingMicrophonesCount = 0;
            _BeamFormingMicrophones = new CBeamFormingMicrophone[_BeamFormingMicrophonesCount];

            _GatingGroupPropsObjsCount = 0;
            _GatingGroupPropsObjs = new CGatingGroupProps[_GatingGroupPropsObjsCount];

            _CrosspointsCount = 0;
            _Crosspoints = new CCrosspoint[_CrosspointsCount];

            _BasicMicrophonesCount = 0;
            _BasicMicrophones = new CBasicMicrophone[_BasicMicrophonesCount];

            _DanteInputCount = 0;
            _DanteInput = new CDanteInput[_DanteInputCount];

            _AECRefsCount = 0;
            // AECRefs holds COutputRef elements, a type distinct from the COutputRefCustomProps
            // and COutputRefProps arrays allocated below, each with its own count.
            _AECRefs = new COutputRef[_AECRefsCount];

            _EventActionsCount = 0;
            _EventActions = new CEventAction[_EventActionsCount];

            _OutputGRsCount = 0;
            _OutputGRs = new COutputGR[_OutputGRsCount];

            _ConvergeMatrixEventsCount = 0;
            _ConvergeMatrixEvents = new CConvergeMatrixEvent[_ConvergeMatrixEventsCount];

            _DanteOutputCount = 0;
            _DanteOutput = new CDanteOutput[_DanteOutputCount];

            _StandardMicrophoneCount = 0;
            _StandardMicrophone = new CStandardMicrophone[_StandardMicrophoneCount];

            _OutputRefCustomPropsArrayCount = 0;
            _OutputRefCustomPropsArray = new COutputRefCustomProps[_OutputRefCustomPropsArrayCount];

            _OutputRefPropsArrayCount = 0;
            _OutputRefPropsArray = new COutputRefProps[_OutputRefPropsArrayCount];

            _DialogMicrophonesCount = 0;
            _DialogMicrophones = new CDialogMicrophone[_DialogMicrophonesCount];

            _UsbReceiveExpsCount = 0;
            _UsbReceiveExps = new CUsbReceiveExp[_UsbReceiveExpsCount];

            _UsbTransmitExpsCount = 0;
            _UsbTransmitExps = new CUsbTransmitExp[_UsbTransmitExpsCount];

            _HuddleAuxReceivesCount = 0;
            _HuddleAuxReceives = new CHuddleAuxReceive[_HuddleAuxReceivesCount];

            _HuddleAuxTransmitsCount = 0;
            _HuddleAuxTransmits = new CHuddleAuxTransmit[_HuddleAuxTransmitsCount];

            _HuddleMicrophonesCount = 0;
            _HuddleMicrophones = new CHuddleMicrophone[_HuddleMicrophonesCount];

            _HuddleOutputsCount = 0;
            _HuddleOutputs = new CHuddleOutput[_HuddleOutputsCount];

            _HuddleLineInputsCount = 0;
            _HuddleLineInputs = new CHuddleLineInput[_HuddleLineInputsCount];

            _HuddleSpeakerOutputsCount = 0;
            _HuddleSpeakerOutputs = new CHuddleSpeakerOutput[_HuddleSpeakerOutputsCount];

            _BluetoothReceivesCount = 0;
            _BluetoothReceives = new CBluetoothReceive[_BluetoothReceivesCount];

            _BluetoothTransmitsCount = 0;
            _BluetoothTransmits = new CBluetoothTransmit[_BluetoothTransmitsCount];

            _HuddleProcBlocksCount = 0;
            _HuddleProcBlocks = new CHuddleProcBlock[_HuddleProcBlocksCount];

            _CTBeamformingMicrophonesCount = 0;
            // CTBeamformingMicrophones and CTDBeamformingMicrophones use two different element
            // types, CCTBeamFormingMicrophone and CCTDBeamFormingMicrophone, and are not
            // interchangeable.
            _CTBeamformingMicrophones = new CCTBeamFormingMicrophone[_CTBeamformingMicrophonesCount];

            _CTDBeamformingMicrophonesCount = 0;
            _CTDBeamformingMicrophones = new CCTDBeamFormingMicrophone[_CTDBeamformingMicrophonesCount];

            _MixerBlockCount = 0;
            _MixerBlock = new CMixerBlock[_MixerBlockCount];

            _CTSpeakerOutputCount = 0;
            _CTSpeakerOutput = new CCTSpeakerOutput[_CTSpeakerOutputCount];

            _MixerBlockGroupCount = 0;
            // MixerBlockGroup is the last collection allocated, so once this line has run every
            // array field in the object is non-null and every count is 0.
            _MixerBlockGroup = new CMixerBlockGroup[_MixerBlockGroupCount];


            // This call comes after all the allocations above, so whatever it sets is applied to a
            // fully allocated object; if it were moved above them, those later lines would replace
            // any arrays it had set with empty ones.
            SetDefaultValues();

        }//End of constructor...

        /// <summary>
        /// Copy constructor: this() first resets everything to the empty defaults, then SetValues
        /// copies from config, so any member that SetValues leaves alone keeps the value from the
        /// parameterless constructor.
        /// </summary>
        public CConfig(CConfig config)
            : this()
        {
            SetValues(config);

        }//End of constructor...

        public CConfig(C1Packet.SPayload payload)
            : this()
        {
            // The empty state from this() is already in place when SetPayloadData applies the
            // decoded payload, called here with the arguments false and true.
            SetPayloadData(payload, false, true);

        }//End of constructor...

        /// <summary>
        /// Decodes the raw bytes with C1Packet.ByteArrayToPayload and then takes the same path as
        /// the payload constructor, so both constructors end with the same SetPayloadData call.
        /// </summary>
        public CConfig(Byte[] data)
            : this()
        {
            // BytesUsed starts at 0 and is passed by ref to the decoder, but its final value is
            // not read afterwards, so this constructor does not check how much of data was
            // consumed.
            UInt32 BytesUsed = 0;

            C1Packet.SPayload Payload = C1Packet.ByteArrayToPayload(data, ref BytesUsed);
            SetPayloadData(Payload, false, true);

        }//End of constructor...

        ~CConfig()
        {


        }//End of destructor...

        #endregion //End of Constructors and Destructors...

        #region Here are the Properties...

        public string Name
        {
            get
            {
                return _Config.Name;
            }

            set
            {
                // The value is stored only if IsValidName accepts it; a rejected name leaves
                // _Config.Name unchanged and raises no PropertyChanged event, and the setter
                // itself gives the caller no other signal.
                string TempValue = value;
                if (IsValidName(TempValue))
                {
                    _Config.Name = TempValue;
                    // Using nameof keeps the event's property name in step with the property if it
                    // is ever renamed, so bound listeners keep matching.
                    OnPropertyChanged(nameof(Name));
                }

            }
        }


        public UInt32 ID
        {

            get
            {
                return _Config.ID;
            }

            set
            {
                UInt32 TempValue = value;

                if (TempValue > UInt32.MaxValue) TempValue = UInt32.MaxValue;
                if (TempValue < 0) TempValue = 0;

                // IsValidID decides both the store and the notification; for example, setting 5
                // when IsValidID(5) returns false keeps the previous ID and listeners hear
                // nothing.
                if (IsValidID(TempValue))
                {
                    _Config.ID = TempValue;
                    OnPropertyChanged(nameof(ID));
                }
            }
        }


        public Boolean IsActive
        {

            get
            {
                return _Config.IsActive;
            }

            set
            {
                Boolean TempValue = value;
                // Follows the same gate as Name and ID: only a value that IsValidIsActive accepts
                // reaches _Config.IsActive and triggers PropertyChanged.
                if (IsValidIsActive(TempValue))
                {
                    _Config.IsActive = TempValue;
                    OnPropertyChanged(nameof(IsActive));
                }
            }
        }


        /// <summary>
        /// The setter stores the caller's array reference, not a copy, so later changes to its
        /// elements show through this object. The count is refreshed from Length in the same
        /// statement: assigning a 3-element array sets _InputsCount to 3. It raises no
        /// PropertyChanged, and it needs a non-null array because value.Length is read.
        /// </summary>
        public CInput[] Inputs
        {
            get { return _Inputs; }
            set { _Inputs = value; _InputsCount = (UInt32)value.Length; }

        }//End of property 'Inputs'...

        public CMicrophone[] Microphones
        {
            get { return _Microphones; }
            set { _Microphones = value; _MicrophonesCount = (UInt32)value.Length; }

        }//End of property 'Microphones'...

        public COutput[] Outputs
        {
            get { return _Outputs; }
            set { _Outputs = value; _OutputsCount = (UInt32)value.Length; }

        }//End of property 'Outputs'...

        public CTelcoReceive[] TelcoReceives
        {
            get { return _TelcoReceives; }
            set { _TelcoReceives = value; _TelcoReceivesCount = (UInt32)value.Length; }

        }//End of property 'TelcoReceives'...

        public CTelcoTransmit[] TelcoTransmits
        {
            get { return _TelcoTransmits; }
            set { _TelcoTransmits = value; _TelcoTransmitsCount = (UInt32)value.Length; }

        }//End of property 'TelcoTransmits'...

        /// <summary>
        /// Assigning here updates only _SkypeTransmits and _SkypeTransmitsCount; the VoipTransmits
        /// pair, which has the same element type, stays as it was.
        /// </summary>
        public CVoipTransmit[] SkypeTransmits
        {
            get { return _SkypeTransmits; }
            set { _SkypeTransmits = value; _SkypeTransmitsCount = (UInt32)value.Length; }

        }//End of property 'SkypeTransmits'...

        public CVoipTransmit[] VoipTransmits
        {
            get { return _VoipTransmits; }
            set { _VoipTransmits = value; _VoipTransmitsCount = (UInt32)value.Length; }

        }//End of property 'VoipTransmits'...

        public CUsbTransmit[] UsbTransmits
        {
            get { return _UsbTransmits; }
            set { _UsbTransmits = value; _UsbTransmitsCount = (UInt32)value.Length; }

        }//End of property 'UsbTransmits'...

        public CProcBlock[] ProcBlocks
        {
            get { return _ProcBlocks; }
            set { _ProcBlocks = value; _ProcBlocksCount = (UInt32)value.Length; }

        }//End of property 'ProcBlocks'...

        /// <summary>
        /// Replacing an element in place, for example Faders[0] = other, leaves _FadersCount
        /// unchanged because the length does not change; only assigning a new array through this
        /// setter changes the count.
        /// </summary>
        public CFader[] Faders
        {
            get { return _Faders; }
            set { _Faders = value; _FadersCount = (UInt32)value.Length; }

        }//End of property 'Faders'...

        public CUsbReceive[] UsbReceives
        {
            get { return _UsbReceives; }
            set { _UsbReceives = value; _UsbReceivesCount = (UInt32)value.Length; }

        }//End of property 'UsbReceives'...

        public CVoipReceive[] SkypeReceives
        {
            get { return _SkypeReceives; }
            set { _SkypeReceives = value; _SkypeReceivesCount = (UInt32)value.Length; }

        }//End of property 'SkypeReceives'...

        public CVoipReceive[] VoipReceives
        {
            get { return _VoipReceives; }
            set { _VoipReceives = value; _VoipReceivesCount = (UInt32)value.Length; }

        }//End of property 'VoipReceives'...

        public CSpeakerOutput[] SpeakerOutput
        {
            get { return _SpeakerOutput; }
            set { _SpeakerOutput = value; _SpeakerOutputCount = (UInt32)value.Length; }

        }//End of property 'SpeakerOutput'...

        public CBeamFormingMicrophone[] BeamFormingMicrophones
        {
            get { return _BeamFormingMicrophones; }
            set { _BeamFormingMicrophones = value; _BeamFormingMicrophonesCount = (UInt32)value.Length; }

        }//End of property 'BeamFormingMicrophones'...

        public CGatingGroupProps[] GatingGroupPropsObjs
        {
            get { return _GatingGroupPropsObjs; }
            set { _GatingGroupPropsObjs = value; _GatingGroupPropsObjsCount = (UInt32)value.Length; }

        }//End of property 'GatingGroupPropsObjs'...

        public CCrosspoint[] Crosspoints
        {
            get { return _Crosspoints; }
            set { _Crosspoints = value; _CrosspointsCount = (UInt32)value.Length; }

        }//End of property 'Crosspoints'...

        public CBasicMicrophone[] BasicMicrophones
        {
            get { return _BasicMicrophones; }
            set { _BasicMicrophones = value; _BasicMicrophonesCount = (UInt32)value.Length; }

        }//End of property 'BasicMicrophones'...

        /// <summary>
        /// Unlike the array properties, LocationID has no count to keep in step; the setter stores
        /// the reference as given, with no validation and no PropertyChanged.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }

            set
            {
                _LocationID = value;

            }
        }

        public CDanteInput[] DanteInput
        {
            get { return _DanteInput; }
            set { _DanteInput = value; _DanteInputCount = (UInt32)value.Length; }

        }//End of property 'DanteInput'...

        public COutputRef[] AECRefs
        {
            get { return _AECRefs; }
            set { _AECRefs = value; _AECRefsCount = (UInt32)value.Length; }

        }//End of property 'AECRefs'...

        public CEventAction[] EventActions
        {
            get { return _EventActions; }
            set { _EventActions = value; _EventActionsCount = (UInt32)value.Length; }

        }//End of property 'EventActions'...

        public COutputGR[] OutputGRs
        {
            get { return _OutputGRs; }
            set { _OutputGRs = value; _OutputGRsCount = (UInt32)value.Length; }

        }//End of property 'OutputGRs'...

        public CConvergeMatrixEvent[] ConvergeMatrixEvents
        {
            get { return _ConvergeMatrixEvents; }
            set { _ConvergeMatrixEvents = value; _ConvergeMatrixEventsCount = (UInt32)value.Length; }

        }//End of property 'ConvergeMatrixEvents'...

        public CDanteOutput[] DanteOutput
        {
            get { return _DanteOutput; }
            set { _DanteOutput = value; _DanteOutputCount = (UInt32)value.Length; }

        }//End of property 'DanteOutput'...

        public CStandardMicrophone[] StandardMicrophone
        {
            get { return _StandardMicrophone; }
            set { _StandardMicrophone = value; _StandardMicrophoneCount = (UInt32)value.Length; }

        }//End of property 'StandardMicrophone'...

        public COutputRefCustomProps[] OutputRefCustomPropsArray
        {
            get { return _OutputRefCustomPropsArray; }
            set { _OutputRefCustomPropsArray = value; _OutputRefCustomPropsArrayCount = (UInt32)value.Length; }

        }//End of property 'OutputRefCustomPropsArray'...

        public COutputRefProps[] OutputRefPropsArray
        {
            get { return _OutputRefPropsArray; }
            set { _OutputRefPropsArray = value; _OutputRefPropsArrayCount = (UInt32)value.Length; }

        }//End of property 'OutputRefPropsArray'...

        /// <summary>
        /// The getter returns the live internal array, so a caller that writes elements into it
        /// changes this configuration directly, without going through any setter.
        /// </summary>
        public CDialogMicrophone[] DialogMicrophones
        {
            get { return _DialogMicrophones; }
            set { _DialogMicrophones = value; _DialogMicrophonesCount = (UInt32)value.Length; }

        }//End of property 'DialogMicrophones'...

        public CUsbReceiveExp[] UsbReceiveExps
        {
            get { return _UsbReceiveExps; }
            set { _UsbReceiveExps = value; _UsbReceiveExpsCount = (UInt32)value.Length; }

        }//End of property 'UsbReceiveExps'...

        public CUsbTransmitExp[] UsbTransmitExps
        {
            get { return _UsbTransmitExps; }
            set { _UsbTransmitExps = value; _UsbTransmitExpsCount = (UInt32)value.Length; }

        }//End of property 'UsbTransmitExps'...

        public CHuddleAuxReceive[] HuddleAuxReceives
        {
            get { return _HuddleAuxReceives; }
            set { _HuddleAuxReceives = value; _HuddleAuxReceivesCount = (UInt32)value.Length; }

        }//End of property 'HuddleAuxReceives'...

        public CHuddleAuxTransmit[] HuddleAuxTransmits
        {
            get { return _HuddleAuxTransmits; }
            set { _HuddleAuxTransmits = value; _HuddleAuxTransmitsCount = (UInt32)value.Length; }

        }//End of property 'HuddleAuxTransmits'...

        public CHuddleMicrophone[] HuddleMicrophones
        {
            get { return _HuddleMicrophones; }
            set { _HuddleMicrophones = value; _HuddleMicrophonesCount = (UInt32)value.Length; }

        }//End of property 'HuddleMicrophones'...

        public CHuddleOutput[] HuddleOutputs
        {
            get { return _HuddleOutputs; }
            set { _HuddleOutputs = value; _HuddleOutputsCount = (UInt32)value.Length; }

        }//End of property 'HuddleOutputs'...

        public CHuddleLineInput[] HuddleLineInputs
        {
            get { return _HuddleLineInputs; }
            set { _HuddleLineInputs = value; _HuddleLineInputsCount = (UInt32)value.Length; }

        }//End of property 'HuddleLineInputs'...

        public CHuddleSpeakerOutput[] HuddleSpeakerOutputs
        {
            get { return _HuddleSpeakerOutputs; }
            set { _HuddleSpeakerOutputs = value; _HuddleSpeakerOutputsCount = (UInt32)value.Length; }

        }//End of property 'HuddleSpeakerOutputs'...

        public CBluetoothReceive[] BluetoothReceives
        {
            get { return _BluetoothReceives; }
            set { _BluetoothReceives = value; _BluetoothReceivesCount = (UInt32)value.Length; }

        }//End of property 'BluetoothReceives'...

        public CBluetoothTransmit[] BluetoothTransmits
        {
            get { return _BluetoothTransmits; }
            set { _BluetoothTransmits = value; _BluetoothTransmitsCount = (UInt32)value.Length; }

        }//End of property 'BluetoothTransmits'...

        public CHuddleProcBlock[] HuddleProcBlocks
        {
            get { return _HuddleProcBlocks; }
            set { _HuddleProcBlocks = value; _HuddleProcBlocksCount = (UInt32)value.Length; }

        }//End of property 'HuddleProcBlocks'...

        public CCTBeamFormingMicrophone[] CTBeamformingMicrophones
        {
            get { return _CTBeamformingMicrophones; }
            set { _CTBeamformingMicrophones = value; _CTBeamformingMicrophonesCount = (UInt32)value.Length; }

        }//End of property 'CTBeamformingMicrophones'...

        public CCTDBeamFormingMicrophone[] CTDBeamformingMicrophones
        {
            get { return _CTDBeamformingMicrophones; }
            set { _CTDBeamformingMicrophones = value; _CTDBeamformingMicrophonesCount = (UInt32)value.Length; }

        }//End of property 'CTDBeamformingMicrophones'...

        public CMixerBlock[] MixerBlock
        {
            get { return _MixerBlock; }
            set { _MixerBlock = value; _MixerBlockCount = (UInt32)value.Length; }

        }//End of property 'MixerBlock'...

        public CCTSpeakerOutput[] CTSpeakerOutput
        {
            get { return _CTSpeakerOutput; }
            set { _CTSpeakerOutput = value; _CTSpeakerOutputCount = (UInt32)value.Length; }

        }//End of property 'CTSpeakerOutput'...

        /// <summary>
        /// The getter and setter work on the same array object, so a caller that grows the
        /// collection by building a new array must assign it back through this setter for
        /// _MixerBlockGroupCount to follow.
        /// </summary>
        public CMixerBlockGroup[] MixerBlockGroup
        {
            get { return _MixerBlockGroup; }
            set { _MixerBlockGroup = value; _MixerBlockGroupCount = (UInt32)value.Length; }

        }//End of property 'MixerBlockGroup'...


        #endregion Here are the Properties...

        #region Static Class Data Members...

        /// <summary>
        /// Name_Max and Name_Min return 256 and 0 as the bounds for Name; these are constants
        /// returned on every call, and the Name setter does not read them itself, since its only
        /// gate is IsValidName.
        /// </summary>
        public static UInt32 Name_Max
        {
            get { return 256; }
        }

        public static UInt32 Name_Min
        {
            get { return 0; }
        }

        /// <summary>
        /// Name_Default returns "1", while the parameterless constructor writes an empty string
        /// into _Config.Name before SetDefaultValues runs.
        /// </summary>
        public static String Name_Default
        {
            get { return "1"; }
        }

        public static UInt32 Name_Increment
        {
            get { return 1; }
        }

        public static Byte Name_Precision
        {
            get { return 1; }
        }

        public static bool Name_ReadOnly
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

        /// <summary>
        /// Each scalar property has its own fixed PropertyID: 0 for Name, 154 for ID and 255 for
        /// IsActive.
        /// </summary>
        public static UInt32 Name_PropertyID
        {
            get { return 0; }
        }


        /// <summary>
        /// ID_Max is UInt32.MaxValue and ID_Min is 0, so these descriptors span the whole unsigned
        /// range of the ID property.
        /// </summary>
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

        public static Byte ID_Precision
        {
            get { return 1; }
        }

        public static bool ID_ReadOnly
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

        public static UInt32 ID_PropertyID
        {
            get { return 154; }
        }


        /// <summary>
        /// The IsActive descriptors use Boolean for Max, Min, Default and Increment, with false as
        /// both Min and Default and true as both Max and Increment.
        /// </summary>
        public static Boolean IsActive_Max
        {
            get { return true; }
        }

        public static Boolean IsActive_Min
        {
            get { return false; }
        }

        public static Boolean IsActive_Default
        {
            get { return false; }
        }

        public static Boolean IsActive_Increment
        {
            get { return true; }
        }

        public static Byte IsActive_Precision
        {
            get { return 1; }
        }

        public static bool IsActive_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 IsActive_ArrayCount
        {
            get { return 0; }
        }

        public static String IsActive_Description
        {
            get { return "IsActive will state whether or not the item is in an active state"; }
        }

        public static UInt32 IsActive_PropertyID
        {
            get { return 255; }
        }

        #endregion Static Class Data Members...

        #region Private data members...

        /// <summary>
        /// Backing store for Name, ID and IsActive; the three properties read and write its members
        /// directly, and the parameterless constructor sets its Name member before anything else.
        /// </summary>
        CConfig.SConfig _Config;
        
        /// <summary>
        /// Each array field below is followed by its count field; the constructor and the matching
        /// property setter write the two together, and the count should always equal the array's
        /// Length.
        /// </summary>
        CInput[] _Inputs;

        private UInt32 _InputsCount;

        CMicrophone[] _Microphones;

        private UInt32 _MicrophonesCount;

        COutput[] _Outputs;

        private UInt32 _OutputsCount;

        CTelcoReceive[] _TelcoReceives;

        private UInt32 _TelcoReceivesCount;

        CTelcoTransmit[] _TelcoTransmits;

        private UInt32 _TelcoTransmitsCount;

        CVoipTransmit[] _SkypeTransmits;

        private UInt32 _SkypeTransmitsCount;

        CVoipTransmit[] _VoipTransmits;

        private UInt32 _VoipTransmitsCount;

        CUsbTransmit[] _UsbTransmits;

        private UInt32 _UsbTransmitsCount;

        CProcBlock[] _ProcBlocks;

        private UInt32 _ProcBlocksCount;

        CFader[] _Faders;

        private UInt32 _FadersCount;

        CUsbReceive[] _UsbReceives;

        private UInt32 _UsbReceivesCount;

        CVoipReceive[] _SkypeReceives;

        private UInt32 _SkypeReceivesCount;

        CVoipReceive[] _VoipReceives;

        private UInt32 _VoipReceivesCount;

        CSpeakerOutput[] _SpeakerOutput;

        private UInt32 _SpeakerOutputCount;

        CBeamFormingMicrophone[] _BeamFormingMicrophones;

        private UInt32 _BeamFormingMicrophonesCount;

        CGatingGroupProps[] _GatingGroupPropsObjs;

        private UInt32 _GatingGroupPropsObjsCount;

        CCrosspoint[] _Crosspoints;

        private UInt32 _CrosspointsCount;

        CBasicMicrophone[] _BasicMicrophones;

        private UInt32 _BasicMicrophonesCount;

        CDanteInput[] _DanteInput;

        private UInt32 _DanteInputCount;

        COutputRef[] _AECRefs;

        private UInt32 _AECRefsCount;

        CEventAction[] _EventActions;

        private UInt32 _EventActionsCount;

        COutputGR[] _OutputGRs;

        private UInt32 _OutputGRsCount;

        CConvergeMatrixEvent[] _ConvergeMatrixEvents;

        private UInt32 _ConvergeMatrixEventsCount;

        CDanteOutput[] _DanteOutput;

        private UInt32 _DanteOutputCount;

        CStandardMicrophone[] _StandardMicrophone;

        private UInt32 _StandardMicrophoneCount;

        COutputRefCustomProps[] _OutputRefCustomPropsArray;

        private UInt32 _OutputRefCustomPropsArrayCount;

        COutputRefProps[] _OutputRefPropsArray;

        private UInt32 _OutputRefPropsArrayCount;

        CDialogMicrophone[] _DialogMicrophones;

        private UInt32 _DialogMicrophonesCount;

        CUsbReceiveExp[] _UsbReceiveExps;

        private UInt32 _UsbReceiveExpsCount;

        CUsbTransmitExp[] _UsbTransmitExps;

        private UInt32 _UsbTransmitExpsCount;

        CHuddleAuxReceive[] _HuddleAuxReceives;

        private UInt32 _HuddleAuxReceivesCount;

        CHuddleAuxTransmit[] _HuddleAuxTransmits;

        private UInt32 _HuddleAuxTransmitsCount;

        CHuddleMicrophone[] _HuddleMicrophones;

        private UInt32 _HuddleMicrophonesCount;

        CHuddleOutput[] _HuddleOutputs;

        private UInt32 _HuddleOutputsCount;

        CHuddleLineInput[] _HuddleLineInputs;

        private UInt32 _HuddleLineInputsCount;

        CHuddleSpeakerOutput[] _HuddleSpeakerOutputs;

        private UInt32 _HuddleSpeakerOutputsCount;

        CBluetoothReceive[] _BluetoothReceives;

        private UInt32 _BluetoothReceivesCount;

        CBluetoothTransmit[] _BluetoothTransmits;

        private UInt32 _BluetoothTransmitsCount;

        CHuddleProcBlock[] _HuddleProcBlocks;

        private UInt32 _HuddleProcBlocksCount;

        CCTBeamFormingMicrophone[] _CTBeamformingMicrophones;

        private UInt32 _CTBeamformingMicrophonesCount;

        CCTDBeamFormingMicrophone[] _CTDBeamformingMicrophones;

        private UInt32 _CTDBeamformingMicrophonesCount;

        CMixerBlock[] _MixerBlock;

        private UInt32 _MixerBlockCount;

        CCTSpeakerOutput[] _CTSpeakerOutput;

        private UInt32 _CTSpeakerOutputCount;

        CMixerBlockGroup[] _MixerBlockGroup;

        private UInt32 _MixerBlockGroupCount;

        /// <summary>
        /// Set at declaration, which happens before any constructor body runs, so LocationID is
        /// non-null after construction unless a caller later assigns null.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// Starts as an empty list at declaration; it is protected, so derived classes can read it
        /// and add to it directly.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <summary>
        /// Paired with _UnknownNodes, it holds XAttribute items instead of XElement items and
        /// likewise starts empty for every new instance.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        private bool _SendNotification = true;

        #endregion Private data members...
        //-------------------------------------------------------------------------------------------//

    }//End of public class 'CConfig'...

}//End of namespace RmrProtocol_V10...
