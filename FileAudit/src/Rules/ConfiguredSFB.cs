/*
 * Checks the Skype for Business setup on devices whose product ID is in a fixed list and whose
 * VoIP setup type is 1. For each such device it collects the allocated VOIP channel connectors. If
 * there are none, the device gets an EB3 warning. Each connector whose physical component lies in
 * an active partition, or in an available subroom when there is no kernel wrapper, goes to
 * ValidateForSFBAllocated. That method warns with EB4 or EB5 when a required credential or server
 * address is empty.
 */
using FileAudit.Interfaces;
using FileAudit.Model;
using FileAudit.Util;
using Common.Enumerations;
using static Common.Utahsystem;
using CommonResources.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using RmrProtocol_V10;
using Model.Interfaces;
using static Model.Kernel;
using static RmrProtocol_V10.DeviceInfo;

namespace FileAudit.Rules
{
    /// <summary>
    /// Device-group rule. Validate always returns true and reports findings only by raising
    /// OnIssueFound.
    /// </summary>
    public class ConfiguredSFB : BaseRule
    {
        #region ATTRIBUTES

        public override int ID { get { return 2; } }


        public override int Priority { get { return 3; } }


        public override string Name { get { return Resources.ConfiguredSFB; } }


        public override AuditGroup Group { get { return AuditGroup.Device; } }

        #endregion


        #region EVENTS

        public override event EventHandler<Issue> OnIssueFound;
        #endregion


        #region METHODS

        /// <summary>
        /// Validates the Skype for Business setup of the devices that support it.
        /// </summary>
        /// <param name="payloads"></param>
        /// <returns></returns>
        public override bool Validate(object[] payloads)
        {
            // payloads[0] must be the Kernel and payloads[1] an IKernelWrapper or null, as in the
            // other rules' Validate.
            global::Model.Kernel wd = (global::Model.Kernel)payloads[0];
            var iKernelWrapper = (IKernelWrapper)payloads[1];

            // Devices are visited in stack order, so issues are raised in that order.
            List<global::Model.Device> devices = wd.GetAllDevicesByStackOrder();

            // Only these product IDs are checked; every other device is ignored.
            List<ProductID> SFBProductID = new List<ProductID>() {
                ProductID.TLP1070,
                ProductID.TP820,
                ProductID.TP824,
                ProductID.TT200,
                ProductID.TT207,
                ProductID.TT209,
                ProductID.TT210,
                ProductID.TT215,
                ProductID.TLP1215
            };

            foreach (global::Model.Device device in devices)
            {
                if (SFBProductID.Contains(device.ProductID))
                {
                    // Direct cast: a listed device whose DeviceProps is not a CTimpDeviceProps
                    // throws InvalidCastException here.
                    CTimpDeviceProps devProps = (CTimpDeviceProps)device.DeviceProps;
                    // Keeps the VOIP connectors on this device whose physical room ID passes
                    // AuditUtils.IsChannelAllocated. The list is built before the setup type is
                    // checked.
                    List<ChannelConnector> channelList = wd.AllocatedConnectors.Where(channel => channel.PhysicalCompType == EPhysicalComponentType.VOIP && channel.IDofDevice == device.ID && AuditUtils.IsChannelAllocated(channel.PhysicalRoomID)).ToList<ChannelConnector>();
                    // Any setup type other than 1 skips the device without an issue.
                    if (devProps.VoipSetupType == 1u)
                    {
                        // at least one SFB channel must be allocated to a partition if the Room Management Serve Type is SFB
                        if (channelList.Any() == true)
                        {
                            foreach (ChannelConnector channel in channelList)
                            {
                                PhysicalRoom phyRoom = wd.GetPhysicalRoom(channel.PhysicalRoomID);
                                PhysicalComponent physicalComponent = phyRoom.GetPhysicalComponent(channel.PhysicalComponentID);

                                var isModuleAllocatedToPartition = false;


                                // Searches the room's subrooms for one that is eligible and
                                // contains this connector's physical component. The first hit sets
                                // the flag and stops the search.
                                foreach (var sr in phyRoom.GetAllSubrooms().ToList())
                                {
                                    // Every path through this block ends in break or continue, so
                                    // the IsAvailable test below is reached only when there is no
                                    // kernel wrapper.
                                    if (iKernelWrapper != null)
                                    {
                                        var activeSubrooms = iKernelWrapper.GetActivePartitions();

                                        // A null or empty active-partition list stops the search
                                        // with the flag still false, so this connector is not
                                        // validated.
                                        if (activeSubrooms == null)
                                        {
                                            break;
                                        }

                                        if (activeSubrooms.Count < 1)
                                        {
                                            break;
                                        }

                                        if (!activeSubrooms.Any(t => t.Item1.ID == sr.ID))
                                        {
                                            continue;
                                        }

                                        if (!phyRoom.GetAllSubroomPhysicalComponents(sr.ID).Any(pc => pc.ID == physicalComponent.ID))
                                        {
                                            continue;
                                        }

                                        isModuleAllocatedToPartition = true;
                                        break;
                                    }

                                    if (sr.IsAvailable)
                                    {
                                        if (phyRoom.GetAllSubroomPhysicalComponents(sr.ID).Any(pc => pc.ID == physicalComponent.ID))
                                        {
                                            isModuleAllocatedToPartition = true;
                                            break;
                                        }
                                    }
                                }     


                                // A connector whose component is in no eligible subroom is neither
                                // validated nor reported.
                                if (isModuleAllocatedToPartition)
                                {
                                    ValidateForSFBAllocated(device, channel, devProps);
                                }
                            }
                        }
                        else
                        {
                            // An SFB-configured device with no allocated VOIP connector gets an
                            // EB3 warning. It passes 1 as the physical room ID and 0 as the
                            // subroom, preset and object IDs.
                            CreateNewIssue(device, 1, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, 0, EIssueType.Warning, EFileAuditErrorCode.EB3, ViewType.SourcesDestinationzEndpoints, EFileAuditNavigationView.SourcesDestinationzEndpoints);
                        }
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Creates an Issue with the given name of the object and its id.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="objectName"></param>
        /// <param name="objectID"></param>
        /// <param name="type"></param>
        /// <param name="code"></param>
        /// <param name="viewType"></param>
        /// <param name="eFileAuditNavigationView"></param>
        private void CreateNewIssue(Device device, uint physicalRoomID, uint subroomID, uint presetID, string subroomName, string presetName, string objectName, string secondaryObjectname, uint objectID,  EIssueType type, EFileAuditErrorCode code, ViewType viewType, EFileAuditNavigationView eFileAuditNavigationView)
        {
            // Builds a device-scoped issue carrying the device's ID and name. Its short and full
            // descriptions come from the code's integer value and its enum name.
            var issue = new FileAudit.Model.Issue(type 
                                                  , device.ID
                                                  , device.Name
                                                  , physicalRoomID
                                                  , subroomID
                                                  , presetID
                                                  , subroomName
                                                  , presetName
                                                  , objectName
                                                  , secondaryObjectname
                                                  , objectID
                                                  , "Short desc - Error : " + ((int)code).ToString()
                                                  , "FullDesc ! Code = " + code.ToString()
                                                  , Group
                                                  , code
                                                  , this
                                                  , viewType
                                                  , eFileAuditNavigationView);

            OnIssueFound?.Invoke(this, issue);
        }


        #region PRIVATE METHODS

        /// <summary>
        /// Validate SFB Connector and add issue for when SFB Credentails are missed
        /// </summary>
        /// <param name="device"></param>
        /// <param name="sfb"></param>
        /// <param name="props"></param>
        private void ValidateForSFBAllocated(Device device, ChannelConnector sfb, CTimpDeviceProps props)
        {
            // validSFBCreds becomes true when a required value is empty, and only then is an issue
            // raised.
            bool validSFBCreds = false;
            // With server auto-detection on, EB4 is raised when either email or password is empty.
            if (props.SkypeBase.AutoDetectServer == true)
            {
                // The phone entry is looked up by the connector's index on the device.
                var phone = props.GetSkypePhone((uint)sfb.ConnectorIndex);
                if (String.IsNullOrEmpty(phone.Email) || String.IsNullOrEmpty(phone.Password))
                {
                    validSFBCreds = true;
                }
                if (validSFBCreds)
                {
                    // The issue names the phone and points to the connector's physical component
                    // in its physical room, with subroom and preset left at 0.
                    CreateNewIssue(device, sfb.PhysicalRoomID, 0, 0, string.Empty, string.Empty, phone.Name, string.Empty, sfb.PhysicalComponentID, EIssueType.Warning, EFileAuditErrorCode.EB4, ViewType.ServerDeviceSFB, EFileAuditNavigationView.ServerDeviceSFB);
                }

            }
            else
            {
                var phone = props.GetSkypePhone((uint)sfb.ConnectorIndex);
                // Without server auto-detection the external address is also required. An empty
                // email, password or ExternalAddress gives EB5 instead of EB4.
                if (String.IsNullOrEmpty(phone.Email) || String.IsNullOrEmpty(phone.Password) || String.IsNullOrEmpty(props.SkypeBase.ExternalAddress))
                {
                    validSFBCreds = true;
                }
                if (validSFBCreds)
                {
                    CreateNewIssue(device, sfb.PhysicalRoomID, 0, 0, string.Empty, string.Empty, phone.Name, string.Empty, sfb.PhysicalComponentID, EIssueType.Warning, EFileAuditErrorCode.EB5, ViewType.ServerDeviceSFB, EFileAuditNavigationView.ServerDeviceSFB);
                }
            }
        }
        #endregion

        #endregion
    }
}
