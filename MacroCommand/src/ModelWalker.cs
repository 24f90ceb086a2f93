/*
 * Resolves dotted location strings against a room model by reflection. From them it derives
 * location IDs, routable types, property metadata, numeric property IDs and constant ranges. Most
 * lookups start in GetPropertyTypeAndInstanceOfLocation, which maps the first segment to a model
 * object through GetModelResourceByName and GetPropertyInstanceByName, then treats each later
 * segment as a public property or as an indexed Filter, Band or Zone element. The (type, instance)
 * pair it returns feeds GetPropertyInfo, GetPropertyID and GetPropertyConstantsFromParent, which
 * search the wrapper type, its RmrTypeMap target and WelsaTro.Constants under several name
 * patterns. Separate helpers build exclusion name lists from shared physical components and
 * component group membership.
 */
using Common.Attributes;
using Common.Devices;
using static Common.Devices.PlinkDeviceInfo;
using Common.Interfaces;
using static Common.Utahsystem;
using MacroCommandCompiler.Utils;
using Model;
using Model.Interfaces;
using Model.Utilities;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using RoomRWrappers;
using RoomRWrappers.Helper;
using RoomRWrappers.Interfaces;
using Slf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using ZalviVio;
using IDeviceProp = Common.Devices.PlinkDeviceInfo.PlinkDeviceObject;
using PDO = Common.Devices.PlinkDeviceInfo.PlinkDeviceObject;
using Utahsystem = Common.Utahsystem;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using LogicalComponentType = Common.Utahsystem.ELogicalComponentType;
using ModelResourceType = Common.Utahsystem.EModelResourceType;
using SystemPoolResourceType = Common.Utahsystem.ESystemPoolResourceType;

namespace MacroCommandCompiler
{
    /// <summary>
    /// Static helpers, several of them extension methods on IRoomResources; apart from one shared
    /// regex, the constant masks and PropertiesToExclude, no state is kept between calls, so the
    /// methods can be called in any order.
    /// </summary>
    public static class ModelWalker
    {
        /// <summary>
        /// Matches a run of word characters ending in "_PropertyID" and captures the part before
        /// the suffix. The match is not anchored and \w includes underscores, so
        /// "CFaderGain_PropertyID" captures "CFaderGain" and "Mute_A_PropertyID" captures "Mute_A".
        /// IsPropertyMatch and ExtractNameFromMatch share it.
        /// </summary>
        private static Regex _propertyIdRegex = new Regex(@"(?<PropertyName>\w+)_PropertyID");

        /// <summary>
        /// Flag mask of ten logical component types, Dante receive and transmit included. It is the
        /// default filter of GenerateExclusionList and ExcludeByGroupMembership. The members are
        /// combined with bitwise OR, so the mask holds the union of their bits.
        /// </summary>
        public  const LogicalComponentType  ALL_COMPONENT_TYPES                 = (LogicalComponentType) ( Common.Utahsystem.ELogicalComponentType.LogicalInput 
                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalOutput
                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalSource
                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalMasterOnlyInput
                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalMasterOnlyOutput
                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalSourceEvent
                                                                                                            | Common.Utahsystem.ELogicalComponentType.DanteReceive
                                                                                                            | Common.Utahsystem.ELogicalComponentType.DanteTransmit

                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalSourceEventSpeaker
                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalSourceEventCTBooth);

        /// <summary>
        /// Same members as ALL_COMPONENT_TYPES minus DanteReceive and DanteTransmit, eight in all.
        /// </summary>
        public const LogicalComponentType       ALL_COMPONENT_TYPES_NO_DANTE    = (LogicalComponentType) ( Common.Utahsystem.ELogicalComponentType.LogicalInput 
                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalOutput
                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalSource
                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalMasterOnlyInput
                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalMasterOnlyOutput
                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalSourceEvent

                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalSourceEventSpeaker
                                                                                                            | Common.Utahsystem.ELogicalComponentType.LogicalSourceEventCTBooth);

        /// <summary>
        /// Input-side subset. It includes DanteReceive but not LogicalSourceEvent, which is counted
        /// among the outputs in ALL_LOGICAL_OUTPUTS.
        /// </summary>
        public const LogicalComponentType ALL_LOGICAL_INPUTS = (LogicalComponentType) (  Common.Utahsystem.ELogicalComponentType.LogicalInput
                                                                                        | Common.Utahsystem.ELogicalComponentType.LogicalSource
                                                                                        | Common.Utahsystem.ELogicalComponentType.LogicalMasterOnlyInput
                                                                                        | Common.Utahsystem.ELogicalComponentType.LogicalSourceEventSpeaker
                                                                                        | Common.Utahsystem.ELogicalComponentType.LogicalSourceEventCTBooth
                                                                                        | Common.Utahsystem.ELogicalComponentType.DanteReceive);

        /// <summary>
        /// Output-side subset. Together with ALL_LOGICAL_INPUTS it covers exactly the ten members
        /// of ALL_COMPONENT_TYPES, with no member in both.
        /// </summary>
        public const LogicalComponentType ALL_LOGICAL_OUTPUTS = (LogicalComponentType) (  Common.Utahsystem.ELogicalComponentType.DanteTransmit 
                                                                                        | Common.Utahsystem.ELogicalComponentType.LogicalMasterOnlyOutput
                                                                                        | Common.Utahsystem.ELogicalComponentType.LogicalSourceEvent
                                                                                        | Common.Utahsystem.ELogicalComponentType.LogicalOutput);

        /// <summary>
        /// ALL_LOGICAL_INPUTS without DanteReceive. Its union with ALL_LOGICAL_OUTPUT_NO_DANTE
        /// gives the same eight members as ALL_COMPONENT_TYPES_NO_DANTE.
        /// </summary>
        public const LogicalComponentType ALL_LOGICAL_INPUT_NO_DANTE = Common.Utahsystem.ELogicalComponentType.LogicalInput
                                                                       | Common.Utahsystem.ELogicalComponentType.LogicalSource
                                                                       | Common.Utahsystem.ELogicalComponentType.LogicalMasterOnlyInput
                                                                       | Common.Utahsystem.ELogicalComponentType.LogicalSourceEventSpeaker
                                                                       | Common.Utahsystem.ELogicalComponentType.LogicalSourceEventCTBooth;

        /// <summary>
        /// ALL_LOGICAL_OUTPUTS without DanteTransmit.
        /// </summary>
        public const LogicalComponentType ALL_LOGICAL_OUTPUT_NO_DANTE = Common.Utahsystem.ELogicalComponentType.LogicalOutput
                                                                        | Common.Utahsystem.ELogicalComponentType.LogicalMasterOnlyOutput
                                                                        | Common.Utahsystem.ELogicalComponentType.LogicalSourceEvent;

        /// <summary>
        /// Default device filter for the exclusion helpers: fader and processor resources, combined
        /// as flags.
        /// </summary>
        public const ModelResourceType ALLDEVICERESOURCES = (ModelResourceType) (Common.Utahsystem.EModelResourceType.Fader | 
                                                                                 Common.Utahsystem.EModelResourceType.Processor);

        /// <summary>
        /// Names only the Event pool type. The exclusion helpers take their own pool-type
        /// parameter, which defaults to zero rather than to this value.
        /// </summary>
        public const SystemPoolResourceType _systemPoolTypes = (SystemPoolResourceType) (Common.Utahsystem.ESystemPoolResourceType.Event);

        /// <summary>
        /// Property names a caller can pass to GetPropertiesForType to hide identity, naming,
        /// status and typing members. The field is readonly but the list itself is mutable and
        /// shared, so adding or removing an entry changes the result for every caller in the
        /// process.
        /// </summary>
        public static readonly List<string> PropertiesToExclude = new List<string>()
        {
            "RoomLocationID",
            "LocationID",
            "ID",
            "Name",
            "Message",
            "SuccessStatus",
            "GroupType",
            "GroupName",
            "GroupID",
            "Type",
            "Bypass",
            "PropertyType",
            "PayloadType"
        };

        #region worker methods

        /// <summary>
        /// Reports true only when the whole dotted path resolves to both a type and a non-null
        /// instance. A path whose last property exists but currently holds null counts as not
        /// found, and so does a null model, because the walk then returns a null tuple.
        /// </summary>
        public static bool FindSymbol(IRoomResources roomModel, string locationId, Kernel kernel = null)
        {
            var result = GetPropertyTypeAndInstanceOfLocation(roomModel, locationId);

            if (result != null && result.Item1 != null && result.Item2 != null)
            {
                // Item1 is the resolved type and Item2 the instance, so the log shows the
                // instance's ToString followed by its type in parentheses.
                MyDebug.WriteLine("ModelWalker", "FindSymbol", string.Format("found symbol {0}({1})", result.Item1, result.Item2), LogLevel.DEBUG);
                return true;
            }
            MyDebug.WriteLine("ModelWalker", "FindSymbol", "could not find symbol " + locationId, LogLevel.DEBUG);
            return false;
        }

        /// <summary>
        /// Builds a LocationData by combining three lookups: a component group named by the
        /// location root, the model instance behind the location, and a CLocationID. When the root
        /// names a group, the group's first member supplies the instance and routable type, or a
        /// name lookup does when the group is empty. Otherwise the root lookup and the walk of the
        /// full string supply them. The shared NullLocationData instance set at the start is
        /// returned when no location ID can be produced, so callers compare against it rather than
        /// against null.
        /// </summary>
        public static LocationData GetLocationData(IRoomResources roomModel, string locationStr, Kernel kernel = null)
        {
            CLocationID outLocationId = null;
            LocationData result = NullLocationData.GetInstance();
            GroupData groupResult = NullGroupData.GetInstance();
            object objectPropertyInstance = null;
            // Int32.MaxValue means that no routable type was found. GetLocationRoutableType and
            // GetRoutableTypeForLocation return the same sentinel, so all three agree on how an
            // unknown type looks.
            Common.Utahsystem.RoutableType routableType = (Common.Utahsystem.RoutableType)Int32.MaxValue;

            // A group matched here decides the rest of the method: its ID, type and name go into
            // GroupData, and its members, not the location path, supply the instance.
            var group = roomModel.GetComponentGroup(LocationData.GetLocationRoot(locationStr));

            if (group != null)
            {
                groupResult = new GroupData(group.ID, (RoutableType)group.RoutableType, group.Name);

                if (group.HasMembers())
                {
                    // Only the first member is consulted. The other members do not affect the
                    // instance or the routable type that is returned.
                    uint id = group.MemberIDs.First();
                    objectPropertyInstance = GetModelPropertyInstanceByIdRoutableType(roomModel, id, (RoutableType)group.RoutableType);

                    IWPropertyChannel iWProp = objectPropertyInstance as IWPropertyChannel;
                    IRoutable routableProp = objectPropertyInstance as IRoutable;
                    // IRoutable is tested before IWPropertyChannel, so an instance that implements
                    // both takes its routable type from IRoutable. If it implements neither,
                    // routableType keeps the sentinel.
                    if (routableProp != null)
                    {
                        routableType = (RoutableType)routableProp.RoutableType;
                    }
                    else if (iWProp != null)
                    {
                        routableType = iWProp.RoutableType;
                    }
                }
                else
                {
                    // An empty group has no member to resolve, so the name lookup supplies the
                    // instance. For an empty group that lookup builds a default placeholder
                    // wrapper chosen by the group's routable group type. routableType stays at the
                    // sentinel on this path.
                    objectPropertyInstance = GetPropertyInstanceByName(roomModel, LocationData.GetLocationRoot(locationStr));
                }
            }
            else
            {
                objectPropertyInstance = GetPropertyInstanceByName(roomModel, LocationData.GetLocationRoot(locationStr));
                // Walks the full dotted path, not only the root. If the end of the walk is a
                // channel wrapper, it supplies both the routable type and the location ID, and the
                // root instance found above is kept as the instance.
                var val = GetPropertyTypeAndInstanceOfLocation(roomModel, locationStr);
                if (val.Item2 is IWPropertyChannel)
                {
                    IWPropertyChannel wprop = ((IWPropertyChannel)val.Item2);
                    routableType = wprop.RoutableType;
                    outLocationId = wprop.LocationID;
                }
                else
                {
                    // Only reached when the walked end is not a channel wrapper. The root instance
                    // is then checked instead.
                    if (objectPropertyInstance is IWPropertyChannel)
                    {
                        IWPropertyChannel wprop = (IWPropertyChannel)objectPropertyInstance;
                        routableType = wprop.RoutableType;
                        // This reads LocationID from the walked location's instance but takes
                        // RoutableType from the root instance. A walked location that is no
                        // object of the model leaves the location ID to the fallback below.
                        outLocationId = (val.Item2 as IWBaseObj)?.LocationID;
                    }
                }
            }

            // On the group path nothing above sets outLocationId, so group locations always reach
            // this string conversion.
            if (outLocationId == null)
            {
                // This fallback always uses the Telvevan transform, whatever the platform of the
                // room.
                outLocationId = StringToLocationID(roomModel, locationStr, UtahPlatforms.Telvevan);
            }

            if (outLocationId != null)
            {
                // objectPropertyInstance can still be null here when nothing resolved by name; the
                // instance type is then null as well.
                result = new LocationData(locationStr, outLocationId, groupResult, routableType, objectPropertyInstance, objectPropertyInstance?.GetType());
            }

            // The LocationData carries the original string, so later callers can walk it again,
            // for example through GetRoutableTypeForLocation.
            return result;
        }

        /// <summary>
        /// True when the location resolves to a non-null instance and GetPropertyInfo finds the
        /// named property on its type. That lookup honours display names, member names and the
        /// command-language Exclude attribute.
        /// </summary>
        public static bool ValidatePropertyName(IRoomResources roomModel, string srcLoc, string propertyName, Kernel kernel = null)
        {
            return GetPropertyInfoAtLocation(roomModel, srcLoc, propertyName, kernel) != null;
        }

        /// <summary>
        /// Chooses a transform strategy by platform. GreenRiver gets its own transform, and every
        /// other value, whether listed or not, falls to the Telvevan transform. A new transform
        /// object is created on each call.
        /// </summary>
        public static WelsaTro.CLocationID StringToLocationID(IRoomResources roomModel, string locationStr, UtahPlatforms platform)
        {
            LocationIDTransformStrategy locationTransform = null;

            switch (platform)
            {
                case UtahPlatforms.GreenRiver:
                    {
                        locationTransform = new GreenRiverLocationIDTransform();
                        break;
                    }
                case UtahPlatforms.Bohemia:
                case UtahPlatforms.Telvevan:
                case UtahPlatforms.Shires:
                default:
                    {
                        locationTransform = new TelvevanLocationIDTransform();
                        break;
                    }
            }

            return locationTransform.StringToLocationID(roomModel, locationStr);
        }

        /// <summary>
        /// Reverse of StringToLocationID with the same platform choice. On platforms other than
        /// GreenRiver the Telvevan transform is selected by the ID's VersionNumber.
        /// </summary>
        public static string LocationIDToString(IRoomResources roomModel, CLocationID locationId, UtahPlatforms platform, Kernel kernel = null)
        {
            LocationIDTransformStrategy locationTransform = null;

            switch (platform)
            {
                case UtahPlatforms.GreenRiver:
                    {
                        locationTransform = new GreenRiverLocationIDTransform();
                        break;
                    }
                case UtahPlatforms.Bohemia:
                case UtahPlatforms.Telvevan:
                case UtahPlatforms.Shires:
                default:
                    {
                        if (locationId.VersionNumber == 1)
                        {
                            locationTransform = new TelvevanLocationIDTransform();
                        }
                        break;
                    }
            }

            return locationTransform.LocationIDToString(roomModel, locationId, kernel);
        }

        /// <summary>
        /// Get All objects in the string search path if they exist in the room model
        /// if any element doesn't exist the function will return a null tuple
        /// </summary>
        /// <param name="roomModel">model</param>
        /// <param name="locationList">array of objects</param>
        /// <returns>Type and Instance of last object in the searchPath if it exists:otherwise returns nulls</returns>
        public static Tuple<Type, object> GetPropertyTypeAndInstanceOfLocation(IRoomResources roomModel, string locationList, Kernel kernel = null)
        {
            Type propertyType = null;
            object propertyInstance = null;

            // A null model gives a null tuple rather than a tuple of nulls. Callers such as
            // FindSymbol and GetInstanceOfPropertyAtLocation check for both.
            if (roomModel == null)
            {
                return null;
            }

            // Each dot-separated segment is one step of the walk. For "Mic1.Band2.Gain", "Mic1" is
            // resolved as a model object by name, "Band2" as the second element of a band
            // collection, and "Gain" as a public property of that element.
            string[] vset = locationList.Split('.');
            foreach (var symbol in vset)
            {
                // Blank segments are skipped, so "Mic1..Gain" and "Mic1.Gain." walk the same way
                // as "Mic1.Gain".
                if (string.IsNullOrWhiteSpace(symbol))
                {
                    continue;
                }

                // While no root is held, a segment is looked up as a model object name rather than
                // as a property. The root's runtime type, not any declared type, becomes the
                // starting type.
                if (propertyType == null && propertyInstance == null)
                {
                    var result = GetPropertyInstanceByName(roomModel, symbol);
                    if (result != null)
                    {
                        propertyType = result.GetType();
                        propertyInstance = result;
                    }
                }
                // if we aren't looking at the root class we are looking at properties from that point.
                else if (propertyInstance != null && propertyType != null)
                {
                    // Each pattern needs its word at the start and a number whose first digit is 1
                    // to 9, matched without regard to case. "band2" and "Band12" match; "Band0"
                    // and "Band" do not. The three regexes are built again for every segment after
                    // the root.
                    var bandRegex = new Regex(@"^Band(?<index>[1-9]\d*)", RegexOptions.IgnoreCase);
                    var filterRegex = new Regex(@"^Filter(?<index>[1-9]\d*)", RegexOptions.IgnoreCase);
                    var zoneRegex = new Regex(@"^Zone(?<index>[1-9]\d*)", RegexOptions.IgnoreCase);

                    // The order is fixed: Filter first, then Band, then Zone, and a segment that
                    // matches none of them is looked up as a property. The patterns are anchored
                    // only at the start, so "Band2Gain" also counts as a band segment with index
                    // 2.
                    if (filterRegex.IsMatch(symbol))
                    {
                        // A filter segment indexes the WFilters collection of the current object.
                        // When FindCollection returns null, for example because the object has no
                        // WFilters property, the position stays where it was and the segment has
                        // no effect.
                        var filterResult = FindCollection<WFilter>(propertyType, propertyInstance, symbol, filterRegex, "WFilters");
                        if (filterResult != null)
                        {
                            propertyType = filterResult.Item1;
                            propertyInstance = filterResult.Item2;
                        }
                    }
                    else if (bandRegex.IsMatch(symbol))
                    {
                        // Bands come from WEQBands, with the same numbering from 1 and the same
                        // rule of leaving the position unchanged on a null result.
                        var bandResult = FindCollection<WEQBand>(propertyType, propertyInstance, symbol, bandRegex, "WEQBands");
                        if (bandResult != null)
                        {
                            propertyType = bandResult.Item1;
                            propertyInstance = bandResult.Item2;

                        }
                    }
                    else if (zoneRegex.IsMatch(symbol))
                    {
                        // Zones come from WBFZones, with the same numbering from 1 as filters and
                        // bands.
                        var zoneResult = FindCollection<WBFZone>(propertyType, propertyInstance, symbol, zoneRegex, "WBFZones");
                        if (zoneResult != null)
                        {
                            propertyType = zoneResult.Item1;
                            propertyInstance = zoneResult.Item2;
                        }
                    }
                    else
                    {
                        // Any other segment must name a public property that GetPropertyInfo can
                        // find, which allows a display name as well as the member name. A miss
                        // clears both the type and the instance.
                        PropertyInfo prop = GetPropertyInfo(symbol, propertyType);
                        if (prop == null)
                        {
                            propertyInstance = null;
                            propertyType = null;
                        }
                        else
                        {
                            propertyType = prop.PropertyType;
                            // If the property value is null, the declared type is kept but the
                            // instance is not. Neither branch then runs for later segments, and
                            // the tuple returns that declared type with a null instance.
                            propertyInstance = prop.GetValue(propertyInstance, null);
                        }
                    }
                }
            }

            // The tuple itself is never null here, but either item can be.
            return new Tuple<Type, object>((propertyType), propertyInstance);
        }

        /// <summary>
        /// Walks the location, then reads one more named property from the resolved instance and
        /// returns its PropertyInfo together with its current value. It returns null when the
        /// location does not resolve to a type and an instance, or when the property is not found.
        /// The value returned can itself be null.
        /// </summary>
        public static Tuple<PropertyInfo, object> GetInstanceOfPropertyAtLocation(IRoomResources roomModel, string locationList, string propName, Kernel kernel = null)
        {
            Type propertyType = null;
            object propertyInstance = null;
            var result = GetPropertyTypeAndInstanceOfLocation(roomModel, locationList);
            if (result != null && result.Item1 != null && result.Item2 != null)
            {
                propertyType = result.Item1;
                propertyInstance = result.Item2;

                PropertyInfo prop = GetPropertyInfo(propName, propertyType);
                if (prop != null)
                {
                    propertyType = prop.PropertyType;
                    propertyInstance = prop.GetValue(propertyInstance, null);
                    return new Tuple<PropertyInfo, object>(prop, propertyInstance);
                }
                propertyInstance = null;
                propertyType = null;
                return null;
            }
            return null;
        }

        /// <summary>
        /// One-step form of the property read for callers that already hold a parent type and
        /// instance. GetValue runs on parentInstance, so for an instance property the parent must
        /// be non-null. Returns null when GetPropertyInfo finds no match.
        /// </summary>
        public static Tuple<PropertyInfo, object> GetPropertyDataForParentLocation(Type parentType, object parentInstance, string propertyName)
        {
            object outPropertyValue = null;

            PropertyInfo outProperty = GetPropertyInfo(propertyName, parentType);
            if (outProperty != null)
            {
                outPropertyValue = outProperty.GetValue(parentInstance, null);
                return new Tuple<PropertyInfo, object>(outProperty, outPropertyValue);
            }
            return null;
        }

        /// <summary>
        /// Returns only the PropertyInfo and never reads its value. The location must still resolve
        /// to a non-null instance, even though only its type is used.
        /// </summary>
        public static PropertyInfo GetPropertyInfoAtLocation(IRoomResources roomModel, string locationList, string PropertyName, Kernel kernel = null)
        {
            Type propertyType = null;
            PropertyInfo outProperty = null;

            //walk the string search path
            var result = GetPropertyTypeAndInstanceOfLocation(roomModel, locationList);
            if (result != null && result.Item1 != null && result.Item2 != null)
            {
                propertyType = result.Item1;
                outProperty = GetPropertyInfo(PropertyName, propertyType);
            }
            return outProperty;
        }

        /// <summary>
        /// This method will return all the public instance properties of a class,
        /// leaving out those named in the list of properties to exclude.
        /// </summary>
        /// <param name="t">the class type as a <see cref="Type"/></param>
        /// <param name="propertiesToExclude">list of properties to exclude. Can be an empty list, or a null value</param>
        /// <returns>an <see cref="IEnumerable{PropertyInfo}"/></returns>
        public static IEnumerable<PropertyInfo> GetPropertiesForType(Type t, IEnumerable<string> propertiesToExclude = null)
        {
            // The Contains check keeps each PropertyInfo once. Exclusion uses the exact,
            // case-sensitive names in propertiesToExclude, so "id" would not hide "ID".
            var result = new List<PropertyInfo>();
            foreach (PropertyInfo prop in t.GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p =>
                propertiesToExclude == null || !propertiesToExclude.Contains(p.Name)))
            {
                if (!result.Contains(prop))
                {
                    result.Add(prop);
                }
            }
            return result;
        }

        /// <summary>
        /// A LocationData without a location gives the Int32.MaxValue sentinel and never touches
        /// the model.
        /// </summary>
        internal static Utahsystem.RoutableType GetLocationRoutableType(IRoomResources roomModel, MacroCommandCompiler.Utils.LocationData objLocation)
        {
            if (objLocation.HasLocation)
            {
                return GetRoutableTypeForLocation(roomModel, objLocation);
            }
            return (Utahsystem.RoutableType)Int32.MaxValue;
        }

        /// <summary>
        /// Turns an indexed segment such as "Band3" into the element at zero-based index 2 of the
        /// collection property propertyName. It returns null when the segment is blank, does not
        /// match regexFilter, or the object has no such public property. When the property is not
        /// an ICollection&lt;T&gt;, or the index is out of range, it returns the original type and
        /// instance, so the walk stays on the parent.
        /// </summary>
        internal static Tuple<Type, object> FindCollection<T>(Type objType, object objectInstance, string symbol, Regex regexFilter, string propertyName)
        {
            Type localType = objType;
            if (string.IsNullOrWhiteSpace(symbol))
            {
                return null;
            }

            var filterMatch = regexFilter.Match(symbol);
            if (filterMatch.Success)
            {
                PropertyInfo prop = localType.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
                if (prop == null)
                {
                    return null;
                }

                var filterCollection = prop.GetValue(objectInstance, null) as ICollection<T>;
                if (filterCollection != null)
                {
                    int index = 1;
                    try
                    {
                        // The regex admits only digit runs that start with 1 to 9, so parsing can
                        // fail only on overflow, as with "Band99999999999". The catch then sets
                        // index 1, which selects the second element if there is one.
                        index = Convert.ToInt32(filterMatch.Groups["index"].ToString());
                        index--;
                    }
                    catch (Exception)
                    {
                        index = 1;
                    }

                    // Example: "Band3" gives index 2, which is valid only when the collection
                    // holds at least three elements; "Band1" gives index 0.
                    if (index > -1 && index < filterCollection.Count)
                    {
                        // filters are already zero based here
                        objectInstance = filterCollection.ElementAt(index);
                        if (objectInstance != null)
                        {
                            // The element's runtime type replaces the declared type, so later
                            // segments see members of the concrete class. A null element leaves
                            // the parent's type in place while the instance becomes null.
                            localType = objectInstance.GetType();
                        }
                    }
                }
            }
            else
            {
                return null;
            }
            return new Tuple<Type, object>(localType, objectInstance);
        }

        #endregion worker methods

        #region Name -> Info methods

        /// <summary>
        /// Finds a public instance property of propertyType by its command-language name, or
        /// returns null. It first asks GetMemberInfoByDisplayName, which matches either a
        /// DisplayName attribute or the member name. Only if that finds nothing does it scan the
        /// properties again with its own rules. A blank name returns null at once.
        /// </summary>
        public static PropertyInfo GetPropertyInfo(string propertyName, Type propertyType)
        {
            ILogger logger = LoggerService.GetLogger();
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                return null;
            }

            // see if we can grab by display
            var memInfo = GetMemberInfoByDisplayName(propertyName, propertyType);
            if (memInfo != null)
            {
                // The member found is fetched again by name, so the caller always gets a
                // PropertyInfo.
                return propertyType.GetProperty(memInfo.Name);
            }

            // try to grab the property
            PropertyInfo[] props = propertyType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            // This loop runs only when neither a DisplayName attribute nor a member name matched
            // in the first step.
            for (int i = 0; i < props.Count(); i++)
            {
                PropertyInfo result = props[i];
                // make sure no one has told, this member is restricted from the commandlanguage.
                string dn = result.PropertyType.GetDisplayName();

                UtahCmdLangAttribute cmdAttr = result.GetAttribute<UtahCmdLangAttribute>(false);
                // Exclude is tested here as a flag bit, whereas GetMemberInfoByDisplayName
                // compares the control value with Exclude for equality.
                if (cmdAttr != null && ((cmdAttr.ControlValue & UtahCmdLangControl.Exclude) == UtahCmdLangControl.Exclude))
                {
                    continue;
                }
                
                // The display name read above is that of the property's type, not of the property.
                // A property whose type gives a blank display name is never matched by this loop,
                // not even by its own member name.
                if (string.IsNullOrWhiteSpace(dn))
                {
                    continue;
                }

                logger.Debug("[ModelWalker][GetPropertyInfo] searching for {0} comparing with {1}", dn, propertyName);
                // A property whose type is a class matches only by its type's display name. A
                // property of any other type matches by its own display name and then by its
                // member name. Every comparison ignores case and culture.
                if (result.PropertyType.IsClass)
                {
                    if (string.Equals(dn, propertyName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return result;
                    }
                    continue;
                }

                if (string.Equals(result.GetDisplayName(), propertyName, StringComparison.InvariantCultureIgnoreCase))
                {
                    logger.Debug("[ModelWalker][GetPropertyInfo] Found property match with DisplayName", result.GetDisplayName(), propertyName);
                    return result;
                }

                if (string.Equals(result.Name, propertyName, StringComparison.InvariantCultureIgnoreCase))
                {
                    logger.Debug("[ModelWalker][GetPropertyInfo] Found property match with property name", result.Name, propertyName);
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Scans the public instance members, keeps only properties, and skips any whose
        /// UtahCmdLang control value equals Exclude. It returns the first property whose
        /// DisplayName attribute or member name equals displayName, ignoring case. Members are
        /// visited in reflection order and both tests run on each one, so an earlier member matched
        /// by name wins over a later one matched by attribute.
        /// </summary>
        public static MemberInfo GetMemberInfoByDisplayName(string displayName, Type reflectedType)
        {
            MyDebug.WriteLine("ModelWalker", "GetMemberInfoByDisplayName", "Trying to find " + displayName + " on reflected type of " + reflectedType.Name, Slf.LogLevel.DEBUG);
            MemberInfo[] members = reflectedType.GetMembers(BindingFlags.Instance | BindingFlags.Public);
            for (int i = 0; i < members.Count(); i++)
            {
                var member = members[i];
                if (member.MemberType != MemberTypes.Property)
                {
                    continue;
                }

                UtahCmdLangAttribute cmdAttr = member.GetAttribute<UtahCmdLangAttribute>(false);
                if (cmdAttr != null && cmdAttr.ControlValue == UtahCmdLangControl.Exclude)
                {
                    continue;
                }

                DisplayNameAttribute dispName = member.GetAttribute<DisplayNameAttribute>(false);
                if (dispName != null && string.Equals(displayName, dispName.DisplayName, StringComparison.InvariantCultureIgnoreCase))
                {
                    MyDebug.WriteLine("ModelWalker", "GetMemberInfoByDisplayName", "matched " + dispName.DisplayName + " and " + displayName, Slf.LogLevel.DEBUG);
                    return member;
                }

                if (string.Equals(displayName, member.Name, StringComparison.InvariantCultureIgnoreCase))
                {
                    MyDebug.WriteLine("ModelWalker", "GetMemberInfoByDisplayName", "matched " + member.Name + " and " + displayName, Slf.LogLevel.DEBUG);
                    return member;
                }
            }
            return null;
        }

        #endregion Name -> Info methods

        #region Helper methods

        /// <summary>
        /// Returns the named resource when it implements IRoutable, and null otherwise, including
        /// for a name that matches nothing in the model.
        /// </summary>
        internal static IRoutable GetResourceRoutableType(this IRoomResources roomModel, string symbol)
        {
            return roomModel.GetModelResourceByName(symbol) as IRoutable;
        }

        /// <summary>
        /// Generic function to take the items defined in the model and translate them to an object that is binable
        /// with the RMR
        /// </summary>
        /// <param name="roomModel">the base model</param>
        /// <param name="symbol">the name of the object that will be parsed</param>
        /// <returns>An object that contains the instance of the named object type</returns>
        private static object GetPropertyInstanceByName(this IRoomResources roomModel, string symbol)
        {
            // Lookup order follows GetModelResourceByName: logical component, device resource,
            // component group, then gating group.
            var resObj = roomModel.GetModelResourceByName(symbol);

            if (resObj is ComponentGroup)
            {
                var comCollection = resObj as ComponentGroup;
                // A group with members stands for its first member's channel wrapper, found by
                // member ID using the group's RoutableType. The empty-group switch below uses
                // RoutableGroupType instead.
                if (comCollection.HasMembers())
                {
                    // need to select the first item grab a LogicalComponent
                    uint first = comCollection.MemberIDs.First();
                    resObj = roomModel.GetModelPropertyInstanceByIdRoutableType(first, (RoutableType)comCollection.RoutableType);
                }
                else
                {
                    // see if the group type maps to a basic wrapper
                    switch ((RoutableType)comCollection.RoutableGroupType)
                    {
                        // Each placeholder is built from a new default object, so a walk that
                        // starts at an empty group can still reach the properties of that
                        // wrapper's type. Its values are defaults, not live data. A group type not
                        // listed here leaves resObj as the ComponentGroup itself.
                        case RoutableType.BasicMicrophone:
                            resObj = new WBasicMicrophone(new CBasicMicrophone());
                            break;
                        case RoutableType.BeamFormingMicrophone:
                            resObj = new WBeamFormingMicrophone(new CBeamFormingMicrophone());
                            break;
                        case Utahsystem.RoutableType.BluetoothReceive:
                            resObj = new CBluetoothReceive();
                            break;
                        case Utahsystem.RoutableType.BluetoothTransmit:
                            resObj = new WBluetoothTransmit(new CBluetoothTransmit());
                            break;
                        case Utahsystem.RoutableType.CTBeamFormingMicrophone:
                            resObj = new WCTBeamFormingMicrophone(new CCTBeamFormingMicrophone());
                            break;
                        case Utahsystem.RoutableType.CTSpeakerOutput:
                            resObj = new WCTSpeakerOutput(new CCTSpeakerOutput());
                            break;
                        case Utahsystem.RoutableType.DanteInput:
                            resObj = new WDanteInput();
                            break;
                        case Utahsystem.RoutableType.DanteOutput:
                            resObj = new WDanteOutput();
                            break;
                        case Utahsystem.RoutableType.DialogMicrophone:
                            resObj = new WDialogMicrophone(new CDialogMicrophone());
                            break;
                        case Utahsystem.RoutableType.Fader:
                            resObj = new WFader(new CFader());
                            break;
                        case Utahsystem.RoutableType.HuddleAuxReceive:
                            resObj = new WHuddleAuxReceive(new CHuddleAuxReceive());
                            break;
                        case Utahsystem.RoutableType.HuddleAuxTransmit:
                            resObj = new WHuddleAuxTransmit(new CHuddleAuxTransmit());
                            break;
                        case Utahsystem.RoutableType.HuddleLineInput:
                            resObj = new WHuddleLineInput(new CHuddleLineInput());
                            break;
                        case Utahsystem.RoutableType.HuddleMicrophone:
                            resObj = new WHuddleMicrophone(new CHuddleMicrophone());
                            break;
                        case Utahsystem.RoutableType.HuddleOutput:
                            resObj = new WHuddleOutput(new CHuddleOutput());
                            break;
                        case Utahsystem.RoutableType.HuddleProcBlock:
                            resObj = new WHuddleProcBlock(new CHuddleProcBlock());
                            break;
                        case Utahsystem.RoutableType.HuddleSpeakerOutput:
                            resObj = new WHuddleSpeakerOutput(new CHuddleSpeakerOutput());
                            break;
                        case Utahsystem.RoutableType.Microphone:
                            resObj = new WMicrophone(new CMicrophone());
                            break;
                        case Utahsystem.RoutableType.Output:
                            resObj = new WOutput(new COutput());
                            break;
                        case Utahsystem.RoutableType.ProcBlock:
                            resObj = new WProcBlock(new CProcBlock());
                            break;
                        case Utahsystem.RoutableType.SkypeReceive:
                            resObj = new WSkypeReceive(new CVoipReceive());
                            break;
                        case Utahsystem.RoutableType.SkypeTransmit:
                            resObj = new WSkypeTransmit(new CVoipTransmit());
                            break;
                        case Utahsystem.RoutableType.SpeakerOutput:
                            resObj = new WSpeakerOutput(new CSpeakerOutput());
                            break;
                        case Utahsystem.RoutableType.StandardMicrophone:
                            resObj = new WStandardMicrophone(new CStandardMicrophone());
                            break;
                        case Utahsystem.RoutableType.TelcoReceive:
                            resObj = new WTelcoReceive(new CTelcoReceive());
                            break;
                        case Utahsystem.RoutableType.TelcoTransmit:
                            resObj = new WTelcoTransmit(new CTelcoTransmit());
                            break;
                        case Utahsystem.RoutableType.USBReceive:
                            resObj = new WUSBReceive(new CUsbReceive());
                            break;
                        case Utahsystem.RoutableType.USBTransmit:
                            resObj = new WUSBTransmit(new CUsbTransmit());
                            break;
                        case Utahsystem.RoutableType.VoIPReceive:
                            resObj = new WVoIPReceive(new CVoipReceive());
                            break;
                        case Utahsystem.RoutableType.VoIPTransmit:
                            resObj = new WVoIPTransmit(new CVoipTransmit());
                            break;
                        case Utahsystem.RoutableType.USBReceiveExp:
                            resObj = new WUSBReceiveExp(new CUsbReceiveExp());
                            break;
                        case Utahsystem.RoutableType.USBTransmitExp:
                            resObj = new WUSBTransmitExp(new CUsbTransmitExp());
                            break;
                    }
                }
                // Group results return here and never reach the channel search or the gating group
                // search below.
                return resObj;
            }

            // we have a property instance, see if its routable, if so grab the RoutableChannel until the BaseProp
            // can be acted upon.
            if (resObj is IRoutable)
            {
                MyDebug.WriteLine("ModelWalker", "GetPropertyInstanceByName", "getting a routable object", LogLevel.DEBUG);
                var found = false;
                // Searches every channel of every audio configuration for one whose Name equals
                // the symbol exactly, with case counting, and stops at the first hit. If none
                // matches, the routable model resource itself is returned.
                foreach (var kvpAudioConfig in roomModel.RoomAudioConfigurations)
                {
                    foreach (Model.Config audConfig in kvpAudioConfig.Value)
                    {
                        foreach (IWPropertyChannel ch in audConfig.GetAllChannelPropertyObjects())
                        {
                            if (ch.Name == symbol)
                            {
                                MyDebug.WriteLine("ModelWalker", "GetPropertyInstanceByName", string.Format("found channel {0} of type {1}", ch.Name, ch.GetType()), LogLevel.DEBUG);
                                resObj = ch;
                                found = true;
                                break;
                            }
                        }

                        // The found flag carries the match out of all three nested loops, so later
                        // configurations are not searched.
                        if (found)
                        {
                            break;
                        }
                    }

                    if (found)
                    {
                        break;
                    }
                }
            }
            else
            {
                // check the gating group
                var gropProcBlocks = from gg in roomModel.GetGatingGroups()
                                        where gg.Name == symbol
                                        select gg;
                if (gropProcBlocks != null)
                {
                    // This branch also runs when resObj is null or any other object that is not
                    // IRoutable. A gating group of that name then replaces it; otherwise resObj is
                    // returned as it is, which can be null.
                    var gg = gropProcBlocks.FirstOrDefault();
                    if(gg != null)
                    {
                        // A new WGatingGroupProps is built on each call. Its location ID has
                        // exactly one node, holding the gating group's ID and the GatingGroup data
                        // type; nothing else on it is set here.
                        WGatingGroupProps props = new WGatingGroupProps();
                        props.LocationID = new CLocationID();
                        props.LocationID.IDNode = new CIDNode[1];
                        props.LocationID.IDNode[0] = new CIDNode()
                        {
                            ObjectID = gg.ID,
                            Type = (uint)Constants.EDataType.GatingGroup
                        };
                        resObj = props;
                    }
                }
            }

            return resObj;
        }

        /// <summary>
        /// Same lookup as GetModelPropertyInstanceByIdRoutableType, narrowed to IWRoutableChannel.
        /// Any result that does not implement that interface comes back as null.
        /// </summary>
        public static IWRoutableChannel GetIRoutableByIdRoutableType(this IRoomResources roomModel, uint objId, Utahsystem.RoutableType routableType)
        {
            return roomModel.GetModelPropertyInstanceByIdRoutableType(objId, routableType) as IWRoutableChannel;
        }

        /// <summary>
        /// This method acts as a type switch to provide the underlying model object based on the type and id
        /// </summary>
        /// <param name="roomModel"><see cref="IRoomResources"/>The room resources used as the model</param>
        /// <param name="objId"><see cref="uint"/>The Semantic Id</param>
        /// <param name="routableType"><see cref="RoutableType"/>The RoutableType</param>
        /// <returns>The Model object or a <see cref="DeviceResource"/></returns>
        public static object GetModelPropertyInstanceByIdRoutableType(this IRoomResources roomModel, uint objId, Utahsystem.RoutableType routableType)
        {
            object retObj = null;
            // Types in the first case group resolve through logical components, and ProcBlock and
            // Fader through device resources. Any other routable type returns null without
            // touching the model.
            switch (routableType)
            {
                case Utahsystem.RoutableType.Microphone:
                case Utahsystem.RoutableType.BasicMicrophone:
                case Utahsystem.RoutableType.BeamFormingMicrophone:
                case (Utahsystem.RoutableType)4:
                case Utahsystem.RoutableType.Output:
                case Utahsystem.RoutableType.TelcoReceive:
                case Utahsystem.RoutableType.TelcoTransmit:
                case (Utahsystem.RoutableType)10:
                case (Utahsystem.RoutableType)11:
                case Utahsystem.RoutableType.DanteInput:
                case Utahsystem.RoutableType.DanteOutput:
                case (Utahsystem.RoutableType)14:
                case Utahsystem.RoutableType.VoIPReceive:
                case Utahsystem.RoutableType.VoIPTransmit:
                case Utahsystem.RoutableType.USBReceive:
                case Utahsystem.RoutableType.USBTransmit:
                case Utahsystem.RoutableType.SpeakerOutput:
                case Utahsystem.RoutableType.StandardMicrophone:
                case Utahsystem.RoutableType.DialogMicrophone:
                case Utahsystem.RoutableType.CTBeamFormingMicrophone:
                case (Utahsystem.RoutableType)37:
                case Utahsystem.RoutableType.CTSpeakerOutput:
                    {
                        // try logical wrapper derived WChannelObject type
                        LogicalComponent locObj = roomModel.GetLogicalComponent(objId);
                        // An ID with no logical component leaves retObj null.
                        if (locObj != null)
                        {
                            // The branches are tried in order. Dante input and output return the
                            // bare LogicalComponent. Four fixed LogicalComponentType values then
                            // choose a Plink property object variant, each passing Plink product
                            // and virtual connector data, and anything else uses the plain
                            // device-and-connector overload. The type checks compare whole values,
                            // not flag bits.
                            if (((RoutableType)locObj.RoutableType == Utahsystem.RoutableType.DanteInput) || ((RoutableType)locObj.RoutableType == Utahsystem.RoutableType.DanteOutput))
                                retObj = locObj;
                            else if (((long)locObj.LogicalComponentType == 0x00010000))
                                retObj = RoutableToWChannel.GetPropertyObject(locObj, locObj.DeviceProductID, locObj.IDofDevice,
                                                locObj.PlinkProductID, locObj.PlinkVirtualConnectorIndex, PDO.DanteRxTxProperty, locObj.DeviceConnectorIndex);
                            else if (locObj.LogicalComponentType == LogicalComponentType.LogicalMasterOnlyInput)
                                retObj = RoutableToWChannel.GetPropertyObject(locObj, locObj.DeviceProductID, locObj.IDofDevice,
                                                locObj.PlinkProductID, locObj.PlinkVirtualConnectorIndex, PDO.LogicalMasterOnlyInput, locObj.DeviceConnectorIndex);
                            else if (0x20000000 == (uint)locObj.LogicalComponentType)
                                retObj = RoutableToWChannel.GetPropertyObject(locObj, locObj.DeviceProductID, locObj.IDofDevice,
                                                locObj.PlinkProductID, locObj.PlinkVirtualConnectorIndex, PDO.LogicalMasterOnlyOutput, locObj.DeviceConnectorIndex);
                            else if (0x40000000 == (uint)locObj.LogicalComponentType)
                                retObj = RoutableToWChannel.GetPropertyObject(locObj, locObj.DeviceProductID, locObj.IDofDevice,
                                                locObj.PlinkProductID, locObj.PlinkVirtualConnectorIndex, PDO.LogicalSourceMuted, locObj.DeviceConnectorIndex);
                            else
                                retObj = RoutableToWChannel.GetPropertyObject(locObj, locObj.DeviceProductID, locObj.IDofDevice, locObj.DeviceConnectorIndex);
                        }
                    }
                    break;
                case Utahsystem.RoutableType.ProcBlock:
                case Utahsystem.RoutableType.Fader:
                    {
                        // then try a device derived WChannelObject type
                        DeviceResource devObj = roomModel.GetDeviceResource(objId);
                        if (devObj != null)
                        {
                            retObj = RoutableToWChannel.GetPropertyObject(devObj, devObj.DeviceProductID, devObj.IDofDevice, devObj.Index);
                        }
                    }
                    break;
            }

            return retObj;
        }

        /// <summary>
        /// This method acts as a type switch to provide the underlying model object based on the type and id
        /// </summary>
        /// <param name="roomModel"><see cref="IRoomResources"/>The room resources used as the model</param>
        /// <param name="objId"><see cref="uint"/>The Semantic Id</param>
        /// <param name="routableType"><see cref="RoutableType"/>The RoutableType</param>
        /// <returns>The Model object</returns>
        public static object GetRoutableTypeByIdRoutableType(this IRoomResources roomModel, uint objId, Utahsystem.RoutableType routableType)
        {
            object retObj = null;
            switch (routableType)
            {
                case Utahsystem.RoutableType.Microphone:
                case Utahsystem.RoutableType.BasicMicrophone:
                case Utahsystem.RoutableType.BeamFormingMicrophone:
                case (Utahsystem.RoutableType)4:
                case Utahsystem.RoutableType.Output:
                case Utahsystem.RoutableType.TelcoReceive:
                case Utahsystem.RoutableType.TelcoTransmit:
                case (Utahsystem.RoutableType)10:
                case (Utahsystem.RoutableType)11:
                case Utahsystem.RoutableType.DanteInput:
                case Utahsystem.RoutableType.DanteOutput:
                case (Utahsystem.RoutableType)14:
                case Utahsystem.RoutableType.VoIPReceive:
                case Utahsystem.RoutableType.VoIPTransmit:
                case Utahsystem.RoutableType.USBReceive:
                case Utahsystem.RoutableType.USBTransmit:
                case Utahsystem.RoutableType.SpeakerOutput:
                case Utahsystem.RoutableType.StandardMicrophone:
                case Utahsystem.RoutableType.DialogMicrophone:
                case Utahsystem.RoutableType.USBReceiveExp:
                case Utahsystem.RoutableType.USBTransmitExp:
                case Utahsystem.RoutableType.CTBeamFormingMicrophone:
                case (Utahsystem.RoutableType)37:
                case Utahsystem.RoutableType.CTSpeakerOutput:
                    {
                        // try logical wrapper derived WChannelObject type
                        LogicalComponent locObj = roomModel.GetLogicalComponent(objId);
                        if (locObj != null)
                        {
                            retObj = locObj;
                        }
                    }
                    break;
                case Utahsystem.RoutableType.ProcBlock:
                case Utahsystem.RoutableType.Fader:
                    {
                        // then try a device derived WChannelObject type
                        DeviceResource devObj = roomModel.GetDeviceResource(objId);
                        if (devObj != null)
                        {
                            retObj = devObj;
                        }
                    }
                    break;
            }

            return retObj;
        }
        #endregion Default Methods

        #region Exclusion functions

        /// <summary>
        /// Appends the group membership names to the names that share the source's physical
        /// component. Duplicates are not removed, so a name found by both lookups appears twice.
        /// logicalTypes defaults here to ALL_COMPONENT_TYPES and is passed on, so
        /// ExcludeSamePhysicalComponent's own default of zero is not used on this path. The
        /// source's own name can be among the results.
        /// </summary>
        public static IEnumerable<string> GenerateExclusionList(IRoomResources roomModel, string source,
            LogicalComponentType logicalTypes = ALL_COMPONENT_TYPES,
            ModelResourceType devResourceTypes = ALLDEVICERESOURCES,
            SystemPoolResourceType systemPoolTypes = (SystemPoolResourceType)0x00,
            bool includeGroups = false)
        {
            List<string> resultSet = ExcludeSamePhysicalComponent(roomModel, source, logicalTypes, devResourceTypes, systemPoolTypes, includeGroups);
            List<string> groupSet = ExcludeByGroupMembership(roomModel, source, logicalTypes, devResourceTypes, systemPoolTypes, includeGroups);
            resultSet.AddRange(groupSet);
            return resultSet;
        }

        /// <summary>
        /// For a group source, returns the names of its members' channel wrappers. For a routable
        /// source of a listed type, returns the names of every component group whose group type
        /// equals its routable type and that contains its ID. Unknown names, other objects and
        /// unlisted routable types give an empty list.
        /// </summary>
        public static List<string> ExcludeByGroupMembership(IRoomResources roomModel, string source, LogicalComponentType logicalTypes = ALL_COMPONENT_TYPES,
                                                    ModelResourceType devResourceTypes = ALLDEVICERESOURCES,
                                                    SystemPoolResourceType systemPoolTypes = (SystemPoolResourceType)0x00,
                                                    bool includeGroups = false)
        {
            List<string> retVal = new List<string>();

            object modelResource = roomModel.GetModelResourceByName(source);

            IRoutable routableObj = modelResource as IRoutable;
            ComponentGroup member_ComponentGroup = modelResource as ComponentGroup;

            if (member_ComponentGroup != null)
            {
                foreach (uint memberID in member_ComponentGroup.MemberIDs)
                {
                    // get the source and see if its a member of any component groups that we need to exclude
                    IWRoutableChannel member_ComponentObj = roomModel.GetIRoutableByIdRoutableType(memberID, (RoutableType)member_ComponentGroup.RoutableGroupType);
                    if (member_ComponentObj != null)
                    {
                        retVal.Add(member_ComponentObj.Name);
                    }
                }
            }
            else if (routableObj != null)
            {
                // need to see if this object is matched in any other filters
                switch ((RoutableType)routableObj.RoutableType)
                {
                    case RoutableType.Microphone:
                    case RoutableType.BasicMicrophone:
                    case RoutableType.BeamFormingMicrophone:
                    case (RoutableType)4:
                    case RoutableType.Output:
                    case RoutableType.TelcoReceive:
                    case RoutableType.TelcoTransmit:
                    case RoutableType.ProcBlock:
                    case RoutableType.Fader:
                    case (RoutableType)10:
                    case (RoutableType)11:
                    case RoutableType.DanteInput:
                    case RoutableType.DanteOutput:
                    case (RoutableType)14:
                    case RoutableType.VoIPReceive:
                    case RoutableType.VoIPTransmit:
                    case RoutableType.USBReceive:
                    case RoutableType.USBTransmit:
                    case RoutableType.SpeakerOutput:
                    case RoutableType.StandardMicrophone:
                    case RoutableType.DialogMicrophone:
                    case RoutableType.USBReceiveExp:
                    case RoutableType.USBTransmitExp:
                    case RoutableType.CTBeamFormingMicrophone:
                    case (RoutableType)37:
                    case RoutableType.CTSpeakerOutput:
                        {

                            // Check the component group member property
                            // if we reference a component group member, we need to exclude the entire group.
                            var res = from cpg in roomModel.GetAllComponentGroupsToList()
                                      where cpg.RoutableGroupType == routableObj.RoutableType &&
                                         cpg.ContainsComponentID(routableObj.ID)
                                      select cpg.Name;

                            // check to see if there are any names in this result
                            if (res != null && res.Any())
                            {
                                // walk the results and exclude all of them that have the selected object as a member
                                retVal.AddRange(res.ToList());
                            }
                        }
                        break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the names of model objects that share the source's physical identity. For
        /// logical types these are the logical components of the requested types that have the same
        /// PhysicalComponentID. For ProcBlock and Fader they are device resources of the requested
        /// kinds with the same ID and routable type. Sources that are not routable, unknown names
        /// and unlisted routable types give an empty list.
        /// </summary>
        public static List<string> ExcludeSamePhysicalComponent(IRoomResources roomModel, string source,
                                                            LogicalComponentType logicalTypes = (LogicalComponentType)0x00,
                                                            ModelResourceType devResourceTypes = (ModelResourceType)0x00,
                                                            SystemPoolResourceType systemPoolTypes = (SystemPoolResourceType)0x00,
                                                            bool includeGroups = false)
        {
            List<string> retVal = new List<string>();

            object modelResource = roomModel.GetModelResourceByName(source);
            IRoutable routableObj = modelResource as IRoutable;
            if (routableObj == null)
            {
                return retVal;
            }

            switch ((RoutableType)routableObj.RoutableType)
            {
                case RoutableType.Microphone:
                case RoutableType.BasicMicrophone:
                case RoutableType.BeamFormingMicrophone:
                case (RoutableType)4:
                case RoutableType.Output:
                case RoutableType.TelcoReceive:
                case RoutableType.TelcoTransmit:
                case (RoutableType)10:
                case (RoutableType)11:
                case RoutableType.DanteInput:
                case RoutableType.DanteOutput:
                case (RoutableType)14:
                case RoutableType.VoIPReceive:
                case RoutableType.VoIPTransmit:
                case RoutableType.USBReceive:
                case RoutableType.USBTransmit:
                case RoutableType.SpeakerOutput:
                case RoutableType.StandardMicrophone:
                case RoutableType.DialogMicrophone:
                case RoutableType.USBReceiveExp:
                case RoutableType.USBTransmitExp:
                case RoutableType.CTBeamFormingMicrophone:
                case (RoutableType)37:
                case RoutableType.CTSpeakerOutput:
                    {
                        // Check the physical component which will be
                        // identified as the same LogicalComponent connected to a different device
                        var res = from logical in roomModel.GetLogicalComponents(logicalTypes)
                                  where logical.PhysicalComponentID == routableObj.PhysicalComponentID
                                  select logical.Name;

                        // check to see if there are any names in this result
                        if (res != null && res.Any())
                        {
                            // walk the results and exclude all of them that have the selected object as a member
                            retVal.AddRange(res.ToList());
                        }
                    }
                    break;

                case RoutableType.ProcBlock:
                case RoutableType.Fader:
                    {
                        // Matching both ID and RoutableType keeps apart a fader and a processor
                        // that share a numeric ID.
                        var res = from dev in roomModel.GetDeviceResources(devResourceTypes)
                                     where dev.ID == routableObj.ID && dev.RoutableType == routableObj.RoutableType
                                     select dev.Name;

                        // check to see if there are any names in this result
                        if (res != null && res.Any())
                        {
                            // walk the results and exclude all of them that have the selected object as a member
                            retVal.AddRange(res.ToList());
                        }
                    }
                    break;
            }

            return retVal;
        }

        #endregion Exclusion functions

        /// <summary>
        /// Turns a numeric property ID into a name by checking EDataType, EProperties and
        /// EOverriddenProperties in that order. The first enum that defines the value wins, so an
        /// ID defined in more than one resolves to its EDataType name. Unknown IDs give an empty
        /// string. The uint is cast to int first, so IDs above Int32.MaxValue become negative
        /// before the lookup.
        /// </summary>
        public static string GetPropertyNameFromPropertyID(uint propertyId)
        {
            string result = string.Empty;

            try
            {
                if (Enum.IsDefined(typeof(EDataType), (int)propertyId))
                {
                    result = ((EDataType)(int)propertyId).ToString();
                }
                else if (Enum.IsDefined(typeof(EProperties), (int)propertyId))
                {
                    result = ((EProperties)(int)propertyId).ToString();
                }
                else if (Enum.IsDefined(typeof(EOverriddenProperties), (int)propertyId))
                {
                    result = ((EOverriddenProperties)(int)propertyId).ToString();
                }
            }
            catch (ArgumentException)
            {
                result = string.Empty;
            }
            catch (InvalidCastException)
            {
                result = string.Empty;
            }

            // Hyphens are removed from the enum name before it is returned.
            Regex regex = new Regex(@"[-]");
            return regex.Replace(result, "");
        }

        /// <summary>
        /// Fills a RoomrPropertyConst for a property ID from static fields of WelsaTro.Constants.
        /// Each field name is built from that type's name without its first character, the name
        /// from GetPropertyNameFromPropertyID, an underscore and a suffix. The first missing field
        /// ends the search and returns what was filled so far.
        /// </summary>
        public static RoomrPropertyConst<T> GetPropertyConstantsFromPropertyID<T>(uint propertyId)
        {
            string propName = GetPropertyNameFromPropertyID(propertyId);
            ILogger logger = LoggerService.GetLogger();
            RoomrPropertyConst<T> result = new RoomrPropertyConst<T>();
            WelsaTro.Constants classtype = new WelsaTro.Constants();
            // The order of this array decides what survives an early return. A property with Max
            // and Min fields but no Increment field gets Max and Min only, and Default through
            // PropertyTypeID are never read.
            string[] properties = new string[]{ "Max", "Min", "Increment", "Default", 
                                                "Precision", "PropertyID", "Description", "PropertyTypeID" };

            foreach (string constProp in properties)
            {
                try
                {
                    FieldInfo fi = typeof(WelsaTro.Constants).GetField(
                                            string.Format("{0}{1}_{2}", 
                                                typeof(WelsaTro.Constants).Name.Substring(1), 
                                                propName, 
                                                constProp),
                                                BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);

                    if (fi == null)
                    {
                        return result;
                    }

                    // GetValue is given an instance, but reflection ignores it for static fields.
                    logger.Debug("Found constant {0} had a value of {1}", fi.Name, fi.GetValue(classtype));
                    switch (constProp)
                    {
                        case "Default":
                            // Values are unboxed with direct casts, so a field must be declared
                            // exactly T, or byte, uint, ushort or string for the fixed slots. A
                            // mismatch throws InvalidCastException, which is logged and skips only
                            // that suffix.
                            result.Default = (T)fi.GetValue(classtype);
                            break;
                        case "Min":
                            result.Min = (T)fi.GetValue(classtype);
                            break;
                        case "Max":
                            result.Max = (T)fi.GetValue(classtype);
                            break;
                        case "Increment":
                            result.Increment = (T)fi.GetValue(classtype);
                            break;
                        case "Precision":
                            result.Precision = (byte)fi.GetValue(classtype);
                            break;
                        case "PropertyID":
                            result.PropertyID = (uint)fi.GetValue(classtype);
                            break;
                        case "PropertyTypeID":
                            result.PropertyTypeID = (ushort)fi.GetValue(classtype);
                            break;
                        case "Description":
                            result.Description = (string)fi.GetValue(classtype);
                            break;
                    }
                }
                catch (InvalidCastException ex)
                {
                    LoggerService.GetLogger().Error("[ModelWalker][GetPropertyConstantsFromParent] Invalid cast exception {0}", ex.Message);
                }
            }
            return result;
        }
        /// <summary>
        /// This method will look up the min / max / increment / default values of a property
        /// and give them back to the caller.
        /// </summary>
        /// <param name="roomModel"><see cref="IRoomResources"/></param>
        /// <param name="propertyName"><see cref="string"/></param>
        public static RoomrPropertyConst<T> GetPropertyConstantsFromParent<T>(
                                            IRoomResources roomModel, string parentLocation, string propertyName, Kernel kernel = null)
        {
            // A location that does not resolve gives a null Item1, and the Type overload then
            // returns null.
            var result = GetPropertyTypeAndInstanceOfLocation(roomModel, parentLocation, kernel);
            return GetPropertyConstantsFromParent<T>(result.Item1, propertyName);
        }

        /// <summary>
        /// This method will look up the min / max / increment / default values of a property
        /// and give them back to the caller.
        /// </summary>
        /// <param name="parentType"><see cref="Type"/></param>
        /// <param name="propertyName"><see cref="string"/></param>
        /// <returns>The filled <see cref="IRoomrPropertyConst<T>"/></returns>
        public static RoomrPropertyConst<T> GetPropertyConstantsFromParent<T>(Type parentType, string propertyName)
        {
            if(parentType == null)
            {
                return null;
            }

            // A wrapper type that carries RmrTypeMap is replaced by its mapped type. From here on
            // the mapped class is searched and its name is used in every name pattern.
            RmrTypeMapAttribute attr = parentType.GetAttribute<RmrTypeMapAttribute>(false);
            if (attr != null)
            {
                parentType = attr.DSTypeMap;
            }

            string[] properties = new string[]{ "Max", "Min", "Increment", "Default",
                    "Precision", "PropertyID", "Description", "PropertyTypeID" };

            // Both '-' and '_' are removed from the property name for most patterns; one fallback
            // below uses the raw name.
            Regex regex = new Regex(@"[-_]");
            string cleanedPropertyName = regex.Replace(propertyName, "");
            ILogger logger = LoggerService.GetLogger();
            RoomrPropertyConst<T> result = new RoomrPropertyConst<T>();
            WelsaTro.Constants classtype = new WelsaTro.Constants();
            foreach (string constProp in properties)
            {
                try
                {
                    // For each suffix the candidates are tried in order. For parent type CFader,
                    // property "Fade-Time" and suffix Max, they are the static properties
                    // CFader.FadeTime_Max and CFader.CFaderFadeTime_Max, then the
                    // WelsaTro.Constants fields FaderFadeTime_Max (type name without its first
                    // character), CFaderFade-Time_Max and FadeTime_Max.
                    PropertyInfo pi = parentType.GetProperty(cleanedPropertyName + "_" +
                        constProp, BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
                    if (pi == null)
                    {
                        pi = parentType.GetProperty(string.Format("{0}{1}_{2}",
                                               parentType.Name, cleanedPropertyName, constProp),
                                               BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
                    }

                    if (pi == null)
                    {
                        FieldInfo fi = typeof(WelsaTro.Constants).GetField(
                                                string.Format("{0}{1}_{2}", parentType.Name.Substring(1), cleanedPropertyName, constProp),
                                                BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
                        if (fi == null)
                        {
                            fi = typeof(WelsaTro.Constants).GetField(
                                                    string.Format("{0}{1}_{2}", parentType.Name, propertyName, constProp),
                                                    BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
                            if (fi == null)
                            {
                                fi = typeof(WelsaTro.Constants).GetField(
                                                    string.Format("{0}_{1}", cleanedPropertyName, constProp),
                                                    BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
                            }
                        }

                        if (fi == null)
                        {
                            // A suffix with neither a property nor a field is skipped, and the
                            // loop goes on with the next suffix.
                            // GetPropertyConstantsFromPropertyID instead stops at the first
                            // missing field.
                            continue;
                        }

                        logger.Debug("Found constant {0} had a value of {1}", fi.Name, fi.GetValue(classtype));
                        switch (constProp)
                        {
                            case "Default":
                                result.Default = (T)fi.GetValue(classtype);
                                break;
                            case "Min":
                                result.Min = (T)fi.GetValue(classtype);
                                break;
                            case "Max":
                                result.Max = (T)fi.GetValue(classtype);
                                break;
                            case "Increment":
                                result.Increment = (T)fi.GetValue(classtype);
                                break;
                            case "Precision":
                                result.Precision = (byte)fi.GetValue(classtype);
                                break;
                            case "PropertyID":
                                result.PropertyID = (uint)fi.GetValue(classtype);
                                break;
                            case "PropertyTypeID":
                                result.PropertyTypeID = (ushort)fi.GetValue(classtype);
                                break;
                            case "Description":
                                result.Description = (string)fi.GetValue(classtype);
                                break;
                        }
                        // The field path ends here, so the branch below runs only when a static
                        // property was found.
                        continue;
                    }

                    if (pi != null)
                    {
                        switch (constProp)
                        {
                            case "Default":
                                // ConvertValue picks the conversion from the runtime type of the
                                // slot's current value. result is freshly built, so for a value
                                // type T that is T itself; a property returning int is converted
                                // to decimal when T is decimal.
                                result.Default = (T)ConvertValue(pi, result.Default.GetType(), parentType);
                                break;
                            case "Min":
                                result.Min = (T)ConvertValue(pi, result.Min.GetType(), parentType);
                                break;
                            case "Max":
                                result.Max = (T)ConvertValue(pi, result.Max.GetType(), parentType);
                                break;
                            case "Increment":
                                result.Increment = (T)ConvertValue(pi, result.Increment.GetType(), parentType);
                                break;
                            case "Precision":
                                // Static properties are read with GetValue(parentType); for a
                                // static property that argument is ignored. The Convert calls
                                // accept any convertible value, unlike the unboxing casts on the
                                // field path.
                                result.Precision = Convert.ToByte(pi.GetValue(parentType));
                                break;
                            case "PropertyID":
                                result.PropertyID = Convert.ToUInt32(pi.GetValue(parentType));
                                break;
                            case "PropertyTypeID":
                                result.PropertyTypeID = Convert.ToUInt16(pi.GetValue(parentType));
                                break;
                            case "Description":
                                result.Description = Convert.ToString(pi.GetValue(parentType));
                                break;
                        }
                    }
                }
                catch (InvalidCastException ex)
                {
                    LoggerService.GetLogger().Error("[ModelWalker][GetPropertyConstantsFromParent] Invalid cast exception {0}", ex.Message);
                }
            }

            // Fixed adjustment: when the found PropertyID is 18, the type is CNoiseCancellation
            // and T is byte, Max is set to 15 whatever the lookup gave. For any other T the
            // as-cast yields null and nothing changes.
            if (result.PropertyID == 18u)
            {
                if (parentType == typeof(CNoiseCancellation))
                {
                    RoomrPropertyConst<byte> temp = result as RoomrPropertyConst<byte>;
                    if (temp != null)
                    {
                        temp.Max = 15;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads a static property's value and converts it to decimal, byte or int according to the
        /// target type's name. Any other type name returns the value unconverted, so the caller's
        /// cast to T must then match exactly. Convert.ToByte throws OverflowException for values
        /// outside 0 to 255, which the caller's InvalidCastException handler does not catch.
        /// </summary>
        private static object ConvertValue(PropertyInfo p, Type type, Type parentType)
        {
            
            object value = p.GetValue(parentType);
            switch (type.Name)
            {
                case "Decimal":
                    value = Convert.ToDecimal(value);
                    break;
                case "Byte":
                    value = Convert.ToByte(value);
                    break;
                case "Int32":
                    value = Convert.ToInt32(value);
                    break;
            }
            return value;
        }

        public static uint GetObjectPropertyID(IRoomResources roomModel, string parentLocation, string propertyName, string displayAlias = "", Kernel kernel = null)
        {
            // The walk returns null only for a null model, which gives 0 here. A walk that fails
            // on the path still returns a tuple, which is passed on.
            var result = GetPropertyTypeAndInstanceOfLocation(roomModel, parentLocation);
            if (result == null)
            {
                return 0;
            }

            return GetPropertyID(propertyName, displayAlias, result);
        }

        /// <summary>
        /// Finds the property's RMR ID on the parent's class. An RmrPropertyNameAlias attribute on
        /// the matched property overrides displayAlias. The alias is tried first, and the plain
        /// property name only when that gives 0. The class is the runtime type of Item2, replaced
        /// by its RmrTypeMap target when it has one, so Item2 must be non-null.
        /// </summary>
        public static uint GetPropertyID(string propertyName, string displayAlias, Tuple<Type, object> parentComp)
        {
            var nameInfo = GetPropertyInfo(propertyName, parentComp.Item1);
            if (nameInfo != null)
            {
                var aliasAttr = nameInfo.GetAttribute<RmrPropertyNameAliasAttribute>(false);
                if (aliasAttr != null)
                {
                    displayAlias = aliasAttr.RmrPropertyName;
                }
            }

            Type classType = parentComp.Item2.GetType();
            var typeMapAttb = classType.GetAttribute<RmrTypeMapAttribute>(false);
            if (typeMapAttb != null)
            {
                classType = typeMapAttb.DSTypeMap;
            }

            uint propId = GetPropertyId(classType, parentComp.Item2, displayAlias);
            // 0 means not found. IDs are unsigned, so "less than 1" is the same test as "equal to
            // 0".
            if (propId < 1)
            {
                propId = GetPropertyId(classType, parentComp.Item2, propertyName);
            }

            return propId;
        }

        /// <summary>
        /// Returns the value of the first static property named by RemoveBadChars, or 0 when none
        /// exists or an argument is null or blank. The value is unboxed directly to uint, so the
        /// property must be declared uint; any other type throws InvalidCastException.
        /// </summary>
        public static uint GetPropertyId(Type parentType, object parentInstance, string propertyName)
        {
            if (parentType == null || parentInstance == null || string.IsNullOrWhiteSpace(propertyName))
            {
                return 0;
            }

            foreach (var propName in RemoveBadChars(parentType.Name, propertyName))
            {
                PropertyInfo prop = parentType.GetProperty(propName, BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
                if (prop != null)
                {
                    return (uint)prop.GetValue(parentInstance, null);
                }
            }

            return 0;
        }

        /// <summary>
        /// Yields the two candidate static property names in lookup order, with hyphens removed
        /// from the property name. Parent "CFader" and "Fade-Time" give "FadeTime_PropertyID" and
        /// then "CFaderFadeTime_PropertyID". Only hyphens are removed here; underscores stay. As an
        /// iterator it builds the second name only when the caller asks for it.
        /// </summary>
        private static IEnumerable<string> RemoveBadChars(string parentName, string propertyName)
        {
            string propertyId = "PropertyID";
            Regex r = new Regex(@"\-");

            string cleanedPropertyName = r.Replace(propertyName, string.Empty);

            yield return string.Format("{0}_{1}",
                    cleanedPropertyName, propertyId);
            yield return string.Format("{0}{1}_{2}",
                                    parentName, cleanedPropertyName, propertyId);
        }

        /// <summary>
        /// Maps a numeric property ID back to the names of a property at a location. It walks the
        /// location, finds on the RmrTypeMap target the static *_PropertyID property whose value
        /// equals the ID, and strips the suffix to get the RMR name. That name is matched against
        /// the wrapper's displayable properties, first by member name and then by
        /// RmrPropertyNameAlias. Types without RmrTypeMap, and names with no displayable
        /// counterpart, give null.
        /// </summary>
        public static NameMap GetPropertyNameFromIdType(IRoomResources roomModel, string parentLocation, uint propertyId, uint propertyType, Kernel kernel = null)
        {
            var wrapperParent = GetPropertyTypeAndInstanceOfLocation(roomModel, parentLocation);
            if (wrapperParent == null || wrapperParent.Item1 == null || wrapperParent.Item2 == null)
            {
                return null;
            }

            var cpAttr = wrapperParent.Item1.GetAttribute<RmrTypeMapAttribute>(false);
            if (cpAttr != null)
            {
                // try to stip out the class name
                var properties = cpAttr.DSTypeMap.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                                                 .Where(p => p.IsPropertyMatch(propertyId, wrapperParent.Item2));
                // For example, a static property "Gain_PropertyID" whose value equals propertyId
                // yields "Gain". If several properties match, the first in reflection order is
                // used.
                string rmrPropertyName = ExtractNameFromMatch(properties.FirstOrDefault().Name);

                var dispProperties = wrapperParent.Item1.GetDisplayableClassInstanceProperties();
                var directProperties = dispProperties.Where(p => p.Name == rmrPropertyName);
                var aliasedProperties = dispProperties.Where(p => p.GetRmrPropertyNameAlias() == rmrPropertyName);

                PropertyInfo resDirectPropertyName = directProperties.FirstOrDefault();
                PropertyInfo resAliasPropertyName = aliasedProperties.FirstOrDefault();

                if (resDirectPropertyName != null)
                {
                    // On a direct match the alias comes from the property's own alias attribute.
                    // On an alias match the RMR name found above serves as the alias.
                    return new NameMap(resDirectPropertyName.GetRmrPropertyNameAlias(), resDirectPropertyName.Name, resDirectPropertyName.GetDisplayName());
                }
                else if (resAliasPropertyName != null)
                {
                    return new NameMap(rmrPropertyName, resAliasPropertyName.Name, resAliasPropertyName.GetDisplayName());
                }
            }
            return null;
        }

        /// <summary>
        /// True when the property's name fits the *_PropertyID pattern and its value equals
        /// propertyId. The value is unboxed to uint, so a property with a matching name but another
        /// type throws InvalidCastException.
        /// </summary>
        public static bool IsPropertyMatch(this PropertyInfo p, uint propertyId, object pInstance)
        {
            var result = _propertyIdRegex.Match(p.Name);
            if (result.Success)
            {
                if (propertyId == (uint)p.GetValue(pInstance))
                {
                    var group = result.Groups["PropertyName"];
                    if (group != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the part of s before "_PropertyID" as captured by _propertyIdRegex, or an empty
        /// string when s has no such suffix.
        /// </summary>
        public static string ExtractNameFromMatch(string s)
        {
            var result = _propertyIdRegex.Match(s);
            if (result.Success)
            {
                var group = result.Groups["PropertyName"];
                if (group != null)
                {
                    return group.ToString();
                }
            }
            return string.Empty;
        }

        private static string OverrideFoundPropertyName(string v, uint propertyId)
        {
            string rVal = v;

            // check for special name overrides
            EOverriddenProperties oProperty = (EOverriddenProperties)propertyId;
            if (oProperty == EOverriddenProperties.PRI_SourceDeviceStatus)
            {
                rVal = "Status";
            }

            EProperties property = (EProperties)propertyId;
            if (property == EProperties.TYPE_SignalLevelOrGain)
            {
                rVal = "Gain";
            }
            return rVal;
        }

        #region Component Group Methods

        /// <summary>
        /// This method extracts an object from a model based on the name.
        /// Use this method when you want to provide the most relevant object for the symbol name.
        /// </summary>
        /// <param name="roomModel"><seealso cref="IRoomResources"/>The model</param>
        /// <param name="symbol"><seealso cref="string"/>The name of the symbol</param>
        /// <returns>
        /// <seealso cref="LogicalComponent"/>, <seealso cref="DeviceResource"/>, <seealso cref="ComponentGroup"/>, or <seealso cref="GatingGroup"/>
        /// </returns>
        internal static object GetModelResourceByName(this IRoomResources roomModel, string symbol)
        {
            object resObj = null;
            // When a name is shared, the order decides: logical component, then device resource,
            // then component group, then gating group. Only the first kind found is returned, and
            // null means none matched.
            LogicalComponent log_Comp = roomModel.GetLogicalComponent(symbol);
            if (log_Comp != null)
            {
                resObj = (LogicalComponent)log_Comp;
            }
            else
            {
                DeviceResource dev_Comp = roomModel.GetDeviceResourceByName(symbol);
                if (dev_Comp != null)
                {
                    resObj = (DeviceResource)dev_Comp;
                }
                else if (roomModel.GetComponentGroup(symbol) != null)
                {
                    resObj = roomModel.GetComponentGroup(symbol);
                }
                else
                {
                    // Gating groups match by exact, case-sensitive name; if several share it, the
                    // first is taken.
                    var gropProcBlocks = from gg in roomModel.GetGatingGroups()
                                        where gg.Name == symbol
                                        select gg;
                    if (gropProcBlocks != null)
                    {
                        var gg = gropProcBlocks.FirstOrDefault();
                        if (gg != null)
                        {
                            resObj = gg;
                        }
                    }
                }
            }
            return resObj;
        }

        /// <summary>
        /// A location tied to a group reports the group's type, found by comparing GroupData with
        /// the NullGroupData instance. Otherwise the root is tried as a logical component and then
        /// as a device resource. If neither matches, the Int32.MaxValue sentinel is returned.
        /// </summary>
        internal static Utahsystem.RoutableType GetRoutableTypeForLocation(this IRoomResources roomModel, MacroCommandCompiler.Utils.LocationData srcLocation)
        {
            if (srcLocation.GroupData != NullGroupData.GetInstance())
            {
                return srcLocation.GroupData.GroupType;
            }

            LogicalComponent resCL = roomModel.GetLogicalComponent(srcLocation.GetLocationRoot());
            if (resCL != null)
            {
                return (RoutableType)resCL.RoutableType;
            }

            DeviceResource resDR = roomModel.GetDeviceResourceByName(srcLocation.GetLocationRoot());
            if (resDR != null)
            {
                return (RoutableType)resDR.RoutableType;
            }
            return (Utahsystem.RoutableType)Int32.MaxValue;
        }

        #endregion Component Group Methods
    }
}
