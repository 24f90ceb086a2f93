using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;

namespace GRInfo.ViewModel
{
    using Common.Converters;
    using Common.Devices;
    using Common.Helpers;
    using Common.Interfaces;
    using GRKernelManager;
    using GRModelWrappers;
    using Model;
    using RmrProtocol_V10;
    using ViewModelSupport;

    /// <summary>
    /// Implements the primary view model for the General Info View.
    /// This just displays information about the connected device.
    /// Also, it simply updates from the GRSessionInfo member in the KernelManager.
    /// </summary>
    public class InfoVM : ViewModelBase
    {
        #region Data Members

        // Manager object for the loaded kernels
        private KernelMgr _kernelMgr;

        // Object that holds information about the mashine that is now connected
        private GRCommMgr.GRSessionInfo _sessionInfo;

        // Manager object for all communications
        private GRCommMgr.GRCommunicationManager _commMgr;

        // Stack settings holding the time zone and daylight savings options
        private StackSettings _stackSettingsObj;

        /// <summary>
        /// Solution details come from the kernel, not from GRSessionInfo, so they are cached here
        /// and their setters raise their own notifications.
        /// </summary>
        private string _solutionName;
        private string _solutionMajorVersion;
        private string _solutionMinorVersion;
        private string _solutionDescription;

        #endregion Data Members

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public InfoVM(IMainVM mainWindowInterface, GRKernelManager.KernelMgr kernelMgr,
            GRCommMgr.GRCommunicationManager commMgr)
        {
            // Order matters: the handlers are attached before the forced refresh below so no later
            // change is lost. UpdateSolutionInfo runs before it so the stack settings are loaded
            // when every binding is re-read.
            _kernelMgr = kernelMgr;
            _commMgr = commMgr;

            _commMgr.LiveValuesFilesReceivedEvt += LiveValuesLoadedHandler;

            // Subscribe to the session info change events
            _commMgr.SessionInfoPropertyChanged += Instance_SessionInfoPropertyChanged;

            // This will be used to populate the time zone combobox.
            TimeZoneInfoList = new ObservableCollection<TimeZoneInfo>(
                TimeZoneInfo.GetSystemTimeZones());

            // Initialize it
            UpdateSolutionInfo();

            // In case we've already missed the SessionPropertyChanged event,
            // force a property update check.
            Instance_SessionInfoPropertyChanged(_commMgr.SessionInfo,
                new PropertyChangedEventArgs(""));

        }

        /// <summary>
        /// Time zones installed on the system.
        /// </summary>
        public ObservableCollection<TimeZoneInfo> TimeZoneInfoList {get;set;}

        #endregion Constructors

        #region Event Handlers

        /// <summary>
        /// Event delegate -- Used when any property changes from within the
        /// GRSessionInfo Object. 
        /// </summary>
        /// <param name="sender">The current the session information object (_sessionInfo), hopefully</param>
        /// <param name="e">A container for the property name that changed</param>
        private void Instance_SessionInfoPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            // Because this event is used in the constructor, we can't assume
            // the _sessionInfo member is populated.
            _sessionInfo = sender as GRCommMgr.GRSessionInfo;

            // Sanity Check -- Is the _sessionInfo member populated?
            if (_sessionInfo != null)
            {
                // Pass along the event to the main controls and main panes
                // because they can't directly communicate with the CommMgr's event
                RaisePropertyChanged(e.PropertyName);

                // An empty property name, as the constructor passes, tells WPF that every property
                // changed, so all bindings re-read. ShowDanteCardInfo and DanteExpansionCardName
                // are computed from ExpansionCardType and have no source of their own, so they are
                // raised alongside it. The sender replaces _sessionInfo each time; a sender that
                // is not a GRSessionInfo leaves it null and nothing is raised.
                if (e.PropertyName == "ExpansionCardType")
                {
                    RaisePropertyChanged("ShowDanteCardInfo");
                    RaisePropertyChanged("DanteExpansionCardName");
                }

                // The same derived properties for the redundant unit's card type.
                if (e.PropertyName == "RExpansionCardType")
                {
                    RaisePropertyChanged("RShowDanteCardInfo");
                    RaisePropertyChanged("RDanteExpansionCardName");
                }
            }
        }
        #endregion

        #region View Model Support Functions

        /// <summary>
        /// Dispose of the managed objects in this view model.
        /// </summary>
        /// <param name="disposing">Indicates if the objects should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Free up your managed resources here.
            // This object is disposed of when the window is closed on the
            // primary window.
            base.Dispose(disposing);

            // While subscribed, the communication manager holds a reference to this view model and
            // keeps calling its handlers, even after disposal.
            _commMgr.LiveValuesFilesReceivedEvt -= LiveValuesLoadedHandler;

            // Unsubscribe to the session info change events
            _commMgr.SessionInfoPropertyChanged -= Instance_SessionInfoPropertyChanged;
        }

        #region Date Tme Methods

        /// <summary>
        /// Enable the daylight saving time correction to show in local time.
        /// </summary>
        public Boolean DateTime_UseDaylightSavings 
        { 
            get 
            {
                // Reads the stack settings fetched by the last UpdateSolutionInfo call that found
                // a running values kernel.
                return _stackSettingsObj.UseDaylightSavings;
            }
            set
            {
                // Writes only on change and raises no property change.
                if (value != _stackSettingsObj.UseDaylightSavings)
                {
                    _stackSettingsObj.UseDaylightSavings = value;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the time zone in which the user is operating.
        /// </summary>
        public TimeZoneInfo SelectedTimeZoneInfo
        {
            get
            {               
                return _stackSettingsObj.TimeZone;
            }
            set
            {
                // Written through on every set, with no change check and no notification.
                _stackSettingsObj.TimeZone = value;
            }
        }
        #endregion
        #endregion View Model Support Functions

        #region Properties

        public string SolutionName
        {
            get
            {
                return _solutionName;
            }
            set
            {
                // Raises a change even when the value is the same, so every refresh from
                // UpdateSolutionInfo re-notifies the view.
                _solutionName = value;
                RaisePropertyChanged("SolutionName");
            }
        }

        public string SolutionMajorVersion
        {
            get
            {
                return _solutionMajorVersion;
            }
            set
            {
                _solutionMajorVersion = value;
                RaisePropertyChanged("SolutionMajorVersion");
            }
        }

        public string SolutionMinorVersion
        {
            get
            {
                return _solutionMinorVersion;
            }
            set
            {
                _solutionMinorVersion = value;
                RaisePropertyChanged("SolutionMinorVersion");
            }
        }

        public string SolutionDescription
        {
            get
            {
                return _solutionDescription;
            }
            set
            {
                _solutionDescription = value;
                RaisePropertyChanged("SolutionDescription");
            }
        }

        /// <summary>
        /// This computed property still refreshes because it has the same name as the GRSessionInfo
        /// property whose change is forwarded; renaming it stops its updates.
        /// </summary>
        public string DeviceType
        {
            get
            {
                return DeviceInfo.GetDeviceTypeName(
                    _sessionInfo.DeviceType);
            }
        }

        public string DeviceID
        {
            get
            {
                // Uppercase hex with no prefix, followed by the Label_Hex text: a DeviceID of 4779
                // gives "12AB" plus that label.
                return _sessionInfo.DeviceID.ToString("X") + " " +
                    Properties.Resources.Label_Hex;
            }
        }

        public string DeviceName
        {
            get
            {
                return _sessionInfo.DeviceName;
            }
        }

        public string SerialNumber
        {
            get
            {
                return _sessionInfo.SerialNumber;
            }
        }

        public string FirmwareVersion
        {
            get
            {
                // Only the part before the first space is shown.
                return ExtractVersionNumber(_sessionInfo.FirmwareVersion);
            }
        }

        public string DanteVersion
        {
            get
            {
                return ExtractVersionNumber(_sessionInfo.DanteVersion);
            }
        }

        public string DanteExpVersion
        {
            get
            {
                return ExtractVersionNumber(_sessionInfo.DanteExpVersion);
            }
        }

        public string MacAddress
        {
            get
            {
                return _sessionInfo.MacAddress;
            }
        }

        /// <summary>
        /// Holds the network address currently being used by the hardware
        /// that is connected.
        /// </summary>
        public string DeviceIPAddress
        {
            get
            {
                return _sessionInfo.DeviceIPAddress;
            }
        }

        /// <summary>
        /// True if the hardware that is connected uses DHCP.
        /// </summary>
        public bool UseDHCP
        {
            get
            {
                return _sessionInfo.UseDHCP;
            }
        }

        /// <summary>
        /// Type of the expansion card fitted in the device.
        /// </summary>
        public DeviceCardInfo.DeviceCardType ExpansionCardType
        {
            get
            {
                return _sessionInfo.ExpansionCardType;
            }
        }

        /// <summary>
        /// Returns the expansion card name.
        /// </summary>
        public string DanteExpansionCardName
        {
            get
            {
                return ExpansionCardType.GetDescription();
            }
        }

        /// <summary>
        /// Returns true if there is a Dante card present.
        /// </summary>
        public bool ShowDanteCardInfo
        {
            // True for every card type other than Absent.
            get { return (ExpansionCardType != DeviceCardInfo.DeviceCardType.NONE); }
        }

        public string DanteMainBoardDeviceName
        {
            get
            {
                return _sessionInfo.DanteMainBoardDeviceName;
            }
        }

        public string DanteMainBoardPrimaryMacAddress
        {
            get
            {
                return _sessionInfo.DanteMainBoardPrimaryMacAddress;
            }
        }

        public string DanteMainBoardSecondaryMacAddress
        {
            get
            {
                return _sessionInfo.DanteMainBoardSecondaryMacAddress;
            }
        }

        public string DanteMainBoardPrimaryIpAddress
        {
            get
            {
                return _sessionInfo.DanteMainBoardPrimaryIpAddress;
            }
        }

        public string DanteMainBoardSecondaryIpAddress
        {
            get
            {
                return _sessionInfo.DanteMainBoardSecondaryIpAddress;
            }
        }

        public string DanteExpCardDeviceName
        {
            get
            {
                return _sessionInfo.DanteExpCardDeviceName;
            }
        }

        public string DanteExpCardPrimaryMacAddress
        {
            get
            {
                return _sessionInfo.DanteExpCardPrimaryMacAddress;
            }
        }

        public string DanteExpCardSecondaryMacAddress
        {
            get
            {
                return _sessionInfo.DanteExpCardSecondaryMacAddress;
            }
        }

        public string DanteExpCardPrimaryIpAddress
        {
            get
            {
                return _sessionInfo.DanteExpCardPrimaryIpAddress;
            }
        }

        public string DanteExpCardSecondaryIpAddress
        {
            get
            {
                return _sessionInfo.DanteExpCardSecondaryIpAddress;
            }
        }

        /// <summary>
        /// True if a redundant connection is detected
        /// </summary>
        public bool HasRedundant
        {
            get
            {
                // Drives the redundant panel's visibility through BooleanToVisibilityConverter:
                // false collapses the panel, so it takes no space.
                return _sessionInfo.HasRedundant;
            }
        }

        /// <summary>
        /// Strings relating to Reduandant connection
        /// </summary>
        public string RDeviceType
        {
            get
            {
                return DeviceInfo.GetDeviceTypeName(
                    _sessionInfo.RDeviceType);
            }
        }

        public string RDeviceID
        {
            get
            {
                // Formatted the same way as DeviceID.
                return _sessionInfo.RDeviceID.ToString("X") + " " +
                    Properties.Resources.Label_Hex;
            }
        }

        public string RDeviceName
        {
            get
            {
                return _sessionInfo.RDeviceName;
            }
        }

        public string RSerialNumber
        {
            get
            {
                return _sessionInfo.RSerialNumber;
            }
        }

        public string RFirmwareVersion
        {
            get
            {
                return ExtractVersionNumber(_sessionInfo.RFirmwareVersion);
            }
        }

        public string RDanteVersion
        {
            get
            {
                return ExtractVersionNumber(_sessionInfo.RDanteVersion);
            }
        }

        public string RDanteExpVersion
        {
            get
            {
                return ExtractVersionNumber(_sessionInfo.RDanteExpVersion);
            }
        }

        public string RMacAddress
        {
            get
            {
                return _sessionInfo.RMacAddress;
            }
        }

        /// <summary>
        /// Holds the network address currently being used by the hardware
        /// that is connected.
        /// </summary>
        public string RDeviceIPAddress
        {
            get
            {
                return _sessionInfo.RDeviceIPAddress;
            }
        }

        /// <summary>
        /// True if the redundant hardware that is connected uses DHCP.
        /// </summary>
        public bool RUseDHCP
        {
            get
            {
                return _sessionInfo.RUseDHCP;
            }
        }

        /// <summary>
        /// Type of the expansion card fitted in the redundant device.
        /// </summary>
        public DeviceCardInfo.DeviceCardType RExpansionCardType
        {
            get
            {
                return _sessionInfo.RExpansionCardType;
            }
        }

        /// <summary>
        /// Returns the expansion card name.
        /// </summary>
        public string RDanteExpansionCardName
        {
            get
            {
                return RExpansionCardType.GetDescription();
            }
        }

        /// <summary>
        /// Returns true if there is a Dante card present.
        /// </summary>
        public bool RShowDanteCardInfo
        {
            get { return (RExpansionCardType != DeviceCardInfo.DeviceCardType.NONE); }
        }

        /// <summary>
        /// Returns the various Mac and Ip addresses
        /// of the redundant unit
        /// </summary>
        public string RDanteMainBoardPrimaryMacAddress
        {
            get
            {
                return _sessionInfo.RDanteMainBoardPrimaryMacAddress;
            }
        }

        public string RDanteMainBoardSecondaryMacAddress
        {
            get
            {
                return _sessionInfo.RDanteMainBoardSecondaryMacAddress;
            }
        }

        public string RDanteMainBoardPrimaryIpAddress
        {
            get
            {
                return _sessionInfo.RDanteMainBoardPrimaryIpAddress;
            }
        }

        public string RDanteMainBoardSecondaryIpAddress
        {
            get
            {
                return _sessionInfo.RDanteMainBoardSecondaryIpAddress;
            }
        }

        public string RDanteExpCardPrimaryMacAddress
        {
            get
            {
                return _sessionInfo.RDanteExpCardPrimaryMacAddress;
            }
        }

        public string RDanteExpCardSecondaryMacAddress
        {
            get
            {
                return _sessionInfo.RDanteExpCardSecondaryMacAddress;
            }
        }

        public string RDanteExpCardPrimaryIpAddress
        {
            get
            {
                return _sessionInfo.RDanteExpCardPrimaryIpAddress;
            }
        }

        public string RDanteExpCardSecondaryIpAddress
        {
            get
            {
                return _sessionInfo.RDanteExpCardSecondaryIpAddress;
            }
        }

        #endregion Properties

        #region Private Methods

        /// <summary>
        /// Update the solution control interface with the data from the loaded kernel.
        /// </summary>
        private void UpdateSolutionInfo()
        {
            // When no running values kernel is loaded, or it is not a GRRunValuesKernelWrapper,
            // the solution fields and stack settings keep their previous values.
            if (_kernelMgr.RunningValuesWrapper != null)
            {
                GRRunValuesKernelWrapper rvKernel =
                    _kernelMgr.RunningValuesWrapper as GRRunValuesKernelWrapper;

                if (rvKernel != null)
                {
                    // Copy the solution details from the running values kernel.
                    this.SolutionName = rvKernel.TheKernel.ProjectName;
                    this.SolutionMajorVersion = rvKernel.TheKernel.MajorVersion;
                    this.SolutionMinorVersion = rvKernel.TheKernel.MinorVersion;
                    this.SolutionDescription = rvKernel.TheKernel.Description;

                    // The stack settings come from the active kernel, not from the running values
                    // kernel the solution details were read from.
                    _stackSettingsObj = _kernelMgr.ActiveKernelWrapper.TheKernel.GetStackSettings();
                }
            }
        }

        /// <summary>
        /// This method exists in order to take the complete firmware
        /// string and strip the dotted version number CSV version out of it.
        /// </summary>
        /// <param name="fullVersion">Contains the entire firmware string containing the
        /// version number</param>
        /// <returns>the dotted quad version string</returns>
        private string ExtractVersionNumber(string fullVersion)
        {
            // Null and empty both give an empty string, so the view shows a blank.
            if (string.IsNullOrEmpty(fullVersion))
            {
                return string.Empty;
            }

            string version = fullVersion.Split(' ')[0];

            return version;
        }

        /// <summary>
        /// The flag is ignored; any arrival of live values files re-reads the solution details and
        /// stack settings.
        /// </summary>
        private void LiveValuesLoadedHandler(bool hasLiveValuesFiles)
        {
            // Update the dispayed solution info.
            UpdateSolutionInfo();
        }

        #endregion
    }
}
