using System;
using System.Collections.Generic;
using System.Globalization;
using EPATimpProtocol_V2;
using RmrProtocol_V10;
using Slf;

namespace BraveRex
{
    /// <summary>
    /// The state and the mappings the version 2 converters share: which EPA endpoint, block and
    /// parameter a RoomR location and property stand for, and back.
    /// </summary>
    internal partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// One parameter of a block: its block and parameter number and the RoomR property it
        /// holds, with the property's value type and, for a device's settings, its name in
        /// CTimpDeviceProps.
        /// </summary>
        internal sealed class SParameter
        {
            public Constants.EDataType Block;
            public ushort Number;
            public uint PropertyID;
            public RmrProtocol_V10.Constants.EDataType ValueType;
            public string Name;
        }

        /// <summary>
        /// The parameters this version translates: the level block's gain and mute of an input and
        /// a microphone, and the device settings a CTimpDeviceProps sends.
        /// </summary>
        internal static readonly SParameter[] Parameters =
        {
            new SParameter { Block = Constants.EDataType.Input, Number = 1, PropertyID = CInput.Gain_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Decimal },
            new SParameter { Block = Constants.EDataType.Input, Number = 2, PropertyID = CInput.Mute_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.UInt_8 },
            new SParameter { Block = Constants.EDataType.Microphone, Number = 1, PropertyID = CInput.Gain_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Decimal },
            new SParameter { Block = Constants.EDataType.Microphone, Number = 2, PropertyID = CInput.Mute_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.UInt_8 },
            new SParameter { Block = Constants.EDataType.TimpDeviceProps, Number = 1, PropertyID = CTimpDeviceProps.LocateTimeout_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.UInt_32, Name = "LocateTimeout" },
            new SParameter { Block = Constants.EDataType.TimpDeviceProps, Number = 2, PropertyID = CTimpDeviceProps.LongDistancePlink_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Boolean, Name = "LongDistancePlink" },
            new SParameter { Block = Constants.EDataType.TimpDeviceProps, Number = 3, PropertyID = CTimpDeviceProps.VoipLanPort_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Int_32, Name = "VoipLanPort" },
            new SParameter { Block = Constants.EDataType.TimpDeviceProps, Number = 4, PropertyID = CTimpDeviceProps.VoipSipLogEnable_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Boolean, Name = "VoipSipLogEnable" },
            new SParameter { Block = Constants.EDataType.TimpDeviceProps, Number = 5, PropertyID = CTimpDeviceProps.EnableFTP_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Boolean, Name = "EnableFTP" },
            new SParameter { Block = Constants.EDataType.TimpDeviceProps, Number = 6, PropertyID = CTimpDeviceProps.CiscoMuteSync_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Boolean, Name = "CiscoMuteSync" },
            new SParameter { Block = Constants.EDataType.TimpDeviceProps, Number = 7, PropertyID = CTimpDeviceProps.UsbAudioMuteSync_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Boolean, Name = "UsbAudioMuteSync" },
        };

        /// <summary>
        /// The EPA endpoint type of each kind of endpoint.
        /// </summary>
        private static readonly Dictionary<Constants.EDataType, ushort> _Endpoints = new Dictionary<Constants.EDataType, ushort>
        {
            { Constants.EDataType.Microphone, 1 },
            { Constants.EDataType.Input, 2 },
            { Constants.EDataType.TelcoReceive, 3 },
            { Constants.EDataType.TelcoTransmit, 4 },
            { Constants.EDataType.VoipReceive, 5 },
            { Constants.EDataType.VoipTransmit, 6 },
            { Constants.EDataType.Output, 7 },
            { Constants.EDataType.ProcBlock, 9 },
            { Constants.EDataType.Fader, 10 },
            { Constants.EDataType.DanteInput, 12 },
            { Constants.EDataType.UsbReceive, 14 },
            { Constants.EDataType.UsbTransmit, 15 },
            { Constants.EDataType.SpeakerOutput, 22 },
            { Constants.EDataType.StandardMicrophone, 24 },
        };

        /// <summary>
        /// Logs what could not be translated; the conversion then goes on without it.
        /// </summary>
        internal void ThrowNotImplementedException(string method, string message, LogLevel level = LogLevel.Warn)
        {
            LoggerService.GetLogger().Log(new LogItem { LogLevel = level, Message = string.Format("[BraveRex][{0}] {1}", method, message) });
        }

        internal decimal GetEPAEndPointTypeFromRoomr(ushort objectType)
        {
            ushort ept;
            return _Endpoints.TryGetValue((Constants.EDataType)objectType, out ept) ? ept : 0;
        }

        /// <summary>
        /// The kind of endpoint an EPA endpoint type stands for and the endpoint's index (its
        /// number less one); en_Unknown for a type this version has no endpoint for.
        /// </summary>
        internal Tuple<Constants.EDataType, uint> GetObjectFromEPA(ushort ept, decimal epn)
        {
            foreach (KeyValuePair<Constants.EDataType, ushort> endpoint in _Endpoints)
            {
                if (endpoint.Value == ept)
                {
                    return new Tuple<Constants.EDataType, uint>(endpoint.Key, (uint)(epn - 1));
                }
            }
            return new Tuple<Constants.EDataType, uint>(Constants.EDataType.en_Unknown, 0);
        }

        internal static SParameter GetParameter(Constants.EDataType block, uint propertyId)
        {
            foreach (SParameter parameter in Parameters)
            {
                if (parameter.Block == block && parameter.PropertyID == propertyId)
                {
                    return parameter;
                }
            }
            throw new NotImplementedException(string.Format("Property {0} of {1} is not translated.", propertyId, block));
        }

        internal static SParameter GetParameter(Constants.EDataType block, decimal number)
        {
            foreach (SParameter parameter in Parameters)
            {
                if (parameter.Block == block && parameter.Number == number)
                {
                    return parameter;
                }
            }
            throw new NotImplementedException(string.Format("Parameter {0} of {1} is not translated.", number, block));
        }

        private static string GetValueString(byte propertyTypeId, byte[] valueArray)
        {
            return Convert.ToString(C1Packet.BytesToObject(propertyTypeId, valueArray), CultureInfo.InvariantCulture);
        }

        #region RoomR to EPA

        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CEPCmd eobj, CKernel kernel)
        {
            CopyRoomRLocationToEPACmd(robj.LocationID, robj.PropertyID, robj.GroupName, eobj, kernel);
            eobj.EP.EP_PV = GetValueString(robj.PropertyTypeID, robj.ValueArray);
            eobj.EP.EP_PVL = eobj.EP.EP_PV.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CGetValue robj, ref CEPCmd eobj, CKernel kernel)
        {
            CopyRoomRLocationToEPACmd(robj.LocationID, robj.PropertyID, string.Empty, eobj, kernel);
        }

        /// <summary>
        /// The location names the device and the endpoint, whose level block holds the parameters;
        /// a group command names its group in the message instead of an endpoint.
        /// </summary>
        private void CopyRoomRLocationToEPACmd(CLocationID location, uint propertyId, string groupName, CEPCmd eobj, CKernel kernel)
        {
            CIDNode endpoint = location.IDNode[location.Count - 1];
            eobj.EP.EP_BXN = kernel.TimpDevicePropObjs[(int)location.IDNode[0].ObjectID].Name;
            eobj.EP.EP_BXNL = eobj.EP.EP_BXN.Length;
            eobj.EP.EP_EPT = GetEPAEndPointTypeFromRoomr((ushort)endpoint.Type);
            eobj.EP.EP_EPN = endpoint.ObjectID + 1;
            eobj.EP.EP_BN = (ushort)Constants.EC_EPAEndPointBlock.EC_EPABlock_Level;
            eobj.EP.EP_PN = GetParameter((Constants.EDataType)endpoint.Type, propertyId).Number;
            eobj.EP.EP_MSG = string.Empty;
            if (!string.IsNullOrEmpty(groupName))
            {
                eobj.EP.EP_EPT = 0;
                eobj.EP.EP_EPN = 0;
                eobj.EP.EP_MSG = groupName;
            }
            eobj.EP.EP_MSGL = eobj.EP.EP_MSG.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CBOXCmd eobj, string deviceName)
        {
            CopyRoomRLocationToEPACmd(robj.LocationID, robj.PropertyID, eobj, deviceName);
            eobj.BOX.BOX_PV = GetValueString(robj.PropertyTypeID, robj.ValueArray);
            eobj.BOX.BOX_PVL = eobj.BOX.BOX_PV.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CGetValue robj, ref CBOXCmd eobj, string deviceName)
        {
            CopyRoomRLocationToEPACmd(robj.LocationID, robj.PropertyID, eobj, deviceName);
        }

        private void CopyRoomRLocationToEPACmd(CLocationID location, uint propertyId, CBOXCmd eobj, string deviceName)
        {
            Constants.EDataType block = (Constants.EDataType)location.IDNode[location.Count - 1].Type;
            eobj.BOX.BOX_BXN = deviceName;
            eobj.BOX.BOX_BXNL = deviceName.Length;
            eobj.BOX.BOX_BN = 1;
            eobj.BOX.BOX_PN = GetParameter(block, propertyId).Number;
        }

        internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CSTACKCmd eobj)
        {
            CopyRoomRLocationToEPACmd(robj.LocationID, robj.PropertyID, eobj);
            eobj.STACK.STACK_PV = GetValueString(robj.PropertyTypeID, robj.ValueArray);
            eobj.STACK.STACK_PVL = eobj.STACK.STACK_PV.Length;
        }

        internal void CopyRoomRCmdToEPACmd(CGetValue robj, ref CSTACKCmd eobj)
        {
            CopyRoomRLocationToEPACmd(robj.LocationID, robj.PropertyID, eobj);
        }

        private void CopyRoomRLocationToEPACmd(CLocationID location, uint propertyId, CSTACKCmd eobj)
        {
            Constants.EDataType block = (Constants.EDataType)location.IDNode[location.Count - 1].Type;
            eobj.STACK.STACK_BN = 1;
            eobj.STACK.STACK_PN = GetParameter(block, propertyId).Number;
        }

        #endregion

        #region EPA to RoomR

        /// <summary>
        /// The node of the device named deviceName: a device of the kernel, else of the vtable.
        /// </summary>
        private static CIDNode GetDeviceNode(string deviceName, CKernel kernel, CVTable vtable)
        {
            int index = -1;
            if (kernel != null)
            {
                index = Array.FindIndex(kernel.TimpDevicePropObjs, d => d.Name == deviceName);
            }
            if (index < 0 && vtable != null && vtable.VTableDevice != null)
            {
                index = Array.FindIndex(vtable.VTableDevice, d => d.Name == deviceName);
            }
            if (index < 0)
            {
                throw new ArgumentException(string.Format("No device is named {0}.", deviceName));
            }
            return new CIDNode { Type = (uint)Constants.EDataType.TimpDeviceProps, ObjectID = (uint)index };
        }

        private static CLocationID GetLocation(params CIDNode[] nodes)
        {
            CLocationID location = new CLocationID();
            location.VersionNumber = 1;
            location.Count = (ushort)nodes.Length;
            location.IDNode = nodes;
            return location;
        }

        private static IRCommand ValueCommand(CLocationID location, SParameter parameter, string value, bool query)
        {
            if (query)
            {
                return new CGetValue { LocationID = location, PropertyID = parameter.PropertyID, PropertyTypeID = (byte)parameter.ValueType };
            }
            object typed = Convert.ChangeType(value, C1Packet.RoomRTypeIDToCLRType[parameter.ValueType], CultureInfo.InvariantCulture);
            byte[] valueArray = C1Packet.ObjectToBytes(parameter.ValueType, typed);
            return new CSetValue { LocationID = location, PropertyID = parameter.PropertyID, PropertyTypeID = (byte)parameter.ValueType, ValueArrayLength = (uint)valueArray.Length, ValueArray = valueArray };
        }

        /// <summary>
        /// The value command an endpoint's block and parameter on the named box stand for: a query
        /// becomes a CGetValue, anything else a CSetValue with the value.
        /// </summary>
        internal IRCommand CopyEPACmdToRoomRCmd(CEPCmd eobj, CKernel kernel, CVTable vtable, bool query)
        {
            Tuple<Constants.EDataType, uint> endpoint = GetObjectFromEPA((ushort)eobj.EP.EP_EPT, eobj.EP.EP_EPN);
            if (endpoint.Item1 == Constants.EDataType.en_Unknown || eobj.EP.EP_BN != (ushort)Constants.EC_EPAEndPointBlock.EC_EPABlock_Level)
            {
                throw new NotImplementedException(string.Format("Block {0} of endpoint type {1} is not translated.", eobj.EP.EP_BN, eobj.EP.EP_EPT));
            }
            CLocationID location = GetLocation(GetDeviceNode(eobj.EP.EP_BXN, kernel, vtable),
                new CIDNode { Type = (uint)endpoint.Item1, ObjectID = endpoint.Item2 });
            return ValueCommand(location, GetParameter(endpoint.Item1, eobj.EP.EP_PN), eobj.EP.EP_PV, query);
        }

        /// <summary>
        /// The value command a setting of the named box stands for.
        /// </summary>
        internal IRCommand CopyEPACmdToRoomRCmd(CBOXCmd eobj, CKernel kernel, CVTable vtable, bool query)
        {
            CLocationID location = GetLocation(GetDeviceNode(eobj.BOX.BOX_BXN, kernel, vtable));
            return ValueCommand(location, GetParameter(Constants.EDataType.TimpDeviceProps, eobj.BOX.BOX_PN), eobj.BOX.BOX_PV, query);
        }

        #endregion
    }
}
