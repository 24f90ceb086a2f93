/*
 * Converts RoomR protocol commands (RmrProtocol_V10.IRCommand) into EPA byte packets that are sent
 * to a device. Each GetEPAFor method casts the incoming command to one concrete class. An
 * E2RCommon.CopyRoomRCmdToEPACmd overload then fills a matching EPA command object, and that
 * object produces its payload string. The string is wrapped in a CommPacketStructure whose command
 * type, packet type and status are set per method, and GetDataStream turns it into bytes. Every
 * method shares the class's E2RCommon and Kernel, some also take a caller-supplied CVTable, and a
 * few fold several packets into one out array with CombineArrays.
 */
using System;
using System.Collections.Generic;
using SyneLia;
using RmrProtocol_V10;
using Slf;
using static SyneLia.Constants;
using static RmrProtocol_V10.RoomRCmdData;
using static RmrProtocol_V10.Constants;
using EPayloadType = SyneLia.Constants.EPayloadType;
using EPacketType = RmrProtocol_V10.RoomRCmdData.EPacketType;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Constants = RmrProtocol_V10.Constants;

namespace VelviRix
{
    partial class CommandConverter
    {
        /// <summary>
        /// Builds the packets for a gating group membership command from two CEPCmd slots. The
        /// two-element array goes by ref to the copy overload that also takes the kernel, which
        /// fills it. Each element is then serialized in array order and wrapped as an EPCmd packet
        /// of type EPAToDevice with status Doing. The out array starts null and grows by one packet
        /// per pass, so the caller receives both packets in one buffer.
        /// </summary>
        private bool GetEPAForGatingGroupMembership(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CGatingGroupMembership robj = irobj as CGatingGroupMembership;

                // Fixed at two slots, and the copy step below works on exactly this array, so the
                // length decides how many packets are emitted.
                CEPCmd[] epaCommands = new CEPCmd[2];

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCommands, this.Kernel);

                // An element left null by the copy step makes the payload call throw, which lands
                // in the catch and yields false.
                foreach (var epaCmd in epaCommands)
                {
                    // epaPayload is declared once outside the loop and handed by ref on each pass.
                    epaCmd.GetEPACommandPayload(ref epaPayload);

                    CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                    {
                        CommandType = (uint)EPayloadType.EPCmd,
                        PacketType = (uint)EPacketType.EPAToDevice,
                        PayloadData = epaPayload,
                        Status = (uint)Status.Doing
                    };

                    // CombineArrays receives the bytes gathered so far (null on the first pass)
                    // and this packet's stream. Its result replaces epaPacket, so the packets end
                    // up in array order.
                    epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
                }

            }
            catch (Exception e)
            {
                // Any failure along the chain ends here and the method reports false. That
                // includes a null robj when irobj is not a CGatingGroupMembership.
                E2RCommon.ThrowNotImplementedException("GetEPAForDiscovery", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }


        /// <summary>
        /// Produces a single UPLOADCmd packet for a live-values request, typed EPAToDeviceCmd with
        /// status Doing. The CGetLiveValues is copied into a fresh CUPLOADCmd through the overload
        /// without a kernel argument, and the serialized payload becomes the packet data.
        /// </summary>
        private bool GetEPAForGetLiveValues(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CGetLiveValues robj = irobj as CGetLiveValues;

                if (this.Kernel != null)
                {
                    CUPLOADCmd epaCmd = new CUPLOADCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                    epaCmd.GetEPACommandPayload(ref epaPayload);

                    CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                    {
                        CommandType = (uint)EPayloadType.UPLOADCmd,
                        PacketType = (uint)EPacketType.EPAToDeviceCmd,
                        PayloadData = epaPayload,
                        Status = (uint)Status.Doing
                    };

                    epaPacket = packetStruct.GetDataStream();
                }
                else
                {
                    CUPLOADCmd epaCmd = new CUPLOADCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                    epaCmd.GetEPACommandPayload(ref epaPayload);

                    CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                    {
                        CommandType = (uint)EPayloadType.UPLOADCmd,
                        PacketType = (uint)EPacketType.EPAToDeviceCmd,
                        PayloadData = epaPayload,
                        Status = (uint)Status.Doing
                    };

                    epaPacket = packetStruct.GetDataStream();
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetLiveValues", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Builds a single packet for a CGetLog source in the same way as the live-values
        /// translation. A CUPLOADCmd is filled by the kernel-less copy overload and wrapped as an
        /// UPLOADCmd packet of type EPAToDeviceCmd with status Doing. Which copy overload runs is
        /// fixed at compile time by robj's declared type, CGetLog here, not by irobj's runtime
        /// type.
        /// </summary>
        private bool GetEPAForGetLog(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CGetLog robj = irobj as CGetLog;

                if (this.Kernel != null)
                {
                    CUPLOADCmd epaCmd = new CUPLOADCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                    epaCmd.GetEPACommandPayload(ref epaPayload);

                    CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                    {
                        CommandType = (uint)EPayloadType.UPLOADCmd,
                        PacketType = (uint)EPacketType.EPAToDeviceCmd,
                        PayloadData = epaPayload,
                        Status = (uint)Status.Doing
                    };

                    epaPacket = packetStruct.GetDataStream();
                }
                else
                {
                    CUPLOADCmd epaCmd = new CUPLOADCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                    epaCmd.GetEPACommandPayload(ref epaPayload);

                    CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                    {
                        CommandType = (uint)EPayloadType.UPLOADCmd,
                        PacketType = (uint)EPacketType.EPAToDeviceCmd,
                        PayloadData = epaPayload,
                        Status = (uint)Status.Doing
                    };

                    epaPacket = packetStruct.GetDataStream();
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetLog", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }


        /// <summary>
        /// Translates a get-value request whose EPA command kind is not fixed in this method.
        /// GetGetValuePayloadFomPacket both builds the payload and chooses the command type. This
        /// method only wraps the result as an EPAToDeviceCmd packet with status Doing.
        /// </summary>
        private bool GetEPAForGetValue(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CGetValue robj = irobj as CGetValue;
                // Starts at zero and is overwritten through the ref argument; the packet below
                // uses whatever value the helper leaves in it.
                byte commandType = 0;

                epaPayload = GetGetValuePayloadFomPacket(robj, ref commandType);

                // The byte widens implicitly to the uint CommandType property.
                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = commandType,
                    PacketType = (uint)EPacketType.EPAToDeviceCmd,
                    PayloadData = epaPayload,
                    Status = (uint)Status.Doing
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetValue", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }



        /// <summary>
        /// Wraps a heartbeat as a HEARTBEATCmd packet. Unlike the request-style translations, it
        /// goes out with packet type EPAToDevice and status OK rather than Doing.
        /// </summary>
        private bool GetEPAForHeartBeat(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CHeartBeat robj = irobj as CHeartBeat;

                CHEARTBEATCmd epaCmd = new CHEARTBEATCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.HEARTBEATCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket =packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Turns horn filter commands into a generic FILTERCmd packet (EPAToDevice, status OK). The
        /// notch, pass, PEQ and shelving translations below produce the same packet kind. They
        /// differ only in the source class, which selects a different CopyRoomRCmdToEPACmd overload
        /// through robj's declared type.
        /// </summary>
        private bool GetEPAForHornFilterCmd(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CHornFilterCmd robj = irobj as CHornFilterCmd;

                CFILTERCmd epaCmd = new CFILTERCmd();

                // The kernel is passed to the copy overload while it fills the filter fields. Keep
                // robj typed as CHornFilterCmd: declaring it as IRCommand would bind a different
                // overload or fail to compile.
                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, Kernel);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.FILTERCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHornFilterCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Builds an identify packet and picks between two EPA command kinds by the kind of node
        /// being identified. CP2 and CPE devices, as decided by IdentifyCP2, get a BOXCmd filled
        /// with the kernel. Everything else gets an EPCmd filled with the caller's vtable. In both
        /// cases the Query flag sets the packet type and the status is Doing.
        /// </summary>
        private bool GetEPAForIdentify(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket, CVTable vtable)
        {
            var retval = true;
            epaPacket = null;

            try
            {
                var epaPayload = string.Empty;
                var robj = irobj as CIdentify;
                // Created before the branch so each branch only has to set CommandType; the
                // remaining fields are set once after the branch.
                var packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel);

                // IdentifyCP2 reads robj's location nodes, so a null robj or an empty node list
                // throws here and is handled by the catch below.
                if (IdentifyCP2(robj))
                {
                    var epaCmd = new CBOXCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, Kernel);

                    epaCmd.GetEPACommandPayload(ref epaPayload);

                    packetStruct.CommandType = (uint)EPayloadType.BOXCmd;
                }
                else
                {
                    var epaCmd = new CEPCmd();

                    // This path uses the vtable overload instead of the kernel one, and it is the
                    // only place the vtable parameter is read.
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, vtable);

                    epaCmd.GetEPACommandPayload(ref epaPayload);

                    packetStruct.CommandType = (uint)EPayloadType.EPCmd;
                }

                // A query goes out as EPAToDeviceCmd and a plain identify as EPAToDevice; for
                // example, robj.Query == true yields EPAToDeviceCmd.
                packetStruct.PacketType = (uint)(robj.Query ? EPacketType.EPAToDeviceCmd : EPacketType.EPAToDevice);
                packetStruct.PayloadData = epaPayload;
                packetStruct.Status = (uint)Status.Doing;

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Decides whether an identify target belongs to the CP2 or CPE device families, using only
        /// the type of the last node in robj.LocationID.IDNode. Twelve data types return true, six
        /// CP2 and six CPE variants, and any other type returns false.
        /// </summary>
        private bool IdentifyCP2(CIdentify robj)
        {
            var retval = false;

            // Only the last node is treated as the identified device, so earlier path nodes play
            // no part. An empty IDNode array gives index -1 and throws IndexOutOfRangeException,
            // which the caller's catch turns into a false result.
            EDataType type = (EDataType)robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;

            switch (type)
            {
                case EDataType.DTYPE_BOX_CP2:
                case EDataType.DTYPE_MATRIX_CP2:
                case EDataType.DTYPE_AE_CP2:
                case EDataType.DTYPE_REMOTE_LCD_CP2:
                case EDataType.DTYPE_LCDPANEL_CP2:
                case EDataType.DTYPE_CP2_ADMIN:
                case EDataType.DTYPE_BOX_CPE:
                case EDataType.DTYPE_MATRIX_CPE:
                case EDataType.DTYPE_AE_CPE:
                case EDataType.DTYPE_REMOTE_LCD_CPE:
                case EDataType.DTYPE_LCDPANEL_CPE:
                case EDataType.DTYPE_CPE_ADMIN:
                    // For example, a last node of type DTYPE_MATRIX_CPE falls through the case
                    // labels to here, so GetEPAForIdentify sends a BOXCmd rather than an EPCmd.
                    retval = true;
                    break;
                default:
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Turns an IP address change into one BOXCmd packet per entry that the copy step places in
        /// the list. Every packet is typed EPAToDevice with status Doing, and they are folded into
        /// one out array in list order.
        /// </summary>
        private bool GetEPAForIPAddressChanged(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {

                CIPAddressChanged robj = irobj as CIPAddressChanged;
                List<CBOXCmd> epaCmds = new List<CBOXCmd>();

                // The list is passed by ref, so the copy overload may fill it or replace it. If
                // the list ends up empty, epaPacket stays null and the method still returns true.
                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmds);

                foreach (var epaCmd in epaCmds)
                {
                    // A fresh empty payload string is used for each command, so each packet's
                    // payload starts from empty.
                    string epaPayload = string.Empty;

                    epaCmd.GetEPACommandPayload(ref epaPayload);

                    CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                    {
                        CommandType = (uint)EPayloadType.BOXCmd,
                        PacketType = (uint)EPacketType.EPAToDevice,
                        PayloadData = epaPayload,
                        Status = (uint)Status.Doing
                    };

                    epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Turns macro delays into a WAITCmd packet, typed EPAToDeviceCmd with status Doing, filled
        /// by the kernel-less copy overload.
        /// </summary>
        private bool GetEPAForMacroDelay(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CMacroDelay robj = irobj as CMacroDelay;

                CWAITCmd epaCmd = new CWAITCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.WAITCmd,
                    PacketType = (uint)EPacketType.EPAToDeviceCmd,
                    PayloadData = epaPayload,
                    Status = (uint)Status.Doing
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMacroDelay", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Maps matrix commands to one of two EPA command kinds. A crosspoint break-through always
        /// becomes an MTXCmd. Otherwise the output reference crosspoint type decides: ORIndex
        /// becomes an MTXCmd and ORRef becomes an EPCmd. Each built packet carries status Doing and
        /// takes its packet type from the Query flag, and each copy overload receives both the
        /// kernel and the vtable.
        /// </summary>
        private bool GetEPAForMatrixCmd(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket, CVTable vtable)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CMatrixCmd robj = irobj as CMatrixCmd;
                CommPacketStructure packetStruct;

                // Checked first, so a break-through command never reads OutputRefCpt. For any
                // other matrix command type OutputRefCpt is read, and a null value there throws
                // into the catch.
                if (robj.MatrixCmdType == (uint)EMatrixCmdType.CrosspointBreakThru)
                {
                    CMTXCmd epaCmd = new CMTXCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, Kernel, vtable);

                    epaCmd.GetEPACommandPayload(ref epaPayload);

                    packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                    {
                        CommandType = (uint)EPayloadType.MTXCmd,
                        PayloadData = epaPayload,
                        Status = (uint)Status.Doing
                    };

                    // Assigned after the initializer, with the same outcome as setting it inside:
                    // Query true gives EPAToDeviceCmd, false gives EPAToDevice.
                    packetStruct.PacketType = (uint)(robj.Query ? EPacketType.EPAToDeviceCmd : EPacketType.EPAToDevice);

                    epaPacket = packetStruct.GetDataStream();
                }
                else if (robj.OutputRefCpt.OutputRefCrosspointType == (uint)EOutputRefCrosspointType.ORIndex)
                {
                    // Reached when MatrixCmdType is not a break-through and the crosspoint is
                    // addressed by index; it takes the same MTXCmd path as a break-through.
                    CMTXCmd epaCmd = new CMTXCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, Kernel, vtable);

                    epaCmd.GetEPACommandPayload(ref epaPayload);

                    packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                    {
                        CommandType = (uint)EPayloadType.MTXCmd,
                        PacketType = (uint)(robj.Query ? EPacketType.EPAToDeviceCmd : EPacketType.EPAToDevice),
                        PayloadData = epaPayload,
                        Status = (uint)Status.Doing
                    };

                    epaPacket = packetStruct.GetDataStream();
                }
                else if (robj.OutputRefCpt.OutputRefCrosspointType == (uint)EOutputRefCrosspointType.ORRef)
                {
                    // A crosspoint addressed by reference is expressed as an EPCmd instead of an
                    // MTXCmd, while packet type and status follow the same rules.
                    CEPCmd epaCmd = new CEPCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, Kernel, vtable);

                    epaCmd.GetEPACommandPayload(ref epaPayload);

                    packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                    {
                        CommandType = (uint)EPayloadType.EPCmd,
                        PacketType = (uint)(robj.Query ? EPacketType.EPAToDeviceCmd : EPacketType.EPAToDevice),
                        PayloadData = epaPayload,
                        Status = (uint)Status.Doing
                    };

                    epaPacket = packetStruct.GetDataStream();
                }
                else
                {
                    // Any other crosspoint type leaves epaPacket null and returns false without a
                    // log entry.
                    retval = false;
                }

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMatrixCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Turns meter commands into a METERTABLECmd packet, typed EPAToDevice with status Doing.
        /// The copy overload receives both the kernel and the caller's vtable.
        /// </summary>
        private bool GetEPAForMeterCmd(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket, CVTable vtable)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CMeterCmd robj = irobj as CMeterCmd;

                CMETERTABLECmd epaCmd = new CMETERTABLECmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd,Kernel, vtable);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.METERTABLECmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.Doing
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMeterCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Notch filters share the FILTERCmd packet layout of the other filter translations
        /// (EPAToDevice, status OK); the CNotchFilterCmd declaration picks the copy overload.
        /// </summary>
        private bool GetEPAForNotchFilterCmd(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CNotchFilterCmd robj = irobj as CNotchFilterCmd;

                CFILTERCmd epaCmd = new CFILTERCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, Kernel);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.FILTERCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForNotchFilterCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Builds a ROOMCmd request packet but reports the partition preset change as not
        /// translated. The CROOMCmd is serialized without being filled from irobj, and the packet
        /// uses packet type Request with status OK.
        /// </summary>
        private bool GetEPAForPartitionPresetChange(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            epaPacket = null;
            
            try
            {
                string epaPayload = string.Empty;

                // No copy step runs, so the payload comes from a CROOMCmd in its freshly
                // constructed state.
                CROOMCmd epaCmd = new CROOMCmd();

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.ROOMCmd,
                    PacketType = (uint)EPacketType.Request,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", e.Message, LogLevel.ERROR);
            }

            // Runs whether or not the try block succeeded, and logs at INFO level that the command
            // is deliberately left untranslated.
            E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", "Not translating on purpose.", LogLevel.INFO);

            // Every path returns false, so callers treat the command as not translated even when
            // epaPacket holds the built bytes.
            return false;
        }


        /// <summary>
        /// Pass filters use the common FILTERCmd packet (EPAToDevice, status OK), filled through
        /// the CPassFilterCmd copy overload with the kernel.
        /// </summary>
        private bool GetEPAForPassFilterCmd(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CPassFilterCmd robj = irobj as CPassFilterCmd;

                CFILTERCmd epaCmd = new CFILTERCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, Kernel);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.FILTERCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPassFilterCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// PEQ filters use the common FILTERCmd packet (EPAToDevice, status OK), filled through the
        /// CPeqFilterCmd copy overload with the kernel.
        /// </summary>
        private bool GetEPAForPeqFilterCmd(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            var retval = true;
            epaPacket = null;

            try
            {
                var epaPayload = string.Empty;
                CPeqFilterCmd robj = irobj as CPeqFilterCmd;

                CFILTERCmd epaCmd = new CFILTERCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, Kernel);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.FILTERCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Turns ramps into a RAMPCmd packet, typed EPAToDevice with status OK, filled by the
        /// kernel overload of the copy step.
        /// </summary>
        private bool GetEPAForRamp(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CRamp robj = irobj as CRamp;

                CRAMPCmd epaCmd = new CRAMPCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, Kernel);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.RAMPCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Turns RF scan commands into an RFSCANCmd packet, typed EPAToDevice with status OK,
        /// filled by the kernel overload of the copy step.
        /// </summary>
        private bool GetEPAForRFScanCmd(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CRFScanCmd robj = irobj as CRFScanCmd;

                CRFSCANCmd epaCmd = new CRFSCANCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, Kernel);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.RFSCANCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Dispatches a run command on its CommandType to one of four EPA translations, each
        /// building its own packet. Power commands and MCCF messages become MCCFCmd packets,
        /// divider state changes become ROOMCmd packets, and EBUS messages become EBUSSATUCmd
        /// packets. All four use status OK. Any other command type is reported and returns false
        /// with epaPacket left null.
        /// </summary>
        private bool GetEPAForRunCommand(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CRunCommand robj = irobj as CRunCommand;

                // The command type is compared as uint against the ERunCommandType values; a null
                // robj throws here and goes to the catch.
                switch ((uint)robj.CommandType)
                {
                    // Power commands reuse the MCCF command object, filled by the copy overload
                    // for CRunCommand, and are sent as EPAToDeviceCmd.
                    case (uint)ERunCommandType.SendPowerCommand:
                        {
                            var packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel);
                            var epaCmd = new CMCCFCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);
                            epaCmd.GetEPACommandPayload(ref epaPayload);

                            packetStruct.CommandType = (uint)EPayloadType.MCCFCmd;
                            packetStruct.PacketType = (uint)EPacketType.EPAToDeviceCmd;
                            packetStruct.PayloadData = epaPayload;
                            packetStruct.Status = (uint)Status.OK;
                            epaPacket = packetStruct.GetDataStream();
                        }
                        break;
                    // A divider state change is expressed as a ROOMCmd filled from the run
                    // command.
                    case (uint)ERunCommandType.DividerStateChange:
                        {
                            var packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel);
                            var epaCmd = new CROOMCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);
                            epaCmd.GetEPACommandPayload(ref epaPayload);

                            packetStruct.CommandType = (uint)EPayloadType.ROOMCmd;
                            packetStruct.PayloadData = epaPayload;
                            packetStruct.Status = (uint)Status.OK;
                            epaPacket = packetStruct.GetDataStream();
                        }
                        break;
                    // EBUS messages are carried in a CEBUSSATUCmd filled by the run-command copy
                    // overload.
                    case (uint)ERunCommandType.SendEBUSMessage:
                        {
                            var packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel);
                            var epaCmd = new CEBUSSATUCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);
                            epaCmd.GetEPACommandPayload(ref epaPayload);

                            packetStruct.CommandType = (uint)EPayloadType.EBUSSATUCmd;
                            packetStruct.PayloadData = epaPayload;
                            packetStruct.Status = (uint)Status.OK;
                            epaPacket = packetStruct.GetDataStream();
                        }
                        break;
                    // MCCF messages share the MCCFCmd packet kind with power commands, but their
                    // message length field must be set before serialization.
                    case (uint)ERunCommandType.SendMCCFMessage:
                        {
                            var packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel);
                            var epaCmd = new CMCCFCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);
                            // Must come after the copy, which fills MCCF_MSG, and before
                            // GetEPACommandPayload, which serializes MCCF_MSGL. The message length
                            // passes through E2RCommon.AdjustStringLength first. A null MCCF_MSG
                            // throws here and lands in the catch.
                            epaCmd.MCCF.MCCF_MSGL = this.E2RCommon.AdjustStringLength(epaCmd.MCCF.MCCF_MSG.Length);
                            epaCmd.GetEPACommandPayload(ref epaPayload);

                            packetStruct.CommandType = (uint)EPayloadType.MCCFCmd;
                            packetStruct.PayloadData = epaPayload;
                            packetStruct.Status = (uint)Status.OK;
                            epaPacket = packetStruct.GetDataStream();
                        }
                        break;
                    default:
                        // The unknown type goes into the log message as a cast to EPayloadType, so
                        // a value with no matching member shows as its number.
                        E2RCommon.ThrowNotImplementedException("GetEPAForRunCommand", EPPT2RoomRCommon.MyFormat("Command Type {0} not implemented", ((EPayloadType)robj.CommandType).ToString()), LogLevel.ERROR);
                        retval = false;
                        break;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForRunCommand", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Turns relative value changes into an EPRCmd packet, typed EPAToDevice with status OK.
        /// The packet is only serialized when the payload is non-empty.
        /// </summary>
        private bool GetEPAForSetRelativeValue(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CSetRelativeValue robj = irobj as CSetRelativeValue;

                CEPRCmd epaCmd = new CEPRCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, Kernel);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.EPRCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                // An empty payload means the copy produced nothing to send, so the method logs it,
                // returns false and leaves epaPacket null.
                if (epaPayload != string.Empty)
                    epaPacket = packetStruct.GetDataStream();
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", "Set value payload is empty", LogLevel.ERROR);
                    retval = false;
                }

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Turns system file writes into a DNLOADCmd packet, typed EPAToDevice with status OK,
        /// filled by the kernel-less copy overload for CSetSystemFileCmd.
        /// </summary>
        private bool GetEPAForSetSystemFile(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CSetSystemFileCmd robj = irobj as CSetSystemFileCmd;

                CDNLOADCmd epaCmd = new CDNLOADCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.DNLOADCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetSystemFile", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Project-file commits also become a DNLOADCmd packet (EPAToDevice, status OK). Only the
        /// CCommitProjectFile source type, and with it the copy overload, differs from the
        /// system-file translation.
        /// </summary>
        private bool GetEPAForCommitProjectFile(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CCommitProjectFile robj = irobj as CCommitProjectFile;

                CDNLOADCmd epaCmd = new CDNLOADCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.DNLOADCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetSystemFile", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Translates a set-value command into one or more packets that share a single EPA command
        /// type, chosen by GetSetValuePayloadFomPacket. The fromMacro flag is only forwarded to
        /// that helper. Each non-empty payload is wrapped as an EPAToDevice packet with status OK,
        /// and the packets are folded into one out array in order.
        /// </summary>
        private bool GetEPAForSetValue(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket, bool fromMacro)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                CSetValue robj = irobj as CSetValue;

                // Written by the helper through the ref argument. C# forbids ref parameters on
                // iterator methods, so the helper runs to completion when called and this value is
                // set before the loop body first reads it.
                byte epaCommandType = 0;

                // The payload sequence is obtained once. If it has no payloads, epaPacket stays
                // null and the method returns true.
                foreach (var epaPayload in GetSetValuePayloadFomPacket(robj, ref epaCommandType, fromMacro))
                {
                    CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                    {
                        CommandType = epaCommandType,
                        PacketType = (uint)EPacketType.EPAToDevice,
                        PayloadData = epaPayload,
                        Status = (uint)Status.OK
                    };

                    // An empty or null payload is logged and marks the result false, but the loop
                    // keeps going. Later payloads are still added, so the caller can get a false
                    // result together with a partly built packet array.
                    if (epaPayload != null && epaPayload != string.Empty)
                        epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
                    else
                    {
                        E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", "Set value payload is empty", LogLevel.ERROR);
                        retval = false;
                    }
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Shelving filters use the common FILTERCmd packet (EPAToDevice, status OK), filled
        /// through the CShelvingFilterCmd copy overload with the kernel.
        /// </summary>
        private bool GetEPAForShelvingFilterCmd(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CShelvingFilterCmd robj = irobj as CShelvingFilterCmd;

                CFILTERCmd epaCmd = new CFILTERCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, Kernel);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.FILTERCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForShelvingFilterCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Turns clock updates into a CLOCKCmd packet with status OK, filled by the kernel-less
        /// copy overload for CStackDateTimeCmd.
        /// </summary>
        private bool GetEPAForStackDateTime(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CStackDateTimeCmd robj = irobj as CStackDateTimeCmd;

                CCLOCKCmd epaCmd = new CCLOCKCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                // The packet type follows robj.ToDevice: true gives EPAToDevice and false gives
                // EPAToDeviceCmd. That is the reverse of how the Query flag maps in the identify
                // and matrix translations.
                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.CLOCKCmd,
                    PacketType = (uint)(robj.ToDevice ? EPacketType.EPAToDevice : EPacketType.EPAToDeviceCmd),
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForStackDateTime", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Turns system checks into a SYSTEMCHECKCmd packet, typed EPAToDeviceCmd with status OK;
        /// the copy step receives the kernel.
        /// </summary>
        private bool GetEPAForSystemChecks(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CSystemChecks robj = irobj as CSystemChecks;

                CSYSTEMCHECKCmd epaCmd = new CSYSTEMCHECKCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, Kernel);


                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.SYSTEMCHECKCmd,
                    PacketType = (uint)(EPacketType.EPAToDeviceCmd),
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForStackDateTime", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }


    }
}
