/*
 * Runs a series of pre-push checks that compare a project about to be pushed against the running
 * project and the session's VTable device list, turning each finding into a ProjectPushResults
 * entry. ProcessKernel drives the checks in a fixed order and records each finding through
 * AddResultsMessage, marking whether the push may still go ahead. The VoIP setup, IP address and
 * long-distance link checks also set IsPushResetRequired, which ProcessKernel clears at the start
 * of each call. Callers build one instance with both kernels and the session, call ProcessKernel,
 * then read Results, IsVerificationErrorsFound and IsPushResetRequired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Settings = ConsolePreferences.Properties.Settings;
using Model;
using Common.Devices;
using static Common.Utahsystem;
using Common.Converters;
using RmrProtocol_V10;
using RoomRWrappers;
using Slf;
using TNCommMgr.Properties;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace TNCommMgr.Helpers
{
    public class ProjectPushVerification
    {
        const int FW_CHECK_VERSION = 5;

        /// <summary>
        /// Filled only by AddResultsMessage and never cleared here; each entry carries its message,
        /// its kind and whether the push may continue despite it.
        /// </summary>
        public List<ProjectPushResults> Results { get; } = new List<ProjectPushResults>();

        /// <summary>
        /// The project being pushed; every check reads its devices, connectors or allocations.
        /// </summary>
        Kernel _pushKernel;
        /// <summary>
        /// The project now running; CheckForVoipSkypeChanges and IsResetRequired treat null as no
        /// running project.
        /// </summary>
        Kernel _runningKernel;
        /// <summary>
        /// Supplies the firmware checks and the VTable device list that the marriage, C-link,
        /// multiple-link, VoIP and long-distance checks compare against.
        /// </summary>
        TNSessionInfo _sessionInfo;

        /// <summary>
        /// Stores the references only; no check runs until ProcessKernel is called.
        /// </summary>
        public ProjectPushVerification(Kernel pushKernel, Kernel runningKernel, TNSessionInfo sessionInfo)
        {
            _pushKernel = pushKernel;
            _runningKernel = runningKernel;
            _sessionInfo = sessionInfo;
        }

        /// <summary>
        /// The checks against the session of the manager that pushes the project.
        /// </summary>
        public ProjectPushVerification(Kernel pushKernel, Kernel runningKernel, TNCommunicationManager commMgr)
            : this(pushKernel, runningKernel, commMgr.SessionInfo)
        {
        }

        /// <summary>
        /// Cleared at the start of ProcessKernel and set when the VoIP setup, IP address or
        /// long-distance link check finds a change.
        /// </summary>
        public bool IsPushResetRequired { get; private set; }

        /// <summary>
        /// True for any entry, including warnings that allow the push and the closing confirm
        /// message, so by itself it does not mean the push is blocked.
        /// </summary>
        public bool IsVerificationErrorsFound
        {
            get { return Results.Count() > 0; }
        }

        /// <summary>
        /// True when a unit of the project is set up for Skype for Business and none of its Skype
        /// phones holds both a user name and a password to sign in with.
        /// </summary>
        public bool NeedSfbCredentials()
        {
            // Props that are not CTimpDeviceProps become null and are skipped, so only those units
            // can make this true.
            return _pushKernel.GetDeviceAll().Select(r => r.DeviceProps as CTimpDeviceProps)
                              .Any(r => r != null && r.VoipSetupType == (uint)VoipSetupTypeEnum.SkypeForBusiness &&
                                        !r.VoipSkypeBase.VoipSkypePhone.Any(p => p != null && !string.IsNullOrWhiteSpace(p.UserName) &&
                                                                                 !string.IsNullOrWhiteSpace(p.Password)));
        }


        /// <summary>
        /// Clears the reset flag but not Results, so calling this twice on one instance adds every
        /// message again. checkMarriage (the marriage screen's push, just after it has written the
        /// chosen serial numbers into the project) also checks that pairing: a project with no
        /// serial number at all, and serial numbers whose unit is of another type.
        /// </summary>
        public void ProcessKernel(bool checkMarriage)
        {
            IsPushResetRequired = false;
            // This entry has an empty message, so its kind alone marks the bad firmware, and it
            // blocks the push.
            if (_sessionInfo.CheckForBadFirmware())
            {
                AddResultsMessage(String.Empty, ProjectPushResults.MessageType.BadFirmware, false);
            }

            //check if not married
            if (checkMarriage && _pushKernel.GetAllDevicesByStackOrder().Where(r => !string.IsNullOrWhiteSpace(r.SerialNumber)).Count() <= 0)
            {
                // Raised only when the check is asked for and no device in stack order has a
                // non-blank serial number.
                AddResultsMessage(Resources.MarriageErrorNotDone, ProjectPushResults.MessageType.BadMarriage, false);
            }

            //check Project Devices to VTable device Types
            StringBuilder sb = new StringBuilder();
            // Collects one line per failing device into a single blocking entry rather than one
            // entry per device.
            foreach (Device pushDevice in _pushKernel.GetAllDevicesByStackOrder())
            {
                // With checkMarriage false every device is skipped, so the type check runs only
                // for the marriage push, and devices without a serial number are never checked.
                if (!checkMarriage || String.IsNullOrWhiteSpace(pushDevice.SerialNumber))
                {
                    continue;
                }
                // A device passes only if some VTable entry has its serial number and a type that,
                // translated to the model's product ID, equals the device's ProductID; a matching
                // serial whose unit reports another type still adds a line.
                if (_sessionInfo.VTable.VTableDevice.Where(r => r.SerialNumber == pushDevice.SerialNumber &&
                                                            DeviceInfo.TranslateRoomRDeviceToModel((EDataType)r.DeviceType) == pushDevice.ProductID).Count() <= 0)
                {
                    sb.AppendLine(string.Format(Resources.MarriageBadDeviceTypeExpanded, pushDevice.SerialNumber, pushDevice.Name));
                }
            }
            if (sb.Length > 0)
            {
                AddResultsMessage(sb.ToString(), ProjectPushResults.MessageType.BadProjectDeviceTypes, false);
            }

            //check for connector,plink and device pool allocations
            if (!CheckForAllocations())
            {
                // CheckForAllocations returns false only when the total of all its listed
                // allocations is zero.
                AddResultsMessage(Resources.MarriagePushResourceAllocationError, ProjectPushResults.MessageType.ResourceAllocationError, false);
            }
            //check configued c-link > limit
            if (!CheckClinkAllocations())
            {
                // Blocks the push only when a VTable device reports a major version below 5 and
                // the C-link load exceeds its limit.
                AddResultsMessage(Resources.MarriagePushClinkError, ProjectPushResults.MessageType.CLinkError, false);
            }
            //check firmware verisons of pushDevices
            CheckFirmwareVersionsReturn fwReturn = _sessionInfo.CheckFirmwareVersions();
            // A required upgrade blocks the push; an optional one is reported only when the user
            // setting allows it, and it lets the push continue.
            if (fwReturn.CheckResult == CheckFirmwareVersionsReturn.CheckResultEnum.RequiredUpgrade)
            {
                AddResultsMessage(fwReturn.DisplayString + Environment.NewLine + Resources.FirmwareUpgradeRequired,
                                  ProjectPushResults.MessageType.RequiredFWUpgrade, false);
            }
            else if (fwReturn.CheckResult == CheckFirmwareVersionsReturn.CheckResultEnum.Upgrade &&
                Settings.Default.ShowFirmwareUpgradePossible)
            {
                AddResultsMessage(fwReturn.DisplayString + Environment.NewLine + Resources.FirmwareUpgradePossible,
                                  ProjectPushResults.MessageType.FWUgradePossible, true);
            }
            //check CTB and fm plinks > 1
            if (!CheckMultipleCTBfms())
            {
                // A warning only, so the push can go on.
                AddResultsMessage(Resources.MultipleCTBfmPoEWarning, ProjectPushResults.MessageType.MultipleCTBFMs, true);
            }
            //check projectDevices Model types against vtable device types for v2-sip DSP version
            string deviceIssues = string.Empty;
            // deviceIssues holds text only when a conflict is found.
            if (CheckForVoipV2Devices(out deviceIssues))
            {
                AddResultsMessage(string.Format(Resources.MarriagePushVoipV2Error, deviceIssues), ProjectPushResults.MessageType.VoipV2Issue, true);
            }
            //check for VoipSfbSetupType change
            string voipChanges = CheckForVoipSkypeChanges();
            if (!string.IsNullOrWhiteSpace(voipChanges))
            {
                AddResultsMessage(Resources.MarriageVoipChangeMessageHeader + Environment.NewLine +
                                    voipChanges + Environment.NewLine +
                                    Resources.MarriageVoipChangeMessageFooter, ProjectPushResults.MessageType.VoipSFBChange, true);
                // A changed VoIP setup type means the units must be reset after the push.
                IsPushResetRequired = true;
            }

            if (IsResetRequired(_pushKernel))
            {
                AddResultsMessage(Resources.PushIPAddressChanges, ProjectPushResults.MessageType.PushIpAddressReset, true);
                IsPushResetRequired = true;
            }

            if (IsLongDistanceResetRequired(_pushKernel))
            {
                AddResultsMessage(Resources.LongDistancePLinkResetMessage, ProjectPushResults.MessageType.LongDistancePlinkReset, true);
                IsPushResetRequired = true;
            }

            //check if any of the results allow the push to continue
            if (Results.Where(r => r.CanPushContinue).Count() > 0)
            {
                // Added last so it reflects every earlier entry; when all entries are blocking, no
                // confirm message is added.
                AddResultsMessage(Resources.PushContinue, ProjectPushResults.MessageType.ConfirmMessage, true);
            }

        }

        /// <summary>
        /// Sums mute group and preset recall pool resources, touch panel keys, allocated channels,
        /// GPIO pins and the four listed link device kinds, and returns true when the total is
        /// above zero; a project where every count is 0 returns false.
        /// </summary>
        bool CheckForAllocations()
        {
            bool retVal = (_pushKernel.GetAllocatedDevicePoolResourceCount(EDevicePoolResourceType.MuteGroup) +
                       _pushKernel.GetAllocatedDevicePoolResourceCount(EDevicePoolResourceType.PresetRecall) +
                       _pushKernel.GetAllocatedSystemPoolResourcesCount(ESystemPoolResourceType.TouchpanelKeys) +
                       _pushKernel.GetAllocatedChannelsCount() +
                       _pushKernel.GetAllocatedGPIOPins().Count() +
                       _pushKernel.GetAllocatedPLinkDevices(PlinkDeviceInfo.PlinkProductID.PLink_CC_eRemote).Count() +
                       _pushKernel.GetAllocatedPLinkDevices(PlinkDeviceInfo.PlinkProductID.PLink_CC_Recorder).Count() +
                       _pushKernel.GetAllocatedPLinkDevices(PlinkDeviceInfo.PlinkProductID.PLink_find).Count() +
                       _pushKernel.GetAllocatedPLinkDevices(PlinkDeviceInfo.PlinkProductID.PLink_AudioOutput).Count()) > 0;
            return retVal;
        }

        /// <summary>
        /// Returns true unless a VTable device with a parsable version below major 5 is present and
        /// the listed serial connectors plus mute groups and preset recalls exceed the limit.
        /// </summary>
        bool CheckClinkAllocations()
        {
            bool retVal = true;
            //check for low c-link
            bool isLowCLink = false;
            foreach (CVTableDevice d in _sessionInfo.VTable.VTableDevice)
            {
                Version cLinkDev;
                // Versions that do not parse are ignored, so they never bring in the limit check.
                if (Version.TryParse(d.Version, out cLinkDev))
                {
                    if (cLinkDev.Major < 5)
                    {
                        isLowCLink = true;
                    }
                }
            }
            //check for low clink
            if (isLowCLink)
            {
                // The limit is 150 when the running project's stack settings have a nonzero high
                // channel C-link count, else 64; for example 60 serial connectors, 3 mute groups
                // and 2 preset recalls make 65, which passes against 150 but fails against 64.
                retVal = (_pushKernel.AllocatedConnectors.Where(r => r.DeviceConnType ==
                                                                 DeviceInfo.ConnectorType.SerialB ||
                                                                 r.DeviceConnType ==
                                                                 DeviceInfo.ConnectorType.SerialC ||
                                                                 r.DeviceConnType ==
                                                                 DeviceInfo.ConnectorType.SerialD ||
                                                                 r.DeviceConnType ==
                                                                 DeviceInfo.ConnectorType.SerialCC ||
                                                                 r.DeviceConnType ==
                                                                 DeviceInfo.ConnectorType.SerialCtB ||
                                                                 r.DeviceConnType ==
                                                                 DeviceInfo.ConnectorType.SerialBfm ||
                                                                 r.DeviceConnType ==
                                                                 DeviceInfo.ConnectorType.SerialDm)
                                                   .Count()
                                  +
                                  _pushKernel.GetAllocatedDevicePoolResourceCount(EDevicePoolResourceType.MuteGroup) +
                                  _pushKernel.GetAllocatedDevicePoolResourceCount(
                                      EDevicePoolResourceType.PresetRecall)) <=
                          (_runningKernel.GetStackSettings().HighChannelCLinkCount != 0 ? 150 : 64);
            }

            return retVal;
        }

        /// <summary>
        /// Returns false when any single VTable device lists more than one link of type 1161;
        /// counts are kept per device, so one such link on each of two devices still passes.
        /// </summary>
        bool CheckMultipleCTBfms()
        {
            bool retVal = true;
            //check for multiple CTB + FMs issue
            foreach (CVTableDevice fwdev in _sessionInfo.VTable.VTableDevice)
            {
                int ctbfmCount = 0;
                foreach (CVTablePlink cvPlink in fwdev.VTablePlink)
                {
                    if (cvPlink.Type == 1161u)
                    {
                        ctbfmCount++;
                    }
                }
                //check ctb and fm count not > 1
                if (ctbfmCount > 1)
                {
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Looks only at Fileversion1 and Fileversion2 devices whose VoipLanPort is 1, finds their
        /// VTable entry by serial number, and flags those whose original type is one of the two
        /// listed types.
        /// </summary>
        bool CheckForVoipV2Devices(out string deviceIssues)
        {
            bool retVal = false;
            deviceIssues = String.Empty;
            //check for dsp version conflicts with device types
            foreach (Device kernelDev in _pushKernel.GetAllDevicesByStackOrder().Where(r =>
                r.ProductID == DeviceInfo.ProductID.Fileversion2 ||
                r.ProductID == DeviceInfo.ProductID.Fileversion1))
            {
                WTimpDeviceProps fwtimp = kernelDev.DevicePropsWrapper as WTimpDeviceProps;
                if (fwtimp != null && fwtimp.VoipLanPort == 1) // only check if vlp1 (tech=sip)
                {
                    var fwPushDev = _sessionInfo.VTable.VTableDevice.Where(r => r.SerialNumber == kernelDev.SerialNumber).FirstOrDefault();
                    if (fwPushDev != null)
                    {
                        EDataType origType = (EDataType)fwPushDev.OriginalType;
                        if (origType == EDataType.DEVICE_FILEVERSION2_EXTRON ||
                            origType == EDataType.DEVICE_FILEVERSION1_OMNIMO)
                        {
                            retVal = true;
                            // Each match replaces the text, so with several matches the message
                            // names the last one in stack order.
                            deviceIssues = string.Format("{0} ({1})", fwPushDev.Name, fwPushDev.SerialNumber);
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns one formatted line per device whose VoIP setup type differs between the running
        /// and the pushed project, or an empty string when none differ.
        /// </summary>
        string CheckForVoipSkypeChanges()
        {
            StringBuilder sb = new StringBuilder();
            // Null when there is no running project; every device is then compared against setup
            // type 0.
            var runningDevices = _runningKernel?.GetDeviceAll();
            DeviceInfo devInfo = new DeviceInfo();
            Device runningDev = null;
            var dict = EnumToDictionary.Convert(typeof(VoipSetupTypeEnum));
            string oldDescription = string.Empty;
            string newDescription = string.Empty;

            foreach (Device dev in _pushKernel.GetDeviceAll())
            {
                
                // Only product types with at least one twisted-pair object are compared.
                if (devInfo.GetDeviceObjectCount(dev.ProductID, DeviceInfo.DeviceObject.TwistedPair) > 0)
                {
                    runningDev = runningDevices?.Where(r => r.SerialNumber == dev.SerialNumber)
                                               .FirstOrDefault();
                    // A device absent from the running project counts as type 0, so a new unit
                    // with a nonzero setup type is reported as a change.
                    int runningVoipSetupType = (runningDev != null)
                        ? ((WTimpDeviceProps)runningDev.DevicePropsWrapper).VoipSetupType
                        : 0;
                    int pushVoipSetupType = ((WTimpDeviceProps)dev.DevicePropsWrapper).VoipSetupType;
                    if (runningVoipSetupType != pushVoipSetupType)
                    {
                        // Descriptions come from the enum's dictionary; a value with no entry
                        // gives a null description.
                        oldDescription = dict.Where(r => (int)r.Key == runningVoipSetupType).Select(r => r.Value).FirstOrDefault();
                        newDescription = dict.Where(r => (int)r.Key == pushVoipSetupType).Select(r => r.Value).FirstOrDefault();
                        sb.AppendLine(string.Format(Resources.MarriageVoipChangeFormat, dev.Name, oldDescription, newDescription));
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns true at the first device whose network settings require a reset; devices are
        /// matched to the running project by serial number, and devices found only in the running
        /// project are not visited.
        /// </summary>
        bool IsResetRequired(Kernel newKernel)
        {
            ILogger logger = LoggerService.GetLogger();
            bool retVal = false;

            //if no running project dont need reset for changes
            if (_runningKernel == null)
            {
                // check for illegal condition - DHCP with a DNS address
                foreach (Device dev in newKernel.GetDeviceAll())
                {
                    // A device whose props are not the VoIP props type has no network settings here
                    // and is skipped.
                    WTimpDeviceProps wrapper = dev.DevicePropsWrapper != null && dev.DevicePropsWrapper is WTimpDeviceProps ? (WTimpDeviceProps)dev.DevicePropsWrapper : null;
                    if (wrapper == null)
                        continue;
                    if (!wrapper.Network1.DHCPEnable && !String.IsNullOrEmpty(wrapper.Network1.DNSAddress1))
                        retVal = true;
                    if (!wrapper.Network2.DHCPEnable && !String.IsNullOrEmpty(wrapper.Network2.DNSAddress1))
                        retVal = true;
                }
                return retVal;
            }

            foreach (Device dev in newKernel.GetDeviceAll())
            {
                Device runningDev = _runningKernel.GetDeviceAll().Where(r => r.SerialNumber == dev.SerialNumber).FirstOrDefault();
                WTimpDeviceProps newWrapper = dev.DevicePropsWrapper != null && dev.DevicePropsWrapper is WTimpDeviceProps ? (WTimpDeviceProps)dev.DevicePropsWrapper : null;
                WTimpDeviceProps runningWrapper = runningDev?.DevicePropsWrapper != null && runningDev.DevicePropsWrapper is WTimpDeviceProps ? (WTimpDeviceProps)runningDev.DevicePropsWrapper : null;
                // A device with no running match, or with props of another type on either side,
                // stops the scan and requires a reset.
                if (newWrapper == null || runningDev == null || runningWrapper == null)
                {
                    logger.Info("[MarriageVM][IsResetRequired] Running Values not found");
                    retVal = true;
                    break;
                }

                //check for added static ip address
                if (!newWrapper.Network1.DHCPEnable && !runningWrapper.Network1.DHCPEnable && newWrapper.Network1.IPAddress != runningWrapper.Network1.IPAddress)
                {
                    // Reached only when both sides use static addressing; if both use DHCP, a
                    // different address is not counted, and a switch between modes is caught by
                    // the checks below.
                    logger.Info("[MarriageVM][IsResetRequired] Static IP addresses do not match for nic1 {0} {1} {2}!={3}", dev.Name, dev.SerialNumber, newWrapper.Network1.IPAddress, runningWrapper.Network1.IPAddress);
                    retVal = true;
                    break;
                }
                if (!newWrapper.Network2.DHCPEnable &&
                    !runningWrapper.Network2.DHCPEnable &&
                    newWrapper.Network2.IPAddress != runningWrapper.Network2.IPAddress)
                {
                    logger.Info("[MarriageVM][IsResetRequired] Static IP addresses do not match for nic2 {0} {1} {2}!={3}", dev.Name, dev.SerialNumber, newWrapper.Network2.IPAddress, runningWrapper.Network2.IPAddress);
                    retVal = true;
                    break;
                }
                //check for static -> dhcp and dhcp -> static
                if (!newWrapper.Network1.DHCPEnable && runningWrapper.Network1.DHCPEnable)
                {
                    // A switch between static and DHCP on either network, in either direction,
                    // requires a reset even when the addresses match.
                    logger.Info("[MarriageVM][IsResetRequired] New Static IP addresses Existing is DHCP on nic1 {0} {1}", dev.Name, dev.SerialNumber);
                    retVal = true;
                    break;
                }
                if (!newWrapper.Network2.DHCPEnable && runningWrapper.Network2.DHCPEnable)
                {
                    logger.Info("[MarriageVM][IsResetRequired] New Static IP addresses Existing is DHCP on nic2 {0} {1}", dev.Name, dev.SerialNumber);
                    retVal = true;
                    break;
                }
                if (newWrapper.Network1.DHCPEnable && !runningWrapper.Network1.DHCPEnable)
                {
                    logger.Info("[MarriageVM][IsResetRequired] New DHCP IP addresses Existing is Static nic1 {0} {1}", dev.Name, dev.SerialNumber);
                    retVal = true;
                    break;
                }
                if (newWrapper.Network2.DHCPEnable && !runningWrapper.Network2.DHCPEnable)
                {
                    logger.Info("[MarriageVM][IsResetRequired] New DHCP IP addresses Existing is Static nic1 {0} {1}", dev.Name, dev.SerialNumber);
                    retVal = true;
                    break;
                }
            }
            // Stays false when the new project has no devices.
            return retVal;
        }

        /// <summary>
        /// Matches devices to VTable entries by name, not by serial number, and returns true at the
        /// first matched pair whose long-distance link setting differs; names with no match are
        /// ignored.
        /// </summary>
        bool IsLongDistanceResetRequired(Kernel newKernel)
        {
            ILogger logger = LoggerService.GetLogger();
            bool retVal = false;

            foreach (Device newDev in newKernel.GetDeviceAll())
            {
                foreach (CVTableDevice tnDev in _sessionInfo.VTable.VTableDevice)
                {
                    if (newDev.Name == tnDev.Name)
                    {
                        logger.Debug($"[MarriageVM][IsLongDistanceResetRequired] {newDev.Name}.ld = {newDev.LongDistancePlink}, vtable {tnDev.Name}.ld = {tnDev.LongDistancePlink}");
                        if (newDev.LongDistancePlink != tnDev.LongDistancePlink)
                        {
                            logger.Info("[MarriageVM][IsResetRequired] Long distance plink is changing {0} {1}", newDev.Name, newDev.SerialNumber);
                            retVal = true;
                            break;
                        }
                    }
                }

                // The inner break leaves only the VTable loop, so this check stops the outer loop
                // as well.
                if (retVal)
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Every finding passes through here; canPushContinue false makes the entry blocking.
        /// </summary>
        void AddResultsMessage(string message, ProjectPushResults.MessageType type, bool canPushContinue)
        {
            ProjectPushResults result = new ProjectPushResults()
            {
                Message = message,
                Type = type,
                CanPushContinue = canPushContinue
            };
            Results.Add(result);
        }

    }
    /// <summary>
    /// One finding from ProcessKernel, holding the text shown to the user, its kind and whether the
    /// push may proceed.
    /// </summary>
    public class ProjectPushResults
    {
        public string Message { get; set; }
        public MessageType Type { get; set; }
        public bool CanPushContinue { get; set; }


        /// <summary>
        /// ProcessKernel uses every member; ConfirmMessage is the one it appends after all the
        /// checks.
        /// </summary>
        public enum MessageType
        {
            BadFirmware,
            RequiredFWUpgrade,
            FWUgradePossible,
            ResourceAllocationError,
            CLinkError,
            VoipV2Issue,
            BadMarriage,
            BadProjectDeviceTypes,
            VoipSFBChange,
            PushIpAddressReset,
            ConfirmMessage,
            MultipleCTBFMs,
            LongDistancePlinkReset,
        }
    }
}
