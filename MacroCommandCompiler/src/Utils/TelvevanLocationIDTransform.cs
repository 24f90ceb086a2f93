/*
 * Converts between location IDs (arrays of typed nodes whose first node names a device and whose
 * later nodes narrow down to a channel and its parts) and dotted, human-readable location strings
 * built from the room model. LocationIDToString first checks for special cases: a single
 * gating-group node, a camera known to the kernel, and IDs that contain an object-properties node.
 * Otherwise it resolves the first two nodes to one channel through GetModelResourcesByTypeAndID
 * and GetModelResourceByTypeAndID, then names each deeper node through the channel's local
 * objects. StringToLocationID goes the other way: it walks the model by path with ModelWalker and
 * reads or builds the LocationID of what it finds. The only shared state is a static, read-only
 * map from device data types to product IDs, used by the lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Model;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using Common.Interfaces;
using Model.Interfaces;
using static Common.Utahsystem;
using Common.Devices;
#region Conversion Utils

namespace MacroCommandCompiler.Utils
{
    /// <summary>
    /// Location ID transform strategy; both public operations are overrides of the base strategy
    /// and all helpers are static except HasObjectPropsNode and HandleObjectPropertiesLocationID.
    /// </summary>
    class TelvevanLocationIDTransform : LocationIDTransformStrategy
    {
        #region Static Member Variables
        /// <summary>
        /// Maps the data type of a location ID's first node to the product ID used for
        /// physical-address lookups. eControl maps to the same product ID as eESP. Lookups use the
        /// indexer, so a device type missing from this table throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<Constants.EDataType, DeviceInfo.ProductID> _eDevicestoDIProductId
            = new Dictionary<Constants.EDataType, DeviceInfo.ProductID>
            {
                { Constants.EDataType.eCPX, DeviceInfo.ProductID.eCPX },
                { Constants.EDataType.eESP, DeviceInfo.ProductID.eESP },
                { Constants.EDataType.eTR4AT, DeviceInfo.ProductID.eTR4AT },
                { Constants.EDataType.eControl, DeviceInfo.ProductID.eESP },
                { Constants.EDataType.eTPX, DeviceInfo.ProductID.eTPX },
                { Constants.EDataType.eTS4AT, DeviceInfo.ProductID.eTS4AT },
                { Constants.EDataType.eTT843, DeviceInfo.ProductID.eTT843 },
                { Constants.EDataType.eDVL1205, DeviceInfo.ProductID.eDVL1205 },
                { Constants.EDataType.eDDA16FP, DeviceInfo.ProductID.eDDA16FP },
                { Constants.EDataType.eGDP4AT, DeviceInfo.ProductID.eGDP4AT },
                { Constants.EDataType.eGA4PAIRS, DeviceInfo.ProductID.eGA4PAIRS },
                { Constants.EDataType.eGA4SINGLEGDP4AT, DeviceInfo.ProductID.eGA4SINGLEGDP4AT },
                { Constants.EDataType.eGA4SINGLEGDP4GP3AT, DeviceInfo.ProductID.eGA4SINGLEGDP4GP3AT },
                { Constants.EDataType.eDDA16QSFP, DeviceInfo.ProductID.eDDA16QSFP },
                { Constants.EDataType.e8Dante, DeviceInfo.ProductID.e8Dante },
                { Constants.EDataType.e16Dante, DeviceInfo.ProductID.e16Dante },
                { Constants.EDataType.e32Dante, DeviceInfo.ProductID.e32Dante },
                { Constants.EDataType.e4Dante, DeviceInfo.ProductID.e4Dante },
                { Constants.EDataType.eDME, DeviceInfo.ProductID.eDME },
                { Constants.EDataType.eTR8AT, DeviceInfo.ProductID.eTR8AT },
                { Constants.EDataType.eTS8AT, DeviceInfo.ProductID.eTS8AT },

            };
        #endregion

        #region IConvertLocationID Methods
        /// <summary>
        /// Builds the display string for a location ID. A one-node ID is treated as a gating group,
        /// a matching camera gives the camera name, and object-properties IDs are named from their
        /// logical component. All other IDs are named from the channel found for nodes 0 and 1,
        /// plus one dotted part for each deeper node. An empty string comes back when no name can
        /// be formed.
        /// </summary>
        internal override string LocationIDToString(IRoomResources roomModel, CLocationID locationId, Kernel kernel = null)
        {
            StringBuilder locationString = new StringBuilder();
            // Placeholder values; whenever the node array is non-empty, the loop overwrites
            // objectID and deviceType at i == 0 before they are read.
            uint objectID = uint.MaxValue;
            IList<Tuple<Type, Object>> typeAndObject = new List<Tuple<Type, Object>>();
            IWPropertyChannel finalChannel = null;
            var deviceType = Constants.EDataType.eControl;
            var typeId = Constants.EDataType.eInvalid;


            // This check runs before null nodes are filtered out, so a single-node ID always goes
            // to HandleGatingGroup, which throws for any type other than a gating group.
            if (locationId.IDNode.Count() == 1)
            {
                return HandleGatingGroup(roomModel, locationId);
            }
            // A camera is matched when its stored LocationID Equals the requested one; the camera
            // name alone is then the whole result, with no device or channel parts.
            if (kernel != null && kernel.GetCameraCount() > 0)
            {   
                Camera cam = kernel.GetAllCameras().Where(cameraprops => cameraprops.LocationID.Equals(locationId)).Select(cameraprops => cameraprops.Camera).FirstOrDefault();

                if (cam != null)
                {
                    return locationString.Append(cam.Name).ToString();
                }
            }
            // Assigns the filtered array back to the caller's CLocationID. The object passed in
            // therefore loses its null nodes for the rest of this call and afterwards. If every
            // node was null, the loop below does not run and an empty string is returned.
            locationId.IDNode = locationId.IDNode.Where(x => x != null).ToArray();
            // Any node of an object-properties type, in any position, sends the whole ID to the
            // logical-component naming path.
            if (locationId.IDNode.Any<CIDNode>(node => HasObjectPropsNode(node)))
            {
                return HandleObjectPropertiesLocationID(roomModel, locationId);
            }

            for (int i = 0; i < locationId.IDNode.Count(); i++)
            {
                switch (i)
                {
                    // Node 0 carries the device: its Type is read as a device data type and its
                    // ObjectID as the device's ID. Both are kept for the lookup at node 1.
                    case 0:
                        deviceType = (Constants.EDataType)locationId.IDNode[0].Type;
                        objectID = locationId.IDNode[0].ObjectID;
                        continue;
                    case 1:
                        // Node 1 carries the resource type and index on that device.
                        typeId = (Constants.EDataType)locationId.IDNode[i].Type;

                        // A control device with an invalid second node has no name.
                        if (deviceType == Constants.EDataType.eControl && typeId == Constants.EDataType.eInvalid)
                        {
                            return string.Empty;
                        }

                        // For most types the list holds exactly one entry, which may be null. For
                        // eTil it holds one entry per RS232 or RS485 component found at that
                        // address, so it can hold zero, one or several.
                        typeAndObject = GetModelResourcesByTypeAndID(roomModel, deviceType, objectID, typeId, locationId.IDNode[i].ObjectID);

                        // With zero or several candidates no channel is chosen. finalChannel stays
                        // null, later iterations add nothing, and the method returns an empty
                        // string.
                        if (typeAndObject.Count() != 1)
                        {
                            continue;
                        }

                        // A null entry means GetModelResourceByTypeAndID found nothing for this
                        // type and ID.
                        if (typeAndObject[0] != null)
                        {
                            // Only a property channel can be named. A found object of another
                            // type, such as a logic or timer component returned as itself, gives
                            // an empty string.
                            finalChannel = typeAndObject[0].Item2 as IWPropertyChannel;

                            if (finalChannel != null)
                            {
                                locationString.Append(finalChannel.Name);
                            }
                            else
                            {
                                return string.Empty;
                            }
                        }
                        else
                        {
                            // A channel's own location (a TIMP unit's microphone or output) is no
                            // device resource: the channel is named from its logical component.
                            return HandleObjectPropertiesLocationID(roomModel, locationId);
                        }
                        // For a two-node ID the loop ends here, and the result is just the channel
                        // name.
                        continue;
                }
                // Reached only for i >= 2, because cases 0 and 1 always return or continue. This
                // block runs once: at its end i is set past the node count, so the loop stops
                // after the first deeper node.
                if (finalChannel != null)
                {
                   // GPIO channels are named by their channel name alone, even when the ID has
                   // deeper nodes.
                   if ((ERoutableType)finalChannel.RoutableType == ERoutableType.eGPIO)

                   {
                        return finalChannel.Name;
                    }
                    /* List for local names*/
                    List<string> locnames = new List<string>();

                    // Queries prefixes of the ID from longest to shortest, stopping before a
                    // prefix of one node. With 5 nodes, the prefixes have lengths 5, 4, 3 and 2.
                    for (int outerlocvar = locationId.IDNode.Count(); outerlocvar > 1; outerlocvar--)
                    {
                        /* New empty CLocation*/
                        RmrProtocol_V10.CLocationID localloc = new RmrProtocol_V10.CLocationID();
                        // Each prefix is a fresh array of copied nodes, so the caller's nodes are
                        // not shared with the query.
                        localloc.IDNode = new RmrProtocol_V10.CIDNode[outerlocvar];
                        for (int innerlocvar = 0; innerlocvar < outerlocvar; innerlocvar++)
                        {
                            localloc.IDNode[innerlocvar] = new CIDNode(locationId.IDNode[innerlocvar]);
                        }
                        // The channel resolves a prefix to the local object at that depth.
                        var localobj = finalChannel.GetLocalObject(localloc);
                        /* if there is no object at this range then we are done.*/
                        if (localobj == null)
                        {
                            // The first prefix with no local object ends the walk. Shorter
                            // prefixes are not queried, so when the full-length prefix fails, only
                            // the channel name is returned.
                            break;
                        }

                        /* Roomr abstract object with the correct local object type
                         * BPC uses this to create a proper local name for the room in QSC style arrayed naming*/
                        var returnedObject = localobj;
                        // A blank or whitespace name adds no entry, but the walk continues with
                        // the next shorter prefix.
                        string localname = RoutableToWChannel.GetDisplayNameForPhysicalObject(returnedObject);
                        if (!String.IsNullOrWhiteSpace(localname))
                        {
                            // Filters, EQ bands and dynamics zones have zero-based IDs and are
                            // shown one-based. An EQ band with ID 2 is written as its display name
                            // followed by 3.
                            CEQBand eqband = returnedObject as CEQBand;
                            CBFZone dynamics = returnedObject as CBFZone;
                            CFilter filter = returnedObject as CFilter;
                            if (filter != null)
                            {
                                locnames.Add(String.Format("{0}{1}", localname, filter.ID+1));
                            }
                            else if (eqband != null)
                            {
                                locnames.Add(String.Format("{0}{1}", localname, eqband.ID+1));
                            }
                            else if (dynamics != null)
                            {
                                locnames.Add(String.Format("{0}{1}", localname, dynamics.ID + 1));
                            }
                            else
                            {
                                locnames.Add(String.Format("{0}", localname));
                            }
                        }
                    }
                    /* Reverse list so names correspond to Physical Location properly*/
                   locnames.Reverse();
                   
                    /* Construct full string */
                    for (int loccount = 1; loccount < locnames.Count(); loccount++)
                    {
                        // Starts at 1, so the first name after the reversal is not written. That
                        // is the name of the shortest prefix that produced one, and the channel
                        // name was already appended at node 1. For names n2, n3, n4 and channel C,
                        // the result is "C.n3.n4".
                        locationString.AppendFormat(".{0}", locnames[loccount]);
                    }
                    /* Exit API call since we are going to return the locationstring */
                    i = locationId.IDNode.Count() + 1;
                }
            }            
            // Also reached with an empty builder when no single channel was found at node 1.
            return locationString.ToString();
        }


        /// <summary>
        /// Names IDs that the logical component itself identifies: the component name, plus dotted
        /// parts for nodes beyond the third. If no component matches the ID, an empty string is
        /// returned.
        /// </summary>
        private string HandleObjectPropertiesLocationID(IRoomResources roomModel, CLocationID locationId)        
        {
            StringBuilder locationString = new StringBuilder();
            LogicalComponent logicalComponent = roomModel.GetLogicalComponentFromLocationID(locationId);
            if (logicalComponent != null)
            {
                locationString.Append(logicalComponent.Name);
                // The first three nodes are covered by the component name. Deeper nodes are named
                // through the component's property object, which is looked up with the PLink
                // device object mapped from the component type.
                if (locationId.IDNode.Length > 3)
                {
                    var HIDataPort = RoutableToWChannel.GetPropertyObject(logicalComponent, logicalComponent.DeviceProductID, logicalComponent.IDofDevice, logicalComponent.PlinkProductID, logicalComponent.PlinkVirtualConnectorIndex, mapLogicalCompTypeToPLinkDeviceObj[logicalComponent.LogicalComponentType], logicalComponent.DeviceConnectorIndex);
                    // With 5 nodes, index 3 makes the helper query the prefixes of length 4 and 5,
                    // and the result looks like "Name.a.b".
                    locationString.Append(ExtractLocationStringFromLocalObject(HIDataPort, locationId, 3));
                }
                return locationString.ToString();
            }
            return locationString.ToString();
        }

        /// <summary>
        /// Lists the node types whose location strings come from a logical component rather than
        /// from the device-resource lookups in LocationIDToString.
        /// </summary>
        private bool HasObjectPropsNode(CIDNode node)
        {
            switch ((Constants.EDataType)node.Type)
            {
                case Constants.EDataType.eMicInput:
                case Constants.EDataType.eTil:
                case Constants.EDataType.eZoneLevelingSettings:
                case Constants.EDataType.eNLP:
                case Constants.EDataType.ePXActiveSplitter:
                case Constants.EDataType.ePXActiveCombo:
                case Constants.EDataType.eDtmfGenerator:
                case Constants.EDataType.eTTS:
                case Constants.EDataType.ePanner:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns a new location ID holding copies of the first upto nodes. With upto 0 the node
        /// array is empty; an upto larger than the source array throws IndexOutOfRangeException.
        /// </summary>
        private static CLocationID DuplicateLocationIDUpToIndex(CLocationID locationId, int upto = 0)
        {
            /* New empty CLocation*/
            RmrProtocol_V10.CLocationID localloc = new RmrProtocol_V10.CLocationID();
            // The array is sized exactly to upto, so the copy loop fills every slot.
            localloc.IDNode = new RmrProtocol_V10.CIDNode[upto];
            for (int i = 0; i < upto; i++)
            {
                localloc.IDNode[i] = new CIDNode(locationId.IDNode[i]);
            }
            return localloc;
        }

        /// <summary>
        /// Names the nodes after position index, walking prefixes from length index + 1 up to the
        /// full length. Each name is returned with a leading dot, ready to be appended after a
        /// parent name.
        /// </summary>
        private static string ExtractLocationStringFromLocalObject(IWPropertyChannel channel, CLocationID locationId, int index = 0)
        {
            /* List for local names*/
            List<string> locnames = new List<string>();

            /*i=index to skip the part of locationID already read (properties)*/
            for (int i = index + 1; i <= locationId.IDNode.Length; i++)
            {
                /* New empty CLocation*/
                CLocationID localloc = DuplicateLocationIDUpToIndex(locationId, i);
                // Unlike the loop in LocationIDToString, this walk does not stop when a prefix
                // yields no name: that prefix is just skipped and longer ones are still tried.
                var localobj = channel.GetLocalObject(localloc);
                string localname = RoutableToWChannel.GetDisplayNameForPhysicalObject(localobj);
                if (!String.IsNullOrWhiteSpace(localname))
                {
                    CEQBand eqband = localobj as CEQBand;
                    CBFZone dynamics = localobj as CBFZone;
                    // Besides filters, EQ bands and dynamics zones, plain zones are also shown
                    // one-based here. A zone with ID 0 is written as its display name followed by
                    // 1.
                    CZone zone = localobj as CZone;
                    CFilter filter = localobj as CFilter;
                    if (filter != null)
                    {
                        locnames.Add(String.Format("{0}{1}", localname, filter.ID + 1));
                    }
                    else if (eqband != null)
                    {
                        locnames.Add(String.Format("{0}{1}", localname, eqband.ID + 1));
                    }
                    else if (dynamics != null)
                    {
                        locnames.Add(String.Format("{0}{1}", localname, dynamics.ID + 1));
                    }
                    else if (zone != null)
                    {
                        locnames.Add(String.Format("{0}{1}", localname, zone.ID + 1));
                    }
                    else
                    {
                        locnames.Add(String.Format("{0}", localname));
                    }
                }
            }
            // Prefixes were walked from short to long, so the names are already in path order and
            // need no reversal.
            StringBuilder locationstring = new StringBuilder();
            /* Construct full string */
            for (int loccount = 0; loccount < locnames.Count(); loccount++)
            {
                // Every name, the first included, gets a leading dot; two names a and b give
                // ".a.b".
                locationstring.AppendFormat(".{0}", locnames[loccount]);
            }
            return locationstring.ToString();
        }

        /// <summary>
        /// Handles one-node IDs. The node must be a gating group, and its ObjectID is matched
        /// against each gating group's Index.
        /// </summary>
        private static string HandleGatingGroup(IRoomResources roomModel, CLocationID locationId)
        {
            StringBuilder locationString = new StringBuilder();
            if (locationId.IDNode[0].Type == (uint)Constants.EDataType.eGatingGroup)
            {
                // When several gating groups share the index, the first one's name is used; when
                // none match, the result is an empty string.
                var ggs = roomModel.GetGatingGroups().Where(gg => gg.Index == locationId.IDNode[0].ObjectID);
                if (ggs != null && ggs.Any())
                {
                    locationString.Append(ggs.FirstOrDefault().Name);
                }

            }
            else
            {
                // Any other single-node type is rejected, so LocationIDToString cannot name
                // one-node IDs of other types.
                throw new ArgumentException();
            }

            return locationString.ToString();
        }


        /// <summary>
        /// Parses a location string back to a location ID. First the string is used as a model
        /// path, and a LocationID property found there is read directly. Failing that, the ID is
        /// rebuilt from the resource found at that path. Returns null when no ID can be found or
        /// built.
        /// </summary>
        internal override CLocationID StringToLocationID(IRoomResources roomModel, string locationString)
        {
            CLocationID locationId = null;

            // The ModelWalker lookup asks for the property named "LocationID" at the object the
            // string points to.
            Tuple<PropertyInfo, object> propInfoAndObject
                = ModelWalker.GetInstanceOfPropertyAtLocation(roomModel, locationString, "LocationID", null);

            if (propInfoAndObject != null)
            {
                // A property value that is not a CLocationID leaves the result null.
                locationId = propInfoAndObject.Item2 as CLocationID;
            }
            else
            {
                // The fallback works on the model object found at the path itself, which may be a
                // logical component or a device resource.
                Tuple<Type, Object> modelResource
                    = ModelWalker.GetPropertyTypeAndInstanceOfLocation(roomModel, locationString, null);

                LogicalComponent logicalComp = modelResource.Item2 as LogicalComponent;
                DeviceResource devRes = modelResource.Item2 as DeviceResource;

                if (logicalComp != null)
                {
                    switch (logicalComp.RoutableType)
                    {
                        // Dante channels are built from the device, its Dante card type and the
                        // component's Dante index, rather than from the connector index used in
                        // the default case.
                        case ERoutableType.eDanteInput:
                            CDanteInput danteInput = Common.Devices.DeviceChannelPropertyObjectFactory.GetDanteInputPropObject(logicalComp.DeviceProductID, logicalComp.IDofDevice, DanteDeviceInfo.GetDanteCardType(logicalComp.DeviceProductID), (ushort)logicalComp.DanteIndex);
                            if (danteInput != null)
                            {
                                locationId = danteInput.LocationID;
                            }
                            break;
                        case ERoutableType.eDanteOutput:
                            CDanteOutput danteOutput = Common.Devices.DeviceChannelPropertyObjectFactory.GetDanteOutputPropObject(logicalComp.DeviceProductID, logicalComp.IDofDevice, DanteDeviceInfo.GetDanteCardType(logicalComp.DeviceProductID), (ushort)logicalComp.DanteIndex);
                            if (danteOutput != null)
                            {
                                locationId = danteOutput.LocationID;
                            }
                            break;
                        // Power and snake routables have no location ID, so null is returned for
                        // them.
                        case ERoutableType.ePowerOnOff:
                        case ERoutableType.eSnake:
                            break;
                        default:

                            // Every other routable type is built from device product, device ID,
                            // routable type and connector index.
                            IRChannel channelProp = Common.Devices.DeviceChannelPropertyObjectFactory.GetPropertyObject(logicalComp.DeviceProductID, logicalComp.IDofDevice, logicalComp.RoutableType, (ushort)logicalComp.DeviceConnectorIndex, 0);
                            if (channelProp != null)
                            {
                                locationId = channelProp.LocationID;
                            }
                            break;
                    }
                }
                else if (devRes != null)
                {
                    // Device resources are built from their pool ID, cast to int for this
                    // overload.
                    IWPropertyChannel resourceProp = RoutableToWChannel.GetPropertyObject(devRes, devRes.DeviceProductID, devRes.IDofDevice, (int)devRes.DevResPoolID);
                    if (resourceProp != null)
                    {
                        locationId = resourceProp.LocationID;
                    }
                }
            }

            // Stays null when the path matched neither a LocationID property nor a component or
            // resource with a buildable location ID.
            return locationId;
        }

        #region Helper Methods

        /// <summary>
        /// Resolves the second node of a location ID to a model object and its runtime type, given
        /// the device type and ID from the first node. Returns null when either could not be found.
        /// Unlisted type IDs fall through the switch and also return null.
        /// </summary>
        private static Tuple<Type, Object> GetModelResourceByTypeAndID(IRoomResources roomModel, Constants.EDataType deviceType, uint deviceId, Constants.EDataType typeId, uint id)
        {
            Type foundType = null;
            object result = null;
            LogicalComponent logicalComponent = null;
            switch (typeId)
            {
                case Constants.EDataType.eETHLine:
                case Constants.EDataType.ePPort:
                case Constants.EDataType.eControlPort:
                case Constants.EDataType.eUSBStream:
                case Constants.EDataType.eVOIPLine:
                case Constants.EDataType.eSAPDirectory:
                case Constants.EDataType.eGPIOPort:
                case Constants.EDataType.eMatrixInput:
                case Constants.EDataType.eMatrixOutput:
                case Constants.EDataType.eMicControl:
                case Constants.EDataType.eCameraPTZ:
                case Constants.EDataType.eGain:
                case Constants.EDataType.eDelay:
                case Constants.EDataType.eGate:
                case Constants.EDataType.eLebriteNiator:
                case Constants.EDataType.eCompressor:
                case Constants.EDataType.eLimiter:
                case Constants.EDataType.eNLP:
                case Constants.EDataType.eFader:
                case Constants.EDataType.eMicInput:
                case Constants.EDataType.eDtmfGenerator:
                case Constants.EDataType.eTTS:
                case Constants.EDataType.eDucker:
                case Constants.EDataType.ePXActiveSplitter:
                case Constants.EDataType.ePXLP:
                case Constants.EDataType.ePXHP:
                case Constants.EDataType.ePanner:
                case Constants.EDataType.ePXPEQ:
                case Constants.EDataType.ePXActiveCombo:
                case Constants.EDataType.ePXSEQ:
                case Constants.EDataType.eMediaMixer:
                    {
                        // Finds components at the physical address: device ID, product ID mapped
                        // from the device type, index and the model component type mapped from the
                        // node type. A device type missing from _eDevicestoDIProductId throws
                        // here.
                        IEnumerable<LogicalComponent> logicalComponents =
                            roomModel.GetLogicalComponentsByPhysicalAddress(deviceId, _eDevicestoDIProductId[deviceType], id, LocationIDTransformStrategy.RoomrToModelMap[typeId]);

                        if (logicalComponents != null)
                        {
                            // When several components share the address, only the first is used.
                            logicalComponent = logicalComponents.FirstOrDefault();
                        }
                        if (logicalComponent != null)
                        {
                            switch (logicalComponent.LogicalComponentType)
                            {
                                // Logic and timer components are returned as themselves rather
                                // than as a property object.
                                case ELogicalComponentType.eLogicLogicProps:
                                case ELogicalComponentType.eLogicTimerProps:
                                    foundType = logicalComponent.GetType();
                                    result = logicalComponent;
                                    break;
                                case ELogicalComponentType.eGPIETLProps:
                                    // The cases from here to the default differ only in the PLink
                                    // device object passed, which selects the kind of property
                                    // object that is built.
                                    result = RoutableToWChannel.GetPropertyObject(logicalComponent, logicalComponent.DeviceProductID,
                                                                                         logicalComponent.IDofDevice,
                                                                                         logicalComponent.PlinkProductID,
                                                                                         logicalComponent.PlinkVirtualConnectorIndex,
                                                                                         PlinkDeviceInfo.PlinkDeviceObject.eGPIOETL,
                                                                                         logicalComponent.DeviceConnectorIndex);
                                    foundType = result.GetType();
                                    break;
                                case ELogicalComponentType.eControlInProps:
                                    result
                                        = RoutableToWChannel.GetPropertyObject(logicalComponent, logicalComponent.DeviceProductID,
                                                                                         logicalComponent.IDofDevice,
                                                                                         logicalComponent.PlinkProductID,
                                                                                         logicalComponent.PlinkVirtualConnectorIndex,
                                                                                         PlinkDeviceInfo.PlinkDeviceObject.eGPI,
                                                                                         logicalComponent.DeviceConnectorIndex);
                                    foundType = result.GetType();
                                    break;
                                case ELogicalComponentType.eControlOutProps:
                                    result
                                        = RoutableToWChannel.GetPropertyObject(logicalComponent, logicalComponent.DeviceProductID,
                                                                                         logicalComponent.IDofDevice,
                                                                                         logicalComponent.PlinkProductID,
                                                                                         logicalComponent.PlinkVirtualConnectorIndex,
                                                                                         PlinkDeviceInfo.PlinkDeviceObject.eGPO,
                                                                                         logicalComponent.DeviceConnectorIndex);
                                    foundType = result.GetType();
                                    break;
                                case ELogicalComponentType.eUSBStreamProps:
                                    result
                                        = RoutableToWChannel.GetPropertyObject(logicalComponent, logicalComponent.DeviceProductID,
                                                                                         logicalComponent.IDofDevice,
                                                                                         logicalComponent.PlinkProductID,
                                                                                         logicalComponent.PlinkVirtualConnectorIndex,
                                                                                         PlinkDeviceInfo.PlinkDeviceObject.eUSB,
                                                                                         logicalComponent.DeviceConnectorIndex);
                                    foundType = result.GetType();
                                    break;
                                case ELogicalComponentType.eVOIPLineProps:
                                    result = RoutableToWChannel.GetPropertyObject(logicalComponent, logicalComponent.DeviceProductID,
                                                                                         logicalComponent.IDofDevice,
                                                                                         logicalComponent.PlinkProductID,
                                                                                         logicalComponent.PlinkVirtualConnectorIndex,
                                                                                         PlinkDeviceInfo.PlinkDeviceObject.eVoIP,
                                                                                         logicalComponent.DeviceConnectorIndex);
                                    foundType = result.GetType();
                                    break;
                                case ELogicalComponentType.eSAPDirProps:
                                    result = RoutableToWChannel.GetPropertyObject(logicalComponent, logicalComponent.DeviceProductID,
                                                                                         logicalComponent.IDofDevice,
                                                                                         logicalComponent.PlinkProductID,
                                                                                         logicalComponent.PlinkVirtualConnectorIndex,
                                                                                         PlinkDeviceInfo.PlinkDeviceObject.eSAP,
                                                                                         logicalComponent.DeviceConnectorIndex);
                                    foundType = result.GetType();
                                    break;
                                case ELogicalComponentType.eIRProps:
                                    result = RoutableToWChannel.GetPropertyObject(logicalComponent, logicalComponent.DeviceProductID,
                                                                                         logicalComponent.IDofDevice,
                                                                                         logicalComponent.PlinkProductID,
                                                                                         logicalComponent.PlinkVirtualConnectorIndex,
                                                                                         PlinkDeviceInfo.PlinkDeviceObject.eIR,
                                                                                         logicalComponent.DeviceConnectorIndex);
                                    foundType = result.GetType();
                                    break;
                                case ELogicalComponentType.eRelayProps:
                                    result = RoutableToWChannel.GetPropertyObject(logicalComponent, logicalComponent.DeviceProductID,
                                                                                         logicalComponent.IDofDevice,
                                                                                         logicalComponent.PlinkProductID,
                                                                                         logicalComponent.PlinkVirtualConnectorIndex,
                                                                                         PlinkDeviceInfo.PlinkDeviceObject.eRelay,
                                                                                         logicalComponent.DeviceConnectorIndex);
                                    foundType = result.GetType();
                                    break;
                                // Other component types use the overload without PLink arguments;
                                // a null result leaves foundType unset, so the method returns
                                // null.
                                default:
                                    result
                                        = RoutableToWChannel.GetPropertyObject(logicalComponent, logicalComponent.DeviceProductID,
                                                                                         logicalComponent.IDofDevice,
                                                                                         logicalComponent.DeviceConnectorIndex);
                                    if (result == null) break;
                                    foundType = result.GetType();
                                    break;
                            }
                        }
                    }
                    break;
                case Constants.EDataType.eTil:
                    IEnumerable<LogicalComponent> eTilIORS232Components
                        = roomModel.GetLogicalComponentsByPhysicalAddress(deviceId, _eDevicestoDIProductId[deviceType], id, ELogicalComponentType.eTilIORS232Props);
                    IEnumerable<LogicalComponent> eTilIORS485Components
                        = roomModel.GetLogicalComponentsByPhysicalAddress(deviceId, _eDevicestoDIProductId[deviceType], id, ELogicalComponentType.eTilIORS485Props);

                    if (eTilIORS232Components != null && eTilIORS485Components != null)
                    {
                        eTilIORS232Components.ToList();
                        eTilIORS485Components.ToList();
                    }
                    break;
                case Constants.EDataType.ePowerOnOff:
                case Constants.EDataType.eSNAKE:
                case Constants.EDataType.eCLSNAKE:
                        if (result == null) break;
                        foundType = result.GetType();
                    break;
                // Port resources are matched by Index against the node's ID and by IDofDevice
                // against the device ID; the device type is not part of this match.
                case Constants.EDataType.eGPDPort:
                case Constants.EDataType.eAnalogPort:
                case Constants.EDataType.eAVIOPort:
                    // The three port types map to their own device-resource kinds; see
                    // MapEObjectTypeIdToModelResourceType.
                    Common.Utahsystem.EModelResourceType resourceType = MapEObjectTypeIdToModelResourceType(typeId);
                    IEnumerable<DeviceResource> devRes
                        = roomModel.GetDeviceResources(resourceType).Where(devr => devr.Index == id
                                                                                   && devr.IDofDevice == deviceId);
                    if (devRes != null)
                    {
                        DeviceResource devResVar = devRes.FirstOrDefault();
                        if (devResVar != null)
                        {
                            result = RoutableToWChannel.GetPropertyObject(devResVar, devResVar.DeviceProductID,
                                                                         devResVar.IDofDevice, devResVar.Index);
                            if (result == null) break;
                            foundType = result.GetType();
                        }
                    }
                    break;
                // Here the node's ID is a component group ID, and the group's first member stands
                // for the whole group.
                case Constants.EDataType.eComponentGroup:
                    ComponentGroup componentGroup = roomModel.GetComponentGroupByID(id);
                    if (componentGroup != null && componentGroup.HasMembers())
                    {
                        var compid = componentGroup.MemberIDs.First();//take the first id of the component group
                        var lcomponent = roomModel.GetLogicalComponentByPhysCompID(compid);
                        if (lcomponent != null)
                        {
                            // Dante groups yield the logical component itself; other groups yield
                            // its property object from the two-argument overload.
                            if (componentGroup.RoutableType == ERoutableType.eDanteInput
                                || componentGroup.RoutableType == ERoutableType.eDanteOutput)
                            {                               
                                foundType = lcomponent.GetType();
                                result = lcomponent;
                            }
                            else
                            {
                                result = RoutableToWChannel.GetPropertyObject(lcomponent, null);
                                if (result != null)
                                {
                                    foundType = result.GetType();
                                }
                            }
                        }
                    }
                    break;
            }
            // A null return means not found. GetModelResourcesByTypeAndID adds it to its list as
            // it is, and LocationIDToString then takes the logical-component path.
            if (foundType == null || result == null) return null;
            return new Tuple<Type, object>(foundType, result);
        }

        /// <summary>
        /// Wraps the single lookup in a list, except for eTil. There, every RS232 and RS485
        /// component at the address becomes its own entry, so callers must check the count.
        /// </summary>
        private static IList<Tuple<Type, Object>> GetModelResourcesByTypeAndID(IRoomResources roomModel, Constants.EDataType deviceType, uint deviceId, Constants.EDataType typeId, uint id)
        {
            var resultObj = new List<Tuple<Type, object>>();
            Type foundType = null;
            object result = null;
            if (typeId == Constants.EDataType.eTil)
            {
                IEnumerable<LogicalComponent> eTilIORS232Components
                    = roomModel.GetLogicalComponentsByPhysicalAddress(deviceId, _eDevicestoDIProductId[deviceType], id, ELogicalComponentType.eTilIORS232Props);
                IEnumerable<LogicalComponent> eTilIORS485Components
                   = roomModel.GetLogicalComponentsByPhysicalAddress(deviceId, _eDevicestoDIProductId[deviceType], id, ELogicalComponentType.eTilIORS485Props);

                // Both queries must return a sequence; if either is null, the list comes back
                // empty.
                if (eTilIORS232Components != null && eTilIORS485Components != null)
                {
                    eTilIORS232Components.ToList();
                    // Union drops duplicates by default equality before each component is
                    // converted.
                    foreach (var comp in eTilIORS232Components.Union(eTilIORS485Components).ToList())
                    {
                        switch (comp.LogicalComponentType)
                        {
                            // RS232 components are built with the e232 PLink object; RS485
                            // components, in the next case, use e422.
                            case ELogicalComponentType.eTilIORS232Props:
                                result = RoutableToWChannel.GetPropertyObject(comp, comp.DeviceProductID,
                                        comp.IDofDevice,
                                        comp.PlinkProductID,
                                        comp.PlinkVirtualConnectorIndex,
                                        PlinkDeviceInfo.PlinkDeviceObject.e232,
                                        comp.DeviceConnectorIndex);
                                foundType = result.GetType();
                                break;
                            case ELogicalComponentType.eTilIORS485Props:
                                result = RoutableToWChannel.GetPropertyObject(comp, comp.DeviceProductID,
                                        comp.IDofDevice,
                                        comp.PlinkProductID,
                                        comp.PlinkVirtualConnectorIndex,
                                        PlinkDeviceInfo.PlinkDeviceObject.e422,
                                        comp.DeviceConnectorIndex);
                                foundType = result.GetType();
                                break;
                        }
                        // One tuple is added per component, so two serial components at the same
                        // address give a count of 2, and LocationIDToString then names nothing.
                        resultObj.Add(new Tuple<Type, object>(foundType, result));
                    }
                }
            }
            else
            {
                // For every non-eTil type the list has exactly one entry, which is null when
                // nothing was found.
                resultObj.Add(GetModelResourceByTypeAndID(roomModel, deviceType, deviceId, typeId, id));
            }
            return resultObj;
        }

        /// <summary>
        /// Maps the three port node types to their device-resource kinds; any other type falls back
        /// to the value set before the switch.
        /// </summary>
        private static Common.Utahsystem.EModelResourceType MapEObjectTypeIdToModelResourceType(Constants.EDataType typeId)
        {
            Common.Utahsystem.EModelResourceType modelTypeId = (Common.Utahsystem.EModelResourceType)0xFFFF;
            switch (typeId)
            {
                case Constants.EDataType.eAnalogPort:
                    modelTypeId = Common.Utahsystem.EModelResourceType.eAnalogDevRes;
                    break;
                case Constants.EDataType.eGPDPort:
                    modelTypeId = Common.Utahsystem.EModelResourceType.eGPDDevRes;
                    break;
                case Constants.EDataType.eAVIOPort:
                    modelTypeId = Common.Utahsystem.EModelResourceType.eAvioDevRes;
                    break;
            }
            return modelTypeId;
        }
        #endregion
        #endregion
    }
}

#endregion
