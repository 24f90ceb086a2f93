/*
 * Holds a view filter: on/off flags for each resource category, a groups flag with its members
 * sub-flag, and a checked state for each device, keyed by device ID. TNViewFilterVM keeps two
 * instances, the applied filter and a working copy made with the copy constructor.
 * InitializeDevices brings the device set in line with the current device list, FilterIsDifferent
 * compares two filters, and CopyViewFilter pushes a working copy back. Checking or unchecking a
 * device added through InitializeDevices raises DeviceObjsChangedEvent so listeners can refresh
 * the device list. All-true is the unfiltered default, restored by ClearViewFilter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using System.ComponentModel;

namespace TNViewFilterProj.ViewModel
{
    public class TNViewFilter : ViewModelSupport.ViewModelBase
    {
        #region ViewFilter
        private bool _showGroups;
        /// <summary>
        /// Every insert uses the entry's own ID as its key, so DeviceObjsSame and CopyViewFilter
        /// can look entries up across two filters by ID.
        /// </summary>
        private Dictionary<uint, DeviceObj> _deviceObjs;  // List of audio devices (known by their ID instead of model number 'cause may have same model in list

        /// <summary>
        /// A new filter filters nothing: every flag starts true and the device set stays empty
        /// until InitializeDevices runs.
        /// </summary>
        public TNViewFilter()
        {
            _showGroups = true;
            Microphone = true;
            ProcBlk = true;
            Fader = true;
            Telco = true;
            Voip = true;
            Skype = true;
            USB = true;
            Output = true;
            Dante = true;
            ShowGroupMembers = true;
            _deviceObjs = new Dictionary<uint, DeviceObj>();
        }
        /// <summary>
        /// Makes new DeviceObj instances, so edits to the copy's devices never touch the source's.
        /// ShowGroupMembers is assigned after ShowGroups because the ShowGroups setter resets
        /// ShowGroupMembers to true when it changes the value; with a source at ShowGroups true and
        /// ShowGroupMembers false, the reverse order would end with members true.
        /// </summary>
        public TNViewFilter(TNViewFilter vif)
        {
            ShowGroups = vif.ShowGroups;
            Microphone = vif.Microphone;
            ProcBlk = vif.ProcBlk;
            Fader = vif.Fader;
            Telco = vif.Telco;
            Voip = vif.Voip;
            Skype = vif.Skype;
            USB = vif.USB;
            Output = vif.Output;
            Dante = vif.Dante;
            ShowGroupMembers = vif.ShowGroupMembers;
            _deviceObjs = new Dictionary<uint, DeviceObj>();
            foreach (var obj in vif.DeviceObjs)
                _deviceObjs.Add(obj.IDofDevice, new DeviceObj(obj));
        }
        
        /// <summary>
        /// Existing IDs get the current name but keep their checked state, new IDs are added
        /// checked and wired to DevListPropChangedHandler, and IDs no longer in devices are
        /// unhooked and removed. Renames raise no change notice.
        /// </summary>
        public void InitializeDevices (List<Device> devices)
        {
            foreach (Device d in devices)
            {
                if(_deviceObjs.ContainsKey(d.ID))
                    _deviceObjs[d.ID].DeviceName = d.Name;
                else
                {
                    var newDevObj = new DeviceObj(d.Name, d.ID);
                    newDevObj.PropertyChanged += new PropertyChangedEventHandler(DevListPropChangedHandler);
                    _deviceObjs.Add(d.ID, newDevObj);
                }
            }
            // ToDictionary throws ArgumentException if devices holds the same ID twice.
            Dictionary<uint, Device> devDict = devices.ToDictionary(x => x.ID, x => x);
            // The keys are copied to a list first because removing from a Dictionary while
            // enumerating its Keys throws.
            List<uint> keys = _deviceObjs.Keys.ToList();
            foreach (uint key in keys)
            {
                if (!devDict.ContainsKey(key))
                {
                    // A fresh delegate for the same target and method compares equal, so this -=
                    // detaches the handler added when the entry was created.
                    _deviceObjs[key].PropertyChanged -= new PropertyChangedEventHandler(DevListPropChangedHandler);
                    _deviceObjs.Remove(key);
                }
            }
        }

        public List <DeviceObj> DeviceObjs
        {
            // Builds a new list, sorted by name, on each read; the list is new but its items are
            // the stored DeviceObj instances, so setting DeviceIsChecked on them changes this
            // filter.
            get { return _deviceObjs.Values.OrderBy(r => r.DeviceName).ToList(); }
        }
        public Dictionary<uint, DeviceObj> DeviceObjsDictionary
        {
            get { return _deviceObjs; }
        }
        public bool ShowGroups
        {
            get { return _showGroups; }
            set
            {
                // Only a real change resets ShowGroupMembers to true, so switching groups on or
                // off starts with members shown.
                if(_showGroups != value)
                {
                    _showGroups = value;
                    ShowGroupMembers = true;
                    RaisePropertyChanged("EnableShowGroupMembers");
                    RaisePropertyChanged("ShowGroupMembers");
                }
            }
        }
        public bool Microphone { get; set; }
        public bool Output { get; set; }
        public bool ProcBlk { get; set; }
        public bool Fader { get; set; }
        public bool Telco { get; set; }
        public bool Voip { get; set; }
        public bool USB { get; set; }
        public bool Dante { get; set; }
        public bool Skype { get; set; }
        public bool ShowGroupMembers { get; set; }
        /// <summary>
        /// True only when all eleven flags are true and every device is checked; an empty device
        /// set counts as unfiltered.
        /// </summary>
        public bool NoItemsFiltered()
        {
            if ((ShowGroups) && Microphone && Output && ProcBlk && Fader && Telco && Voip && Skype && USB && Dante && ShowGroupMembers && DevicesNotFiltered())
                return true;
            return false;
        }
        public enum TNFilterState { allFiltered, allUnFiltered, mixed,
            // DanteControllerFlow: the Dante flow filter's transmitters hidden, receivers hidden, or both shown
            HideTx, HideRx, ShowMulti };     // The 'mixed' state might be used by Ravenna, Dante fewer than 16, etc.
        /// <summary>
        /// Only allFiltered or allUnFiltered can come back, chosen by the single Dante flag.
        /// </summary>
        public TNFilterState GetDanteFilterState()
        {
            if (!Dante)
                return TNFilterState.allFiltered;
            else
                return TNFilterState.allUnFiltered;     // Logic designed for someday in the future when some Dante channels are filtered but not others
        }
        /// <summary>
        /// Copies flags and device checked states from sourceVIF only when FilterIsDifferent finds
        /// a difference, and returns whether anything was copied. As in the copy constructor,
        /// ShowGroupMembers follows ShowGroups so the setter's reset is overwritten. Device states
        /// are matched by ID into existing entries, so every source device ID must already be a key
        /// here.
        /// </summary>
        public bool CopyViewFilter(TNViewFilter sourceVIF)
        {
            bool rslt = false;
            if (FilterIsDifferent(sourceVIF))
            {
                rslt = true;
                ShowGroups = sourceVIF.ShowGroups;
                Microphone = sourceVIF.Microphone;
                ProcBlk = sourceVIF.ProcBlk;
                Fader = sourceVIF.Fader;
                Telco = sourceVIF.Telco;
                Voip = sourceVIF.Voip;
                Skype = sourceVIF.Skype;
                USB = sourceVIF.USB;
                Output = sourceVIF.Output;
                Dante = sourceVIF.Dante;
                ShowGroupMembers = sourceVIF.ShowGroupMembers;
                rslt = true;
                foreach (var devObj in sourceVIF.DeviceObjs)
                    _deviceObjs[devObj.IDofDevice].DeviceIsChecked = devObj.DeviceIsChecked;
            }
            return rslt;
        }
        /// <summary>
        /// Flags are compared first; because || short-circuits, the device dictionary is only built
        /// and compared when all eleven flags match. Example: same flags, with device 7 checked
        /// here but unchecked in vif, gives true.
        /// </summary>
        public bool FilterIsDifferent(TNViewFilter vif)
        {
            bool rslt = false;
            if (ShowGroups != vif.ShowGroups || Microphone != vif.Microphone || Output != vif.Output ||
                ProcBlk != vif.ProcBlk || Fader != vif.Fader || Telco != vif.Telco || Voip != vif.Voip || Skype != vif.Skype || 
                USB != vif.USB || Dante != vif.Dante || ShowGroupMembers != vif.ShowGroupMembers ||
                !DeviceObjsSame(vif.DeviceObjs.ToDictionary(x => x.IDofDevice, x => (x))))  // WCF kills use of an object as a dictionary key
                    rslt = true;
            return rslt;
        }
        /// <summary>
        /// Returns false and changes nothing when nothing is filtered; otherwise sets every flag
        /// and device back to shown, which raises DeviceObjsChangedEvent through each subscribed
        /// device.
        /// </summary>
        public bool ClearViewFilter()
        {
            bool rslt = false;
            if (!NoItemsFiltered())
            {
                rslt = true;
                ShowGroups = true;
                Microphone = true;
                ProcBlk = true;
                Fader = true;
                Telco = true;
                Voip = true;
                Skype = true;
                USB = true;
                Output = true;
                Dante = true;
                ShowGroupMembers = true;
                foreach (DeviceObj devObj in _deviceObjs.Values)
                    devObj.DeviceIsChecked = true;
            }
            return rslt;
        }
        /// <summary>
        /// An empty string means valid. With groups shown any combination passes; with groups
        /// hidden, at least one of the eight non-Dante categories must stay on. Example: ShowGroups
        /// false and only Dante true returns the resource message, since Dante isn't part of this
        /// check.
        /// </summary>
        public string IsValid()
        {
            string rslt = "";
            if (ShowGroups)
                return rslt;
            if (!Microphone && !ProcBlk && !Fader && !Telco && !Voip && !Skype && !USB && !Output)
                rslt = TNViewFilterProj.Properties.Resources.ViewFilterClassCantFilterAllItems;
            return rslt;
        }
        /// <summary>
        /// connectorNumber is not used; every connector follows the single Dante flag.
        /// </summary>
        public bool DanteConnectorActive(int connectorNumber)
        {
            return Dante;           // Is there some day in the future when certain Dante connectors are active while others are not???
        }
        /// <summary>
        /// Set by TNViewFilterVM after applying, to true when the dialog's ShowGroups was off.
        /// </summary>
        public bool HasBeenUnCheckedShowGroups = false;
        #region private
        /// <summary>
        /// Two device sets match when their counts are equal and no key here is missing from the
        /// other, which together mean the same key set, and each pair of entries agrees on ID, name
        /// and checked state. Example: both hold IDs 3 and 9, but ID 9 is unchecked only in the
        /// other, giving false.
        /// </summary>
        private bool DeviceObjsSame(Dictionary<uint, DeviceObj> otherDevObjs)
        {
            bool rslt = true;
            if (_deviceObjs.Count != otherDevObjs.Count)
                rslt = false;
            else if (_deviceObjs.Keys.Except(otherDevObjs.Keys).Any())
                rslt = false;
            else
            {
                foreach (uint key in _deviceObjs.Keys)
                    if (_deviceObjs[key].IDofDevice != otherDevObjs[key].IDofDevice || _deviceObjs[key].DeviceName != otherDevObjs[key].DeviceName ||
                        _deviceObjs[key].DeviceIsChecked != otherDevObjs[key].DeviceIsChecked)
                        rslt = false;
            }
            return rslt;
        }
        private bool DevicesNotFiltered()
        {
            foreach (DeviceObj obj in _deviceObjs.Values)
                if (!obj.DeviceIsChecked)
                    return false;
            return true;
        }
        /// <summary>
        /// Any property change on a subscribed device, which is only ever DeviceIsChecked, is
        /// forwarded as DeviceObjsChangedEvent; the null check covers a filter with no listeners.
        /// </summary>
        private void DevListPropChangedHandler(object sender, PropertyChangedEventArgs propName)
        {
            if(DeviceObjsChangedEvent != null) DeviceObjsChangedEvent.Invoke();
        }
        #endregion private
        #endregion ViewFilter

        #region DeviceObj
        /* This class (and the device ID as key) is required because may have multiple devices with the same model
         * (e.g. multiple expansion units or users with multiple mics).
         */
        public class DeviceObj : INotifyPropertyChanged
        {
            /// <summary>
            /// Only DeviceIsChecked raises PropertyChanged; DeviceName and IDofDevice change
            /// without notice.
            /// </summary>
            string _deviceName;
            bool _deviceIsChecked;
            uint _idOfDevice;
            public DeviceObj(string deviceName, uint idOfDevice)
            {
                _deviceName = deviceName;
                _idOfDevice = idOfDevice;
                // New devices start checked, so a newly found device is shown until the user
                // unchecks it.
                _deviceIsChecked = true;
            }
            /// <summary>
            /// Copies the values but starts with no PropertyChanged subscribers.
            /// </summary>
            public DeviceObj(DeviceObj devObj)
            {
                _deviceName = devObj.DeviceName;
                _idOfDevice = devObj.IDofDevice;
                _deviceIsChecked = devObj.DeviceIsChecked;
            }
            
            public string DeviceName
            {
                get { return _deviceName; }
                set { _deviceName = value; }
            }
            public bool DeviceIsChecked
            {
                get { return _deviceIsChecked; }
                // Raises PropertyChanged on every assignment, even when the value is unchanged, so
                // reset loops like ClearViewFilter notify once per device.
                set 
                { 
                    _deviceIsChecked = value;
                    RaisePropertyChanged("DeviceIsChecked");
                }
            }
            public uint IDofDevice
            {
                get { return _idOfDevice; }
                set { _idOfDevice = value; }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            protected void RaisePropertyChanged(string name)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion DeviceObj
        public delegate void DeviceObjsChanged();       // Notify TNViewFilterVM that something's changed
        /// <summary>
        /// Raised by DevListPropChangedHandler; TNViewFilterVM subscribes on both the applied and
        /// the working filter.
        /// </summary>
        public event DeviceObjsChanged DeviceObjsChangedEvent;

    }
}
