using System;
using System.Collections.Generic;
using SyneLia;
using RmrProtocol_V10;
using Slf;
using static SyneLia.Constants;
using static RmrProtocol_V10.RoomRCmdData;
using EPayloadType = SyneLia.Constants.EPayloadType;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Constants = RmrProtocol_V10.Constants;

namespace VelviRix
{
    /// <summary>
    /// The device's packets whose translation to room commands ConvertFromEpa names but the tree
    /// lacked: each reads its EPA command from the payload and copies it into the room command,
    /// which succeeded when the packet's status is OK.
    /// </summary>
    partial class CommandConverter
    {
        /// <summary>
        /// The connection must exist before the copy fills its user and password.
        /// </summary>
        private bool GetSPacketForAUTHCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CAUTHCmd epaCmd = new CAUTHCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CConnect robj = new CConnect();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.Connection.SuccessStatus = packet.Status == (uint)Status.OK;
                robj.SuccessStatus = robj.Connection.SuccessStatus;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForAUTHCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// The block and parameter numbers choose the room command: a box's locate parameters
        /// give an identify, its address parameter an address change, its communication test a
        /// test result, any other a value change. The command is handed out even when the copy
        /// fails.
        /// </summary>
        private bool GetSPacketForBOXCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CBOXCmd epaCmd = new CBOXCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);
                bool succeeded = packet.Status == (uint)Status.OK;

                if ((epaCmd.BOX.BOX_BN == 18 && epaCmd.BOX.BOX_PN == 3) || (epaCmd.BOX.BOX_BN == 8 && epaCmd.BOX.BOX_PN == 1))
                {
                    CIdentify robj = new CIdentify();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                }
                else if (epaCmd.BOX.BOX_BN == 6 && epaCmd.BOX.BOX_PN == 8)
                {
                    CIPAddressChanged robj = new CIPAddressChanged();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                }
                else if (epaCmd.BOX.BOX_BN == 24 && epaCmd.BOX.BOX_PN == 8)
                {
                    CCommunicationTestCmd robj = new CCommunicationTestCmd();
                    robj.Message = epaCmd.BOX.BOX_MSG;
                    robj.Name = epaCmd.BOX.BOX_BXN;
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                    retval = true;
                }
                else
                {
                    CSetValue robj = new CSetValue();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForBOXCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForDEFAULTCmd(out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = true;
            irobj = null;

            E2RCommon.ThrowNotImplementedException("GetSPacketForDEFAULTCmd", "Command not implemented at this time", LogLevel.INFO);

            return false;
        }

        /// <summary>
        /// The discovery's table takes the packet's status before the copy fills it.
        /// </summary>
        private bool GetSPacketForDISCCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CDISCCmd epaCmd = new CDISCCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CDiscovery robj = new CDiscovery();
                robj.SuccessStatus = packet.Status == (uint)Status.OK;
                robj.VTable.Status = packet.Status;
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForDISCCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// A download's file type chooses the room command: a firmware file an update, the
        /// configuration a transfer, the system log a log, the live values their request, the
        /// software a system file.
        /// </summary>
        private bool GetSPacketForDNLOADCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CDNLOADCmd epaCmd = new CDNLOADCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);
                EPAT2RoomR.EUploadDownloadFileTypes fileType = (EPAT2RoomR.EUploadDownloadFileTypes)epaCmd.DNLOAD.DNLOAD_FT;
                bool succeeded = packet.Status == (uint)Status.OK;

                E2RCommon.ThrowNotImplementedException("GetSPacketForDNLOADCmd", EPPT2RoomRCommon.MyFormat("got download command for {0}", fileType), LogLevel.DEBUG);

                if (IsFirmwareFile(fileType))
                {
                    CFirmwareUpdate robj = new CFirmwareUpdate();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                }
                else if (fileType == EPAT2RoomR.EUploadDownloadFileTypes.Config)
                {
                    CTransferFile robj = new CTransferFile();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                }
                else if (fileType == EPAT2RoomR.EUploadDownloadFileTypes.Syslog)
                {
                    CGetLog robj = new CGetLog();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                }
                else if (fileType == EPAT2RoomR.EUploadDownloadFileTypes.Live)
                {
                    CGetLiveValues robj = new CGetLiveValues();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                }
                else if (fileType == EPAT2RoomR.EUploadDownloadFileTypes.Software)
                {
                    CSetSystemFileCmd robj = new CSetSystemFileCmd();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetSPacketForDNLOADCmd", EPPT2RoomRCommon.MyFormat("EUploadDownloadFileTypes {0} not implemented", fileType), LogLevel.ERROR);
                    retval = false;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForDNLOADCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// The value change is handed out even when the copy fails, as the device's answer to a
        /// set value.
        /// </summary>
        private bool GetSPacketForEPCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CEPCmd epaCmd = new CEPCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CSetValue robj = new CSetValue();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;
                irobj = robj;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForEPCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// A relative change answered with a message names its group by it.
        /// </summary>
        private bool GetSPacketForEPRCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CEPRCmd epaCmd = new CEPRCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CSetValue robj = new CSetValue();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;
                if (robj.SuccessStatus && epaCmd.EPR.EPR_MSG != string.Empty)
                {
                    robj.GroupName = epaCmd.EPR.EPR_MSG;
                }

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForEPRCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Feedback options from 7 on report a value; the lower ones control the eliminator.
        /// </summary>
        private bool GetSPacketForFBECmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CFBECmd epaCmd = new CFBECmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                if (epaCmd.FBE.FBE_FBEO >= 7)
                {
                    CSetValue robj = new CSetValue();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                    robj.SuccessStatus = packet.Status == (uint)Status.OK;
                    if (retval)
                    {
                        irobj = robj;
                    }
                }
                else
                {
                    CFeedbackControl robj = new CFeedbackControl();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                    robj.SuccessStatus = packet.Status == (uint)Status.OK;
                    if (retval)
                    {
                        irobj = robj;
                    }
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForFBECmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// The filter type chooses the room filter command; type None clears the filter.
        /// </summary>
        private bool GetSPacketForFILTERCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CFILTERCmd epaCmd = new CFILTERCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);
                bool succeeded = packet.Status == (uint)Status.OK;
                EPPT2RoomRCommon.EFilterTypes filterType = (EPPT2RoomRCommon.EFilterTypes)MyConvert.ToByte(epaCmd.FILTER.FILTER_FT);

                switch (filterType)
                {
                    case EPPT2RoomRCommon.EFilterTypes.AllPass:
                    case EPPT2RoomRCommon.EFilterTypes.LowPass:
                    case EPPT2RoomRCommon.EFilterTypes.HighPass:
                        CPassFilterCmd passFilter = new CPassFilterCmd();
                        retval = CopyEPACmdToRoomRCmd(epaCmd, ref passFilter, vtable, out commandNotSupported);
                        passFilter.SuccessStatus = succeeded;
                        irobj = retval ? passFilter : null;
                        break;
                    case EPPT2RoomRCommon.EFilterTypes.BesselCrossover:
                    case EPPT2RoomRCommon.EFilterTypes.ButterworthCrossover:
                    case EPPT2RoomRCommon.EFilterTypes.LinkwitzRileyCrossover:
                        CCrossoverFilterCmd crossoverFilter = new CCrossoverFilterCmd();
                        retval = CopyEPACmdToRoomRCmd(epaCmd, ref crossoverFilter, vtable, out commandNotSupported);
                        crossoverFilter.SuccessStatus = succeeded;
                        irobj = retval ? crossoverFilter : null;
                        break;
                    case EPPT2RoomRCommon.EFilterTypes.CDHorn:
                        CHornFilterCmd hornFilter = new CHornFilterCmd();
                        retval = CopyEPACmdToRoomRCmd(epaCmd, ref hornFilter, vtable, out commandNotSupported);
                        hornFilter.SuccessStatus = succeeded;
                        irobj = retval ? hornFilter : null;
                        break;
                    case EPPT2RoomRCommon.EFilterTypes.LowShelving:
                    case EPPT2RoomRCommon.EFilterTypes.HighShelving:
                        CShelvingFilterCmd shelvingFilter = new CShelvingFilterCmd();
                        retval = CopyEPACmdToRoomRCmd(epaCmd, ref shelvingFilter, vtable, out commandNotSupported);
                        shelvingFilter.SuccessStatus = succeeded;
                        irobj = retval ? shelvingFilter : null;
                        break;
                    case EPPT2RoomRCommon.EFilterTypes.Notch:
                        CNotchFilterCmd notchFilter = new CNotchFilterCmd();
                        retval = CopyEPACmdToRoomRCmd(epaCmd, ref notchFilter, vtable, out commandNotSupported);
                        notchFilter.SuccessStatus = succeeded;
                        irobj = retval ? notchFilter : null;
                        break;
                    case EPPT2RoomRCommon.EFilterTypes.PEQ:
                        CPeqFilterCmd peqFilter = new CPeqFilterCmd();
                        retval = CopyEPACmdToRoomRCmd(epaCmd, ref peqFilter, vtable, out commandNotSupported);
                        peqFilter.SuccessStatus = succeeded;
                        irobj = retval ? peqFilter : null;
                        break;
                    case EPPT2RoomRCommon.EFilterTypes.None:
                        CClearFilter clearFilter = new CClearFilter();
                        retval = CopyEPACmdToRoomRCmd(epaCmd, ref clearFilter, vtable, out commandNotSupported);
                        clearFilter.SuccessStatus = succeeded;
                        irobj = retval ? clearFilter : null;
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException("GetSPacketForFILTERCmd", EPPT2RoomRCommon.MyFormat("EFilterTypes {0} not implemented", filterType), LogLevel.ERROR);
                        break;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForFILTERCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// A gating group's member update comes back through the EP command; this one is not
        /// translated on purpose.
        /// </summary>
        private bool GetSPacketForGATINGGROUPMEMBERUPDATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = true;
            irobj = null;

            E2RCommon.ThrowNotImplementedException("GetSPacketForGATINGGROUPMEMBERUPDATECmd", "Not Implementing this on purpose", LogLevel.DEBUG);

            return true;
        }

        /// <summary>
        /// The membership command is kept between packets, as both of its EP commands fill it.
        /// </summary>
        private bool GetSPacketForGATINGGROUPMEMBERUPDATECmdUsingEPCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CEPCmd epaCmd = new CEPCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                retval = CopyEPACmdToRoomRCmd(epaCmd, ref _MembershipCommand, vtable, out commandNotSupported);
                if (retval)
                {
                    _MembershipCommand.SuccessStatus = packet.Status == (uint)Status.OK;
                    irobj = _MembershipCommand;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGATINGGROUPMEMBERUPDATECmdUsingEPCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForMFGCmd(out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = true;
            irobj = null;

            E2RCommon.ThrowNotImplementedException("GetSPacketForMFGCmd", "Translation not implemented on purpose", LogLevel.INFO);

            return false;
        }

        /// <summary>
        /// An EP command on a list block answers a reference request of the matrix.
        /// </summary>
        private bool GetSPacketForReference(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CEPCmd epaCmd = new CEPCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CMatrixCmd robj = new CMatrixCmd { MatrixCmdType = (byte)EMatrixCmdType.Reference };
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForReference", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Room options up to 2 report a divider; the others a partition or preset.
        /// </summary>
        private bool GetSPacketForROOMCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CROOMCmd epaCmd = new CROOMCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                if (epaCmd.ROOM.ROOM_OPT <= 2)
                {
                    CDividerStateChange robj = new CDividerStateChange();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = packet.Status == (uint)Status.OK;
                    irobj = retval ? robj : null;
                }
                else
                {
                    CPartitionPresetChange robj = new CPartitionPresetChange();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = packet.Status == (uint)Status.OK;
                    irobj = retval ? robj : null;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForROOMCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// The stack's block 2 reports a change of the stack, block 1 parameter 8 a full erase;
        /// the upgrade progress and the download update or cancel are not translated, and any
        /// other stack parameter is a value change.
        /// </summary>
        private bool GetSPacketForSTACKCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CSTACKCmd epaCmd = new CSTACKCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);
                bool succeeded = packet.Status == (uint)Status.OK;

                if (epaCmd.STACK.STACK_BN == 2)
                {
                    irobj = new CStackChanged { StackChangedEvent = (byte)ERmrStackChanged.UNKNOWN, Message = epaCmd.STACK.STACK_MSG, SuccessStatus = succeeded };
                }
                else if (epaCmd.STACK.STACK_BN == 1 && epaCmd.STACK.STACK_PN == 8)
                {
                    irobj = new CFullEraseCmd { Message = epaCmd.STACK.STACK_MSG, SuccessStatus = succeeded, Step = 0 };
                }
                else if (epaCmd.STACK.STACK_BN == 1 && epaCmd.STACK.STACK_PN >= 9 && epaCmd.STACK.STACK_PN <= 11)
                {
                    E2RCommon.ThrowNotImplementedException("GetSPacketForSTACKCmd", EPPT2RoomRCommon.MyFormat("Not translating stack parameter {0}", epaCmd.STACK.STACK_PN), LogLevel.INFO);
                    commandNotSupported = true;
                    retval = false;
                }
                else if (Kernel != null)
                {
                    CSetValue robj = new CSetValue();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = retval ? robj : null;
                }
                else
                {
                    commandNotSupported = true;
                    retval = false;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSTACKCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// An upload's file type chooses the room command, as a download's does; the configuration,
        /// the TFTP files and the VoIP certificates are not translated.
        /// </summary>
        private bool GetSPacketForUPLOADCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CUPLOADCmd epaCmd = new CUPLOADCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);
                EPAT2RoomR.EUploadDownloadFileTypes fileType = (EPAT2RoomR.EUploadDownloadFileTypes)epaCmd.UPLOAD.UPLOAD_FT;
                bool succeeded = packet.Status == (uint)Status.OK;

                E2RCommon.ThrowNotImplementedException("GetSPacketForUPLOADCmd", EPPT2RoomRCommon.MyFormat("got upload command for {0}", fileType), LogLevel.INFO);

                if (IsFirmwareFile(fileType))
                {
                    CFirmwareUpdate robj = new CFirmwareUpdate();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                }
                else if (fileType == EPAT2RoomR.EUploadDownloadFileTypes.Syslog)
                {
                    CGetLog robj = new CGetLog();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                }
                else if (fileType == EPAT2RoomR.EUploadDownloadFileTypes.Live)
                {
                    CGetLiveValues robj = new CGetLiveValues();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                }
                else if (fileType == EPAT2RoomR.EUploadDownloadFileTypes.Software)
                {
                    CGetSystemFileCmd robj = new CGetSystemFileCmd();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                }
                else if (fileType == EPAT2RoomR.EUploadDownloadFileTypes.VBOX || fileType == EPAT2RoomR.EUploadDownloadFileTypes.LABELS)
                {
                    CTransferFile robj = new CTransferFile();
                    retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                    robj.SuccessStatus = succeeded;
                    irobj = robj;
                }
                else if (fileType == EPAT2RoomR.EUploadDownloadFileTypes.Config)
                {
                    commandNotSupported = true;
                    retval = false;
                }
                else if (fileType != EPAT2RoomR.EUploadDownloadFileTypes.TFTP && fileType != EPAT2RoomR.EUploadDownloadFileTypes.VCert)
                {
                    E2RCommon.ThrowNotImplementedException("GetSPacketForUPLOADCmd", EPPT2RoomRCommon.MyFormat("EUploadDownloadFileTypes {0} not implemented", fileType), LogLevel.ERROR);
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForUPLOADCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// The file types that carry firmware for the box or one of its linked devices.
        /// </summary>
        private static bool IsFirmwareFile(EPAT2RoomR.EUploadDownloadFileTypes fileType)
        {
            switch (fileType)
            {
                case EPAT2RoomR.EUploadDownloadFileTypes.Application:
                case EPAT2RoomR.EUploadDownloadFileTypes.Kernel:
                case EPAT2RoomR.EUploadDownloadFileTypes.FirmwareBundle:
                case EPAT2RoomR.EUploadDownloadFileTypes.BFMFirmwareBundle:
                case EPAT2RoomR.EUploadDownloadFileTypes.DIALOG20EXPFirmwareBundle:
                case EPAT2RoomR.EUploadDownloadFileTypes.USBEXPFirmwareBundle:
                case EPAT2RoomR.EUploadDownloadFileTypes.GPIOEXPFirmwareBundle:
                case EPAT2RoomR.EUploadDownloadFileTypes.CTBFMFirmwareBundle:
                case EPAT2RoomR.EUploadDownloadFileTypes.CTDBFMFirmwareBundle:
                case EPAT2RoomR.EUploadDownloadFileTypes.BTFirmwareBundle:
                case EPAT2RoomR.EUploadDownloadFileTypes.CTHBFMFirmwareBundle:
                    return true;
                default:
                    return false;
            }
        }

        private bool GetSPacketForBXCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CBXCFCmd epaCmd = new CBXCFCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CRunCommand robj = new CRunCommand();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForBXCFCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForCLOCKCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CCLOCKCmd epaCmd = new CCLOCKCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CStackDateTimeCmd robj = new CStackDateTimeCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForCLOCKCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForCLRMATRIXCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CCLRMATRIXCmd epaCmd = new CCLRMATRIXCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CClearMatrix robj = new CClearMatrix();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForCLRMATRIXCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForDELFILECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CDELFILECmd epaCmd = new CDELFILECmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CDeleteFiles robj = new CDeleteFiles();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForDELFILECmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForEBUSSATUCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CEBUSSATUCmd epaCmd = new CEBUSSATUCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CRunCommand robj = new CRunCommand();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForEBUSSATUCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForEPCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CEPCFCmd epaCmd = new CEPCFCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CRunCommand robj = new CRunCommand();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForEPCFCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForFACTORYDEFAULTCMDCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CFACTORYDEFAULTCmd epaCmd = new CFACTORYDEFAULTCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CSystemDefault robj = new CSystemDefault();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForFACTORYDEFAULTCMDCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForGATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CGATECmd epaCmd = new CGATECmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CGatePresenceCmd robj = new CGatePresenceCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGATECmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForGATEREPORTCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CGATEREPORTCmd epaCmd = new CGATEREPORTCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CGatePresenceCmd robj = new CGatePresenceCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGATEREPORTCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForGGMICCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CGGMICCmd epaCmd = new CGGMICCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CSetValue robj = new CSetValue();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGGMICCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForGPCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CGPCmd epaCmd = new CGPCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CDanteGlobalPortCmd robj = new CDanteGlobalPortCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGPCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForGPIOATUCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CGPIOATUCmd epaCmd = new CGPIOATUCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CRunCommand robj = new CRunCommand();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGPIOATUCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForHEARTBEATCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CHEARTBEATCmd epaCmd = new CHEARTBEATCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CHeartBeat robj = new CHeartBeat();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForHEARTBEATCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForIdentify(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CEPCmd epaCmd = new CEPCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CIdentify robj = new CIdentify();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForIdentify", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForLEVELCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CLEVELCmd epaCmd = new CLEVELCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CMeterCmd robj = new CMeterCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForLEVELPRESENTCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CLEVELPRESENTCmd epaCmd = new CLEVELPRESENTCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CAudioPresenceCmd robj = new CAudioPresenceCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELPRESENTCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForLEVELTABLECmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CLEVELTABLECmd epaCmd = new CLEVELTABLECmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CMeterCmd robj = new CMeterCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELTABLECmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForLOADSTATCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CLOADSTATCmd epaCmd = new CLOADSTATCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CFirmwareUpgradeStatus robj = new CFirmwareUpgradeStatus();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForLOADSTATCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForMCCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CMCCFCmd epaCmd = new CMCCFCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CRunCommand robj = new CRunCommand();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMCCFCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForMETERCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CMETERCmd epaCmd = new CMETERCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CMeterCmd robj = new CMeterCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMETERCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForMETERPRESENTCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CMETERPRESENTCmd epaCmd = new CMETERPRESENTCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CAudioPresenceCmd robj = new CAudioPresenceCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMETERPRESENTCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForMETERTABLECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CMETERTABLECmd epaCmd = new CMETERTABLECmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CMeterCmd robj = new CMeterCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMETERTABLECmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForMTCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CMTCFCmd epaCmd = new CMTCFCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CRunCommand robj = new CRunCommand();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMTCFCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForMTXCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CMTXCmd epaCmd = new CMTXCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CMatrixCmd robj = new CMatrixCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMTXCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForPlinkPortNOTIFICATION(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CPLNCmd epaCmd = new CPLNCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CStackChanged robj = new CStackChanged();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForPlinkPortNOTIFICATION", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForRAMPCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CRAMPCmd epaCmd = new CRAMPCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CRamp robj = new CRamp();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRAMPCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForRESETCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CRESETCmd epaCmd = new CRESETCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CSystemReset robj = new CSystemReset();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRESETCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForRFSCANCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CRFSCANCmd epaCmd = new CRFSCANCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CRFScanCmd robj = new CRFScanCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRFSCANCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForRFSCANLEVELCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CRFSCANLEVELCmd epaCmd = new CRFSCANLEVELCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CRFScanCmd robj = new CRFScanCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRFSCANLEVELCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForSFBUPDATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CSFBUPDATECmd epaCmd = new CSFBUPDATECmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CCommitChangesCmd robj = new CCommitChangesCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSFBUPDATECmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForSHUTDOWNCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CSHUTDOWNCmd epaCmd = new CSHUTDOWNCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CSystemShutdown robj = new CSystemShutdown();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSHUTDOWNCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForSYSTEMCHECKCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CSYSTEMCHECKCmd epaCmd = new CSYSTEMCHECKCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CSystemChecks robj = new CSystemChecks();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSYSTEMCHECKCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForSYSTEMCHECKSTATSCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CSYSTEMCHECKSTATSCmd epaCmd = new CSYSTEMCHECKSTATSCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CSystemChecks robj = new CSystemChecks();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSYSTEMCHECKSTATSCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForVERSIONCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CVERSIONCmd epaCmd = new CVERSIONCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CVersionCmd robj = new CVersionCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, vtable, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForVERSIONCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForVOIPUPDATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CVOIPUPDATECmd epaCmd = new CVOIPUPDATECmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CCommitChangesCmd robj = new CCommitChangesCmd();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForVOIPUPDATECmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetSPacketForWAITCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CWAITCmd epaCmd = new CWAITCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                CMacroDelay robj = new CMacroDelay();
                retval = CopyEPACmdToRoomRCmd(epaCmd, ref robj, out commandNotSupported);
                robj.SuccessStatus = packet.Status == (uint)Status.OK;

                if (retval)
                {
                    irobj = robj;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForWAITCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }
    }
}
