using System;
using System.Collections.Generic;
using System.Globalization;
using EPATimpProtocol_V1;
using RmrProtocol_V10;
using Slf;

namespace EPATimp2RoomR_V1
{
    /// <summary>
    /// The state and the mappings the version 1 converters share: which EPA endpoint, block and
    /// parameter a RoomR location and property stand for, and back.
    /// </summary>
    internal partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// The EPA command a value command becomes; its number is the frame's command type.
        /// </summary>
        internal enum eCommandType : byte
        {
            Value = 1,
            Box = 12,
            Stack = 24,
        }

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
        /// The parameters this version translates: an input port's gain and mute, and the device
        /// settings a CTimpDeviceProps sends.
        /// </summary>
        internal static readonly SParameter[] Parameters =
        {
            new SParameter { Block = Constants.EDataType.TYPE_IN_PORT, Number = 1, PropertyID = CInput.Gain_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Decimal },
            new SParameter { Block = Constants.EDataType.TYPE_IN_PORT, Number = 2, PropertyID = CInput.Mute_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.UInt_8 },
            new SParameter { Block = Constants.EDataType.TYPE_BOX_CONTROL, Number = 1, PropertyID = CTimpDeviceProps.LocateTimeout_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.UInt_32, Name = "LocateTimeout" },
            new SParameter { Block = Constants.EDataType.TYPE_BOX_CONTROL, Number = 2, PropertyID = CTimpDeviceProps.LongDistancePlink_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Boolean, Name = "LongDistancePlink" },
            new SParameter { Block = Constants.EDataType.TYPE_BOX_CONTROL, Number = 3, PropertyID = CTimpDeviceProps.VoipLanPort_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Int_32, Name = "VoipLanPort" },
            new SParameter { Block = Constants.EDataType.TYPE_BOX_CONTROL, Number = 4, PropertyID = CTimpDeviceProps.VoipSipLogEnable_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Boolean, Name = "VoipSipLogEnable" },
            new SParameter { Block = Constants.EDataType.TYPE_BOX_CONTROL, Number = 5, PropertyID = CTimpDeviceProps.EnableFTP_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Boolean, Name = "EnableFTP" },
            new SParameter { Block = Constants.EDataType.TYPE_BOX_CONTROL, Number = 6, PropertyID = CTimpDeviceProps.CiscoMuteSync_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Boolean, Name = "CiscoMuteSync" },
            new SParameter { Block = Constants.EDataType.TYPE_BOX_CONTROL, Number = 7, PropertyID = CTimpDeviceProps.UsbAudioMuteSync_PropertyID, ValueType = RmrProtocol_V10.Constants.EDataType.Boolean, Name = "UsbAudioMuteSync" },
        };

        /// <summary>
        /// The EPA endpoint type of each kind of endpoint.
        /// </summary>
        private static readonly Dictionary<Constants.EDataType, eEPT> _Endpoints = new Dictionary<Constants.EDataType, eEPT>
        {
            { Constants.EDataType.eObjTypeEMic, eEPT.EPT_MIC },
            { Constants.EDataType.eObjTypeEInput, eEPT.EPT_INPUT },
            { Constants.EDataType.eObjTypeTelcoRx, eEPT.EPT_TELCO_RX },
            { Constants.EDataType.eObjTypeTelcoTx, eEPT.EPT_TELCO_TX },
            { Constants.EDataType.eObjTypeSoftRx, eEPT.EPT_VOIP_RX },
            { Constants.EDataType.eObjTypeSoftTx, eEPT.EPT_VOIP_TX },
            { Constants.EDataType.eObjTypeOutput, eEPT.EPT_OUTPUT },
            { Constants.EDataType.eObjTypeSpeaker, eEPT.EPT_SPEAKER },
            { Constants.EDataType.eObjTypeDante, eEPT.EPT_DANTE },
            { Constants.EDataType.eObjTypeBfm, eEPT.EPT_BFM },
            { Constants.EDataType.eObjTypeShareRx, eEPT.EPT_USB_RX },
            { Constants.EDataType.eObjTypeShareTx, eEPT.EPT_USB_TX },
            { Constants.EDataType.eObjTypeAdvanced, eEPT.EPT_AEC_REF },
            { Constants.EDataType.eObjTypeSgen, eEPT.EPT_SGEN },
        };

        private readonly Dictionary<ushort, string> _EPTTextToEPTMapping = new Dictionary<ushort, string>();
        private readonly Dictionary<LogicalComponentType, Constants.EDataType> _LogicalToObjectMapping = new Dictionary<LogicalComponentType, Constants.EDataType>();
        private readonly Dictionary<Constants.EDataType, RoutableType> _ObjectToRoutableMapping = new Dictionary<Constants.EDataType, RoutableType>();
        private readonly Dictionary<RoutableType, Constants.EDataType> _RoutableToObjectMapping = new Dictionary<RoutableType, Constants.EDataType>();

        internal EPPT2RoomRCommon()
        {
            InitEPTTextToEPTMapping();
            InitLogicalToObjectMapping();
            InitObjectToRoutableMapping();
        }

        /// <summary>
        /// The name an endpoint type has in the EPA's texts, for the log.
        /// </summary>
        internal string GetEPTText(decimal ept)
        {
            string text;
            return _EPTTextToEPTMapping.TryGetValue((ushort)ept, out text) ? text : ept.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Logs what could not be translated; the conversion then goes on without it.
        /// </summary>
        internal void ThrowNotImplementedException(string method, string message, LogLevel level = LogLevel.Warn)
        {
            LoggerService.GetLogger().Log(new LogItem { LogLevel = level, Message = string.Format("[EPATimp2RoomR_V1][{0}] {1}", method, message) });
        }

        internal decimal GetEPAEndPointTypeFromRoomr(ushort objectType)
        {
            eEPT ept;
            return _Endpoints.TryGetValue((Constants.EDataType)objectType, out ept) ? (decimal)ept : 0;
        }

        /// <summary>
        /// The kind of endpoint an EPA endpoint type stands for and the endpoint's index (its
        /// number less one); TYPE_NULL for a type this version has no endpoint for.
        /// </summary>
        internal Tuple<Constants.EDataType, uint> GetObjectFromEPA(ushort ept, decimal epn)
        {
            foreach (KeyValuePair<Constants.EDataType, eEPT> endpoint in _Endpoints)
            {
                if ((ushort)endpoint.Value == ept)
                {
                    return new Tuple<Constants.EDataType, uint>(endpoint.Key, (uint)(epn - 1));
                }
            }
            return new Tuple<Constants.EDataType, uint>(Constants.EDataType.TYPE_NULL, 0);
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
        /// The location names the device, the endpoint and the endpoint's block, in that order; a
        /// group command names its group in the message instead of an endpoint.
        /// </summary>
        private void CopyRoomRLocationToEPACmd(CLocationID location, uint propertyId, string groupName, CEPCmd eobj, CKernel kernel)
        {
            CIDNode endpoint = location.IDNode[location.Count - 2];
            CIDNode block = location.IDNode[location.Count - 1];
            eobj.EP.EP_BXN = kernel.TimpDevicePropObjs[(int)location.IDNode[0].ObjectID].Name;
            eobj.EP.EP_BXNL = eobj.EP.EP_BXN.Length;
            eobj.EP.EP_EPT = GetEPAEndPointTypeFromRoomr((ushort)endpoint.Type);
            eobj.EP.EP_EPN = endpoint.ObjectID + 1;
            eobj.EP.EP_BN = block.Type;
            eobj.EP.EP_PN = GetParameter((Constants.EDataType)block.Type, propertyId).Number;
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
            eobj.STACK.STACK_BN = block - Constants.EDataType.TYPE_SPEAKER_SETTINGS + 1;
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
            return new CIDNode { Type = (uint)Constants.EDataType.TYPE_BOX_CONTROL, ObjectID = (uint)index };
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
            if (endpoint.Item1 == Constants.EDataType.TYPE_NULL)
            {
                throw new NotImplementedException(string.Format("Endpoint type {0} is not translated.", GetEPTText(eobj.EP.EP_EPT)));
            }
            Constants.EDataType block = (Constants.EDataType)(ushort)eobj.EP.EP_BN;
            CLocationID location = GetLocation(GetDeviceNode(eobj.EP.EP_BXN, kernel, vtable),
                new CIDNode { Type = (uint)endpoint.Item1, ObjectID = endpoint.Item2 },
                new CIDNode { Type = (uint)block, ObjectID = 0 });
            return ValueCommand(location, GetParameter(block, eobj.EP.EP_PN), eobj.EP.EP_PV, query);
        }

        /// <summary>
        /// The value command a setting of the named box stands for.
        /// </summary>
        internal IRCommand CopyEPACmdToRoomRCmd(CBOXCmd eobj, CKernel kernel, CVTable vtable, bool query)
        {
            CLocationID location = GetLocation(GetDeviceNode(eobj.BOX.BOX_BXN, kernel, vtable));
            return ValueCommand(location, GetParameter(Constants.EDataType.TYPE_BOX_CONTROL, eobj.BOX.BOX_PN), eobj.BOX.BOX_PV, query);
        }

        #endregion
    }
}
