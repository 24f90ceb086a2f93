/*
 * Loads a CKernel's state from an XElement in two passes that must stay in this order. First every
 * root attribute is read, setting plain properties, the Next...ID counters and one _...Count field
 * per child array. Only then are child elements read, because each array case sizes its array from
 * the count set in the first pass. Array items are placed by their XmlArrayIndex attribute and
 * filled by each item's own FromXml, single child objects are filled in place, and anything with
 * no matching case is kept in _UnknownAttributes or _UnknownNodes. When sendNotifications is
 * false, _SendNotification stays off for the whole load and is turned back on at every exit, and
 * ReadNewerXml runs as the last step.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public partial class CKernel : IRRoomRObj, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Returns true only when every nested FromXml that ran returned true and ReadNewerXml
        /// returned true. A nested false returns at once and leaves the rest of the XML unread.
        /// Exceptions raised while parsing are not turned into false. One example is a non-numeric
        /// value for a uint attribute. Such exceptions propagate after the catch below has restored
        /// the notification flag. isCopy protects this object's Name and ID and is handed down to
        /// array items, as is sendNotifications.
        /// </summary>
        public virtual bool FromXml(System.Xml.Linq.XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            // OK only becomes false from a nested FromXml result, and each such false returns at
            // once. So OK is still true whenever the code reaches ReadNewerXml.
            bool OK = true;
            // Both lists are emptied first so that a second load into the same object keeps no
            // leftovers from earlier XML. They are filled again by the default cases and by
            // unmatched children inside array wrappers.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            // The flag is cleared only on request. When sendNotifications is true, the flag is
            // left as it is here and at the successful end, so a parent that already cleared it
            // keeps it cleared through this call.
            if (!sendNotifications)
            {
                // This is set before the try block. The catch and the final block are the places
                // that set it back when the load ends by exception or by success.
                _SendNotification = false;
            }
            // The try block covers both passes and ReadNewerXml. Any exception from Convert, from
            // an array index or from a nested FromXml therefore reaches the catch that restores
            // the flag.
            try
            {
            // In the first pass only attributes are read. The pass runs to completion before any
            // child element is examined, so attribute order in the XML does not matter. It does
            // mean that every _...Count value the XML supplies is in place before the element pass
            // sizes arrays from it.
            foreach (XAttribute xAttribute in rootNode.Attributes())
            {
                // LocalName drops any namespace, so a prefixed attribute reaches the same case as
                // an unprefixed one. Matching in the switch is exact and case-sensitive, so "name"
                // falls through to the unknown list.
                string nameOfAttribute = xAttribute.Name.LocalName;

                switch (nameOfAttribute)
                {
                    #region Cases
                    case "Name":
                        {
                            // Name and ID are skipped when isCopy is true. Loading another
                            // kernel's XML into a copy therefore keeps the copy's own Name and ID
                            // while every other attribute is overwritten.
                            if (!isCopy)
                            {
                                Name = Convert.ToString(xAttribute.Value);
                            }
                            break;
                        }
                    case "ID":
                        {
                            if (!isCopy)
                            {
                                // Convert.ToUInt32 throws FormatException for text that is not a
                                // number and OverflowException for values outside 0 to 4294967295.
                                // For example, ID="-1" throws. The same holds for every uint
                                // attribute below.
                                ID = Convert.ToUInt32(xAttribute.Value);
                            }
                            break;
                        }
                    case "StackName":
                        {
                            // Convert.ToString on a string returns that string. StackName,
                            // SolutionName, Description and Author therefore receive the attribute
                            // text unchanged, including an empty string.
                            StackName = Convert.ToString(xAttribute.Value);
                            break;
                        }
                    case "SolutionName":
                        {
                            SolutionName = Convert.ToString(xAttribute.Value);
                            break;
                        }
                    case "Description":
                        {
                            Description = Convert.ToString(xAttribute.Value);
                            break;
                        }
                    case "Author":
                        {
                            Author = Convert.ToString(xAttribute.Value);
                            break;
                        }        
                    case "MajorVersion":
                        {
                            // MajorVersion and MinorVersion take the raw attribute text with no
                            // conversion, so any text is accepted here, numeric or not.
                            MajorVersion = xAttribute.Value;
                            break;
                        }
                    case "MinorVersion":
                        {
                            MinorVersion = xAttribute.Value;
                            break;
                        }
                    case "NextPhysRoomID":
                        {
                            // The Next...ID counters are stored exactly as read. They are not
                            // compared with the IDs of the items loaded later in the element pass.
                            NextPhysRoomID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "NextNewDeviceID":
                        {
                            NextNewDeviceID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "NextKernelRoomChannelID":
                        {
                            NextKernelRoomChannelID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "NextBeamForm2DevicePropsID":
                        {
                            NextBeamForm2DevicePropsID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "NextGPIOPinID":
                        {
                            NextGPIOPinID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "NextDevicePoolResourceID":
                        {
                            // NextDevicePoolResourceID and NextSystemPoolResourceID are two
                            // independent counters. Neither is checked against the size of its
                            // pool array.
                            NextDevicePoolResourceID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "NextSystemPoolResourceID":
                        {
                            NextSystemPoolResourceID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "NextUserDefinedProjectPropID":
                        {
                            NextUserDefinedProjectPropID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "NextProjectNoteID":
                        {
                            NextProjectNoteID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "NextCardID":
                        {
                            NextCardID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "NextOutputRefCustomTrackerID":
                        {
                            NextOutputRefCustomTrackerID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "LocateTimeout":
                        {
                            // LocateTimeout is read as a plain uint like the counters. No range is
                            // checked beyond what fits a uint.
                            LocateTimeout = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "NextCTBeamForm2DevicePropsID":
                        {
                            NextCTBeamForm2DevicePropsID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "NextCTDanteBeamForm2DevicePropsID":
                        {
                            NextCTDanteBeamForm2DevicePropsID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "NextBluetoothDevicePropsID":
                        {
                            NextBluetoothDevicePropsID = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_BeamFormingMicrophonesCount":
                        {
                            // From here down to XmlArrayIndex, each attribute sets the count of
                            // one child array. The element pass compares that count with the
                            // array's current Length. If a count attribute is missing from the
                            // XML, the count from before this call stays in force.
                            _BeamFormingMicrophonesCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_DevicesCount":
                        {
                            // _DevicesCount sizes Devices. For example, _DevicesCount="3" with a
                            // current Devices of length 3 keeps that array and its objects for
                            // reuse, while "4" causes a fresh four-slot array.
                            _DevicesCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_PhysicalRoomsCount":
                        {
                            // _PhysicalRoomsCount counts only the PhysicalRooms array. The
                            // separate SystemRoom object is not included in it.
                            _PhysicalRoomsCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_DanteBoxesCount":
                        {
                            _DanteBoxesCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_ConnectorsInUseArrayCount":
                        {
                            _ConnectorsInUseArrayCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_DevicePoolResourcesCount":
                        {
                            // This count belongs to DevicePoolResources alone.
                            // _SystemPoolResourcesCount further down sizes a different array.
                            _DevicePoolResourcesCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_AllocatedConnectorsCount":
                        {
                            _AllocatedConnectorsCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_PLinkDeviceAllocationsCount":
                        {
                            _PLinkDeviceAllocationsCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_GPIOPinsCount":
                        {
                            _GPIOPinsCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_KernelRoomChannelsCount":
                        {
                            _KernelRoomChannelsCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_ControllerAllocationObjArrayCount":
                        {
                            _ControllerAllocationObjArrayCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_DeviceCardPairArrayCount":
                        {
                            // _DeviceCardPairArrayCount and _DevCardArrayCount size two different
                            // arrays that hold different item types, CDeviceCardPair and CDevCard.
                            _DeviceCardPairArrayCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_DevCardArrayCount":
                        {
                            _DevCardArrayCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_TimpDevicePropObjsCount":
                        {
                            _TimpDevicePropObjsCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_SystemPoolResourcesCount":
                        {
                            _SystemPoolResourcesCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_BeamForm2DevicePropsCount":
                        {
                            // A count of 0 is accepted and produces an empty array. Any item
                            // elements for that array then have no valid index.
                            _BeamForm2DevicePropsCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_UserDefinedProjectPropertiesCount":
                        {
                            _UserDefinedProjectPropertiesCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_ProjectNotesCount":
                        {
                            _ProjectNotesCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_OutputRefCustomTrackersCount":
                        {
                            _OutputRefCustomTrackersCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_Dialog20DevicePropsArrayCount":
                        {
                            _Dialog20DevicePropsArrayCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_CP2USBExpanderDevicePropsArrayCount":
                        {
                            _CP2USBExpanderDevicePropsArrayCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_CP2GPIOExpanderDevicePropsArrayCount":
                        {
                            _CP2GPIOExpanderDevicePropsArrayCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_HuddleDevicePropsCount":
                        {
                            _HuddleDevicePropsCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_CTBeamForm2DevicePropsCount":
                        {
                            _CTBeamForm2DevicePropsCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_CTDanteBeamForm2DevicePropsCount":
                        {
                            // Each of the three BeamForm2 counts sizes its own array. Items never
                            // move between BeamForm2DeviceProps, CTBeamForm2DeviceProps and
                            // CTDanteBeamForm2DeviceProps.
                            _CTDanteBeamForm2DevicePropsCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "_BluetoothDevicePropsCount":
                        {
                            _BluetoothDevicePropsCount = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    case "XmlArrayIndex": // Used in XML serialization of components inside arrays.
                        {
                            // The value is parsed and then dropped. Listing it here keeps the
                            // attribute out of _UnknownAttributes, and the conversion still throws
                            // on a value that is not a uint.
                            uint xmlArrayIndex = Convert.ToUInt32(xAttribute.Value);
                            break;
                        }
                    #endregion
                    default:
                        {
                            // Unmatched attributes are kept as the same XAttribute objects, in
                            // document order.
                            _UnknownAttributes.Add(xAttribute);
                            break;
                        }
                }
            }

            // The second pass reads elements. Nodes() yields only direct children of rootNode,
            // including text and comment nodes. Deeper levels are reached only through the array
            // loops and the nested FromXml calls.
            foreach (XNode node in rootNode.Nodes())
            {
                XElement xelement = node as XElement;
                // Non-element nodes such as text, comments or CDATA are skipped without being
                // recorded in _UnknownNodes.
                if ((System.Object)xelement == null)
                {
                    continue;
                }
                // Each known element has two accepted spellings: the bare property name, and the
                // property name joined to the item type with an underscore. Either spelling
                // selects the same case.
                string nameOfElement = xelement.Name.LocalName;

                switch (nameOfElement)
                {
                    #region Cases
                    // Every array case works the same way. Children of the wrapper that carry
                    // either accepted name are items, each placed at its own XmlArrayIndex, and
                    // the wrapper itself carries no index. For example,
                    // _BeamFormingMicrophonesCount="2" with one child at XmlArrayIndex="1" gives
                    // two slots. Slot 1 is loaded, and slot 0 is null after a fresh allocation or
                    // keeps its old object if the array was reused.
                    case "BeamFormingMicrophones":
                    case "BeamFormingMicrophones_BeamFormingMicrophone":
                        {
                            // The array is replaced only when its Length differs from the count.
                            // Reloading with the same count keeps the existing objects and loads
                            // into them, and any slot without a matching item element is left as
                            // it was.
                            if (BeamFormingMicrophones.Length != _BeamFormingMicrophonesCount)
                            {
                                // A new array starts with every slot null. Slots receive objects
                                // only as item elements arrive.
                                BeamFormingMicrophones = new CBeamFormingMicrophone[_BeamFormingMicrophonesCount];
                            }

                            // Elements() yields only element children, so text inside the wrapper
                            // is ignored here.
                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                // This overwrites nameOfElement, but the outer switch has already
                                // branched. Each outer iteration recomputes the name before
                                // dispatching, so the reuse does not affect later siblings.
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "BeamFormingMicrophones" || nameOfElement == "BeamFormingMicrophones_BeamFormingMicrophone")
                                {
                                    // Each item must carry an XmlArrayIndex below the array's
                                    // Length. Without the attribute, reading Value on the null
                                    // from FirstOrDefault throws. An index out of range throws
                                    // from the array access. Either exception leaves through the
                                    // catch below.
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    // An object already in the slot is reused rather than
                                    // replaced, so the same reference is loaded in place.
                                    if (BeamFormingMicrophones[arrayIndex] == null)
                                    {
                                        BeamFormingMicrophones[arrayIndex] = new CBeamFormingMicrophone();
                                    }

                                    // isCopy and sendNotifications are passed down to each item.
                                    // The single child objects further down always receive false
                                    // and true instead.
                                    OK = BeamFormingMicrophones[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    // After a failed item, the method returns before ReadNewerXml
                                    // runs and without raising the Kernel notification. Items
                                    // loaded earlier stay in their arrays.
                                    if (OK == false)
                                    {
                                        // Set on every failure return, even when this call never
                                        // cleared the flag because sendNotifications was true.
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    // Children of the wrapper with any other name go into this
                                    // kernel's _UnknownNodes. They are mixed with unmatched
                                    // top-level elements, and no record is kept of which wrapper
                                    // held them.
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // Devices holds CGRDevice items sized by _DevicesCount. For example, a count
                    // of 3 with items at indexes 0 and 2 leaves index 1 null in a freshly
                    // allocated array.
                    case "Devices":
                    case "Devices_GRDevice":
                        {
                            if (Devices.Length != _DevicesCount)
                            {
                                Devices = new CGRDevice[_DevicesCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "Devices" || nameOfElement == "Devices_GRDevice")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    // If Devices already had length 3 and the XML also says 3, the
                                    // old CGRDevice objects receive the new values instead of
                                    // being rebuilt.
                                    if (Devices[arrayIndex] == null)
                                    {
                                        Devices[arrayIndex] = new CGRDevice();
                                    }

                                    OK = Devices[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // LocationID is loaded from this element itself, not from its children. The
                    // object must already exist on this kernel, because no instance is created
                    // here.
                    case "LocationID":
                    case "LocationID_LocationID":
                        {
                            // This call always uses isCopy false and sendNotifications true,
                            // whatever this method received.
                            OK = LocationID.FromXml(xelement, isCopy: false, sendNotifications: true);
                            if (OK == false)
                            {
                                _SendNotification = true;
                                return OK;
                            }
                            break;
                        }
                    // PhysicalRooms holds CPhysicalRoom items sized by _PhysicalRoomsCount.
                    // SystemRoom is handled separately and is never stored in this array.
                    case "PhysicalRooms":
                    case "PhysicalRooms_PhysicalRoom":
                        {
                            if (PhysicalRooms.Length != _PhysicalRoomsCount)
                            {
                                PhysicalRooms = new CPhysicalRoom[_PhysicalRoomsCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "PhysicalRooms" || nameOfElement == "PhysicalRooms_PhysicalRoom")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (PhysicalRooms[arrayIndex] == null)
                                    {
                                        PhysicalRooms[arrayIndex] = new CPhysicalRoom();
                                    }

                                    OK = PhysicalRooms[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    case "SystemRoom":
                    case "SystemRoom_PhysicalRoom":
                        {
                            // SystemRoom is loaded in place like LocationID. Its FromXml sees
                            // isCopy false even during a copy load, and always runs with
                            // notifications on.
                            OK = SystemRoom.FromXml(xelement, isCopy: false, sendNotifications: true);
                            if (OK == false)
                            {
                                _SendNotification = true;
                                return OK;
                            }
                            break;
                        }
                    // DanteBoxes holds CDanteInput items counted by _DanteBoxesCount. The item
                    // spelling with a suffix is DanteBoxes_DanteInput, not DanteBoxes_DanteBox.
                    case "DanteBoxes":
                    case "DanteBoxes_DanteInput":
                        {
                            if (DanteBoxes.Length != _DanteBoxesCount)
                            {
                                DanteBoxes = new CDanteInput[_DanteBoxesCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "DanteBoxes" || nameOfElement == "DanteBoxes_DanteInput")
                                {
                                    // Leading zeros in the index are accepted by Convert.ToUInt32.
                                    // For example, XmlArrayIndex="02" loads slot 2.
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (DanteBoxes[arrayIndex] == null)
                                    {
                                        DanteBoxes[arrayIndex] = new CDanteInput();
                                    }

                                    OK = DanteBoxes[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // ConnectorsInUseArray holds CConnectorsInUse items sized by
                    // _ConnectorsInUseArrayCount.
                    case "ConnectorsInUseArray":
                    case "ConnectorsInUseArray_ConnectorsInUse":
                        {
                            // A count of 0 with a non-empty existing array replaces it with an
                            // empty one. Any ConnectorsInUseArray items in the XML then have no
                            // valid index.
                            if (ConnectorsInUseArray.Length != _ConnectorsInUseArrayCount)
                            {
                                ConnectorsInUseArray = new CConnectorsInUse[_ConnectorsInUseArrayCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "ConnectorsInUseArray" || nameOfElement == "ConnectorsInUseArray_ConnectorsInUse")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (ConnectorsInUseArray[arrayIndex] == null)
                                    {
                                        // Each fresh object is created with its parameterless
                                        // constructor and then receives the item's XML. Any field
                                        // the XML does not set keeps its constructor value.
                                        ConnectorsInUseArray[arrayIndex] = new CConnectorsInUse();
                                    }

                                    OK = ConnectorsInUseArray[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // DevicePoolResources holds CDevicePoolResource items sized by
                    // _DevicePoolResourcesCount.
                    case "DevicePoolResources":
                    case "DevicePoolResources_DevicePoolResource":
                        {
                            // If the wrapper element appears twice, the second occurrence finds
                            // the length already matching and loads into the same array. Later
                            // items then overwrite earlier ones that share an index.
                            if (DevicePoolResources.Length != _DevicePoolResourcesCount)
                            {
                                DevicePoolResources = new CDevicePoolResource[_DevicePoolResourcesCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "DevicePoolResources" || nameOfElement == "DevicePoolResources_DevicePoolResource")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (DevicePoolResources[arrayIndex] == null)
                                    {
                                        DevicePoolResources[arrayIndex] = new CDevicePoolResource();
                                    }

                                    OK = DevicePoolResources[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // AllocatedConnectors holds CChannelConnector items. The item element uses the
                    // suffix _ChannelConnector, and both names are matched exactly.
                    case "AllocatedConnectors":
                    case "AllocatedConnectors_ChannelConnector":
                        {
                            if (AllocatedConnectors.Length != _AllocatedConnectorsCount)
                            {
                                AllocatedConnectors = new CChannelConnector[_AllocatedConnectorsCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "AllocatedConnectors" || nameOfElement == "AllocatedConnectors_ChannelConnector")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (AllocatedConnectors[arrayIndex] == null)
                                    {
                                        AllocatedConnectors[arrayIndex] = new CChannelConnector();
                                    }

                                    OK = AllocatedConnectors[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // PLinkDeviceAllocations holds CPLinkDeviceAllocation items sized by
                    // _PLinkDeviceAllocationsCount.
                    case "PLinkDeviceAllocations":
                    case "PLinkDeviceAllocations_PLinkDeviceAllocation":
                        {
                            if (PLinkDeviceAllocations.Length != _PLinkDeviceAllocationsCount)
                            {
                                PLinkDeviceAllocations = new CPLinkDeviceAllocation[_PLinkDeviceAllocationsCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "PLinkDeviceAllocations" || nameOfElement == "PLinkDeviceAllocations_PLinkDeviceAllocation")
                                {
                                    // When two items share an XmlArrayIndex, the slot is loaded
                                    // twice. The second FromXml runs on the object created for the
                                    // first.
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (PLinkDeviceAllocations[arrayIndex] == null)
                                    {
                                        PLinkDeviceAllocations[arrayIndex] = new CPLinkDeviceAllocation();
                                    }

                                    OK = PLinkDeviceAllocations[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // GPIOPins holds CGPIOPin items. For example, _GPIOPinsCount="4" makes indexes
                    // 0 to 3 valid and index 4 out of range.
                    case "GPIOPins":
                    case "GPIOPins_GPIOPin":
                        {
                            if (GPIOPins.Length != _GPIOPinsCount)
                            {
                                GPIOPins = new CGPIOPin[_GPIOPinsCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "GPIOPins" || nameOfElement == "GPIOPins_GPIOPin")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (GPIOPins[arrayIndex] == null)
                                    {
                                        GPIOPins[arrayIndex] = new CGPIOPin();
                                    }

                                    OK = GPIOPins[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // KernelRoomChannels holds CKernelRoomChannel items sized by
                    // _KernelRoomChannelsCount. NextKernelRoomChannelID is a separate counter and
                    // does not affect sizing.
                    case "KernelRoomChannels":
                    case "KernelRoomChannels_KernelRoomChannel":
                        {
                            if (KernelRoomChannels.Length != _KernelRoomChannelsCount)
                            {
                                KernelRoomChannels = new CKernelRoomChannel[_KernelRoomChannelsCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "KernelRoomChannels" || nameOfElement == "KernelRoomChannels_KernelRoomChannel")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (KernelRoomChannels[arrayIndex] == null)
                                    {
                                        KernelRoomChannels[arrayIndex] = new CKernelRoomChannel();
                                    }

                                    OK = KernelRoomChannels[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // StackSettingsObj is a single object loaded in place from this element. It
                    // gets fixed isCopy false and sendNotifications true, like the other single
                    // children.
                    case "StackSettingsObj":
                    case "StackSettingsObj_StackSettings":
                        {
                            OK = StackSettingsObj.FromXml(xelement, isCopy: false, sendNotifications: true);
                            if (OK == false)
                            {
                                _SendNotification = true;
                                return OK;
                            }
                            break;
                        }
                    // ControllerAllocationObjArray holds CControllerAllocationObj items sized by
                    // _ControllerAllocationObjArrayCount.
                    case "ControllerAllocationObjArray":
                    case "ControllerAllocationObjArray_ControllerAllocationObj":
                        {
                            if (ControllerAllocationObjArray.Length != _ControllerAllocationObjArrayCount)
                            {
                                ControllerAllocationObjArray = new CControllerAllocationObj[_ControllerAllocationObjArrayCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "ControllerAllocationObjArray" || nameOfElement == "ControllerAllocationObjArray_ControllerAllocationObj")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (ControllerAllocationObjArray[arrayIndex] == null)
                                    {
                                        ControllerAllocationObjArray[arrayIndex] = new CControllerAllocationObj();
                                    }

                                    OK = ControllerAllocationObjArray[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // DeviceCardPairArray holds CDeviceCardPair items. Its count is independent of
                    // DevCardArray's, so the two arrays can differ in length.
                    case "DeviceCardPairArray":
                    case "DeviceCardPairArray_DeviceCardPair":
                        {
                            if (DeviceCardPairArray.Length != _DeviceCardPairArrayCount)
                            {
                                DeviceCardPairArray = new CDeviceCardPair[_DeviceCardPairArrayCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "DeviceCardPairArray" || nameOfElement == "DeviceCardPairArray_DeviceCardPair")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (DeviceCardPairArray[arrayIndex] == null)
                                    {
                                        DeviceCardPairArray[arrayIndex] = new CDeviceCardPair();
                                    }

                                    OK = DeviceCardPairArray[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // DevCardArray holds CDevCard items sized by _DevCardArrayCount. Its item
                    // spelling with a suffix is DevCardArray_DevCard.
                    case "DevCardArray":
                    case "DevCardArray_DevCard":
                        {
                            if (DevCardArray.Length != _DevCardArrayCount)
                            {
                                DevCardArray = new CDevCard[_DevCardArrayCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "DevCardArray" || nameOfElement == "DevCardArray_DevCard")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (DevCardArray[arrayIndex] == null)
                                    {
                                        DevCardArray[arrayIndex] = new CDevCard();
                                    }

                                    OK = DevCardArray[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // TimpDevicePropObjs holds CTimpDeviceProps items. The item element is named
                    // either TimpDevicePropObjs or TimpDevicePropObjs_TimpDeviceProps.
                    case "TimpDevicePropObjs":
                    case "TimpDevicePropObjs_TimpDeviceProps":
                        {
                            if (TimpDevicePropObjs.Length != _TimpDevicePropObjsCount)
                            {
                                TimpDevicePropObjs = new CTimpDeviceProps[_TimpDevicePropObjsCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "TimpDevicePropObjs" || nameOfElement == "TimpDevicePropObjs_TimpDeviceProps")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (TimpDevicePropObjs[arrayIndex] == null)
                                    {
                                        TimpDevicePropObjs[arrayIndex] = new CTimpDeviceProps();
                                    }

                                    OK = TimpDevicePropObjs[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // SystemPoolResources holds CSystemPoolResource items sized by
                    // _SystemPoolResourcesCount, apart from DevicePoolResources.
                    case "SystemPoolResources":
                    case "SystemPoolResources_SystemPoolResource":
                        {
                            if (SystemPoolResources.Length != _SystemPoolResourcesCount)
                            {
                                SystemPoolResources = new CSystemPoolResource[_SystemPoolResourcesCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "SystemPoolResources" || nameOfElement == "SystemPoolResources_SystemPoolResource")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (SystemPoolResources[arrayIndex] == null)
                                    {
                                        SystemPoolResources[arrayIndex] = new CSystemPoolResource();
                                    }

                                    OK = SystemPoolResources[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // Here the wrapper name and the item type share a stem. The two accepted
                    // spellings are BeamForm2DeviceProps and
                    // BeamForm2DeviceProps_BeamForm2DeviceProps.
                    case "BeamForm2DeviceProps":
                    case "BeamForm2DeviceProps_BeamForm2DeviceProps":
                        {
                            if (BeamForm2DeviceProps.Length != _BeamForm2DevicePropsCount)
                            {
                                BeamForm2DeviceProps = new CBeamForm2DeviceProps[_BeamForm2DevicePropsCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "BeamForm2DeviceProps" || nameOfElement == "BeamForm2DeviceProps_BeamForm2DeviceProps")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (BeamForm2DeviceProps[arrayIndex] == null)
                                    {
                                        BeamForm2DeviceProps[arrayIndex] = new CBeamForm2DeviceProps();
                                    }

                                    OK = BeamForm2DeviceProps[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // UserDefinedProjectProperties holds CUserDefinedProjectProperty items sized
                    // by _UserDefinedProjectPropertiesCount.
                    case "UserDefinedProjectProperties":
                    case "UserDefinedProjectProperties_UserDefinedProjectProperty":
                        {
                            if (UserDefinedProjectProperties.Length != _UserDefinedProjectPropertiesCount)
                            {
                                UserDefinedProjectProperties = new CUserDefinedProjectProperty[_UserDefinedProjectPropertiesCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "UserDefinedProjectProperties" || nameOfElement == "UserDefinedProjectProperties_UserDefinedProjectProperty")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (UserDefinedProjectProperties[arrayIndex] == null)
                                    {
                                        UserDefinedProjectProperties[arrayIndex] = new CUserDefinedProjectProperty();
                                    }

                                    OK = UserDefinedProjectProperties[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // ProjectNotes holds CProjectNote items. For example, a count of 1 admits only
                    // XmlArrayIndex="0".
                    case "ProjectNotes":
                    case "ProjectNotes_ProjectNote":
                        {
                            if (ProjectNotes.Length != _ProjectNotesCount)
                            {
                                ProjectNotes = new CProjectNote[_ProjectNotesCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "ProjectNotes" || nameOfElement == "ProjectNotes_ProjectNote")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (ProjectNotes[arrayIndex] == null)
                                    {
                                        ProjectNotes[arrayIndex] = new CProjectNote();
                                    }

                                    OK = ProjectNotes[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // OutputRefCustomTrackers holds COutputRefCustomTracker items sized by
                    // _OutputRefCustomTrackersCount.
                    case "OutputRefCustomTrackers":
                    case "OutputRefCustomTrackers_OutputRefCustomTracker":
                        {
                            if (OutputRefCustomTrackers.Length != _OutputRefCustomTrackersCount)
                            {
                                OutputRefCustomTrackers = new COutputRefCustomTracker[_OutputRefCustomTrackersCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "OutputRefCustomTrackers" || nameOfElement == "OutputRefCustomTrackers_OutputRefCustomTracker")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (OutputRefCustomTrackers[arrayIndex] == null)
                                    {
                                        OutputRefCustomTrackers[arrayIndex] = new COutputRefCustomTracker();
                                    }

                                    OK = OutputRefCustomTrackers[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // Dialog20DevicePropsArray holds CDialog20DeviceProps items sized by
                    // _Dialog20DevicePropsArrayCount.
                    case "Dialog20DevicePropsArray":
                    case "Dialog20DevicePropsArray_Dialog20DeviceProps":
                        {
                            if (Dialog20DevicePropsArray.Length != _Dialog20DevicePropsArrayCount)
                            {
                                Dialog20DevicePropsArray = new CDialog20DeviceProps[_Dialog20DevicePropsArrayCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "Dialog20DevicePropsArray" || nameOfElement == "Dialog20DevicePropsArray_Dialog20DeviceProps")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (Dialog20DevicePropsArray[arrayIndex] == null)
                                    {
                                        Dialog20DevicePropsArray[arrayIndex] = new CDialog20DeviceProps();
                                    }

                                    OK = Dialog20DevicePropsArray[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // CP2USBExpanderDevicePropsArray and the CP2GPIO array below have separate
                    // counts and separate item types, CCP2USBExpanderDeviceProps and
                    // CCP2GPIOExpanderDeviceProps.
                    case "CP2USBExpanderDevicePropsArray":
                    case "CP2USBExpanderDevicePropsArray_CP2USBExpanderDeviceProps":
                        {
                            if (CP2USBExpanderDevicePropsArray.Length != _CP2USBExpanderDevicePropsArrayCount)
                            {
                                CP2USBExpanderDevicePropsArray = new CCP2USBExpanderDeviceProps[_CP2USBExpanderDevicePropsArrayCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "CP2USBExpanderDevicePropsArray" || nameOfElement == "CP2USBExpanderDevicePropsArray_CP2USBExpanderDeviceProps")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (CP2USBExpanderDevicePropsArray[arrayIndex] == null)
                                    {
                                        CP2USBExpanderDevicePropsArray[arrayIndex] = new CCP2USBExpanderDeviceProps();
                                    }

                                    OK = CP2USBExpanderDevicePropsArray[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // CP2GPIOExpanderDevicePropsArray is sized by
                    // _CP2GPIOExpanderDevicePropsArrayCount.
                    case "CP2GPIOExpanderDevicePropsArray":
                    case "CP2GPIOExpanderDevicePropsArray_CP2GPIOExpanderDeviceProps":
                        {
                            if (CP2GPIOExpanderDevicePropsArray.Length != _CP2GPIOExpanderDevicePropsArrayCount)
                            {
                                CP2GPIOExpanderDevicePropsArray = new CCP2GPIOExpanderDeviceProps[_CP2GPIOExpanderDevicePropsArrayCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "CP2GPIOExpanderDevicePropsArray" || nameOfElement == "CP2GPIOExpanderDevicePropsArray_CP2GPIOExpanderDeviceProps")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (CP2GPIOExpanderDevicePropsArray[arrayIndex] == null)
                                    {
                                        CP2GPIOExpanderDevicePropsArray[arrayIndex] = new CCP2GPIOExpanderDeviceProps();
                                    }

                                    OK = CP2GPIOExpanderDevicePropsArray[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // HuddleDeviceProps holds CHuddleDeviceProps items. Its count attribute is
                    // _HuddleDevicePropsCount, without the Array suffix.
                    case "HuddleDeviceProps":
                    case "HuddleDeviceProps_HuddleDeviceProps":
                        {
                            if (HuddleDeviceProps.Length != _HuddleDevicePropsCount)
                            {
                                HuddleDeviceProps = new CHuddleDeviceProps[_HuddleDevicePropsCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "HuddleDeviceProps" || nameOfElement == "HuddleDeviceProps_HuddleDeviceProps")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (HuddleDeviceProps[arrayIndex] == null)
                                    {
                                        HuddleDeviceProps[arrayIndex] = new CHuddleDeviceProps();
                                    }

                                    OK = HuddleDeviceProps[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // CTBeamForm2DeviceProps holds CCTBeamForm2DeviceProps items counted by
                    // _CTBeamForm2DevicePropsCount.
                    case "CTBeamForm2DeviceProps":
                    case "CTBeamForm2DeviceProps_CTBeamForm2DeviceProps":
                        {
                            if (CTBeamForm2DeviceProps.Length != _CTBeamForm2DevicePropsCount)
                            {
                                CTBeamForm2DeviceProps = new CCTBeamForm2DeviceProps[_CTBeamForm2DevicePropsCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "CTBeamForm2DeviceProps" || nameOfElement == "CTBeamForm2DeviceProps_CTBeamForm2DeviceProps")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (CTBeamForm2DeviceProps[arrayIndex] == null)
                                    {
                                        CTBeamForm2DeviceProps[arrayIndex] = new CCTBeamForm2DeviceProps();
                                    }

                                    OK = CTBeamForm2DeviceProps[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // CTDanteBeamForm2DeviceProps holds CCTDanteBeamForm2DeviceProps items counted
                    // by _CTDanteBeamForm2DevicePropsCount.
                    case "CTDanteBeamForm2DeviceProps":
                    case "CTDanteBeamForm2DeviceProps_CTDanteBeamForm2DeviceProps":
                        {
                            if (CTDanteBeamForm2DeviceProps.Length != _CTDanteBeamForm2DevicePropsCount)
                            {
                                CTDanteBeamForm2DeviceProps = new CCTDanteBeamForm2DeviceProps[_CTDanteBeamForm2DevicePropsCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "CTDanteBeamForm2DeviceProps" || nameOfElement == "CTDanteBeamForm2DeviceProps_CTDanteBeamForm2DeviceProps")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (CTDanteBeamForm2DeviceProps[arrayIndex] == null)
                                    {
                                        CTDanteBeamForm2DeviceProps[arrayIndex] = new CCTDanteBeamForm2DeviceProps();
                                    }

                                    OK = CTDanteBeamForm2DeviceProps[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // BluetoothDeviceProps is the last array case. It is sized by
                    // _BluetoothDevicePropsCount and holds CBluetoothDeviceProps items.
                    case "BluetoothDeviceProps":
                    case "BluetoothDeviceProps_BluetoothDeviceProps":
                        {
                            if (BluetoothDeviceProps.Length != _BluetoothDevicePropsCount)
                            {
                                BluetoothDeviceProps = new CBluetoothDeviceProps[_BluetoothDevicePropsCount];
                            }

                            foreach (XElement xelement2 in xelement.Elements())
                            {
                                nameOfElement = xelement2.Name.LocalName;

                                if (nameOfElement == "BluetoothDeviceProps" || nameOfElement == "BluetoothDeviceProps_BluetoothDeviceProps")
                                {
                                    uint arrayIndex = Convert.ToUInt32(xelement2.Attributes("XmlArrayIndex").FirstOrDefault().Value);

                                    if (BluetoothDeviceProps[arrayIndex] == null)
                                    {
                                        BluetoothDeviceProps[arrayIndex] = new CBluetoothDeviceProps();
                                    }

                                    OK = BluetoothDeviceProps[arrayIndex].FromXml(xelement2, isCopy: isCopy, sendNotifications: sendNotifications);
                                    if (OK == false)
                                    {
                                        _SendNotification = true;
                                        return OK;
                                    }
                                }
                                else
                                {
                                    _UnknownNodes.Add(xelement2);
                                }
                            }
                            break;
                        }
                    // OriginalVersion and CurrentVersion are two separate single objects. Each is
                    // loaded in place from its own element with fixed arguments.
                    case "OriginalVersion":
                    case "OriginalVersion_Version":
                        {
                            OK = OriginalVersion.FromXml(xelement, isCopy: false, sendNotifications: true);
                            if (OK == false)
                            {
                                _SendNotification = true;
                                return OK;
                            }
                            break;
                        }
                    case "CurrentVersion":
                    case "CurrentVersion_Version":
                        {
                            // A failure here returns false like every other child, even though
                            // this is the last known element case.
                            OK = CurrentVersion.FromXml(xelement, isCopy: false, sendNotifications: true);
                            if (OK == false)
                            {
                                _SendNotification = true;
                                return OK;
                            }
                            break;
                        }
                    #endregion
                    default:
                        {
                            // An unmatched top-level element is stored whole, children included,
                            // and is not descended into.
                            _UnknownNodes.Add(xelement);
                        }
                        break;
                }
            }

            // This runs only after both passes have finished without an early return. It receives
            // the same isCopy and sendNotifications, and because OK is still true, the method's
            // result becomes ReadNewerXml's result.
            OK &= ReadNewerXml(isCopy, sendNotifications);
            }
            catch
            {
                // The flag is set back only if this call cleared it. The same exception is then
                // rethrown with its stack trace kept, and no notification is raised on this path.
                if (!sendNotifications)
                {
                    _SendNotification = true;
                }
                throw;
            }
            if (!sendNotifications)
            {
                _SendNotification = true;
                // On success, the flag is set back first and then one "Kernel" change is raised.
                // When sendNotifications was true, neither step happens here.
                OnPropertyChanged("Kernel");
            }

            // Reaching this line means no nested load returned false, so the value is the one
            // produced by ReadNewerXml.
            return OK;
        }

    }
    
}
