/*
 * CKernel holds a top-level configuration record: simple values such as names, versions and
 * next-ID counters live in the _Kernel record, and many collections are each kept as a typed array
 * with its own count. Every constructor first runs the default constructor, which gives each array
 * a length of zero and then calls SetDefaultValues. The copy, payload and byte-array constructors
 * then overwrite that state through SetValues or SetPayloadData. Setters for simple values pass
 * the incoming value to an IsValid check, store it only if the check accepts it, and then call
 * OnPropertyChanged. Setters for arrays and objects swap in the new reference, update the matching
 * count, and send no notification. A block of static info properties gives each simple property
 * its limits, default, step, description and numeric property ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Xml.XPath;

namespace RmrProtocol_V10
{
    public partial class CKernel : IRRoomRObj, INotifyPropertyChanged
    {
        #region local variables
        ///* internal storage for this class */
        private SKernel _Kernel;
        /// <summary>
        /// Each collection is held as an array plus a separate UInt32 count. The constructor starts
        /// every pair at zero length. Each array setter writes the count from the new array's
        /// Length, so a pair stays in step only while arrays are replaced through those setters.
        /// </summary>
        private CBeamFormingMicrophone[] _BeamFormingMicrophones;
        private UInt32 _BeamFormingMicrophonesCount;
        private CGRDevice[] _Devices;
        private UInt32 _DevicesCount;
        /// <summary>
        /// LocationID, SystemRoom, StackSettingsObj and both version objects are created when the
        /// field is declared. Their getters therefore return an instance on a new kernel even
        /// before anything is assigned to them.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        private CPhysicalRoom[] _PhysicalRooms;
        private UInt32 _PhysicalRoomsCount;
        private CPhysicalRoom _SystemRoom = new CPhysicalRoom();
        private CDanteInput[] _DanteBoxes;
        private UInt32 _DanteBoxesCount;
        private CConnectorsInUse[] _ConnectorsInUseArray;
        private UInt32 _ConnectorsInUseArrayCount;
        private CDevicePoolResource[] _DevicePoolResources;
        private UInt32 _DevicePoolResourcesCount;
        private CChannelConnector[] _AllocatedConnectors;
        private UInt32 _AllocatedConnectorsCount;
        private CPLinkDeviceAllocation[] _PLinkDeviceAllocations;
        private UInt32 _PLinkDeviceAllocationsCount;
        private CGPIOPin[] _GPIOPins;
        private UInt32 _GPIOPinsCount;
        private CKernelRoomChannel[] _KernelRoomChannels;
        private UInt32 _KernelRoomChannelsCount;
        /// <summary>
        /// StackSettingsObj is a single object, not an array, so it has no count field to keep in
        /// step.
        /// </summary>
        private CStackSettings _StackSettingsObj = new CStackSettings();
        private CControllerAllocationObj[] _ControllerAllocationObjArray;
        private uint _ControllerAllocationObjArrayCount;
        private CDeviceCardPair[] _DeviceCardPairArray;
        private uint _DeviceCardPairArrayCount;
        private CDevCard[] _DevCardArray;
        private uint _DevCardArrayCount;
        private CTimpDeviceProps[] _TimpDevicePropObjs;
        private uint _TimpDevicePropObjsCount;
        private CSystemPoolResource[] _SystemPoolResources;
        private uint _SystemPoolResourcesCount;
        private CBeamForm2DeviceProps[] _BeamForm2DeviceProps;
        private uint _BeamForm2DevicePropsCount;
        private CUserDefinedProjectProperty[] _UserDefinedProjectProperties;
        private uint _UserDefinedProjectPropertiesCount;
        private CProjectNote[] _ProjectNotes;
        private uint _ProjectNotesCount;
        private COutputRefCustomTracker[] _OutputRefCustomTrackers;
        private uint _OutputRefCustomTrackersCount;
        private CDialog20DeviceProps[] _Dialog20DevicePropsArray;
        private uint _Dialog20DevicePropsArrayCount;
        private CCP2USBExpanderDeviceProps[] _CP2USBExpanderDevicePropsArray;
        private uint _CP2USBExpanderDevicePropsArrayCount;
        private CCP2GPIOExpanderDeviceProps[] _CP2GPIOExpanderDevicePropsArray;
        private uint _CP2GPIOExpanderDevicePropsArrayCount;
        private CHuddleDeviceProps[] _HuddleDeviceProps;
        private uint _HuddleDevicePropsCount;
        private CCTBeamForm2DeviceProps[] _CTBeamForm2DeviceProps;
        private uint _CTBeamForm2DevicePropsCount;
        private CCTDanteBeamForm2DeviceProps[] _CTDanteBeamForm2DeviceProps;
        private uint _CTDanteBeamForm2DevicePropsCount;
        private CBluetoothDeviceProps[] _BluetoothDeviceProps;
        private uint _BluetoothDevicePropsCount;
        private CVersion _OriginalVersion = new CVersion();
        private CVersion _CurrentVersion = new CVersion();
        /// <summary>
        /// These two lists are protected and start empty, so members of this class and of derived
        /// classes can add to them without a null check.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        private bool _SendNotification = true;
        #endregion
        #region constructor region

        /*****************************************************************
            Default Constructor
        ******************************************************************/
        public CKernel()
        {
            // assign default values to variables
            _Kernel.Name = System.String.Empty;
            // The text fields start as String.Empty rather than null, so their getters return an
            // empty string on a new kernel until something assigns a new value.
            _Kernel.StackName = System.String.Empty;
            _Kernel.SolutionName = System.String.Empty;
            _Kernel.Description = System.String.Empty;
            _Kernel.Author = System.String.Empty;
            _Kernel.MajorVersion = System.String.Empty;
            _Kernel.MinorVersion = System.String.Empty;

            // Each count is set to 0 before it is used as the array length, so the array's Length
            // matches its count from the start. A getter on a new kernel returns an empty array,
            // and a loop over it runs zero times instead of throwing.
            _BeamFormingMicrophonesCount = 0; // have to init array for other properties to work
            // The cast to int is needed because C# array sizes are int while the count is UInt32.
            // A count of 0 gives new CBeamFormingMicrophone[0].
            _BeamFormingMicrophones = new CBeamFormingMicrophone[(int)_BeamFormingMicrophonesCount];

            _DevicesCount = 0; // have to init array for other properties to work
            _Devices = new CGRDevice[(int)_DevicesCount];

            _PhysicalRoomsCount = 0; // have to init array for other properties to work
            _PhysicalRooms = new CPhysicalRoom[(int)_PhysicalRoomsCount];

            _DanteBoxesCount = 0; // have to init array for other properties to work
            _DanteBoxes = new CDanteInput[(int)_DanteBoxesCount];

            _ConnectorsInUseArrayCount = 0; // have to init array for other properties to work
            _ConnectorsInUseArray = new CConnectorsInUse[(int)_ConnectorsInUseArrayCount];

            _DevicePoolResourcesCount = 0; // have to init array for other properties to work
            _DevicePoolResources = new CDevicePoolResource[(int)_DevicePoolResourcesCount];

            _AllocatedConnectorsCount = 0; // have to init array for other properties to work
            _AllocatedConnectors = new CChannelConnector[(int)_AllocatedConnectorsCount];

            _PLinkDeviceAllocationsCount = 0; // have to init array for other properties to work
            _PLinkDeviceAllocations = new CPLinkDeviceAllocation[(int)_PLinkDeviceAllocationsCount];

            _GPIOPinsCount = 0; // have to init array for other properties to work
            _GPIOPins = new CGPIOPin[(int)_GPIOPinsCount];

            _KernelRoomChannelsCount = 0; // have to init array for other properties to work
            _KernelRoomChannels = new CKernelRoomChannel[(int)_KernelRoomChannelsCount];

            _ControllerAllocationObjArrayCount = 0; // have to init array for other properties to work
            _ControllerAllocationObjArray = new CControllerAllocationObj[(int)_ControllerAllocationObjArrayCount];

            _DeviceCardPairArrayCount = 0; // have to init array for other properties to work
            _DeviceCardPairArray = new CDeviceCardPair[(int)_DeviceCardPairArrayCount];

            _DevCardArrayCount = 0; // have to init array for other properties to work
            _DevCardArray = new CDevCard[(int)_DevCardArrayCount];

            _TimpDevicePropObjsCount = 0; // have to init array for other properties to work
            _TimpDevicePropObjs = new CTimpDeviceProps[(int)_TimpDevicePropObjsCount];

            _SystemPoolResourcesCount = 0; // have to init array for other properties to work
            _SystemPoolResources = new CSystemPoolResource[(int)_SystemPoolResourcesCount];

            _BeamForm2DevicePropsCount = 0; // have to init array for other properties to work
            _BeamForm2DeviceProps = new CBeamForm2DeviceProps[(int)_BeamForm2DevicePropsCount];

            _UserDefinedProjectPropertiesCount = 0; // have to init array for other properties to work
            _UserDefinedProjectProperties = new CUserDefinedProjectProperty[(int)_UserDefinedProjectPropertiesCount];

            _ProjectNotesCount = 0; // have to init array for other properties to work
            _ProjectNotes = new CProjectNote[(int)_ProjectNotesCount];

            _OutputRefCustomTrackersCount = 0; // have to init array for other properties to work
            _OutputRefCustomTrackers = new COutputRefCustomTracker[(int)_OutputRefCustomTrackersCount];

            _Dialog20DevicePropsArrayCount = 0; // have to init array for other properties to work
            _Dialog20DevicePropsArray = new CDialog20DeviceProps[(int)_Dialog20DevicePropsArrayCount];

            _CP2USBExpanderDevicePropsArrayCount = 0; // have to init array for other properties to work
            _CP2USBExpanderDevicePropsArray = new CCP2USBExpanderDeviceProps[(int)_CP2USBExpanderDevicePropsArrayCount];

            _CP2GPIOExpanderDevicePropsArrayCount = 0; // have to init array for other properties to work
            _CP2GPIOExpanderDevicePropsArray = new CCP2GPIOExpanderDeviceProps[(int)_CP2GPIOExpanderDevicePropsArrayCount];

            _HuddleDevicePropsCount = 0; // have to init array for other properties to work
            _HuddleDeviceProps = new CHuddleDeviceProps[(int)_HuddleDevicePropsCount];

            _CTBeamForm2DevicePropsCount = 0; // have to init array for other properties to work
            _CTBeamForm2DeviceProps = new CCTBeamForm2DeviceProps[(int)_CTBeamForm2DevicePropsCount];

            _CTDanteBeamForm2DevicePropsCount = 0; // have to init array for other properties to work
            _CTDanteBeamForm2DeviceProps = new CCTDanteBeamForm2DeviceProps[(int)_CTDanteBeamForm2DevicePropsCount];

            _BluetoothDevicePropsCount = 0; // have to init array for other properties to work
            // This is the last array that is set up. SetDefaultValues runs only after this point,
            // so it can rely on every array existing.
            _BluetoothDeviceProps = new CBluetoothDeviceProps[(int)_BluetoothDevicePropsCount];

            // set the rest to defaults
            SetDefaultValues();
        }

        /*****************************************************************
            Copy Constructor
         ******************************************************************/
        public CKernel(CKernel kernel) : this()
        {
            // Because of ": this()", the default constructor has already built empty arrays and
            // applied defaults. SetValues then copies state from the given kernel onto that
            // prepared object.
            SetValues(kernel);
        }

        /*****************************************************************
            CPayload Constructor
         ******************************************************************/
        public CKernel(C1Packet.SPayload payload) : this()
        {
            // The payload is applied after the default constructor has run, so any value the
            // payload does not set keeps its default. The flags false and true are passed exactly
            // as SetPayloadData expects them.
            SetPayloadData(payload, false, true);
        }

        /*****************************************************************
            Byte Array Constructor
        ******************************************************************/
        public CKernel(Byte[] data) : this()
        {
            // len starts at 0 and is passed by ref, because ByteArrayToPayload takes it as a ref
            // argument.
            UInt32 len = 0;
            // The raw bytes are first turned into an SPayload, so this constructor ends up on the
            // same SetPayloadData path as the payload constructor.
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref len);
            // The same flags as the payload constructor are used, so building from bytes or from
            // an SPayload gives the same result.
            SetPayloadData(payload, false, true);
        }

        /*****************************************************************
        Destructor
        ******************************************************************/
        ~CKernel()
        {
        }
        #endregion
        #region Public Class Properties
        /// <summary>
        /// Name reads and writes the Name field inside the _Kernel record; there is no separate
        /// backing field.
        /// </summary>
        public string Name
        {
            get { return _Kernel.Name; }
            set
            {
                // The value is copied to temp and checked by IsValidName. A rejected value leaves
                // the old Name in place and raises no change notification, so the caller gets no
                // error.
                string temp = value;
                if (IsValidName(temp))
                {
                    _Kernel.Name = temp;
                    // OnPropertyChanged runs only after the new value is stored, so a handler that
                    // reads Name sees the updated value.
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// ID follows the same pattern: the incoming value goes through the checks below and is
        /// stored only if IsValidID accepts it.
        /// </summary>
        public UInt32 ID
        {
            get { return _Kernel.ID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                if (temp < 0)
                { temp = 0; }
                // Only a value that IsValidID accepts reaches _Kernel.ID and triggers the "ID"
                // notification; any other value is silently dropped.
                if (IsValidID(temp))
                {
                    _Kernel.ID = temp;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// StackName is stored in _Kernel only when IsValidStackName accepts it, and it notifies
        /// under the name "StackName".
        /// </summary>
        public string StackName
        {
            get { return _Kernel.StackName; }
            set
            {
                string temp = value;
                if (IsValidStackName(temp))
                {
                    _Kernel.StackName = temp;
                    OnPropertyChanged("StackName");
                }
            }
        }

        /// <summary>
        /// SolutionName follows the same validate, store, notify order, with IsValidSolutionName as
        /// the check.
        /// </summary>
        public string SolutionName
        {
            get { return _Kernel.SolutionName; }
            set
            {
                string temp = value;
                if (IsValidSolutionName(temp))
                {
                    _Kernel.SolutionName = temp;
                    OnPropertyChanged("SolutionName");
                }
            }
        }

        /// <summary>
        /// Description is written only after IsValidDescription accepts the text. A rejected value
        /// leaves the previous description unchanged.
        /// </summary>
        public string Description
        {
            get { return _Kernel.Description; }
            set
            {
                string temp = value;
                if (IsValidDescription(temp))
                {
                    _Kernel.Description = temp;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Author is stored only if IsValidAuthor accepts it; only then is the "Author"
        /// notification raised.
        /// </summary>
        public string Author
        {
            get { return _Kernel.Author; }
            set
            {
                string temp = value;
                if (IsValidAuthor(temp))
                {
                    _Kernel.Author = temp;
                    OnPropertyChanged("Author");
                }
            }
        }

        /// <summary>
        /// MajorVersion is text, not a number, and it is checked by IsValidMajorVersion before it
        /// is stored.
        /// </summary>
        public string MajorVersion
        {
            get { return _Kernel.MajorVersion; }
            set
            {
                string temp = value;
                if (IsValidMajorVersion(temp))
                {
                    _Kernel.MajorVersion = temp;
                    OnPropertyChanged("MajorVersion");
                }
            }
        }

        /// <summary>
        /// MinorVersion mirrors MajorVersion and uses IsValidMinorVersion as its check.
        /// </summary>
        public string MinorVersion
        {
            get { return _Kernel.MinorVersion; }
            set
            {
                string temp = value;
                if (IsValidMinorVersion(temp))
                {
                    _Kernel.MinorVersion = temp;
                    OnPropertyChanged("MinorVersion");
                }
            }
        }

        /// <summary>
        /// NextPhysRoomID and the Next...ID properties that follow are counters stored in _Kernel.
        /// Each one uses the same clamp, check, store and notify sequence as ID.
        /// </summary>
        public UInt32 NextPhysRoomID
        {
            get { return _Kernel.NextPhysRoomID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                if (temp < 0)
                { temp = 0; }
                // The value is written only when IsValidNextPhysRoomID accepts it. Otherwise the
                // counter keeps its previous value.
                if (IsValidNextPhysRoomID(temp))
                {
                    _Kernel.NextPhysRoomID = temp;
                    OnPropertyChanged("NextPhysRoomID");
                }
            }
        }

        /// <summary>
        /// NextNewDeviceID is checked by IsValidNextNewDeviceID before it is written into _Kernel.
        /// </summary>
        public UInt32 NextNewDeviceID
        {
            get { return _Kernel.NextNewDeviceID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                if (temp < 0)
                { temp = 0; }
                if (IsValidNextNewDeviceID(temp))
                {
                    _Kernel.NextNewDeviceID = temp;
                    OnPropertyChanged("NextNewDeviceID");
                }
            }
        }

        /// <summary>
        /// NextKernelRoomChannelID follows the same pattern as the other counters, with its own
        /// IsValid check and notification name.
        /// </summary>
        public UInt32 NextKernelRoomChannelID
        {
            get { return _Kernel.NextKernelRoomChannelID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                if (temp < 0)
                { temp = 0; }
                if (IsValidNextKernelRoomChannelID(temp))
                {
                    _Kernel.NextKernelRoomChannelID = temp;
                    OnPropertyChanged("NextKernelRoomChannelID");
                }
            }
        }

        /// <summary>
        /// NextBeamForm2DevicePropsID is stored only after IsValidNextBeamForm2DevicePropsID
        /// accepts it.
        /// </summary>
        public UInt32 NextBeamForm2DevicePropsID
        {
            get { return _Kernel.NextBeamForm2DevicePropsID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                if (temp < 0)
                { temp = 0; }
                if (IsValidNextBeamForm2DevicePropsID(temp))
                {
                    _Kernel.NextBeamForm2DevicePropsID = temp;
                    OnPropertyChanged("NextBeamForm2DevicePropsID");
                }
            }
        }

        /// <summary>
        /// NextGPIOPinID is validated by IsValidNextGPIOPinID and notifies under "NextGPIOPinID".
        /// </summary>
        public UInt32 NextGPIOPinID
        {
            get { return _Kernel.NextGPIOPinID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                if (temp < 0)
                { temp = 0; }
                if (IsValidNextGPIOPinID(temp))
                {
                    _Kernel.NextGPIOPinID = temp;
                    OnPropertyChanged("NextGPIOPinID");
                }
            }
        }

        /// <summary>
        /// NextDevicePoolResourceID is validated by IsValidNextDevicePoolResourceID before it is
        /// stored.
        /// </summary>
        public UInt32 NextDevicePoolResourceID
        {
            get { return _Kernel.NextDevicePoolResourceID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                if (temp < 0)
                { temp = 0; }
                if (IsValidNextDevicePoolResourceID(temp))
                {
                    _Kernel.NextDevicePoolResourceID = temp;
                    OnPropertyChanged("NextDevicePoolResourceID");
                }
            }
        }

        /// <summary>
        /// Unlike most counters, this one has a lower bound of 1 rather than 0.
        /// </summary>
        public UInt32 NextSystemPoolResourceID
        {
            get { return _Kernel.NextSystemPoolResourceID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                // A value of 0 is raised to 1 before the validity check. For example, setting 0
                // passes 1 to IsValidNextSystemPoolResourceID, so if that check accepts 1 the
                // counter becomes 1, not 0.
                if (temp < 1)
                { temp = 1; }
                if (IsValidNextSystemPoolResourceID(temp))
                {
                    _Kernel.NextSystemPoolResourceID = temp;
                    OnPropertyChanged("NextSystemPoolResourceID");
                }
            }
        }

        public UInt32 NextUserDefinedProjectPropID
        {
            get { return _Kernel.NextUserDefinedProjectPropID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                // Like NextSystemPoolResourceID, this counter is raised to at least 1: setting 0
                // leads to 1 being checked and stored.
                if (temp < 1)
                { temp = 1; }
                if (IsValidNextUserDefinedProjectPropID(temp))
                {
                    _Kernel.NextUserDefinedProjectPropID = temp;
                    OnPropertyChanged("NextUserDefinedProjectPropID");
                }
            }
        }

        public UInt32 NextProjectNoteID
        {
            get { return _Kernel.NextProjectNoteID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                // NextProjectNoteID also has a floor of 1, so 0 becomes 1 before
                // IsValidNextProjectNoteID is called.
                if (temp < 1)
                { temp = 1; }
                if (IsValidNextProjectNoteID(temp))
                {
                    _Kernel.NextProjectNoteID = temp;
                    OnPropertyChanged("NextProjectNoteID");
                }
            }
        }

        /// <summary>
        /// NextCardID uses a lower bound of 0 and is checked by IsValidNextCardID.
        /// </summary>
        public UInt32 NextCardID
        {
            get { return _Kernel.NextCardID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                if (temp < 0)
                { temp = 0; }
                if (IsValidNextCardID(temp))
                {
                    _Kernel.NextCardID = temp;
                    OnPropertyChanged("NextCardID");
                }
            }
        }

        /// <summary>
        /// NextOutputRefCustomTrackerID is checked by IsValidNextOutputRefCustomTrackerID before it
        /// is stored.
        /// </summary>
        public UInt32 NextOutputRefCustomTrackerID
        {
            get { return _Kernel.NextOutputRefCustomTrackerID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                if (temp < 0)
                { temp = 0; }
                if (IsValidNextOutputRefCustomTrackerID(temp))
                {
                    _Kernel.NextOutputRefCustomTrackerID = temp;
                    OnPropertyChanged("NextOutputRefCustomTrackerID");
                }
            }
        }

        /// <summary>
        /// LocateTimeout is the one setter here that clamps to a real range: the value is forced
        /// into 1 to 60 before it is checked.
        /// </summary>
        public UInt32 LocateTimeout
        {
            get { return _Kernel.LocateTimeout; }
            set
            {
                UInt32 temp = value;
                // Out-of-range values are moved to the nearest bound instead of being rejected.
                // For example, 75 becomes 60, 0 becomes 1, and 30 passes through unchanged.
                if (temp > 60)
                { temp = 60; }
                if (temp < 1)
                { temp = 1; }
                // IsValidLocateTimeout sees only the clamped value, so it can still refuse a value
                // inside 1 to 60; in that case the old timeout stays.
                if (IsValidLocateTimeout(temp))
                {
                    _Kernel.LocateTimeout = temp;
                    OnPropertyChanged("LocateTimeout");
                }
            }
        }

        /// <summary>
        /// NextCTBeamForm2DevicePropsID is validated by its own IsValid method and notifies under
        /// its own name.
        /// </summary>
        public UInt32 NextCTBeamForm2DevicePropsID
        {
            get { return _Kernel.NextCTBeamForm2DevicePropsID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                if (temp < 0)
                { temp = 0; }
                if (IsValidNextCTBeamForm2DevicePropsID(temp))
                {
                    _Kernel.NextCTBeamForm2DevicePropsID = temp;
                    OnPropertyChanged("NextCTBeamForm2DevicePropsID");
                }
            }
        }

        /// <summary>
        /// NextCTDanteBeamForm2DevicePropsID follows the same clamp, check, store and notify
        /// sequence.
        /// </summary>
        public UInt32 NextCTDanteBeamForm2DevicePropsID
        {
            get { return _Kernel.NextCTDanteBeamForm2DevicePropsID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                if (temp < 0)
                { temp = 0; }
                if (IsValidNextCTDanteBeamForm2DevicePropsID(temp))
                {
                    _Kernel.NextCTDanteBeamForm2DevicePropsID = temp;
                    OnPropertyChanged("NextCTDanteBeamForm2DevicePropsID");
                }
            }
        }

        /// <summary>
        /// NextBluetoothDevicePropsID is the last counter and uses the same pattern, with
        /// IsValidNextBluetoothDevicePropsID as the check.
        /// </summary>
        public UInt32 NextBluetoothDevicePropsID
        {
            get { return _Kernel.NextBluetoothDevicePropsID; }
            set
            {
                UInt32 temp = value;
                if (temp > UInt32.MaxValue)
                { temp = UInt32.MaxValue; }
                if (temp < 0)
                { temp = 0; }
                if (IsValidNextBluetoothDevicePropsID(temp))
                {
                    _Kernel.NextBluetoothDevicePropsID = temp;
                    OnPropertyChanged("NextBluetoothDevicePropsID");
                }
            }
        }

        /// <summary>
        /// Each array property returns the stored array itself. Changing an element through the
        /// returned array changes the kernel's data directly.
        /// </summary>
        public CBeamFormingMicrophone[] BeamFormingMicrophones
        {
            get { return _BeamFormingMicrophones; }
            set
            {
                // The caller's array is stored, not a copy, so the caller and the kernel share it
                // and later writes by either one are visible to both.
                _BeamFormingMicrophones = value; // arrays are automatically passed by reference.
                // The count is read from value.Length, so value must not be null; a null array
                // throws NullReferenceException on this line. No property-changed notification is
                // raised for an array replacement.
                _BeamFormingMicrophonesCount = (UInt32)value.Length;
            }
        }

        /// <summary>
        /// For example, assigning an array of three devices stores that array and sets
        /// _DevicesCount to 3.
        /// </summary>
        public CGRDevice[] Devices
        {
            get { return _Devices; }
            set
            {
                _Devices = value; // arrays are automatically passed by reference.
                _DevicesCount = (UInt32)value.Length;
            }
        }

        /// <summary>
        /// LocationID stores the given reference without any check or notification. The caller
        /// keeps a shared reference to the same object.
        /// </summary>
        public CLocationID LocationID
        {
            get { return _LocationID; }
            set
            {
                _LocationID = value;
            }
        }

        /// <summary>
        /// PhysicalRooms follows the array pattern: the array is stored by reference and the count
        /// is taken from its Length.
        /// </summary>
        public CPhysicalRoom[] PhysicalRooms
        {
            get { return _PhysicalRooms; }
            set
            {
                _PhysicalRooms = value; // arrays are automatically passed by reference.
                _PhysicalRoomsCount = (UInt32)value.Length;
            }
        }

        /// <summary>
        /// SystemRoom replaces the CPhysicalRoom created at declaration. It is not added to the
        /// PhysicalRooms array and does not change _PhysicalRoomsCount.
        /// </summary>
        public CPhysicalRoom SystemRoom
        {
            get { return _SystemRoom; }
            set
            {
                _SystemRoom = value;
            }
        }

        /// <summary>
        /// DanteBoxes stores CDanteInput items. Its count follows the Length of each newly assigned
        /// array.
        /// </summary>
        public CDanteInput[] DanteBoxes
        {
            get { return _DanteBoxes; }
            set
            {
                _DanteBoxes = value; // arrays are automatically passed by reference.
                _DanteBoxesCount = (UInt32)value.Length;
            }
        }

        public CConnectorsInUse[] ConnectorsInUseArray
        {
            get { return _ConnectorsInUseArray; }
            set
            {
                _ConnectorsInUseArray = value; // arrays are automatically passed by reference.
                _ConnectorsInUseArrayCount = (UInt32)value.Length;
            }
        }

        /// <summary>
        /// DevicePoolResources resets _DevicePoolResourcesCount from the Length of the new array.
        /// </summary>
        public CDevicePoolResource[] DevicePoolResources
        {
            get { return _DevicePoolResources; }
            set
            {
                _DevicePoolResources = value; // arrays are automatically passed by reference.
                _DevicePoolResourcesCount = (UInt32)value.Length;
            }
        }

        public CChannelConnector[] AllocatedConnectors
        {
            get { return _AllocatedConnectors; }
            set
            {
                _AllocatedConnectors = value; // arrays are automatically passed by reference.
                _AllocatedConnectorsCount = (UInt32)value.Length;
            }
        }

        /// <summary>
        /// PLinkDeviceAllocations follows the same pattern: the reference is stored and the count
        /// is updated from Length.
        /// </summary>
        public CPLinkDeviceAllocation[] PLinkDeviceAllocations
        {
            get { return _PLinkDeviceAllocations; }
            set
            {
                _PLinkDeviceAllocations = value; // arrays are automatically passed by reference.
                _PLinkDeviceAllocationsCount = (UInt32)value.Length;
            }
        }

        public CGPIOPin[] GPIOPins
        {
            get { return _GPIOPins; }
            set
            {
                _GPIOPins = value; // arrays are automatically passed by reference.
                _GPIOPinsCount = (UInt32)value.Length;
            }
        }

        public CKernelRoomChannel[] KernelRoomChannels
        {
            get { return _KernelRoomChannels; }
            set
            {
                _KernelRoomChannels = value; // arrays are automatically passed by reference.
                _KernelRoomChannelsCount = (UInt32)value.Length;
            }
        }

        /// <summary>
        /// StackSettingsObj is replaced by reference with no validation and no notification, like
        /// the other object-valued properties.
        /// </summary>
        public CStackSettings StackSettingsObj
        {
            get { return _StackSettingsObj; }
            set
            {
                _StackSettingsObj = value;
            }
        }

        public CControllerAllocationObj[] ControllerAllocationObjArray
        {
            get { return _ControllerAllocationObjArray; }
            set
            {
                _ControllerAllocationObjArray = value; // arrays are automatically passed by reference.
                // The cast here is to uint, which is the same type as UInt32, so this count
                // behaves exactly like the other counts.
                _ControllerAllocationObjArrayCount = (uint)value.Length;
            }
        }

        public CDeviceCardPair[] DeviceCardPairArray
        {
            get { return _DeviceCardPairArray; }
            set
            {
                _DeviceCardPairArray = value; // arrays are automatically passed by reference.
                _DeviceCardPairArrayCount = (UInt32)value.Length;
            }
        }

        public CDevCard[] DevCardArray
        {
            get { return _DevCardArray; }
            set
            {
                _DevCardArray = value; // arrays are automatically passed by reference.
                _DevCardArrayCount = (UInt32)value.Length;
            }
        }

        public CTimpDeviceProps[] TimpDevicePropObjs
        {
            get { return _TimpDevicePropObjs; }
            set
            {
                _TimpDevicePropObjs = value; // arrays are automatically passed by reference.
                _TimpDevicePropObjsCount = (UInt32)value.Length;
            }
        }

        /// <summary>
        /// SystemPoolResources is the array whose IDs come from NextSystemPoolResourceID; the
        /// setter only stores the array and its count.
        /// </summary>
        public CSystemPoolResource[] SystemPoolResources
        {
            get { return _SystemPoolResources; }
            set
            {
                _SystemPoolResources = value; // arrays are automatically passed by reference.
                _SystemPoolResourcesCount = (UInt32)value.Length;
            }
        }

        public CBeamForm2DeviceProps[] BeamForm2DeviceProps
        {
            get { return _BeamForm2DeviceProps; }
            set
            {
                _BeamForm2DeviceProps = value; // arrays are automatically passed by reference.
                _BeamForm2DevicePropsCount = (UInt32)value.Length;
            }
        }

        public CUserDefinedProjectProperty[] UserDefinedProjectProperties
        {
            get { return _UserDefinedProjectProperties; }
            set
            {
                _UserDefinedProjectProperties = value; // arrays are automatically passed by reference.
                _UserDefinedProjectPropertiesCount = (UInt32)value.Length;
            }
        }

        public CProjectNote[] ProjectNotes
        {
            get { return _ProjectNotes; }
            set
            {
                _ProjectNotes = value; // arrays are automatically passed by reference.
                _ProjectNotesCount = (UInt32)value.Length;
            }
        }

        public COutputRefCustomTracker[] OutputRefCustomTrackers
        {
            get { return _OutputRefCustomTrackers; }
            set
            {
                _OutputRefCustomTrackers = value; // arrays are automatically passed by reference.
                _OutputRefCustomTrackersCount = (UInt32)value.Length;
            }
        }

        /// <summary>
        /// Dialog20DevicePropsArray resets _Dialog20DevicePropsArrayCount whenever a new array is
        /// assigned.
        /// </summary>
        public CDialog20DeviceProps[] Dialog20DevicePropsArray
        {
            get { return _Dialog20DevicePropsArray; }
            set
            {
                _Dialog20DevicePropsArray = value; // arrays are automatically passed by reference.
                _Dialog20DevicePropsArrayCount = (UInt32)value.Length;
            }
        }

        public CCP2USBExpanderDeviceProps[] CP2USBExpanderDevicePropsArray
        {
            get { return _CP2USBExpanderDevicePropsArray; }
            set
            {
                _CP2USBExpanderDevicePropsArray = value; // arrays are automatically passed by reference.
                _CP2USBExpanderDevicePropsArrayCount = (UInt32)value.Length;
            }
        }

        public CCP2GPIOExpanderDeviceProps[] CP2GPIOExpanderDevicePropsArray
        {
            get { return _CP2GPIOExpanderDevicePropsArray; }
            set
            {
                _CP2GPIOExpanderDevicePropsArray = value; // arrays are automatically passed by reference.
                _CP2GPIOExpanderDevicePropsArrayCount = (UInt32)value.Length;
            }
        }

        public CHuddleDeviceProps[] HuddleDeviceProps
        {
            get { return _HuddleDeviceProps; }
            set
            {
                _HuddleDeviceProps = value; // arrays are automatically passed by reference.
                _HuddleDevicePropsCount = (UInt32)value.Length;
            }
        }

        public CCTBeamForm2DeviceProps[] CTBeamForm2DeviceProps
        {
            get { return _CTBeamForm2DeviceProps; }
            set
            {
                _CTBeamForm2DeviceProps = value; // arrays are automatically passed by reference.
                _CTBeamForm2DevicePropsCount = (UInt32)value.Length;
            }
        }

        public CCTDanteBeamForm2DeviceProps[] CTDanteBeamForm2DeviceProps
        {
            get { return _CTDanteBeamForm2DeviceProps; }
            set
            {
                _CTDanteBeamForm2DeviceProps = value; // arrays are automatically passed by reference.
                _CTDanteBeamForm2DevicePropsCount = (UInt32)value.Length;
            }
        }

        /// <summary>
        /// BluetoothDeviceProps is the last array property and follows the same reference-and-count
        /// pattern.
        /// </summary>
        public CBluetoothDeviceProps[] BluetoothDeviceProps
        {
            get { return _BluetoothDeviceProps; }
            set
            {
                _BluetoothDeviceProps = value; // arrays are automatically passed by reference.
                _BluetoothDevicePropsCount = (UInt32)value.Length;
            }
        }

        /// <summary>
        /// OriginalVersion and CurrentVersion are separate CVersion objects, each replaced by
        /// reference with no notification.
        /// </summary>
        public CVersion OriginalVersion
        {
            get { return _OriginalVersion; }
            set
            {
                _OriginalVersion = value;
            }
        }

        /// <summary>
        /// Assigning CurrentVersion leaves OriginalVersion untouched; the two are never linked in
        /// this class.
        /// </summary>
        public CVersion CurrentVersion
        {
            get { return _CurrentVersion; }
            set
            {
                _CurrentVersion = value;
            }
        }

        #endregion
        #region Public Class Info Properties
        /// <summary>
        /// The static info properties describe each simple property: its Max, Min, Default,
        /// Increment, Precision, ReadOnly flag, ArrayCount, Description text and a fixed
        /// PropertyID. They are fixed values that need no instance.
        /// </summary>
        public static UInt32 Name_Max { get { return 256; } }

        public static UInt32 Name_Min { get { return 0; } }

        /// <summary>
        /// The default is the string "1", while the constructor sets _Kernel.Name to String.Empty,
        /// so a new kernel does not take its Name from this value.
        /// </summary>
        public static string Name_Default { get { return "1"; } }

        public static UInt32 Name_Increment { get { return 1; } }

        public static byte Name_Precision { get { return 1; } }

        public static bool Name_ReadOnly { get { return false; } }

        /// <summary>
        /// An ArrayCount of 0 is returned for every simple property in this block.
        /// </summary>
        public static UInt32 Name_ArrayCount { get { return 0; } }

        public static string Name_Description { get { return "Name is the user defined name that will be given to an object."; } }

        /// <summary>
        /// Each property has its own fixed PropertyID. These numbers are returned as they stand and
        /// are not computed.
        /// </summary>
        public static UInt32 Name_PropertyID { get { return 0; } }

        /// <summary>
        /// ID_Max is the full UInt32 range, so the upper limit for ID is 4294967295.
        /// </summary>
        public static UInt32 ID_Max { get { return UInt32.MaxValue; } }

        public static UInt32 ID_Min { get { return 0; } }

        public static UInt32 ID_Default { get { return 0; } }

        public static UInt32 ID_Increment { get { return 1; } }

        public static byte ID_Precision { get { return 1; } }

        public static bool ID_ReadOnly { get { return false; } }

        public static UInt32 ID_ArrayCount { get { return 0U; } }

        public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } }

        public static UInt32 ID_PropertyID { get { return 154; } }

        /// <summary>
        /// StackName_Max is 32, as are SolutionName_Max and Author_Max, while Name_Max is 256.
        /// </summary>
        public static UInt32 StackName_Max { get { return 32; } }

        public static UInt32 StackName_Min { get { return 0; } }

        public static string StackName_Default { get { return "1"; } }

        public static UInt32 StackName_Increment { get { return 1; } }

        public static byte StackName_Precision { get { return 1; } }

        public static bool StackName_ReadOnly { get { return false; } }

        public static UInt32 StackName_ArrayCount { get { return 0; } }

        public static string StackName_Description { get { return "Stack Name"; } }

        public static UInt32 StackName_PropertyID { get { return 65765; } }

        public static UInt32 SolutionName_Max { get { return 32; } }

        public static UInt32 SolutionName_Min { get { return 0; } }

        public static string SolutionName_Default { get { return "1"; } }

        public static UInt32 SolutionName_Increment { get { return 1; } }

        public static byte SolutionName_Precision { get { return 1; } }

        public static bool SolutionName_ReadOnly { get { return false; } }

        public static UInt32 SolutionName_ArrayCount { get { return 0; } }

        public static string SolutionName_Description { get { return "Name in solution info"; } }

        public static UInt32 SolutionName_PropertyID { get { return 65766; } }

        /// <summary>
        /// Description_Max is 180, which sits between the 32 of the short text fields and the 256
        /// of Name.
        /// </summary>
        public static UInt32 Description_Max { get { return 180; } }

        public static UInt32 Description_Min { get { return 0; } }

        public static string Description_Default { get { return "1"; } }

        public static UInt32 Description_Increment { get { return 1; } }

        public static byte Description_Precision { get { return 1; } }

        public static bool Description_ReadOnly { get { return false; } }

        public static UInt32 Description_ArrayCount { get { return 0; } }

        public static string Description_Description { get { return "Solution Description"; } }

        public static UInt32 Description_PropertyID { get { return 65767; } }

        public static UInt32 Author_Max { get { return 32; } }

        public static UInt32 Author_Min { get { return 0; } }

        public static string Author_Default { get { return "1"; } }

        public static UInt32 Author_Increment { get { return 1; } }

        public static byte Author_Precision { get { return 1; } }

        public static bool Author_ReadOnly { get { return false; } }

        public static UInt32 Author_ArrayCount { get { return 0; } }

        public static string Author_Description { get { return "Solution author"; } }

        public static UInt32 Author_PropertyID { get { return 65768; } }

        /// <summary>
        /// MajorVersion_Max and MinorVersion_Max are both 10.
        /// </summary>
        public static UInt32 MajorVersion_Max { get { return 10; } }

        public static UInt32 MajorVersion_Min { get { return 0; } }

        public static string MajorVersion_Default { get { return "1"; } }

        public static UInt32 MajorVersion_Increment { get { return 1; } }

        public static byte MajorVersion_Precision { get { return 1; } }

        public static bool MajorVersion_ReadOnly { get { return false; } }

        public static UInt32 MajorVersion_ArrayCount { get { return 0; } }

        public static string MajorVersion_Description { get { return "Name is the user defined name that will be given to an object."; } }

        public static UInt32 MajorVersion_PropertyID { get { return 65769; } }

        public static UInt32 MinorVersion_Max { get { return 10; } }

        public static UInt32 MinorVersion_Min { get { return 0; } }

        public static string MinorVersion_Default { get { return "1"; } }

        public static UInt32 MinorVersion_Increment { get { return 1; } }

        public static byte MinorVersion_Precision { get { return 1; } }

        public static bool MinorVersion_ReadOnly { get { return false; } }

        public static UInt32 MinorVersion_ArrayCount { get { return 0; } }

        public static string MinorVersion_Description { get { return "Name is the user defined name that will be given to an object."; } }

        public static UInt32 MinorVersion_PropertyID { get { return 65770; } }

        /// <summary>
        /// The limits for NextPhysRoomID cover 0 up to UInt32.MaxValue, which matches the 0 lower
        /// bound in its setter.
        /// </summary>
        public static UInt32 NextPhysRoomID_Max { get { return UInt32.MaxValue; } }

        public static UInt32 NextPhysRoomID_Min { get { return 0; } }

        public static UInt32 NextPhysRoomID_Default { get { return 0; } }

        public static UInt32 NextPhysRoomID_Increment { get { return 1; } }

        public static byte NextPhysRoomID_Precision { get { return 1; } }

        public static bool NextPhysRoomID_ReadOnly { get { return false; } }

        public static UInt32 NextPhysRoomID_ArrayCount { get { return 0U; } }

        public static string NextPhysRoomID_Description { get { return "next phys room ID"; } }

        /// <summary>
        /// NextPhysRoomID_PropertyID is one of the fixed IDs in this block; like the others, it is
        /// returned exactly as written.
        /// </summary>
        public static UInt32 NextPhysRoomID_PropertyID { get { return 65771; } }

        public static UInt32 NextNewDeviceID_Max { get { return UInt32.MaxValue; } }

        public static UInt32 NextNewDeviceID_Min { get { return 0; } }

        public static UInt32 NextNewDeviceID_Default { get { return 0; } }

        /// <summary>
        /// NextNewDeviceID_Increment is 1, the same step that every numeric property in this block
        /// reports.
        /// </summary>
        public static UInt32 NextNewDeviceID_Increment { get { return 1; } }
        #endregion
    }
}
