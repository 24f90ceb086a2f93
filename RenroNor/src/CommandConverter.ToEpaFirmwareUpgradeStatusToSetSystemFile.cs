/*
 * Translates RmrProtocol_V10 command objects into DaldaVan EPA packets and appends the serialized
 * bytes to the caller's epaPacket list. Each method casts the incoming IRCommand to its concrete
 * type and has E2RCommon.CopyRoomRCmdToEPACmd fill one or more DaldaVan command objects. It then
 * gets each object's payload string through GetEPACommandPayload and wraps it in a
 * CommPacketStructure built from E2RCommon and Kernel, with a command type, a packet type and
 * status 1, before GetDataStream turns it into bytes. The bool result reports success, and
 * exceptions are caught, reported through E2RCommon.ThrowNotImplementedException with a log level,
 * and turned into false. The list is only ever appended to, so packets added before a failure stay
 * in it.
 */
using System;
using System.Collections.Generic;
using RmrProtocol_V10;

namespace RenroNor
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Emits one CLOADSTAT response packet per device in Kernel.TimpDevicePropObjs, passing
        /// each device's Name to the copy so each payload carries that device's name. With three
        /// devices the list grows by three byte arrays. With none it grows by nothing and the
        /// method still returns true.
        /// </summary>
        bool GetEPAForFirmwareUpgradeStatus(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Starts true; only the Kernel check and the catch set it false.
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CFirmwareUpgradeStatus _robj = irobj as CFirmwareUpgradeStatus;
                // Kernel supplies the device list, so without it no packet is built and the method
                // reports an error and returns false.
                if (Kernel != null)
                {
                    foreach (CTimpDeviceProps item in Kernel.TimpDevicePropObjs)
                    {
                        // A fresh CLOADSTAT object per device, so fields copied for one device are
                        // not held in the object used for the next.
                        DaldaVan.CLOADSTATCmd _eptObj = new DaldaVan.CLOADSTATCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, item.Name);
                        _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                        CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                        _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CLOADSTAT;
                        // Sent with the Response packet type rather than Command.
                        _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Response;
                        _comPkt.PayloadData = _epaPayloadData;
                        // Status is set to 1 for every packet built in this file.
                        _comPkt.Status = 1;
                        // GetDataStream is called only after all fields are set, so the bytes
                        // reflect the final command type, packet type and payload.
                        epaPacket.Add(_comPkt.GetDataStream());
                    }
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpgradeStatus", "Kernel is null", Slf.LogLevel.ERROR);
                    _retVal = false;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpgradeStatus", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Builds a single CGATE command packet. The copy receives "*" as its name argument where
        /// the firmware status method passes a device name.
        /// </summary>
        bool GetEPAForGatePresence(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                // If irobj is not a CGatePresenceCmd, the as cast yields null and that null is
                // what the copy helper receives.
                CGatePresenceCmd _robj = irobj as CGatePresenceCmd;
                {
                    DaldaVan.CGATECmd _eptObj = new DaldaVan.CGATECmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, "*");
                    // The payload comes back through the ref string and is then placed into the
                    // packet.
                    _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                    CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CGATE;
                    _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                    _comPkt.PayloadData = _epaPayloadData;
                    _comPkt.Status = 1;
                    epaPacket.Add(_comPkt.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForAudioPresence", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Produces CEP command packets from a two-slot array that CopyRoomRCmdToEPACmd fills using
        /// Kernel. One packet is added per array element, in array order.
        /// </summary>
        bool GetEPAForGatingGroupMembership(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CGatingGroupMembership _robj = irobj as CGatingGroupMembership;
                // The array elements start out null. If one is still null when the loop reaches
                // it, calling GetEPACommandPayload throws a NullReferenceException, which the
                // catch turns into false, while any packet built from an earlier element stays in
                // epaPacket.
                DaldaVan.CEPCmd[] _eptObj = new DaldaVan.CEPCmd[2];
                E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, Kernel);
                foreach (DaldaVan.CEPCmd item in _eptObj)
                {
                    // Each element's payload is written into the string declared before the loop,
                    // then placed in a new CommPacketStructure.
                    item.GetEPACommandPayload(ref _epaPayloadData);
                    CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CEP;
                    _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                    _comPkt.PayloadData = _epaPayloadData;
                    _comPkt.Status = 1;
                    epaPacket.Add(_comPkt.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDiscovery", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Builds one CUPLOAD response packet from a CGetLiveValues command.
        /// </summary>
        bool GetEPAForGetLiveValues(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CGetLiveValues _robj = irobj as CGetLiveValues;
                if (Kernel != null)
                {
                    DaldaVan.CUPLOADCmd _eptObj = new DaldaVan.CUPLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj);
                    _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                    CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CUPLOAD;
                    // Response packet type, as also used here for CLOADSTAT and CWAIT.
                    _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Response;
                    _comPkt.PayloadData = _epaPayloadData;
                    _comPkt.Status = 1;
                    epaPacket.Add(_comPkt.GetDataStream());
                }
                else
                {
                    // Builds the same CUPLOAD response as the branch above, so the output does not
                    // depend on whether Kernel is set. Kernel is still handed to
                    // CommPacketStructure here while null.
                    DaldaVan.CUPLOADCmd _eptObj = new DaldaVan.CUPLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj);
                    _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                    CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CUPLOAD;
                    _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Response;
                    _comPkt.PayloadData = _epaPayloadData;
                    _comPkt.Status = 1;
                    epaPacket.Add(_comPkt.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetLiveValues", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Same CUPLOAD response shape as GetEPAForGetLiveValues, filled from a CGetLog command.
        /// </summary>
        bool GetEPAForGetLog(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CGetLog _robj = irobj as CGetLog;
                if (Kernel != null)
                {
                    DaldaVan.CUPLOADCmd _eptObj = new DaldaVan.CUPLOADCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj);
                    _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                    CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CUPLOAD;
                    _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Response;
                    _comPkt.PayloadData = _epaPayloadData;
                    _comPkt.Status = 1;
                    epaPacket.Add(_comPkt.GetDataStream());
                }
                else
                {
                    // Same packet as the branch where Kernel is set.
                    DaldaVan.CUPLOADCmd _eptObj = new DaldaVan.CUPLOADCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj);
                    _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                    CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CUPLOAD;
                    _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Response;
                    _comPkt.PayloadData = _epaPayloadData;
                    _comPkt.Status = 1;
                    epaPacket.Add(_comPkt.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetLog", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// The command type here is not fixed. GetGetValuePayloadFomPacket returns the payload and
        /// reports the command type through a ref byte, and both go into one Response packet.
        /// </summary>
        bool GetEPAForGetValue(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CGetValue _robj = irobj as CGetValue;

                // Starts at 0 and stays 0 as the packet's command type unless the helper assigns a
                // value.
                byte commandtype = 0;
                _epaPayloadData = GetGetValuePayloadFomPacket(_robj, ref commandtype);

                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                // The byte widens implicitly to the uint property.
                _comPkt.CommandType = commandtype;
                _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Response;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                epaPacket.Add(_comPkt.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetValue", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Wraps a CHeartBeat in a single CHEARTBEAT packet of Command type.
        /// </summary>
        bool GetEPAForHeartBeat(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CHeartBeat _robj = irobj as CHeartBeat;
                DaldaVan.CHEARTBEATCmd _eptObj = new DaldaVan.CHEARTBEATCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj);
                _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CHEARTBEAT;
                _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                epaPacket.Add(_comPkt.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Horn, notch, pass and PEQ filter commands all map to the same CFILTER command type. Only
        /// the source type given to CopyRoomRCmdToEPACmd differs, and each of them passes Kernel to
        /// the copy.
        /// </summary>
        bool GetEPAForHornFilterCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CHornFilterCmd _robj = irobj as CHornFilterCmd;
                DaldaVan.CFILTERCmd _eptObj = new DaldaVan.CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, Kernel);
                _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CFILTER;
                _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                epaPacket.Add(_comPkt.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHornFilterCmd", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Chooses the EPA form of an identify request from the type of the last node in its
        /// location path. When IdentifyCP2 is true it builds a CBOX packet filled using Kernel;
        /// otherwise it builds a CEP packet filled using vtable. Exactly one packet is added on
        /// success either way.
        /// </summary>
        bool GetEPAForIdentify(IRCommand irobj, ref List<byte[]> epaPacket, CVTable vtable)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CIdentify _robj = irobj as CIdentify;
                // Created before the branch, so both paths share the packet fields set after it.
                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);

                if (IdentifyCP2(_robj) == true)
                {
                    DaldaVan.CBOXCmd _eptObj = new DaldaVan.CBOXCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, Kernel);
                    _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CBOX;
                }
                else
                {
                    DaldaVan.CEPCmd _eptObj = new DaldaVan.CEPCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, vtable);
                    _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CEP;
                }
                // A query goes out as a Response packet type, anything else as a Command.
                _comPkt.PacketType = _robj.Query ? (uint)DaldaVan.Constants.EPacketType.Response : (uint)DaldaVan.Constants.EPacketType.Command;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                epaPacket.Add(_comPkt.GetDataStream());

            } catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Returns true when the Type of the last IDNode in robj.LocationID is 1104, 1148 or 60003,
        /// or lies between 60005 and 60022. For example, 60010 gives true, while 60004 and 60023
        /// give false. An empty IDNode array makes the index -1 and throws
        /// IndexOutOfRangeException, and a null robj throws NullReferenceException. Neither is
        /// caught here, so both reach the caller's catch.
        /// </summary>
        bool IdentifyCP2(CIdentify robj)
        {
            bool _retVal = false;
            // The node's Type is cast to the enum and back to int, so the switch below compares
            // raw numeric values.
            RmrProtocol_V10.Constants.EDataType _LastIDnodeType = (RmrProtocol_V10.Constants.EDataType)robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;
            int _typeValue = (int)_LastIDnodeType;

            switch (_typeValue)
            {
                case 1104:
                case 1148:
                case 60003:
                    _retVal = true;
                    break;
                default:
                    // Both bounds are inclusive.
                    if (_typeValue >= 60005 && _typeValue <= 60022)
                    {
                        _retVal = true;
                    }
                    break;
            }

            return _retVal;
        }

        /// <summary>
        /// Lets CopyRoomRCmdToEPACmd fill a list of CBOX commands from the address change, then
        /// sends each one as its own Command packet in list order. An empty list adds nothing and
        /// returns true.
        /// </summary>
        bool GetEPAForIPAddressChanged(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                CIPAddressChanged _robj = irobj as CIPAddressChanged;
                List<DaldaVan.CBOXCmd> _eptObjs = new List<DaldaVan.CBOXCmd>();
                E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObjs);
                foreach (DaldaVan.CBOXCmd item in _eptObjs)
                {
                    // Declared inside the loop, so each item's GetEPACommandPayload call starts
                    // from an empty string.
                    string _epaPayloadData = string.Empty;
                    item.GetEPACommandPayload(ref _epaPayloadData);
                    CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CBOX;
                    _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                    _comPkt.PayloadData = _epaPayloadData;
                    _comPkt.Status = 1;
                    epaPacket.Add(_comPkt.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Turns a macro delay into one CWAIT packet, sent with the Response packet type.
        /// </summary>
        bool GetEPAForMacroDelay(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CMacroDelay _robj = irobj as CMacroDelay;
                DaldaVan.CWAITCmd _eptObj = new DaldaVan.CWAITCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj);
                _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CWAIT;
                _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Response;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                epaPacket.Add(_comPkt.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMacroDelay", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Picks the EPA form by checking in order: MatrixCmdType of MTX, then output cross-point
        /// type SWC, both giving a CMTX packet, then CPT, giving a CEP packet. Any other
        /// combination adds nothing and returns false. In every branch the packet type is Response
        /// for queries and Command otherwise.
        /// </summary>
        bool GetEPAForMatrixCmd(IRCommand irobj, ref List<byte[]> epaPacket, CVTable vtable)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CMatrixCmd _robj = irobj as CMatrixCmd;
                // If irobj was not a CMatrixCmd, _robj is null, this read throws, and the catch
                // returns false.
                if (_robj.MatrixCmdType == (byte)CMatrixCmd.EMatrixCmdType.MTX)
                {
                    DaldaVan.CMTXCmd _eptObj = new DaldaVan.CMTXCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, Kernel, vtable);
                    // CopyRoomRCmdToEPACmd can replace the object with null through the ref.
                    // Returning straight away skips the error log and adds no packet.
                    if (_eptObj == null)
                    {
                        //can happen for Matrix cross-point translation to EPA otherwise than 'x'
                        return false;
                    }
                    _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                    CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CMTX;
                    _comPkt.PacketType = _robj.Query ? (uint)DaldaVan.Constants.EPacketType.Response : (uint)DaldaVan.Constants.EPacketType.Command;
                    _comPkt.PayloadData = _epaPayloadData;
                    _comPkt.Status = 1;
                    epaPacket.Add(_comPkt.GetDataStream());
                }
                else if (_robj.OutputRefCpt.OutputRefCrosspointType == (byte)CMatrixCmd.ESwcType.SWC)
                {
                    // Reached only when MatrixCmdType is not MTX. This SWC case builds the same
                    // CMTX packet as the MTX case, with the same null check after the copy. A null
                    // OutputRefCpt makes the condition above throw, which ends as false in the
                    // catch.
                    DaldaVan.CMTXCmd _eptObj = new DaldaVan.CMTXCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, Kernel, vtable);
                    if (_eptObj == null)
                    {
                        //can happen for Matrix cross-point translation to EPA otherwise than 'x'
                        return false;
                    }
                    _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                    CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CMTX;
                    _comPkt.PacketType = _robj.Query ? (uint)DaldaVan.Constants.EPacketType.Response : (uint)DaldaVan.Constants.EPacketType.Command;
                    _comPkt.PayloadData = _epaPayloadData;
                    _comPkt.Status = 1;
                    epaPacket.Add(_comPkt.GetDataStream());
                }
                else if (_robj.OutputRefCpt.OutputRefCrosspointType == (byte)CMatrixCmd.ECptType.CPT)
                {
                    // The CPT case goes through the CEP command instead of CMTX.
                    DaldaVan.CEPCmd _eptObj = new DaldaVan.CEPCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, Kernel, vtable);
                    _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                    CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CEP;
                    _comPkt.PacketType = _robj.Query ? (uint)DaldaVan.Constants.EPacketType.Response : (uint)DaldaVan.Constants.EPacketType.Command;
                    _comPkt.PayloadData = _epaPayloadData;
                    _comPkt.Status = 1;
                    epaPacket.Add(_comPkt.GetDataStream());
                }
                else
                {
                    // Neither MTX nor a recognised cross-point type, so no packet is added and the
                    // result is false, with no log entry.
                    _retVal = false;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMatrixCmd", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Builds one CMETERTABLE command packet, with both Kernel and vtable given to the copy.
        /// </summary>
        bool GetEPAForMeterCmd(IRCommand irobj, ref List<byte[]> epaPacket, CVTable vtable)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CMeterCmd _robj = irobj as CMeterCmd;
                DaldaVan.CMETERTABLECmd _eptObj = new DaldaVan.CMETERTABLECmd();
                E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, Kernel, vtable);
                _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CMETERTABLE;
                _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                epaPacket.Add(_comPkt.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMeterCmd", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Builds CBOX packets for a network change by setting the BOX fields directly instead of
        /// calling CopyRoomRCmdToEPACmd. WIRELESS yields one packet from the first block and WIRED
        /// one from the second. LTE matches both conditions, so it yields two, with the first
        /// block's packet first. Any other NetworkType adds nothing and still returns true.
        /// </summary>
        bool GetEPAForNetworkUpdate(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CNetworkUpdate _robj = irobj as CNetworkUpdate;
                // The box name is read from Kernel for the command's location at index 0 and cast
                // to string. A null Kernel or a non-string value throws here, before any packet is
                // built, and the catch returns false.
                string boxName = (string)Kernel.GetValue(_robj.LocationID, 0);

                if (_robj.NetworkType == (byte)CNetworkUpdate.ENetworkType.WIRELESS ||
                    _robj.NetworkType == (byte)CNetworkUpdate.ENetworkType.LTE)
                {
                    DaldaVan.CBOXCmd _eptObj = new DaldaVan.CBOXCmd();
                    _eptObj.BOX.BOX_BXN = boxName;
                    // Length fields are taken from the strings just assigned, so each stays in
                    // step with its value. A null boxName would throw here.
                    _eptObj.BOX.BOX_BXNL = _eptObj.BOX.BOX_BXN.Length;
                    _eptObj.BOX.BOX_BN = 6;
                    _eptObj.BOX.BOX_PN = 8;
                    // With BOX_PV set to "1", BOX_PVL on the next line becomes 1.
                    _eptObj.BOX.BOX_PV = "1";
                    _eptObj.BOX.BOX_PVL = _eptObj.BOX.BOX_PV.Length;
                    _eptObj.GetEPACommandPayload(ref _epaPayloadData);

                    CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CBOX;
                    _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                    _comPkt.PayloadData = _epaPayloadData;
                    _comPkt.Status = 1;
                    epaPacket.Add(_comPkt.GetDataStream());
                }

                // Not an else, so for LTE both this block and the one above run.
                if (_robj.NetworkType == (byte)CNetworkUpdate.ENetworkType.WIRED ||
                    _robj.NetworkType == (byte)CNetworkUpdate.ENetworkType.LTE)
                {
                    DaldaVan.CBOXCmd _eptObj = new DaldaVan.CBOXCmd();
                    _eptObj.BOX.BOX_BXN = boxName;
                    _eptObj.BOX.BOX_BXNL = _eptObj.BOX.BOX_BXN.Length;
                    // This block differs from the one above only in its BOX_BN and BOX_PN values.
                    _eptObj.BOX.BOX_BN = 16;
                    _eptObj.BOX.BOX_PN = 3;
                    _eptObj.BOX.BOX_PV = "1";
                    _eptObj.BOX.BOX_PVL = _eptObj.BOX.BOX_PV.Length;
                    _eptObj.GetEPACommandPayload(ref _epaPayloadData);

                    CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                    _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CBOX;
                    _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                    _comPkt.PayloadData = _epaPayloadData;
                    _comPkt.Status = 1;
                    epaPacket.Add(_comPkt.GetDataStream());
                }

            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMacroDelay", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// CFILTER command packet from a notch filter command, built as for the horn filter.
        /// </summary>
        bool GetEPAForNotchFilterCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CNotchFilterCmd _robj = irobj as CNotchFilterCmd;
                DaldaVan.CFILTERCmd _eptObj = new DaldaVan.CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, Kernel);
                _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CFILTER;
                _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                epaPacket.Add(_comPkt.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForNotchFilterCmd", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Builds a CROOMCHNG EventNotify packet from a new CROOMCmd without reading irobj, and
        /// appends it. _retVal starts false and nothing sets it true, so the method returns false
        /// in every case, including after the packet was added.
        /// </summary>
        bool GetEPAForPartitionPresetChange(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = false;
            try
            {
                string _epaPayloadData = string.Empty;
                DaldaVan.CROOMCmd _eptObj = new DaldaVan.CROOMCmd();
                // No CopyRoomRCmdToEPACmd call comes before this, so the payload comes from a
                // CROOMCmd in its freshly constructed state.
                _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CROOMCHNG;
                _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.EventNotify;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                epaPacket.Add(_comPkt.GetDataStream());
            }
            catch (Exception ex)
            {
                // The catch logs but leaves the result at false.
                E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", ex.Message, Slf.LogLevel.ERROR);
            }
            // Logged at DEBUG on every path, whether the try finished or an exception was caught.
            E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", "Not translating on purpose.", Slf.LogLevel.DEBUG);
            return _retVal;
        }

        /// <summary>
        /// CFILTER command packet from a pass filter command, built as for the horn filter.
        /// </summary>
        bool GetEPAForPassFilterCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CPassFilterCmd _robj = irobj as CPassFilterCmd;
                DaldaVan.CFILTERCmd _eptObj = new DaldaVan.CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, Kernel);
                _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CFILTER;
                _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                epaPacket.Add(_comPkt.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPassFilterCmd", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// CFILTER command packet from a PEQ filter command, built as for the horn filter.
        /// </summary>
        bool GetEPAForPeqFilterCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CPeqFilterCmd _robj = irobj as CPeqFilterCmd;
                DaldaVan.CFILTERCmd _eptObj = new DaldaVan.CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, Kernel);
                _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CFILTER;
                _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                epaPacket.Add(_comPkt.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// One CRAMP command packet, with Kernel given to the copy.
        /// </summary>
        bool GetEPAForRamp(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CRamp _robj = irobj as CRamp;
                DaldaVan.CRAMPCmd _eptObj = new DaldaVan.CRAMPCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, Kernel);
                _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CRAMP;
                _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                epaPacket.Add(_comPkt.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// One CRFSCAN command packet, with Kernel given to the copy.
        /// </summary>
        bool GetEPAForRFScanCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CRFScanCmd _robj = irobj as CRFScanCmd;
                DaldaVan.CRFSCANCmd _eptObj = new DaldaVan.CRFSCANCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, Kernel);
                _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CRFSCAN;
                _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                epaPacket.Add(_comPkt.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Dispatches on the run command's CommandType byte, compared against EPayloadType values.
        /// CMCCF and CMCCFDOUBLE both produce a CMCCF packet, CROOMCHNG produces a CROOMCHNG packet
        /// and CEBUSSATU a CEBUSSATU packet. Only the CMCCF case sets PacketType (Response). The
        /// other three leave it as CommPacketStructure's constructor set it.
        /// </summary>
        bool GetEPAForRunCommand(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CRunCommand _robj = irobj as CRunCommand;
                // If irobj was not a CRunCommand, _robj is null and this read throws, which the
                // catch turns into false.
                switch (_robj.CommandType)
                {
                    case (byte)DaldaVan.Constants.EPayloadType.CMCCF:
                        {
                            CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                            DaldaVan.CMCCFCmd _eptObj = new DaldaVan.CMCCFCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj);
                            _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                            _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CMCCF;
                            _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Response;
                            _comPkt.PayloadData = _epaPayloadData;
                            _comPkt.Status = 1;
                            epaPacket.Add(_comPkt.GetDataStream());
                        }
                       
                        break;
                    case (byte)DaldaVan.Constants.EPayloadType.CROOMCHNG:
                        {
                            // Unlike GetEPAForPartitionPresetChange, this CROOMCHNG packet is
                            // filled from the run command by the copy helper.
                            CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                            DaldaVan.CROOMCmd _eptObj = new DaldaVan.CROOMCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj);
                            _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                            _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CROOMCHNG;
                            _comPkt.PayloadData = _epaPayloadData;
                            _comPkt.Status = 1;
                            epaPacket.Add(_comPkt.GetDataStream());
                           }
                       
                        break;
                    case (byte)DaldaVan.Constants.EPayloadType.CEBUSSATU:
                        {
                            CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                            DaldaVan.CEBUSSATUCmd _eptObj = new DaldaVan.CEBUSSATUCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj);
                            _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                            _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CEBUSSATU;
                            _comPkt.PayloadData = _epaPayloadData;
                            _comPkt.Status = 1;
                            epaPacket.Add(_comPkt.GetDataStream());
                        }
 
                        break;
                    case (byte)DaldaVan.Constants.EPayloadType.CMCCFDOUBLE:
                        {
                            CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                            DaldaVan.CMCCFCmd _eptObj = new DaldaVan.CMCCFCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj);
                            // The length field is set from the message after the copy and before
                            // the payload is generated, so the payload uses the length of the
                            // message just copied in. A null MCCF_MSG would throw here and end as
                            // false.
                            _eptObj.MCCF.MCCF_MSGL = _eptObj.MCCF.MCCF_MSG.Length;
                            _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                            _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CMCCF;
                            _comPkt.PayloadData = _epaPayloadData;
                            _comPkt.Status = 1;
                            epaPacket.Add(_comPkt.GetDataStream());
                          } 
                        break;
                    default:
                        // Unknown types are logged at WARN with their enum name; a value with no
                        // EPayloadType member prints as its number. No packet is added.
                        E2RCommon.ThrowNotImplementedException("GetEPAForRunCommand", 
                            EPPT2RoomRCommon.MyFormat("Command Type {0} not implemented", ((DaldaVan.Constants.EPayloadType)_robj.CommandType).ToString()), 
                            Slf.LogLevel.WARN);
                        _retVal = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForRunCommand", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Builds one CEPR command packet but appends it only when the generated payload is not
        /// empty. An empty payload is logged as an error and returns false with epaPacket
        /// unchanged.
        /// </summary>
        bool GetEPAForSetRelativeValue(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CSetRelativeValue _robj = irobj as CSetRelativeValue;
                DaldaVan.CEPRCmd _eptObj = new DaldaVan.CEPRCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj, Kernel);
                _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CEPR;
                _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                // The packet fields are already set above. This check only decides whether
                // GetDataStream is called and its bytes added.
                if (_epaPayloadData != string.Empty)
                {
                    epaPacket.Add(_comPkt.GetDataStream());
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", "Set value payload is empty", Slf.LogLevel.ERROR);
                    _retVal = false;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

        /// <summary>
        /// Turns a system file set command into one CDNLOAD command packet.
        /// </summary>
        bool GetEPAForSetSystemFile(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool _retVal = true;
            try
            {
                string _epaPayloadData = string.Empty;
                CSetSystemFileCmd _robj = irobj as CSetSystemFileCmd;
                DaldaVan.CDNLOADCmd _eptObj = new DaldaVan.CDNLOADCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(_robj, ref _eptObj);
                _eptObj.GetEPACommandPayload(ref _epaPayloadData);
                CommPacketStructure _comPkt = new CommPacketStructure(this.E2RCommon, Kernel);
                _comPkt.CommandType = (uint)DaldaVan.Constants.ECommandType.CDNLOAD;
                _comPkt.PacketType = (uint)DaldaVan.Constants.EPacketType.Command;
                _comPkt.PayloadData = _epaPayloadData;
                _comPkt.Status = 1;
                epaPacket.Add(_comPkt.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetSystemFile", ex.Message, Slf.LogLevel.ERROR);
                _retVal = false;
            }
            return _retVal;
        }

    }

}
