using Common;
using Common.Devices;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using static Common.Devices.PlinkDeviceInfo;
using static RmrProtocol_V10.Constants;
using CommonResources.Properties;
using EDataType = RmrProtocol_V10.Constants.EDataType;


namespace Model.Utilities
{
    /// <summary>
    /// Conversions between logical components and device location IDs, channel name expansion, and
    /// checks for user-entered names.
    /// </summary>
    public class ModelUtils
    {
        public enum EValidateNameResults { Success, Blank, InvalidCharacters, NotUnique }

        /// <summary>
        /// This function converts the logical component to a locationID object.
        /// </summary>
        /// <param name="physRoom">PhysicalRoom where logical component resides.</param>
        /// <param name="logComp">LogicalComponent that needs to have a corresponding locationID created.</param>
        /// <returns>Returns a locationID object. NOTE: Returns null object if logicalComponent is not a physical channel.</returns>
        public static CLocationID GenerateLocIDForLogicalComponent(PhysicalRoom physRoom, LogicalComponent logComp)
        {
            // Throws if the physical component is not found, because the result is dereferenced
            // without a null check.
            PhysicalComponent physicalComponent = physRoom.GetPhysicalComponent(logComp.PhysicalComponentID);
            CLocationID locID = new CLocationID();
            CIDNode idNodeCTARU = new CIDNode()
            {
                ObjectID = physicalComponent.IDofDevice,
                Type = (UInt16)(PLinkDeviceObjectFactory.DeviceProductIDToRoomRDevice(physicalComponent.ProductID))
            };

            CIDNode[] idNodes;

            // A nonzero PLink device ID means the channel sits behind a PLink device, so the path
            // gets an extra middle node. The result is device, hub, channel (three nodes) or
            // device, channel (two nodes).
            if (physicalComponent.PLinkDevID != 0)
            {
                idNodes = new CIDNode[3];

                CIDNode idNodeHub = new CIDNode()
                {
                    ObjectID = (uint)physicalComponent.PLinkVirtualConnectorIndex,
                    Type = (UInt16)(PLinkDeviceObjectFactory.PlinkDeviceProductIDToRoomRPlinkDevice(physicalComponent.PLinkProductID))
                };
                idNodes[1] = idNodeHub;

                CIDNode idNodeLogComp = new CIDNode()
                {
                    ObjectID = (uint)physicalComponent.DeviceConnectorIndex,
                    Type = (UInt16)(LogicalComponentTypeToRoomRObjectID(logComp.LogicalComponentType))
                };
                idNodes[2] = idNodeLogComp;

            }
            else
            {
                idNodes = new CIDNode[2];
                CIDNode idNodeLogComp = new CIDNode()
                {
                    ObjectID = (uint)physicalComponent.DeviceConnectorIndex,
                    Type = (UInt16)(LogicalComponentTypeToRoomRObjectID(logComp.LogicalComponentType))
                };
                idNodes[1] = idNodeLogComp;
            }

            // The device node always goes first. The lookup below relies on IDNode[0] holding the
            // device ID.
            idNodes[0] = idNodeCTARU;
            locID.VersionNumber = 0x01; // Shouldn't ever have to change since this function should be called
                                        // after all the rooms are converted and sent to the room.
                                        // Setting it to 1 should be correct.
            locID.IDNode = idNodes;
            // The total size is taken from the serialized payload header, so it must be set after
            // IDNode is assigned.
            locID.GetPayloadData(out C1Packet.SPayload p);
            locID.TotalSize = p.Header.PayloadLength;

            return locID;
        }

        /// <summary>
        /// This function takes a locationID and determines which if any logical components that make up the nodes are in the room.
        /// </summary>
        /// <param name="physRoom">PhysicalRoom where logical component resides.</param>
        /// <param name="locationID">The CLocationID object.</param>
        /// <returns>Returns a LogicalComponent ID or 0 if not found.</returns>
        public static uint GetLogicalComponentIDFromLocID(PhysicalRoom physRoom, CLocationID locationID)
        {
            // The lookup works on a copy, so trimming the nodes below leaves the caller's location
            // ID unchanged.
            CLocationID lid = new CLocationID(locationID);
            if (!(physRoom.GetRmrObject().GetLocalObject(lid) is IRChannel channel))
            {
                // If the full path does not resolve to a channel, the last node is dropped and the
                // lookup is tried once more. For example, device, hub, channel is retried as
                // device, hub.
                CIDNode[] nodes = lid.IDNode;
                // A location ID with no nodes would make the new length -1 here and throw.
                Array.Resize(ref nodes, nodes.Length - 1);
                lid.IDNode = nodes;
                channel = physRoom.GetRmrObject().GetLocalObject(lid) as IRChannel;
            }

            if (channel == null)
            {
                return 0;
            }

            Dictionary<RmrProtocol_V10.Constants.EDataType, Common.Utahsystem.ELogicalComponentType> logicalConverter = new Dictionary<RmrProtocol_V10.Constants.EDataType, Common.Utahsystem.ELogicalComponentType>()
            {
                {EDataType.e360DialogMicrophone, Common.Utahsystem.ELogicalComponentType.e360DialogMicrophone },
                {EDataType.e360DialogSpeaker, Common.Utahsystem.ELogicalComponentType.e360DialogSpeakerOutput },
                {EDataType.eBeamformingArray,  Common.Utahsystem.ELogicalComponentType.eBeamformingArray },
                {EDataType.eBeamformingSpeaker, Common.Utahsystem.ELogicalComponentType.eBeamformingSpeaker },
                {EDataType.eBeamformingTracker, Common.Utahsystem.ELogicalComponentType.eBeamformingTracker },
                {EDataType.eBMAMic,  Common.Utahsystem.ELogicalComponentType.e360BMAMic },
                {EDataType.eBMASpeaker,  Common.Utahsystem.ELogicalComponentType.e360BMASpeaker },
                {EDataType.eBMASound,  Common.Utahsystem.ELogicalComponentType.eBMASound },
                {EDataType.eBMAVLAccess,  Common.Utahsystem.ELogicalComponentType.e360BMAVL },
                {EDataType.eCTBeamFormingMic,  Common.Utahsystem.ELogicalComponentType.eCTBeamFormingMicrophone },
                {EDataType.eCTHSpeaker,  Common.Utahsystem.ELogicalComponentType.eCTHSpeaker },
                {EDataType.eLineCodec,  Common.Utahsystem.ELogicalComponentType.eLineCodec },
                {EDataType.eMic,  Common.Utahsystem.ELogicalComponentType.eMicrophone },
                {EDataType.eTelCodec,  Common.Utahsystem.ELogicalComponentType.eTelco },
                {EDataType.eVoipDevice,  Common.Utahsystem.ELogicalComponentType.eVoip },
                {EDataType.eCTSpeaker,  Common.Utahsystem.ELogicalComponentType.eCTSpeaker },
                {EDataType.eSpeaker,  Common.Utahsystem.ELogicalComponentType.eSpeaker },
                {EDataType.eHubRack,  Common.Utahsystem.ELogicalComponentType.eHubRack },
                {EDataType.eExpansionRack,  Common.Utahsystem.ELogicalComponentType.eExpansionRack } };

            foreach (LogicalComponent lc in physRoom.GetLogicalComponents(Common.Utahsystem.ELogicalComponentType.eALL))
            {
                // A match on channel name wins over any structural match.
                if (lc.Name == channel.ChannelName)
                {
                    return lc.ID;
                }

                // Check if the IDofDevice matches before checking the whole thing.
                if (lc.IDofDevice == lid.IDNode[0].ObjectID)
                {
                    // The indexer throws KeyNotFoundException for a third-node type that is not in
                    // the converter table. Add new channel types to the table before they can
                    // appear here.
                    if ((lid.IDNode.Length >= 3) &&
                        (lid.IDNode[1].ObjectID == (ushort)lc.PlinkVirtualConnectorIndex) &&
                        (logicalConverter[(EDataType)lid.IDNode[2].Type] == lc.LogicalComponentType))
                    {
                        // Beamforming and BMA types number their channels from 1 on the wire and
                        // from 0 in the model. For example, a node ObjectID of 3 matches Index 2.
                        if (IsBMACTComponent(lc.LogicalComponentType))
                        {
                            if ((lid.IDNode[2].ObjectID - 1) == lc.Index)
                            {
                                return lc.ID;
                            }
                        }
                        else
                        {
                            if (lid.IDNode[2].ObjectID == lc.Index)
                            {
                                return lc.ID;
                            }
                        }
                    }

                    // These checks read IDNode[1], so a location ID with only one node throws
                    // here.
                    if ((EDataType.eHubRack == (EDataType)lid.IDNode[1].Type) && (lc.Index == lid.IDNode[1].ObjectID))
                    {
                        return lc.ID;
                    }

                    if ((EDataType.eExpansionRack == (EDataType)lid.IDNode[1].Type) && (lc.Index == lid.IDNode[1].ObjectID))
                    {
                        return lc.ID;
                    }
                }
            }

            return 0; // Not found
        }

        /// <summary>
        /// Types whose wire channel index is one higher than the model index.
        /// </summary>
        private static bool IsBMACTComponent(Common.Utahsystem.ELogicalComponentType logicalComponentType)
        {
            if ((logicalComponentType == Common.Utahsystem.ELogicalComponentType.eBeamformingArray) ||
                (logicalComponentType == Common.Utahsystem.ELogicalComponentType.eBeamformingSpeaker) ||
                (logicalComponentType == Common.Utahsystem.ELogicalComponentType.eBeamformingTracker) ||
                (logicalComponentType == Common.Utahsystem.ELogicalComponentType.e360BMAMic) ||
                (logicalComponentType == Common.Utahsystem.ELogicalComponentType.e360BMASpeaker) ||
                (logicalComponentType == Common.Utahsystem.ELogicalComponentType.e360BMAVL) ||
                (logicalComponentType == Common.Utahsystem.ELogicalComponentType.e360DialogMicrophone))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only these types have a mapping. All other types fall back to eMic, so an unmapped type
        /// produces a node typed as a microphone.
        /// </summary>
        private static RmrProtocol_V10.Constants.EDataType LogicalComponentTypeToRoomRObjectID(Common.Utahsystem.ELogicalComponentType logCompType)
        {
            switch (logCompType)
            {
                case Common.Utahsystem.ELogicalComponentType.eCTSpeaker:
                    return EDataType.eCTSpeaker;
                case Common.Utahsystem.ELogicalComponentType.e360BMASpeaker:
                    return EDataType.eBMASpeaker;
                case Common.Utahsystem.ELogicalComponentType.eMicrophone:
                    return EDataType.eMic;
                case Common.Utahsystem.ELogicalComponentType.eSpeaker:
                    return EDataType.eSpeaker;
                case Common.Utahsystem.ELogicalComponentType.eHubRack:
                    return EDataType.eHubRack;
                case Common.Utahsystem.ELogicalComponentType.eExpansionRack:
                    return EDataType.eExpansionRack;

                default:
                    return EDataType.eMic;
            }
        }

        /// <summary>
        /// Plink type generic call with the PlinkProductID.
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="plinkType"></param>
        /// <returns></returns>
        public static List<string> GetAllListChannelWithinSuffix(string objectName, PlinkProductID plinkType)
        {
            // The USB bridge variant adds a base-name prefix to each derived channel. For example,
            // object "A" with prefix "P" gives "A", "P_A_L_Rx", "P_A_R_Rx", "P_A_L_Tx" and
            // "P_A_R_Tx".
            if (plinkType == PlinkProductID.eObTrsfrDualPairBdg)        // usually prefixed by USB Bridge
            {
                string prefix = Common.Utahsystem.PhysicalComponentDefaultBaseName[15];
                return new List<string>() { objectName, prefix + "_" + objectName + "_L_Rx", prefix + "_" + objectName + "_R_Rx",
                                                        prefix + "_" + objectName + "_L_Tx", prefix + "_" + objectName + "_R_Tx" };
            }
            else if (plinkType == PlinkProductID.eRole5TelcoMix)
            {
                return new List<string>() { objectName, objectName + "_L_Rx", objectName + "_R_Rx", objectName + "_Tx" };
            }
            else
            {
                return new List<string>() { objectName };
            }
        }

        /// <summary>
        /// A generic way to handle the case where the physical component has more extensions when pull is first clicked 
        /// because the channel extensions are different.
        /// Plink Device type.
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="physCompType"></param>
        /// <returns></returns>
        public static List<string> GetAllListChannelWithinSuffix(string objectName, EPhysicalComponentType physCompType)
        {
            // The bare object name is always the first entry, and other component types return
            // only that name.
            if ((physCompType == EPhysicalComponentType.eCTAudioRouterUnit) ||
                (physCompType == EPhysicalComponentType.eTelcoCard) ||
                (physCompType == EPhysicalComponentType.eVoipCard))       // Channels: P, P_Rx, P_Tx
            {
                return new List<string>() { objectName, objectName + "_Rx", objectName + "_Tx" };
            }
            else if (physCompType == EPhysicalComponentType.eUsbBridge)     // Channels: P, P_L_Rx, P_R_Rx, P_L_Tx, P_R_Tx
            {
                return new List<string>() { objectName, objectName + "_L_Rx", objectName + "_R_Rx",
                                                        objectName + "_L_Tx", objectName + "_R_Tx" };
            }
            else if (physCompType == EPhysicalComponentType.eRole5Telco)     // Channels: P, P_L_Rx, P_R_Rx, P_Tx
            {
                return new List<string>() { objectName, objectName + "_L_Rx", objectName + "_R_Rx", objectName + "_Tx" };
            }
            else
            {
                return new List<string>() { objectName };
            }
        }

        /// <summary>
        /// This function finds the FileNameConflictList. The list is made up of the all the deviceNames and names in locations that can't be the same as the filename.
        /// </summary>
        /// <param name="kernel">This Kernel that we can get the base room from.</param>
        public static List<string> GetEPAFileNameConflictList(Kernel kernel)
        {
            // Returns an empty list when there is no system room.
            List<string> nameList = new List<string>();
            PhysicalRoom baseRoom = kernel.GetSystemRoom();

            if (baseRoom != null)
            {
                nameList.AddRange(kernel.GetDeviceNames());                 // Names from device mapping.
                nameList.AddRange(kernel.GetAllObjectNames());              // Rack, PLink and Logical Component Names.
                nameList.AddRange(baseRoom.GetAllMacroNames());             // Macro Names.
                nameList.AddRange(baseRoom.GetBaseSubroom().GetPresetNames());    // Default Subroom Preset Names.
                nameList.AddRange(baseRoom.GetComponentGroupNames());         // Component Group Names.

                foreach (GPIOPin gpioPin in kernel.GetAllGPIOPins())        // Names from GPIO.
                {
                    nameList.Add(gpioPin.Name);
                }

                // This step relies on the device mapping having already set the physical room.
                nameList.AddRange(baseRoom.GetAllNonDantePhysicalComponentNames());      // Names from the base room (odd ones).
                                                                                //  This has to come after the physical room is set for device mapping.
            }

            // Names are lowercased before duplicates are removed, so the comparison ignores case.
            // A null name would throw here.
            return nameList.Select(r => r.ToLowerInvariant()).OrderBy(r => r).Distinct().ToList();
        }

        public static EValidateNameResults ValidateName(List<string> existingNames, string originalName, string newName)
        {
            //Can't be blank
            if (string.IsNullOrEmpty(newName))
            {
                return EValidateNameResults.Blank;
            }

            // Must be alphanumeric
            Regex regex = new Regex(new Common.UtahsystemRegex().GENERIC_NAME_REGEX);
            if (!regex.IsMatch(newName))
            {
                return EValidateNameResults.InvalidCharacters;
            }

            // Must be unique. If the name does not change, it's ok to have an existing name.
            if (existingNames.Where(r => r.ToLowerInvariant() != originalName.ToLowerInvariant()).ToList().Select(r => r.ToLowerInvariant()).Contains(newName.ToLowerInvariant()))
            {
                return EValidateNameResults.NotUnique;
            }

            return EValidateNameResults.Success;
        }

        /// <summary>
        /// Fills in a list of subroom indexes to indicate whether they are in the partition.
        /// If EPA doesn't have it, assume it's not in partition.
        /// </summary>
        /// <param name="physicalRoom">Base room.</param>
        /// <param name="subroom">Partition to check.</param>
        /// <returns>List of Subroom with their indexes.</returns>
        public static List<AtomicSubroom> GetAtomicSubroomsInPartition(PhysicalRoom physicalRoom, Subroom subroom)
        {
            List<AtomicSubroom> partitions = new List<AtomicSubroom>();
            foreach (Subroom sr in physicalRoom.GetAtomicSubroomList())
            {
                // If the x location is between partition left and right, then it's in the partition.
                if ((sr.TopLeft.X >= subroom.TopLeft.X) && (sr.BottomRight.X <= subroom.BottomRight.X))
                {
                    // The subroom ID is used as an index into the symbol table, so the ID has to
                    // be a valid index there.
                    partitions.Add(new AtomicSubroom((int)sr.ID, true));
                }
                else
                {
                    partitions.Add(new AtomicSubroom((int)sr.ID, false));
                }
            }

            return partitions;
        }
    }
}
