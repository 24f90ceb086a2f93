/*
 * Converts between a location ID (a list of typed ID nodes) and a dotted name string for a room
 * model. LocationIDToString reads node 0 as the physical address and node 1 as the component type
 * and object ID. It finds the single logical component matching those values, then appends display
 * names resolved from shorter and shorter prefixes of the node list. StringToLocationID walks the
 * model by name and takes a LocationID property if one exists there; otherwise it asks a property
 * object factory for the object behind a logical component or device resource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Common;
using Common.Devices;
using static Common.Utahsystem;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using static RmrProtocol_V10.DeviceInfo;
using static RmrProtocol_V10.Constants;
using Common.Interfaces;
using RoomRWrappers.Interfaces;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace MacroCommandCompiler.Utils
{
	internal class GreenRiverLocationIDTransform : LocationIDTransformStrategy
	{
	    internal override string LocationIDToString(IRoomResources roomModel, CLocationID locationId, Kernel kernel = null)
	    {
	        StringBuilder stringResult = new StringBuilder();
	        // The three max values are sentinels. They stay in place when the ID has fewer than
	        // two nodes, and the component lookup then runs with them instead of with values from
	        // the ID.
	        uint deviceObjectID = uint.MaxValue;
	        ELogicalComponentType elementaryLogicalComponentType = (ELogicalComponentType)long.MaxValue;
	        uint physicalAddress = uint.MaxValue;
	        // The device type of the first physical component is used for every lookup here, both
	        // in the component search and when fetching the property object.
	        ProductID physicalComponentType = roomModel.GetFirstPhysicalCompDeviceType();
	        // Count() > 1 and the check at >= 2 below pass for the same node counts, so the
	        // address and the type are either both read or both left as sentinels.
	        if (locationId.IDNode.Count()>1)
	        {
	            physicalAddress = locationId.IDNode[0].ObjectID;
	        }
	        if (locationId.IDNode.Count() >= 2)
	        {
	            // Node 1 carries the logical component type and its object ID within the device.
	            // A type not mapped here is a location as the compiler writes it on every platform
	            // (ModelWalker's Telvevan transform), so the Telvevan transform reads it back.
	            if (!RoomrToModelMap.ContainsKey((EDataType)locationId.IDNode[1].Type))
	            {
	                return new TelvevanLocationIDTransform().LocationIDToString(roomModel, locationId, kernel);
	            }
	            elementaryLogicalComponentType = RoomrToModelMap[(EDataType)locationId.IDNode[1].Type];
	            deviceObjectID = locationId.IDNode[1].ObjectID;
	        }
	        IEnumerable<LogicalComponent> matches = roomModel.GetLogicalComponentsByPhysicalAddress(physicalAddress, physicalComponentType, deviceObjectID, elementaryLogicalComponentType);
	        int count = matches.Count();
	        // More than one match makes the ID ambiguous, and this is raised as an error rather
	        // than resolved by picking one; no match logs and yields an empty string.
	        if (count > 1)
	        {
	            throw new InvalidOperationException("more then one logical component from GetLogicalGetLogicalComponentsByPhysicalAddress");
	        }
	        if (count==0)
	        {
	            Console.WriteLine("[GreenRiverLocationIDTransform][LocationIDToString]Could not find object from locationID.");
	            return string.Empty;
	        }
	        // Count is exactly one here, so SingleOrDefault returns that element; the result is
	        // still an empty string if that element is null.
	        LogicalComponent logicalComponent = matches.SingleOrDefault();
	        if (logicalComponent != null)
	        {
	            stringResult.Append(logicalComponent.Name);
	        }
	        else
	        {
	            return string.Empty;
	        }
	        // With two nodes the component name alone is the result; each deeper node adds a
	        // sub-object name.
	        if (locationId.IDNode.Count() > 2)
	        {
	            IWPropertyChannel propertyObject = RoutableToWChannel.GetPropertyObject(logicalComponent, physicalComponentType, logicalComponent.IDofDevice, (int)deviceObjectID);
	            List<string> list = new List<string>();
	            // Each pass copies the first num nodes into a fresh ID, running from the full
	            // length down to two, and resolves that prefix through the property object. A
	            // prefix with a blank display name adds nothing to the list.
	            for (int num = locationId.IDNode.Count(); num > 1; num--)
	            {
	                CLocationID cLocationID = new CLocationID
	                {
	                    IDNode = new CIDNode[num]
	                };
	                for (int i = 0; i < num; i++)
	                {
	                    cLocationID.IDNode[i] = new CIDNode(locationId.IDNode[i]);
	                }
	                object objectFromLocation = propertyObject.GetLocalObject(cLocationID);
	                string displayNameForPhysicalObject = RoutableToWChannel.GetDisplayNameForPhysicalObject(objectFromLocation);
	                if (!string.IsNullOrWhiteSpace(displayNameForPhysicalObject))
	                {
	                    if (objectFromLocation is CFilter)
	                    {
	                        // Filter and band IDs are zero-based, so one is added for display:
	                        // display name X with ID 2 gives X3.
	                        list.Add(string.Format("{0}{1}", displayNameForPhysicalObject, ((CFilter)objectFromLocation).ID + 1));
	                    }
	                    else if (objectFromLocation is CEQBand)
	                    {
	                        list.Add(string.Format("{0}{1}", displayNameForPhysicalObject, ((CEQBand)objectFromLocation).ID + 1));
	                    }
	                    else
	                    {
	                        list.Add(string.Format("{0}", displayNameForPhysicalObject));
	                    }
	                }
	            }
	            // Reversing puts the shortest prefix first, and index 0 is skipped. Example: four
	            // nodes whose prefixes of length 4, 3 and 2 give B, E and C become the list C, E,
	            // B, and the result is Name.E.B.
	            list.Reverse();
	            for (int num = 1; num < list.Count(); num++)
	            {
	                stringResult.AppendFormat(".{0}", list[num]);
	            }
	        }
	        return stringResult.ToString();
	    }

	    internal override CLocationID StringToLocationID(IRoomResources roomModel, string locationString)
	    {
	        CLocationID result = null;
	        // First try is a LocationID property on whatever the string names. A value of another
	        // type becomes null through the as cast, and no fallback is tried in that case.
	        Tuple<PropertyInfo, object> objectProperty = ModelWalker.GetInstanceOfPropertyAtLocation(roomModel, locationString, "LocationID");
	        if (objectProperty != null)
	        {
	            result = objectProperty.Item2 as CLocationID;
	        }
	        else
	        {
	            // Otherwise the instance is expected to be a logical component or a device
	            // resource; any other type leaves the result null.
	            Tuple<Type, object> typeAndInstanceOfLocation = ModelWalker.GetPropertyTypeAndInstanceOfLocation(roomModel, locationString);
	            LogicalComponent logicalComponent = typeAndInstanceOfLocation.Item2 as LogicalComponent;
	            DeviceResource deviceResource = typeAndInstanceOfLocation.Item2 as DeviceResource;
	            if (logicalComponent != null)
	            {
	                switch (logicalComponent.RoutableType)
	                {
	                    case ERoutableType.DanteInput:
	                        {
	                            // DanteIndex is reduced by one before the cast, so DanteIndex 3 is
	                            // passed as 2.
	                            CDanteInput devObject = DeviceChannelPropertyObjectFactory.GetDanteInputPropObject(logicalComponent.DeviceProductID, logicalComponent.IDofDevice, DanteDeviceInfo.GetDanteCardType(logicalComponent.DeviceProductID), (ushort)(logicalComponent.DanteIndex - 1));
	                            if (devObject != null)
	                            {
	                                result = devObject.LocationID;
	                            }
	                            break;
	                        }
	                    case ERoutableType.DanteOutput:
	                        {
	                            CDanteOutput devObject2 = DeviceChannelPropertyObjectFactory.GetDanteOutputPropObject(logicalComponent.DeviceProductID, logicalComponent.IDofDevice, DanteDeviceInfo.GetDanteCardType(logicalComponent.DeviceProductID), (ushort)(logicalComponent.DanteIndex - 1));
	                            if (devObject2 != null)
	                            {
	                                result = devObject2.LocationID;
	                            }
	                            break;
	                        }
	                    default:
	                        {
	                            // Other routable types are resolved by their device connector
	                            // index, with zero as the last argument.
	                            IRChannel propertyObject = DeviceChannelPropertyObjectFactory.GetPropertyObject(logicalComponent.DeviceProductID, logicalComponent.IDofDevice, logicalComponent.RoutableType, (ushort)logicalComponent.DeviceConnectorIndex, 0);
	                            if (propertyObject != null)
	                            {
	                                result = propertyObject.LocationID;
	                            }
	                            break;
	                        }
	                }
	            }
	            else if (deviceResource != null)
	            {
	                // Device resources pass their pool ID as the object index.
	                IWPropertyChannel propertyObject2 = RoutableToWChannel.GetPropertyObject(deviceResource, deviceResource.DeviceProductID, deviceResource.IDofDevice, (int)deviceResource.DevResPoolID);
	                if (propertyObject2 != null)
	                {
	                    result = propertyObject2.LocationID;
	                }
	            }
	        }
	        // Null when no branch produced an object.
	        return result;
	    }
	}
}
