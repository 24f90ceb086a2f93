/*
 * Copies fields from parsed ZalviVio EPA commands into RoomR command objects. Each
 * CopyEPACmdToRoomRCmd overload takes one EPA command type and fills a RoomR object passed by ref,
 * returning whether the copy succeeded and setting commandNotSupported. Overloads that need a
 * location or property ID get it from E2RCommon, using the vtable and Kernel.
 */
using ZalviVio;
using System;
using Constants = RmrProtocol_V10.Constants;
using RmrProtocol_V10;
using Slf;

namespace SellaTia
{
    partial class CommandConverter
    {
        /// <summary>
        /// Copies login attempt
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(ZalviVio.CAUTHCmd eobj, ref CConnect robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.AUTH.AUTH_MSG;
            // Split always yields at least one element, so the first token is always present. For
            // example, "admin secret" gives UsrName admin and Password secret. With no space, only
            // the user name is set, and any tokens after the second are ignored.
            string[] usrInfo = eobj.AUTH.AUTH_PV.Split(' ');
            if (usrInfo[0] != null)
            {
                robj.Connection.UsrName = usrInfo[0];
            }
            if (usrInfo.Length >= 2)
            {
                robj.Connection.Password = usrInfo[1];
            }
            return true;
        }

        /// <summary>
        /// Copies hwinfo status
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(ZalviVio.CBOXCmd eobj, ref CIdentify robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            if (Kernel != null)
            {
                // The location is looked up only when a kernel exists. Otherwise LocationID keeps
                // whatever value robj already had.
                robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eobj.BOX.BOX_BXN, (ushort)95,
                    0, eobj.BOX.BOX_BN, 0);
            }

            // Only two block/parameter pairs are copied. Block 18 with parameter 1 carries an
            // enable byte, and block 8 with parameter 1 carries a serial number. Any other pair
            // still returns true with only the location filled.
            if (eobj.BOX.BOX_BN == 18 && eobj.BOX.BOX_PN == 1)
            {
                robj.DeviceName = eobj.BOX.BOX_BXN;
                robj.Enable = MyConvert.ToByte(eobj.BOX.BOX_PV);
            }
            else if (eobj.BOX.BOX_BN == 8 && eobj.BOX.BOX_PN == 1)
            {
                robj.DeviceName = eobj.BOX.BOX_BXN;
                robj.SerialNumber = eobj.BOX.BOX_PV;
            }

            return true;
        }

        /// <summary>
        /// Builds a single-device change record from a BOX message. Its value decides DHCP: exactly
        /// "0" turns DHCP on, and any other text turns it off.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(ZalviVio.CBOXCmd eobj, ref CIPAddressChanged robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.BOX.BOX_MSG;
            robj.NewTimpDeviceProps = new RmrProtocol_V10.CTimpDeviceProps[1];
            robj.NewTimpDeviceProps[0] = new RmrProtocol_V10.CTimpDeviceProps();
            robj.NewTimpDeviceProps[0].Name = eobj.BOX.BOX_BXN;
            if (eobj.BOX.BOX_PV == "0")
            {
                // EthernetValues[0] is written directly, so a new CTimpDeviceProps must already
                // hold that array with an element in it.
                robj.NewTimpDeviceProps[0].EthernetValues[0].DHCPEnable = true;
            }
            else
            {
                robj.NewTimpDeviceProps[0].EthernetValues[0].DHCPEnable = false;
            }

            return true;
        }

        /// <summary>
        /// copies the BOX command to a set value command
        /// </summary>
        /// <param name="robj"></param>
        /// <param name="eobj"></param>
        /// <param name="vtable">translation table</param>
        /// <param name="commandNotSupported">error</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(ZalviVio.CBOXCmd eobj, ref CSetValue robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // A null location means the device or block could not be resolved. The method then
            // returns false without flagging the command as not supported.
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eobj.BOX.BOX_BXN, (ushort)95,
                    0, eobj.BOX.BOX_BN, (ushort)eobj.BOX.BOX_PN);
            if (robj.LocationID == null)
            {
                return false;
            }
            bool bSupported;
            // PropertyID and PropertyTypeID are assigned before the support check. A false result
            // can therefore still leave them set on robj.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(95, eobj.BOX.BOX_BN, eobj.BOX.BOX_PN, out bSupported);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            if (!bSupported)
            {
                commandNotSupported = true;
                return false;
            }
            // Any exception from value conversion, including from the model mapping, turns into a
            // false result here instead of reaching the caller.
            try
            {
                if (robj.PropertyID == 109)
                {
                    EPPT2RoomRCommon.EBaudRate baudEnum;
                    // The value is matched case-insensitively as "baud_" plus the text, so 9600
                    // looks for baud_9600. The enum's numeric value is sent, not the text. If no
                    // name matches, the command fails.
                    if (!Enum.TryParse<EPPT2RoomRCommon.EBaudRate>("baud_" + eobj.BOX.BOX_PV, true, out baudEnum))
                    {
                        return false;
                    }
                    byte[] baudByteValue = E2RCommon.GetValueArrayFromString(((int)baudEnum).ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)baudByteValue.Length;
                    robj.ValueArray = baudByteValue;
                }
                //RoomR externally uses PID for this item while EPA uses model converted to Number as shown in DC MIMIC window to display the external behavior same as EPA.
                //Need to convert Model to ProductID.
                else if (robj.PropertyID == 65943)
                {
                    byte[] pidByteValue = E2RCommon.GetValueArrayFromString(ConvertEPAModelToProductID(eobj.BOX.BOX_PV), robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)pidByteValue.Length;
                    robj.ValueArray = pidByteValue;
                }
                else
                {
                    // For every other property, the value text is encoded according to the
                    // property's type, and ValueArrayLength always matches the array's length.
                    byte[] normalByteValue = E2RCommon.GetValueArrayFromString(eobj.BOX.BOX_PV, robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)normalByteValue.Length;
                    robj.ValueArray = normalByteValue;
                }
            }
            catch
            {
                return false;
            }
            return true;

        }


        /// <summary>
        /// Copies BXCF command CMD
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(ZalviVio.CBXCFCmd eobj, ref CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandName = eobj.BXCF.BXCF_PV;
            // BXCF commands always become run commands of type 0, named by their value text.
            robj.CommandType = 0;
            robj.Message = eobj.BXCF.BXCF_MSG;
            return true;
        }

        /// <summary>
        /// Copies CLOCKCmd command
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(ZalviVio.CCLOCKCmd eobj, ref CStackDateTimeCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.CLOCK.CLOCK_MSG;
            int month = MyConvert.ToInt32(eobj.CLOCK.CLOCK_MON);
            int day = MyConvert.ToInt32(eobj.CLOCK.CLOCK_DAY);
            int year = MyConvert.ToInt32(eobj.CLOCK.CLOCK_YR);
            int hour = MyConvert.ToInt32(eobj.CLOCK.CLOCK_HR);
            int minute = MyConvert.ToInt32(eobj.CLOCK.CLOCK_MN);
            int second = MyConvert.ToInt32(eobj.CLOCK.CLOCK_SEC);
            // Each part is passed as parsed. The DateTime constructor throws
            // ArgumentOutOfRangeException on an invalid date or time, and this method has no catch
            // around it.
            DateTime clock = new DateTime(year, month, day, hour, minute, second);
            // Ticks are 100 ns units counted from 0001-01-01, so dividing by 10,000,000 gives
            // whole seconds since that date. For example, 0001-01-02 00:00:00 gives 86400.
            robj.Time = (UInt64)(clock.Ticks / 10000000);
            return true;
        }

        /// <summary>
        /// Copies ClearMatrix command
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(ZalviVio.CCLRMATRIXCmd eobj, ref CClearMatrix robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // Only the message is carried over, because a clear-matrix command has no other fields
            // to fill from this packet.
            robj.Message = eobj.CLRMATRIX.CLRMATRIX_MSG;
            return true;
        }
    }
}
