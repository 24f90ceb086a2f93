/*
 * Presents a single discovered device for binding, built on its DiscoveryDeviceInfo record. Most
 * values are read from the record's first VTableDevice entry, while the status words come from
 * parsing the record's StatusMessage in ExtractStatus. The constructor and UpdateDeviceInfo both
 * fill the availability, locate flag and status words and then raise a notification for all
 * properties. DeviceFamily groups these objects and listens for LocateState and IsConnected
 * changes. The Locate command sends a toggle request through SelectVM and flips the local flag
 * right away.
 */
using System;
using System.Windows.Input;
using Common;
using Selection.Properties;
using Selection.ViewModel;

using ViewModelSupport;
using static RmrProtocol_V10.Constants;

namespace Selection
{
    public class DeviceInfo: ViewModelBase, IDiscovered
    {
        private readonly SelectVM _selectVM;
        private UInt64 _statusLower;
        private UInt64 _statusUpper;

        /// <summary>
        /// Temperatures at or above CriticalTemp pick the critical tooltip; DeviceFamily reuses
        /// WarningTemp for its own critical check.
        /// </summary>
        public const int CriticalTemp = 62;
        public const int WarningTemp = 60;

        /// <summary>
        /// ExtractStatus parses status words only from discovery records whose DeviceType equals
        /// this value; records of any other type report zero status words.
        /// </summary>
        private const int StatusReportingDeviceType = 60001;
    

        private bool _isConnected;
        private bool _IsLocating;

        private bool _IsAvailable = true;

        private ELocateState _locateState = ELocateState.LocateOff;
        private DiscoveryDeviceInfo _discoveryDeviceInfo;


        /// <summary>
        /// The record is wrapped in a new DiscoveryDeviceInfo, while UpdateDeviceInfo later stores
        /// the object it receives. The locate flag comes from the first VTableDevice entry, so that
        /// entry must exist.
        /// </summary>
        public DeviceInfo(SelectVM selectVM, DiscoveryDeviceInfo deviceInfo)
        {
            _selectVM = selectVM;
            _discoveryDeviceInfo = new DiscoveryDeviceInfo(deviceInfo);
            ExtractStatus();
            IsLocating = deviceInfo.Data.VTable.VTableDevice[0].LocateLED;
            IsAvailable = true;
            RaisePropertyChanged(string.Empty);
        }

      

        /// <summary>
        /// Setting this always raises LocateState, which DeviceFamily forwards as its own
        /// LocateState, even when the value does not change.
        /// </summary>
        public ELocateState LocateState
        {
            get
            {
                return _locateState;
            }

            set
            {
                _locateState = value;
                RaisePropertyChanged("LocateState");
            }
        }

        /// <summary>
        /// Exposes the instance itself as a property.
        /// </summary>
        public DeviceInfo DeviceData
        {
            get { return this;  }
        }

        public string IPAddress
        {
            get { return (_discoveryDeviceInfo.IPAddress); }
        }

        public bool CanConnect
        {
            get { return IsAvailable; }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                _isConnected = value;
                RaisePropertyChanged("IsConnected");
            }
        }

        /// <summary>
        /// The placeholder depends on the record's own Version field, but a non-empty value is
        /// answered with the first VTableDevice entry's version.
        /// </summary>
        public string Version
        {
            get
            {
                if (_discoveryDeviceInfo.Version == String.Empty)
                {
                    return Resources.UnknownPlaceHolder;
                }
                return (_discoveryDeviceInfo.Data.VTable.VTableDevice[0].Version);
            }
        }

        public string SerialNumber
        {
            get
            {
                if (_discoveryDeviceInfo.SerialNumber == String.Empty)
                {
                    return Resources.UnknownPlaceHolder;
                }
                return (_discoveryDeviceInfo.SerialNumber);
            }
        }

        public string SerialNumberFormatted
        {
            get { return string.Format("({0})", SerialNumber); }
        }

        /// <summary>
        /// Virtual-device family records take the table name with no empty check; other records use
        /// the first entry's name, or the placeholder when it is empty.
        /// </summary>
        public string DeviceName
        {
            get
            {
                if(DeviceFamily == EDataType.eFamilyVirtualDevice)
                {
                    return _discoveryDeviceInfo.Data.VTable.Name;
                }

                if (_discoveryDeviceInfo.Data.VTable.VTableDevice[0].Name == String.Empty)
                {
                    return Resources.UnknownPlaceHolder;
                }

                return _discoveryDeviceInfo.Data.VTable.VTableDevice[0].Name;
            }
        }

        public EDeviceStatus DeviceStatus
        {
            get { return GetStatus(); }
        }

        /// <summary>
        /// Rounded to two decimals and returned as a double. A record with no VTableDevice entries
        /// gives 0.
        /// </summary>
        public double MostCriticalTemperature
        {
            get
            {
                decimal criticalTemp = new decimal(0);

                // now supporting floats, temperature has to be cast to float and rounded to 2 decimals

                foreach (var table in _discoveryDeviceInfo?.Data?.VTable?.VTableDevice)
                {
                    // The highest value over all VTableDevice entries is kept. Within an entry,
                    // CPU at or above 62 wins even over a hotter supply, e.g. CPU 62 and PSU 70
                    // give 62. CPU 61 and PSU 63 give 63.
                    decimal entryTemp = (table.CpuTemperature >= table.PowerSupplyTemperature) ? table.CpuTemperature : table.PowerSupplyTemperature;
               
                    // When the ternary's higher value is below 60, none of the branches below
                    // applies and that value stands.
                    if (table.CpuTemperature >= CriticalTemp)
                    {
                        entryTemp = table.CpuTemperature;
                    }
                    else if (table.PowerSupplyTemperature >= CriticalTemp)
                    {
                        entryTemp = table.PowerSupplyTemperature;
                    }
                    else if (table.CpuTemperature >= WarningTemp)
                    {
                        entryTemp = table.CpuTemperature;
                    }
                    else if (table.PowerSupplyTemperature >= WarningTemp)
                    {
                        entryTemp = table.PowerSupplyTemperature;
                    }

                    // Across entries the highest wins; for example, entries of 45 and 63 give 63.
                    criticalTemp = Math.Max(criticalTemp, entryTemp);
                }



                return (double)Math.Round(criticalTemp, 2);
            }
        }

        public string MostCriticalTemperatureFormatted
        {
            get { return string.Format("{0}°C", MostCriticalTemperature); }
        }

        /// <summary>
        /// At 62 and above the critical text is used, from 60 to below 62 the warning text,
        /// otherwise the normal text.
        /// </summary>
        public string TemperatureToolTip
        {
            get
            {
                string tip = Common.Properties.Resources.TemperatureNormalTip;
                if (MostCriticalTemperature >= CriticalTemp)
                {
                    tip = CommonResources.Properties.Resources.TemperatureCritical;
                }
                else if (MostCriticalTemperature >= WarningTemp)
                {
                    tip = CommonResources.Properties.Resources.TemperatureWaring;
                }

                return tip;
            }
        }

        /// <summary>
        /// Devices of type eDTRM4831 report no temperature and are also excluded from the
        /// unconfigured-ID error in GetStatus.
        /// </summary>
        public bool IsTemperatureReportingSupported
        {
            get { return DeviceType != EDataType.eDTRM4831; }
        }

        public bool IsLocating
        {
            get
            {
                return _IsLocating;
            }
            set
            {
                _IsLocating = value;
                RaisePropertyChanged("IsLocating");
            }
        }

        /// <summary>
        /// Virtual-device family records carry the ID at record level; other records carry it in
        /// the first VTableDevice entry.
        /// </summary>
        public string VirtualID
        {
            get {
                if (_discoveryDeviceInfo.DeviceFamily == (UInt32)EDataType.eFamilyVirtualDevice)
                {
                    return _discoveryDeviceInfo.Data.VirtualDID;
                }

                return _discoveryDeviceInfo.Data.VTable.VTableDevice[0].VirtualDID;
            }
        }

        public DiscoveryDeviceInfo DiscoveryDeviceInfo
        {
            get { return _discoveryDeviceInfo; }
        }


        public EDataType DeviceFamily
        {
            get { return (EDataType)_discoveryDeviceInfo.DeviceFamily; }
        }

        public EDataType DeviceType
        {
            get { 
                    return (EDataType)_discoveryDeviceInfo.Data.VTable.VTableDevice[0].DeviceType;
            }
        }

        public UInt16 DanteChannelCount
        {
            // Reads the first Dante card of the first entry, so both arrays must be non-empty.
            get { return _discoveryDeviceInfo.Data.VTable.VTableDevice[0].DanteCardInfo[0].ChannelCount; }
        }

        public DateTime LastSeen { get { return _discoveryDeviceInfo.LastSeen; } }


        /// <summary>
        /// The setter raises no PropertyChanged; it asks WPF's CommandManager to re-query
        /// CanExecute, and callers such as the constructor and UpdateDeviceInfo follow up with a
        /// full refresh.
        /// </summary>
        public bool IsAvailable
        {
            get { return _IsAvailable; }
            set
            {
                _IsAvailable = value;
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Order matters: the new record must be stored before IsLocating and ExtractStatus read
        /// it. The locate flag from the device overwrites any local toggle made by the Locate
        /// command.
        /// </summary>
        public void UpdateDeviceInfo(DiscoveryDeviceInfo deviceInfo)
        {
            _discoveryDeviceInfo = deviceInfo;
            IsAvailable = true;
            IsLocating = deviceInfo.Data.VTable.VTableDevice[0].LocateLED;
            ExtractStatus();


            RaisePropertyChanged(string.Empty);
        }

        /// <summary>
        /// Refresh bindings for all properties
        /// </summary>
        public void RefreshAll()
        {
            RaisePropertyChanged(string.Empty);
        }

        /// <summary>
        /// Unavailable gives Unknown. Otherwise any nonzero status word gives Error; with both
        /// words zero, a device of a type other than eDTRM4831 whose virtual ID is "0" or empty
        /// also gives Error, and everything else is Good.
        /// </summary>
        private EDeviceStatus GetStatus()
        {
            EDeviceStatus status = EDeviceStatus.Good;
            if (IsAvailable == false)
            {
                status = EDeviceStatus.Unknown;
            }
            else
            {
                if (_statusLower != 0 || _statusUpper != 0)
                {
                    status = EDeviceStatus.Error;
                }
                else
                {
                    if (DeviceType != EDataType.eDTRM4831)
                    {
                        if (VirtualID == Selection.DeviceFamily.VIRTUALID_UNCONFIGURED || String.IsNullOrEmpty(VirtualID))
                        {
                            status = EDeviceStatus.Error;
                        }
                    }
                }
            }
            
            // Raised on every status read so temperature bindings refresh alongside the status.
            RaisePropertyChanged("MostCriticalTemperature");
            RaisePropertyChanged("TemperatureToolTip");

            return (status);
        }

        /// <summary>
        /// A message of up to 16 characters is parsed whole into _statusUpper and _statusLower is
        /// set to 0. A longer one splits at 16: the first 16 characters go to the upper word and
        /// the rest to the lower one. For example, "0000000000000004" followed by "2" gives upper 4
        /// and lower 2. Blank parts count as 0, and Convert.ToUInt64 throws on non-digit text or
        /// values beyond UInt64.
        /// </summary>
        private void ExtractStatus()
        {
            var statusLength = _discoveryDeviceInfo.Data.StatusMessage.Length;
            string status;

            if ((int)_discoveryDeviceInfo.DeviceType != StatusReportingDeviceType)
            {
                _statusLower = 0;
                _statusUpper = 0;
            }
            else if (statusLength <= 16)
            {
                status = _discoveryDeviceInfo.Data.StatusMessage.Substring(0, statusLength);
                if (string.IsNullOrWhiteSpace(status)) {
                    _statusUpper = 0;
                }
                else {
                    _statusUpper = Convert.ToUInt64(status);
                }
                
                _statusLower = 0;
            }
            else
            {
                status = _discoveryDeviceInfo.Data.StatusMessage.Substring(0, 16);

                if (string.IsNullOrWhiteSpace(status))
                {
                    _statusUpper = 0;
                }
                else
                {
                    _statusUpper = Convert.ToUInt64(status);
                }

                
                string trimmedStatus = _discoveryDeviceInfo.Data.StatusMessage.Substring(16, statusLength - 16);

                if (string.IsNullOrWhiteSpace(trimmedStatus))
                {
                    _statusLower = 0;
                }
                else
                {
                    _statusLower = Convert.ToUInt64(trimmedStatus);
                }
            }
        }

        #region Commands

        private ICommand _locateCommand;

        /// <summary>
        /// Function to enable/disable the locate command based on the device status.
        /// Calls the SendLocateCommand
        /// </summary>
        public ICommand LocateCommand
        {
            get
            {
                if (_locateCommand == null)
                {
                    // Created once per instance on first access, so every binding shares the same
                    // command object.
                    _locateCommand = new RelayCommand(
                        param => ExecuteLocateCommand(param),
                        param => CanExecuteLocateCommand(param)
                        );
                }
                return _locateCommand;
            }
        }

        private void ExecuteLocateCommand(object param)
        {
            // Requests the opposite of the current locate state, then flips the local flag at once
            // without waiting for the device; the next discovery update sets it from the device's
            // LocateLED.
            _selectVM.SendLocateCommand(this.SerialNumber, this.IPAddress, !IsLocating);
            IsLocating = !IsLocating;
        }

        private bool CanExecuteLocateCommand(object param)
        {
            // The command is always enabled, whatever the device's availability.
            return true;
        }
        #endregion
    }
}
