/*
 * Audits devices that carry VoIP phones and reports each configuration problem through an event.
 * Validate takes the kernel and an optional kernel wrapper from a payload array and walks the
 * devices in stack order. For each device whose product is in a fixed list and whose VoIP setup
 * type is 0, it checks the auto-config address, then looks for allocated VoIP channels, and then
 * checks each channel whose component sits in a qualifying subroom. Every finding goes through
 * CreateNewIssue, which builds an Issue and raises OnIssueFound, and Validate itself always
 * returns true.
 */
using System;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using Common.Enumerations;
using RmrProtocol_V10;
using Model;
using Model.Interfaces;
using FileAudit.Model;
using FileAudit.Util;
using CommonResources.Properties;
using ProductID = RmrProtocol_V10.DeviceInfo.ProductID;

namespace FileAudit.Rules
{
    public class ConfiguredVoIP : BaseRule
    {
        #region Properties

        public override int ID { get { return 1; } }
        public override int Priority { get { return 3; } }
        public override string Name { get { return Resources.ConfiguredVoIP; } }
        public override AuditGroup Group { get { return AuditGroup.Device; } }

        #endregion

        #region Events

        /// <summary>
        /// Raised once per finding by CreateNewIssue; with no subscriber the null-conditional
        /// invoke drops the issue silently.
        /// </summary>
        public override event EventHandler<Issue> OnIssueFound;

        #endregion

        #region Interface Implementation

        /// <summary>
        /// payloads[0] must be a Kernel and payloads[1] an IKernelWrapper or null, since the casts
        /// throw on other types. Findings are reported only through OnIssueFound; the return value
        /// is true whatever is found.
        /// </summary>
        public override Boolean Validate(object[] payloads)
        {
            Kernel kernel = (Kernel)payloads[0];
            IKernelWrapper iKernelWrapper = (IKernelWrapper)payloads[1];
            // Devices whose product ID is outside this list are skipped entirely.
            List<ProductID> list = new List<ProductID>()
            {
                ProductID.IMP_IN_WALL,
                ProductID.IMP_IN_TF1800_WALL,
                ProductID.IMP_IN_TF1800_ROOM,
                ProductID.VOIP_IN_WALL,
                ProductID.IMP_IN_TF1600_WALL,
                ProductID.IMP_IN_TF1600_ROOM,
                ProductID.VOIP_IN_TF_1800_WALL,
                ProductID.VOIP_IN_TF_1800_ROOM,
                ProductID.CTiMP_IN_ROOM
            };
            List<Device> allDevicesByStackOrder = kernel.GetAllDevicesByStackOrder();
            foreach (Device device in allDevicesByStackOrder)
            {
                if (!list.Contains(device.ProductID))
                    continue;

                // The cast assumes every listed product carries CTimpDeviceProps; a different
                // props type throws InvalidCastException.
                CTimpDeviceProps dProps = (CTimpDeviceProps)device.DeviceProps;
                // Collects this device's VoIP connectors whose physical room AuditUtils reports as
                // allocated; an empty list means no phone of the device is placed anywhere.
                List<Kernel.ChannelConnector> connectors = kernel.AllocatedConnectors.Where(channel => channel.PhysicalCompType == EPhysicalComponentType.VOIP && channel.IDofDevice == device.ID && AuditUtils.IsChannelAllocated(channel.PhysicalRoomID)).ToList();
                // Only setup type 0 is audited; any other value skips the device, including the
                // auto-config check.
                if (dProps.VoipSetupType == 0)
                {
                    ValidateVoIPAutoConfig(device, dProps);
                    if (!connectors.Any())
                    {
                        // Reported once per device rather than per connector, with no component
                        // attached.
                        CreateNewIssue(device, 1, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, 0, EIssueType.FileAudit, EFileAuditErrorCode.BlankVoipPhone, ViewType.Device, EFileAuditNavigationView.Device);
                    }
                    else
                    {
                        foreach (var item in connectors)
                        {
                            PhysicalRoom physicalRoom = kernel.GetPhysicalRoom(item.PhysicalRoomID);
                            PhysicalComponent pc = physicalRoom.GetPhysicalComponent(item.PhysicalComponentID);
                            // A connector that matches no qualifying subroom is ignored without an
                            // issue.
                            var isInQualifyingSubroom = false;
                            List<Subroom> allSubRooms = physicalRoom.GetAllSubrooms().ToList();
                            foreach (var sr in allSubRooms)
                            {
                                // The block ends every pass with break or continue, so the
                                // availability check below runs only when iKernelWrapper is null.
                                if (iKernelWrapper != null)
                                {
                                    // Fetched anew for every subroom, so a room with three
                                    // subrooms can call GetActivePartitions three times for one
                                    // connector.
                                    List<Tuple<Subroom, AudioConfiguration>> activePartitions = iKernelWrapper.GetActivePartitions();
                                    if (activePartitions == null)
                                        break;
                                    if (activePartitions.Count < 1)
                                        break;

                                    // Only subrooms that appear in an active partition count. The
                                    // break on null or empty partitions leaves isInQualifyingSubroom false, so
                                    // no later subroom is checked by availability.
                                    if (!activePartitions.Any(t => t.Item1.ID == sr.ID))
                                        continue;
                                    if (!physicalRoom.GetAllSubroomPhysicalComponents(sr.ID).Any(p => p.ID == pc.ID))
                                        continue;

                                    isInQualifyingSubroom = true;
                                    break;
                                }
                                // Without a wrapper, a subroom qualifies if it is available and
                                // holds the component. Example: subroom A is unavailable and holds
                                // it, and subroom B is available and holds it; A is skipped and B
                                // sets the flag.
                                if (!sr.IsAvailable)
                                    continue;
                                if (!physicalRoom.GetAllSubroomPhysicalComponents(sr.ID).Any(p => p.ID == pc.ID))
                                    continue;

                                isInQualifyingSubroom = true;
                                break;
                            }
                            // Each qualifying connector is validated on its own, so one device
                            // with two placed phones can yield two issues.
                            if (isInQualifyingSubroom)
                                ValidateForVOIPAllocated(pc, physicalRoom, device, dProps);
                        }
                    }
                }
            }
            return true;
        }

        private void ValidateVoIPAutoConfig(Device device, CTimpDeviceProps props)
        {
            IPAddress result;
            if (props.VoipBase.VoipAutoConfigEnable && !IPAddress.TryParse(props.VoipBase.FQDN, out result))
                CreateNewIssue(device, 0, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, 0, EIssueType.FileAudit, EFileAuditErrorCode.ManualIPAddressAssignIsWrongTO100NO0, ViewType.BPTeam, EFileAuditNavigationView.Wizard);
        }

        #endregion

        #region User defined Methods

        /// <summary>
        /// Descriptions are built from the code itself: its numeric value goes in the short text
        /// and its enum name in the full text, and the rule's Group and this rule are attached.
        /// </summary>
        private void CreateNewIssue(Device device, UInt32 physicalRoomID, UInt32 subroomID, UInt32 presetID, string subroomName, string presetName, string objectName, string secondaryObjectName, UInt32 objectID, EIssueType type, EFileAuditErrorCode code, ViewType viewType, EFileAuditNavigationView eFileAuditNavigationView)
        {
            var issue = new Issue(type, device.ID, device.Name, physicalRoomID, subroomID, presetID, subroomName, presetName, objectName, secondaryObjectName, objectID,
                "Short desc - Error : " + ((int)code), "FullDesc ! Code = " + code.ToString(), Group, code, this, viewType, eFileAuditNavigationView);
            this.OnIssueFound?.Invoke(this, issue);
        }

        private void ValidateForVOIPAllocated(PhysicalComponent physicalComponent, PhysicalRoom physicalRoom, Device device, CTimpDeviceProps props)
        {
            bool isNotConfigured = false;
            string displayName = string.Empty;
            string phoneName = string.Empty;

            // Takes the display name from the first of the five phone slots whose name equals the
            // component's name; with no match it stays empty.
            if (physicalComponent.Name.Equals(props.Phone1.Name))
                displayName = props.Phone1.DisplayName;
            else if (physicalComponent.Name.Equals(props.Phone2.Name))
                displayName = props.Phone2.DisplayName;
            else if (physicalComponent.Name.Equals(props.Phone3.Name))
                displayName = props.Phone3.DisplayName;
            else if (physicalComponent.Name.Equals(props.Phone4.Name))
                displayName = props.Phone4.DisplayName;
            else if (physicalComponent.Name.Equals(props.Phone5.Name))
                displayName = props.Phone5.DisplayName;

            // Picks the slot name by connector index alone, independent of the name match above;
            // an index outside 0–4 leaves phoneName empty.
            switch (physicalComponent.DeviceConnectorIndex)
            {
                case 0:
                    phoneName = props.Phone1.Name;
                    break;
                case 1:
                    phoneName = props.Phone2.Name;
                    break;
                case 2:
                    phoneName = props.Phone3.Name;
                    break;
                case 3:
                    phoneName = props.Phone4.Name;
                    break;
                case 4:
                    phoneName = props.Phone5.Name;
                    break;
            }
            // Any one gap marks the phone unconfigured: display name, slot name, component name,
            // or either proxy 1 address. Example: all phone fields are set but the outbound proxy
            // is empty, which still raises the issue.
            if (string.IsNullOrEmpty(displayName))
                isNotConfigured = true;
            if (string.IsNullOrEmpty(phoneName) || string.IsNullOrEmpty(physicalComponent.Name))
                isNotConfigured = true;
            if (string.IsNullOrEmpty(props.Proxy1RegistarAddress) || string.IsNullOrEmpty(props.Proxy1OutboundProxyAddress))
                isNotConfigured = true;
            if (!isNotConfigured)
                return;
            // Carries the room and component ID and name so navigation can open the VoIP view on
            // that phone.
            CreateNewIssue(device, physicalRoom.ID, 0, 0, string.Empty, string.Empty, physicalComponent.Name, string.Empty, physicalComponent.ID, EIssueType.FileAudit, EFileAuditErrorCode.VoipPhoneNotConfigured, ViewType.BPTeam, EFileAuditNavigationView.VoIP);
        }
        #endregion
    }
}
