/*
 * Checks a project kernel before it is pushed and collects each finding as a ProjectPushResults
 * entry. The constructor takes the kernel to push, the kernel currently running (which may be
 * null) and the session info that supplies the VTable device list and the firmware checks.
 * ProcessKernel runs each check in a fixed order, and each failing check appends one result
 * through AddResultsMessage. Callers should read Results, IsVerificationErrorsFound and
 * IsPushResetRequired only after ProcessKernel, since before that they are empty or false.
 */
using Model;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using System;
using System.Collections.Generic;
using PConsolePreferences = ConsolePreferences.Properties;
using WelsaTro;
using Slf;
using System.Text;
using System.Linq;
using HDLCommMgr.Properties;

namespace HDLCommMgr.Helpers
{
	public class ProjectPushVerification
	{
		// FW version that checks max number of links
		const int FW_CHECK_VERSION = 5;
		/// <summary>
		/// Upper limit for the combined count of audio connectors and route and wired mics checked
		/// by CheckClinkAllocations; a total of exactly 64 still passes.
		/// </summary>
		const int FW_MAX_CLINK = 64;

		Kernel _pushKernel;
		/// <summary>
		/// May be null; CheckForVoipSkypeChanges then takes every old VoIP setup type as 0, and
		/// IsResetRequired always asks for a reset.
		/// </summary>
		Kernel _runningKernel;
		HDLSessionInfo _sessionInfo;

		/// <summary>
		/// Filled only by AddResultsMessage and never cleared in this class, so each ProcessKernel
		/// call appends to whatever earlier calls left.
		/// </summary>
		List<ProjectPushResults> _results = new List<ProjectPushResults>();

		public ProjectPushVerification(Kernel pushKernel, Kernel runningKernel, HDLSessionInfo sessionInfo)
		{
			_pushKernel = pushKernel;
			_runningKernel = runningKernel;
			_sessionInfo = sessionInfo;
		}

		#region Properties

		public IEnumerable<ProjectPushResults> Results
		{
			get { return _results; }
		}

		public bool IsPushResetRequired { get; private set; }

		/// <summary>
		/// True when any result exists, including entries added with CanPushContinue true, so
		/// continuable warnings alone also make this true.
		/// </summary>
		public bool IsVerificationErrorsFound
		{
			get { return Results.Count() > 0; }
		}
		#endregion

		#region Private Methods

        public void ProcessKernel()
        {
            // Reset here because only the VoIP setup change check and the IP reset check below set
            // it back to true.
            IsPushResetRequired = false;
            
            var isZLFWFound = _sessionInfo.CheckForBadFirmware();
            if (isZLFWFound)
                AddResultsMessage(String.Empty, ProjectPushResults.MessageType.BadFirmware, false);

			// Project has no devices
			if (_pushKernel.GetAllDevicesByStackOrder().Where(r => !string.IsNullOrWhiteSpace(r.SerialNumber)).Count() <= 0)
			{
				// Only devices with a non-blank serial number are counted, so a project whose
				// devices all lack serials is reported the same way as one with no devices.
				AddResultsMessage(Resources.MarriageErrorNotDone, ProjectPushResults.MessageType.BadMarriage, false);
			}

            // Check project device serial numbers are valid device types for this project 
            StringBuilder devMessage = new StringBuilder();
            foreach (Device pushDevice in _pushKernel.GetAllDevicesByStackOrder())
            {
                // A device with a serial passes only if some VTable entry has the same serial and
                // a device type that translates to the device's ProductID. For example, a serial
                // found in the VTable but with a type that maps to another product adds one line
                // naming that serial and device. Devices without serials are skipped here.
                if (!string.IsNullOrWhiteSpace(pushDevice.SerialNumber) && _sessionInfo.VTable.VTableDevice.Where(r => r.SerialNumber == pushDevice.SerialNumber && Common.Devices.DeviceInfo.TranslateRoomRDeviceToModel((Constants.EDataType)r.DeviceType) == pushDevice.ProductID).Count() <= 0)
                {
                    devMessage.AppendLine(string.Format(Resources.MarriageBadDeviceTypeExpanded, pushDevice.SerialNumber, pushDevice.Name));
                }
            }

            if (devMessage.Length > 0)
            {
                // All mismatches are joined into a single blocking result rather than one result
                // per device.
                AddResultsMessage(devMessage.ToString(), ProjectPushResults.MessageType.BadProjectDeviceTypes, false);
            }
			
			// Check for allocations
			if (!CheckForAllocations())
			{
				AddResultsMessage(Resources.MarriagePushResourceAllocationError, ProjectPushResults.MessageType.ResourceAllocationError, false);
			}

			// Check CLinks allocations
			if (!CheckClinkAllocations())
			{
				AddResultsMessage(Resources.MarriagePushClinkError, ProjectPushResults.MessageType.CLinkError, false);
			}

            // HDL can only handle firmware one maj number ahead of minor. So if firmware is too new then popup the 'upgrade required' message
            CheckFirmwareVersionsReturn fwReturn = _sessionInfo.CheckFirmwareVersions();
            // RequiredUpgrade gives a blocking result. Upgrade gives only a continuable notice,
            // and only when the ShowFirmwareUpgradePossible preference is set, so with the
            // preference off nothing is added.
            if (fwReturn.CheckResult == CheckFirmwareVersionsReturn.CheckResultEnum.RequiredUpgrade)
            {
                AddResultsMessage(fwReturn.DisplayString + Environment.NewLine + Resources.FirmwareUpgradeRequired, ProjectPushResults.MessageType.RequiredFWUpgrade, false);
            }
            else if (fwReturn.CheckResult == CheckFirmwareVersionsReturn.CheckResultEnum.Upgrade)
            {
                if (PConsolePreferences.Settings.Default.ShowFirmwareUpgradePossible)
                {
                    AddResultsMessage(fwReturn.DisplayString + Environment.NewLine + Resources.FirmwareUpgradePossible, ProjectPushResults.MessageType.FWUgradePossible, true);
                }
            }
            
			// Check for RMIC Mk1 and RHA Mk1 and send error
			string voipIssues = string.Empty;
			// Continuable only; the message embeds the device text returned through voipIssues.
			if (CheckForVoipV2Devices(out voipIssues))
			{
				AddResultsMessage(string.Format(Resources.MarriagePushVoipV2Error, voipIssues), ProjectPushResults.MessageType.VoipV2Issue, true);
			}

			// Checks for device firmware that offers revised voip support
			string dialingChanges = CheckForVoipSkypeChanges();
			if (!string.IsNullOrWhiteSpace(dialingChanges))
			{
				AddResultsMessage(Resources.MarriageVoipChangeMessageHeader + Environment.NewLine + Environment.NewLine + dialingChanges + Environment.NewLine + Resources.MarriageVoipChangeMessageFooter,
					ProjectPushResults.MessageType.VoipSFBChange, true);

				// A changed VoIP setup type on any faceplate device also marks the push as needing
				// a reset.
				IsPushResetRequired = true;
			}

			// Check if reset this will be needed
			if (IsResetRequired(_pushKernel))
			{
				AddResultsMessage(Resources.PushIPAddressChanges, ProjectPushResults.MessageType.PushIpAddressReset, true);
				IsPushResetRequired = true;
			}

			// The confirmation prompt is added last, and only when at least one earlier result
			// lets the push continue; blocking results in the list do not stop it from being
			// added.
			if (Results.Where(r => r.CanPushContinue).Count() > 0)
			{
				AddResultsMessage(Resources.PushContinue, ProjectPushResults.MessageType.ConfirmMessage, true);
			}

		}

		/// <summary>
		/// Checks for allocation of mics, pLinks, VOIP assets and CLinks
		/// </summary>
		/// <returns></returns>
		private bool CheckForAllocations()
		{
			// Sums allocated route and wired mic pool resources, audio zones, channels, GPIO pins,
			// and standard and basic pLink devices. Addition binds tighter than the comparison, so
			// the method returns true when the total is above zero, that is, when at least one
			// resource is allocated. A zero total makes ProcessKernel report a resource allocation
			// error.
			return _pushKernel.GetAllocatedDevicePoolResourceCount(Common.Utahsystem.DevicePoolResourceType.dsRouteMic) 
				+ _pushKernel.GetAllocatedDevicePoolResourceCount(Common.Utahsystem.DevicePoolResourceType.dsWireTpMic)
				+ _pushKernel.GetAllocatedSystemPoolResourcesCount(Common.Utahsystem.SystemPoolResourceType.dsAudioZone)
				+ _pushKernel.GetAllocatedChannelsCount()
				+ _pushKernel.GetAllocatedGPIOPins().Count()
				+ _pushKernel.GetAllocatedPLinkDevices(Common.Devices.PlinkDeviceInfo.PlinkProductID.StandardPlink).Count()
				+ _pushKernel.GetAllocatedPLinkDevices(Common.Devices.PlinkDeviceInfo.PlinkProductID.BasicPlink).Count() > 0;
		}

		/// <summary>
		/// Checks for RClinks
		/// </summary>
		/// <returns></returns>
		private bool CheckClinkAllocations()
		{
			bool isValid = true;
			bool checkClink = false;
			Version tempVersion;
			foreach (CVTableDevice vTableDev in _sessionInfo.VTable.VTableDevice)
			{	
				// The limit applies only when at least one VTable device has a version string that
				// parses and has a major number below 5. Versions that do not parse are ignored,
				// so if no device is older than 5, the method returns true without counting.
				if (Version.TryParse(vTableDev.Version, out tempVersion) && tempVersion.Major < FW_CHECK_VERSION)
				{
					checkClink = true;
				}
			}

			if (checkClink)
			{
				// Counts allocated connectors of the seven listed audio types plus route and wired
				// mic pool resources. For example, 60 connectors, 3 route mics and 2 wired mics
				// give 65, which is over 64, so the check fails and a CLink error is reported.
				isValid = _pushKernel.AllocatedConnectors.Where(r => r.DeviceConnType == Common.Devices.DeviceInfo.ConnectorType.LeftAudioOut 
					|| r.DeviceConnType == Common.Devices.DeviceInfo.ConnectorType.RightAudioOut
					|| r.DeviceConnType == Common.Devices.DeviceInfo.ConnectorType.SpeakerLeft
					|| r.DeviceConnType == Common.Devices.DeviceInfo.ConnectorType.LeftIn
					|| r.DeviceConnType == Common.Devices.DeviceInfo.ConnectorType.SpeakerRight
					|| r.DeviceConnType == Common.Devices.DeviceInfo.ConnectorType.Handsfree
					|| r.DeviceConnType == Common.Devices.DeviceInfo.ConnectorType.RightIn).Count()
					+ _pushKernel.GetAllocatedDevicePoolResourceCount(Common.Utahsystem.DevicePoolResourceType.dsRouteMic)
					+ _pushKernel.GetAllocatedDevicePoolResourceCount(Common.Utahsystem.DevicePoolResourceType.dsWireTpMic)
					<= FW_MAX_CLINK;
			}	
			
			return isValid;
		}

		/// <summary>
		/// Checks for keypads that are not compatible with VOIP
		/// </summary>
		/// <param name="deviceIssues"></param>
		private bool CheckForVoipV2Devices(out string deviceIssues)
		{
			bool isIssueFound = false;
			deviceIssues = string.Empty;
			Constants.EDataType tempVTableType;

			// Only RMIC100 wired and ceiling devices whose props are WTimpDeviceProps with
			// VoipLanPort equal to 1 are checked, and each is matched to its VTable entry by
			// serial number.
			foreach (Device kernelDev in _pushKernel.GetAllDevicesByStackOrder().Where(r => r.ProductID == Common.Devices.DeviceInfo.ProductID.RMIC100Wired || r.ProductID == Common.Devices.DeviceInfo.ProductID.RMIC100Ceiling))
			{
				if (kernelDev.DevicePropsWrapper is WTimpDeviceProps && ((WTimpDeviceProps)kernelDev.DevicePropsWrapper).VoipLanPort == 1)
				{
					CVTableDevice vTableDev = _sessionInfo.VTable.VTableDevice.Where(r => r.SerialNumber == kernelDev.SerialNumber).FirstOrDefault();

					if (vTableDev != null)
					{
						tempVTableType = (Constants.EDataType)vTableDev.OriginalType;

						// The VTable's original type, not the project's ProductID, decides the
						// issue: a V21 wired or ceiling type flags it. Each match overwrites
						// deviceIssues, so the returned text names the last such device in stack
						// order.
						if (tempVTableType == Constants.EDataType.ROOMR_T_RMIC100WIRED_V21 || tempVTableType == Constants.EDataType.ROOMR_T_RMIC100CEILING_V21)
						{
							isIssueFound = true;
							deviceIssues = string.Format("{0} ({1})", vTableDev.Name, vTableDev.SerialNumber);
						}
					}
				}
			}

			return isIssueFound;
		}

		/// <summary>
		/// Checks to see if SFB setting has changed and a HC8 is attached to the Timp
		/// </summary>
		private string CheckForVoipSkypeChanges()
		{
			StringBuilder sb = new StringBuilder();
			int oldType = 0;
			int newType = 0;

			// With no running kernel, no running device is found, so every old setup type is taken
			// as 0.
			var runningDevices = _runningKernel != null ? _runningKernel.GetDeviceAll() : null;
			Common.Devices.DeviceInfo devInfo = new Common.Devices.DeviceInfo();
			Device runningDev = null;

			var enumDictionary = Common.Converters.EnumToDictionary.Convert(typeof(Common.Utahsystem.VoipSetupTypeEnum));
			string oldText = string.Empty;
			string newText = string.Empty;

			foreach (Device dev in _pushKernel.GetDeviceAll())
			{
				// Only devices whose product reports at least one MrMcFaceplate object are
				// compared; their props are cast straight to WTimpDeviceProps, so such devices are
				// expected to carry that props type.
				if (devInfo.GetDeviceObjectCount(dev.ProductID, Common.Devices.DeviceInfo.DeviceObject.MrMcFaceplate) > 0)
				{
					runningDev = runningDevices != null ? runningDevices.Where(r => r.SerialNumber == dev.SerialNumber).FirstOrDefault() : null;

					oldType = runningDev != null ? ((WTimpDeviceProps)runningDev.DevicePropsWrapper).VoipSetupType : 0;
					newType = ((WTimpDeviceProps)dev.DevicePropsWrapper).VoipSetupType;

					if (oldType != newType)
					{
						// Names come from the VoipSetupTypeEnum dictionary, and a value with no
						// matching key gives null text. For example, old type 0 and new type 2
						// produce one formatted line with the device name and both setup names.
						oldText = enumDictionary.Where(r => (int)r.Key == oldType).Select(r => r.Value).FirstOrDefault();
						newText = enumDictionary.Where(r => (int)r.Key == newType).Select(r => r.Value).FirstOrDefault();

						sb.AppendLine(string.Format(Resources.MarriageVoipChangeFormat, dev.Name, oldText, newText));
					}
				}
			}

			// An empty string means no faceplate device changed its setup type, and ProcessKernel
			// then adds nothing for this check.
			return sb.ToString();
		}

		/// <summary>
		/// Checks if IP addresses change is needed
		/// </summary>
		/// <param name="newKernel"></param>
		/// <returns></returns>
		private bool IsResetRequired(Kernel newKernel)
		{
			ILogger log = LoggerService.GetLogger();

			bool resetRequired = false;
			// With no running kernel there is nothing to compare against, so a reset is always
			// required.
			if (_runningKernel == null)
			{
				resetRequired = true;
			}
			else
			{
			// Check if the console IP address changace
		
				foreach (Device dev in newKernel.GetDeviceAll())
				{
					// Each new-kernel device is matched to its running device by serial number.
					// The first device that has no running counterpart, or lacks WTimpDeviceProps
					// on either side, ends the loop with a reset.
					Device runningDev = _runningKernel.GetDeviceAll().Where(r => r.SerialNumber == dev.SerialNumber).FirstOrDefault();
					WTimpDeviceProps newTimpProp = dev.DevicePropsWrapper != null && dev.DevicePropsWrapper is WTimpDeviceProps ? (WTimpDeviceProps)dev.DevicePropsWrapper : null;
					WTimpDeviceProps runningTimpProp = runningDev != null && runningDev.DevicePropsWrapper != null && runningDev.DevicePropsWrapper is WTimpDeviceProps ? (WTimpDeviceProps)runningDev.DevicePropsWrapper : null;

					if (newTimpProp == null || runningDev == null || runningTimpProp == null)
					{
						log.Info("[MarriageVM][IsResetRequired] Running Values not found");
						resetRequired = true;
						break;
					}

					// Check IP Addressres
					if (!newTimpProp.Network1.DHCPEnable && !runningTimpProp.Network1.DHCPEnable && newTimpProp.Network1.IPAddress != runningTimpProp.Network1.IPAddress)
					{
						log.Info("[MarriageVM][IsResetRequired] Static IP addresses do not match for nic1 {0} {1} {2}!={3}", dev.Name, dev.SerialNumber, newTimpProp.Network1.IPAddress, runningTimpProp.Network1.IPAddress);
						resetRequired = true;
						break;
					}

					if (!newTimpProp.Network2.DHCPEnable && !runningTimpProp.Network2.DHCPEnable && newTimpProp.Network2.IPAddress != runningTimpProp.Network2.IPAddress)
					{
						log.Info("[MarriageVM][IsResetRequired] Static IP addresses do not match for nic2 {0} {1} {2}!={3}", dev.Name, dev.SerialNumber, newTimpProp.Network2.IPAddress, runningTimpProp.Network2.IPAddress);
						resetRequired = true;
						break;
					}

					// Changing between static and DHCP should cause a reset
					if (!newTimpProp.Network1.DHCPEnable && runningTimpProp.Network1.DHCPEnable)
					{
						log.Info("[MarriageVM][IsResetRequired] New Static IP addresses Existing is DHCP on nic1 {0} {1}", dev.Name, dev.SerialNumber);
						resetRequired = true;
						break;
					}

					if (!newTimpProp.Network2.DHCPEnable && runningTimpProp.Network2.DHCPEnable)
					{
						log.Info("[MarriageVM][IsResetRequired] New Static IP addresses Existing is DHCP on nic2 {0} {1}", dev.Name, dev.SerialNumber);
						resetRequired = true;
						break;
					}

					if (newTimpProp.Network1.DHCPEnable && !runningTimpProp.Network1.DHCPEnable)
					{
						log.Info("[MarriageVM][IsResetRequired] New DHCP IP addresses Existing is Static nic1 {0} {1}", dev.Name, dev.SerialNumber);
						resetRequired = true;
						break;
					}

					if (newTimpProp.Network2.DHCPEnable && !runningTimpProp.Network2.DHCPEnable)
					{
						log.Info("[MarriageVM][IsResetRequired] New DHCP IP addresses Existing is Static nic2 {0} {1}", dev.Name, dev.SerialNumber);
						resetRequired = true;
						break;
					}
				}
			}

			// False only when every device in the new kernel passed every comparison.
			return resetRequired;
		}

		/// <summary>
		/// Adds project results messages
		/// </summary>
		/// <param name="message"></param>
		/// <param name="type"></param>
		/// <param name="canPushContinue"></param>
		private void AddResultsMessage(string message, ProjectPushResults.MessageType type, bool canPushContinue)
		{
			// Results keep the order in which ProcessKernel adds them, which follows the order of
			// its checks.
			ProjectPushResults ppr = new ProjectPushResults();
			ppr.Message = message;
			ppr.Type = type;
			ppr.CanPushContinue = canPushContinue;

			_results.Add(ppr);
		}

		#endregion
	}
}
