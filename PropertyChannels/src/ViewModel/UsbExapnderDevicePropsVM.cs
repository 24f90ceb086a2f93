/*
 * Backs the property dialog for USB expander devices: it gets the device properties object from
 * the kernel by the reference channel's location ID, shows its name, serial number, serial port
 * and locate timeout to the view, and writes edits back to the device objects. Locate-timeout
 * edits go to every selected channel's device in auto-apply mode and to the reference device
 * otherwise, and the view is told when the selected devices disagree. A new device name is held as
 * a candidate and is copied to the device only after the IDataErrorInfo indexer accepts it. Change
 * notices from the property base and from each selected channel are passed on to the view, from
 * InitializeAndShowLayout until Dispose detaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;

using Common;
using Model;
using PropertyChannels.Enumerations;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using RmrProtocol_V10;

namespace PropertyChannels.ViewModel
{
    public class UsbExapnderDevicePropsVM : ExtendedPropertiesBaseVM, IDataErrorInfo
    {
        private readonly Kernel _kernel;
        private readonly PhysicalRoom _physicalRoom;
        private readonly Subroom _subroom;
        private readonly Config _config;

        /// <summary>
        /// True only while Channel_PropertyChanged re-raises a channel's notice, so the
        /// LocateTimeout setter does not write the value back to the devices during that echo.
        /// </summary>
        private bool _remoteChange;
        /// <summary>
        /// The name as typed in the dialog; it reaches the device only once the indexer finds it
        /// valid.
        /// </summary>
        private string _candidateName;
        /// <summary>
        /// Name read from the device at construction, kept so the device name can be restored when
        /// the user types it back; stays null for templates.
        /// </summary>
        private string _originalName;

        /// <summary>
        /// Errors added from outside through AddError, keyed by property name; while a key is
        /// present the indexer reports these instead of running its own name checks.
        /// </summary>
        Dictionary<string, List<string>> errors = new Dictionary<string, List<string>>();

        private CCP2USBExpanderDeviceProps _DevProps;

        public UsbExapnderDevicePropsVM(Kernel kernel,
                                                 PhysicalRoom physicalRoom,
                                                 Subroom subroom,
                                                 Config config,
                                                 IPropertyBase propertyBase,
                                                 IWPropertyChannel reference,
                                                 bool isAutoApply,
                                                 EEditMode editMode,
                                                 EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
                : base(propertyBase, reference, isAutoApply, editMode)
        {
            _layoutType = layoutType;

            _propertyBase.PropertyChanged += _propertyBase_PropertyChanged;

            _kernel = kernel;
            _physicalRoom = physicalRoom;
            _subroom = subroom;
            _config = config;

            // The room object is cast to the USB expander type, and all later device reads and
            // writes in this class go through it or through the kernel lookup by location ID.
            _DevProps = ((CCP2USBExpanderDeviceProps)(_kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).GetRoomRObject()));
            // The two EEditMode enums are converted by a cast, so they must keep matching
            // underlying values.
            _DevProps.EditMode = (RmrProtocol_V10.EEditMode)editMode;
            _DevProps.AllowSendingCommands = reference.AllowSendingCommands;
            _DevProps.CommandConsumer = reference.CommandConsumer;

            // For templates both name fields stay null, so the indexer finds them equal and
            // reports no name error until DeviceName is set.
            if (_propertyType != EPropertyType.Template)
            {
                _originalName = _DevProps.Name;
                _candidateName = _originalName;
            }
        }

        internal void InitializeAndShowLayout()
        {
            // Channel changes are followed only from here on, so channels added before this call
            // get no Channel_PropertyChanged handler from this method.
            _channels.CollectionChanged += _channels_CollectionChanged;

            _adornedUIElement = null;

            ViewChannel = new UsbExpanderDeviceProps();
            var frame = new PropertyDialog();
            frame.presenter.Content = ViewChannel;
            ViewChannel.DataContext = this;

            if (ViewChannel is IPropertyChannelView)
            {
                (ViewChannel as IPropertyChannelView).IsAdorner = false;
            }

            //Set up dialog title:
            if (_propertyBase is IPropertyGroup)
            {
                // The three title checks are separate ifs, so if the property base implements more
                // than one of these interfaces the last matching one sets the title.
                frame.Title = string.Format("{0} {1} ({2})", Common.Properties.Resources.UsbExpanderSettingsTitle, 
                                                             (_propertyBase as IPropertyGroup).GroupName, 
                                                             Reference.Name);
            }

            if (_propertyBase is IPropertyAdHocGroup)
            {
                //No associated group, but multiple channels
                frame.Title = string.Format("{0} {1} ({2})", Common.Properties.Resources.UsbExpanderSettingsTitle, 
                                                             Common.Properties.Resources.CombinedChannelLabel, 
                                                             Reference.Name);
            }

            if (_propertyBase is IPropertyChannel)
            {
                //One channel in dialog
                frame.Title = string.Format("{0} {1}", Common.Properties.Resources.UsbExpanderSettingsTitle, 
                                                       Reference.Name);
            }

            // ShowDialog blocks until the dialog closes.
            frame.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // A new delegate over the same target and method compares equal, so this removes the
            // handler added in InitializeAndShowLayout.
            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(_propertyBase_PropertyChanged);

            // Detaches the command consumer set in the constructor.
            _DevProps.CommandConsumer = null;
        }

        void _propertyBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Name":
                    RaisePropertyChanged("Name");
                    break;

                case "LiveStatus":
                    RaisePropertyChanged("LiveStatus");
                    break;
            }
        }

        /// <summary>
        /// Channels that join the selection are followed through Channel_PropertyChanged; channels
        /// that leave it are no longer followed.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (INotifyPropertyChanged channel in e.NewItems)
                    channel.PropertyChanged += Channel_PropertyChanged;
            }
            if (e.OldItems != null)
            {
                foreach (INotifyPropertyChanged channel in e.OldItems)
                    channel.PropertyChanged -= Channel_PropertyChanged;
            }
        }

        private void Channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;

            if (e.PropertyName == "BluetoothDeviceProps")
            {
                //the BDP itself has changed, so refresh the general vm 
                RaisePropertyChanged(string.Empty);
            }
            else
            {
                RaisePropertyChanged(e.PropertyName);
            }

            _remoteChange = false;
        }

        public UsbExpanderDeviceProps ViewChannel { get; private set; }

        public string DeviceName
        {
            get
            {
                // The name is validated and written to the device by the indexer, not by this
                // setter.
                return _candidateName;
            }
            set
            {
                _candidateName = value;
            }
        }

        public int MaxDeviceNameLength
        {
            get
            {
                return 64;
            }
        }

        public string SerialNumber
        {
            get
            {
                // Serial number is read and written on the kernel's device properties for the
                // reference channel only, not on the other selected channels.
                return _kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).SerialNumber;
            }
            set
            {
                _kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).SerialNumber = value;
            }
        }

        public int MaxSerialNumberLength
        {
            get
            {
                return 20;
            }
        }

        public uint LocateTimeout
        {
            get
            {
                // Always shows the reference device's value; LocateTimeoutIndeterminate tells the
                // view whether the other selected devices agree with it.
                return RefLocateTimeout();
            }
            set
            {
                if (!_remoteChange)
                {

                    if (IsAutoApply)
                    {
                        SetCommonLocateTimeout(value);
                    }
                    else
                    {
                        SetReferenceLocateTimeout(value);
                    }

                    // Either write path can change whether the selected devices agree, so the view
                    // is told to re-read the indeterminate flag.
                    RaisePropertyChanged("LocateTimeoutIndeterminate");
                }
            }
        }

        private uint RefLocateTimeout()
        {
            return (_DevProps.LocateTimeout);
        }

        private void SetReferenceLocateTimeout(uint value)
        {
            _DevProps.LocateTimeout = value;
        }

        private void SetCommonLocateTimeout(uint value)
        {
            // Looks up each selected channel's device by its location ID and sets the same timeout
            // on all of them.
            foreach (IWPropertyChannel item in _channels)
            {
                ((CCP2USBExpanderDeviceProps)_kernel.GetPlinkDevicePropsByLocationID(item.LocationID).GetRoomRObject()).LocateTimeout = value;
            }
        }

        public bool LocateTimeoutIndeterminate
        {
            get
            {
                return GetLocateTimeoutIndeterminate();
            }
        }

        /// <summary>
        /// Compares each device's timeout with the first one seen, e.g. timeouts 5, 5, 10 give
        /// first 5 and return true at the third; an empty selection or one device gives false.
        /// </summary>
        private bool GetLocateTimeoutIndeterminate()
        {
            bool isFirst = true;
            uint firstTimeout = 0;

            foreach (IWPropertyChannel item in _channels)
            {
                CCP2USBExpanderDeviceProps device = (CCP2USBExpanderDeviceProps)_kernel.GetPlinkDevicePropsByLocationID(item.LocationID).GetRoomRObject();

                if (isFirst)
                {
                    firstTimeout = device.LocateTimeout;
                    isFirst = false;
                }

                if (device.LocateTimeout != firstTimeout)
                {
                    return true;
                }
            }

            return false;
        }

        public int LocateTimeout_Min
        {
            get
            {
                return 1;
            }
        }

        public int LocateTimeout_Max
        {
            get
            {
                return 60;
            }
        }

        public int Locate_Inc
        {
            get
            {
                return 1;
            }
        }

        public bool EnableSerialPortCheck
        {
            get
            {
                // Like SerialNumber, this acts on the reference channel's device only.
                return _kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).EnableSerialPort;
            }
            set
            {
                _kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).EnableSerialPort = value;
            }
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// No object-level error is reported; all validation goes through the indexer.
        /// </summary>
        public string Error
        {
            get { return string.Empty; }
        }

        public string this[string deviceName]
        {
            get
            {
                // return the error (if any) for the given property name.
                if (errors.ContainsKey(deviceName))
                {
                    return string.Join(Environment.NewLine, errors[deviceName]);
                }

                // Typing the original name back restores it on the device if an earlier valid
                // candidate had replaced it, and counts as valid.
                if (_candidateName == _originalName)
                {
                    if (deviceName == "DeviceName" && _originalName != null && _DevProps.Name != _originalName)
                    {
                        _DevProps.Name = _originalName;
                    }
                    return string.Empty;
                }

                if (deviceName == "DeviceName")
                {
                    // Checks run in order blank, allowed characters, uniqueness; the first failure
                    // is returned and the device keeps its current name.
                    if (_candidateName == string.Empty)
                    {
                        return Common.Properties.Resources.NameValidationNameCannotBeBlank;
                    }

                    Regex r = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);
                    if (!r.IsMatch(_candidateName))
                    {
                        return Common.Properties.Resources.NameValInvalidChars;
                    }

                    // check for name uniqueness
                    List<string> UsedNames = _kernel.GetAllObjectNames();

                    if (_candidateName != _originalName)
                    {
                        //if UsedNames (converted to lower case) contains _candidateName (converted to lower case)
                        if (UsedNames.Select(usedName => usedName.ToLowerInvariant()).Contains(_candidateName.ToLowerInvariant()))
                        {
                            return Common.Properties.Resources.NonUniqueName;
                        }
                    }
    
                    // Reached only when every check passed, so a bound validation query is also
                    // what commits the name to the device.
                    _DevProps.Name = _candidateName;
                }

                return string.Empty;
            }
        }


        public void AddError(string deviceName, string error, bool isWarning)
        {
            // add the error to the error list for the given property name.
            if (!errors.ContainsKey(deviceName))
            {
                errors[deviceName] = new List<string>();
            }

            // The same message is never stored twice for a property; errors that are not warnings
            // go to the front so the indexer shows them first, e.g. warning A then error B gives
            // [B, A].
            if (!errors[deviceName].Contains(error))
            {
                if (isWarning)
                {
                    errors[deviceName].Add(error);
                }
                else
                {
                    errors[deviceName].Insert(0, error);
                }
                
            }

        }

        public void RemoveError(string deviceName, string error)
        {
            // remove the error from the error list for the given property name.
            if (errors.ContainsKey(deviceName) &&
                errors[deviceName].Contains(error))
            {
                errors[deviceName].Remove(error);
                // Dropping the emptied key lets the indexer run its own name checks for that
                // property again.
                if (errors[deviceName].Count == 0)
                {
                    errors.Remove(deviceName);
                }

            }
        }

        #endregion //IDataErrorInfo Members
    }
}
