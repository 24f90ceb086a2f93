using System;
using System.Globalization;
using RmrProtocol_V10;

namespace EPPT2RoomR_V3
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// The command type a frame carries: which EPPT command its payload holds.
        /// </summary>
        public enum ECommands : byte
        {
            EP_CMD = 1,
            BOX_CMD,
            MTX_CMD,
            FILTER_CMD,
            CLRMATRIX_CMD,
            WAIT_CMD,
            METER_CMD,
            METERPRESENT_CMD,
            METERTABLE_CMD,
            LEVELQUERY_CMD,
            UPLOAD_CMD,
            DNLOAD_CMD,
            DELFILE_CMD,
            LOADSTAT_CMD,
            VBOXTABLE_CMD,
            AUTHENTICATION_CMD,
            DISCOVERY_CMD,
            HEARTBEAT_CMD,
            VERSION_CMD,
            GP_CMD,
            GPIO_CMD,
            FACTORYDEFAULT_CMD,
            RESET_CMD,
            SHUTDOWN_CMD,
            EPCF_CMD,
            MCCF_CMD,
        }

        /// <summary>
        /// What a frame does: ask for a value, set it, or answer.
        /// </summary>
        public enum EPacketTypes : byte
        {
            T_QUERY = 1,
            T_CMD = 2,
            T_RESPONSE = 4,
        }

        /// <summary>
        /// True for the objects of the device itself, whose values a BOX command carries; the
        /// channels' values travel in EP commands.
        /// </summary>
        internal static bool IsBoxObject(uint type)
        {
            switch ((Constants.EDataType)type)
            {
                case Constants.EDataType._GRDevice:
                case Constants.EDataType._EthernetValues:
                case Constants.EDataType._SerialPort:
                case Constants.EDataType._DANTECardInfo:
                case Constants.EDataType._RedundantDevInfo:
                case Constants.EDataType._DeviceHardwareInfo:
                case Constants.EDataType._VtableMonitoring:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The value command an endpoint's block and parameter stand for on the device of deviceId:
        /// a query becomes a CGetValue, anything else a CSetValue with the value in the property's
        /// value type.
        /// </summary>
        internal static IRCommand CopyEPACmdToRoomRCmd(EpptProtocol_V3.CEPCmd eobj, uint boxType, byte deviceId, bool query)
        {
            bool isInput = eobj.EP.EP_EPT == 1;
            CLocationID location = GetRoomrLocationIdFromEPA(deviceId, eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN, boxType, isInput, false, eobj.EP.EP_PN);
            uint propertyId = GetRoomrPropertyIdFromEPA(eobj.EP.EP_EPT, eobj.EP.EP_BN, eobj.EP.EP_PN);
            return ValueCommand(location, propertyId, Convert.ToString(eobj.EP.EP_PV, CultureInfo.InvariantCulture), query);
        }

        /// <summary>
        /// The value command a device setting's block and parameter stand for.
        /// </summary>
        internal static IRCommand CopyEPACmdToRoomRCmd(EpptProtocol_V3.CBOXCmd eobj, uint boxType, bool query)
        {
            CLocationID location = GetRoomrLocationIdFromEPA(eobj.BOX.BOX_BXN, 2, 0, eobj.BOX.BOX_BN, boxType, false, false, eobj.BOX.BOX_PN);
            uint propertyId = GetRoomrPropertyIdFromEPA(2, eobj.BOX.BOX_BN, eobj.BOX.BOX_PN);
            return ValueCommand(location, propertyId, eobj.BOX.BOX_MSG, query);
        }

        private static IRCommand ValueCommand(CLocationID location, uint propertyId, string value, bool query)
        {
            byte typeId = GetPropertyTypeIdFromPropertyId(propertyId);
            if (query)
            {
                return new CGetValue { LocationID = location, PropertyID = propertyId, PropertyTypeID = typeId };
            }
            byte[] valueArray = GetValueArrayFromString(value, typeId);
            return new CSetValue { LocationID = location, PropertyID = propertyId, PropertyTypeID = typeId, ValueArrayLength = (uint)valueArray.Length, ValueArray = valueArray };
        }

        /// <summary>
        /// A device's answer to a discovery: its authentication port, status and virtual device
        /// ID, and the device in the discovery's table.
        /// </summary>
        internal static IRCommand CopyEPACmdToRoomRCmd(EpptProtocol_V3.CDISCOVERYCmd eobj)
        {
            CDiscovery robj = new CDiscovery();
            robj.VTable.AuthenticationPort = Convert.ToUInt16(eobj.DISCOVERY.DISCOVERY_PA);
            robj.StatusMessage = eobj.DISCOVERY.DISCOVERY_ST;
            robj.VirtualDID = eobj.DISCOVERY.DISCOVERY_VDID == 0 ? string.Empty : Convert.ToUInt64(eobj.DISCOVERY.DISCOVERY_VDID).ToString("X");
            robj.Message = eobj.DISCOVERY.DISCOVERY_MSG;
            // The answer is the one device that sent it.
            robj.VTable.Count = 1;
            robj.VTable.VTableDevice = new CVTableDevice[] { new CVTableDevice { VirtualDID = robj.VirtualDID } };
            return robj;
        }

        internal static IRCommand CopyEPACmdToRoomRCmd(EpptProtocol_V3.CHEARTBEATCmd eobj)
        {
            return new CHeartBeat { ID = Convert.ToUInt32(eobj.HEARTBEAT.HEARTBEAT_BXN), Message = eobj.HEARTBEAT.HEARTBEAT_MSG };
        }

        internal static IRCommand CopyEPACmdToRoomRCmd(EpptProtocol_V3.CVERSIONCmd eobj)
        {
            return new CVersionCmd
            {
                DeviceID = Convert.ToUInt32(eobj.VERSION.VERSION_BXN),
                DeviceType = Convert.ToUInt16(eobj.VERSION.VERSION_DT),
                DeviceTypeNumber = Convert.ToUInt32(eobj.VERSION.VERSION_DTN),
                VersionString = eobj.VERSION.VERSION_MSG
            };
        }
    }
}
