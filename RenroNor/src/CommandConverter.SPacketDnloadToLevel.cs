/*
 * Turns incoming packets into RoomR-side command objects, with one converter per command kind.
 * Each converter parses packet.PayloadData into a protocol command object through
 * SetEPACommandPayload and builds the matching IRCommand. It fills that command with the
 * CopyEPACmdToRoomRCmd overload for that pair of types, some of which also take a CVTable, and
 * sets SuccessStatus true only when packet.Status is 1. The bool result says whether the copy
 * worked, and irobj carries the built command. The download, file-transfer, FBE and filter
 * converters choose the target type from a field in the payload. One converter fills the shared
 * _MembershipCommand field instead of a new object.
 */
using System;
using System.Reflection;




using Slf;




// Timp
 using static RenroNor.EPAT2RoomR;
using DaldaVan;

// Roomtro
using RmrProtocol_V10;

// Common


namespace RenroNor
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Maps a download command to a RoomR command chosen by the file type in DNLOAD_FT.
        /// Firmware-style types become CFirmwareUpdate, Config becomes CTransferFile, Syslog
        /// becomes CGetLog, Live becomes CGetLiveValues and Software becomes CSetSystemFileCmd.
        /// Unlike most converters here, irobj is set even when the copy returns false, so a caller
        /// can get a command together with a false result.
        /// </summary>
        private bool GetSPacketForDNLOADCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool result = true;
            // Both out values are set before the try so that every return path, including the
            // catch, leaves them defined; the copy step then overwrites commandNotSupported
            // through its own out parameter.
            commandNotSupported = false;
            irobj = null;

            try
            {
                CDNLOADCmd epaObj = new CDNLOADCmd();
                epaObj.SetEPACommandPayload(packet.PayloadData);

                // The received file type is reported at Low level on every call, before any
                // conversion. Formatting the enum prints the member name, or the bare number when
                // the value has no named member.
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                    string.Format("got download command for {0}", (EUploadDownloadFileTypes)epaObj.DNLOAD.DNLOAD_FT), LogLevel.Low);

                switch ((EUploadDownloadFileTypes)epaObj.DNLOAD.DNLOAD_FT)
                {
                    // All fourteen firmware-style types share one conversion into CFirmwareUpdate.
                    // DIALOG20EXPNewFirmwareBundle is accepted here but is not listed in the
                    // FILERX and FILETX converters.
                    case EUploadDownloadFileTypes.Application:
                    case EUploadDownloadFileTypes.Kernel:
                    case EUploadDownloadFileTypes.FirmwareBundle:
                    case EUploadDownloadFileTypes.BFMFirmwareBundle:
                    case EUploadDownloadFileTypes.DIALOG20EXPFirmwareBundle:
                    case EUploadDownloadFileTypes.USBEXPFirmwareBundle:
                    case EUploadDownloadFileTypes.GPIOEXPFirmwareBundle:
                    case EUploadDownloadFileTypes.CTBFMFirmwareBundle:
                    case EUploadDownloadFileTypes.CTDBFMFirmwareBundle:
                    case EUploadDownloadFileTypes.BTFirmwareBundle:
                    case EUploadDownloadFileTypes.CTHBFMFirmwareBundle:
                    case EUploadDownloadFileTypes.CT2BFMFirmwareBundle:
                    case EUploadDownloadFileTypes.Dialog360FirmwareBundle:
                    case EUploadDownloadFileTypes.DIALOG20EXPNewFirmwareBundle:
                        CFirmwareUpdate roomrDownloadAppCmd = new CFirmwareUpdate();
                        result = CopyEPACmdToRoomRCmd(epaObj, ref roomrDownloadAppCmd, out commandNotSupported);
                        // SuccessStatus mirrors the packet status: Status 1 gives true, and any
                        // other value, such as 0 or 2, gives false, whether or not the copy
                        // succeeded.
                        roomrDownloadAppCmd.SuccessStatus = (packet.Status == 1);

                        // Assigned without checking result, so a failed copy still hands the
                        // command back to the caller.
                        irobj = (IRCommand)roomrDownloadAppCmd;
                    break;

            case EUploadDownloadFileTypes.Config:
                CTransferFile roomrDownloadConfigCmd = new CTransferFile();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrDownloadConfigCmd, out commandNotSupported);
                roomrDownloadConfigCmd.SuccessStatus = (packet.Status == 1);

                irobj = (IRCommand)roomrDownloadConfigCmd;
                break;

            case EUploadDownloadFileTypes.Syslog:
                CGetLog roomrGetLogCmd = new CGetLog();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrGetLogCmd, out commandNotSupported);
                roomrGetLogCmd.SuccessStatus = (packet.Status == 1);

                irobj = (IRCommand)roomrGetLogCmd;
                break;

            case EUploadDownloadFileTypes.Live:
                CGetLiveValues roomrGetLiveCmd = new CGetLiveValues();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrGetLiveCmd, out commandNotSupported);
                roomrGetLiveCmd.SuccessStatus = (packet.Status == 1);

                irobj = (IRCommand)roomrGetLiveCmd;
                break;

            case EUploadDownloadFileTypes.Software:
                CSetSystemFileCmd roomrDownloadSoftwareCmd = new CSetSystemFileCmd();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrDownloadSoftwareCmd, out commandNotSupported);
                roomrDownloadSoftwareCmd.SuccessStatus = (packet.Status == 1);
                irobj = (IRCommand)roomrDownloadSoftwareCmd;

                break;

            // An unknown file type fails, with no command attached.
            default:

                E2RCommon.ThrowNotImplementedException("GetSPacketForDNLOADCmd", EPPT2RoomRCommon.MyFormat("EUploadDownloadFileTypes {0} not implemented", new object[] { ((EUploadDownloadFileTypes)epaObj.DNLOAD.DNLOAD_FT).ToString() }), LogLevel.Medium);
                result = false;
                break;
            }
        }
        catch (Exception ex)
        {
            // Any exception while parsing or converting is reported at Error level with only its
            // message, and the method returns false. irobj stays null when the throw came before
            // its assignment.
            E2RCommon.ThrowNotImplementedException("GetSPacketForDNLOADCmd", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Parses an EBUSSATU payload and converts it into a CRunCommand. irobj is filled only when the
    /// copy succeeds, so a false result always comes with a null command.
    /// </summary>
    private bool GetSPacketForEBUSSATUCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;
        try
        {
            CEBUSSATUCmd epaObj = new CEBUSSATUCmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            CRunCommand roomrRunCommandCmd = new CRunCommand();
            result = CopyEPACmdToRoomRCmd(epaObj, ref roomrRunCommandCmd, out commandNotSupported);
            roomrRunCommandCmd.SuccessStatus = (packet.Status == 1);

            if (result)
                irobj = (IRCommand)roomrRunCommandCmd;
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForEBUSSATUCmd", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Same shape as the EBUSSATU converter, so both EPCF and EBUSSATU packets reach the caller as
    /// the same RoomR command type.
    /// </summary>
    private bool GetSPacketForEPCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;
        try
        {
            CEPCFCmd epaObj = new CEPCFCmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            CRunCommand roomrRunCommandCmd = new CRunCommand();
            result = CopyEPACmdToRoomRCmd(epaObj, ref roomrRunCommandCmd, out commandNotSupported);
            roomrRunCommandCmd.SuccessStatus = (packet.Status == 1);

            if (result)
                irobj = (IRCommand)roomrRunCommandCmd;
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForEPCFCmd", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Converts an EP payload into CSetValue, passing both the value table and the fromLiveValues
    /// flag to the copy overload; no other converter here forwards that flag. The command is
    /// returned in irobj even when the copy reports false.
    /// </summary>
    private bool GetSPacketForEPCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, bool fromLiveValues, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;
        try
        {
            CEPCmd epaObj = new CEPCmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            CSetValue roomrSetValueCmd = new CSetValue();
            result = CopyEPACmdToRoomRCmd(epaObj, ref roomrSetValueCmd, vtable, fromLiveValues, out commandNotSupported);
            roomrSetValueCmd.SuccessStatus = (packet.Status == 1);

            irobj = (IRCommand)roomrSetValueCmd;
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForEPCmd", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Converts an EPR payload into CSetValue using the value table. Then, for a successful packet
    /// only, it copies a non-empty EPR_MSG into GroupName.
    /// </summary>
    private bool GetSPacketForEPRCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;
        try
        {
            CEPRCmd epaObj = new CEPRCmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            CSetValue roomrCmd = new CSetValue();
            result = CopyEPACmdToRoomRCmd(epaObj, ref roomrCmd, vtable, out commandNotSupported);
            roomrCmd.SuccessStatus = (packet.Status == 1);
            // Both conditions must hold. A packet whose Status is not 1 leaves GroupName as the
            // copy step set it, and an empty message never overwrites it. GroupName is written
            // before the result check, but the command only leaves through irobj when result is
            // true.
            if (roomrCmd.SuccessStatus && (epaObj.EPR.EPR_MSG != string.Empty))
            {
                roomrCmd.GroupName = epaObj.EPR.EPR_MSG;
            }

            if (result)
                irobj = (IRCommand)roomrCmd;
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForEPRCmd", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Converts a factory-default payload into CSystemDefault, without a value table; irobj stays
    /// null when the copy fails.
    /// </summary>
    private bool GetSPacketForFACTORYDEFAULTCMDCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;
        try
        {
            CFACTORYDEFAULTCmd epaObj = new CFACTORYDEFAULTCmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            CSystemDefault roomrCmd = new CSystemDefault();
            result = CopyEPACmdToRoomRCmd(epaObj, ref roomrCmd, out commandNotSupported);
            roomrCmd.SuccessStatus = (packet.Status == 1);

            if (result)
                irobj = (IRCommand)roomrCmd;
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForFACTORYDEFAULTCMDCmd", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Chooses the RoomR command by the FBE_FBEO field: values of 7 and above become a CSetValue,
    /// and anything lower becomes a CFeedbackControl. Both branches use the value-table copy
    /// overload and set irobj only when the copy succeeds.
    /// </summary>
    private bool GetSPacketForFBECmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;
        try
        {
            CFBECmd epaObj = new CFBECmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            // Threshold example: an FBE_FBEO of 7 or 12 takes this branch, while 6 or 0 takes the
            // CFeedbackControl branch.
            if (epaObj.FBE.FBE_FBEO >= 7)
            {
                CSetValue roomrCmd = new CSetValue();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrCmd, vtable, out commandNotSupported);
                roomrCmd.SuccessStatus = (packet.Status == 1);

                if (result)
                    irobj = (IRCommand)roomrCmd;
            }
            else
            {
                CFeedbackControl roomrCmd = new CFeedbackControl();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrCmd, vtable, out commandNotSupported);
                roomrCmd.SuccessStatus = (packet.Status == 1);

                if (result)
                    irobj = (IRCommand)roomrCmd;
            }
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForEPCmd", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Maps a received-file payload to a RoomR command by the FILERX_FT file type, mirroring the
    /// download converter. There is no try/catch here, so an exception from parsing the payload,
    /// converting the type field or copying propagates to the caller instead of becoming false.
    /// irobj is set even when the copy fails.
    /// </summary>
    private bool GetSPacketForFILERXCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;

        CFILERXCmd epaObj = new CFILERXCmd();
        epaObj.SetEPACommandPayload(packet.PayloadData);

        // The file type field goes through MyConvert.ToInt32 before the enum cast; a number that
        // matches no case below falls to default.
        EUploadDownloadFileTypes fileType = (EUploadDownloadFileTypes)MyConvert.ToInt32(epaObj.FILERX.FILERX_FT);

        switch (fileType)
        {
            // Thirteen firmware types map to CFirmwareUpdate. DIALOG20EXPNewFirmwareBundle is not
            // listed, so it reaches default and returns false here, although the download
            // converter accepts it.
            case EUploadDownloadFileTypes.Application:
            case EUploadDownloadFileTypes.Kernel:
            case EUploadDownloadFileTypes.FirmwareBundle:
            case EUploadDownloadFileTypes.BFMFirmwareBundle:
            case EUploadDownloadFileTypes.DIALOG20EXPFirmwareBundle:
            case EUploadDownloadFileTypes.USBEXPFirmwareBundle:
            case EUploadDownloadFileTypes.GPIOEXPFirmwareBundle:
            case EUploadDownloadFileTypes.CTBFMFirmwareBundle:
            case EUploadDownloadFileTypes.CTDBFMFirmwareBundle:
            case EUploadDownloadFileTypes.BTFirmwareBundle:
            case EUploadDownloadFileTypes.CTHBFMFirmwareBundle:
            case EUploadDownloadFileTypes.CT2BFMFirmwareBundle:
            case EUploadDownloadFileTypes.Dialog360FirmwareBundle:
                CFirmwareUpdate roomrDownloadAppCmd = new CFirmwareUpdate();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrDownloadAppCmd, out commandNotSupported);
                roomrDownloadAppCmd.SuccessStatus = (packet.Status == 1);
                irobj = (IRCommand)roomrDownloadAppCmd;
                break;

            case EUploadDownloadFileTypes.Config:
                CTransferFile roomrDownloadConfigCmd = new CTransferFile();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrDownloadConfigCmd, out commandNotSupported);
                roomrDownloadConfigCmd.SuccessStatus = (packet.Status == 1);
                irobj = (IRCommand)roomrDownloadConfigCmd;
                break;

            case EUploadDownloadFileTypes.Syslog:
                CGetLog roomrGetLogCmd = new CGetLog();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrGetLogCmd, out commandNotSupported);
                roomrGetLogCmd.SuccessStatus = (packet.Status == 1);
                irobj = (IRCommand)roomrGetLogCmd;
                break;

            case EUploadDownloadFileTypes.Live:
                CGetLiveValues roomrGetLiveCmd = new CGetLiveValues();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrGetLiveCmd, out commandNotSupported);
                roomrGetLiveCmd.SuccessStatus = (packet.Status == 1);
                irobj = (IRCommand)roomrGetLiveCmd;
                break;

            case EUploadDownloadFileTypes.Software:
                CSetSystemFileCmd roomrDownloadSoftwareCmd = new CSetSystemFileCmd();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrDownloadSoftwareCmd, out commandNotSupported);
                roomrDownloadSoftwareCmd.SuccessStatus = (packet.Status == 1);
                irobj = (IRCommand)roomrDownloadSoftwareCmd;

                break;

            // An unlisted type returns false with irobj null and commandNotSupported still false,
            // and is logged at Medium level.
            default:
                result = false;
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                    string.Format("EUploadDownloadFileTypes {0} not implemented", fileType), LogLevel.Medium);
                break;
        }

        return result;
    }

    /// <summary>
    /// Maps a transmitted-file payload by FILETX_FT. It differs from the received-file converter in
    /// four ways: Config is refused as unsupported, Software becomes CGetSystemFileCmd rather than
    /// CSetSystemFileCmd, VBOX and LABELS become CTransferFile, and TFTP and VCert succeed without
    /// producing a command. Like FILERX, it has no try/catch.
    /// </summary>
    private bool GetSPacketForFILETXCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;

        CFILETXCmd epaObj = new CFILETXCmd();
        epaObj.SetEPACommandPayload(packet.PayloadData);

        EUploadDownloadFileTypes fileType = (EUploadDownloadFileTypes)MyConvert.ToInt32(epaObj.FILETX.FILETX_FT);

        switch (fileType)
        {
            case EUploadDownloadFileTypes.Application:
            case EUploadDownloadFileTypes.Kernel:
            case EUploadDownloadFileTypes.FirmwareBundle:
            case EUploadDownloadFileTypes.BFMFirmwareBundle:
            case EUploadDownloadFileTypes.DIALOG20EXPFirmwareBundle:
            case EUploadDownloadFileTypes.USBEXPFirmwareBundle:
            case EUploadDownloadFileTypes.GPIOEXPFirmwareBundle:
            case EUploadDownloadFileTypes.CTBFMFirmwareBundle:
            case EUploadDownloadFileTypes.CTDBFMFirmwareBundle:
            case EUploadDownloadFileTypes.BTFirmwareBundle:
            case EUploadDownloadFileTypes.CTHBFMFirmwareBundle:
            case EUploadDownloadFileTypes.CT2BFMFirmwareBundle:
            case EUploadDownloadFileTypes.Dialog360FirmwareBundle:
                CFirmwareUpdate roomrDownloadAppCmd = new CFirmwareUpdate();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrDownloadAppCmd, out commandNotSupported);
                roomrDownloadAppCmd.SuccessStatus = (packet.Status == 1);
                irobj = (IRCommand)roomrDownloadAppCmd;
                break;

            case EUploadDownloadFileTypes.Config:
                // Config is reported as unsupported rather than as a plain failure: result false,
                // commandNotSupported true and irobj null. This lets a caller tell it apart from
                // an unlisted type, where commandNotSupported stays false.
                result = false;
                commandNotSupported = true;
                break;

            case EUploadDownloadFileTypes.Syslog:
                CGetLog roomrGetLogCmd = new CGetLog();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrGetLogCmd, out commandNotSupported);
                roomrGetLogCmd.SuccessStatus = (packet.Status == 1);
                irobj = (IRCommand)roomrGetLogCmd;
                break;

            case EUploadDownloadFileTypes.Live:
                CGetLiveValues roomrGetLiveCmd = new CGetLiveValues();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrGetLiveCmd, out commandNotSupported);
                roomrGetLiveCmd.SuccessStatus = (packet.Status == 1);
                irobj = (IRCommand)roomrGetLiveCmd;
                break;

            case EUploadDownloadFileTypes.Software:
                CGetSystemFileCmd roomrDownloadSoftwareCmd = new CGetSystemFileCmd();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomrDownloadSoftwareCmd, out commandNotSupported);
                roomrDownloadSoftwareCmd.SuccessStatus = (packet.Status == 1);
                irobj = (IRCommand)roomrDownloadSoftwareCmd;
                break;

            case EUploadDownloadFileTypes.VBOX:
            case EUploadDownloadFileTypes.LABELS:
                CTransferFile roomTransferFileCmd = new CTransferFile();
                result = CopyEPACmdToRoomRCmd(epaObj, ref roomTransferFileCmd, out commandNotSupported);
                roomTransferFileCmd.SuccessStatus = (packet.Status == 1);
                irobj = (IRCommand)roomTransferFileCmd;
                break;

            case EUploadDownloadFileTypes.TFTP:
            case EUploadDownloadFileTypes.VCert:
                // These types report success with irobj still null, so callers must accept a true
                // result that carries no command.
                result = true;
                break;

            default:
                result = false;
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                    string.Format("EUploadDownloadFileTypes {0} not implemented", fileType), LogLevel.Medium);
                break;
        }

        return result;
    }

    /// <summary>
    /// Chooses the filter command class from the FILTER_FT value. The groups are pass filters,
    /// crossovers, CD horn, shelving, notch, PEQ, and None for clearing. Each case uses the
    /// value-table copy overload and fills irobj only on success. No try/catch wraps this method,
    /// so exceptions reach the caller.
    /// </summary>
    private bool GetSPacketForFILTERCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;

        CFILTERCmd epaObj = new CFILTERCmd();
        epaObj.SetEPACommandPayload(packet.PayloadData);

        // MyConvert.ToByte narrows the field before the enum cast, so the filter type is read as a
        // byte value; a value with no case below goes to default.
        EPPT2RoomRCommon.EFilterTypes filterType = (EPPT2RoomRCommon.EFilterTypes)MyConvert.ToByte(epaObj.FILTER.FILTER_FT);
        switch (filterType)
        {
            case EPPT2RoomRCommon.EFilterTypes.AllPass:
            case EPPT2RoomRCommon.EFilterTypes.LowPass:
            case EPPT2RoomRCommon.EFilterTypes.HighPass:
                CPassFilterCmd passCmd = new CPassFilterCmd();
                result = CopyEPACmdToRoomRCmd(epaObj, ref passCmd, vtable, out commandNotSupported);
                passCmd.SuccessStatus = (packet.Status == 1);

                if (result)
                    irobj = (IRCommand)passCmd;
                break;

            case EPPT2RoomRCommon.EFilterTypes.BesselCrossover:
            case EPPT2RoomRCommon.EFilterTypes.ButterworthCrossover:
            case EPPT2RoomRCommon.EFilterTypes.LinkwitzRileyCrossover:
                CCrossoverFilterCmd crossoverCmd = new CCrossoverFilterCmd();
                result = CopyEPACmdToRoomRCmd(epaObj, ref crossoverCmd, vtable, out commandNotSupported);
                crossoverCmd.SuccessStatus = (packet.Status == 1);

                if (result)
                    irobj = (IRCommand)crossoverCmd;
                break;

            case EPPT2RoomRCommon.EFilterTypes.CDHorn:
                CHornFilterCmd hornCmd = new CHornFilterCmd();
                result = CopyEPACmdToRoomRCmd(epaObj, ref hornCmd, vtable, out commandNotSupported);
                hornCmd.SuccessStatus = (packet.Status == 1);

                if (result)
                    irobj = (IRCommand)hornCmd;
                break;

            case EPPT2RoomRCommon.EFilterTypes.LowShelving:
            case EPPT2RoomRCommon.EFilterTypes.HighShelving:
                CShelvingFilterCmd shelvingCmd = new CShelvingFilterCmd();
                result = CopyEPACmdToRoomRCmd(epaObj, ref shelvingCmd, vtable, out commandNotSupported);
                shelvingCmd.SuccessStatus = (packet.Status == 1);

                if (result)
                    irobj = (IRCommand)shelvingCmd;
                break;

            case EPPT2RoomRCommon.EFilterTypes.Notch:
                CNotchFilterCmd notchCmd = new CNotchFilterCmd();
                result = CopyEPACmdToRoomRCmd(epaObj, ref notchCmd, vtable, out commandNotSupported);
                notchCmd.SuccessStatus = (packet.Status == 1);

                if (result)
                    irobj = (IRCommand)notchCmd;
                break;

            case EPPT2RoomRCommon.EFilterTypes.PEQ:
                CPeqFilterCmd peqCmd = new CPeqFilterCmd();
                result = CopyEPACmdToRoomRCmd(epaObj, ref peqCmd, vtable, out commandNotSupported);
                peqCmd.SuccessStatus = (packet.Status == 1);

                if (result)
                    irobj = (IRCommand)peqCmd;
                break;

            // None is not an error: it becomes a CClearFilter command rather than falling to
            // default.
            case EPPT2RoomRCommon.EFilterTypes.None:
                CClearFilter clearFilter = new CClearFilter();
                result = CopyEPACmdToRoomRCmd(epaObj, ref clearFilter, vtable, out commandNotSupported);
                clearFilter.SuccessStatus = (packet.Status == 1);

                if (result)
                    irobj = (IRCommand)clearFilter;
                break;

            default:
                E2RCommon.ThrowNotImplementedException("GetSPacketForFILTERCmd", EPPT2RoomRCommon.MyFormat("EFilterTypes {0} not implemented", new object[] { filterType.ToString() }), LogLevel.Medium);
                result = false;
                break;
        }
        return result;
    }

    /// <summary>
    /// Converts a GATE payload into CGatePresenceCmd without a value table. The gate-report
    /// converter below builds the same command type, but with the table.
    /// </summary>
    private bool GetSPacketForGATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;
        try
        {
            CGATECmd epaObj = new CGATECmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            CGatePresenceCmd roomrPresenceCmd = new CGatePresenceCmd();
            result = CopyEPACmdToRoomRCmd(epaObj, ref roomrPresenceCmd, out commandNotSupported);
            roomrPresenceCmd.SuccessStatus = (packet.Status == 1);

            if (result)
                irobj = (IRCommand)roomrPresenceCmd;
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGATECmd", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }

    private bool GetSPacketForGATEREPORTCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;

        try
        {
            CGATEREPORTCmd epaObj = new CGATEREPORTCmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);
            CGatePresenceCmd roomrPresenceCmd = new CGatePresenceCmd();
            // This uses the vtable overload, unlike the GATE converter, so both packet kinds
            // produce CGatePresenceCmd through different copy paths.
            result = CopyEPACmdToRoomRCmd(epaObj, ref roomrPresenceCmd, vtable, out commandNotSupported);
            roomrPresenceCmd.SuccessStatus = (packet.Status == 1);

            if (result)
            {
                irobj = (IRCommand)roomrPresenceCmd;
            }
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGATEREPORTCmd", ex.Message, LogLevel.Error);
            result = false;
        }

        return result;
    }

    // OBSOLETE
    private bool GetSPacketForGATINGGROUPMEMBERUPDATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
    {
        // The method returns true with commandNotSupported true and irobj null. The payload is
        // still parsed, so a parse that throws turns the result into false through the catch;
        // otherwise only a Low-level note is logged.
        bool result = true;
        commandNotSupported = true;
        irobj = null;

        try
        {
            CGATECmd epaObj = new CGATECmd();
            CGate roomrGateCmd = new CGate();

            epaObj.SetEPACommandPayload(packet.PayloadData);

            E2RCommon.ThrowNotImplementedException("GetSPacketForGATINGGROUPMEMBERUPDATECmd", "Not Implementing this on purpose", LogLevel.Low);
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGATINGGROUPMEMBERUPDATECmd", ex.Message, LogLevel.Error);
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Parses the payload as an EP command and copies it into the shared _MembershipCommand field
    /// rather than a new object. The field is passed by ref, so the copy step may replace the
    /// instance it holds. Each successful call returns the field's current object through irobj.
    /// </summary>
    private bool GetSPacketForGATINGGROUPMEMBERUPDATECmdUsingEPCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;

        try
        {
            CEPCmd epaObj = new CEPCmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            result = CopyEPACmdToRoomRCmd(epaObj, ref _MembershipCommand, vtable, out commandNotSupported);

            // Unlike the other converters, SuccessStatus is only written when the copy succeeds,
            // so a failed copy does not touch it and irobj stays null.
            if (result)
            {
                _MembershipCommand.SuccessStatus = (packet.Status == 1);
                irobj = (IRCommand)_MembershipCommand;
            }
        }

        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGATINGGROUPMEMBERUPDATECmdUsingEPCmd", ex.Message, LogLevel.Error);
            result = false;
        }

        return result;

    }

    /// <summary>
    /// Converts a GGMIC payload into CSetValue through the value-table overload. This is the same
    /// target type as the EP and EPR converters and the FBE converter when FBE_FBEO is 7 or more.
    /// </summary>
    private bool GetSPacketForGGMICCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;

        try
        {
            CGGMICCmd epaObj = new CGGMICCmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            CSetValue setGGMICCmd = new CSetValue();
            result = CopyEPACmdToRoomRCmd(epaObj, ref setGGMICCmd, vtable, out commandNotSupported);
            setGGMICCmd.SuccessStatus = (packet.Status == 1);

            if (result)
                irobj = (IRCommand)setGGMICCmd;
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGGMICCmd", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Converts a GP payload into CDanteGlobalPortCmd, without a value table; a false copy leaves
    /// irobj null.
    /// </summary>
    private bool GetSPacketForGPCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;
        try
        {
            CGPCmd epaObj = new CGPCmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            CDanteGlobalPortCmd roomrDanteGlobalPortCmd = new CDanteGlobalPortCmd();
            result = CopyEPACmdToRoomRCmd(epaObj, ref roomrDanteGlobalPortCmd, out commandNotSupported);
            roomrDanteGlobalPortCmd.SuccessStatus = (packet.Status == 1);

            if (result)
                irobj = (IRCommand)roomrDanteGlobalPortCmd;

        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGPCmd", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// A third payload kind that maps onto CRunCommand, alongside EBUSSATU and EPCF, with the same
    /// rule that irobj is set only on success.
    /// </summary>
    private bool GetSPacketForGPIOATUCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;
        try
        {
            CGPIOATUCmd epaObj = new CGPIOATUCmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            CRunCommand roomrRunCommandCmd = new CRunCommand();
            result = CopyEPACmdToRoomRCmd(epaObj, ref roomrRunCommandCmd, out commandNotSupported);
            roomrRunCommandCmd.SuccessStatus = (packet.Status == 1);

            if (result)
                irobj = (IRCommand)roomrRunCommandCmd;
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGPIOATUCmd", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Converts a heartbeat payload into CHeartBeat. As in the other converters without a table, a
    /// false copy leaves irobj null, and an exception becomes false.
    /// </summary>
    private bool GetSPacketForHEARTBEATCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;
        try
        {
            CHEARTBEATCmd epaObj = new CHEARTBEATCmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            CHeartBeat roomrHeartBeatCmd = new CHeartBeat();
            result = CopyEPACmdToRoomRCmd(epaObj, ref roomrHeartBeatCmd, out commandNotSupported);
            roomrHeartBeatCmd.SuccessStatus = (packet.Status == 1);

            if (result)
                irobj = (IRCommand)roomrHeartBeatCmd;
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForHEARTBEATCmd", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Parses the payload with the general EP command type rather than a dedicated one, then
    /// converts it into CIdentify using the value table.
    /// </summary>
    private bool GetSPacketForIdentify(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;
        try
        {
            CEPCmd epaObj = new CEPCmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            CIdentify roomrIdentifyCmd = new CIdentify();
            result = CopyEPACmdToRoomRCmd(epaObj, ref roomrIdentifyCmd, vtable, out commandNotSupported);
            roomrIdentifyCmd.SuccessStatus = (packet.Status == 1);

            if (result)
                irobj = (IRCommand)roomrIdentifyCmd;
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForIdentify", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Converts a LEVEL payload into CMeterCmd with the value table; irobj is set only when the
    /// copy succeeds.
    /// </summary>
    private bool GetSPacketForLEVELCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
    {
        commandNotSupported = false;
        irobj = null;
        bool result;

        try
        {
            CLEVELCmd epaObj = new CLEVELCmd();
            epaObj.SetEPACommandPayload(packet.PayloadData);

            CMeterCmd roomrMeterCmd = new CMeterCmd();
            result = CopyEPACmdToRoomRCmd(epaObj, ref roomrMeterCmd, vtable, out commandNotSupported);
            roomrMeterCmd.SuccessStatus = (packet.Status == 1);

            if (result)
                irobj = (IRCommand)roomrMeterCmd;
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELCmd", ex.Message, LogLevel.Error);
            result = false;
        }
        return result;
    }



}
}
