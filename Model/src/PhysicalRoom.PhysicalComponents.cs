/*
 * Keeps the room's physical components and the names tied to them. Add-on devices are mapped to a
 * component type in AddPLinkDevice and passed to AddPhysicalComponent. That method takes the next
 * ID from NextPhysicalComponentID, picks a name when none is given, and hands the new object to
 * AddExistingPhysicalComponent, which stores it in _physicalComponents, creates its logical
 * component and raises PhysicalComponentAdded. Renames go through RenameNameableObject, which
 * updates the stored object, the linked logical components and output references, tells the
 * subrooms and raises events. Subroom membership is never stored: it is worked out each time from
 * a component's X and Y with Subroom.ContainsPoint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Common;
using Common.Interfaces;
using static Common.Utahsystem;
// TEMP-051 using FileUpConvert;
using Model.Interfaces;
using RmrProtocol_V10;
using RoomRWrappers.Enumerations;
using Common.Devices;

namespace Model
{
    public partial class PhysicalRoom : ModelNotifyChanged, IRoomModel, IRoomResources, IHaveSubroomModel
    {
        /// <summary>
        /// Turns an add-on product ID into a physical component type and adds it at the given
        /// position. The doubles are converted to decimal. Each case passes connector index 0,
        /// enabled true, and the same product ID again as plinkProdID. Six products are handled;
        /// any other product adds nothing and returns 0.
        /// </summary>
        internal uint AddPLinkDevice(PlinkDeviceInfo.PlinkProductID pLinkProductID, uint pLinkDeviceID, DeviceInfo.ProductID connectedDeviceProdID, uint IDofConnectedDevice, string name, double pctFromLeft, double pctFromTop, ushort virtualConnectorIndex)
        {
            // Stays 0 when no case matches, which is what the caller gets back for an unsupported
            // product.
            uint devID = 0;

            switch (pLinkProductID)
            {
                case PlinkDeviceInfo.PlinkProductID.Types_plnkGpio4xPlinkModeID:
                    devID = AddPhysicalComponent(
                        EPhysicalComponentType.Plink_GPIO,
                        name,
                        null, (decimal)pctFromLeft, (decimal)pctFromTop,
                        connectedDeviceProdID,
                        IDofConnectedDevice, 0, true, pLinkDeviceID, PlinkDeviceInfo.PlinkProductID.Types_plnkGpio4xPlinkModeID, virtualConnectorIndex);
                    break;
                case PlinkDeviceInfo.PlinkProductID.Types_plnkAic128PlinkModeID:
                    devID = AddPhysicalComponent(
                          EPhysicalComponentType.Plink_AIC128,
                          name,
                          null, (decimal)pctFromLeft, (decimal)pctFromTop,
                          connectedDeviceProdID,
                          IDofConnectedDevice, 0, true, pLinkDeviceID, PlinkDeviceInfo.PlinkProductID.Types_plnkAic128PlinkModeID, virtualConnectorIndex);
                    break;
                case PlinkDeviceInfo.PlinkProductID.Types_plnkAicIoxPlinkModeID:
                    devID = AddPhysicalComponent(
                            EPhysicalComponentType.Plink_AICIOX,
                            name,
                            null, (decimal)pctFromLeft, (decimal)pctFromTop,
                            connectedDeviceProdID,
                            IDofConnectedDevice, 0, true, pLinkDeviceID, PlinkDeviceInfo.PlinkProductID.Types_plnkAicIoxPlinkModeID, virtualConnectorIndex);
                    break;
                case PlinkDeviceInfo.PlinkProductID.Types_plnkHdbaciPlinkModeID:
                    devID = AddPhysicalComponent(
                            EPhysicalComponentType.Plink_HDBACI,
                            name,
                            null, (decimal)pctFromLeft, (decimal)pctFromTop,
                            connectedDeviceProdID,
                            IDofConnectedDevice, 0, true, pLinkDeviceID, PlinkDeviceInfo.PlinkProductID.Types_plnkHdbaciPlinkModeID, virtualConnectorIndex);
                    break;
                case PlinkDeviceInfo.PlinkProductID.Types_plnkAic440xPlinkModeID:
                    devID = AddPhysicalComponent(
                            EPhysicalComponentType.Plink_AIC440X,
                            name,
                            null, (decimal)pctFromLeft, (decimal)pctFromTop,
                            connectedDeviceProdID,
                            IDofConnectedDevice, 0, true, pLinkDeviceID, PlinkDeviceInfo.PlinkProductID.Types_plnkAic440xPlinkModeID, virtualConnectorIndex);
                    break;

                case PlinkDeviceInfo.PlinkProductID.Types_plnkBfm3PlinkModeID:
                    devID = AddPhysicalComponent(
                            EPhysicalComponentType.Plink_BFM3,
                            name,
                            null, (decimal)pctFromLeft, (decimal)pctFromTop,
                            connectedDeviceProdID,
                            IDofConnectedDevice, 0, true, pLinkDeviceID, PlinkDeviceInfo.PlinkProductID.Types_plnkBfm3PlinkModeID, virtualConnectorIndex);
                    break;
            }

            return devID;
        }

        /// <summary>
        /// The percentages are stored directly as the component's X and Y through a Point, with no
        /// scaling.
        /// </summary>
        internal void MovePLinkDevice(PlinkDeviceInfo.PlinkProductID pLinkProductID, uint pLinkDeviceID, string name, double pctFromLeft, double pctFromTop)
        {
            // Only the GPIO add-on is moved here; any other product is ignored. The device ID is
            // mapped to its physical component ID before the move.
            switch (pLinkProductID)
            {
                case PlinkDeviceInfo.PlinkProductID.Types_plnkGpio4xPlinkModeID:
                    Point pLinkDropLocation = new Point(pctFromLeft, pctFromTop);
                    // GetPlinkDevicePhysCompID gives 0 when no component carries this device ID.
                    // MovePhysicalComponent then changes something only if a component is stored
                    // under key 0.
                    MovePhysicalComponent(GetPlinkDevicePhysCompID(pLinkDeviceID), pLinkDropLocation);
                    break;
            }
        }

        /// <summary>
        /// Renames every physical component carrying this add-on device ID, because one device can
        /// match several components. Mic components keep their own names. An empty deviceName
        /// changes nothing, because RenameNameableObject returns early on it.
        /// </summary>
        internal void RenamePLinkDevice(uint pLinkDevID, string deviceName)
        {
            // AddPhysicalComponent defaults pLinkDevID to 0, so passing 0 here also matches every
            // component added without an add-on device.
            List<PhysicalComponent> physComponents = _physicalComponents.Where(physComponent => physComponent.Value.PLinkDevID == pLinkDevID).Select(physComponent => physComponent.Value).ToList();
            if (physComponents != null && physComponents.Count > 0)
            {
                foreach (PhysicalComponent comp in physComponents)
                {
                    switch (comp.PhysicalComponentType)
                    {
                        // Both mic kinds fall through to continue, so only this loop iteration is
                        // skipped and the remaining components are still renamed.
                        case EPhysicalComponentType.DiscreteMic:
                        case EPhysicalComponentType.ConferenceMic:
                            continue;//skip, do not erase mic name. Will handle consistent naming in LogicalComponent...
                        default:
                            // Goes through the full rename path, so linked logical components get
                            // the direction suffixes and the rename events are raised for each
                            // component.
                            RenameNameableObject(comp, deviceName);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Pushes a beam-forming mount style to the subrooms for each component of the add-on
        /// device. For each component it finds the linked logical component, then calls every
        /// subroom whose area contains the component's position.
        /// </summary>
        public void UpdateBeamFormingMicBeamConfiguration(uint pLinkDevID, EBFMMountStyle beamConfig)
        {
            List<PhysicalComponent> physComponents = _physicalComponents.Where(physComponent => physComponent.Value.PLinkDevID == pLinkDevID).Select(physComponent => physComponent.Value).ToList();
            if (physComponents != null && physComponents.Count > 0)
            {
                // The logical component is the first whose PhysicalComponentID matches. When none
                // matches, FirstOrDefault gives 0, and that 0 is still passed on to the subrooms.
                foreach (PhysicalComponent pComp in physComponents)
                {
                    //get Logical Component
                    uint lCompID = _logicalComponents.Where(pair => pair.Value.PhysicalComponentID == pComp.ID).Select(pair => pair.Value.ID).FirstOrDefault();

                    //get which subroom is encompassing coordinates
                    foreach (KeyValuePair<uint, Subroom> kvp in this.Subrooms)
                    {
                        // Subrooms are not treated as disjoint: every subroom that contains the
                        // point gets the update, not just the first one.
                        if (kvp.Value.ContainsPoint((double)pComp.X, (double)pComp.Y))
                        {
                            kvp.Value.UpdateBeamFormingMicBeamConfiguration(lCompID, beamConfig);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Method to get the PhysicalComponentID of a specific Plink device (0 if there is none).
        /// </summary>
        public uint GetPlinkDevicePhysCompID(uint plinkDevID)
        {
            // Returned when no component carries the device ID, so callers cannot tell "none"
            // apart from a component stored under ID 0.
            uint plinkPhysCompID = 0;
            // When several components share the device ID, the one returned depends on the
            // collection's enumeration order.
            PhysicalComponent PlinkDevice = _physicalComponents.Where(pair => pair.Value.PLinkDevID == plinkDevID).Select(pair => pair.Value).FirstOrDefault();
            if (PlinkDevice != null)
            {
                return PlinkDevice.ID;
            }

            return plinkPhysCompID;
        }

        /// <summary>
        /// Counts stored components of the given type, so each physical component counts as one
        /// channel; an empty room gives 0.
        /// </summary>
        public int GetNumChannels(EPhysicalComponentType physCompType)
        {
            return _physicalComponents.Count(p => p.Value.PhysicalComponentType == physCompType);
        }

        public List<uint> GetPhysicalComponentIDs()
        {
            // ToList makes a new list, so callers can change it without changing the room's keys.
            List<uint> ids = _physicalComponents.Keys.ToList();
            return ids;
        }

        /// <summary>
        /// Collects names from physical components, device resources, room channels and gating
        /// groups in that order. Repeats within or across the collections are kept, not removed.
        /// </summary>
        public List<string> GetAllComponentNames()
        {
            List<string> names = new List<string>();
            foreach (KeyValuePair<uint, PhysicalComponent> pair in _physicalComponents)
            {
                names.Add(pair.Value.Name);
            }
            foreach (KeyValuePair<uint, DeviceResource> pair in _deviceResources)
            {
                names.Add(pair.Value.Name);
            }
            foreach (KeyValuePair<uint, RoomChannel> pair in _roomChannels)
            {
                names.Add(pair.Value.Name);
            }
            foreach (KeyValuePair<uint, GatingGroup> pair in _gatingGroups)
            {
                names.Add(pair.Value.Name);
            }
            return names;
        }

        public List<string> GetAllNonDantePhysicalComponentNames()
        {
            // Leaves out both Dante add-on types; every other type's name is included, repeats and
            // all.
            List<string> names = _physicalComponents.Where(pair => pair.Value.PhysicalComponentType != EPhysicalComponentType.Plink_AIC440XDante && pair.Value.PhysicalComponentType != EPhysicalComponentType.Plink_AIC440XIIDante).Select(pair => pair.Value.Name).ToList();
            return names;
        }

        /// <summary>
        /// Method to get all valid Physical Components in this room
        /// </summary>
        /// <returns>List<PhysicalComponent></returns>
        public List<PhysicalComponent> GetAllPhysicalComponents()
        {
            // The list is new on each call, but the PhysicalComponent objects in it are the room's
            // own, so changing one changes the room.
            return _physicalComponents.Values.ToList();
        }

        public List<PhysicalComponent> GetAllPhysicalComponents(EPhysicalComponentType physCompType)
        {
            return _physicalComponents.Where(pair => pair.Value.PhysicalComponentType == physCompType).Select(pair => pair.Value).ToList();
        }

        /// <summary>
        /// Matches the exact name with ordinal equality. When names repeat (USB and Skype inputs
        /// can share one), the first in enumeration order wins. Gives null when nothing matches.
        /// </summary>
        public PhysicalComponent GetPhysicalComponent(string componentName)
        {
            List<PhysicalComponent> comps = GetAllPhysicalComponents();
            if (comps != null && comps.Count > 0)
            {
                return comps.Where(r => r.Name == componentName).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// Gives null for an unknown ID instead of throwing.
        /// </summary>
        public PhysicalComponent GetPhysicalComponent(uint physCompID)
        {
            if (_physicalComponents.TryGetValue(physCompID, out PhysicalComponent comp))
            {
                return comp;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Method to add a new Physical Component
        /// </summary>
        /// <returns>uint physical component ID</returns>
        public uint AddPhysicalComponent(EPhysicalComponentType physCompType, string physCompName, string baseName, decimal xOffset, decimal yOffset, DeviceInfo.ProductID productID, uint IDofDevice, int connectorIndex, bool isEnabled,
                                                 uint pLinkDevID = 0, PlinkDeviceInfo.PlinkProductID plinkProdID = 0, int plinkVirtualConnectorIndex = 0,
                                                  int danteConnectorNum = 0, int danteIndex = 0,
                                                  uint cardID = 0, ushort cardIndex = 0)
        {
            // A caller-supplied name is used as given, with no check against existing names.
            string name = physCompName;
            // The ID is taken before anything else and the counter moves on with every call, so
            // each added component gets a fresh ID.
            uint newPhysCompID = NextPhysicalComponentID++;
            // Only physical component names are checked for clashes; device resource, channel and
            // gating group names are not.
            List<string> names = _physicalComponents.Select(pair => pair.Value.Name).ToList();

            // Naming logic runs only when no name was supplied; a caller's baseName then takes
            // priority over the type default.
            if (String.IsNullOrEmpty(physCompName))
            {
                // Types not listed in the switch leave baseName null, and the numbered name below
                // then falls back to the type's enum name.
                if (string.IsNullOrEmpty(baseName))
                {
                    switch (physCompType)
                    {
                        case EPhysicalComponentType.Mic:
                            baseName = Properties.Resources.PhysRoomDefaultMicNameStr;
                            break;
                        case EPhysicalComponentType.BasicMic:
                            baseName = Properties.Resources.PhysRoomDefaultBasicMicNameStr;
                            break;
                        case EPhysicalComponentType.StandardMic:
                            baseName = Properties.Resources.PhysRoomDefaultStandardMicNameStr;
                            break;
                        case EPhysicalComponentType.Line:
                            baseName = Properties.Resources.PhysRoomDefaultLineNameStr;
                            break;
                        case EPhysicalComponentType.SpeakerOutput:
                        case EPhysicalComponentType.GenericOutput:
                            baseName = Properties.Resources.PhysRoomDefaultOutputNameStr;
                            break;
                        case EPhysicalComponentType.TelcoOutput:
                            baseName = Properties.Resources.PhysRoomDefaultTelcoNameStr;
                            break;
                        case EPhysicalComponentType.UsbAudioIn:
                            baseName = Properties.Resources.PhysRoomDefaultUSBNameStr;
                            break;
                        case EPhysicalComponentType.USBXVA:
                            baseName = Properties.Resources.PhysRoomDefaultXUSBNameStr;
                            break;
                        case EPhysicalComponentType.VideoInput:
                            baseName = Properties.Resources.DeviceDefaultVOIPNameStr;
                            break;
                        case EPhysicalComponentType.SkypeInput:
                            baseName = Properties.Resources.DeviceDefaultSkypeNameStr;
                            break;
                        case EPhysicalComponentType.MonoConferenceMic:
                            baseName = Properties.Resources.PhysRmDefaultSpkrOutputName;
                            break;
                    }
                }
                // USB and Skype inputs take the base name without a number, so repeats of these
                // may share a name; the others get the first free numbered name from the base,
                // starting at 1 (a type with no default base takes its type's name).
                if (physCompType == EPhysicalComponentType.UsbAudioIn || physCompType == EPhysicalComponentType.USBXVA || physCompType == EPhysicalComponentType.SkypeInput)
                {
                    // These three types all have a default base in the switch, so unless the
                    // caller gives a baseName, each new one gets the same resource string.
                    name = baseName;
                }
                else
                {
                    // GetNextAvailableName is given start number 1 and the snapshot of current
                    // names, so the choice depends on which numbers are already taken.
                    name = GetNextAvailableName(baseName ?? physCompType.ToString(), 1, names);
                }
            }

            // The secondary name starts empty, and the Dante and card values are passed through
            // unchanged.
            PhysicalComponent audioComponent = new PhysicalComponent(newPhysCompID, physCompType, name, "",
                                                                        xOffset, yOffset, productID, IDofDevice,
                                                                        connectorIndex, pLinkDevID, plinkProdID, plinkVirtualConnectorIndex,
                                                                        cardID, cardIndex, isEnabled, danteConnectorNum, danteIndex, true);
            // By the time the ID is returned, the component is stored, its logical component
            // exists and PhysicalComponentAdded has been raised.
            AddExistingPhysicalComponent(audioComponent);
            return newPhysCompID;
        }

        /// <summary>
        /// Method to add existing physical component.
        /// </summary>
        private void AddExistingPhysicalComponent(PhysicalComponent audioComponent)
        {
            // The same object is not stored twice, but its logical component is still created and
            // the event still raised when it was already present.
            if (!_physicalComponents.ContainsValue(audioComponent))
            {
                _physicalComponents.Add(audioComponent.ID, audioComponent);
            }
            // The logical component is built from the component's product ID, which ties it to the
            // device it belongs to.
            AddLogicalComponent(audioComponent.ProductID, audioComponent);

            // Raised last, so handlers find both the physical component and its logical component
            // in place.
            if (this.PhysicalComponentAdded != null)
            {
                PhysicalComponentAdded(audioComponent);
            }
        }

        /// <summary>
        /// Method to move a PhysicalComponent
        /// </summary>
        public void MovePhysicalComponent(uint physComponentID, Point dropLocation)
        {
            // An unknown ID leaves temp null, and the method returns without raising anything.
            _physicalComponents.TryGetValue(physComponentID, out PhysicalComponent temp);
            if (temp != null)
            {
                // Point holds doubles, so both coordinates are converted to decimal to match how
                // positions are stored.
                temp.X = (decimal)dropLocation.X;
                temp.Y = (decimal)dropLocation.Y;

                // Raised only after both coordinates are set, so handlers never see a half-moved
                // component.
                if (this.PhysicalComponentModified != null)
                {
                    this.PhysicalComponentModified(physComponentID);
                }
            }
        }

        /// <summary>
        /// Method to get the name of the nameable object.
        /// </summary>
        public string GetNameableObjectBaseName(INameableObject nameableObject)
        {
            // Only physical components are looked up. A null object, an unknown ID, or a nameable
            // of another kind whose ID is not a physical component key all give an empty string.
            if (nameableObject != null)
            {
                if (!_physicalComponents.ContainsKey(nameableObject.NameableID))
                {
                    return string.Empty;
                }

                return _physicalComponents[nameableObject.NameableID].Name;
            }

            return string.Empty;
        }

        /// <summary>
        /// Renames a physical component by its ID (its secondary name, as a unit's Dante label, when
        /// isSecondaryName), as RenameNameableObject does; an unknown ID changes nothing.
        /// </summary>
        public void RenamePhysicalComponent(uint physCompID, string newName, bool isSecondaryName)
        {
            PhysicalComponent physComp;
            if (_physicalComponents.TryGetValue(physCompID, out physComp))
            {
                RenameNameableObject(physComp, newName, isSecondaryName);
            }
        }

        /// <summary>
        /// Renames a gating group by its ID, as RenameNameableObject does; an unknown ID changes nothing.
        /// </summary>
        public void RenameGatingGroup(uint gatingGroupID, string newName)
        {
            GatingGroup gatingGroup;
            if (_gatingGroups.TryGetValue(gatingGroupID, out gatingGroup))
            {
                RenameNameableObject(gatingGroup, newName);
            }
        }

        /// <summary>
        /// Renames a device resource (a block) by its ID, as RenameNameableObject does; an unknown ID
        /// changes nothing.
        /// </summary>
        public void RenameDeviceResource(uint devResID, string newName)
        {
            DeviceResource devRes;
            if (_deviceResources.TryGetValue(devResID, out devRes))
            {
                RenameNameableObject(devRes, newName);
            }
        }

        /// <summary>
        /// method to change the name of the object.
        /// </summary>
        /// <param name="nameableObject">Object to be renamed.</param>
        /// <param name="name">new name</param>
        internal bool RenameNameableObject(INameableObject nameableObject, string name, bool isSecondaryName = false)
        {
            // A null object reports failure, while an empty name reports success without changing
            // anything.
            if (nameableObject == null)
            {
                return false;
            }

            // Stays empty for secondary-name changes and for component boxes, so the event args
            // then carry an empty old name.
            string oldName = string.Empty;

            if (name == string.Empty)
            {
                return true;
            }

            switch (nameableObject.NameableObjectType)
            {
                // Both physical component kinds take this path. The logical components are updated
                // even when the ID is not found among the physical components.
                case ENameableObjectType.PhysicalComponent:
                case ENameableObjectType.AICPhysicalComponent:
                    if (_physicalComponents.ContainsKey(nameableObject.NameableID))
                    {
                        if (isSecondaryName)
                        {
                            _physicalComponents[nameableObject.NameableID].SecondaryName = name;
                        }
                        else
                        {
                            oldName = _physicalComponents[nameableObject.NameableID].Name;
                            _physicalComponents[nameableObject.NameableID].Name = name;
                        }
                    }

                    // Each logical component gets the new name plus a suffix from its type and
                    // Index. Renaming to "Podium" gives a Mic with Index 0 "Podium_L_Rx", a Line
                    // with Index 0 "Podium_L_Tx", and a LineOutput "Podium_Tx". Types not listed
                    // keep plain "Podium".
                    List<LogicalComponent> lComponents = _logicalComponents.Where(pair => pair.Value.PhysicalComponentID == nameableObject.NameableID).Select(pair => pair.Value).ToList();
                    if (lComponents != null && lComponents.Count > 0)
                    {
                        foreach (LogicalComponent comp in lComponents)
                        {
                            if (isSecondaryName)
                            {
                                comp.SecondaryName = name;
                            }
                            else
                            {
                                comp.Name = name;

                                // Video and Skype inputs get a side tag first and then "_Rx"
                                // below. A VideoInput with Index 1 ends up "Podium_R_Rx".
                                if (comp.LogicalComponentType == ELogicalComponentType.VideoInput || comp.LogicalComponentType == ELogicalComponentType.SkypeInput)
                                {
                                    if (comp.Index == 0)
                                    {
                                        comp.Name += "_L";
                                    }
                                    else
                                    {
                                        comp.Name += "_R";
                                    }
                                }
                                // One-way inputs get "_Rx". The stereo types are split below by
                                // Index, with 0 as left and any other value as right.
                                if (comp.LogicalComponentType == ELogicalComponentType.DiscreteMic || comp.LogicalComponentType == ELogicalComponentType.SpeakerInput || comp.LogicalComponentType == ELogicalComponentType.FarEndInput || comp.LogicalComponentType == ELogicalComponentType.VideoInput || comp.LogicalComponentType == ELogicalComponentType.SkypeInput)
                                {
                                    comp.Name += "_Rx";
                                }
                                else if (comp.LogicalComponentType == ELogicalComponentType.Mic || comp.LogicalComponentType == ELogicalComponentType.Telco)
                                {
                                    if (comp.Index == 0)
                                    {
                                        comp.Name += "_L_Rx";
                                    }
                                    else
                                    {
                                        comp.Name += "_R_Rx";
                                    }
                                }
                                else if (comp.LogicalComponentType == ELogicalComponentType.LineOutput || comp.LogicalComponentType == ELogicalComponentType.SpeakerOutput || comp.LogicalComponentType == ELogicalComponentType.DiscreteMicOutput || comp.LogicalComponentType == ELogicalComponentType.VideoOutput || comp.LogicalComponentType == ELogicalComponentType.SkypeOutput)
                                {
                                    comp.Name += "_Tx";
                                }
                                else if (comp.LogicalComponentType == ELogicalComponentType.Line || comp.LogicalComponentType == ELogicalComponentType.Speaker)
                                {
                                    if (comp.Index == 0)
                                    {
                                        comp.Name += "_L_Tx";
                                    }
                                    else
                                    {
                                        comp.Name += "_R_Tx";
                                    }
                                }

                                // Every subroom is told about the new name, whatever the
                                // component's position; output references below only reach the
                                // subrooms that contain them.
                                foreach (KeyValuePair<uint, Subroom> anpair in this.Subrooms)
                                {
                                    anpair.Value.UpdatePropertyObjectName(comp);
                                }
                            }
                        }
                    }

                    // Also raised for a secondary-name change. In that case oldName is empty and
                    // name is the new secondary name.
                    if (PhysicalComponentRenamed != null)
                    {
                        PhysicalComponentRenamed(oldName, name);
                    }

                    break;
                // Renames the resource only if its ID is stored, then gives each subroom the
                // resource object itself.
                case ENameableObjectType.DeviceResource:
                    if (_deviceResources.ContainsKey(nameableObject.NameableID))
                    {
                        oldName = _deviceResources[nameableObject.NameableID].Name;
                        _deviceResources[nameableObject.NameableID].Name = name;

                        foreach (KeyValuePair<uint, Subroom> anpair in this.Subrooms)
                        {
                            anpair.Value.UpdatePropertyObjectName(_deviceResources[nameableObject.NameableID]);
                        }
                    }
                    break;
                case ENameableObjectType.OutputRef:
                    // For output references, the nameable ID is the output's physical component
                    // ID, and every reference to that output is renamed.
                    List<OutputRef> oRefs = _outputRefs.Where(pair => pair.Value.OutputPhysCompID == nameableObject.NameableID).Select(pair => pair.Value).ToList();
                    if (oRefs != null && oRefs.Count > 0)
                    {
                        string newName = name;
                        // Names over 50 characters are cut to their first 49. A 60-character name
                        // keeps 49, while a name of exactly 50 is kept whole.
                        if (newName.Length > 50)
                        {
                            newName = newName.Substring(0, 49);
                        }

                        // The old name is the output's physical component name, which each
                        // reference name starts with.
                        oldName = _physicalComponents[nameableObject.NameableID].Name;
                        // The old name is shortened by the same rule, so its length matches the
                        // prefix as it was written into the reference names.
                        string strToRemove = oldName;
                        if (strToRemove.Length > 50)
                        {
                            strToRemove = strToRemove.Substring(0, 49);
                        }

                        foreach (OutputRef oRef in oRefs)
                        {
                            // Swaps the old prefix for the new one and keeps the rest. With old
                            // "Out", new "Spk" and reference "Out_A", the result is "Spk_A". A
                            // reference name shorter than the prefix makes Substring throw.
                            oRef.Name = newName + oRef.Name.Substring(strToRemove.Length);

                            foreach (KeyValuePair<uint, Subroom> anpair in this.Subrooms)
                            {
                                // Only subrooms whose area contains the output component's
                                // position are told about the renamed reference.
                                if (anpair.Value.ContainsPoint((double)_physicalComponents[oRef.OutputPhysCompID].X, (double)_physicalComponents[oRef.OutputPhysCompID].Y))
                                {
                                    anpair.Value.HandleRenameOutputRef(oRef.ID, oRef.Name);
                                }
                            }
                        }
                    }

                    break;
                // Gating groups are renamed in place, with no subroom update.
                case ENameableObjectType.GatingGroup:
                    if (_gatingGroups.ContainsKey(nameableObject.NameableID))
                    {
                        oldName = _gatingGroups[nameableObject.NameableID].Name;
                        _gatingGroups[nameableObject.NameableID].Name = name;
                    }
                    break;
                case ENameableObjectType.PhysicalGroup:
                case ENameableObjectType.SelfContainedMaxObject:
                case ENameableObjectType.LogicalGroup:
                case ENameableObjectType.RmrGroupType_ComponentGroup:
                    // The old name is read here, but RenameComponentGroup is called even when no
                    // group with this ID exists.
                    ComponentGroup group = this.ComponentGroups.Values.Where(grp => grp.ID == nameableObject.NameableID).FirstOrDefault();
                    if (group != null)
                    {
                        oldName = group.Name;
                    }
                    this.RenameComponentGroup(nameableObject.NameableID, name);
                    break;
                case ENameableObjectType.ComponentBox:
                    // The old name is not read for component boxes, so it stays empty in the
                    // event.
                    this.RenameComponentBox(nameableObject.NameableID, name);
                    break;
                default:
                    // Unhandled types report failure and raise no event.
                    return false;
            }
            // Raised for every handled type, even when the target ID was not found in its
            // collection.
            if (ObjectNameChanged != null)
            {
                ObjectNameChanged(new ObjectNameChangedEventArg(oldName, name, nameableObject.NameableID, nameableObject.NameableObjectType));
            }

            return true;
        }

        /// <summary>
        /// Changes no stored name; it only raises ObjectNameChanged with the caller's old and new
        /// names. It applies the same null and empty checks as RenameNameableObject.
        /// </summary>
        internal bool RenameNameCamera(INameableObject nameableObject, string oldName, string newName, bool isSeccondaryName = false)
        {
            if (nameableObject == null)
            {
                return false;
            }

            if (newName == string.Empty)
            {
                return true;
            }

            if (ObjectNameChanged != null)
            {
                ObjectNameChanged(new ObjectNameChangedEventArg(oldName, newName, nameableObject.NameableID, nameableObject.NameableObjectType));
            }

            return true;
        }

        /// <summary>
        /// Method to assign a secondary name to a physical component.
        /// </summary>
        public bool AssignPhysicalComponentSecondaryName(uint physComponentID, string secondaryName)
        {
            // An empty secondary name reports success without changing anything.
            if (secondaryName == string.Empty)
            {
                return true;
            }

            if (_physicalComponents.ContainsKey(physComponentID))
            {
                _physicalComponents[physComponentID].SecondaryName = secondaryName;
            }

            // The logical components get the secondary name even when the physical ID is unknown.
            // Unlike the secondary path in RenameNameableObject, no event is raised here.
            List<LogicalComponent> lComponents = _logicalComponents.Where(pair => pair.Value.PhysicalComponentID == physComponentID).Select(pair => pair.Value).ToList();
            if (lComponents != null && lComponents.Count > 0)
            {
                foreach (LogicalComponent comp in lComponents)
                {
                    comp.SecondaryName = secondaryName;
                }
            }

            return true;
        }

        /// <summary>
        /// Method to get the lowest physical Y coordinate of components in this room...
        /// </summary>
        public decimal GetLowestPhysicalComponentCoordinate()
        {
            // An empty room gives 0 rather than letting Max throw on an empty sequence.
            if (_physicalComponents.Count == 0)
            {
                return 0;
            }
            // Gives the largest Y; components at Y 10, 40 and 25 give 40.
            return _physicalComponents.Values.Max(physComp => physComp.Y);
        }

        public List<PhysicalComponent> GetPhysicalComponentsForSubroom(uint subroomID)
        {
            if (this.IsSystemRoom)
            {
                //For System Room, which has no subrooms, GetPhysicalComponentsForSubroom simply
                //returns all physical components, which are equal to the logicals
                return GetAllPhysicalComponents();
            }

            List<PhysicalComponent> comps = new List<PhysicalComponent>();
            // An unknown subroom ID gives an empty list. A component inside overlapping subrooms
            // shows up in each of their lists.
            if (Subrooms.TryGetValue(subroomID, out Subroom subroom))
            {
                foreach (KeyValuePair<uint, PhysicalComponent> pair in _physicalComponents)
                {
                    if (subroom.ContainsPoint((double)pair.Value.X, (double)pair.Value.Y))
                    {
                        comps.Add(pair.Value);
                    }
                }
            }

            return comps;
        }

        /// <summary>
        /// Method to move a PhysicalComponent out of one subroom and into another.
        /// </summary>
        public void MovePhysicalComponentWithinRoom(uint physComponentID, string newSubroomName)
        {
            // Looks the subroom up by name and passes its ID to the ID-based overload.
            MovePhysicalComponentWithinRoom(physComponentID, GetSubroom(newSubroomName).ID);
        }
    }
}
