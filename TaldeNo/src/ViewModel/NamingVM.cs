/*
 * Builds the editable name lists for a naming screen from the active kernel's first physical room
 * and writes user renames back into the model. The constructor takes a snapshot of all object
 * names and subscribes to the room's rename event. LoadDictionaries then groups physical
 * components by type, processing-block resources and gating groups into sorted lists of
 * ItemInfoObj rows. Each row holds a candidate name, and WPF calls its IDataErrorInfo indexer,
 * which runs Validate. Validate rejects blank, badly formed or duplicate names and otherwise
 * renames the model object at once through SetNamePermanently. PrepareToDispose detaches the
 * rename handler and should be called when the screen closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Automation.Peers;
using Common;
using Model;
using ViewModelSupport;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using HDLCommMgr;
using BriteNia;
using Common.Enumerations;
using static Common.Utahsystem;
using PhysicalComponentType = RmrProtocol_V10.EPhysicalComponentType;
using ModelResourceType = Common.Utahsystem.EModelResourceType;

namespace TaldeNo.ViewModel
{
    /// <summary>
    /// View model behind the naming screen. Its lists are filled once, in the constructor, and the
    /// properties only expose them.
    /// </summary>
    public class NamingVM : ViewModelBase
    {

        #region Private Fields 

        private HDLCommunicationManager _commMgr;
        private KernelMgr _kernelMgr;
        private Kernel _kernel;
        private PhysicalRoom _physRoom;
        /// <summary>
        /// Every physical component in the room, fetched once by LoadDictionaries and filtered by
        /// type for each list.
        /// </summary>
        private List<PhysicalComponent> _allPhysComps;

        private List<Kernel.ConnectorInfoObj> _micConnectorInfoObjs;
        private List<Kernel.ConnectorInfoObj> _outputConnectorInfoObjs;
        private List<Kernel.ConnectorInfoObj> _standardMicConnectorInfoObjs;
        private List<Kernel.ConnectorInfoObj> _usbConnectorInfoObjs;

        // It SHOULD be the case that the view model item lists themselves are only built once
        // We are determined to make sure these only get built once per "entry" to this naming viewmodel
        private List<NameObject> _micList;
        private List<NameObject> _outputList;
        private List<NameObject> _usbList;

        private List<NameObject> _speakerOutputList;
        private List<NameObject> _procBlockList;
        private List<NameObject> _gatingGroupList;
        private List<NameObject> _audioPortList;
        private List<NameObject> _lineInputList;
        private List<NameObject> _blueToothList;
        /// <summary>
        /// Case-sensitive names of all kernel objects, taken at construction and then kept in step
        /// by the room's rename event.
        /// </summary>
        private List<string> _existingNamesList;

        #endregion Private Fields 

        /// <summary>
        /// The order matters: the kernel and room must be resolved and the name list loaded before
        /// LoadDictionaries, because each row copies that name list when it is built.
        /// </summary>
        public NamingVM(HDLCommunicationManager commMgr, KernelMgr kernelMgr, bool isPlanningMode)
        {
            _commMgr = commMgr;
            _kernelMgr = kernelMgr;

            _kernel = _kernelMgr.ActiveKernelWrapper.TheKernel;
            // The first physical room of the active kernel is used. If the kernel has none, this
            // is null and the event subscription below throws.
            _physRoom = _kernel.GetPhysicalRoomList().FirstOrDefault();

            //reverse listing of mics
            _kernel.GetAllDevicesByStackOrder();

            // must instantiate these lists before any lists are built
            _micConnectorInfoObjs = new List<Kernel.ConnectorInfoObj>();
            _outputConnectorInfoObjs = new List<Kernel.ConnectorInfoObj>();
            _standardMicConnectorInfoObjs = new List<Kernel.ConnectorInfoObj>();
            _usbConnectorInfoObjs = new List<Kernel.ConnectorInfoObj>();

            _existingNamesList = _kernel.GetAllObjectNames();
            
            // The room keeps a reference to this view model through this handler until
            // PrepareToDispose removes it.
            _physRoom.PhysicalComponentRenamed += sysRoom_PhysicalComponentRenamedHandler;

            LoadDictionaries();
        }

        #region public properties

        public List<NameObject> MicList { get { return _micList; } }
        public List<NameObject> OutputList { get { return _outputList; } }
        public List<NameObject> SpeakerOutputList { get { return _speakerOutputList; } }
        public List<NameObject> ProcBlockList { get { return _procBlockList; } }
        public List<NameObject> GatingGroupList { get { return _gatingGroupList; } }
        public List<NameObject> USBList { get { return _usbList; } }
        public List<NameObject> AudioPortList { get { return _audioPortList; } }
        public List<NameObject> LineInputList { get { return _lineInputList; } }
        public List<NameObject> BlueToothList { get { return _blueToothList; } }
        public bool IsBlueToothListVisible { get { return false; } }    //This is always false because S3PL does not support this device
        /// <summary>
        /// Returns the live name list itself, so it reflects later renames that arrive through the
        /// room's event.
        /// </summary>
        public List<string> CompareNameList {get { return _existingNamesList; }}

        #endregion public properties

        #region public methods
        /// <summary>
        /// Removes the handler added in the constructor, so the room stops calling into this view
        /// model after the screen is gone.
        /// </summary>
        public void PrepareToDispose()
        {
            _physRoom.PhysicalComponentRenamed -= sysRoom_PhysicalComponentRenamedHandler;
        }
        #endregion public methods

        #region private methods
        
        /// <summary>
        /// Builds each list with the same pipeline: filter by kind, order by model name, wrap each
        /// item in an ItemInfoObj row, then order by DisplayOrder and then by the row's Name.
        /// OrderBy is stable, so rows with equal keys keep the order of the earlier sort.
        /// </summary>
        private void LoadDictionaries()
        {
            List <GatingGroup> gatinggroups = _physRoom.GatingGroups;
            _allPhysComps = _physRoom.GetAllPhysicalComponents();
            List<DeviceResource> resources = _physRoom.GetAllDeviceResources();

            _micList = new List<NameObject>(_allPhysComps.Where(physComp => physComp.PhysicalComponentType == PhysicalComponentType.HuddleMic)
                .OrderBy(physComp => physComp.Name)
                .Select(physComp => new ItemInfoObj(_kernel, _physRoom, null, physComp, _existingNamesList, EChannelSortBy.Alphanumeric))
                .OrderBy(r => r.DisplayOrder)
                .ThenBy(r => r.Name));

            _audioPortList = new List<NameObject>(_allPhysComps.Where(physComp => physComp.PhysicalComponentType == PhysicalComponentType.AudioPort)
                .OrderBy(physComp => physComp.Name)
                .Select(physComp => new ItemInfoObj(_kernel, _physRoom, null, physComp, _existingNamesList, EChannelSortBy.Alphanumeric))
                .OrderBy(r => r.DisplayOrder)
                .ThenBy(r => r.Name));

            _lineInputList = new List<NameObject>(_allPhysComps.Where(physComp => physComp.PhysicalComponentType == PhysicalComponentType.HuddleLineInput)
                .OrderBy(physComp => physComp.Name)
                .Select(physComp => new ItemInfoObj(_kernel, _physRoom, null, physComp, _existingNamesList, EChannelSortBy.Alphanumeric))
                .OrderBy(r => r.DisplayOrder)
                .ThenBy(r => r.Name));

            _outputList = new List<NameObject>(_allPhysComps.Where(physComp => physComp.PhysicalComponentType == PhysicalComponentType.HuddleOutput)
                .OrderBy(physComp => physComp.Name)
                .Select(physComp => new ItemInfoObj(_kernel, _physRoom, null, physComp, _existingNamesList, EChannelSortBy.Alphanumeric))
                .OrderBy(r => r.DisplayOrder)
                .ThenBy(r => r.Name));

            _speakerOutputList = new List<NameObject>(_allPhysComps.Where(physComp => physComp.PhysicalComponentType == PhysicalComponentType.HuddleSpeaker)
                .OrderBy(physComp => physComp.Name)
                .Select(physComp => new ItemInfoObj(_kernel, _physRoom, null, physComp, _existingNamesList, EChannelSortBy.Alphanumeric))
                .OrderBy(r => r.DisplayOrder)
                .ThenBy(r => r.Name));

             _usbList = new List<NameObject>(_allPhysComps.Where(physComp => physComp.PhysicalComponentType == PhysicalComponentType.USB)
                .OrderBy(physComp => physComp.Name)
                .Select(physComp => new ItemInfoObj(_kernel, _physRoom, null, physComp, _existingNamesList, EChannelSortBy.Alphanumeric))
                .OrderBy(r => r.DisplayOrder)
                .ThenBy(r => r.Name));

            // Processing blocks come from device resources rather than physical components, so
            // their rows use the device-resource constructor.
            _procBlockList = new List<NameObject>(resources.Where(devRes => devRes.DevResType == ModelResourceType.ProcBlock)
                .OrderBy(devRes => devRes.Name)
                .Select(devRes => new ItemInfoObj(_kernel, _physRoom, devRes, _existingNamesList, EChannelSortBy.Alphanumeric))
                .OrderBy(r => r.DisplayOrder)
                .ThenBy(r => r.Name));

            // Gating groups whose SubroomID is 0 are left out of the list.
            _gatingGroupList = new List<NameObject>(gatinggroups.Where(gg => gg.SubroomID != 0).OrderBy(gg => gg.Name)
                .Select(gg => new ItemInfoObj(_kernel, _physRoom, gg, _existingNamesList, EChannelSortBy.Alphanumeric))
                .OrderBy(r => r.DisplayOrder)
                .ThenBy(r => r.Name));

            // Bluetooth components are listed only when IsAvailable is true.
            _blueToothList = new List<NameObject>(_allPhysComps.Where(physComp => physComp.PhysicalComponentType == PhysicalComponentType.Bluetooth
                                                                                   && physComp.IsAvailable)
                .OrderBy(physComp => physComp.Name)
                .Select(physComp => new ItemInfoObj(_kernel, _physRoom, null, physComp, _existingNamesList, EChannelSortBy.Alphanumeric))
                .OrderBy(r => r.DisplayOrder)
                .ThenBy(r => r.Name));

            // Tells bound views to read the list properties again, now that the lists have been
            // replaced.
            base.RaisePropertyChanged("MicList");
            base.RaisePropertyChanged("OutputList");
            base.RaisePropertyChanged("StandardMicList");
            base.RaisePropertyChanged("SpeakerOutputList");
            base.RaisePropertyChanged("ProcBlockList");
            base.RaisePropertyChanged("FaderList");
            base.RaisePropertyChanged("GatingGroupList");
            base.RaisePropertyChanged("USBList");
            base.RaisePropertyChanged("BlueToothList");
        }


        /// <summary>
        /// Keeps the name snapshot current when any component is renamed. Remove drops only the
        /// first exact, case-sensitive match of the old name.
        /// </summary>
        private void sysRoom_PhysicalComponentRenamedHandler(string oldPhysicalComponentName, string newPhysicalComponentName)
        {
            _existingNamesList.Remove(oldPhysicalComponentName);
            _existingNamesList.Add(newPhysicalComponentName);
        }


        #endregion private methods

        #region nested classes

        /// <summary>
        /// One editable row on the naming screen. It wraps exactly one physical component, gating
        /// group or device resource, chosen by _nameObjectType, and renames that model object once
        /// a candidate name passes validation.
        /// </summary>
        public class ItemInfoObj : NameObject, IDataErrorInfo
        {
            #region private fields

            private NameObjectType _nameObjectType;
            private Kernel.ConnectorInfoObj _conInfoObj;
            private PhysicalComponent _physComp;
            private PhysicalRoom _physRoom;
            private Kernel _kernel;
            private List<string> _existingObjectsList;

            /// <summary>
            /// _originalName is the name last committed, _candidateName is the text being edited,
            /// _lastCandidateName is the previous edit, and _lastValidName is the model's name as
            /// read just before the last commit.
            /// </summary>
            private string _originalName;
            private string _candidateName;
            private string _lastCandidateName;
            private string _lastValidName;
            private string _hardwareAddress;
            private GatingGroup _gatingGroup;
            private DeviceResource _devRes;

            private EChannelSortBy _SortOrder;
            #endregion private fields

            #region ctors

            /// <summary>
            /// Constructor for physical components. conInfoObj may be null, and LoadDictionaries
            /// always passes null.
            /// </summary>
            public ItemInfoObj(Kernel kernel, PhysicalRoom physRoom, Kernel.ConnectorInfoObj conInfoObj, PhysicalComponent physComp, List<string> existingObjectsList, EChannelSortBy sortOrder)
            {
                _nameObjectType = NameObjectType.physicalComponent;
                _kernel = kernel;
                _physRoom = physRoom;
                _conInfoObj = conInfoObj;
                _physComp = physComp;
                _hardwareAddress = "None Yet";
                _SortOrder = sortOrder;

                // Replaces the placeholder set just above with the address string the kernel
                // builds from the device, type, connector and PLink IDs.
                _hardwareAddress = _kernel.GetObjectHardwareAddressString(physComp.IDofDevice, physComp.PhysicalComponentType, physComp.DeviceConnectorIndex,
                                                                        physComp.PLinkDevID);
                // A PLink virtual connector index above zero takes precedence over the device
                // connector index.
                SetDisplayOrder(_physComp.IDofDevice, _physComp.PLinkVirtualConnectorIndex > 0 ? physComp.PLinkVirtualConnectorIndex : _physComp.DeviceConnectorIndex);
                InitializeListMaintenanceAndValidationValues(physComp.Name, existingObjectsList);
            }

            /// <summary>
            /// Constructor for gating groups. The hardware address uses device 0 and the group's
            /// ResourceID, and the display order uses the group ID.
            /// </summary>
            public ItemInfoObj(Kernel kernel, PhysicalRoom physRoom, GatingGroup gatingGroup, List<string> existingObjectsList, EChannelSortBy sortOrder)
            {
                _kernel = kernel;
                _hardwareAddress = _kernel.GetObjectHardwareAddressString(0, ModelResourceType.GatingGroup, (int)gatingGroup.ResourceID, 0);
                _nameObjectType = ViewModel.NamingVM.NameObjectType.gatingGroup;
                _physRoom = physRoom;
                _gatingGroup = gatingGroup;
                _SortOrder = sortOrder;
                SetDisplayOrder(0, (int)_gatingGroup.ID);
                InitializeListMaintenanceAndValidationValues(gatingGroup.Name, existingObjectsList);
            }

            /// <summary>
            /// Constructor for device resources such as processing blocks, keyed by the resource's
            /// device ID and index.
            /// </summary>
            public ItemInfoObj(Kernel kernel, PhysicalRoom physRoom, DeviceResource devRes, List<string> existingObjectsList, EChannelSortBy sortOrder)
            {
                _kernel = kernel;
                _nameObjectType = ViewModel.NamingVM.NameObjectType.deviceResource;
                _physRoom = physRoom;
                _devRes = devRes;
                _SortOrder = sortOrder;
                _hardwareAddress = _kernel.GetObjectHardwareAddressString(devRes.IDofDevice, devRes.DevResType, devRes.Index, 0);
                SetDisplayOrder(_devRes.IDofDevice, _devRes.Index);
                InitializeListMaintenanceAndValidationValues(devRes.Name, existingObjectsList);
            }

            #endregion ctors

            #region Public Properties

            public string ConnectorName
            {
                get
                {
                    return _conInfoObj.ConnectorName;
                }
            }

            /// <summary>
            /// Setting Name only stores the candidate and raises PropertyChanged. Validation and
            /// the model rename happen when the binding queries the indexer.
            /// </summary>
            public string Name
            {
                get
                {
                    return _candidateName;
                }
                set
                {
                    // Assigning the same value is ignored, so _lastCandidateName still holds the
                    // edit before it.
                    if (_candidateName != value)
                    {
                        _lastCandidateName = _candidateName;
                        _candidateName = value;
                        this.OnPropertyChanged("Name");
                    }
                }
            }

            public string HardwareAddress
            {
                get
                {
                    return _hardwareAddress;
                }
            }

            /// <summary>
            /// Physical components report their own device ID. Every other kind reads _devRes,
            /// which only the device-resource constructor sets.
            /// </summary>
            public uint IDofDevice
            {
                get
                {
                    if (_nameObjectType == NameObjectType.physicalComponent)
                        return _physComp.IDofDevice;
                    else
                        return _devRes.IDofDevice;
                }
            }

            /// <summary>
            /// Only physical components have a connector, so every other kind reports 0.
            /// </summary>
            public int ConnectorIndex
            {
                get
                {
                    if (_nameObjectType == NameObjectType.physicalComponent)
                        return _physComp.DeviceConnectorIndex;
                    else
                        return 0;
                }
            }

            public int DisplayOrder
            { get; set; }

            //plain error info. we dont use this throught apparently
            public string Error
            {
                get { return "...."; }
            }
            //here is the column validation
            public string this[string columnName]
            {
                get
                {
                    return this.Validate(columnName);
                }
            }

            #endregion Public Properties

            #region private methods

            /// <summary>
            /// Parameters are a device ID and a connector index, which are mixed into one sort key
            /// when the order is not alphanumeric.
            /// </summary>
            private void SetDisplayOrder(uint IDofDevice, int DeviceConnectorIndex)
            {
                if (_SortOrder == EChannelSortBy.Alphanumeric)
                {
                    // Every list here is built with EChannelSortBy.Alphanumeric, so DisplayOrder is always
                    // 0 and the ThenBy on Name decides the order.
                    DisplayOrder = 0;
                }
                else
                {
                    // Example: a device with OrderIndex 3 and connector 2 gives 302, so rows group
                    // by device and then by connector. This works as long as the connector indexes
                    // stay below 100.
                    DisplayOrder = GetDeviceDisplayOrder(IDofDevice) * 100 + DeviceConnectorIndex;
                }
            }

            /// <summary>
            /// Devices the kernel cannot find get 99, so their rows sort after the known devices.
            /// </summary>
            private int GetDeviceDisplayOrder(uint IDofDevice)
            {
                Device device = _kernel.GetDevice(IDofDevice);
                if (device == null)
                    return 99;
                else
                    return device.OrderIndex;
            }

            /// <summary>
            /// Writes the name into the model straight away, with no undo. The device-specific
            /// branches below also copy the name into the device properties that keep their own
            /// copy.
            /// </summary>
            public void SetNamePermanently(string name)
            {
                switch (_nameObjectType)
                {
                    case NameObjectType.physicalComponent:
                        _physRoom.RenamePhysicalComponent(_physComp.ID, name, false);

                        // VOIP connectors 0 to 4 map to Phone1 through Phone5. Any other connector
                        // index changes only the room's component name.
                        if (_physComp.PhysicalComponentType == PhysicalComponentType.VOIP)
                        {
                            Device dvc = _kernel.GetDevice(_physComp.IDofDevice);
                            if (dvc != null)
                            {
                                var d = (dvc.DevicePropsWrapper as WTimpDeviceProps);
                                switch (_physComp.DeviceConnectorIndex)
                                {
                                    case 0:
                                        d.Phone1.Name = name;
                                        break;
                                    case 1:
                                        d.Phone2.Name = name;
                                        break;
                                    case 2:
                                        d.Phone3.Name = name;
                                        break;
                                    case 3:
                                        d.Phone4.Name = name;
                                        break;
                                    case 4:
                                        d.Phone5.Name = name;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        else if (_physComp.PhysicalComponentType == PhysicalComponentType.Skype)
                        {
                            Device dvc = _kernel.GetDevice(_physComp.IDofDevice);
                            if (dvc != null)
                            {
                                var d = (dvc.DevicePropsWrapper as WTimpDeviceProps);
                                // Skype connectors index VoipSkypePhone by the component's
                                // DeviceConnectorIndex, read through ConnectorIndex.
                                d.SkypeBase.VoipSkypePhone[ConnectorIndex].Name = name;
                            }
                        }
                        else if (_physComp.PhysicalComponentType == PhysicalComponentType.PLINK_DEVICE)
                        {
                            // PLink components also rename the PLink device found by PLinkDevID,
                            // if the kernel has one.
                            IPLinkDeviceProps _wPlinkDevice = _kernel.GetPLinkDevice(_physComp.PLinkDevID);
                            if (_wPlinkDevice != null)
                            {   
                                _wPlinkDevice.Name = name;
                            }
                        }
                        break;
                    case NameObjectType.gatingGroup :
                        _physRoom.RenameGatingGroup(_gatingGroup.ID, name);
                        break;
                    case NameObjectType.deviceResource :
                        _physRoom.RenameDeviceResource(_devRes.ID, name);
                        break;
                }
                // Recording the committed name makes the next Validate call see no change and
                // return early.
                _originalName = name;
            }

            /// <summary>
            /// Gives all four name fields their starting value and keeps a lowercased copy of the
            /// shared name list for this row. Validate later replaces that copy with fresh names
            /// from the kernel.
            /// </summary>
            private void InitializeListMaintenanceAndValidationValues(string startingName, List<string> existingObjectsList)
            {
                _originalName = startingName;
                _existingObjectsList = existingObjectsList.Select(r => r.ToLowerInvariant()).ToList();
                _lastCandidateName = "";
                _lastValidName = _candidateName = _originalName = startingName;
            }

            /// <summary>
            /// Reads the name currently stored in the model object. Validate uses it to remember
            /// the name before a rename, or the last good name after a rejected one.
            /// </summary>
            private String GetPermName()
            {
                switch (_nameObjectType)
                {
                    case NameObjectType.physicalComponent:
                        return _physComp.Name;
                    case NameObjectType.gatingGroup:
                        return _gatingGroup.Name;
                    case NameObjectType.deviceResource:
                        return _devRes.Name;
                    default:
                        return "";
                }
            }
            #endregion private methods
            #region Validation
            /// <summary>
            /// Runs on every indexer query. A candidate that passes is committed to the model at
            /// once, so validation also saves the name.
            /// </summary>
            private string Validate(string propertyName)
            {
                // If nothing has been changed, just return string.Empty and don't do anything
                if (_candidateName == _originalName)
                {
                    // The name is unchanged from the last commit, so there is nothing to check or
                    // save.
                    return string.Empty;
                }
                // The checks below run only for "Name". A different column name with a changed
                // candidate goes straight to the commit.
                if (propertyName == "Name")
                {
                    if (_candidateName == string.Empty)
                    {
                        _lastCandidateName = "";
                        _lastValidName = GetPermName();
                        // A rejected candidate clears _lastCandidateName and points _lastValidName
                        // at the model's current name.
                        return Properties.Resources.NameValidationNameCannotBeBlank;
                    }

                    // The pattern comes from the shared system regex definitions. If the candidate
                    // does not match, it is rejected without touching the model.
                    Regex regex = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);
                    if (!(regex.IsMatch(_candidateName)))
                    {
                        _lastCandidateName = "";
                        _lastValidName = GetPermName();
                        return Common.Properties.Resources.NameValInvalidChars;
                    }

                    // Loads the current names from the kernel, so the duplicate check sees renames
                    // made by other rows.
                    _existingObjectsList = _kernel.GetAllObjectNames();
 
                    // A candidate equal to _lastValidName skips the duplicate check. After
                    // renaming "Mic 1" to "Lectern", _lastValidName is "Mic 1", so typing "Mic 1"
                    // again is accepted even though the kernel list may still contain it.
                    if ((_candidateName != _originalName) && (_candidateName != _lastValidName))
                    {
                        // Uniqueness ignores case, so "Lectern" clashes with an existing
                        // "lectern".
                        if (_existingObjectsList.Select(r => r.ToLowerInvariant()).Contains(_candidateName.ToLowerInvariant()))
                        {
                            _lastCandidateName = "";
                            _lastValidName = GetPermName();
                            return Common.Properties.Resources.NonUniqueName;
                        }
                    }
                }
                // Saves the model name from before the rename, for example "Mic 1", so it can be
                // removed from the list below.
                _lastValidName = GetPermName();
                SetNamePermanently(_candidateName);
                // SetNamePermanently has already set _originalName to the candidate, so this
                // removes "Lectern", the next line removes "Mic 1", and "Lectern" is then added
                // back exactly once.
                _existingObjectsList.Remove(_originalName);
                _existingObjectsList.Remove(_lastValidName);

                if (!_existingObjectsList.Contains(_candidateName))
                    _existingObjectsList.Add(_candidateName);

                return string.Empty;
            }
            #endregion Validation
            #region PropertyChanged event
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raised by the Name setter. It is raised only when handlers are attached.
            /// </summary>
            protected void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion PropertyChanged event
        }

        /// <summary>
        /// Common shape of every list row, so the view can bind to the lists without knowing which
        /// kind of model object a row wraps.
        /// </summary>
        public interface NameObject
        {
            string Name { get; set; }
            uint IDofDevice { get; }
            int ConnectorIndex { get; } //Always return 0 if source is a resource
            void SetNamePermanently(string name);
        }
        /// <summary>
        /// Selects which backing object an ItemInfoObj reads and renames: a physical component, a
        /// device resource or a gating group.
        /// </summary>
        private enum NameObjectType
        {
            physicalComponent,
            deviceResource,
            gatingGroup
        }
        #endregion nested classes

    }
}
