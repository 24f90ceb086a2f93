namespace DaldaVan
{
    /// <summary>
    /// The constants of the EPA protocol of firmware version 8: the command types a packet carries
    /// and the values of its header fields.
    /// </summary>
    public partial class Constants
    {
        /// <summary>
        /// The command type of a packet. The numbers follow the order of version 7, with the
        /// commands of version 8 after VOIPCFGCmd; COMTESTCmd (81), BEAMCmd (82) and VISCACmd (87)
        /// keep the numbers the converter writes.
        /// </summary>
        public enum EPayloadType
        {
            EPCmd = 1,
            EPRCmd,
            EPCFCmd,
            RAMPCmd,
            FILTERCmd,
            MTXCmd,
            MTCFCmd,
            CLRMATRIXCmd,
            EBUSSATUCmd,
            MCCFCmd,
            WAITCmd,
            BOXCmd,
            BXCFCmd,
            UPLOADCmd,
            DNLOADCmd,
            LOADSTATCmd,
            VERSIONCmd,
            DELFILECmd,
            RESETCmd,
            FACTORYDEFAULTCmd,
            DEFAULTCMDCmd,
            SHUTDOWNCmd,
            MFGCmd,
            STACKCmd,
            HEARTBEATCmd,
            GPCmd,
            GPIOATUCmd,
            GPIOATU_INCmd,
            GPIOATU_OUTCmd,
            TIMEDEVENTSCmd,
            METERCmd,
            LEVELCmd,
            METERTABLECmd,
            LEVELTABLECmd,
            METERPRESENTCmd,
            LEVELPRESENTCmd,
            GATECmd,
            GATEREPORTCmd,
            VOIPUPDATECmd,
            SYSTEMCHECKCmd,
            SYSTEMCHECKSTATSCmd,
            DISCCmd,
            AUTHCmd,
            GGMUCmd,
            ROOMATUCmd,
            NAME_UPDATECmd,
            NAME_CREATECmd,
            MEMBER_UPDATECmd,
            SWDCmd,
            ROOMCmd,
            GGMICCmd,
            GGCFCmd,
            PLNCmd,
            EPOCmd,
            TIMEDEVENTSCHECKCmd,
            FBECmd,
            EPCFNOTCmd,
            MTCFNOTCmd,
            GGCFNOTCmd,
            GPIONOTCmd,
            CLOCKCmd,
            SFBUPDATECmd,
            RFSCANCmd,
            RFSCANLEVELCmd,
            ENGCmd,
            INFOCmd,
            EPSYNCCmd,
            RAMPSYNCCmd,
            VOIPTACCmd,
            SFBTASCmd,
            VOIPCERTCmd,
            LOGCmd,
            WAITSECCmd,
            BTCmd,
            BOXMSGCmd,
            FILETXCmd,
            FILERXCmd,
            VOIPCFGCmd,
            COMTESTCmd = 81,
            BEAMCmd,
            BEAMREPORTCmd,
            TLS_CERT_CHECKCmd,
            FCCmd,
            VISCACmd = 87,
            // The run-command types a RoomR run command carries (CMCCF as MCCF reads back).
            CMCCF = 0,
            CROOMCHNG = 100,
            CEBUSSATU = 101,
            CMCCFDOUBLE = 102,
        }

        /// <summary>
        /// The command types under the names of their command classes.
        /// </summary>
        public enum ECommandType
        {
            CEP = (int)EPayloadType.EPCmd,
            CEPR = (int)EPayloadType.EPRCmd,
            CFILTER = (int)EPayloadType.FILTERCmd,
            CMTX = (int)EPayloadType.MTXCmd,
            CEBUSSATU = (int)EPayloadType.EBUSSATUCmd,
            CMCCF = (int)EPayloadType.MCCFCmd,
            CWAIT = (int)EPayloadType.WAITCmd,
            CBOX = (int)EPayloadType.BOXCmd,
            CUPLOAD = (int)EPayloadType.UPLOADCmd,
            CDNLOAD = (int)EPayloadType.DNLOADCmd,
            CLOADSTAT = (int)EPayloadType.LOADSTATCmd,
            CHEARTBEAT = (int)EPayloadType.HEARTBEATCmd,
            CMETERTABLE = (int)EPayloadType.METERTABLECmd,
            CGATE = (int)EPayloadType.GATECmd,
            CROOMCHNG = (int)EPayloadType.ROOMCmd,
            CRAMP = (int)EPayloadType.RAMPCmd,
            CRFSCAN = (int)EPayloadType.RFSCANCmd,
        }

        /// <summary>
        /// What a packet asks of its receiver.
        /// </summary>
        public enum EPacketType
        {
            Write = 1,
            Read,
            Request,
            Response,
            Notify,
            Enable,
            VerboseLevel,
            Internal,
            Relative,
            Percent,
            Command,
            EventNotify,
        }

        /// <summary>
        /// The status a packet reports.
        /// </summary>
        public enum EEndPointStatus
        {
            Failure = 0,
            Success = 1,
        }

        /// <summary>
        /// The bytes that open and close a packet.
        /// </summary>
        public enum EPacketFormat
        {
            StartByte = 0x01,
            EndByte = 0x02,
        }

        /// <summary>
        /// Whether a packet holds one command or several.
        /// </summary>
        public enum ECommandFormat
        {
            Single_Command = 0,
            Multiple_Commands = 1,
        }
    }
}
