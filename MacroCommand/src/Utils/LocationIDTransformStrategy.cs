/*
 * Converts a location between its dotted string form and its marshaled CLocationID node list,
 * through an abstract strategy with one method for each direction and a
 * GreenRiverLocationIDTransform implementation. Marshaled to string reads the first node as a
 * physical address and the second node's type, mapped through RoomrToModelMap, to find exactly one
 * logical component in the room model. It then names each longer node prefix through that
 * component's property channel and joins the names to the component name with dots. String to
 * marshaled first asks the model for a LocationID property at the location. Failing that, it takes
 * the ID from the Dante, generic or device-resource property object that the location resolves to.
 */
using Common.Devices;
using Common.Devices.DeviceInfo;
using Common.Interfaces;
using Common.Utahsystem;
using Model;
using Model.Interfaces;
using WelsaTro;
using WelsaTro.Constants;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using static Common.Devices.PlinkDeviceInfo;

namespace MacroCommand.Utils
{
    /// <summary>
    /// family of functions that transforms the string form of a logical/physical 
    /// addr to it's respective function
    /// </summary>
    abstract class LocationIDTransformStrategy
    {
        /// <summary>
        /// type map between WelsaTro object types and room model object types
        /// </summary>
        protected static Dictionary<EDataType, RoutableType> RoomrToRoutableType = 
            new Dictionary<EDataType, RoutableType>()
        {
            {EDataType.eMAX3DEncoderGenericControl,   RoutableType.Dev_MAX_Enc},
            {EDataType.eMAXDVDPlayerProperty,         RoutableType.Dev_MAX_DVD},
            {EDataType.eMAXNetSetProperty,            RoutableType.Dev_A64_NIC},
            {EDataType.eMAXWLSetProperty,             RoutableType.Dev_A64_WAP},
            {EDataType.eMAXNetEthernetSetProperty,    RoutableType.Dev_A64_ETH},
            {EDataType.eDANTEInputProperty,           RoutableType.DanteInput},
            {EDataType.eDANTEOutputProperty,          RoutableType.DanteOutput},
            {EDataType.eSystemProperty,               RoutableType.System},
            {EDataType.eSystemManagerProperty,        RoutableType.SystemManager},
            {EDataType.eIROIDProperty,                RoutableType.IROID},
            {EDataType.eMediaProperty,                RoutableType.Media},
            {EDataType.eWolandGenericControl,         RoutableType.uWolandControl},
            {EDataType.eWidescreenProperty,           RoutableType.uWidescreen},
            {EDataType.eStereoEnhanceProperty,        RoutableType.uStereoEnhance},
            {EDataType.eMicInProperty,                RoutableType.uMicIn},
            {EDataType.eLineInProperty,               RoutableType.uLineIn},
            {EDataType.ePreMatrixMDProperty,          RoutableType.uPreMatrix},
            {EDataType.ePostMatrixMDProperty,         RoutableType.uPostMatrix},
            {EDataType.ePreMatrixSDProperty,          RoutableType.uPreMatrixSDControl},
            {EDataType.eRS232ControlProperty,         RoutableType.uRs232Control},
            {EDataType.ePreMatrixAudioProperty,       RoutableType.uPreMatrixAudioControl},
            {EDataType.ePostMatrixAudioProperty,      RoutableType.uPostMatrixAudioControl},
            {EDataType.eAudioMCProperty,              RoutableType.uWolandSC_ACP},
            {EDataType.eAudioMCProperty2,             RoutableType.uWolandSC_MCP},
        };
        /// <summary>
        /// type map between room model object types and object types
        /// </summary>
        protected static Dictionary<EDataType, LogicalComponentType> RoomrToModelMap = 
            new Dictionary<EDataType, LogicalComponentType>()
        {
            {EDataType.eMAX3DEncoderGenericControl,     LogicalComponentType.EncoderPool},
            {EDataType.eMAX3DEncoderProperty,           LogicalComponentType.EncoderControl},
            {EDataType.eMAXNetNICSetProperty,           LogicalComponentType.MulticastNICPool},
            {EDataType.eMAXWLSetProperty,               LogicalComponentType.MulticastWAPPool},
            {EDataType.eMAXNetEthernetProperty,         LogicalComponentType.MulticastETHPool},
            {EDataType.eDANTEInputProperty,             LogicalComponentType.DanteInput},
            {EDataType.eDANTEOutputProperty,            LogicalComponentType.DanteOutput},
            {EDataType.eSystemProperty,                 LogicalComponentType.PoolORGenericDevice},
            {EDataType.eSystemManagerProperty,          LogicalComponentType.Titan},
            {EDataType.eIROIDProperty,                  LogicalComponentType.IR},
            {EDataType.eMediaProperty,                  LogicalComponentType.Media},
            {EDataType.eMicInProperty,                  LogicalComponentType.uMicIn},
            {EDataType.eLineInProperty,                 LogicalComponentType.uLineIn},
            {EDataType.ePreMatrixMDProperty,            LogicalComponentType.uPreMatrix},
            {EDataType.ePostMatrixMDProperty,           LogicalComponentType.uPostMatrix},
            {EDataType.ePreMatrixSDProperty,            LogicalComponentType.uPreMatrixSD},
            {EDataType.eRS232ControlProperty,           LogicalComponentType.uRs232},
            {EDataType.eWolandGenericControl,           LogicalComponentType.uwoland},
            {EDataType.ePreMatrixAudioProperty,         LogicalComponentType.uPreMatA},
            {EDataType.ePostMatrixAudioProperty,        LogicalComponentType.uPostMatA},
            {EDataType.eAudioMCProperty,                LogicalComponentType.uWolandACP},
            {EDataType.eAudioMCProperty2,               LogicalComponentType.uWolandMCP},
        };
        /// <summary>
        /// used to map group locations for routing
        /// </summary>
        public static Dictionary<LogicalComponentType, PlinkDeviceObject> mapLogicalCompTypeToPLinkDeviceObj =
            new Dictionary<LogicalComponentType, PlinkDeviceObject>()
            {
                { LogicalComponentType.EncoderControl, PlinkDeviceObject.MaxEncTmp3Ctr},
                { LogicalComponentType.MulticastNICPool, PlinkDeviceObject.MaxNetTmpNic},
                { LogicalComponentType.MulticastWAPPool, PlinkDeviceObject.MaxNetTmpWap},
                { LogicalComponentType.MulticastETHPool, PlinkDeviceObject.MaxNetTmpEth},
                { LogicalComponentType.uWolandACP, PlinkDeviceObject.WolandTmpAcp},
                { LogicalComponentType.uWolandMCP, PlinkDeviceObject.WolandTmpMcp},
                { LogicalComponentType.uPostMatA, PlinkDeviceObject.AMatrixCrosspointing}
            };

        #region strategy interface

        /// <summary>
        /// convert a location string to a marshaled location id
        /// </summary>
        /// <param name="roomModel">room model instance</param>
        /// <param name="locationString">location id as a string</param>
        /// <returns>location id in it's marshaled form</returns>
        abstract internal CLocationID StringToLocationID(IRoomResources roomModel, string locationString);
        /// <summary>
        /// convert a location id in it's marshaled form to a string
        /// </summary>
        /// <param name="roomModel">room model instance</param>
        /// <param name="location">location id as a marshaled form</param>
        /// <returns>location id in it's string form</returns>
        internal abstract string LocationIDToString(IRoomResources roomModel, CLocationID location);
        #endregion
    }
    /// <summary>
    /// performs conversions between logical/physical addresses in a green river room
    /// </summary>
    internal class GreenRiverLocationIDTransform : LocationIDTransformStrategy
    {
        /// <summary>
        /// Builds "ComponentName.Sub.Sub" from a marshaled ID, or returns String.Empty when no
        /// logical component matches. Throws when more than one component matches, or when the
        /// second node's type has no entry in RoomrToModelMap.
        /// </summary>
        internal override string LocationIDToString(
                              IRoomResources roomModel, 
                              CLocationID locationId)
        {
            string LocationIDStr = String.Empty;
            StringBuilder StrBuilder = new StringBuilder();
            // MaxValue sentinels stay in place when the ID has fewer than two nodes, so the lookup
            // below runs with no address, handle or group type set.
            uint e_uiPropertyHandle = UInt32.MaxValue;
            LogicalComponentType GroupType = (LogicalComponentType)Int32.MaxValue;

            uint uiPhysicalAddress = UInt32.MaxValue;
            // The room's first physical device type is used both to filter the component lookup
            // and to open the property channel below.
            ProductID _Output_ProductID = roomModel.GetFirstPhysicalCompDeviceType();

            // The first node holds the device's physical address in its ObjectID.
            if (locationId.IDNode.Count() > 1)
            {
                uiPhysicalAddress = (uint)locationId.IDNode[0].ObjectID;
            }

            // The second node's type selects the logical component type and its ObjectID is the
            // property handle. The dictionary indexer throws KeyNotFoundException for a type
            // missing from RoomrToModelMap, for example eMAXDVDPlayerProperty, which only appears
            // in RoomrToRoutableType.
            if (locationId.IDNode.Count() >= 2)
            {
                GroupType = RoomrToModelMap[(EDataType)locationId.IDNode[1].Type];
                e_uiPropertyHandle = locationId.IDNode[1].ObjectID;
            }

            // Address, device type, handle and group type together must identify a single logical
            // component, which the count checks below enforce.
            IEnumerable<LogicalComponent> logicalComponents =
                roomModel.GetLogicalComponentsByPhysicalAddress(
                            PhysicalAddress: uiPhysicalAddress,
                            PhysicalType: _Output_ProductID,
                            LogicalHandle: e_uiPropertyHandle,
                            LogicalType: GroupType);
            int num = logicalComponents.Count();

            // An ambiguous match is treated as an error rather than picking one of the components.
            if (num > 1)
            {
                throw new InvalidOperationException("more then one logical component from GetLogicalGetLogicalComponentsByPhysicalAddress");
            }

            if(num > 0)
            {
                // With exactly one element, SingleOrDefault returns that element and cannot throw
                // for multiple matches; the null branch only covers a null entry in the sequence.
                LogicalComponent LogicalComp = logicalComponents.SingleOrDefault();
                if (LogicalComp != null)
                {
                    StrBuilder.Append(LogicalComp.Name);
                }
                else
                {
                    // if Count == 0 then don't even get to this point.
                    return String.Empty;
                }

                // more components in the ID from device list on
                if (locationId.IDNode.Count() > 2)
                {
                    // The channel for this component and handle resolves each deeper node prefix
                    // to the hardware object that the prefix addresses.
                    IWPropertyChannel localIWPropChannel =
                        RoutableToWChannel.GetPropertyObject(
                            LogicalComp, 
                            _Output_ProductID, 
                            LogicalComp.IDofDevice, 
                            (int)e_uiPropertyHandle) as IWPropertyChannel;

                    List<String> lDnList = new List<string>();
                    // Walks prefix lengths from the full count down to 2. For a 4-node ID this
                    // resolves prefixes of length 4, 3 and 2, so the list is filled deepest first.
                    for (int i = locationId.IDNode.Count(); i > 1; i--) // 0 objid is walked above, 1 is code above
                    {
                        CLocationID newLocationID = new CLocationID();
                        
                        // copy the location id
                        newLocationID.IDNode = new CIDNode[i];
                        // Builds a new node from each of the first i nodes of the original ID, so
                        // the shorter ID addresses an ancestor of the full location.
                        for(int n = 0; n < i; n++)
                        {
                            newLocationID.IDNode[n] = new CIDNode(locationId.IDNode[n]);
                        }
                        // Keeps Count equal to the length of the truncated node array.
                        newLocationID.Count = (ushort)(i);

                        // Each prefix is resolved and named independently. Prefixes whose display
                        // name is blank add nothing to the list.
                        object PhysicalObj = localIWPropChannel.GetLocalObject(newLocationID);
                        String displayAddress = RoutableToWChannel.GetDisplayNameForPhysicalObject(PhysicalObj);
                        if (!String.IsNullOrWhiteSpace(displayAddress))
                        {
                            // Filters and EQ bands get their zero-based ID appended as a one-based
                            // suffix. A filter with ID 0 and display name D becomes D1.
                            if (PhysicalObj is CFilter)
                            {
                                CFilter filt = PhysicalObj as CFilter;
                                lDnList.Add(string.Format("{0}{1}", displayAddress, (filt.ID + 1)));
                            } 
                            else if (PhysicalObj is CEQBand)
                            {
                                CEQBand band = PhysicalObj as CEQBand;
                                lDnList.Add(string.Format("{0}{1}", displayAddress, (band.ID + 1)));
                            }
                            else
                            {
                                lDnList.Add(string.Format("{0}", displayAddress));
                            }
                        }
                    }
                    // Reversing puts the names shallowest first. For the 4-node example the order
                    // becomes prefix 2, prefix 3, prefix 4.
                    lDnList.Reverse();

                    // Index 0 is skipped because it is taken as the already-appended component
                    // name. In the example only the names for prefixes 3 and 4 are appended,
                    // giving Name.X.Y.
                    for (int i = 1; i < lDnList.Count(); i++) // 0 should be the logical component
                    {
                        StrBuilder.AppendFormat(".{0}", lDnList[i]);
                    }
                }
            }
            else
            {
                // No matching component is reported on the console and yields an empty string
                // instead of an exception.
                System.Console.WriteLine("[GreenRiverLocationIDTransform][LocationIDToString]Could not find object from locationID.");
                return string.Empty;
            }

            LocationIDStr = StrBuilder.ToString();
            return LocationIDStr;
        }

        /// <summary>
        /// Returns the marshaled ID for a location string, or null when neither model lookup
        /// produces one.
        /// </summary>
        internal override CLocationID StringToLocationID(IRoomResources roomModel, string locationString)
        {
            CLocationID LocationID = null;

            // model locationId string representation should match hardware representation
            Tuple<PropertyInfo, Object> propInfoLocationId =
                ModelWalker.GetInstanceOfPropertyAtLocation(roomModel, locationString, "LocationID");
            
            // A direct LocationID property in the model wins. If its value is not a CLocationID,
            // the as-cast leaves the result null and no fallback is tried.
            if (propInfoLocationId != null)
            {
                LocationID = propInfoLocationId.Item2 as CLocationID;
            }
            // try a little harder to get a location from the specified string.
            else
            {
                // The fallback looks at what object the location string points to and derives the
                // ID from the matching property object.
                Tuple<Type, object> propInfo = ModelWalker.GetPropertyTypeAndInstanceOfLocation(roomModel, locationString);

                LogicalComponent logicalComp = propInfo.Item2 as LogicalComponent;
                DeviceResource Device = propInfo.Item2 as DeviceResource;
                // A logical component is tested before a device resource. Any other object type
                // leaves the result null.
                if (logicalComp != null) // found a logical comp
                {
                    switch (logicalComp.RoutableType)
                    {
                        case RoutableType.DanteInput:
                        {
                            // The room model numbers Dante channels from 1 while the factory
                            // expects zero-based indexes, so DanteIndex 1 becomes index 0. The
                            // card type is derived from the component's product ID.
                            object LocatedObj = DeviceChannelPropertyObjectFactory.GetDanteInputPropObject(
                                            logicalComp.DeviceProductID,
                                            logicalComp.IDofDevice,
                                            DanteDeviceInfo.GetDanteCardType(logicalComp.DeviceProductID),
                                            (UInt16)(logicalComp.DanteIndex - 1)); // result is ALWAYS zero based               
                            
                            if (LocatedObj != null)
                            {
                                LocationID = ((CDanteInput)LocatedObj).LocationID;
                            }
                            break;
                        }
                        case RoutableType.DanteOutput:
                        {
                            // Same one-based to zero-based shift as the input case, with
                            // DanteIndex 3 becoming index 2.
                            object LocatedObj = DeviceChannelPropertyObjectFactory.GetDanteOutputPropObject(
                                                            logicalComp.DeviceProductID,
                                                            logicalComp.IDofDevice,
                                                            DanteDeviceInfo.GetDanteCardType(logicalComp.DeviceProductID),
                                                            (UInt16)(logicalComp.DanteIndex - 1)); // result is always zero based i.e. dante uses index 0, room model uses index 1
                            
                            if (LocatedObj != null)
                            {
                                LocationID = ((CDanteOutput)LocatedObj).LocationID;
                            }
                            break;
                        }
                        default:
                        {
                            // Other routable types are looked up by device, routable type and
                            // connector index, with no index adjustment.
                            object LocatedObj = DeviceChannelPropertyObjectFactory.GetPropertyObject(
                                                            logicalComp.DeviceProductID,
                                                            logicalComp.IDofDevice,
                                                            logicalComp.RoutableType,
                                                            (UInt16)logicalComp.DeviceConnectorIndex,
                                                            0);       
                            if (LocatedObj != null)
                            {
                                LocationID = ((IRChannel)LocatedObj).LocationID;
                            }
                            break;
                        }
                    }
                }
                else if (Device != null)
                {
                    // For a device resource, its pool ID is passed as the property handle when
                    // opening the channel.
                    IWPropertyChannel chnl = RoutableToWChannel.GetPropertyObject(Device, Device.DeviceProductID, Device.IDofDevice, (int)Device.DevResPoolID);
                    if (chnl != null)
                    {
                        LocationID = ((IWBaseObj)chnl).LocationID;
                    }
                }
                // else we ignore the propInfo value.
            }

            // Null here means the location could not be resolved through any of the paths above.
            return LocationID;
        }
    }
}
