/*
 * Part of a translator between two device protocols that turns location chains, box identifiers,
 * time zones and RoomR type/property codes into the numbers and device records the EPA side uses.
 * GetEpaId builds a numeric id from the first and last nodes of a location chain. The three device
 * lookups share one path: the box id is resolved through the vtable to a serial number, then
 * matched against the kernel's device list, with a minimal record built from the vtable entry as a
 * fallback. The two RoomR mapping methods read the class's _ObjectToBlockNumberMapping and
 * _PropertyMappingR2E tables and report unmapped keys rather than guessing a value.
 */
namespace RenroNor
{
    using System;
    using RmrProtocol_V10;


    /// <summary>
    /// This class is used to translate EPhone Protocol to RoomR Protocol and vice versa.
    /// </summary>
    public partial class EPPT2RoomRCommon
    {
        #region "EPhone->RoomR Section"

        /// <summary>
        /// The first node's ObjectID yields the firmware device id and the last node's ObjectID
        /// plus one is the default offset; both go to GetSystemNumbering. An empty node array
        /// returns 0. With useParentId, the chain needs at least two nodes, because the parent node
        /// is read at the second-to-last index.
        /// </summary>
        internal static uint GetEpaId(CLocationID locId, bool useParentId, CKernel kernel)
        {
            int lastIdNodeIndex = locId.IDNode.Length - 1;

            if (locId.IDNode.Length > 0)
            {
                uint fwDidFromModelId = GetFwDidFromModelID(locId.IDNode[0].ObjectID, kernel);

                uint offset = locId.IDNode[lastIdNodeIndex].ObjectID + 1;

                if (useParentId)
                {
                    uint modifier = locId.IDNode[lastIdNodeIndex - 1].ObjectID + 1;

                    // The switch reads the last node's type. For the first group of types the
                    // offset comes from the parent only: a parent ObjectID of 3 gives modifier 4
                    // and offset 5, and the child's own ObjectID is ignored.
                    switch ((RmrProtocol_V10.Constants.EDataType)locId.IDNode[lastIdNodeIndex].Type)
                    {
                        case RmrProtocol_V10.Constants.EDataType.eTLP:
                        case RmrProtocol_V10.Constants.EDataType.eVF:
                        case RmrProtocol_V10.Constants.EDataType.eVfxDvcAna:
                        case RmrProtocol_V10.Constants.EDataType.eVfxDvcDig:
                            {
                                offset = modifier + 1;
                            }

                            break;

                        case RmrProtocol_V10.Constants.EDataType.eTimpAmp:
                        case RmrProtocol_V10.Constants.EDataType.eTimpInputAna:
                        case RmrProtocol_V10.Constants.EDataType.eTimpInputDig:
                            {
                                // For the second group the parent widens the child offset. With
                                // child ObjectID 5 and parent ObjectID 2, the modifier is 3, so
                                // the offset is 6 + 4 = 10. A parent ObjectID of 0 keeps 6, and
                                // modifiers above 3 leave the offset unchanged.
                                switch (modifier)
                                {
                                    case 1:
                                        break;
                                    case 2:
                                        offset += 2;
                                        break;
                                    case 3:
                                        offset += 4;
                                        break;
                                }
                            }

                            break;
                    }
                }

                return (uint)GetSystemNumbering(fwDidFromModelId, offset);
            }

            return 0;
        }

        /// <summary>
        /// The whole-hour base offset is returned, so minutes and daylight saving are dropped. For
        /// example, a zone at UTC+05:30 gives 5.
        /// </summary>
        internal short GetTimeZone(string timezone)
        {
            TimeZoneInfo tzInfo;

            try
            {
                TimeZoneInfo instanceToCheck = TimeZoneInfo.Local;
                // If the text is found anywhere in the local zone's serialized form, the local
                // zone is used without a lookup by id. An empty string always matches this way.
                // Any failure falls back to the local zone, including an unknown id or a null
                // argument, since Contains(null) throws.
                tzInfo = instanceToCheck.ToSerializedString().Contains(timezone) ? instanceToCheck : TimeZoneInfo.FindSystemTimeZoneById(timezone);
                if (tzInfo == null)
                {
                    tzInfo = TimeZoneInfo.Local;
                }
            }
            catch
            {
                tzInfo = TimeZoneInfo.Local;
            }

            return MyConvert.ToInt16(tzInfo.BaseUtcOffset.Hours);
        }

        /// <summary>
        /// Only a kernel that is present but has no Timp devices returns null early. A null kernel
        /// still proceeds and can reach the vtable-only result below.
        /// </summary>
        internal CTimpDeviceProps GetTimpDeviceFromEPA(CVTable vtable, CKernel kernel, object boxId)
        {
            if (kernel != null && (kernel.TimpDevicePropObjs.Length == 0))
            {
                return null;
            }

            CTimpDeviceProps result = null;
            string serialNumber = string.Empty;
            uint boxIdNumeral;
            // When boxId is not numeric, TryParse leaves boxIdNumeral at 0. That value is still
            // compared against kernel DIDs below.
            bool isNumeric = uint.TryParse(MyConvert.ToString(boxId), out boxIdNumeral);

            if (vtable != null)
            {
                foreach (var device in vtable.VTableDevice)
                {
                    if (device.Name == MyConvert.ToString(boxId))
                    {
                        serialNumber = device.SerialNumber;
                        break;
                    }
                }

                // This numeric fallback runs only when no device name matched. It accepts either
                // the raw ObjectID or the ObjectID less EPT.ePDfw, so both numbering forms of the
                // same device resolve.
                if (isNumeric && serialNumber == string.Empty)
                {
                    foreach (var device in vtable.VTableDevice)
                    {
                        if (device.IDNode.ObjectID == boxIdNumeral || device.IDNode.ObjectID - (uint)EPT.ePDfw == boxIdNumeral)
                        {
                            serialNumber = device.SerialNumber;
                            break;
                        }
                    }
                }
            }

            // When a kernel is present, an unmatched serial number gives null. The vtable-built
            // record is produced only when kernel is null.
            if (serialNumber != string.Empty && kernel != null)
            {
                foreach (var device in kernel.TimpDevicePropObjs)
                {
                    if (device.SerialNumber == serialNumber || device.DID == boxIdNumeral)
                    {
                        result = device;
                        break;
                    }
                }
            }
            else if (serialNumber != string.Empty && vtable != null)
            {
                foreach (var device in vtable.VTableDevice)
                {
                    if (device.SerialNumber == serialNumber)
                    {
                        // This fresh record carries only the single vtable node, DID and serial
                        // number, with an empty location node list. It is not taken from the
                        // kernel.
                        result = new CTimpDeviceProps();
                        result.LocationID = new CLocationID();
                        result.LocationID.IDNode = new CIDNode[1];
                        result.LocationID.IDNode[0] = device.IDNode;
                        result.DID = (int)device.IDNode.ObjectID;
                        result.SerialNumber = serialNumber;
                        result.SetLocationNodes(Array.Empty<CIDNode>(), false);
                        break;
                    }
                }
            }

            return result;
        }

        internal CHuddleDeviceProps GetHuddleDeviceFromEPA(CVTable vtable, CKernel kernel, object boxId)
        {
            // Unlike the Timp lookup, a null kernel returns null here. vtable is dereferenced
            // without a check, so callers must pass one.
            if (kernel == null || (kernel.HuddleDeviceProps.Length == 0))
            {
                return null;
            }

            CHuddleDeviceProps result = null;
            string serialNumber = string.Empty;
            string strName = string.Empty;
            uint boxIdNumeral;
            bool isNumeric = uint.TryParse(MyConvert.ToString(boxId), out boxIdNumeral);
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
                if (device.Name == MyConvert.ToString(boxId))
                {
                    serialNumber = device.SerialNumber;
                    // Only a name match records strName. After the numeric fallback it stays
                    // empty, so the kernel match then relies on serial number or DID.
                    strName = device.Name;
                    break;
                }
            }

            if (isNumeric && serialNumber == string.Empty)
            {
                foreach (var device in vtable.VTableDevice)
                {
                    if (device.IDNode.ObjectID == boxIdNumeral || device.IDNode.ObjectID - (uint)EPT.ePDfw == boxIdNumeral)
                    {
                        serialNumber = device.SerialNumber;
                        break;
                    }
                }
            }

            if (serialNumber != string.Empty && kernel != null)
            {
                foreach (CHuddleDeviceProps device in kernel.HuddleDeviceProps)
                {
                    // A kernel device is accepted on any one of serial number, DID or the name
                    // found in the vtable. The first hit in array order wins.
                    if (device.SerialNumber == serialNumber || device.DID == boxIdNumeral || strName == device.Name)
                    {
                        result = device;
                        break;
                    }
                }
            }

            // Here the vtable fallback runs whenever the kernel search found nothing, not only
            // when the kernel is missing.
            if (serialNumber != string.Empty && result == null)
            {
                foreach (var device in vtable.VTableDevice)
                {
                    if (device.SerialNumber == serialNumber)
                    {
                        result = new CHuddleDeviceProps();
                        result.LocationID = new CLocationID();
                        result.LocationID.IDNode = new CIDNode[1];
                        result.LocationID.IDNode[0] = device.IDNode;
                        result.DID = device.IDNode.ObjectID;
                        result.SerialNumber = serialNumber;
                        result.SetLocationNodes(Array.Empty<CIDNode>(), false);
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// This follows the same path as the Huddle lookup: kernel required, name then numeric
        /// vtable search, kernel match by serial, DID or name, then a vtable-built record if
        /// nothing matched.
        /// </summary>
        internal CDialog360DeviceProps GetD360DeviceFromEPA(CVTable vtable, CKernel kernel, object boxId)
        {
            if (kernel == null || kernel.Dialog360DeviceProps.Length == 0)
            {
                return null;
            }

            CDialog360DeviceProps result = null;
            string serialNumber = string.Empty;
            string strName = string.Empty;
            uint boxIdNumeral;
            bool isNumeric = uint.TryParse(MyConvert.ToString(boxId), out boxIdNumeral);
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
                if (device.Name == MyConvert.ToString(boxId))
                {
                    serialNumber = device.SerialNumber;
                    strName = device.Name;
                    break;
                }
            }

            if (isNumeric && serialNumber == string.Empty)
            {
                foreach (CVTableDevice device in vtable.VTableDevice)
                {
                    if (device.IDNode.ObjectID == boxIdNumeral || device.IDNode.ObjectID - (uint)EPT.ePDfw == boxIdNumeral)
                    {
                        serialNumber = device.SerialNumber;
                        break;
                    }
                }
            }

            if (serialNumber != string.Empty && kernel != null)
            {
                foreach (CDialog360DeviceProps device in kernel.Dialog360DeviceProps)
                {
                    if (device.SerialNumber == serialNumber || device.DID == boxIdNumeral || strName == device.Name)
                    {
                        result = device;
                        break;
                    }
                }
            }

            if (serialNumber != string.Empty && result == null)
            {
                foreach (var device in vtable.VTableDevice)
                {
                    if (device.SerialNumber == serialNumber)
                    {
                        result = new CDialog360DeviceProps();
                        result.LocationID = new CLocationID();
                        result.LocationID.IDNode = new CIDNode[1];
                        result.LocationID.IDNode[0] = device.IDNode;
                        result.DID = device.IDNode.ObjectID;
                        result.SerialNumber = serialNumber;
                        result.SetLocationNodes(Array.Empty<CIDNode>(), false);
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The mapping key pairs the channel type with itself. Tuple equality is by value, so a
        /// newly built key finds an existing entry.
        /// </summary>
        internal ushort GetEPAEndPointTypeFromRoomr(uint channelType)
        {
            ushort result = 0;
            Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType> combination = new Tuple<RmrProtocol_V10.Constants.
                EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)channelType,
                (RmrProtocol_V10.Constants.EDataType)channelType);
            // An unmapped type leaves the result at 0. The card-slot type is the one unmapped type
            // that is not reported.
            if (_ObjectToBlockNumberMapping.ContainsKey(combination))
            {
                result = _ObjectToBlockNumberMapping[combination];
            }
            else
            {
                if (channelType != (uint)RmrProtocol_V10.Constants.EDataType.eVxisMCUCardSlot)
                {
                    ThrowNotImplementedException(nameof(GetEPAEndPointTypeFromRoomr), MyFormat(
                        "EObject {0} not implemented", ((RmrProtocol_V10.Constants.EDataType)channelType).ToString()),
                        Slf.LogLevel.Warn);
                }
            }

            return result;
        }

        /// <summary>
        /// The lookup key is (parent type, object type, property id, id). id defaults to 0, so
        /// callers that omit it hit only entries registered with 0.
        /// </summary>
        internal Tuple<ushort, ushort, ushort> GetEPAParameterNumberFromRoomr(
            uint objectType, uint propertyId, uint parentObjectType, uint id = 0, bool throwError = true)
        {
            Tuple<ushort, ushort, ushort> result = null;
            Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType, uint, uint> combination = new
                Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType, uint, uint>(
                (RmrProtocol_V10.Constants.EDataType)parentObjectType, (RmrProtocol_V10.Constants.EDataType)objectType, propertyId, id);

            // eGTT is replaced by eCallbackLicense in either type position before the lookup, so
            // GTT objects resolve through the license type's table entries.
            if (combination.Item1 == RmrProtocol_V10.Constants.EDataType.eGTT)
            {
                combination = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType, uint, uint>(RmrProtocol_V10.Constants.EDataType.eCallbackLicense,
                    combination.Item2, combination.Item3, combination.Item4);
            }

            if (combination.Item2 == RmrProtocol_V10.Constants.EDataType.eGTT)
            {
                combination = new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType, uint, uint>(combination.Item1, RmrProtocol_V10.Constants.EDataType.eCallbackLicense,
                    combination.Item3, combination.Item4);
            }

            if (_PropertyMappingR2E.ContainsKey(combination))
            {
                result = _PropertyMappingR2E[combination];
            }
            else
            {
                // With throwError false, a missing mapping returns null silently. Callers must
                // handle a null triple.
                if (throwError)
                {
                    // The property id is printed under both property enums because the same number
                    // can name an entry in either one.
                    ThrowNotImplementedException(nameof(GetEPAParameterNumberFromRoomr), MyFormat(
                        "object {0}: parameter {1}({2}) not implemented", ((RmrProtocol_V10.Constants.EDataType)objectType).ToString(),
                        ((RmrProtocol_V10.Constants.EProperties)propertyId).ToString(), ((RmrProtocol_V10.Constants.EOverriddenProperties)propertyId).ToString()),
                        Slf.LogLevel.Warn);
                }
            }

            return result;
        }
        #endregion

        /// <summary>
        /// The byte is widened unchanged, so file type 7 becomes 7m.
        /// </summary>
        private decimal GetFileTypeFromCommandType(byte fileType)
        {
            return (decimal)fileType;
        }
    }
}
