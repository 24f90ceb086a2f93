/*
 * Translates EPA-style command objects (box, box config, clock, clear matrix, delete file,
 * discovery, download, ebus and EP commands) into RmrProtocol_V10 command objects, with one
 * CopyEPACmdToRoomRCmd overload for each source and target pair. Every overload first sets
 * commandNotSupported to false and then fills the ref target. A true result means success, false
 * with the flag set means the command is declined as unsupported, and false alone means the
 * conversion failed. The set-value and identify paths share one sequence: resolve a group name
 * into system numbering, build a LocationID through E2RCommon and the Kernel field, map the
 * property ID, then encode the value string into bytes by property type. The EP overloads write
 * the resolved type and number back into eobj.EP, so the caller sees those changes.
 */
using ZenteZo;
using System;
using Slf;

namespace CyviVia
{
    partial class CommandConverter
    {
        #region "Copy Commands" methods

        /// <summary>
        /// Fills an identify command from a box command. Block 18 with parameter 1 sets Enable from
        /// the parameter value, and block 8 with parameter 1 sets the serial number instead. Any
        /// other block and parameter pair leaves DeviceName, Enable and SerialNumber untouched, yet
        /// the method still returns true.
        /// </summary>
        private Boolean CopyEPACmdToRoomRCmd(CBOXCmd eobj,
            ref RmrProtocol_V10.CIdentify robj, RmrProtocol_V10.CVTable vtable,
            out Boolean commandNotSupported)
        {
            commandNotSupported = false;

            // With no Kernel the location lookup is skipped. The null check below then puts in an
            // empty LocationID, so robj.LocationID is never null when this method returns.
            if (Kernel != null)
            {
                robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eobj.BOX.BOX_BXN,
                    (UInt16)107, 0, eobj.BOX.BOX_BN, 0, 0);
            }

            if (robj.LocationID == null) robj.LocationID = new RmrProtocol_V10.CLocationID();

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
        /// Builds a one-element device property array whose only entry carries the box name.
        /// Indexing EthernetValues[0] on a freshly built CTimpDeviceProps requires its constructor
        /// to have created that array with at least one element; otherwise an exception escapes,
        /// because nothing here catches it.
        /// </summary>
        private Boolean CopyEPACmdToRoomRCmd(CBOXCmd eobj,
            ref RmrProtocol_V10.CIPAddressChanged robj, out Boolean commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.BOX.BOX_MSG;
            robj.NewTimpDeviceProps = new RmrProtocol_V10.CTimpDeviceProps[1];
            robj.NewTimpDeviceProps[0] = new RmrProtocol_V10.CTimpDeviceProps();
            robj.NewTimpDeviceProps[0].Name = eobj.BOX.BOX_BXN;
            // The comparison is exact and ordinal: only the string "0" turns DHCP on, and any
            // other text, including an empty string, turns it off.
            robj.NewTimpDeviceProps[0].EthernetValues[0].DHCPEnable = (eobj.BOX.BOX_PV == "0" ? true : false);

            return true;
        }
        
        /// <summary>
        /// Box setter. Unlike the box identify overload, it passes BOX_PN into the location lookup
        /// and does not check Kernel for null. It also treats a missing location as a plain failure
        /// rather than filling in an empty one.
        /// </summary>
        private Boolean CopyEPACmdToRoomRCmd(CBOXCmd eobj,
            ref RmrProtocol_V10.CSetValue robj, RmrProtocol_V10.CVTable vtable,
            out Boolean commandNotSupported)
        {
            commandNotSupported = false;
            
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eobj.BOX.BOX_BXN,
                (UInt16)107, 0, eobj.BOX.BOX_BN, (UInt16)eobj.BOX.BOX_PN, 0);


            if (robj.LocationID == null)
            {
                return false;
            }

            // The property ID comes from the fixed type 107 plus the block and parameter numbers.
            // The type ID is derived from it before the supported check, so both fields are
            // already set on robj even when the method returns unsupported.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(107, eobj.BOX.BOX_BN, eobj.BOX.BOX_PN, out Boolean supported);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
            
            if (!supported)
            {
                commandNotSupported = true;
                return false;
            }

            // Any exception thrown while converting or encoding the value becomes a false result,
            // with commandNotSupported left false. The caller therefore sees a failure, not an
            // unsupported command.
            try
            {
                if (robj.PropertyID == 109)
                {
                    EPPT2RoomRCommon.EBaudRate baudRate;
                    // An unrecognised rate means the command is not used. Matching ignores
                    // case, so "baud_" + "9600" must equal an enum member name apart from case.
                    if (!Enum.TryParse<EPPT2RoomRCommon.EBaudRate>("baud_" + eobj.BOX.BOX_PV, true, out baudRate))
                    {
                        return false;
                    }
                    // The enum member's integer value, not the rate text, is what gets encoded.
                    // For example, "9600" parses as the member matching "baud_9600", and the
                    // string form of that member's number is encoded, so the bytes depend on how
                    // EBaudRate numbers its members.
                    byte[] valuearray = E2RCommon.GetValueArrayFromString(((int)baudRate).ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (UInt32)valuearray.Length;
                    robj.ValueArray = valuearray;                    
                }
                else if (robj.PropertyID == 65943)
                {
                	// Convert EPA Device Model to Product ID.
                    var valueconvert = ConvertEPAModelToProductID(eobj.BOX.BOX_PV);
                    byte[] valuearray = E2RCommon.GetValueArrayFromString(valueconvert, robj.PropertyTypeID);
                    robj.ValueArrayLength = (UInt32)valuearray.Length;
                    robj.ValueArray = valuearray;
                }
                else
                {
                    // For any other property the raw parameter string is encoded according to the
                    // property type. ValueArrayLength is taken from the same array in every
                    // branch, which keeps it equal to ValueArray.Length.
                    byte[] valuearray = E2RCommon.GetValueArrayFromString(eobj.BOX.BOX_PV, robj.PropertyTypeID);
                    robj.ValueArrayLength = (UInt32)valuearray.Length;
                    robj.ValueArray = valuearray;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Box config run command: the parameter value becomes the command name with CommandType 0.
        /// This contrasts with the ebus overload further down, which uses type 4 and sends no
        /// command name.
        /// </summary>
        private Boolean CopyEPACmdToRoomRCmd(CBXCFCmd eobj,
            ref RmrProtocol_V10.CRunCommand robj, out Boolean commandNotSupported)
        {
            commandNotSupported = false;

            robj.CommandName = eobj.BXCF.BXCF_PV;
            robj.CommandType = 0;
            robj.Message = eobj.BXCF.BXCF_MSG;

            return true;
        }

        /// <summary>
        /// All six clock fields are parsed from strings and passed straight to the DateTime
        /// constructor. An out-of-range part, such as month 13 or day 31 in a 30-day month, throws
        /// ArgumentOutOfRangeException, and there is no catch here.
        /// </summary>
        private Boolean CopyEPACmdToRoomRCmd(CCLOCKCmd eobj,
            ref RmrProtocol_V10.CStackDateTimeCmd robj, out Boolean commandNotSupported)
        {
            commandNotSupported = false;
            
            robj.Message = eobj.CLOCK.CLOCK_MSG;

            Int32 month = MyConvert.ToInt32(eobj.CLOCK.CLOCK_MON);
            Int32 day = MyConvert.ToInt32(eobj.CLOCK.CLOCK_DAY);
            Int32 year = MyConvert.ToInt32(eobj.CLOCK.CLOCK_YR);
            Int32 hour = MyConvert.ToInt32(eobj.CLOCK.CLOCK_HR);
            Int32 minute = MyConvert.ToInt32(eobj.CLOCK.CLOCK_MN);
            Int32 second = MyConvert.ToInt32(eobj.CLOCK.CLOCK_SEC);

            DateTime dt = new DateTime(year, month, day, hour, minute, second);

            // Ticks count 100-nanosecond units, so dividing by 1000 and then by 10000 gives whole
            // seconds counted from DateTime.MinValue, with fractions cut off. For example, one day
            // after MinValue is 864,000,000,000 ticks, which gives 86,400. No time zone conversion
            // is applied.
            robj.Time = (UInt64)((dt.Ticks / 1000) / 10000);

            return true;
        }

        private Boolean CopyEPACmdToRoomRCmd(CCLRMATRIXCmd eobj,
            ref RmrProtocol_V10.CClearMatrix robj, out Boolean commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.CLRMATRIX.CLRMATRIX_MSG;

            return true;
        }

        /// <summary>
        /// The file type field becomes the command type byte, and the name field supplies the file
        /// to delete.
        /// </summary>
        private Boolean CopyEPACmdToRoomRCmd(CDELFILECmd eobj,
            ref RmrProtocol_V10.CDeleteFiles robj, out Boolean commandNotSupported)
        {
            commandNotSupported = false;

            robj.CommandType = MyConvert.ToByte(eobj.DELFILE.DELFILE_FT);
            robj.FileName = eobj.DELFILE.DELFILE_BXN;
            robj.Message = eobj.DELFILE.DELFILE_MSG;

            return true;
        }

        /// <summary>
        /// Discovery conversion. It writes into robj.VTable without creating it, so the caller's
        /// object must already hold a VTable. The count is fixed at one device, and the switch
        /// decides which fields of that device record are filled.
        /// </summary>
        private Boolean CopyEPACmdToRoomRCmd(CDISCCmd eobj,
            ref RmrProtocol_V10.CDiscovery robj, out Boolean commandNotSupported)
        {
            commandNotSupported = false;

            robj.DiscoveryLevel = MyConvert.ToByte(eobj.DISC.DISC_LEV);
            robj.Message = eobj.DISC.DISC_MSG;
            robj.StatusMessage = eobj.DISC.DISC_ST;
            robj.VTable.AuthenticationPort = MyConvert.ToUInt16(eobj.DISC.DISC_PA);
            robj.VTable.Count = 1;
            robj.VTable.VTableDevice = new RmrProtocol_V10.CVTableDevice[1];
            RmrProtocol_V10.CVTableDevice td = new RmrProtocol_V10.CVTableDevice();

            switch (MyConvert.ToUInt16(eobj.DISC.DISC_LEV))
            {
                // At level 0 the parameter value is used twice, as the command's VirtualDID and as
                // the device's FamilyID.
                case 0:
                    robj.VirtualDID = eobj.DISC.DISC_PV;
                    td.FamilyID = eobj.DISC.DISC_PV;
                    td.DeviceType = 0;
                    break;
                // At level 1 the value is a comma-separated record: serial, model, MAC address,
                // version, name, family and virtual DID, plus an optional eighth LocateLED flag.
                // Fewer than seven fields throws IndexOutOfRangeException, which is not caught
                // here.
                case 1:
                    string[] info = eobj.DISC.DISC_PV.Split(',');
                    td.SerialNumber = info[0];
                    td.DeviceType = (UInt16)GetRoomrBoxModelFromEPA(info[1]);
                    td.MacAddress = info[2];
                    td.Version = info[3];
                    td.Name = info[4];
                    td.FamilyID = info[5];
                    td.VirtualDID = info[6];
                    if (info.Length >= 8)
                        td.LocateLED = MyConvert.StringToBoolean(info[7]);
                    break;
                // At level 2 only the first comma-separated field is read, as the LocateLED flag.
                case 2:
                    string[] locInfo = eobj.DISC.DISC_PV.Split(',');
                    td.LocateLED = MyConvert.ToBoolean(locInfo[0]);
                    break;
                // Levels 3 and 4 return before the device is stored, so the one-slot VTableDevice
                // array stays allocated with a null entry. Any level not listed falls through with
                // a default device record and returns true.
                case 3:
                case 4:
                    commandNotSupported = true;
                    return false;
            }

            robj.VTable.VTableDevice[0] = td;

            return true;
        }

        /// <summary>
        /// Firmware update: the name comes from the box name field and the firmware type from the
        /// file type field.
        /// </summary>
        private Boolean CopyEPACmdToRoomRCmd(CDNLOADCmd eobj,
            ref RmrProtocol_V10.CFirmwareUpdate robj, out Boolean commandNotSupported)
        {
            commandNotSupported = false;
                        
            robj.Name = eobj.DNLOAD.DNLOAD_BXN;
            robj.FirmwareType = MyConvert.ToUInt16(eobj.DNLOAD.DNLOAD_FT);
            robj.Name = eobj.DNLOAD.DNLOAD_BXN;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;

            return true;
        }

        /// <summary>
        /// Live values and logs take their Name from the parameter value. The firmware, system file
        /// and transfer overloads instead take the name from the box name field and use the
        /// parameter value as the binary file name.
        /// </summary>
        private Boolean CopyEPACmdToRoomRCmd(CDNLOADCmd eobj,
            ref RmrProtocol_V10.CGetLiveValues robj, out Boolean commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            robj.Name = eobj.DNLOAD.DNLOAD_PV;

            return true;
        }

        private Boolean CopyEPACmdToRoomRCmd(CDNLOADCmd eobj,
            ref RmrProtocol_V10.CGetLog robj, out Boolean commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            robj.Name = eobj.DNLOAD.DNLOAD_PV;

            return true;
        }

        private Boolean CopyEPACmdToRoomRCmd(CDNLOADCmd eobj,
            ref RmrProtocol_V10.CSetSystemFileCmd robj, out Boolean commandNotSupported)
        {
            commandNotSupported = false;

            robj.Name = eobj.DNLOAD.DNLOAD_BXN;
            robj.BinaryFilename = eobj.DNLOAD.DNLOAD_PV;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;

            return true;
        }

        /// <summary>
        /// Same mapping as the system file command, plus a file type byte read from DNLOAD_FT.
        /// </summary>
        private Boolean CopyEPACmdToRoomRCmd(CDNLOADCmd eobj,
            ref RmrProtocol_V10.CTransferFile robj, out Boolean commandNotSupported)
        {
            commandNotSupported = false;

            robj.Name = eobj.DNLOAD.DNLOAD_BXN;
            robj.BinaryFilename = eobj.DNLOAD.DNLOAD_PV;
            robj.FileType = MyConvert.ToByte(eobj.DNLOAD.DNLOAD_FT);
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;

            return true;
        }

        private Boolean CopyEPACmdToRoomRCmd(CEBUSSATUCmd eobj,
            ref RmrProtocol_V10.CRunCommand robj, out Boolean commandNotSupported)
        {
            commandNotSupported = false;

            // Runs with no command name. CommandType 4 is what tells this request apart from the
            // box config run command, which uses type 0.
            robj.CommandType = 4; // for ebus satu
            robj.Message = eobj.EBUSSATU.EBUSSATU_MSG;

            return true;
        }

        /// <summary>
        /// EP setter, the main path for writing a property value. It resolves the location, maps
        /// the block and parameter to a property ID, and encodes the value by property type.
        /// Several property IDs need special value conversions first.
        /// </summary>
        private Boolean CopyEPACmdToRoomRCmd(CEPCmd eobj,
            ref RmrProtocol_V10.CSetValue robj, RmrProtocol_V10.CVTable vtable,
            out Boolean commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.EP.EP_MSG;

            Boolean isLocationIdSystemNumbering = false;
            Boolean isLocationIdSingleElement = false;
            RmrProtocol_V10.CLocationID loc = null;
            
            // The group conversion runs when a group name is given, or when both type and number
            // are zero. It overwrites EP_EPT and EP_EPN on the caller's object and sets the
            // single-element and system-numbering flags, along with loc.
            if (eobj.EP.EP_GN != string.Empty
                  || (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0))
            {
                decimal newId = 0;
                ushort newType = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN,
                    ref newId, out isLocationIdSingleElement, ref isLocationIdSystemNumbering, ref loc);
                eobj.EP.EP_EPT = newType;
                eobj.EP.EP_EPN = newId;

                // A type of zero after conversion means the group name matched nothing. That case
                // is reported at ERROR level through E2RCommon.
                if (eobj.EP.EP_EPT == 0)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPCmd)", string.Format("Group name {0} not found.", eobj.EP.EP_GN), LogLevel.ERROR);
                }
            }

            // There are two ways to build the location. Without system numbering it comes from the
            // tuple that GetEPDataFromSystemNumbering derives from type and number. With system
            // numbering it comes from the loc returned by the group conversion, extended by block
            // and parameter.
            if (!isLocationIdSystemNumbering)
            {
                Tuple<byte, ushort, ushort> epData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);

                // A null tuple leaves robj.LocationID as it was before this call, because robj
                // arrives by ref with whatever location it already carried.
                if (epData != null)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isLocationIdSingleElement, epData.Item1,
                        epData.Item2, epData.Item3, eobj.EP.EP_BN, (UInt16)eobj.EP.EP_PN, 0);
                }
            }
            else
            {
                robj.LocationID = GetLocIDForSubObject(loc, eobj.EP.EP_BN, (UInt16)eobj.EP.EP_PN);
            }

            robj.GroupName = eobj.EP.EP_GN;

            // A null location with no group name means the command is unsupported. A null location
            // that does have a group name goes on to the next check instead.
            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                commandNotSupported = true;
                return false;
            }

            // A null or empty location is a logged failure, unless the group resolved to a single
            // element. In that case an empty LocationID is put in its place so the command can
            // still go out.
            if (robj.LocationID == null || IsEmptyLocId(robj.LocationID))
            {
                if (!isLocationIdSingleElement)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("Could not find LocationID for the following: {0} {1} {2} {3} {4}",
                        eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN, eobj.EP.EP_PN, eobj.EP.EP_GN), LogLevel.FULLDEBUG);
                    return false;
                }
                else
                {
                    robj.LocationID = new RmrProtocol_V10.CLocationID();
                }
            }

            // The property ID is computed from the possibly rewritten EP_EPT before
            // AdjustLocationId reshapes the location using type, number and block. The type ID
            // then follows from the property ID.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(eobj.EP.EP_EPT, eobj.EP.EP_BN, eobj.EP.EP_PN, out Boolean supported);
            robj.LocationID = AdjustLocationId(robj.LocationID, eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);


            if (!supported)
            {
                commandNotSupported = true;
                return false; // this property's setter is not supported.
            }

            try
            {
                // For coarse gain, the value is first read as a byte and passed through
                // GetCoarseGainFromRoomR with false. The byte it returns, not the original text,
                // is what gets encoded.
                if (robj.PropertyID == 231)
                {
                    // convert coarsegain to byte value for setter
                    byte coarseGain = EPPT2RoomRCommon.GetCoarseGainFromRoomR(MyConvert.ToByte(eobj.EP.EP_PV), false);
                    byte[] valuearray = E2RCommon.GetValueArrayFromString(coarseGain.ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (UInt32)valuearray.Length;
                    robj.ValueArray = valuearray;
                }
                else if (robj.PropertyID == 233 || robj.PropertyID == 66136)
                {
                    // GT assignment or "1st CHANNEL ASSIGN"
                    byte[] valuearray = E2RCommon.GetValueArrayFromString(E2RCommon.GetLogicalIDFromLabel(eobj.EP.EP_PV, Kernel).ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (UInt32)valuearray.Length;
                    robj.ValueArray = valuearray;
                }
                else if (robj.PropertyID == 109)
                {
                    EPPT2RoomRCommon.EBaudRate baudRate;
                    // Same rule as the box setter: an unrecognised rate means the command is not
                    // used.
                    if (!Enum.TryParse<EPPT2RoomRCommon.EBaudRate>("baud_"+eobj.EP.EP_PV, true, out baudRate))
                    {
                        return false;
                    }
                    byte[] valuearray = E2RCommon.GetValueArrayFromString(((int)baudRate).ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (UInt32)valuearray.Length;
                    robj.ValueArray = valuearray;
                }
                else if (robj.PropertyID == 281)
                {
                    byte[] valuearray = null;
                    if (eobj.EP.EP_PV.Contains("NOT ACTIVE") || eobj.EP.EP_PV.Contains("NOT_REGISTERED") || eobj.EP.EP_PV.Contains("not up") || eobj.EP.EP_PV == string.Empty)
                    {
                        valuearray = E2RCommon.GetValueArrayFromString("0", robj.PropertyTypeID);   // not up
                    }
                    else if (eobj.EP.EP_PV.Contains("PRIMARY"))
                    {
                        valuearray = E2RCommon.GetValueArrayFromString("1", robj.PropertyTypeID);   // up
                    }
                    else if (eobj.EP.EP_PV.Contains("SECONDARY"))
                    {
                        valuearray = E2RCommon.GetValueArrayFromString("2", robj.PropertyTypeID);   // up
                    }
                    else
                    {
                        return false;
                    }

                    if (valuearray != null)
                    {
                        robj.ValueArrayLength = (UInt32)valuearray.Length;
                        robj.ValueArray = valuearray;
                    }
                }
                else
                {
                    byte[] valuearray = E2RCommon.GetValueArrayFromString(eobj.EP.EP_PV, robj.PropertyTypeID);
                    robj.ValueArrayLength = (UInt32)valuearray.Length;
                    robj.ValueArray = valuearray;
                }
            }
            catch
            {
                return false;
            }

            // The group name is kept only when the group resolved to a single element. Otherwise
            // it is cleared, so the location alone identifies the target. This happens only after
            // the value has been encoded successfully.
            if (!isLocationIdSingleElement)
            {
                robj.GroupName = string.Empty;
            }



            // for printing out BFM/CT configuration.
            if (eobj.EP.EP_EPT == 45 && eobj.EP.EP_BN == 7)
            {
                // Parameter 1 reports the mode. Parameters 2 to 7 report a zone one below the
                // parameter number: parameter 3 is zone 2. The zone case also prints the location
                // nodes.
                if (eobj.EP.EP_PN == 1)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("CT {0} bfmode is {1}",
                           eobj.EP.EP_EPN, eobj.EP.EP_PV), LogLevel.FULLDEBUG);
                }

                if (eobj.EP.EP_PN >= 2 && eobj.EP.EP_PN <= 7)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("CT {0} zone {1} is {2}",
                        eobj.EP.EP_EPN, eobj.EP.EP_PN - 1, eobj.EP.EP_PV), LogLevel.FULLDEBUG);
                    OutputDebugLocId(robj.LocationID, "CopyEPACmdToRoomRCmd");
                }
            }

            if (eobj.EP.EP_EPT == 13 && eobj.EP.EP_BN == 7)
            {
                // For type 13 the mode is parameter 4, and parameters 5 to 10 are zones numbered
                // parameter minus one: parameter 5 is zone 4.
                if (eobj.EP.EP_PN == 4)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("BFM {0} bfmode is {1}",
                            eobj.EP.EP_EPN, eobj.EP.EP_PV), LogLevel.FULLDEBUG);
                }

                if (eobj.EP.EP_PN >= 5 && eobj.EP.EP_PN <= 10)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("BFM {0} zone {1} is {2}",
                        eobj.EP.EP_EPN, eobj.EP.EP_PN - 1, eobj.EP.EP_PV), LogLevel.FULLDEBUG);
                    OutputDebugLocId(robj.LocationID, "CopyEPACmdToRoomRCmd");
                }
            }

            return true;
        }

        /// <summary>
        /// Builds one debug line listing each node's ObjectID and its Type cast to EDataType. A
        /// Type with no matching enum member prints as its number, through Enum.ToString. The
        /// location's IDNode array must not be null.
        /// </summary>
        void OutputDebugLocId(RmrProtocol_V10.CLocationID locationID, string method)
        {
            string output = string.Empty;
            for (int i = 0; i < locationID.IDNode.Length; i++)
            {
                output += string.Format("{0}:{1} ", locationID.IDNode[i].ObjectID, ((RmrProtocol_V10.Constants.EDataType)locationID.IDNode[i].Type).ToString());
            }
            E2RCommon.ThrowNotImplementedException(method, output, LogLevel.FULLDEBUG);
        }

        /// <summary>
        /// Gateway membership is set in two steps. Parameter 1 replaces robj with a new object,
        /// resolves its location and sets the GroupID. Parameter 2 then needs that object, still
        /// carrying its location, to set AddToList.
        /// </summary>
        private Boolean CopyEPACmdToRoomRCmd(CEPCmd eobj, 
            ref RmrProtocol_V10.CGatingGroupMembership robj,
            RmrProtocol_V10.CVTable vtable, out Boolean commandNotSupported) // gateway member set
        {
            commandNotSupported = false;

            if (eobj.EP.EP_PN == 1) // Gateway member set
            {
                robj = new RmrProtocol_V10.CGatingGroupMembership();
                robj.Message = eobj.EP.EP_MSG;
                Boolean isLocationIdSystemNumbering = false;
                Boolean isLocationIdSingleElement = false;
                RmrProtocol_V10.CLocationID loc = null;

                if (eobj.EP.EP_GN != string.Empty
                      || (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0))
                {
                    decimal newId = 0;
                    ushort newType = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN,
                        ref newId, out isLocationIdSingleElement, ref isLocationIdSystemNumbering, ref loc);
                    eobj.EP.EP_EPT = newType;
                    eobj.EP.EP_EPN = newId;

                    if (eobj.EP.EP_EPT == 0)
                    {
                        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPCmd)", string.Format("Group name {0} not found.", eobj.EP.EP_GN), LogLevel.ERROR);
                    }
                }

                if (!isLocationIdSystemNumbering)
                {
                    Tuple<byte, ushort, ushort> epData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);

                    if (epData != null)
                    {
                        robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isLocationIdSingleElement, epData.Item1,
                            epData.Item2, epData.Item3, eobj.EP.EP_BN, (UInt16)eobj.EP.EP_PN, 0);
                    }
                }
                else
                {
                    robj.LocationID = GetLocIDForSubObject(loc, eobj.EP.EP_BN, (UInt16)eobj.EP.EP_PN);
                }

                // Unlike the setter, a null location here is a plain failure and is not marked
                // unsupported.
                if (robj.LocationID == null)
                {
                    return false;
                }

                if (robj.LocationID == null || IsEmptyLocId(robj.LocationID))
                {
                    if (!isLocationIdSingleElement)
                    {
                        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("Could not find LocationID for the following: {0} {1} {2} {3} {4}",
                            eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN, eobj.EP.EP_PN, eobj.EP.EP_GN), LogLevel.FULLDEBUG);
                        return false;
                    }
                    else
                    {
                        robj.LocationID = new RmrProtocol_V10.CLocationID();
                    }
                }

                // The GroupID is set on the replaced object, and the method then returns false
                // with the unsupported flag. Because robj is passed by ref, the caller still holds
                // the filled object for a later parameter 2 call.
                robj.GroupID = MyConvert.ToUInt32(eobj.EP.EP_PV);

                commandNotSupported = true;
                return false;
            }
            else if (eobj.EP.EP_PN == 2)
            {
                if (robj == null || robj.LocationID == null)
                {
                    return false;
                }

                // AddToList is the opposite of the parameter value read as a byte and then as a
                // boolean.
                robj.AddToList = !MyConvert.ToBoolean(MyConvert.ToByte(eobj.EP.EP_PV));
            }
            else
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// EP identify. Location resolution is the same as in the setter, but a null location is
        /// unsupported and an empty one is a logged failure. The device name and serial number are
        /// then read live from the Kernel at the resolved location.
        /// </summary>
        private Boolean CopyEPACmdToRoomRCmd(CEPCmd eobj, 
            ref RmrProtocol_V10.CIdentify robj, RmrProtocol_V10.CVTable vtable,
            out Boolean commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.EP.EP_MSG;

            Boolean isLocationIdSystemNumbering = false;
            Boolean isLocationIdSingleElement = false;
            RmrProtocol_V10.CLocationID loc = null;

            if (eobj.EP.EP_GN != string.Empty
                    || (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0))
            {
                decimal newId = 0;
                ushort newType = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN,
                    ref newId, out isLocationIdSingleElement, ref isLocationIdSystemNumbering, ref loc);
                eobj.EP.EP_EPT = newType;
                eobj.EP.EP_EPN = newId;

                if (eobj.EP.EP_EPT == 0)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPCmd)", string.Format("Group name {0} not found.", eobj.EP.EP_GN), LogLevel.ERROR);
                }
            }

            if (!isLocationIdSystemNumbering)
            {
                Tuple<byte, ushort, ushort> epData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);

                if (epData != null)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isLocationIdSingleElement, epData.Item1,
                        epData.Item2, epData.Item3, eobj.EP.EP_BN, (UInt16)eobj.EP.EP_PN, 0);
                }
            }
            else
            {
                robj.LocationID = GetLocIDForSubObject(loc, eobj.EP.EP_BN, (UInt16)eobj.EP.EP_PN);
            }

            if (robj.LocationID == null)
            {
                commandNotSupported = true;
                return false;
            }

            if (IsEmptyLocId(robj.LocationID))
            {
                E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("Could not find LocationID for the following: {0} {1} {2} {3} {4}",
                        eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN, eobj.EP.EP_PN, eobj.EP.EP_GN), LogLevel.FULLDEBUG);
                return false;
            }

            // Fix for standard VTables with "Bitstreamers".
            if (robj.LocationID.IDNode.Length == 3)
            {
                // Only a three-node location whose third node has type 1029 or 1161 is trimmed. A
                // new CLocationID is built from the current one, and Array.Resize keeps just its
                // first two nodes, so the identify targets the parent of that node.
                if (robj.LocationID.IDNode[2].Type == 1029u ||
                    robj.LocationID.IDNode[2].Type == 1161u)
                {
                    RmrProtocol_V10.CLocationID locNew = new RmrProtocol_V10.CLocationID(robj.LocationID);
                    RmrProtocol_V10.CIDNode[] idNodes = locNew.IDNode;
                    Array.Resize<RmrProtocol_V10.CIDNode>(ref idNodes, 2);
                    locNew.IDNode = idNodes;
                    robj.LocationID = locNew;
                }
            }

            // Property 0 supplies the device name and property 108 the serial number. Both are
            // cast to string, so a value of any other type throws InvalidCastException. Kernel is
            // used here without a null check.
            robj.DeviceName = (string)Kernel.GetValue(robj.LocationID, 0u);
            robj.SerialNumber = (string)Kernel.GetValue(robj.LocationID, 108u);
            // An empty value means Enable 0; any other text is converted to a byte.
            robj.Enable = eobj.EP.EP_PV == string.Empty ? (byte)0 : MyConvert.ToByte(eobj.EP.EP_PV);

            return true;
        }
        
        #endregion
    }
}
