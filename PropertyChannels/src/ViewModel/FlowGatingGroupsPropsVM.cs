/*
 * A view model for the properties of gating groups, held in ActiveGatingGroupProps and bound to a
 * FlowGatingGroupsPropsUC view created in the constructor. Each edit is written into the matching
 * GatingGroupProps and stored with _activeConfig.AddGatingGroupPropObj. In Runtime or MacroRecord
 * edit mode it is also sent through CommandConsumer as a CSetValue for that group's LocationID.
 * Changes raised by the props object come back through GatingGroupPropsPropertyChanged, which only
 * refreshes backing fields and notifies the view, so nothing is resent. ActiveGatingGroupProps
 * must be filled before InitGatingPropsValue or LoadLastMicPriorityList is called. The file also
 * holds FlowRoutesProps, a settings holder for crosspoint routes.
 */
using Common;
using Common.Interfaces;
using Common.Enumerations;
using Common.Properties;
using static Common.Utahsystem;
using Model;
using PropertyChannels.View;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Most setters act on ActiveGatingGroupProps[0] only, while the ducker and first-priority
    /// settings are applied to every entry in the list.
    /// </summary>
    public class FlowGatingGroupsPropsVM : ViewModelBase
    {
        private FlowGatingGroupsPropsUC _gatingGroupPropsUC;
        private readonly Config _activeConfig;
        private readonly PhysicalRoom _physicalRoom;
        private string _gatingGroupPropertiesTitle;
        public static bool firstPriorityMicOn = true;
        public static bool firstPriorityMicOff = false;
        private bool _firstPriorityMicChecked;
        private List<string> _maxNumMicsList;
        private byte _selectedMaxNumMicsIndex;
        private int _selectedLastMicPriIndex;
        private bool _NOM;
        /// <summary>
        /// InitGatingPropsValue replaces this with the first group's MemberMicIDs list.
        /// SelectedLastMicPriorityIndex uses it to turn a chosen name back into an ID.
        /// </summary>
        public List<uint> MemberId = new List<uint>();
        /// <summary>
        /// 4 for RoomR16 and 8 for every other product; this sets how many numeric entries
        /// MaxNumMicsList offers.
        /// </summary>
        private readonly byte _maxMicsOn;
        private bool _isEnable;

        /// <summary>
        /// Entries 0 and 1 are always the Off and LastOn texts, followed by the member names sorted
        /// by name. LoadLastMicPriorityList appends to this list and never clears it.
        /// </summary>
        public List<string> LastMicPriorityList { get; } = new List<string>();
        public List<GatingGroupProps> ActiveGatingGroupProps { get; private set; } = new List<GatingGroupProps>();

        #region Initialization and Disposing

        public FlowGatingGroupsPropsVM(PhysicalRoom physicalRoom, Config activeConfig, ICommandConsumer commandConsumer, EEditMode editMode, EActiveProduct activeProduct)
        {
            CommandConsumer = commandConsumer;
            EditMode = editMode;
            ActiveProduct = activeProduct;

            _physicalRoom = physicalRoom;
            _activeConfig = activeConfig;
            _maxMicsOn = (activeProduct == EActiveProduct.RoomR16) ? (byte)4 : (byte)8;
            // The view is created once and bound to this instance; GetGatingGroupPropertiesView
            // returns this same instance.
            _gatingGroupPropsUC = new FlowGatingGroupsPropsUC {DataContext = this};
           
            SubscribeNameChangedEvent();
        }

        /// <summary>
        /// Removes both event handlers before dropping the references. The cast assumes the props
        /// object implements INotifyPropertyChanged and throws InvalidCastException if it does not.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                _physicalRoom.ObjectNameChanged -= PhysicalRoomObjectNameChanged;
                if (ActiveGatingGroupProps != null && ActiveGatingGroupProps.Count > 0)
                    ((INotifyPropertyChanged) ActiveGatingGroupProps[0]).PropertyChanged -= GatingGroupPropsPropertyChanged;
                ActiveGatingGroupProps = null;
                _gatingGroupPropsUC = null;
            }
        }

        #endregion

        #region Commond Properties

        public ICommandConsumer CommandConsumer { get; set; }
        public EEditMode EditMode { get; set; }
        public EActiveProduct ActiveProduct { get; }

        public string GatingGroupPropertiesTitle
        {
            get => _gatingGroupPropertiesTitle;
            set
            {
                _gatingGroupPropertiesTitle = value;
                RaisePropertyChanged(nameof(GatingGroupPropertiesTitle));
            }
        }

        
        /// <summary>
        /// The setter raises no change notification itself. A real change pushes the new value to
        /// every group through UpdateFirstMicPriorityEnableConfig.
        /// </summary>
        public bool FirstPriorityMicChecked
        {
            get => _firstPriorityMicChecked;
            set
            {
                if (_firstPriorityMicChecked != value)
                {
                    _firstPriorityMicChecked = value;

                    UpdateFirstMicPriorityEnableConfig();
                }
            }
        }
        #endregion

        #region MaxNumMics
        /// <summary>
        /// The list is rebuilt on every read. For RoomR32 it is "All" followed by "1" to "8", so
        /// index 0 means all. For RoomR16 it is "1" to "4", so index i means i+1 microphones.
        /// </summary>
        public List<string> MaxNumMicsList
        {
            get
            {
                var strList = new List<string>();

                if (ActiveProduct == EActiveProduct.RoomR32)
                    strList.Add(PropertyChannels.Properties.Resources.All);

                for (var i = 1; i <= _maxMicsOn; i++)
                    strList.Add(i.ToString());

                _maxNumMicsList = strList;

                return _maxNumMicsList;
            }
        }

        /// <summary>
        /// Ignored when the value is unchanged or no group is loaded. The index is turned into a
        /// MaxMics value per product. For RoomR32, index 0 stores 255 and index 3 stores 3. For
        /// RoomR16, index 3 stores 4. Other products leave MaxMics as it is but still store it in
        /// the config and send it.
        /// </summary>
        public byte SelectedMaxNumMicsIndex
        {
            get => _selectedMaxNumMicsIndex;
            set
            {
                if (_selectedMaxNumMicsIndex != value && ActiveGatingGroupProps.Any())
                {
                    var gatingGroupProps = ActiveGatingGroupProps[0];

                    _selectedMaxNumMicsIndex = value;

                    switch (ActiveProduct)
                    {
                        case EActiveProduct.RoomR32:
                            if (_selectedMaxNumMicsIndex == 0)
                                gatingGroupProps.MaxMics = 255;
                            else
                                gatingGroupProps.MaxMics = _selectedMaxNumMicsIndex;
                            break;
                        case EActiveProduct.RoomR16:
                            gatingGroupProps.MaxMics = (byte)(_selectedMaxNumMicsIndex + 1);
                            break;
                        case EActiveProduct.RoomR64Server:
                            break;
                        case EActiveProduct.RoomR64Remote:
                            break;
                        case EActiveProduct.VRS:
                            break;
                        case EActiveProduct.FreeSpeakII:
                            break;
                        case EActiveProduct.Amplifier:
                            break;
                        case EActiveProduct.VRPTtouch:
                            break;
                    }
                    // Stored in the config first, so the config is updated even in edit modes that
                    // send nothing.
                    _activeConfig.AddGatingGroupPropObj(gatingGroupProps);

                    if (EditMode == EEditMode.Runtime || EditMode == EEditMode.MacroRecord)
                    {
                        // RoomR16 sends the stored MaxMics. Otherwise the device value is derived
                        // from the index: index 0 is sent as 255 and any other index unchanged.
                        var cValue = ActiveProduct == EActiveProduct.RoomR16 ? gatingGroupProps.MaxMics : _selectedMaxNumMicsIndex == 0 ? (byte)255 : _selectedMaxNumMicsIndex;
                        // Serialized as a single unsigned byte to match PropertyTypeID UInt_8.
                        var valueData = C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, cValue);
                        var setValueCommand = new CSetValue
                        {
                            LocationID = gatingGroupProps.LocationID,
                            PropertyID = 125u,
                            PropertyTypeID = (byte)Constants.EDataType.UInt_8,
                            ValueArrayLength = (uint)valueData.Length,
                            ValueArray = valueData
                        };
                        
                        CommandConsumer.SendCommand(setValueCommand);
                    }
                }
            }
        }
        #endregion

        #region MicPriority
        /// <summary>
        /// -1, as a list control reports when nothing is selected, is ignored. Index 0 stores
        /// 4294967294 (uint.MaxValue - 1) for the Off entry and index 1 stores 4294967295
        /// (uint.MaxValue) for the LastOn entry. Higher indexes map a member name back to its
        /// microphone ID.
        /// </summary>
        public int SelectedLastMicPriorityIndex
        {
            get => _selectedLastMicPriIndex;
            set
            {
                if (_selectedLastMicPriIndex != value && value != -1)
                {
                    _selectedLastMicPriIndex = value;

                    switch (_selectedLastMicPriIndex)
                    {
                        case 0:
                            ActiveGatingGroupProps[0].LastMicPriority = 4294967294;
                            break;
                        case 1:
                            ActiveGatingGroupProps[0].LastMicPriority = 4294967295;
                            break;
                        case -1:
                            break;
                        default:
                            // LastMicPriorityList is sorted by name, so its order can differ from
                            // MemberId. The ID is therefore found by the name at the chosen index,
                            // and the first MemberId whose component has that name is used.
                            var selectedName = _selectedLastMicPriIndex < LastMicPriorityList.Count ? LastMicPriorityList[_selectedLastMicPriIndex] : null;
                            var matchingIds = MemberId.Where(id => _physicalRoom.GetLogicalComponent(id)?.Name == selectedName).ToList();
                            // With no name match, the code falls back to the MemberId entry at the
                            // list index minus the 2 fixed entries. Example: index 2 uses
                            // MemberId[0].
                            ActiveGatingGroupProps[0].LastMicPriority = matchingIds.Count > 0 ? matchingIds[0] : MemberId[_selectedLastMicPriIndex - 2];
                            break;
                    }

                    _activeConfig.AddGatingGroupPropObj(ActiveGatingGroupProps[0]);

                    if (EditMode == EEditMode.Runtime || EditMode == EEditMode.MacroRecord)
                    {
                        // The value is sent as a 32-bit unsigned integer, so both fixed values and
                        // real component IDs fit.
                        var postCommand = new CSetValue
                        {
                            LocationID = ActiveGatingGroupProps[0].LocationID,
                            PropertyID = 124u,
                            PropertyTypeID = (byte) Constants.EDataType.UInt_32,
                        };
                        var valueData = C1Packet.ObjectToBytes(Constants.EDataType.UInt_32, ActiveGatingGroupProps[0].LastMicPriority);
                        postCommand.ValueArrayLength = (uint)valueData.Length;
                        postCommand.ValueArray = valueData;

                        CommandConsumer.SendCommand(postCommand);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Only stores the flag and notifies the view; nothing else in this class reads it.
        /// </summary>
        public bool IsEnable
        {
            get => _isEnable;
            set
            {
                _isEnable = value;
                RaisePropertyChanged(nameof(IsEnable));
            }
        }

        #region NOM
        /// <summary>
        /// A real change is copied to the first group, stored in the config and, in the sending
        /// modes, sent as a Boolean.
        /// </summary>
        public bool NOMCheckBoxChecked
        {
            get => _NOM;
            set
            {
                if (_NOM != value)
                {
                    _NOM = value;

                    ActiveGatingGroupProps[0].NOM = _NOM ? true : false;
                    _activeConfig.AddGatingGroupPropObj(ActiveGatingGroupProps[0]);

                    if (EditMode == EEditMode.Runtime || EditMode == EEditMode.MacroRecord)
                    {
                        var valueData = C1Packet.ObjectToBytes(Constants.EDataType.Boolean, _NOM);
                        var setValueCommand = new CSetValue
                        {
                            LocationID = ActiveGatingGroupProps[0].LocationID,
                            PropertyID = 66026u,
                            PropertyTypeID = (byte) Constants.EDataType.Boolean,
                            ValueArrayLength = (uint)valueData.Length,
                            ValueArray = valueData
                        };
                        CommandConsumer.SendCommand(setValueCommand);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Keeps the view in step with changes made to the first props object elsewhere. It writes
        /// the backing fields directly, not through the setters, so no config write or device
        /// command is repeated. The null and count check covers calls after Dispose has cleared the
        /// list.
        /// </summary>
        public void GatingGroupPropsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ActiveGatingGroupProps != null && ActiveGatingGroupProps.Count > 0)
            {
                switch (e.PropertyName)
                {
                    case "FirstMicPriorityEnable":
                        _firstPriorityMicChecked = ActiveGatingGroupProps[0].FirstMicPriorityEnable;
                        RaisePropertyChanged(nameof(FirstPriorityMicChecked));
                        break;
                    case "NOM":
                        _NOM = ActiveGatingGroupProps[0].NOM;
                        RaisePropertyChanged(nameof(NOMCheckBoxChecked));
                        break;
                    case "MaxMics":
                        // This is the inverse of the SelectedMaxNumMicsIndex mapping. For RoomR32,
                        // MaxMics 255 gives index 0 and MaxMics 5 gives index 5. For RoomR16,
                        // MaxMics 4 gives index 3. Other products keep the old index but still
                        // raise the notification.
                        switch (ActiveProduct)
                        {
                            case EActiveProduct.RoomR32:
                                _selectedMaxNumMicsIndex = (ActiveGatingGroupProps[0].MaxMics == 255 ?
                                    (byte)0 : ActiveGatingGroupProps[0].MaxMics);
                                break;
                            case EActiveProduct.RoomR16:
                                _selectedMaxNumMicsIndex = (ActiveGatingGroupProps[0].MaxMics == 255 ?
                                    (byte)0 : (byte)(ActiveGatingGroupProps[0].MaxMics - 1));
                                break;
                        }

                        RaisePropertyChanged(nameof(SelectedMaxNumMicsIndex));
                        break;
                    case "LastMicPriority":
                        // The two fixed values map back to indexes 0 and 1. Any other ID is looked
                        // up by component name. A name missing from the list makes FindIndex
                        // return -1, and an unknown component leaves the index as it was.
                        switch (ActiveGatingGroupProps[0].LastMicPriority)
                        {
                            case 4294967294:
                                _selectedLastMicPriIndex = 0;
                                break;
                            case 4294967295:
                                _selectedLastMicPriIndex = 1;
                                break;
                            default:
                                var lComp = _physicalRoom.GetLogicalComponent(ActiveGatingGroupProps[0].LastMicPriority);
                                if (lComp != null)
                                    _selectedLastMicPriIndex = LastMicPriorityList.FindIndex(item => item.Equals(lComp.Name));
                                break;
                        }
                        RaisePropertyChanged(nameof(SelectedLastMicPriorityIndex));
                        break;
                }
            }
        }

        #region Ducker
        private bool _DuckerEnable = false;
        /// <summary>
        /// A real change is applied to every group in ActiveGatingGroupProps. Each group is stored
        /// and, in the sending modes, gets its own command.
        /// </summary>
        public bool DuckerEnable
        {
            get => _DuckerEnable;
            set
            {
                if (_DuckerEnable != value)
                {
                    _DuckerEnable = value;

                    //Set mixer setting for every gating group
                    foreach (GatingGroupProps ggp in ActiveGatingGroupProps)
                    {
                        ggp.DuckerEnable = _DuckerEnable;
                        _activeConfig.AddGatingGroupPropObj(ggp);
                        if (EditMode == EEditMode.Runtime || EditMode == EEditMode.MacroRecord)
                        {
                            var setValueCommand = new CSetValue
                            {
                                LocationID = ggp.LocationID,
                                PropertyID = 350u,
                                PropertyTypeID = (byte) Constants.EDataType.Boolean
                            };
                            var valueData = C1Packet.ObjectToBytes(Constants.EDataType.Boolean, _DuckerEnable);
                            setValueCommand.ValueArrayLength = (uint)valueData.Length;
                            setValueCommand.ValueArray = valueData;
                            CommandConsumer.SendCommand(setValueCommand);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts at -40, inside the -60 to -12 range given to the view below.
        /// </summary>
        private decimal _DuckerAttenuation = -40;
        /// <summary>
        /// Follows the same pattern as DuckerEnable: every group is updated and stored, and the
        /// value is sent as a Decimal when in a sending mode.
        /// </summary>
        public decimal DuckerAttenuation
        {
            get => _DuckerAttenuation;
            set
            {
                if (_DuckerAttenuation != value)
                {
                    _DuckerAttenuation = value;

                    //Set mixer setting for every gating group
                    foreach (GatingGroupProps ggp in ActiveGatingGroupProps)
                    {
                        ggp.DuckerAttenuation = _DuckerAttenuation;
                        _activeConfig.AddGatingGroupPropObj(ggp);
                        if (EditMode == EEditMode.Runtime || EditMode == EEditMode.MacroRecord)
                        {
                            var valueData = C1Packet.ObjectToBytes(Constants.EDataType.Decimal, _DuckerAttenuation);
                            var setValueCommand = new CSetValue
                            {
                                LocationID = ggp.LocationID,
                                PropertyID = 351u,
                                PropertyTypeID = (byte) Constants.EDataType.Decimal,
                                ValueArrayLength = (uint)valueData.Length,
                                ValueArray = valueData
                            };

                            CommandConsumer.SendCommand(setValueCommand);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The view uses these bounds and steps. The tick frequency works out as (int)1 * 10 = 10,
        /// one tick every ten steps.
        /// </summary>
        public decimal DuckerAttenuation_Min => (decimal)-60;
        public decimal DuckerAttenuation_Max => (decimal)-12;
        public decimal DuckerAttenuation_Increment => (decimal)1;
        public int DuckerAttenuation_TickFrequency => (int)DuckerAttenuation_Increment * 10;
        #endregion

        

        #region MVVM method blocks

        /// <summary>
        /// Subscribed in the constructor and removed in Dispose.
        /// </summary>
        private void SubscribeNameChangedEvent()
        {
            _physicalRoom.ObjectNameChanged += PhysicalRoomObjectNameChanged;
        }
        /// <summary>
        /// Any rename of an object of gating-group type becomes the title. The event's object
        /// identity is not compared with the groups shown here.
        /// </summary>
        private void PhysicalRoomObjectNameChanged(ObjectNameChangedEventArg e)
        {
            if (e.ObjectType == ENameableObjectType.GatingGroup)
            {
                GatingGroupPropertiesTitle = e.NewName;
            }
        }

        public UIElement GetGatingGroupPropertiesView()
        {
            return _gatingGroupPropsUC;
        }
        #endregion

        #region set Config
        /// <summary>
        /// Copies the checkbox state to every group and stores each one. Convert.ToByte turns the
        /// bool into 1 or 0 for the UInt_8 property.
        /// </summary>
        private void UpdateFirstMicPriorityEnableConfig()
        {
            foreach (GatingGroupProps ggp in ActiveGatingGroupProps)
            {
                ggp.FirstMicPriorityEnable = FirstPriorityMicChecked;
                _activeConfig.AddGatingGroupPropObj(ggp);
                if (EditMode == EEditMode.Runtime || EditMode == EEditMode.MacroRecord)
                {
                    var setValueCommand = new CSetValue
                    {
                        LocationID = ggp.LocationID,
                        PropertyID = 65690u,
                        PropertyTypeID = (byte) Constants.EDataType.UInt_8
                    };
                    var valueData = C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, Convert.ToByte(FirstPriorityMicChecked));
                    setValueCommand.ValueArrayLength = (uint)valueData.Length;
                    setValueCommand.ValueArray = valueData;
                    CommandConsumer.SendCommand(setValueCommand);
                }
            }
        }

        /// <summary>
        /// Writes the raw selected index into MaxMics of every group. The sent value maps index 0
        /// to 255 and sends any other index unchanged.
        /// </summary>
        private void UpdateMaxMicsConfig()
        {
            foreach (GatingGroupProps ggp in ActiveGatingGroupProps)
            {
                ggp.MaxMics = _selectedMaxNumMicsIndex;
                _activeConfig.AddGatingGroupPropObj(ggp);
                if (EditMode == EEditMode.Runtime || EditMode == EEditMode.MacroRecord)
                {
                    var cValue = _selectedMaxNumMicsIndex == 0 ? (byte)255 : _selectedMaxNumMicsIndex;
                    var valueData = C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, cValue);
                    var setValueCommand = new CSetValue
                    {
                        LocationID = ggp.LocationID,
                        PropertyID = 125u,
                        PropertyTypeID = (byte) Constants.EDataType.UInt_8,
                        ValueArrayLength = (uint)valueData.Length,
                        ValueArray = valueData
                    };
                    CommandConsumer.SendCommand(setValueCommand);
                }
            }
        }
        #endregion

        #region InitProperties
        /// <summary>
        /// Requires at least one entry in ActiveGatingGroupProps and reads only the first. Most
        /// backing fields are set directly, so nothing is sent for them. DuckerEnable and
        /// DuckerAttenuation go through their setters, though, and a differing value is written to
        /// every group and to the config, and is sent in the sending modes. For RoomR32, MaxMics
        /// 255 gives index 0 and MaxMics 6 gives index 6.
        /// </summary>
        public void InitGatingPropsValue()
        {
            var ggProp = ActiveGatingGroupProps[0];
            _firstPriorityMicChecked = ggProp.FirstMicPriorityEnable;

            switch (ActiveProduct)
            {
                case EActiveProduct.RoomR32:
                    _selectedMaxNumMicsIndex = (ggProp.MaxMics == 255 ? (byte)0 : ggProp.MaxMics);
                    break;
                case EActiveProduct.RoomR16:
                    // RoomR16 converts the count to an index by subtracting 1, then caps the index
                    // at 3, the last list entry. A count of 0 wraps the byte to 255 and is also
                    // capped to 3.
                    _selectedMaxNumMicsIndex = (byte)(ggProp.MaxMics - 1);
                    if(_selectedMaxNumMicsIndex > 3)
                        _selectedMaxNumMicsIndex = 3;
                    break;
            }
            _NOM = ggProp.NOM;

            // MemberId now refers to the same list object as the group's MemberMicIDs.
            MemberId = ggProp.MemberMicIDs;

            DuckerEnable = ggProp.DuckerEnable;
            DuckerAttenuation = ggProp.DuckerAttenuation;
        }

        /// <summary>
        /// Builds the choices for last-mic priority and selects the current one. With exactly one
        /// group, each member ID that resolves to a component adds its name, and IDs that do not
        /// resolve are skipped. Example: members named "Mic B" and "Mic A" give [Off, LastOn, Mic
        /// A, Mic B]. A LastMicPriority equal to Mic B's ID then selects index 3. With zero or
        /// several groups, index 1 is selected.
        /// </summary>
        public void LoadLastMicPriorityList(PhysicalRoom physicalRoom, Subroom subroom)
        {
            var memberNames = new List<string>();
            var memberMic = 0u;
            var memberName = string.Empty;

            LastMicPriorityList.Add(Resources.Off);
            LastMicPriorityList.Add(Resources.LastOn);

            if (ActiveGatingGroupProps.Count == 1)
            {
                for (var i = 0; i < ActiveGatingGroupProps[0].MemberMicIDs.Count; i++)
                {
                    memberMic = ActiveGatingGroupProps[0].MemberMicIDs[i];
                    var mic = physicalRoom.GetLogicalComponent(memberMic);
                    if (mic != null)
                    {
                        memberName = mic.Name;
                        memberNames.Add(memberName);
                    }
                }
                // Sorting puts the list in name order, which is why the setter looks IDs up by
                // name and not by position.
                memberNames.Sort();
                foreach (string item in memberNames)
                {
                    LastMicPriorityList.Add(item);
                }

                if (ActiveGatingGroupProps[0].LastMicPriority == 4294967294)
                {
                    _selectedLastMicPriIndex = 0;
                }
                else if (ActiveGatingGroupProps[0].LastMicPriority == 4294967295)
                {
                    _selectedLastMicPriIndex = 1;
                }
                else
                {
                    // Searches all component types of the subroom for the stored ID.
                    // SingleOrDefault returns null when nothing matches and throws if more than
                    // one component has that ID.
                    var lastMicPriorityComponent =
                        physicalRoom.GetLogicalComponentsForSubroom(subroom.ID, ELogicalComponentType.ALL)
                            .ToList()
                            .Where(logicalComp => logicalComp.ID == ActiveGatingGroupProps[0].LastMicPriority)
                            .SingleOrDefault();
                    if (lastMicPriorityComponent != null)
                    {
                        // Starts at 2 to skip the fixed Off and LastOn entries. When the
                        // component's name is not found, the index keeps its earlier value.
                        for (var j = 2; j < LastMicPriorityList.Count; j++)
                        {
                            if (LastMicPriorityList[j] == lastMicPriorityComponent.Name)
                            {
                                _selectedLastMicPriIndex = j;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                _selectedLastMicPriIndex = 1;
            }
        }
        #endregion
    }
    #region RoutesProps
    /// <summary>
    /// Holds the settings for crosspoint routes. The constructor sets every member explicitly; all
    /// values match the type defaults except PropertyCrosspoints, which gets a new empty list so
    /// callers can add to it at once.
    /// </summary>
    public class FlowRoutesProps
    {
        public decimal NewAttenuation = 0;
        public bool GainIndeterminate = false;
        public bool MuteIndeterminate = false;
        public bool CPIndeterminate = false;

        public CrosspointType EnumProperty { get; set; }

        public bool EnableGated { get; set; }
        public bool EnableNonGated { get; set; }
        public bool EnablePreAEC { get; set; }
        public bool EnableCrosspoint { get; set; }

        public bool IsMute { get; set; }

        public List<PropertyCrosspoint> PropertyCrosspoints { get; set; }
        public FlowRoutesProps()
        {
            EnableGated = false;
            EnableNonGated = false;
            EnablePreAEC = false;
            EnableCrosspoint = false;
            EnumProperty = CrosspointType.None;
            NewAttenuation = 0;
            IsMute = false;
            GainIndeterminate = false;
            MuteIndeterminate = false;
            CPIndeterminate = false;
            PropertyCrosspoints = new List<PropertyCrosspoint>();
        }
    }
    #endregion

}
