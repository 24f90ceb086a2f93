/*
 * Backs a gating-group properties panel. It loads the first gating group of the first physical
 * room, and that group's prop object from the first subroom's first audio configuration. It
 * exposes the group's first-priority mic, NOM, max-mics and last-priority-mic settings, plus a
 * checklist of mics. Each setter writes the new value into the shared prop object and stores it
 * back in the config; in Runtime or MacroRecord mode it also sends a CSetValue packet through the
 * command consumer. Mic checkboxes live in nested MemberMicObj items, which edit membership on the
 * same prop object and report back through MicChangedReq, so the panel can send a membership
 * command and rebuild the last-priority list. Changes made to the prop object elsewhere arrive
 * through its PropertyChanged event and refresh only the backing fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Common;
using Common.Interfaces;
using static Common.Utahsystem;
using HDLGatingGroup.Properties;
using BriteNia;
using Model;
using ViewModelSupport;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace HDLGatingGroup.ViewModel
{
    public class GatingGroupVM : ViewModelBase, IDisposable
    {
        private KernelMgr _kernelMgr;
        private Kernel _kernel;
        private PhysicalRoom _physRoom;
        private GatingGroup _gatingGroup;
        private Config _config;
        private Subroom _subroom;
        private GatingGroupProps _activePropObject;
        private bool _firstPriMicOffChecked;
        private bool _firstPriMicOnChecked;
        private byte _selectedMaxNumMicsIndex;
        private List<string> _maxNumMicsList = new List<string>();
        private int _selectedLastMicPriIndex;
        private bool _NOM;
        private ICommandConsumer _commandConsumer;
        private readonly EEditMode _editMode;

        /// <summary>
        /// The edit mode picks the data source: Normal reads the active kernel, and any other mode
        /// reads the running-values kernel. Loading has to come after this because every load step
        /// works from _kernel.
        /// </summary>
        public GatingGroupVM(KernelMgr kernelMgr, ICommandConsumer commandConsumer, uint editMode)
        {
            _commandConsumer = commandConsumer;
            _kernelMgr = kernelMgr;
            _editMode = (EEditMode)editMode;
            _kernel = _editMode == EEditMode.Normal ? _kernelMgr.ActiveKernelWrapper.TheKernel : _kernelMgr.RunningValuesWrapper.TheKernel;

            LoadGatingGroupProperties();
        }

        /// <summary>
        /// The finalizer detaches from the prop object, as Dispose does.
        /// </summary>
        ~GatingGroupVM()
        {
            if (_activePropObject != null)
            {
                _activePropObject.PropertyChanged -= _activePropObject_PropertyChanged;
            }
        }

        /// <summary>
        /// Detaches from the prop object when the view model is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_activePropObject != null)
            {
                _activePropObject.PropertyChanged -= _activePropObject_PropertyChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the resource format with the gating group's name, so it relies on
        /// LoadGatingGroupProperties having set _gatingGroup.
        /// </summary>
        public string GatingGroupPropsTitle
        {
            get { return string.Format(Resources.GatingGroupPropsTitle, _gatingGroup.Name); }
        }

        /// <summary>
        /// The Off radio button. Checking it turns first-mic priority off in the prop object, and
        /// unchecking turns it on. Only a change from the stored field does anything, so setting
        /// the same value twice stores and sends nothing.
        /// </summary>
        public bool FirstPriorityMicOffChecked
        {
            get { return _firstPriMicOffChecked; }
            set
            {
                if (_firstPriMicOffChecked != value)
                {
                    _firstPriMicOffChecked = value;
                    _activePropObject.FirstMicPriorityEnable = _firstPriMicOffChecked ? false : true;
                    UpdateGatingGroupProps();
                    // Outside Runtime and MacroRecord modes the change stays in the config. In
                    // those two modes it is also sent live as one byte, 1 for priority enabled and
                    // 0 for disabled.
                    if (_editMode == EEditMode.Runtime || _editMode == EEditMode.MacroRecord)
                    {
                        var valueCmd = new CSetValue
                            {
                                LocationID = _activePropObject.LocationID,
                                PropertyID = 65690u,
                                PropertyTypeID =
                                    (byte)Constants.EDataType.UInt_8
                            };

                        var valueArray = C1Packet.ObjectToBytes(Constants.EDataType.UInt_8,
                            Convert.ToByte(!_firstPriMicOffChecked));
                        valueCmd.ValueArrayLength = (uint)valueArray.Length;
                        valueCmd.ValueArray = valueArray;

                        _commandConsumer.SendCommand(valueCmd.GetPacketData());
                    }
                }
            }
        }

        /// <summary>
        /// The On radio button, the counterpart of FirstPriorityMicOffChecked. Both write the same
        /// FirstMicPriorityEnable flag and send the same property ID with the same byte meaning.
        /// </summary>
        public bool FirstPriorityMicOnChecked
        {
            get { return _firstPriMicOnChecked; }
            set
            {
                if (_firstPriMicOnChecked != value)
                {
                    _firstPriMicOnChecked = value;
                    _activePropObject.FirstMicPriorityEnable = (_firstPriMicOnChecked ? true : false);
                    UpdateGatingGroupProps();
                    if ((_editMode == EEditMode.Runtime) || (_editMode == EEditMode.MacroRecord))
                    {
                        var valueCmd = new CSetValue
                        {
                            LocationID = _activePropObject.LocationID,
                            PropertyID = 65690u,
                            PropertyTypeID = (byte)Constants.EDataType.UInt_8
                        };

                        var valueArray = C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, Convert.ToByte(_firstPriMicOnChecked));
                        valueCmd.ValueArrayLength = (uint)valueArray.Length;
                        valueCmd.ValueArray = valueArray;

                        _commandConsumer.SendCommand(valueCmd.GetPacketData());
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the prop object's NOM flag. A change is stored in the config and, in Runtime or
        /// MacroRecord mode, also sent as a Boolean value.
        /// </summary>
        public bool NOMCheckBoxChecked
        {
            get
            {
                return _NOM;
            }
            set
            {
                if (_NOM != value)
                {
                    _NOM = value;
                    _activePropObject.NOM = value;
                    UpdateGatingGroupProps();
                    if ((_editMode == EEditMode.Runtime) || (_editMode == EEditMode.MacroRecord))
                    {
                        var valueCmd = new CSetValue
                        {
                            LocationID = _activePropObject.LocationID,
                            PropertyID = 66026u,
                            PropertyTypeID = (byte)Constants.EDataType.Boolean
                        };

                        var valueArray = C1Packet.ObjectToBytes(Constants.EDataType.Boolean, _NOM);
                        valueCmd.ValueArrayLength = (uint)valueArray.Length;
                        valueCmd.ValueArray = valueArray;

                        _commandConsumer.SendCommand(valueCmd.GetPacketData());
                    }
                }
            }
        }

        /// <summary>
        /// Index into LastMicPriorityList: 0 is Off, 1 is Last On, and 2 upward name selected
        /// member mics. Setting it turns the index into the value kept in LastMicPriority and, in
        /// Runtime or MacroRecord mode, sends that value as a 32-bit unsigned integer.
        /// </summary>
        public int SelectedLastMicPriorityIndex
        {
            get
            {
                return _selectedLastMicPriIndex;
            }
            set
            {
                if (_selectedLastMicPriIndex != value)
                {
                    _selectedLastMicPriIndex = value;
                    switch ((LastMicPriIndex)_selectedLastMicPriIndex)
                    {
                        case LastMicPriIndex.None:
                            _activePropObject.LastMicPriority = GatingGroupProps.LAST_PRI_MIC_OFF;
                            break;
                        case LastMicPriIndex.LastMic:
                            _activePropObject.LastMicPriority = GatingGroupProps.LAST_PRI_MIC_LAST_ON;
                            break;
                        // Any other index is resolved by name: the entry's text is matched against
                        // MemberMicList, and the first mic with that name supplies its logical
                        // component ID. If no name matches, LastMicPriority keeps its previous
                        // value, and that old value is what gets sent.
                        default:
                            foreach (var micObj in MemberMicList)
                            {
                                if (micObj.Name == LastMicPriorityList[_selectedLastMicPriIndex])
                                {
                                    _activePropObject.LastMicPriority = (uint)micObj.logicalComponentID;
                                    break;
                                }
                            }
                            break;
                        case (LastMicPriIndex)(-1):
                            break;
                    }
                    UpdateGatingGroupProps();
                    if ((_editMode == EEditMode.Runtime) || (_editMode == EEditMode.MacroRecord))
                    {
                        var valueCmd = new CSetValue
                        {
                            LocationID = _activePropObject.LocationID,
                            PropertyID = 124u,
                            PropertyTypeID = (byte)Constants.EDataType.UInt_32
                        };

                        var valueArray = C1Packet.ObjectToBytes(Constants.EDataType.UInt_32, _activePropObject.LastMicPriority);
                        valueCmd.ValueArrayLength = (uint)valueArray.Length;
                        valueCmd.ValueArray = valueArray;

                        _commandConsumer.SendCommand(valueCmd.GetPacketData());
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilt by LoadLastMicPriorityList. SelectedLastMicPriorityIndex points into these
        /// positions, so any rebuild can change which mic a given index means.
        /// </summary>
        public List<string> LastMicPriorityList { get; private set; }

        /// <summary>
        /// Index into MaxNumMicsList. The stored mic count is the index plus one, so index 1 means
        /// 2 mics, and the count is sent as one byte.
        /// </summary>
        public byte SelectedMaxNumMicsIndex
        {
            get { return _selectedMaxNumMicsIndex; }
            set
            {
                if (_selectedMaxNumMicsIndex != value)
                {
                    _selectedMaxNumMicsIndex = value;
                    _activePropObject.MaxMics = (byte)((_selectedMaxNumMicsIndex) + 1);
                    UpdateGatingGroupProps();
                    if ((_editMode == EEditMode.Runtime) || (_editMode == EEditMode.MacroRecord))
                    {
                        var valueCmd = new CSetValue
                        {
                            LocationID = _activePropObject.LocationID,
                            PropertyID = 125u,
                            PropertyTypeID = (byte)Constants.EDataType.UInt_8
                        };

                        byte maxMics = _activePropObject.MaxMics;
                        var valueArray = C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, maxMics);
                        valueCmd.ValueArrayLength = (uint)valueArray.Length;
                        valueCmd.ValueArray = valueArray;

                        _commandConsumer.SendCommand(valueCmd.GetPacketData());
                    }
                }
            }
        }

        /// <summary>
        /// Holds "1", "2" and "3" after LoadMaxMicsList, matching indexes 0 to 2.
        /// </summary>
        public List<string> MaxNumMicsList
        {
            get { return _maxNumMicsList; }
        }

        /// <summary>
        /// Replaced rather than edited on each load, so a binding sees the new collection only
        /// through the raised MemberMicList notification.
        /// </summary>
        public ObservableCollection<MemberMicObj> MemberMicList { get; private set; }

        /// <summary>
        /// Mic membership can be edited only in Normal mode.
        /// </summary>
        public bool AreMicsInGatingGroupEnabled { get { return _editMode == EEditMode.Normal; } }

        /// <summary>
        /// Names the two fixed entries at the head of LastMicPriorityList. Higher indexes are mic
        /// names and have no name here.
        /// </summary>
        private enum LastMicPriIndex
        {
            None,
            LastMic
        }

        /// <summary>
        /// Expects the kernel to hold at least one physical room, gating group, subroom and audio
        /// configuration, and uses only the first of each. On an empty list FirstOrDefault yields
        /// null and the next dereference throws. The three Load calls must run in this order,
        /// because the last-priority list is built from MemberMicList.
        /// </summary>
        private void LoadGatingGroupProperties()
        {
            _physRoom = _kernel.GetPhysicalRoomList().FirstOrDefault();
            _gatingGroup = _physRoom.GatingGroups.FirstOrDefault();
            _subroom = _physRoom.GetAllSubrooms().FirstOrDefault();
            _config = _subroom.GetAudioConfigurationList().FirstOrDefault();

            _activePropObject = _config.GetGatingGroupPropObj(_gatingGroup.ID);
            // This subscription is what lets edits made elsewhere to the prop object reach the
            // panel. Dispose and the finalizer remove it.
            _activePropObject.PropertyChanged += _activePropObject_PropertyChanged;
            LoadMemberMicsList();
            LoadLastMicPriorityList();
            LoadMaxMicsList();

            //First Priority Mic
            _firstPriMicOffChecked = !_activePropObject.FirstMicPriorityEnable;
            // Both radio fields come from one flag, so after loading exactly one of them is true.
            _firstPriMicOnChecked = _activePropObject.FirstMicPriorityEnable;

            //Max Number of Mics
            _selectedMaxNumMicsIndex = (byte)(_activePropObject.MaxMics - 1);
            // The fields are set directly rather than through the setters, so loading neither
            // stores nor sends anything. A stored count above 3 gives an index above 2 and is
            // clamped to 2, the last entry. For example, 5 mics gives index 4, which is shown as
            // 3.
            if (_selectedMaxNumMicsIndex > 2) { _selectedMaxNumMicsIndex = 2; }

            //NOM Checkbox
            _NOM = _activePropObject.NOM;

            // Tells bindings about the values that were just set behind the setters.
            RaisePropertyChanged("GatingGroupPropertiesTitle");
            RaisePropertyChanged("NOMCheckBoxChecked");
            RaisePropertyChanged("FirstPriorityMicOffChecked");
            RaisePropertyChanged("FirstPriorityMicOnChecked");
            RaisePropertyChanged("SelectedMaxNumMicsIndex");
        }

        
        /// <summary>
        /// Builds the checklist, with current members marked selected. ClearMemberMicList first
        /// detaches the handler from the old items.
        /// </summary>
        private void LoadMemberMicsList()
        {
            ClearMemberMicList();
            List<uint> memberMicIDList = _activePropObject.MemberMicIDs;
            var micObjList = new List<MemberMicObj>();

            // Every member ID is listed whatever its component type; only the second loop is
            // limited to internal inputs and Huddle mics.
            foreach (uint micID in memberMicIDList)
            {
                // IsSelected is assigned before ActivePropObject in the initializer. The setter
                // therefore sees no prop object yet, so it neither adds the mic again nor raises
                // MicChangedReq. Swapping the two assignments would call AddMicrophone or
                // DeleteMicrophoneRef during loading.
                var memberMicObj = new MemberMicObj(_physRoom.GetLogicalComponent(micID)) 
                { IsSelected = true, ActivePropObject = _activePropObject };
                memberMicObj.MicChangedReq += MicChangedReqHandler;
                micObjList.Add(memberMicObj);
            }

            // Mics that are not members (a device's internal mics and a Huddle's mics) are appended
            // unselected, and any mic already listed as a member is skipped. The combined list is
            // sorted by name.
            foreach (var mic in _physRoom.GetAllLogicalComponents(ELogicalComponentType.AUDIO_INTERNAL_IN).Concat(_physRoom.GetAllLogicalComponents(ELogicalComponentType.HuddleMic)))
            {
                if (micObjList.Where(r => r.logicalComponentID == mic.ID).Count() <= 0)
                {
                    MemberMicObj memberMicObj = new MemberMicObj(mic) { IsSelected = false, ActivePropObject = _activePropObject };
                    memberMicObj.MicChangedReq += MicChangedReqHandler;
                    micObjList.Add(memberMicObj);
                }
            }

            MemberMicList = new ObservableCollection<MemberMicObj>(micObjList.OrderBy(r => r.Name));
            RaisePropertyChanged("MemberMicList");
            RaisePropertyChanged("LastMicPriorityList");
        }
        

        /// <summary>
        /// Rebuilds LastMicPriorityList as Off, Last On, then the names of the selected mics in
        /// MemberMicList order, and picks the index that matches LastMicPriority. Selections go
        /// through the SelectedLastMicPriorityIndex setter, so a changed index is also written to
        /// the config and, in Runtime or MacroRecord mode, sent.
        /// </summary>
        private void LoadLastMicPriorityList()
        {
            LastMicPriorityList = new List<string>();
            LastMicPriorityList.Add(Resources.Off);
            LastMicPriorityList.Add(Resources.LastOn);

            foreach (var memberMicObj in MemberMicList.Where(r => r.IsSelected))
            {
                LastMicPriorityList.Add(memberMicObj.Name);
            }

            RaisePropertyChanged("LastMicPriorityList");

            if (_activePropObject != null)
            {
                // These two stored values select the Off and Last On entries directly.
                if (_activePropObject.LastMicPriority == 4294967294u)
                {
                    SelectedLastMicPriorityIndex = (int)LastMicPriIndex.None;
                }
                else if (_activePropObject.LastMicPriority == 4294967295u)
                {
                    SelectedLastMicPriorityIndex = (int)LastMicPriIndex.LastMic;
                }
                else
                {
                    // Selected last pri mic index should have been handled before this point, but didn't match None or LastMic. Check none to see if it's still an option.
                    if (_selectedLastMicPriIndex != (int)LastMicPriIndex.None &&
                        MemberMicList.Where(r => r.IsSelected).Count() <= 0)
                    {
                        // When a specific mic is stored but no mics are selected any more, the
                        // index falls back to Off, unless it is already Off.
                        SelectedLastMicPriorityIndex = (int)LastMicPriIndex.None;
                    }
                }

                // Looks up the stored value as a logical component ID among the subroom's
                // components; SingleOrDefault gives null when none matches and throws if more than
                // one does. A match is then found by name from index 2, past the two fixed
                // entries. Example: the list Off, Last On, Mic A, Mic B with Mic B stored gives
                // index 3.
                LogicalComponent comp = _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, ELogicalComponentType.All).ToList()
                    .Where(logicalComp => logicalComp.ID == _activePropObject.LastMicPriority).SingleOrDefault();
                bool matchFound = false;
                if (comp != null)
                {
                    for (int index = 2; index < LastMicPriorityList.Count; index++)
                    {
                        if (LastMicPriorityList[index] == comp.Name)
                        {
                            SelectedLastMicPriorityIndex = index;
                            matchFound = true;
                            break;
                        }
                    }
                }
                // If no mic matched and Last On is not already chosen, the selection falls back to
                // Off. This also covers a stored mic that is no longer selected and so is missing
                // from the list.
                if (!matchFound && (SelectedLastMicPriorityIndex != (int)LastMicPriIndex.LastMic))
                {
                    SelectedLastMicPriorityIndex = (int)LastMicPriIndex.None;
                }
            }

            RaisePropertyChanged("SelectedLastMicPriorityIndex");
        }

        /// <summary>
        /// Offers 1 to 3 mics. These loop bounds and the clamp in LoadGatingGroupProperties must
        /// agree.
        /// </summary>
        private void LoadMaxMicsList()
        {
            _maxNumMicsList = new List<string>();
            for (int i = 1; i <= 3; i++)
            {
                _maxNumMicsList.Add(i.ToString());
            }

            RaisePropertyChanged("MaxNumMicsList");
        }

        /// <summary>
        /// Detaches the handler before clearing, so old items stop calling MicChangedReqHandler.
        /// </summary>
        private void ClearMemberMicList()
        {
            if (MemberMicList != null && MemberMicList.Count > 0)
            {
                foreach (var micObj in MemberMicList)
                {
                    micObj.MicChangedReq -= MicChangedReqHandler;
                }

                MemberMicList.Clear();
            }
        }

        /// <summary>
        /// Searches the subroom's audio configurations in order and returns the first gating-group
        /// copy that CheckMics builds, or null when no configuration has the group. _config must be
        /// a Preset, or the cast throws.
        /// </summary>
        private GatingGroupProps GetDefaultMikes(uint gatingGroupID)
        {
            GatingGroupProps gg = null;

            var preset = (Preset)_config; // a Preset is an AudioConfiguration is a Config

            foreach (var audioConfig in _subroom.AudioConfigs)
            {
                gg = CheckMics(gatingGroupID, preset, audioConfig.Value);
                if (gg != null)
                {
                    break;
                }
            }
            return gg;
        }

        /// <summary>
        /// Copies the group's props, then removes from the copy every member mic that any gating
        /// group in the preset also lists. Example: members 3, 5 and 7, with 5 used in the preset,
        /// leave 3 and 7.
        /// </summary>
        private GatingGroupProps CheckMics(uint id, Preset preset, AudioConfiguration audio)
        {
            GatingGroupProps gg = audio.GetGatingGroupPropObj(id);

            if (gg == null)
            {
                return null;
            }

            GatingGroupProps ggClone = new GatingGroupProps(gg);
            List<uint> memberMicIDs = ggClone.MemberMicIDs;

            foreach (GatingGroupProps pre in preset.GetAllGatingGroupPropObj())
            {
                foreach (uint member in pre.MemberMicIDs)
                {
                    if (memberMicIDs.Contains(member))
                    {
                        ggClone.MemberMicIDs.Remove(member);
                    }
                }
            }

            return ggClone;
        }

        /// <summary>
        /// Stores the edited prop object back into the current config. Every setter calls this
        /// before any command is sent.
        /// </summary>
        private void UpdateGatingGroupProps()
        {
            _config.AddGatingGroupPropObj(_activePropObject);
        }

        /// <summary>
        /// Runs after a MemberMicObj has changed membership in the prop object. The command carries
        /// the mic's location from the config and whether the mic was added or removed. The name at
        /// the current index is saved first, because the rebuild can move that mic to another
        /// index.
        /// </summary>
        private void MicChangedReqHandler(uint micLogicalComponentID, bool isGroupMember)
        {
            if (_commandConsumer != null)
            {
                var gatingGroupMembershipCmd = new CGatingGroupMembership();
                gatingGroupMembershipCmd.GroupID = _gatingGroup.ID;
                gatingGroupMembershipCmd.LocationID = _config.GetPropertyObject(micLogicalComponentID).LocationID;
                gatingGroupMembershipCmd.AddToList = isGroupMember;

                _commandConsumer.SendCommand(gatingGroupMembershipCmd.GetPacketData());
            }

            // Reload, refresh, and make sure last priority mic is still valid
            string savedLastPriMicName = LastMicPriorityList[_selectedLastMicPriIndex];
            LoadLastMicPriorityList();
            // Only a specific mic needs checking. MemberMicList holds both selected and unselected
            // mics, so this tests whether the mic is still listed at all. If it is gone, the
            // priority reverts to Off, is stored, and the list is rebuilt again; otherwise its new
            // index is found by name and set through the setter.
            if (_activePropObject.LastMicPriority != GatingGroupProps.LAST_PRI_MIC_LAST_ON &&
                _activePropObject.LastMicPriority != GatingGroupProps.LAST_PRI_MIC_OFF)
            {
                if (!MemberMicList.Any(obj => obj.Name == savedLastPriMicName))
                {
                    _activePropObject.LastMicPriority = GatingGroupProps.LAST_PRI_MIC_OFF;
                    _config.AddGatingGroupPropObj(_activePropObject);
                    LoadLastMicPriorityList();
                }
                else
                {
                    for (int i = 0; i < LastMicPriorityList.Count(); i++)
                    {
                        if (LastMicPriorityList[i] == savedLastPriMicName)
                        {
                            SelectedLastMicPriorityIndex = i;
                            break;
                        }
                    }
                }
                RaisePropertyChanged("SelectedLastMicPriorityIndex");
            }
        }

        // This function is for when out of band changes occur, and we need to update our gui
        private void _activePropObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Writes the backing fields directly instead of going through the setters. A change
            // that comes from the prop object is therefore neither stored again nor sent back as a
            // command.
            switch (e.PropertyName)
            {
                case "FirstMicPriorityEnable":
                    _firstPriMicOnChecked = _activePropObject.FirstMicPriorityEnable;
                    _firstPriMicOffChecked = !_firstPriMicOnChecked;
                    RaisePropertyChanged("FirstPriorityMicOnChecked");
                    RaisePropertyChanged("FirstPriorityMicOffChecked");
                    break;
                case "NOM":
                    _NOM = _activePropObject.NOM;
                    RaisePropertyChanged("NOMCheckBoxChecked");
                    break;
                case "MaxMics":
                    // A MaxMics of 255 shows as index 0. Any other count shows as the count minus
                    // one, without the clamp used at load.
                    _selectedMaxNumMicsIndex = _activePropObject.MaxMics == 255 ? (byte)0 : (byte)(_activePropObject.MaxMics - 1);
                    RaisePropertyChanged("SelectedMaxNumMicsIndex");
                    break;
                case "LastMicPriority":
                    if (_activePropObject.LastMicPriority == GatingGroupProps.LAST_PRI_MIC_OFF)
                    {
                        _selectedLastMicPriIndex = (int)LastMicPriIndex.None;
                    }
                    else if (_activePropObject.LastMicPriority == GatingGroupProps.LAST_PRI_MIC_LAST_ON)
                    {
                        _selectedLastMicPriIndex = (int)LastMicPriIndex.LastMic;
                    }
                    else
                    {
                        // A specific mic is looked up by ID, and then its name is searched in
                        // LastMicPriorityList. The last equal name wins, and if the mic is not in
                        // the list the previous index stays.
                        var mic = MemberMicList.Where(r => r.logicalComponentID == _activePropObject.LastMicPriority).FirstOrDefault();
                        if (mic != null)
                        {
                            int index = 0;
                            foreach (var str in LastMicPriorityList)
                            {
                                if (str == mic.Name)
                                { _selectedLastMicPriIndex = index; }
                                index++;
                            }
                        }
                    }
                    RaisePropertyChanged("SelectedLastMicPriorityIndex");
                    break;
                case "MemberMicIDs":
                    // Only notifies; the checklist is not rebuilt, so its items keep their
                    // IsSelected values.
                    RaisePropertyChanged("MemberMicList");
                    break;
            }
        }

        /// <summary>
        /// One checklist row. It wraps a logical component and keeps copies of its name and IDs
        /// taken at construction.
        /// </summary>
        public class MemberMicObj
        {
            public MemberMicObj(LogicalComponent micObj)
            {
                MicObject = micObj;
                Name = micObj.Name;
                ID = (int)micObj.ID;
                PhysicalComponentID = (int)micObj.PhysicalComponentID;
            }

            /// <summary>
            /// Builds a row from a physical component by looking up the logical component with the
            /// same name. MicObject stays null on this path.
            /// </summary>
            public MemberMicObj(PhysicalComponent physical, PhysicalRoom physRoom)
            {
                MicObject = null;
                Name = physical.Name;
                ID = (int)physRoom.GetLogicalComponent(Name).ID;
                PhysicalComponentID = (int)physical.ID;
            }

            private bool _isSelected;

            public string Name { get; private set; }
            public long logicalComponentID { get { return MicObject.ID; } }

            /// <summary>
            /// Each set, even one to the same value, adds or removes this row's ID in the prop
            /// object and then raises MicChangedReq with the logical component ID. With no prop
            /// object assigned, only the flag changes.
            /// </summary>
            public bool IsSelected 
                { get { return _isSelected; }
                set 
                {
                    _isSelected = value;

                    if (ActivePropObject != null)
                    {
                        if (_isSelected == true) { ActivePropObject.AddMicrophone((uint)ID); }
                        else { ActivePropObject.DeleteMicrophoneRef((uint)ID); }

                        if (MicChangedReq != null) { MicChangedReq((uint)logicalComponentID, _isSelected); }
                    }
                } 
            }

            public GatingGroupProps ActivePropObject { get; set; }

            public LogicalComponent MicObject { get; private set; }
            public int ID { get; private set; }
            public int PhysicalComponentID { get; private set; }

            private void MicChangedRequest(uint micID, bool isGroupMember)
            {
                if (MicChangedReq != null)
                {
                    MicChangedReq(micID, isGroupMember);
                }
            }

            /// <summary>
            /// Handlers receive the mic's logical component ID and whether the mic is now a member
            /// of the group.
            /// </summary>
            public delegate void MicChangedRequestDelegate(uint micID, bool isGroupMember);

            public event MicChangedRequestDelegate MicChangedReq;
        }
    }
}
