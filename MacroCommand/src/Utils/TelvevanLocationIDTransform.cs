/*
 * Translates between binary location IDs (a chain of type/ID nodes) and dotted display strings,
 * and back, for rooms built on the TelvevanRack. LocationIDToString picks a path from the node
 * shape: a single node goes to the gating-group handler, and any object-properties node goes to
 * the logical-component handler. Otherwise the first two nodes are resolved into a model object
 * through GetModelResourcesByTypeAndID, and the deeper nodes are named by asking that object for
 * its local sub-objects. StringToLocationID works the other way: it walks the room model by path
 * and rebuilds the ID from a channel or property object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Common.Devices;
using Common.Devices.DeviceInfo;
using Common.Utahsystem;
using Model;
using Model.Interfaces;
using WelsaTro;
using WelsaTro.Constants;
using RoomR_V9;
using RoomRWrappers.Interfaces;
using ModelResourceType = Common.Utahsystem.ModelResourceType;

namespace MacroCommand.Utils
{
    /// <summary>
    /// Used to convert locationIDs to and from strings for TelvevanRack (Dante) based rock
    /// </summary>
    internal class TelvevanLocationIDTransform : LocationIDTransformStrategy
    {
        /// <summary>
        /// Maps deviceType to deviceProductId
        /// </summary>
        private static readonly Dictionary<EDataType, ProductID> _eDevicestoDIProductId
            = new Dictionary<EDataType, ProductID>
            {
                { EDataType.DID_Device, ProductID.RackAdapter_PINK_Dante },
                { EDataType.DID_Room, ProductID.Room },
                { EDataType.DID_WiredSurface, ProductID.WiredSurface },
                { EDataType.DID_DL251, ProductID.DL251 },
                { EDataType.DID_CA3, ProductID.CA3 },
                { EDataType.DID_PW102, ProductID.PW102 },
                { EDataType.DID_SPSeries, ProductID.SPSeries },
                { EDataType.DID_TPS6SeriesPanel, ProductID.TPS6SeriesPanel },
                { EDataType.DID_ExpansionPanel, ProductID.ExpansionPanel },
                { EDataType.DID_GlsOiLCK7, ProductID.GLSOIC8 },
                { EDataType.DID_FlsOiCK10, ProductID.Flush10 },
                { EDataType.DID_SmaX, ProductID.SmartX },
                { EDataType.DID_USB_Audio_Codec, ProductID.USBAudioCodec },
                { EDataType.DID_Dsp, ProductID.DSP64 },
                { EDataType.DID_PresetSelector_V1, ProductID.PresetSelectorV1 },
                { EDataType.DID_Sno0wcrashPro, ProductID.SnowcrashPro },
                { EDataType.DID_MockServer, ProductID.MockServer },
                { EDataType.DID_Lgccx, ProductID.LGCCX },
                { EDataType.DID_DanteDevice, ProductID.DanteDevice },
                { EDataType.DID_PW102_2, ProductID.PW102_2_Bay }
            };

	    /// <summary>
        /// Converts a LocationId to a string representation
        /// </summary>
        /// <param name="roomModel">The main room model</param>
        /// <param name="locationId">The locationId</param>
        /// <returns></returns>
        internal override string LocationIDToString(IRoomResources roomModel, CLocationID locationId)
        {
	        // The string is built as the resolved object's name, followed by one dot-separated
	        // display name for each deeper level of the ID that resolves to a named local object.
	        var builder = new StringBuilder();
            // deviceId and the two type variables hold placeholder values until node 0 is read.
            // The loop always starts at index 0, so case 1 always sees the real device type and
            // ID.
            uint deviceId = uint.MaxValue;
            IList<Tuple<Type, object>> modelObjectTuples = new List<Tuple<Type, object>>();
            IWPropertyChannel foundWObject = null;
            EDataType currentDeviceType = EDataType.EDataType_Unknown;
            EDataType currentTypeId = EDataType.DID_Unknown;

            // Special case for GatingGroup.  CIDNodes are normally [Device][Object]...[Object], meaning there are atleast 2 CIDNodes
            // This is false for GatingGroup which will always be a single Node of type GatingGroup
            if (locationId.IDNode.Count() == 1)
            {
                // Any single-node ID goes here, and HandleGatingGroup throws ArgumentException
                // unless that node is a gating-group node. The exception leaves this method
                // uncaught.
                return HandleGatingGroup(roomModel, locationId);
            }
            // Special case for LogicalComponents.  CIDNodes are normally [Device][Object]...[Object], meaning there are atleast 2 CIDNodes
            // This is false for TP Objects which will be 3 or more CIDNodes [TouchpanelRR][object][objectProps][...][...]
            if (locationId.IDNode.Any(node => HasObjectPropsNode(node)))
            {
                // This check runs before the normal walk, so an object-properties node at any
                // position sends the whole ID down the logical-component path.
                return HandleObjectPropertiesLocationID(roomModel, locationId);
            }

            // Only indexes 0 and 1 do switch work. From index 2 on, the block below the switch
            // runs at most once, because the assignment to i at the end of that block stops the
            // loop.
            for (int i = 0; i < locationId.IDNode.Count(); i++)
            {
                switch (i)
                {
                    case 0:
                        // Node 0 names the device: its Type is read as the device category and its
                        // ObjectID as the device ID. Both are passed to the lookup in case 1.
                        currentDeviceType = (EDataType)locationId.IDNode[0].Type;
                        deviceId = locationId.IDNode[0].ObjectID;

                        break;
                    case 1:
                        // Special case DID_PSeries, if we are a PSeries, there is a special case
                        // where the second node could be CIDnode(13, 65535), represents the entire "Room"
                        currentTypeId = (EDataType)locationId.IDNode[i].Type;
                        uint currentId = locationId.IDNode[i].ObjectID;
                        // A Room device whose second node is a PSeries node stands for the whole
                        // room. It yields an empty string, and no model lookup is done.
                        if (currentDeviceType == EDataType.DID_Room && currentTypeId == EDataType.DID_PSeries)
                        {
                            return string.Empty;
                        }
                        // For DID_Switch the list can hold two breaker tuples or none. For any
                        // other type it holds exactly one entry, and that entry is null when
                        // nothing matched.
                        modelObjectTuples = GetModelResourcesByTypeAndID(roomModel, currentDeviceType, deviceId, currentTypeId,
                            locationId.IDNode[i].ObjectID);
                        // Any count other than one, such as the two tuples for an audio breaker,
                        // falls through to break with foundWObject still null. Every later pass
                        // then continues, so the method returns an empty string.
                        if (modelObjectTuples.Count() == 1)
                        {
                            // This list always only containts one found item, return it
                            if (modelObjectTuples[0] == null)
                            {
                                return string.Empty;
                            }

                            // If the found instance is not an IWPropertyChannel, the result is an
                            // empty string rather than a partial path.
                            foundWObject = modelObjectTuples[0].Item2 as IWPropertyChannel;
                            if (foundWObject != null)
                            {
                                builder.Append(foundWObject.Name);
                                // The continue moves on to node 2 with the name already in the
                                // builder. For a two-node ID the loop ends here, so the result is
                                // just the name.
                                continue;
                            }

                            return string.Empty;
                        }
                        break;
                }

                // Anything after first node can be broken into and transmitted as subscriptions
                // skip through to below statement
                if (foundWObject == null) continue;

                // Endpoints do not need further proccessing, and will fail these calls
                if (foundWObject.RoutableType == RoutableType.Device)
                {
                    // For a device endpoint only the bare name is returned. This matches what the
                    // builder already holds, and the sub-object lookups below are skipped.
                    return foundWObject.Name;
                }

                var sublocationstrings = new List<string>();
                // Prefixes of the ID are tried from the full length down to two nodes. For a
                // 4-node ID [Dev][Obj][A][B], j runs 4, 3, 2, and the names are gathered in the
                // order B, A, Obj.
                for (int j = locationId.IDNode.Count(); j > 1; j--)
                {
                    var newLocationId = new CLocationID { IDNode = new CIDNode[j] };
                    for (int k = 0; k < j; k++)
                    {
                        newLocationId.IDNode[k] = new CIDNode(locationId.IDNode[k]);
                    }
                    // The count goes through a byte cast, so it equals j for any j up to 255.
                    newLocationId.Count = (ushort)(byte)(j);
                    var obj = foundWObject.GetLocalObject(newLocationId);
                    if (obj == null)
                    {
                        // The first prefix with no local object stops the walk, so no shorter
                        // prefix is tried. If the full ID itself has no object, no sub-names are
                        // added.
                        break;
                    }
                    string disPhysicalObjStr = RoutableToWChannel.GetDisplayNameForPhysicalObject(obj);
                    if (!string.IsNullOrWhiteSpace(disPhysicalObjStr))
                    {
                        // Attach Number if required
                        var band = obj as CEQBand;
                        var zone = obj as CBFZone;
                        var filter = obj as CFilter;
                        // Filters, EQ bands and CBFZone objects get their ID plus one appended. A
                        // display name D with ID 2 becomes "D3". Any other object adds its display
                        // name alone, and a blank name adds nothing.
                        if (filter != null)
                        {
                            sublocationstrings.Add(string.Format("{0}{1}", disPhysicalObjStr, filter.ID + 1));
                        }
                        else if (band != null)
                        {
                            sublocationstrings.Add(string.Format("{0}{1}", disPhysicalObjStr, band.ID + 1));
                        }
                        else if (zone != null)
                        {
                            sublocationstrings.Add(string.Format("{0}{1}", disPhysicalObjStr, zone.ID + 1));
                        }
                        else
                        {
                            sublocationstrings.Add(string.Format("{0}", disPhysicalObjStr));
                        }
                    }
                }
                // Reverse built strings to account for combine subscriptions, and build locationtoken with '.'
                sublocationstrings.Reverse();
                // After Reverse the shortest prefix comes first. Starting at n = 1 skips that
                // first entry. In the 4-node example, names Obj, A, B turn "Name" into "Name.A.B".
                for (int n = 1; n < sublocationstrings.Count(); n++)
                {
                    builder.AppendFormat(".{0}", sublocationstrings[n]);
                }

                // Setting i past the node count ends the outer loop after this single pass,
                // because every deeper node has already been covered by the prefix walk.
                i = locationId.IDNode.Count() + 1;
            }


            return builder.ToString();
        }


        private string HandleObjectPropertiesLocationID(IRoomResources roomModel, CLocationID locationId)
        {
            // For IDs shaped like [Owner][object][objectProps][...], the result is the owning
            // logical component's name plus a dotted path for any nodes after the first three.
            var builder = new StringBuilder();
            var parentLC = roomModel.GetLogicalComponentFromLocationID(locationId);
            if (parentLC != null)
            {
                // We are dealing with Logical Component at least
                builder.Append(parentLC.Name);
                // With three nodes or fewer only the component name is returned. With more, the
                // property channel is built from the component's device, Plink and connector
                // fields.
                if (locationId.IDNode.Length > 3)
                {
                    // The Plink device object is chosen by looking up the component's
                    // LogicalComponentType in the base-class map. The resulting channel resolves
                    // the deeper prefixes.
                    var localChannel = RoutableToWChannel.GetPropertyObject(parentLC,
                        parentLC.DeviceProductID, parentLC.IDofDevice,
                        parentLC.PlinkProductID, parentLC.PlinkVirtualConnectorIndex,
                        LocationIDTransformStrategy.mapLogicalCompTypeToPLinkDeviceObj[parentLC.LogicalComponentType],
                        parentLC.DeviceConnectorIndex);

                    // Index 3 makes ExtractLocationStringFromLocalObject start at the 4-node
                    // prefix. For a 5-node ID it names the 4-node and 5-node prefixes, in that
                    // order.
                    builder.Append(ExtractLocationStringFromLocalObject(localChannel, locationId, 3));
                }
            }

            // If no logical component matches the ID, the result is an empty string.
            return builder.ToString();
        }

        private bool HasObjectPropsNode(CIDNode node)
        {
            // The result is true for six node types that mark object or touch-panel property data.
            // LocationIDToString checks every node of the ID against this test.
            EDataType type = (EDataType)node.Type;
            if (type == EDataType.DID_Objects
                || type == EDataType.DID_TPSourceObjects
                || type == EDataType.DID_TPDestinationObjects
                || type == EDataType.DID_SurfaceControl
                || type == EDataType.DID_TPDestinationButtons
                || type == EDataType.DID_TPDestinationButtonsForGroupTargets)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Duplicates the given <see cref="CLocationID"/> to the specified index.
        /// </summary>
        /// <param name="locationId">The <see cref="CLocationID"/> to duplicate.</param>
        /// <param name="upto">The index to which the <see cref="CLocationID"/> should be duplicated.</param>
        /// <returns>The duplicated <see cref="CLocationID"/>.</returns>
        private static CLocationID DuplicateLocationIDUpToIndex(CLocationID locationId, int upto = 0)
        {
            // The result holds the first upto nodes, each built as a new CIDNode from the source
            // node, in a new array. With upto 0 the loop does not run, so the array is empty and
            // Count is left as the constructor sets it.
            var newLocationId = new CLocationID { IDNode = new CIDNode[upto] };
            for (int k = 0; k < upto; k++)
            {
                newLocationId.IDNode[k] = new CIDNode(locationId.IDNode[k]);
                // Count is set to upto, the number of nodes copied.
                newLocationId.Count = (ushort)(byte)(upto);
            }

            return newLocationId;
        }

        private static string ExtractLocationStringFromLocalObject(IWPropertyChannel channel, CLocationID locationId, int index = 0)
        {
            var substrings = new List<string>();
            // j runs from index + 1 through the node count inclusive. With index 3 and five nodes,
            // the prefixes tried are 4 and 5 nodes long; with the default index 0, every prefix
            // from one node up is tried.
            for (int j = index + 1; j <= locationId.IDNode.Length; j++)
            {
                var newLocationId = DuplicateLocationIDUpToIndex(locationId, j);
                // This walk does not stop at a missing object. Every prefix is tried, and prefixes
                // that give a blank display name are skipped.
                var obj = channel.GetLocalObject(newLocationId);
                string disPhysicalObjStr = RoutableToWChannel.GetDisplayNameForPhysicalObject(obj);
                if (!string.IsNullOrWhiteSpace(disPhysicalObjStr))
                {
                    // Attach Number if required
                    var band = obj as CEQBand;
                    var zone = obj as CBFZone;
                    var filter = obj as CFilter;
                    // The same numbering rule as in LocationIDToString applies: ID plus one is
                    // appended for filters, EQ bands and CBFZone objects.
                    if (filter != null)
                    {
                        substrings.Add(string.Format("{0}{1}", disPhysicalObjStr, filter.ID + 1));
                    }
                    else if (band != null)
                    {
                        substrings.Add(string.Format("{0}{1}", disPhysicalObjStr, band.ID + 1));
                    }
                    else if (zone != null)
                    {
                        substrings.Add(string.Format("{0}{1}", disPhysicalObjStr, zone.ID + 1));
                    }
                    else
                    {
                        substrings.Add(string.Format("{0}", disPhysicalObjStr));
                    }
                }
            }
            var builder = new StringBuilder();
            // Every piece gets a leading dot, including the first, so the result can be appended
            // straight after a component name. An empty list gives an empty string.
            for (int n = 0; n < substrings.Count(); n++)
            {
                builder.AppendFormat(".{0}", substrings[n]);
            }

            return builder.ToString();
        } 

        /// <summary>
        /// Handles locationId for Gating Group.  GatingGroup is a special 
        /// case which lacks a parent device and is the only type of
        /// locationId of non-standard "Device" "Object" "ObjectProp" possibility
        /// that is a single nodeData locationId that does not represent another
        /// LogicalComponent
        /// </summary>
        /// <param name="roomModel">The Room Model</param>
        /// <param name="locationId">The locationId to handle</param>
        /// <returns>the string if Gating Group, or empty if not.</returns>
        private static string HandleGatingGroup(IRoomResources roomModel, CLocationID locationId)
        {
            var builder = new StringBuilder();
            // Gating-group IDs are a single node whose ObjectID is the group's Index. No parent
            // device node is involved.
            EDataType type = (EDataType)locationId.IDNode[0].Type;
            if (type == EDataType.DID_GatingGroupObject)
            {
                // GatingGroups store are [code][Index] no other know LocationIDString structure
                var groups = roomModel.GetGatingGroups().Where(gg => gg.Index == locationId.IDNode[0].ObjectID);
                if (groups != null)
                {
                    var group = groups.FirstOrDefault();
                    if (group != null)
                    {
                        builder.Append(group.Name);
                    }
                }
            }
            else
            {
                // Any other single-node type is rejected with ArgumentException.
                throw new ArgumentException();
            }

            return builder.ToString();
        }

        #region private helper functions

        internal override CLocationID StringToLocationID(IRoomResources roomModel, string locationString)
        {
            // A direct LocationID property at the given path is tried first. Failing that, the
            // instance found at the path is turned into a channel or property object, and that
            // object's LocationID is used.
            CLocationID locationId = null;
            // find all tuples in the model that have a property named LocationID that we can return    
            // if that path wasn't satisfied, try to see if it's a Device model resource
            Tuple<PropertyInfo, object> tLocationID =
                ModelWalker.GetInstanceOfPropertyAtLocation(roomModel, locationString, "LocationID");
            // When the model walker finds a LocationID property at the path, its value is returned
            // as is. The `as` cast gives null if the value is not a CLocationID.
            if (tLocationID != null)
            {
                locationId = tLocationID.Item2 as CLocationID;
                return locationId;
            }
            // Special case for TelvevanRack (Dante Card) based Rooms, requires a little more level redirection
            else
            {
                //find all the instances of model objects whose path can give us that type of property 
                Tuple<Type, object> tInstanceTypeAndValue = ModelWalker.GetPropertyTypeAndInstanceOfLocation(roomModel, locationString);
                // The path resolves to nothing in the room model, so there is no ID to return.
                if (tInstanceTypeAndValue == null)
                {
                    return null;
                }
                // The instance is tested first as a logical component and then as a device
                // resource. Other kinds leave locationId null.
                var logComp = tInstanceTypeAndValue.Item2 as LogicalComponent;
                var devResource = tInstanceTypeAndValue.Item2 as DeviceResource;
                var ggp = tInstanceTypeAndValue.Item2 as GatingGroupProps;

                if (logComp != null)
                {
                    RoutableType type = logComp.RoutableType;
                    // Dante receivers and transmitters return at once with the ID of the input or
                    // output property object. That object is found by device product, device ID,
                    // the card type derived from the product, and the Dante index.
                    switch (type)
                    {
                        case RoutableType.DanteReceiver:
                            CDanteInput danteInput = DeviceChannelPropertyObjectFactory.
                                GetDanteInputPropObject((ProductID)logComp.DeviceProductID,
                                                        (uint)logComp.IDofDevice,
                                                        DanteDeviceInfo.GetDanteCardType((ProductID)logComp.DeviceProductID),
                                                        (UInt16)logComp.DanteIndex);
                            // If the factory returns no input object, the result is null.
                            if (danteInput == null)
                            {
                                return null;
                            }
                            locationId = danteInput.LocationID;
                            return locationId;
                        case RoutableType.DanteTransmitter:
                            CDanteOutput danteOutput = DeviceChannelPropertyObjectFactory.
                                GetDanteOutputPropObject((ProductID)logComp.DeviceProductID,
                                                         (uint)logComp.IDofDevice,
                                                         DanteDeviceInfo.GetDanteCardType((ProductID)logComp.DeviceProductID),
                                                         (UInt16)logComp.DanteIndex);
                            if (danteOutput == null)
                            {
                                return null;
                            }
                            locationId = danteOutput.LocationID;
                            return locationId;
                    }

                    // Dante group types are skipped, so they return null. Every other routable
                    // type uses the generic property object for its connector index.
                    if (type != RoutableType.DanteTransmitterGroup && type != RoutableType.DanteReceiverGroup)
                    {
                        IRChannel propChannelObj = DeviceChannelPropertyObjectFactory.
                            GetPropertyObject((ProductID)logComp.DeviceProductID,
                                              (uint)logComp.IDofDevice,
                                              (RoutableType)logComp.RoutableType,
                                              (ushort)logComp.DeviceConnectorIndex, 0);
                        if (propChannelObj != null)
                        {
                            locationId = propChannelObj.LocationID;
                        }
                    }
                }
                else if (devResource != null)
                {
                    // A device resource is resolved to an IWPropertyChannel using its pool ID, and
                    // that channel's LocationID is returned.
                    IWPropertyChannel hydraChannelObj = RoutableToWChannel.GetPropertyObject(devResource, devResource.DeviceProductID, devResource.IDofDevice, (int)devResource.DevResPoolID);
                    if (hydraChannelObj != null)
                    {
                        locationId = hydraChannelObj.LocationID;
                    }
                }
            }

            // The result is null when the resolved kind is not handled or its channel lookup
            // returned nothing.
            return locationId;
        }

        /// <summary>
        /// Gets a model resource for a Given DeviceType, DeviceID, TypeID, ID combination
        /// </summary>
        /// <param name="roomModel">The room model</param>
        /// <param name="deviceType">The device type category, i.e. the programming device (room, [spseries, ss8000])</param>
        /// <param name="deviceId">The device ID, i.e. the 10 digit ID assigned to that programming device</param>
        /// <param name="typeId">The type category </param>
        /// <param name="id">The numerical ID assigned to the object</param>
        /// <returns>The type and instance of the object that represents the suggested path</returns>
        private static Tuple<Type, object> GetModelResourceByTypeAndID(IRoomResources roomModel, EDataType deviceType, uint deviceId, EDataType typeId, uint id)
        {
            // The object is resolved along one of three paths chosen by typeId: control-style
            // objects through logical components at a physical address, lamps/displays/surface
            // data through device resources, and mixer buses through component groups. Any other
            // typeId returns null.
            Type t = null;
            object objectRef = null;
            LogicalComponent lc = null;
            if ((typeId == EDataType.DID_Button) || (typeId == EDataType.DID_Switch) || (typeId == EDataType.DID_Fader) ||
                (typeId == EDataType.DID_SPSeriesInputObject) || (typeId == EDataType.DID_SPSeriesInputCobraObject) || (typeId == EDataType.DID_ContactInput) ||
                (typeId == EDataType.DID_TouchPad) || (typeId == EDataType.DID_TPDestinationButtonsForGroupTargets) ||
                (typeId == EDataType.DID_ContactOutput) || (typeId == EDataType.DID_Light) || (typeId == EDataType.DID_Relay) ||
                (typeId == EDataType.DID_SurfaceControl) || (typeId == EDataType.DID_GPOutput) || (typeId == EDataType.DID_GeneralPurposeOutputObject) ||
                (typeId == EDataType.DID_GeneralPurposeInputObject)
            )
            {
                // The lookup uses the device ID, the ProductID mapped from deviceType, and the
                // object ID. The `_eDevicestoDIProductId` indexer throws KeyNotFoundException for
                // a device type that is not in that table.
                IEnumerable<LogicalComponent> LCList = roomModel.GetLogicalComponentsByPhysicalAddress(
                    deviceId, _eDevicestoDIProductId[deviceType],
                    id, LocationIDTransformStrategy.RoomrToModelMap[typeId]);
                if (LCList != null)
                {
                    // When several logical components share the address, only the first is used.
                    lc = LCList.FirstOrDefault();
                    if (lc != null)
                    {
                        switch (lc.LogicalComponentType)
                        {
                            // Privacy and Source components are returned as the logical component
                            // itself, typed by its runtime type.
                            case LogicalComponentType.Privacy:
                            case LogicalComponentType.Source:
                                t = lc.GetType();
                                objectRef = lc;
                                break;
                            case LogicalComponentType.Volume:
                                // Volume and the three privacy-mute kinds each resolve to a fixed
                                // Plink device object on the component's Plink connector.
                                objectRef = RoutableToWChannel.GetPropertyObject(lc, lc.DeviceProductID, lc.IDofDevice, lc.PlinkProductID, lc.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.AudioOutVolFader, lc.DeviceConnectorIndex);
                                t = objectRef.GetType();
                                break;
                            case LogicalComponentType.PrivacyMuteGPO:
                                objectRef = RoutableToWChannel.GetPropertyObject(lc, lc.DeviceProductID, lc.IDofDevice, lc.PlinkProductID, lc.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.AudioOutPrivacyMuteGPO, lc.DeviceConnectorIndex);
                                t = objectRef.GetType();
                                break;
                            case LogicalComponentType.PrivacyMuteIGPO:
                                objectRef = RoutableToWChannel.GetPropertyObject(lc, lc.DeviceProductID, lc.IDofDevice, lc.PlinkProductID, lc.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.AudioOutPrivacyMuteIGPO, lc.DeviceConnectorIndex);
                                t = objectRef.GetType();
                                break;
                            case LogicalComponentType.PrivacyUnmuteGPO:
                                objectRef = RoutableToWChannel.GetPropertyObject(lc, lc.DeviceProductID, lc.IDofDevice, lc.PlinkProductID, lc.PlinkVirtualConnectorIndex, PlinkDeviceInfo.PlinkDeviceObject.AudioOutPrivacyUnmuteGPO, lc.DeviceConnectorIndex);
                                t = objectRef.GetType();
                                break;
                            default:
                                // Other component kinds use the property object for the device
                                // connector. A null result leaves t null, so the method returns
                                // null.
                                objectRef = RoutableToWChannel.GetPropertyObject(lc, lc.DeviceProductID, lc.IDofDevice, lc.DeviceConnectorIndex);
                                if (objectRef != null)
                                {
                                    t = objectRef.GetType();
                                }
                                break;
                        }
                    }
                }
            }
            else if ((typeId == EDataType.DID_Lamp) || (typeId == EDataType.DID_DigitalVfdDisplay) || (typeId == EDataType.DID_SurfaceAppData) || (typeId == EDataType.DID_SurfaceAppUIModeState))
            {
                // Get the model Resource Type
                ModelResourceType resourceType = MapEObjectTypeIdToModelResourceType(typeId);

                // A device resource matches only when both its Index equals the object ID and its
                // IDofDevice equals the device ID. The first match is used.
                IEnumerable<DeviceResource> devResource = roomModel.GetDeviceResources(resourceType).Where(devr => devr.Index == id && devr.IDofDevice == deviceId);
                if (devResource != null)
                {
                    DeviceResource devr = devResource.FirstOrDefault();
                    if (devr != null)
                    {
                        objectRef = RoutableToWChannel.GetPropertyObject(devr, devr.DeviceProductID, devr.IDofDevice, devr.Index);
                        if (objectRef != null)
                        {
                            t = objectRef.GetType();
                        }
                    }
                }
            }
            else if (typeId == EDataType.DID_MixerBus)
            {
                // it could be a mixer bus in an input group or an output group in order to determine what type of channel we're dealing with
                // we need to look into the group properties
                ComponentGroup cg = roomModel.GetComponentGroupByID(id);

                // The group's type is read from its first member only, and an empty or missing
                // group yields null.
                if ((cg != null) && (cg.HasMembers()))
                {
                    uint memberId = cg.MemberIDs.First();
                    LogicalComponent member = roomModel.GetLogicalComponentByPhysCompID(memberId);
                    if (member != null)
                    {
                        // For Dante receiver or transmitter groups, the member logical component
                        // itself is returned, not a channel object.
                        if ((cg.RoutableGroupType == RoutableType.DanteReceiver) || 
                            cg.RoutableGroupType == RoutableType.DanteTransmitter)
                        {
                            t = member.GetType();
                            objectRef = member;
                        }
                        else
                        {
                            // Other groups resolve the member to its property object; a null
                            // result gives a null return.
                            objectRef = RoutableToWChannel.GetPropertyObject(member, null);
                            if (objectRef != null)
                            {
                                t = objectRef.GetType();
                            }
                        }
                    }
                }
            }
            // The tuple is built only when both a type and an instance were found. Every miss
            // along the three paths ends here as null.
            if ((t == null) || (objectRef == null))
            {
                return null;
            }

            return new Tuple<Type, object>(t, objectRef);
        }

        private static IList<Tuple<Type, object>> GetModelResourcesByTypeAndID(IRoomResources roomModel, EDataType deviceType, 
            uint deviceId, EDataType typeId, uint id)

        {
            // The result is a list so that DID_Switch can return two entries. Every other type
            // goes through GetModelResourceByTypeAndID and returns one entry.
            IList<Tuple<Type, object>> results = new List<Tuple<Type, object>>();
            Type t = null;
            object objectRef = null;
            // For a switch, both the output-breaker and input-breaker logical components at the
            // same physical address are collected.
            if (typeId == EDataType.DID_Switch)
            {
                // Special case for Telvevan Audio Breaker, two LComps are 
                // created for a single instance of channels available on B60 card
                // one is a OutputAudioBreaker, and a second is InputAudioBreaker
                // we must return both of these elements for proper failure of command to occur
                // Note that OutputAudioBreaker and InputAudioBreakers have different 
                // LocationID signitures
                IEnumerable<LogicalComponent> outputAudioBreakers = roomModel.GetLogicalComponentsByPhysicalAddress(deviceId,
                                                                      _eDevicestoDIProductId[deviceType],
                                                                      id, Common.Utahsystem.LogicalComponentType.AudioOutBreakerVirtual);
                IEnumerable<LogicalComponent> inputAudioBreakers = roomModel.GetLogicalComponentsByPhysicalAddress(deviceId,
                                                                      _eDevicestoDIProductId[deviceType],
                                                                      id, Common.Utahsystem.LogicalComponentType.AudioInBreakerVirtual);
                // Both queries must be non-null, or the list stays empty. An empty list makes
                // LocationIDToString return an empty string.
                if (outputAudioBreakers != null && inputAudioBreakers != null)
                {
                    var result = outputAudioBreakers.ToList();
                    // Union joins the two query results, and each component in the joined set adds
                    // one tuple.
                    foreach (var lc in outputAudioBreakers.Union(inputAudioBreakers).ToList())
                    {
                        // As the code pairs them, an output breaker resolves to the Plink AudioIn
                        // object and an input breaker to the AudioOut object.
                        if (lc.LogicalComponentType == Common.Utahsystem.LogicalComponentType.AudioOutBreakerVirtual)
                        {
                            objectRef = RoutableToWChannel.GetPropertyObject(lc, lc.DeviceProductID, lc.IDofDevice, lc.PlinkProductID, lc.PlinkVirtualConnectorIndex,
                                                                    PlinkDeviceInfo.PlinkDeviceObject.AudioIn, lc.DeviceConnectorIndex);
                            t = objectRef.GetType();
                        }
                        else if (lc.LogicalComponentType == Common.Utahsystem.LogicalComponentType.AudioInBreakerVirtual)
                        {
                            objectRef = RoutableToWChannel.GetPropertyObject(lc, lc.DeviceProductID, lc.IDofDevice, lc.PlinkProductID, lc.PlinkVirtualConnectorIndex,
                                                                    PlinkDeviceInfo.PlinkDeviceObject.AudioOut, lc.DeviceConnectorIndex);
                            t = objectRef.GetType();
                        }
                        results.Add(new Tuple<Type, object>(t, objectRef));
                    }
                }
            }
            else
            {
                // This single entry is null when no resource matched, which is why
                // LocationIDToString checks the first tuple for null.
                results.Add(GetModelResourceByTypeAndID(roomModel, deviceType, deviceId, typeId, id));
            }
            return results;
        }

        /// <summary>
        /// Helper function which maps a valid Room resourrce type to Model Resources Type
        /// </summary>
        /// <param name="typeId">THe Room Resource Type</param>
        /// <returns>The model resource type for quick lookup</returns>
        private static ModelResourceType MapEObjectTypeIdToModelResourceType(EDataType typeId)
        {
            // ushort.MaxValue is returned for any typeId outside the four cases. The only caller
            // passes exactly those four types, so that value is not reached from there.
            ModelResourceType resourceType = (ModelResourceType)ushort.MaxValue;
            switch (typeId)
            {
                case EDataType.DID_Lamp:
                    resourceType = ModelResourceType.Lamps;
                    break;
                case EDataType.DID_DigitalVfdDisplay:
                    resourceType = ModelResourceType.VFD_Displays;
                    break;
                case EDataType.DID_SurfaceAppData:
                    resourceType = ModelResourceType.SurfaceAppData;
                    break;
                case EDataType.DID_SurfaceAppUIModeState:
                    resourceType = ModelResourceType.SurfaceAppUIModeState;
                    break;
                
            }
            return resourceType;
        }
        #endregion
    }
}
