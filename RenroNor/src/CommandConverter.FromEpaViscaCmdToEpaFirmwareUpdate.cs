using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;

using RmrProtocol_V10;
using DaldaVan;

using Slf;

namespace RenroNor
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Converts one camera truth table line into a RoomR truth table command, resolving the
        /// device, the camera preset, the controller location and the configuration name. It always
        /// returns true; lookup failures surface as exceptions.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CVISCACMDCmd eobj, ref CCameraTruthTableCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            bool retVal = true;

            commandNotSupported = false;
            // This call is used for debug logging of the incoming line, not to abort the
            // conversion.
            E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Converting truth table line: " + eobj.VISCACMD.VISCACMD_BXN + " " + eobj.VISCACMD.VISCACMD_CMD + " " + eobj.VISCACMD.VISCACMD_V1 + " " + eobj.VISCACMD.VISCACMD_V2 + " " + eobj.VISCACMD.VISCACMD_V3, LogLevel.Debug);

            // First get the Timp Device Props object for the specified Name.

            CTimpDeviceProps oProps = E2RCommon.GetTimpDeviceFromEPA(vtable, Kernel, eobj.VISCACMD.VISCACMD_BXN);

            robj.LocationID = new CLocationID(oProps.CameraProps.LocationID);
            // The last IDNode of the location path supplies the command's ID, so a LocationID with
            // an empty IDNode array throws here.
            robj.ID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].ObjectID;
            // VISCA_V1 is a one-based preset number, so "1" selects CameraPreset[0]; a value of 0
            // or one above the preset count throws out of range.
            robj.TruthConfig.CameraPresetLocationID = oProps.CameraProps.CameraPreset[Convert.ToInt32(eobj.VISCACMD.VISCACMD_V1) - 1].LocationID;

            // Need to look up the MixFrequency for the specified Name, then test the EPA name against what
            // is in the _ListOfCONames; otherwise, the EPA name will be written to the Config as Controller.
            robj.Message = eobj.VISCACMD.VISCACMD_MSG;

            bool isCO = false;
            CLocationID cobjLocationID = null;
            decimal mixFrequency = decimal.Zero;
            bool microphoneControl;

            // V9.99t  Changed this call:
            E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.VISCACMD.VISCACMD_V2, ref mixFrequency, out microphoneControl,
                                                        ref isCO, ref cobjLocationID, decimal.Zero);

            // V9.99t
            // Here is the issue.  EPA sends a one-character control group ID with values 1..16
            // (or 0 if there is no controller, based on a sample .TXT file)
            // But,there is no inverse map from control group ID to
            // a member of CrosspointMatrix.ControlGroup
            // to know that the ID is a visible instantiated object in RoomR.

            // This call tests for isCO, converts & returns cobjLocationID of
            // the appropriate ControlGroup or SubroomFreeRunBeam.

            // For EPA emulation, we now set the ControllerLocationID directly
            if (eobj.VISCACMD.VISCACMD_V3.Length == 1)    // control group can be '0'..'9', 'A'..'F'
            {
                robj.TruthConfig.ControllerLocationID = cobjLocationID;                 // assigned above
                // Convert.ToByte parses the one-character string as decimal, so '0'..'9' work and
                // 'A'..'F' throw a FormatException.
                robj.TruthConfig.TruthConfigState = Convert.ToByte(eobj.VISCACMD.VISCACMD_V3);
            }
            else // = audio delay (a-l) plus optional mic group
            {
                // This puts the mic groups in a fixed order
                CCT2BeamFormingMicrophone fbm = Kernel.PhysicalRooms[0].GetLocalObject(cobjLocationID) as CCT2BeamFormingMicrophone;
                // If the location does not resolve to a beam forming microphone, the controller
                // and state are left as they were on entry.
                if(fbm != null)
                {
                    // Characters of VISCA_V3 map to BFZone entries in reverse: the first character
                    // uses the highest index. For "..3" the loop skips two dots and picks
                    // BFZone[0] with state 3.
                    int index = eobj.VISCACMD.VISCACMD_V3.Length - 1;
                    
                    for (int i = 0; i < eobj.VISCACMD.VISCACMD_V3.Length; i++)
                    {
                        // A '.' marks a mic group with no value; only the first non-dot character
                        // is used, and if every character is a dot the controller and state stay
                        // unset.
                        if (eobj.VISCACMD.VISCACMD_V3[i] != '.') // test for validity set at file load
                        {
                            robj.TruthConfig.ControllerLocationID = fbm.BFZone[index].LocationID;
                            // The single character is converted as a decimal digit string, so only
                            // '0'..'9' succeed; a letter throws a FormatException.
                            robj.TruthConfig.TruthConfigState = Convert.ToByte(Convert.ToString(eobj.VISCACMD.VISCACMD_V3[i]));
                            break;
                        }
                        index--; // next lowest mic
                    }
                }
            }


            // Finally, we resolve configuration names based on the combination of presetIndex, controlGroup &
            // mixFrequency.

            // V9.5: EPA is responsible for updating the config name in its database, with the data supplied in the call.
            foreach (Tuple<string, string> presets in E2RCommon._ActivePresets)
            {
                // Only the first physical room is searched; Item1 is the subroom name and Item2
                // the audio configuration name.
                CSubroom subroom = Kernel.PhysicalRooms[0].Subrooms.FirstOrDefault(x => x.Name == presets.Item1);

                if (subroom != null)             // name of aud subroom Item1
                {
                    CAudioConfiguration audioConfig = subroom.AudioConfigurations.FirstOrDefault(x => x.Name == presets.Item2);

                    if (audioConfig != null)     // name of aud conf in that subroom Item2
                    {
                        // At this point, we need to resolve the corresponding truth configuration based upon
                        // preset, controller and MixFrequency
                        CLocationID lpreset = robj.TruthConfig.CameraPresetLocationID;
                        CLocationID lcontrol = robj.TruthConfig.ControllerLocationID;
                        // A match needs both the preset and the controller location to be equal;
                        // when either is null this FirstOrDefault throws NullReferenceException.
                        CTruthConfig oTruthConfig = audioConfig.TruthConfig.FirstOrDefault(x => x.CameraPresetLocationID.Equals(lpreset) &&
                                                                                                x.ControllerLocationID.Equals(lcontrol));
                        // The first active preset whose audio configuration holds a matching truth
                        // config wins, and the loop stops there.
                        if (oTruthConfig != null)
                        {
                            // We have the truth config and we can assign the name  
                            robj.ConfigName = audioConfig.Name;
                            break;
                        }
                        else
                        {
                            // In EPA R9.5, they changed it to pass the config name
                            if (eobj.VISCACMD.VISCACMD_V4.Contains(audioConfig.Name))
                            {
                                robj.ConfigName = audioConfig.Name;
                                break;
                            }
                        }
                    }
                }
            }

         
            return retVal;
        }

        /// <summary>
        /// Converts a VoIP configuration line into a RoomR set value command. It returns false when
        /// the location cannot be resolved or the property is not supported.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CVOIPCFGCmd eobj, ref CSetValue robj, CVTable vtable, out bool commandNotSupported)
        {
            bool retVal = true;
            bool propSupported;

            commandNotSupported = false;


            // First get the EPA Device ID and convert it to the corresponding RoomR Location ID.
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eobj.VOIPCFG.VOIPCFG_BXN, 148, 0,
                                                                        1, MyConvert.ToUInt16(eobj.VOIPCFG.VOIPCFG_PN), 0);

            // With no location, the property and value fields are left unset.
            if (robj.LocationID == null)
            {
                return false;
            }

            // Now get the target Property ID as a UInt32 and populate the RoomR command.

            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(148, 1, MyConvert.ToDecimal(eobj.VOIPCFG.VOIPCFG_PN), out propSupported);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            // Convert the Value string to the appropriate byte array.

            byte[] valArray = E2RCommon.GetValueArrayFromString(eobj.VOIPCFG.VOIPCFG_PV, robj.PropertyTypeID);

            // The length is stored beside the array and must always match it.
            robj.ValueArrayLength = (uint)valArray.Length;
            robj.ValueArray = valArray;


            // The value array is filled before this check, so robj is fully populated even when
            // false is returned as not supported.
            if (!propSupported)
            {
                commandNotSupported = true;
                return false;
            }
            return retVal;
        }

        /// <summary>
        /// Converts a VoIP update into a commit changes command of type 0, targeted at the root
        /// network device whose name matches VOIPUPDATE_BXN.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CVOIPUPDATECmd eobj, ref CCommitChangesCmd robj)
        {
            bool retVal = true;

            // Type 0 is sent back out as VOIPUPDATE (39) in GetEPAForCommitChangesCmd.
            robj.CommitChangeType = 0;
            robj.Message = eobj.VOIPUPDATE.VOIPUPDATE_MSG;

            // The VoIP Update command is targeted at the root network devices.  Get the appropriate CTimpDeviceProps object and use as the
            // basis of the Location ID.

            foreach (CTimpDeviceProps entry in Kernel.TimpDevicePropObjs)
            {
                // Only the first device with a matching name is used; if none matches, LocationID
                // stays as it was on entry.
                if (entry.Name == eobj.VOIPUPDATE.VOIPUPDATE_BXN)
                {
                    robj.LocationID = new CLocationID(entry.LocationID);
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Converts a wait line into a macro delay command; WAIT_DLY must fit in a UInt16.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CWAITCmd eobj, ref CMacroDelay robj, out bool commandNotSupported)
        {
            bool retVal = true;

            commandNotSupported = false;
            robj.DelayTime = MyConvert.ToUInt16(eobj.WAIT.WAIT_DLY);
            robj.Message = eobj.WAIT.WAIT_MSG;


            return retVal;
        }


        /// <summary>
        /// G E T   E P A   F O R   A U D I O   P R E S E N C E
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForAudioPresence(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Each GetEPAFor method below follows one pattern: cast the RoomR command, fill the
            // EPA command, take its text payload, wrap it in a CommPacketStructure and append the
            // byte stream to epaPacket. Exceptions are logged and turn into false.
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CAudioPresenceCmd eobj = irobj as CAudioPresenceCmd;
                CMETERPRESENTCmd xobj = new CMETERPRESENTCmd();
                
                // V9.99t
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj, "*");	// passes wildcard "*" as the device name

                // Get the Command String and put it in the packet structure
                xobj.GetEPACommandPayload(ref epaCommandString);

                // METERPRESENT == 35 == 0x23;

                // Create the new common packet structure as a container for the Command string and optional Audio data.
                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 35,
                    PacketType = CommPacketStructure.NETWORK_DEVICE_PACKET,
                    PayloadData = epaCommandString,
                    Status = RoomRObject.STATUS_DIRTY,
                };
                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForAudioPresence", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   B E A M   R E P O R T   C M D
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForBeamReportCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CBeamReportCmd eobj = irobj as CBeamReportCmd;
                CBEAMCmd xobj = new CBEAMCmd();
                // If irobj is not a CBeamReportCmd, the cast gives null and any resulting
                // exception is caught below as a false return.
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj);

                // Get the Command String and put it in the packet structure

                xobj.GetEPACommandPayload(ref epaCommandString);

                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Beam Report: " + epaCommandString, LogLevel.Debug);

                // Create the new common packet structure as a container for the Command string and optional Audio data.

                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 82,
                    PacketType = CommPacketStructure.NETWORK_DEVICE_PACKET,
                    PayloadData = epaCommandString,
                    Status = RoomRObject.STATUS_DIRTY,
                };

                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForAudioPresence", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   B L U E T O O T H   U N P A I R
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForBluetoothUnpair(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CBluetoothUnpair eobj = irobj as CBluetoothUnpair;
                CBTCmd xobj = new CBTCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj, Kernel);

                // Get the Command String and put it in the packet structure

                xobj.GetEPACommandPayload(ref epaCommandString);

                // Create the new common packet structure as a container for the Command string and optional Audio data.

                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 74,
                    PacketType = CommPacketStructure.NETWORK_DEVICE_PACKET,
                    PayloadData = epaCommandString,
                    Status = RoomRObject.STATUS_DIRTY,
                };

                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForBluetoothUnpair", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   C A M E R A   C M D
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForCameraCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CManualCameraCmd eobj = irobj as CManualCameraCmd;
                List<CVISCACMDCmd> listXObj = new List<CVISCACMDCmd>();
                // One camera command can become several VISCA lines, each sent in its own packet
                // with command type 87.
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref listXObj, Kernel);

                foreach (CVISCACMDCmd xobj in listXObj)
                {
                    // Get the Command String and put it in the packet structure

                    xobj.GetEPACommandPayload(ref epaCommandString);

                    // Create the new common packet structure as a container for the Command string and optional Audio data.

                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = 87,
                        PacketType = CommPacketStructure.NETWORK_DEVICE_PACKET,
                        PayloadData = epaCommandString,
                        Status = RoomRObject.STATUS_DIRTY,
                    };

                    // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                    epaPacket.Add(cps.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForBluetoothUnpair", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   C A M E R A   P R E S E T   C M D
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForCameraPresetCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CCameraPresetCmd eobj = irobj as CCameraPresetCmd;

                // Here we need to turn the CPreset cmd into VISCA commands, each with a sync packet..
                // ..so, it will be a list.
                List<CVISCACMDCmd> listXObj = new List<CVISCACMDCmd>();

                // Each VISCA command from the preset becomes its own packet, so epaPacket can grow
                // by more than one entry.
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref listXObj, Kernel);

                foreach (CVISCACMDCmd xobj in listXObj)
                {
                    // Get the Command String and put it in the packet structure

                    xobj.GetEPACommandPayload(ref epaCommandString);

                    // Create the new common packet structure as a container for the Command string and optional Audio data.

                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = 87,
                        PacketType = CommPacketStructure.NETWORK_DEVICE_PACKET,
                        PayloadData = epaCommandString,
                        Status = RoomRObject.STATUS_DIRTY,
                    };

                    // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                    epaPacket.Add(cps.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForBluetoothUnpair", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   C A M E R A   T R U T H   T A B L E   C M D
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForCameraTruthTableCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CCameraTruthTableCmd eobj = irobj as CCameraTruthTableCmd;
                List<CVISCACMDCmd> listXObj = new List<CVISCACMDCmd>();
                // An empty list leaves epaPacket unchanged and still returns true.
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref listXObj, Kernel);

                foreach (CVISCACMDCmd xobj in listXObj)
                {
                    // Get the Command String and put it in the packet structure

                    xobj.GetEPACommandPayload(ref epaCommandString);

                    // Create the new common packet structure as a container for the Command string and optional Audio data.

                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = 87,
                        PacketType = CommPacketStructure.NETWORK_DEVICE_PACKET,
                        PayloadData = epaCommandString,
                        Status = RoomRObject.STATUS_DIRTY,
                    };

                    // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                    epaPacket.Add(cps.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForBluetoothUnpair", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   C L E A R   F I L T E R 
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForClearFilter(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CClearFilter eobj = irobj as CClearFilter;
                CFILTERCmd xobj = new CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj, Kernel);

                // Get the Command String and put it in the packet structure

                xobj.GetEPACommandPayload(ref epaCommandString);

                // Create the new common packet structure as a container for the Command string and optional Audio data.

                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 5,
                    PacketType = CommPacketStructure.NETWORK_DEVICE_PACKET,
                    PayloadData = epaCommandString,
                    Status = RoomRObject.STATUS_DIRTY,
                };

                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForClearFilter", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   C L E A R   M A T R I X
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForClearMatrix(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CClearMatrix eobj = irobj as CClearMatrix;
                CCLRMATRIXCmd xobj = new CCLRMATRIXCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj);

                // Get the Command String and put it in the packet structure

                xobj.GetEPACommandPayload(ref epaCommandString);

                // Create the new common packet structure as a container for the Command string and optional Audio data.

                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 8,
                    PacketType = CommPacketStructure.NETWORK_DEVICE_PACKET,
                    PayloadData = epaCommandString,
                    Status = RoomRObject.STATUS_DIRTY,
                };

                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForClearMatrix", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   C O M M I T   C H A N G E S 
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForCommitChangesCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CCommitChangesCmd eobj = irobj as CCommitChangesCmd;
                CommPacketStructure cps;

                uint cmdType = 0;

                // Only CommitChangeType 0 and 1 are handled; any other value leaves cmdType 0 and
                // an empty payload, and a packet is still appended.
                switch (eobj.CommitChangeType)
                {
                    case 0:
                        {
                            CVOIPUPDATECmd xobj = new CVOIPUPDATECmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj, Kernel);

                            // Get the Command String and put it in the packet structure
                            xobj.GetEPACommandPayload(ref epaCommandString);

                            // Type 0 goes out as VOIPUPDATE.
                            cmdType = 39;   // EPA = VOIPUPDATE

                            break;
                        }
                    case 1:
                        {
                            CSFBUPDATECmd xobj = new CSFBUPDATECmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj, Kernel);

                            // Get the Command String and put it in the packet structure
                            xobj.GetEPACommandPayload(ref epaCommandString);

                            cmdType = 62;   // SFBUPDATECmd
                            break;
                        }
                }

                // Create the new common packet structure as a container for the Command string and optional Audio data.

                cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = cmdType,                                      // 39 for VOIPUPDATE or 62 for SFBUPDATE
                    PacketType = CommPacketStructure.NETWORK_DEVICE_PACKET,
                    PayloadData = epaCommandString,
                    Status = RoomRObject.STATUS_DIRTY
                };

                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForConnect", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   C O M M U N I C A T I O N   T E S T   C M D
		/// note that timing is associated with EPA processes that remain to be exposed in the web interface
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForCommunicationTestCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                // A hard cast is used, so a wrong command type throws InvalidCastException, which
                // the catch turns into false.
                CCommunicationTestCmd eobj = (CCommunicationTestCmd)irobj;
                CCOMTESTCmd xobj = new CCOMTESTCmd();
                xobj.COMTEST.COMTEST_ADDR = eobj.FQDN;
                // Each text field is paired with its length field, and the two must be set
                // together.
                xobj.COMTEST.COMTEST_ADDRL = xobj.COMTEST.COMTEST_ADDR.Length;

                xobj.COMTEST.COMTEST_BXN = eobj.Name;
                xobj.COMTEST.COMTEST_BXNL = xobj.COMTEST.COMTEST_BXN.Length;
                xobj.COMTEST.COMTEST_CMD = eobj.Type.ToString();
                xobj.COMTEST.COMTEST_CMDL = xobj.COMTEST.COMTEST_CMD.Length;
                // Type 1 sends only the network port and type 2 sends port, hops and max seconds;
                // any other type sends none of V1..V3.
                switch (eobj.Type)
                {
                    case 1: // Poll
                    xobj.COMTEST.COMTEST_V1 = eobj.NetworkPort.ToString();
                    xobj.COMTEST.COMTEST_V1L = xobj.COMTEST.COMTEST_V1.Length;
                    break;
                case 2: // trace route
                    xobj.COMTEST.COMTEST_V1 = eobj.Port.ToString();
                    xobj.COMTEST.COMTEST_V1L = xobj.COMTEST.COMTEST_V1.Length;
                    xobj.COMTEST.COMTEST_V2 = eobj.Hops.ToString();
                    xobj.COMTEST.COMTEST_V2L = xobj.COMTEST.COMTEST_V2.Length;
                    xobj.COMTEST.COMTEST_V3 = eobj.MaxSeconds.ToString();
                    xobj.COMTEST.COMTEST_V3L = xobj.COMTEST.COMTEST_V3.Length;
                    break;
                }

                string textPayloadCmd = string.Empty;
                xobj.GetEPACommandPayload(ref textPayloadCmd);

                // setup host paket structure
                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 81,       // COMTEST
                    PacketType = 1,         // DeviceScoped
                    PayloadData = textPayloadCmd,
                    Status = RoomRObject.STATUS_DIRTY,
                };

                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForCommunicationTestCmd", ex.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   C O N N E C T
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForConnect(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CConnect eobj = irobj as CConnect;
                CAUTHCmd xobj = new CAUTHCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj);

                // Get the Command String and put it in the packet structure

                xobj.GetEPACommandPayload(ref epaCommandString);

                // Create the new common packet structure as a container for the Command string and optional Audio data.

                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 43,
                    PacketType = CommPacketStructure.HOST_PACKET,
                    PayloadData = epaCommandString,
                    Status = RoomRObject.STATUS_DIRTY
                };

                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForConnect", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   C R O S S O V E R   F I L T E R   C M D
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForCrossoverFilterCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CCrossoverFilterCmd eobj = irobj as CCrossoverFilterCmd;
                CFILTERCmd xobj = new CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj, Kernel);

                // Get the Command String and put it in the packet structure

                xobj.GetEPACommandPayload(ref epaCommandString);

                // Create the new common packet structure as a container for the Command string and optional Audio data.

                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 5,
                    PacketType = CommPacketStructure.NETWORK_DEVICE_PACKET,
                    PayloadData = epaCommandString,
                    Status = RoomRObject.STATUS_DIRTY,
                };

                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForCrossoverFilterCmd", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   D A N T E   G L O B A L   P O R T   C M D
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForDanteGlobalPortCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CDanteGlobalPortCmd eobj = irobj as CDanteGlobalPortCmd;

                // One router packet is built per known device, each carrying that device's name.
                if (Kernel != null)
                {
                    foreach (CTimpDeviceProps oTimpDevice in Kernel.TimpDevicePropObjs)
                    {
                        CGPCmd xobj = new CGPCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj, oTimpDevice.Name);

                        // Get the Command String and put it in the packet structure

                        xobj.GetEPACommandPayload(ref epaCommandString);

                        // Create the new common packet structure as a container for the Command string and optional Audio data.

                        CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                        {
                            CommandType = 22,
                            PacketType = CommPacketStructure.ROUTER_PACKET,
                            PayloadData = epaCommandString,
                            Status = RoomRObject.STATUS_DIRTY,
                        };

                        // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                        epaPacket.Add(cps.GetDataStream());
                    }
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForDanteGlobalPortCmd", "Kernel is null", LogLevel.Error);
                    retVal = false;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDanteGlobalPortCmd", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   D E L E T E   F I L E S
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForDeleteFiles(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CDeleteFiles eobj = irobj as CDeleteFiles;
                if (Kernel != null)
                {
                    CDELFILECmd xobj = new CDELFILECmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj);

                    // Get the Command String and put it in the packet structure

                    xobj.GetEPACommandPayload(ref epaCommandString);

                    // Create the new common packet structure as a container for the Command string and optional Audio data.

                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = 18,
                        PacketType = CommPacketStructure.HOST_PACKET,
                        PayloadData = epaCommandString,
                        Status = RoomRObject.STATUS_DIRTY,
                    };

                    // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                    epaPacket.Add(cps.GetDataStream());
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForDeleteFiles", "Kernel is null", LogLevel.Error);
                    retVal = false;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDeleteFiles", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   D I S C O V E R Y
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForDiscovery(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CDiscovery eobj = irobj as CDiscovery;
                CDISCCmd xobj = new CDISCCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj);

                // Get the Command String and put it in the packet structure

                xobj.GetEPACommandPayload(ref epaCommandString);

                // Create the new common packet structure as a container for the Command string and optional Audio data.

                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 42,
                    PacketType = CommPacketStructure.HOST_PACKET,
                    PayloadData = epaCommandString,
                    Status = RoomRObject.STATUS_DIRTY,
                };

                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());

                // Output for test only; the packet was already added before this call.
                cps.OutputTranslatedString(false, true);	// For Test
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDiscovery", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   D I V I D E R   S T A T E   C H A N G E
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForDividerStateChange(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CDividerStateChange eobj = irobj as CDividerStateChange;
                // Up to two room commands come out of a divider change; null slots are skipped, so
                // zero, one or two packets are produced.
                CROOMCmd[] xobj = new CROOMCmd[2]; 
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj);

                for (int i = 0; i < xobj.Length; i++)
                {
                    if (xobj[i] != null)
                    {
                        // Get the Command String and put it in the packet structure

                        xobj[i].GetEPACommandPayload(ref epaCommandString);

                        // Create the new common packet structure as a container for the Command string and optional Audio data.

                        CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                        {
                            CommandType = 50, // same as DIVSET
                            PacketType = CommPacketStructure.HOST_PACKET,
                            PayloadData = epaCommandString,
                            Status = RoomRObject.STATUS_DIRTY,
                        };

                        // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                        epaPacket.Add(cps.GetDataStream());
                    }
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   E T H E R N E T   U P D A T E
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForEthernetUpdateCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CEthernetUpdateCmd eobj = irobj as CEthernetUpdateCmd;
                CBOXCmd xobj = new CBOXCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj, Kernel);

                // Get the Command String and put it in the packet structure

                xobj.GetEPACommandPayload(ref epaCommandString);

                // Create the new common packet structure as a container for the Command string and optional Audio data.

                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 12,
                    PacketType = CommPacketStructure.HOST_PACKET,
                    PayloadData = epaCommandString,
                    Status = RoomRObject.STATUS_DIRTY,
                };

                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFeedbackControl", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   F E E D B A C K   C O N T R O L
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForFeedbackControl(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CFeedbackControl eobj = irobj as CFeedbackControl;
                CFBECmd xobj = new CFBECmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj, Kernel);

                // Get the Command String and put it in the packet structure

                xobj.GetEPACommandPayload(ref epaCommandString);

                // Create the new common packet structure as a container for the Command string and optional Audio data.

                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 56,
                    PacketType = CommPacketStructure.HOST_PACKET,
                    PayloadData = epaCommandString,
                    Status = RoomRObject.STATUS_DIRTY,
                };

                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFeedbackControl", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// G E T   E P A   F O R   F I R M W A R E   U P D A T E
        /// </summary>
        /// <param name="irobj">RmrProtocol_V10.IRCommand, the RoomR command</param>
        /// <param name="epaPacket">System.Collections.Generic.List<byte[]>, RoomR command translated to EPA command as byte[]</param>
        /// <returns>bool</returns>
        private bool GetEPAForFirmwareUpdate(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string epaCommandString = string.Empty;

                // Convert the incoming RoomR command to an EPA command
                CFirmwareUpdate eobj = irobj as CFirmwareUpdate;
                CDNLOADCmd xobj = new CDNLOADCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref xobj);

                // Get the Command String and put it in the packet structure

                xobj.GetEPACommandPayload(ref epaCommandString);

                // Create the new common packet structure as a container for the Command string and optional Audio data.

                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 15,
                    PacketType = CommPacketStructure.ROUTER_PACKET,
                    PayloadData = epaCommandString,
                    Status = RoomRObject.STATUS_DIRTY,
                };

                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpdate", ex.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Builds the full erase command as a fixed STACK command with parameter 8 set to "1" on
        /// bus 1. It has no payload of its own, and the cast only checks the command type.
        /// </summary>
        private bool GetEPAForFullEraseCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                // Convert the incoming RoomR command to an EPA command
                CFullEraseCmd eobj = (CFullEraseCmd)irobj;	// parameterless (void payload)
                CSTACKCmd xobj = new CSTACKCmd();
                xobj.STACK.STACK_BN = 1;
                xobj.STACK.STACK_PN = 8;
                xobj.STACK.STACK_PV = "1";
                // The length field must match STACK_PV.
                xobj.STACK.STACK_PVL = xobj.STACK.STACK_PV.Length;

                // Get the Command String and put it in the packet structure
                string epaCommandString = string.Empty;
                xobj.GetEPACommandPayload(ref epaCommandString);

                // setup host paket structure
                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 24, // fat edp packet cmd type 0x18 = 24-dec = STACK
                    PacketType = 1, // DeviceScoped
                    PayloadData = epaCommandString,
                    Status = RoomRObject.STATUS_DIRTY,
                };

                // Grab the byte[] stream and add it to the epaPacket List<byte[]>
                epaPacket.Add(cps.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForCommunicationTestCmd", ex.Message, LogLevel.Error);
                retVal = false;
            }

            return retVal;
        }
    }
}
