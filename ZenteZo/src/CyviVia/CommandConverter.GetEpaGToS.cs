/*
 * Turns individual protocol command objects into outgoing packet byte arrays, with one converter
 * method per command kind. Most methods follow the same path. They cast the IRCommand to its
 * concrete type and create a matching EPA command object. E2RCommon.CopyRoomRCmdToEPACmd fills
 * that object from the source command, sometimes also given Kernel, a vtable or a device name, and
 * GetEPACommandPayload produces the payload string. That string is wrapped in a
 * CommPacketStructure with a payload type, a packet type and status sOK, and the bytes from
 * GetDataStream are appended to the caller's list. The list is shared by reference and only ever
 * appended to, so packets added before a failure stay in it. Each method reports exceptions
 * through E2RCommon.ThrowNotImplementedException and sets its result to false.
 */
using System;
using System.Collections.Generic;
using ZenteZo;
using RmrProtocol_V10;
using Constants = ZenteZo.Constants;
using NewConstants = RmrProtocol_V10.Constants;

namespace CyviVia
{
    internal partial class CommandConverter
    {
        /// <summary>
        /// Values of CRunCommand.CommandType that GetEPAForRunCommand recognises. They are compared
        /// as ints, so a number no member uses, such as 3, goes to that method's default branch.
        /// </summary>
        private enum RunCommandType
        {
            MCCF = 0,
            ROOM = 1,
            MCCFTest = 2,
            EBUSSATU = 4
        }

        /// <summary>
        /// Turns a log request into one UPLOAD command packet sent as ptCommand. Both branches of
        /// the Kernel test run the same steps, so the output does not depend on whether Kernel is
        /// set. In the else branch the packet structure is constructed with a null Kernel.
        /// </summary>
        private bool GetEPAForGetLog(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string payload = string.Empty;
                // as yields null when irobj is another command type, and that null is handed on to
                // CopyRoomRCmdToEPACmd, so the outcome depends on that helper.
                var cmd = irobj as CGetLog;
                if (Kernel != null)
                {
                    var eParam = new CUPLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam);
                    eParam.GetEPACommandPayload(ref payload);

                    var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = (byte) Constants.EPayloadType.UPLOADCmd,
                        PacketType = (byte) Constants.EPacketType.ptCommand,
                        PayloadData = payload,
                        Status = (uint) Constants.EStatus.sOK
                    };
                    // GetDataStream gives the bytes of the filled structure, and those bytes are
                    // what the caller receives in epaPacket.
                    epaPacket.Add(cmdStruct.GetDataStream());
                }
                else
                {
                    var eParam = new CUPLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam);
                    eParam.GetEPACommandPayload(ref payload);

                    var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = (byte) Constants.EPayloadType.UPLOADCmd,
                        PacketType = (byte) Constants.EPacketType.ptCommand,
                        PayloadData = payload,
                        Status = (uint) Constants.EStatus.sOK
                    };
                    epaPacket.Add(cmdStruct.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                // Reports the failing method and message, and sets the result to false. Nothing is
                // appended after the point where the exception occurred.
                E2RCommon.ThrowNotImplementedException("GetEPAForGetLog", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Unlike most converters here, the payload type is not fixed. GetGetValuePayloadFomPacket
        /// returns the payload string and sets epayType through its ref argument, and that byte
        /// becomes the packet's CommandType. The request always goes out as ptCommand.
        /// </summary>
        private bool GetEPAForGetValue(IRCommand irobj,
            ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string value2Get = string.Empty;
                var cmd = irobj as CGetValue;
                // Starts at 0 and keeps that value only if the helper does not assign it, in which
                // case the packet carries command type 0.
                byte epayType = 0;

                // Must run before the packet is built, because both the payload and epayType used
                // below come from this call.
                value2Get = GetGetValuePayloadFomPacket(cmd, ref epayType);

                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = epayType,
                    PacketType = (byte) Constants.EPacketType.ptCommand,
                    PayloadData = value2Get,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetValue", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Wraps a heartbeat as a HEARTBEAT packet of type ptData rather than ptCommand.
        /// </summary>
        private bool GetEPAForHeartBeat(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string heartbeatPayload = string.Empty;
                var heartbeatCmd = irobj as CHeartBeat;
                var heartbeatEPACmd = new CHEARTBEATCmd
                {

                };
                // Fills the empty EPA command from the source heartbeat. The payload string below
                // is produced only from what this copy sets.
                E2RCommon.CopyRoomRCmdToEPACmd(heartbeatCmd, ref heartbeatEPACmd);
                heartbeatEPACmd.GetEPACommandPayload(ref heartbeatPayload);

                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.HEARTBEATCmd,
                    PacketType = (byte) Constants.EPacketType.ptData,
                    PayloadData = heartbeatPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// One of five filter converters (horn, notch, pass, PEQ, shelving). All of them map to a
        /// CFILTERCmd and a FILTER packet of type ptData, and all copy with Kernel. They differ
        /// only in the source type cast from irobj, which selects the CopyRoomRCmdToEPACmd
        /// overload.
        /// </summary>
        private bool GetEPAForHornFilterCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CHornFilterCmd;
                var eParam = new CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel);
                eParam.GetEPACommandPayload(ref cmdPayload);

                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.FILTERCmd,
                    PacketType = (byte) Constants.EPacketType.ptData,
                    PayloadData = cmdPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHornFilterCmd", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Sends an identify either as a BOX command or as an EP command, with the choice made by
        /// IdentifyCP2 from the target's location. The BOX path copies with Kernel and the EP path
        /// with the supplied vtable. A query (cmd.Query true) is sent as ptCommand and anything
        /// else as ptData.
        /// </summary>
        private bool GetEPAForIdentify(IRCommand irobj, ref List<byte[]> epaPacket, CVTable vtable)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CIdentify;
                // The packet structure is created before the branch, so each branch only has to
                // set CommandType. The remaining fields are filled after the branch for both
                // cases.
                CommPacketStructure inCmdStruct = new CommPacketStructure(E2RCommon, Kernel);
                // cmd is dereferenced inside IdentifyCP2, so an irobj of another type gives a null
                // reference there, which the catch below turns into false.
                if (IdentifyCP2(cmd))
                {
                    var eParam = new CBOXCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel);
                    eParam.GetEPACommandPayload(ref cmdPayload);
                    inCmdStruct.CommandType = (byte)Constants.EPayloadType.BOXCmd;

                }
                else
                {
                    var eParam = new CEPCmd();
                    // The EP path takes the caller's vtable rather than Kernel, unlike the BOX
                    // path above.
                    E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, vtable);
                    eParam.GetEPACommandPayload(ref cmdPayload);
                    inCmdStruct.CommandType = (byte) Constants.EPayloadType.EPCmd;
                }
                // For example, Query true gives ptCommand and Query false gives ptData, whichever
                // payload type was chosen above.
                inCmdStruct.PacketType = (byte)((cmd.Query) ? Constants.EPacketType.ptCommand : Constants.EPacketType.ptData);
                inCmdStruct.PayloadData = cmdPayload;
                inCmdStruct.Status = (uint)Constants.EStatus.sOK;;
                
                epaPacket.Add(inCmdStruct.GetDataStream());
                
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Returns true when the Type of the last node in the identify's LocationID path is one of
        /// the listed numbers, and false for any other type. Only the last IDNode is read. An empty
        /// IDNode array makes the index -1 and throws IndexOutOfRangeException, which reaches the
        /// caller's catch.
        /// </summary>
        private bool IdentifyCP2(CIdentify robj)
        {
            var isCP2 = false;
            // The Type is cast to int to match the integer case labels. All listed values fall
            // through to one shared assignment, and unlisted values leave isCP2 false.
            switch ((int)(robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type))
            {
                case 1104:
                case 1148:
                case 60003:
                case 60005:
                case 60006:
                case 60007:
                case 60008:
                case 60009:
                case 60010:
                case 60011:
                case 60012:
                case 60013:
                case 60014:
                case 60015:
                case 60016:
                case 60017:
                case 60018:
                case 60019:
                case 60020:
                case 60021:
                case 60022:
                    isCP2 = true;
                    break;
            }
            return isCP2;
        }

        /// <summary>
        /// Can yield several packets from one source command. CopyRoomRCmdToEPACmd fills a list of
        /// BOX commands, and each entry becomes its own ptData packet, in list order. An empty list
        /// adds nothing and still returns true.
        /// </summary>
        private bool GetEPAForIPAddressChanged(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            var isSuccess = true;
            try
            {
                var cmd = irobj as CIPAddressChanged;

                // Created empty and filled by the copy through its ref argument.
                var eParameters = new List<CBOXCmd>();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParameters);
                foreach (var eParam in eParameters)
                {
                    // Declared inside the loop, so each entry's payload starts from an empty
                    // string.
                    string eParamsPayLoad = string.Empty;
                    eParam.GetEPACommandPayload(ref eParamsPayLoad);

                    var cmdStruct = new CommPacketStructure(E2RCommon, Kernel);
                    cmdStruct.CommandType = (byte)Constants.EPayloadType.BOXCmd;
                    cmdStruct.PacketType = (byte)Constants.EPacketType.ptData;
                    cmdStruct.PayloadData = eParamsPayLoad;
                    cmdStruct.Status = (uint)Constants.EStatus.sOK;
                    // If a later entry throws, the packets already appended for earlier entries
                    // remain in the caller's list while the method returns false.
                    epaPacket.Add(cmdStruct.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Converts a macro delay into a WAIT command sent as ptCommand.
        /// </summary>
        private bool GetEPAForMacroDelay(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string payload = string.Empty;
                var cmd = irobj as CMacroDelay;
                var eParam = new CWAITCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam);
                eParam.GetEPACommandPayload(ref payload);

                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.WAITCmd,
                    PacketType = (byte) Constants.EPacketType.ptCommand,
                    PayloadData = payload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMacroDelay", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Chooses the output using two fields in order. MatrixCmdType 0 always gives an MTX
        /// packet. Otherwise OutputRefCpt.OutputRefCrosspointType 2 gives MTX and 1 gives EP. Any
        /// other crosspoint type, for example MatrixCmdType 1 with crosspoint type 3, appends
        /// nothing, logs nothing and returns false. In every sending branch, Query selects
        /// ptCommand and its absence ptData, and the copy receives both Kernel and vtable.
        /// </summary>
        private bool GetEPAForMatrixCmd(IRCommand irobj, ref List<byte[]> epaPacket, CVTable vtable)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CMatrixCmd;

                // Tested first, so OutputRefCpt is never read when MatrixCmdType is 0. A null cmd
                // throws here and is caught below.
                if (cmd.MatrixCmdType == 0)
                {
                    //ptMTX
                    var eParam = new CMTXCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel, vtable);
                    eParam.GetEPACommandPayload(ref cmdPayload);
                    var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = (byte) Constants.EPayloadType.MTXCmd,
                        PayloadData = cmdPayload,
                        Status = (uint) Constants.EStatus.sOK
                    };
                    cmdStruct.PacketType = (byte) (cmd.Query
                        ? Constants.EPacketType.ptCommand
                        : Constants.EPacketType.ptData);
                    epaPacket.Add(cmdStruct.GetDataStream());
                }
                else if (cmd.OutputRefCpt.OutputRefCrosspointType == 2)
                {
                    //ptMTX
                    var eParam = new CMTXCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel, vtable);
                    eParam.GetEPACommandPayload(ref cmdPayload);
                    var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = (byte) Constants.EPayloadType.MTXCmd
                    };
                    cmdStruct.PacketType = (byte) (cmd.Query
                        ? Constants.EPacketType.ptCommand
                        : Constants.EPacketType.ptData);
                    cmdStruct.PayloadData = cmdPayload;
                    cmdStruct.Status = (uint) Constants.EStatus.sOK;
                    epaPacket.Add(cmdStruct.GetDataStream());
                }
                else if (cmd.OutputRefCpt.OutputRefCrosspointType == 1)
                {
                    // ptEP
                    var eParam = new CEPCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel, vtable);
                    eParam.GetEPACommandPayload(ref cmdPayload);
                    var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = (byte) Constants.EPayloadType.EPCmd
                    };
                    cmdStruct.PacketType = (byte) (cmd.Query
                        ? Constants.EPacketType.ptCommand
                        : Constants.EPacketType.ptData);
                    cmdStruct.PayloadData = cmdPayload;
                    cmdStruct.Status = (uint) Constants.EStatus.sOK;
                    epaPacket.Add(cmdStruct.GetDataStream());
                }

                else
                {
                    // Leaves epaPacket untouched, so the caller sees only the false result with no
                    // log entry.
                    isSuccess = false;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMatrixCmd", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Maps a meter request to a METERTABLE packet of type ptData. Like Identify and Matrix, it
        /// needs the vtable parameter, which goes to the copy together with Kernel.
        /// </summary>
        private bool GetEPAForMeterCmd(IRCommand irobj, ref List<byte[]> epaPacket, CVTable vtable)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CMeterCmd;
                var eParam = new CMETERTABLECmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel, vtable);
                eParam.GetEPACommandPayload(ref cmdPayload);
                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.METERTABLECmd,
                    PacketType = (byte) Constants.EPacketType.ptData,
                    PayloadData = cmdPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMeterCmd", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Uses the same FILTER mapping as the other filter converters, starting from a notch
        /// filter source.
        /// </summary>
        private bool GetEPAForNotchFilterCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CNotchFilterCmd;
                var eParam = new CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel);
                eParam.GetEPACommandPayload(ref cmdPayload);
                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.FILTERCmd,
                    PacketType = (byte) Constants.EPacketType.ptData,
                    PayloadData = cmdPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForNotchFilterCmd", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Builds a ROOM packet of type ptApp from a new CROOMCmd, and irobj is never read.
        /// Whatever happens in the try, the method then logs a warning that it does not translate
        /// and returns false. A caller relying on the result therefore treats this command as not
        /// converted, even though one packet may already be in epaPacket.
        /// </summary>
        private bool GetEPAForPartitionPresetChange(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            try
            {
                var cmdPayload = string.Empty;
                var eParam = new CROOMCmd();
                // No copy from irobj precedes this call, so the payload comes only from the state
                // CROOMCmd has after construction.
                eParam.GetEPACommandPayload(ref cmdPayload);
                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.ROOMCmd,
                    PacketType = (byte) Constants.EPacketType.ptApp,
                    PayloadData = cmdPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                // This catch leaves the result alone, because the method returns false on every
                // path.
                E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", ex.Message, Slf.LogLevel.LOG_ERROR);
            }

            // Runs both after a successful try and after a caught exception.
            E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", "Not translating on purpose.", Slf.LogLevel.LOG_WARNING);
            return false;
        }

        /// <summary>
        /// Uses the same FILTER mapping as the other filter converters, starting from a pass filter
        /// source.
        /// </summary>
        private bool GetEPAForPassFilterCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CPassFilterCmd;
                var eParam = new CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel);
                eParam.GetEPACommandPayload(ref cmdPayload);
                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.FILTERCmd,
                    PacketType = (byte) Constants.EPacketType.ptData,
                    PayloadData = cmdPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPassFilterCmd", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Uses the same FILTER mapping as the other filter converters, starting from a PEQ filter
        /// source.
        /// </summary>
        private bool GetEPAForPeqFilterCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CPeqFilterCmd;
                var eParam = new CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel);
                eParam.GetEPACommandPayload(ref cmdPayload);
                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.FILTERCmd,
                    PacketType = (byte) Constants.EPacketType.ptData,
                    PayloadData = cmdPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Converts a ramp into a RAMP packet of type ptData, copying with Kernel.
        /// </summary>
        private bool GetEPAForRamp(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            var isSuccess = true;
            try
            {
                var cmdPayload = string.Empty;
                var cmd = irobj as CRamp;
                var eParam = new CRAMPCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel);
                eParam.GetEPACommandPayload(ref cmdPayload);
                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.RAMPCmd,
                    PacketType = (byte) Constants.EPacketType.ptData,
                    PayloadData = cmdPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Converts an RF scan request into an RFSCAN packet of type ptData, copying with Kernel.
        /// </summary>
        private bool GetEPAForRFScanCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CRFScanCmd;
                var eParam = new CRFSCANCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel);
                eParam.GetEPACommandPayload(ref cmdPayload);
                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.RFSCANCmd,
                    PacketType = (byte) Constants.EPacketType.ptData,
                    PayloadData = cmdPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Dispatches on CRunCommand.CommandType against RunCommandType. MCCF and MCCFTest both
        /// produce MCCF packets, ROOM produces a ROOM packet and EBUSSATU an EBUSSATU packet, one
        /// packet per call. Only the MCCF branch sets PacketType (ptCommand). The other branches
        /// leave it as the CommPacketStructure constructor set it.
        /// </summary>
        private bool GetEPAForRunCommand(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CRunCommand;
                // A null cmd, from an irobj of another type, throws here and ends in the catch.
                switch (cmd.CommandType)
                {
                    case (int) RunCommandType.MCCF:
                    {
                        var inCmdStruct = new CommPacketStructure(E2RCommon, Kernel);
                        var eParam = new CMCCFCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam);
                        eParam.GetEPACommandPayload(ref cmdPayload);
                        inCmdStruct.CommandType = (byte) Constants.EPayloadType.MCCFCmd;
                        inCmdStruct.PacketType = (byte) Constants.EPacketType.ptCommand;
                        inCmdStruct.PayloadData = cmdPayload;
                        inCmdStruct.Status = (uint) Constants.EStatus.sOK;
                        epaPacket.Add(inCmdStruct.GetDataStream());
                    }
                        break;
                    case (int) RunCommandType.ROOM:
                    {
                        var inCmdStruct = new CommPacketStructure(E2RCommon, Kernel);
                        var eParam = new CROOMCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam);
                        eParam.GetEPACommandPayload(ref cmdPayload);
                        inCmdStruct.CommandType = (byte)Constants.EPayloadType.ROOMCmd;
                        inCmdStruct.PayloadData = cmdPayload;
                        inCmdStruct.Status = (uint)Constants.EStatus.sOK;
                        epaPacket.Add(inCmdStruct.GetDataStream());
                    }
                        break;
                    case (int) RunCommandType.EBUSSATU:
                    {
                        var inCmdStruct = new CommPacketStructure(E2RCommon, Kernel);
                        var eParam = new CEBUSSATUCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam);
                        eParam.GetEPACommandPayload(ref cmdPayload);
                        inCmdStruct.CommandType = (byte) Constants.EPayloadType.EBUSSATUCmd;
                        inCmdStruct.PayloadData = cmdPayload;
                        inCmdStruct.Status = (uint) Constants.EStatus.sOK;
                        epaPacket.Add(inCmdStruct.GetDataStream());
                    }
                        break;
                    case (int) RunCommandType.MCCFTest:
                    {
                        var inCmdStruct = new CommPacketStructure(E2RCommon, Kernel);
                        var eParam = new CMCCFCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam);
                        // Only the test variant does this. The message length field is recomputed
                        // from the copied message's length before the payload is generated,
                        // because the payload is built from the command's current fields. Moving
                        // this after GetEPACommandPayload would leave the copied length in the
                        // packet.
                        eParam.MCCF.MCCF_MSGL = E2RCommon.AdjustStringLength(eParam.MCCF.MCCF_MSG.Length);
                        eParam.GetEPACommandPayload(ref cmdPayload);
                        inCmdStruct.CommandType = (byte) Constants.EPayloadType.MCCFCmd;
                        inCmdStruct.PayloadData = cmdPayload;
                        inCmdStruct.Status = (uint) Constants.EStatus.sOK;
                        epaPacket.Add(inCmdStruct.GetDataStream());
                    }
                        break;
                    default:
                        // Unknown values such as 3 are reported and give false without adding a
                        // packet. The text names the number through Constants.EPayloadType, not
                        // RunCommandType. The label shown is therefore that enum's member name for
                        // the value, or the bare number if no member has it.
                        E2RCommon.ThrowNotImplementedException(
                            "GetEPAForRunCommand",
                            EPPT2RoomRCommon.MyFormat("Command Type {0} not implemented",
                                ((Constants.EPayloadType) cmd.CommandType).ToString()),
                            Slf.LogLevel.LOG_ERROR);
                        isSuccess = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForRunCommand", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Converts a relative value change into an EPR packet of type ptData, copying with Kernel.
        /// The packet is sent only when the generated payload is non-empty.
        /// </summary>
        private bool GetEPAForSetRelativeValue(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            var isSuccess = true;
            try
            {
                var cmdPayload = string.Empty;
                var cmd = irobj as CSetRelativeValue;
                var eParam = new CEPRCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel);
                eParam.GetEPACommandPayload(ref cmdPayload);
                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.EPRCmd,
                    PacketType = (byte) Constants.EPacketType.ptData,
                    PayloadData = cmdPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                // The packet structure is already built, but its bytes are appended only for a
                // non-empty payload. An empty payload is reported and the method returns false
                // with nothing added.
                if (cmdPayload != string.Empty)
                    epaPacket.Add(cmdStruct.GetDataStream());
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", "Set value payload is empty",
                        Slf.LogLevel.LOG_ERROR);
                    isSuccess = false;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Wraps a system file as a DNLOAD packet of type ptData. GetEPAForCommitProjectFile
        /// produces the same packet type from a project commit.
        /// </summary>
        private bool GetEPAForSetSystemFile(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                var cmdPayload = string.Empty;
                var cmd = irobj as CSetSystemFileCmd;
                var eParam = new CDNLOADCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam);
                eParam.GetEPACommandPayload(ref cmdPayload);
                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.DNLOADCmd,
                    PacketType = (byte) Constants.EPacketType.ptData,
                    PayloadData = cmdPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetSystemFile", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Produces the same DNLOAD ptData packet as the system file converter, filled from a
        /// CCommitProjectFile source.
        /// </summary>
        private bool GetEPAForCommitProjectFile(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CCommitProjectFile;
                var eParam = new CDNLOADCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam);
                eParam.GetEPACommandPayload(ref cmdPayload);
                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte)Constants.EPayloadType.DNLOADCmd,
                    PacketType = (byte)Constants.EPacketType.ptData,
                    PayloadData = cmdPayload,
                    Status = (uint)Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetSystemFile", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// One set value can become several packets. GetSetValuePayloadFomPacket returns a sequence
        /// of payload strings and sets, through its ref argument, a single epayType that all of
        /// them share. Each non-empty payload becomes its own ptData packet, in order.
        /// </summary>
        private bool GetEPAForSetValue(IRCommand irobj,
            ref List<byte[]> epaPacket, bool fromMacro)
        {
            var isSuccess = true;
            try
            {
                var cmd = irobj as CSetValue;
                byte epayType = 0;

                // fromMacro is only passed through here, and any effect it has on the payloads is
                // decided in that helper.
                var tabdParams = GetSetValuePayloadFomPacket(cmd, ref epayType, fromMacro);
                foreach (var setValPayLoad in tabdParams)
                {
                    var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = epayType,
                        PacketType = (byte) Constants.EPacketType.ptData,
                        PayloadData = setValPayLoad,
                        Status = (uint) Constants.EStatus.sOK
                    };
                    // A null or empty payload is skipped with an error and makes the whole call
                    // return false, but the loop continues. For payloads A, empty, B, the list
                    // gains packets for A and B and the method still returns false.
                    if (setValPayLoad != null && setValPayLoad != string.Empty)
                        epaPacket.Add(cmdStruct.GetDataStream());
                    else
                    {
                        E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", "Set value payload is empty",
                            Slf.LogLevel.LOG_ERROR);
                        isSuccess = false;
                    }
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", ex.Message,
                    Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Uses the same FILTER mapping as the other filter converters, starting from a shelving
        /// filter source.
        /// </summary>
        private bool GetEPAForShelvingFilterCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CShelvingFilterCmd;
                var eParam = new CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel);
                eParam.GetEPACommandPayload(ref cmdPayload);
                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.FILTERCmd,
                    PacketType = (byte) Constants.EPacketType.ptData,
                    PayloadData = cmdPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForShelvingFilterCmd", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Sends the stack clock as a CLOCK packet. The packet type follows ToDevice rather than a
        /// query flag: ToDevice true gives ptData and false gives ptCommand.
        /// </summary>
        private bool GetEPAForStackDateTime(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CStackDateTimeCmd;
                var eParam = new CCLOCKCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam);
                eParam.GetEPACommandPayload(ref cmdPayload);
                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.CLOCKCmd,
                    PacketType =
                        (byte) (cmd.ToDevice ? Constants.EPacketType.ptData : Constants.EPacketType.ptCommand),
                    PayloadData = cmdPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForStackDateTime", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Converts a system check into a SYSTEMCHECK packet sent as ptCommand, copying with
        /// Kernel.
        /// </summary>
        private bool GetEPAForSystemChecks(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CSystemChecks;
                var eParam = new CSYSTEMCHECKCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, Kernel);
                eParam.GetEPACommandPayload(ref cmdPayload);

                var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte) Constants.EPayloadType.SYSTEMCHECKCmd,
                    PacketType = (byte) Constants.EPacketType.ptCommand,
                    PayloadData = cmdPayload,
                    Status = (uint) Constants.EStatus.sOK
                };
                epaPacket.Add(cmdStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForStackDateTime", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Produces factory default packets, all of type ptCommand. With Kernel set, it emits one
        /// packet per device name: first every device in Kernel.TimpDevicePropObjs, then every
        /// device in Kernel.HuddleDeviceProps. With two devices in the first and one in the second,
        /// that is three packets in that order. If both collections are empty, nothing is added and
        /// the result is still true. Without Kernel, a single packet is built with "*" in place of
        /// a device name.
        /// </summary>
        private bool GetEPAForSystemDefault(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool isSuccess = true;
            try
            {
                string cmdPayload = string.Empty;
                var cmd = irobj as CSystemDefault;

                // send the factory default to each of the devices in the core
                if (Kernel != null)
                {
                    // cmdPayload is declared once outside the loops and passed by ref to every
                    // GetEPACommandPayload call, so each device's payload is written into the same
                    // variable.
                    foreach (var device in Kernel.TimpDevicePropObjs)
                    {
                        var eParam = new CFACTORYDEFAULTCmd();
                        // The device name given to the copy is what makes each packet in this loop
                        // differ from the next.
                        E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, device.Name);
                        eParam.GetEPACommandPayload(ref cmdPayload);
                        var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                        {
                            CommandType = (byte) Constants.EPayloadType.FACTORYDEFAULTCmd,
                            PacketType = (byte) Constants.EPacketType.ptCommand,
                            PayloadData = cmdPayload,
                            Status = (uint) Constants.EStatus.sOK
                        };
                        epaPacket.Add(cmdStruct.GetDataStream());
                    }

                    foreach (var device in Kernel.HuddleDeviceProps)
                    {
                        var eParam = new CFACTORYDEFAULTCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, device.Name);
                        eParam.GetEPACommandPayload(ref cmdPayload);
                        var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                        {
                            CommandType = (byte) Constants.EPayloadType.FACTORYDEFAULTCmd,
                            PacketType = (byte) Constants.EPacketType.ptCommand,
                            PayloadData = cmdPayload,
                            Status = (uint) Constants.EStatus.sOK
                        };
                        epaPacket.Add(cmdStruct.GetDataStream());
                    }
                }
                else
                {
                    var eParam = new CFACTORYDEFAULTCmd();
                    // "*" takes the position a device name has in the loops above, since without
                    // Kernel there is no device list to walk.
                    E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref eParam, "*");
                    eParam.GetEPACommandPayload(ref cmdPayload);
                    var cmdStruct = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = (byte) Constants.EPayloadType.FACTORYDEFAULTCmd,
                        PacketType = (byte) Constants.EPacketType.ptCommand,
                        PayloadData = cmdPayload,
                        Status = (uint) Constants.EStatus.sOK
                    };
                    epaPacket.Add(cmdStruct.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSystemDefault", ex.Message, Slf.LogLevel.LOG_ERROR);
                isSuccess = false;
            }
            return isSuccess;
        }
    }
}
