/*
 * Holds the view filter that decides which routable items, groups and devices a view shows.
 * Per-type filter state lives in a RoutableFilter indexed by ConcreteRoutableType; alongside it
 * sit two group flags and a map of per-device check states keyed by device ID. The Any*, All* and
 * Display* properties are thin pass-throughs onto that RoutableFilter. InitializeDevices fills the
 * device map and must run before CopyViewFilter, which looks up the source's device IDs in it. Two
 * filters are compared with FilterIsDifferent, copied with CopyViewFilter or the copy constructor,
 * and reset with ClearViewFilter; each of these three paths replaces routableFilter with a
 * different object.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using ViewModelSupport;
using Model;
using Common;
using RmrProtocol_V10;
using PCViewFilterProj.Properties;

namespace PCViewFilterProj.ViewModel
{
    public class PCViewFilter : ViewModelBase
    {
        /// <summary>
        /// Three-way summary returned by GetDanteFilterState: nothing about Dante is filtered,
        /// everything is, or only part is.
        /// </summary>
        public enum TNFilterState
        {
            allFiltered,
            allUnFiltered,
            mixed
        }

        public bool HasBeenUnCheckedShowGroups;
        private bool _showGroups;
        /// <summary>
        /// Per-device check state keyed by device ID; every insert uses the entry's own IDofDevice
        /// as its key.
        /// </summary>
        private Dictionary<uint, DeviceObj> _deviceObjs;
        /// <summary>
        /// Starts with nothing filtered: groups and group members shown, no devices, and a fresh
        /// RoutableFilter.
        /// </summary>
        public PCViewFilter()
        {
            _showGroups = true;
            ShowGroupMembers = true;
            _deviceObjs = new Dictionary<uint, DeviceObj>();
            routableFilter = new RoutableFilter();
        }

        public PCViewFilter(PCViewFilter vif)
            : this()
        {
            // ShowGroups goes through its setter, which can force ShowGroupMembers to true, so
            // ShowGroupMembers must be copied after it to keep the source's value.
            ShowGroups = vif.ShowGroups;
            ShowGroupMembers = vif.ShowGroupMembers;
            routableFilter = vif.routableFilter.Clone();
            _deviceObjs = new Dictionary<uint, DeviceObj>();
            foreach (DeviceObj devObj in vif.DeviceObjs)
            {
                // Each entry is a new DeviceObj built from the source's, so later check changes on
                // either filter leave the other alone.
                _deviceObjs.Add(devObj.IDofDevice, new DeviceObj(devObj));
            }
        }

        /// <summary>
        /// Raised with no arguments whenever a DeviceObj this filter subscribed to raises
        /// PropertyChanged.
        /// </summary>
        public delegate void DeviceObjsChanged();
        public event DeviceObjsChanged DeviceObjsChangedEvent;

        /// <summary>
        /// Brings the device map in line with the given list: known IDs get their name refreshed,
        /// new IDs are added checked and subscribed, and IDs absent from the list are unsubscribed
        /// and dropped.
        /// </summary>
        public void InitializeDevices(List<Device> devices)
        {
            foreach (Device dev in devices)
            {
                // An existing entry keeps its check state; only the name is updated.
                if (_deviceObjs.ContainsKey(dev.ID))
                    _deviceObjs[dev.ID].DeviceName = dev.Name;
                else
                {
                    DeviceObj dObj = new DeviceObj(dev.Name, dev.ID);
                    dObj.PropertyChanged += DevListPropChangedHandler;
                    _deviceObjs.Add(dev.ID, dObj);
                }
            }
            // Built only for the removal lookup; a duplicate ID in the list makes ToDictionary
            // throw ArgumentException after the first loop has already run.
            Dictionary<uint, Device> devDict = devices.ToDictionary(x => x.ID, x => x);
            // The key list is copied first because removing entries while enumerating the
            // dictionary's live Keys would throw InvalidOperationException.
            foreach (uint devID in _deviceObjs.Keys.ToList())
            {
                if (!devDict.ContainsKey(devID))
                {
                    // The handler is detached before removal so a dropped device can no longer
                    // raise DeviceObjsChangedEvent.
                    _deviceObjs[devID].PropertyChanged -= DevListPropChangedHandler;
                    _deviceObjs.Remove(devID);
                }
            }
        }

        /// <summary>
        /// Builds a new list sorted by name on every read; the list is a copy, but its elements are
        /// the same DeviceObj instances held in the map.
        /// </summary>
        public List<DeviceObj> DeviceObjs
        {
            get
            {
                return _deviceObjs.Values.OrderBy(r => r.DeviceName).ToList();
            }
        }
        /// <summary>
        /// Returns the live map itself, so a caller's changes reach this filter directly.
        /// </summary>
        public Dictionary<uint, DeviceObj> DeviceObjsDictionary
        {
            get
            {
                return _deviceObjs;
            }
        }
        /// <summary>
        /// A real change resets ShowGroupMembers to true and notifies both it and
        /// EnableShowGroupMembers; assigning the current value does nothing.
        /// </summary>
        public bool ShowGroups
        {
            get { return _showGroups; }
            set
            {
                if (_showGroups != value)
                {
                    _showGroups = value;
                    ShowGroupMembers = true;
                    RaisePropertyChanged("EnableShowGroupMembers");
                    RaisePropertyChanged("ShowGroupMembers");
                }

            }
        }
        /// <summary>
        /// Each Any* property forwards IsAnyActive from that type's entry in routableFilter.
        /// </summary>
        public bool AnyMicActive
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Microphone].IsAnyActive;
            }
        }
        public bool AnyOutputActive
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Output].IsAnyActive;
            }
        }
        public bool AnyProcBlkActive
        {
            get
            {
                return routableFilter[ConcreteRoutableType.ProcBlk].IsAnyActive;
            }
        }
        public bool AnyFaderActive
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Fader].IsAnyActive;
            }
        }
        public bool AnyTelcoActive
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Telco].IsAnyActive;
            }
        }
        public bool AnyVoipActive
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Voip].IsAnyActive;
            }
        }
        public bool AnyUSBActive
        {
            get
            {
                return routableFilter[ConcreteRoutableType.USB].IsAnyActive;
            }
        }
        public bool AnyDanteActive
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Dante].IsAnyActive;
            }
        }
        public bool AnySkypeActive
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Skype].IsAnyActive;
            }
        }
        public bool AnyBluetoothActive
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Bluetooth].IsAnyActive;
            }
        }

        public bool AnySRSubmixActive
        {
            get
            {
                return routableFilter[ConcreteRoutableType.SRSubmix].IsAnyActive;
            }
        }

        /// <summary>
        /// Each All* property is the negation of IsFiltered for that type's entry.
        /// </summary>
        public bool AllMicActive
        {
            get
            {
                return !routableFilter[ConcreteRoutableType.Microphone].IsFiltered;
            }
        }
        public bool AllOutputActive
        {
            get
            {
                return !routableFilter[ConcreteRoutableType.Output].IsFiltered;
            }
        }
        public bool AllProcBlkActive
        {
            get
            {
                return !routableFilter[ConcreteRoutableType.ProcBlk].IsFiltered;
            }
        }
        public bool AllFaderActive
        {
            get
            {
                return !routableFilter[ConcreteRoutableType.Fader].IsFiltered;
            }
        }
        public bool AllTelcoActive
        {
            get
            {
                return !routableFilter[ConcreteRoutableType.Telco].IsFiltered;
            }
        }
        public bool AllVoipActive
        {
            get
            {
                return !routableFilter[ConcreteRoutableType.Voip].IsFiltered;
            }
        }
        public bool AllUSBActive
        {
            get
            {
                return !routableFilter[ConcreteRoutableType.USB].IsFiltered;
            }
        }
        public bool AllDanteActive
        {
            get
            {
                return !routableFilter[ConcreteRoutableType.Dante].IsFiltered;
            }
        }
        public bool AllSkypeActive
        {
            get
            {
                return !routableFilter[ConcreteRoutableType.Skype].IsFiltered;

            }
        }
        public bool AllBluetoothActive
        {
            get
            {
                return !routableFilter[ConcreteRoutableType.Bluetooth].IsFiltered;
            }
        }
        public bool AllSRSubmixActive
        {
            get
            {
                return !routableFilter[ConcreteRoutableType.SRSubmix].IsFiltered;
            }
        }

        /// <summary>
        /// Each Display* property reads or writes the Visibility of that type's entry in whatever
        /// object routableFilter holds at the time.
        /// </summary>
        public Visibility DisplayProcBlk
        {
            get
            {
                return routableFilter[ConcreteRoutableType.ProcBlk].Visibility;
            }
            set
            {
                routableFilter[ConcreteRoutableType.ProcBlk].Visibility = value;
            }
        }
        public Visibility DisplayMicrophone
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Microphone].Visibility;
            }
            set
            {
                routableFilter[ConcreteRoutableType.Microphone].Visibility = value;
            }
        }
        public Visibility DisplayFader
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Fader].Visibility;
            }
            set
            {
                routableFilter[ConcreteRoutableType.Fader].Visibility = value;
            }
        }
        public Visibility DisplayTelco
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Telco].Visibility;
            }
            set
            {
                routableFilter[ConcreteRoutableType.Telco].Visibility = value;
            }
        }
        public Visibility DisplayVoip
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Voip].Visibility;
            }
            set
            {
                routableFilter[ConcreteRoutableType.Voip].Visibility = value;
            }
        }
        public Visibility DisplaySkype
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Skype].Visibility;

            }
            set
            {
                routableFilter[ConcreteRoutableType.Skype].Visibility = value;
            }
        }
        public Visibility DisplayUSB
        {
            get
            {
                return routableFilter[ConcreteRoutableType.USB].Visibility;
            }
            set
            {
                routableFilter[ConcreteRoutableType.USB].Visibility = value;
            }
        }
        public Visibility DisplayOutput
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Output].Visibility;
            }
            set
            {
                routableFilter[ConcreteRoutableType.Output].Visibility = value;
            }
        }
        public Visibility DisplayDante
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Dante].Visibility;
            }
            set
            {
                routableFilter[ConcreteRoutableType.Dante].Visibility = value;
            }
        }
        public Visibility DisplayBluetooth
        {
            get
            {
                return routableFilter[ConcreteRoutableType.Bluetooth].Visibility;
            }
            set
            {
                routableFilter[ConcreteRoutableType.Bluetooth].Visibility = value;
            }
        }

        public Visibility DisplaySRSubmix
        {
            get
            {
                return routableFilter[ConcreteRoutableType.SRSubmix].Visibility;
            }
            set
            {
                routableFilter[ConcreteRoutableType.SRSubmix].Visibility = value;
            }
        }
        /// <summary>
        /// Plain auto-property with no change notification; ShowGroups' setter raises the
        /// notification for it.
        /// </summary>
        public bool ShowGroupMembers { get; set; }

        public RoutableFilter RoutableFilter
        {
            get
            {
                return routableFilter;
            }
        }
        /// <summary>
        /// CopyViewFilter and ClearViewFilter replace this object outright, so a reference taken
        /// earlier from RoutableFilter keeps pointing at the old one.
        /// </summary>
        private RoutableFilter routableFilter;

        /// <summary>
        /// check to see that no items are filtered
        /// </summary>
        /// <returns>true if NO filters are active</returns>
        public bool NoItemsFiltered()
        {
            // True only when all fourteen tests pass; one unchecked device, or ShowGroupMembers
            // false, is enough to return false.
            bool helpFilter = false;
            if ((ShowGroups) &&
                (AllMicActive) &&
                (AllOutputActive) &&
                (AllProcBlkActive) &&
                (AllFaderActive) &&
                (AllTelcoActive) &&
                (AllVoipActive) &&
                (AllSkypeActive) &&
                (AllUSBActive) &&
                (AllBluetoothActive) &&
                (AllDanteActive) &&
                (AllSRSubmixActive) &&
                (ShowGroupMembers) &&
                (DevicesNotFiltered()))
            {
                helpFilter = true;
            }
            return helpFilter;
        }


        /// <summary>
        /// With every Dante item unfiltered it returns allUnFiltered; with some filtered but at
        /// least one active it returns mixed; with none active it returns allFiltered.
        /// </summary>
        public TNFilterState GetDanteFilterState()
        {
            TNFilterState rv;
            if (AllDanteActive)
            {
                rv = PCViewFilter.TNFilterState.allUnFiltered;
            }
            else
            {
                if (AnyDanteActive)
                {
                    rv = PCViewFilter.TNFilterState.mixed;
                }
                else
                {
                    rv = PCViewFilter.TNFilterState.allFiltered;
                }
            }
            return rv;
        }

        /// <summary>
        /// copys its arguments ViewFilter parameters into the ViewFilter
        /// </summary>
        /// <param name="sourceVIF">UnitViewFilter supplying the parameters</param>
        /// <returns>true if the parameters were diffrent than those in the unitViewFilter</returns>
        public bool CopyViewFilter(PCViewFilter sourceVIF)
        {
            // Copies nothing and returns false when the two filters already match.
            bool returnSomethingChanged = false;

            if (FilterIsDifferent(sourceVIF))
            {
                returnSomethingChanged = true;

                // ShowGroups is set before ShowGroupMembers because its setter can reset
                // ShowGroupMembers to true.
                ShowGroups = sourceVIF.ShowGroups;
                routableFilter = sourceVIF.routableFilter.Clone();

                ShowGroupMembers = sourceVIF.ShowGroupMembers;
                returnSomethingChanged = true;
                // Each source device ID must already exist in this filter's map, or the indexer
                // throws KeyNotFoundException; only check states are copied, not names.
                foreach (DeviceObj devObj in sourceVIF.DeviceObjs)
                {
                    _deviceObjs[devObj.IDofDevice].DeviceIsChecked = devObj.DeviceIsChecked;
                }
            }
            return returnSomethingChanged;
        }

        /// <summary>
        /// checks for difference between ViewFilter passed into it 
        /// and the parameters of this filter
        /// </summary>
        /// <param name="vif"> a PCViewFilterclass</param>
        /// <returns>true if they are diffrent</returns>
        public bool FilterIsDifferent(PCViewFilter vif)
        {
            // The tests short-circuit left to right, so the first mismatch found decides the
            // result without evaluating the later ones.
            bool filterIsDiffrent = false;
            // Devices are compared by ID, name and check state.
            if (ShowGroups != vif.ShowGroups ||
                !vif.RoutableFilter[ConcreteRoutableType.Microphone].Equals(RoutableFilter[ConcreteRoutableType.Microphone]) ||
                !vif.RoutableFilter[ConcreteRoutableType.Output].Equals(RoutableFilter[ConcreteRoutableType.Output]) ||
                !vif.RoutableFilter[ConcreteRoutableType.ProcBlk].Equals(RoutableFilter[ConcreteRoutableType.ProcBlk]) ||
                !vif.RoutableFilter[ConcreteRoutableType.Fader].Equals(RoutableFilter[ConcreteRoutableType.Fader]) ||
                !vif.RoutableFilter[ConcreteRoutableType.Telco].Equals(RoutableFilter[ConcreteRoutableType.Telco]) ||
                !vif.RoutableFilter[ConcreteRoutableType.Voip].Equals(RoutableFilter[ConcreteRoutableType.Voip]) ||
                !vif.RoutableFilter[ConcreteRoutableType.Skype].Equals(RoutableFilter[ConcreteRoutableType.Skype]) ||
                !vif.RoutableFilter[ConcreteRoutableType.USB].Equals(RoutableFilter[ConcreteRoutableType.USB]) ||
                !vif.RoutableFilter[ConcreteRoutableType.Bluetooth].Equals(RoutableFilter[ConcreteRoutableType.Bluetooth]) ||
                !vif.RoutableFilter[ConcreteRoutableType.Dante].Equals(RoutableFilter[ConcreteRoutableType.Dante]) ||
                !vif.RoutableFilter[ConcreteRoutableType.SRSubmix].Equals(RoutableFilter[ConcreteRoutableType.SRSubmix]) ||
                ShowGroupMembers != vif.ShowGroupMembers ||
                !DeviceObjsSame(vif.DeviceObjs.ToDictionary(x=>x.IDofDevice,x=>x)))
            {
                filterIsDiffrent = true;
            }
            return filterIsDiffrent;
        }
        /// <summary>
        /// clears all the parameters/lists in the filter
        /// </summary>
        /// <returns>true if the filter was not previously clear</returns>
        public bool ClearViewFilter()
        {
            // Returns false and touches nothing when NoItemsFiltered already reports a clear
            // filter.
            bool returnSomethingChanged = false;

            // The reset happens only when something is filtered.
            if (!NoItemsFiltered())
            {
                returnSomethingChanged = true;
                ShowGroups = true;
                // A new RoutableFilter resets every type's filtering, while each type's Visibility
                // is carried over so hidden sections stay hidden.
                RoutableFilter rf = new RoutableFilter();
                foreach (ConcreteRoutable r in routableFilter.ConcreteTypes)
                {
                    rf[r.Type].Visibility =r.Visibility;
                }
                routableFilter = rf;
                ShowGroupMembers = true;
                // Each assignment raises PropertyChanged, so every subscribed device fires
                // DeviceObjsChangedEvent once.
                foreach(DeviceObj o in _deviceObjs.Values)
                {
                    o.DeviceIsChecked = true;
                }

            }
            return returnSomethingChanged;
        }
        /// <summary>
        /// returns a string with an error report
        /// </summary>
        /// <returns> a string</returns>
        public string IsValid()
        {
            // An empty string means valid; the message comes back only when groups are hidden and
            // none of the eight types tested below has an active item.
            string returnString = "";
            if (!ShowGroups)
            {
                if (!AnyMicActive && !AnyProcBlkActive && !AnyFaderActive && !AnyTelcoActive && !AnyVoipActive && !AnySkypeActive &&
                    !AnyUSBActive  && !AnyOutputActive)
                {
                    returnString = Resources.ViewFilterClassCantFilterAllItems;
                }
            }
            return returnString;
        }

        /// <summary>
        /// returns true if any Dante connector is active, otherwise false
        /// </summary>
        /// <param name="connectorNumber">end point number</param>
        /// <returns>true if any Dante connector is not filtered</returns>
        public bool DanteConnectorActive(int connectorNumber)
        {
            // Returns AnyDanteActive for every connector number.
            if (AnyDanteActive ) return true;
            return false;
        }

        /// <summary>
        /// True as soon as one listed routable type is active for the given concrete type; an empty
        /// list returns false.
        /// </summary>
        public bool IsRoutableEnabled(ConcreteRoutableType concreteType, 
        params ERoutableType[] routableTypes)
        {
            foreach (var routableType in routableTypes)
            {
                if (RoutableFilter[concreteType].ActiveRoutableTypes.Contains(routableType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Equal counts plus an empty Except mean both maps have the same keys; e.g. maps keyed
        /// {1,2} and {1,3} have equal counts but Except yields 2, so they differ.
        /// </summary>
        private bool DeviceObjsSame(Dictionary<uint,DeviceObj> otherDevObjs)
        {
            bool same = true;
            if (_deviceObjs.Count != otherDevObjs.Count) same = false;
            else if (_deviceObjs.Keys.Except(otherDevObjs.Keys).Any()) same = false;
            else
            {
                foreach (uint key in _deviceObjs.Keys)
                {
                    if ((_deviceObjs[key].IDofDevice != otherDevObjs[key].IDofDevice) ||
                        (_deviceObjs[key].DeviceName != otherDevObjs[key].DeviceName) ||
                        (_deviceObjs[key].DeviceIsChecked != otherDevObjs[key].DeviceIsChecked)) same = false;
                }
            }
            return same;
        }
        /// <summary>
        /// An empty device map counts as not filtered.
        /// </summary>
        private bool DevicesNotFiltered()
        {
            foreach (DeviceObj d in _deviceObjs.Values)
            {
                if (!d.DeviceIsChecked) return false;
            }
            return true;
        }

        /// <summary>
        /// The event is forwarded whatever property changed, though in DeviceObj only
        /// DeviceIsChecked raises PropertyChanged.
        /// </summary>
        private void DevListPropChangedHandler(object sender, PropertyChangedEventArgs propName)
        {
            DeviceObjsChangedEvent?.Invoke();
        }
        /// <summary>
        /// One device's entry in the filter: its name, ID and whether its items are shown.
        /// </summary>
        public class DeviceObj : INotifyPropertyChanged
        {
            string _deviceName;
            bool _deviceIsChecked;
            uint _idOfDevice;

            /// <summary>
            /// New devices start checked, so they begin unfiltered.
            /// </summary>
            public DeviceObj(string deviceName, uint idOfDevice)
            {
                _deviceName = deviceName;
                _idOfDevice = idOfDevice;
                _deviceIsChecked = true;
            }
            public DeviceObj(DeviceObj devObj)
            {
                _deviceName = devObj.DeviceName;
                _idOfDevice = devObj.IDofDevice;
                _deviceIsChecked = devObj.DeviceIsChecked;

            }

            /// <summary>
            /// Raises no notification, so renames made by InitializeDevices do not fire
            /// DeviceObjsChangedEvent.
            /// </summary>
            public string DeviceName
            {
                get
                {
                    return _deviceName;
                }
                set
                {
                    _deviceName = value;
                }
            }
            public bool DeviceIsChecked
            {
                get
                {
                    return _deviceIsChecked;
                }
                // Notifies on every assignment, even when the value is unchanged.
                set
                {
                    _deviceIsChecked = value;
                    RaisePropertyChanged(nameof(DeviceIsChecked));
                }
            }

            public uint IDofDevice
            {
                get
                {
                    return _idOfDevice;
                }
                set
                {
                    _idOfDevice = value;
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged([CallerMemberName]string propertyName = "")
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
