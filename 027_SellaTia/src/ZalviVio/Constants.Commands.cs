namespace ZalviVio
{
    public partial class Constants
    {
        /// <summary>
        /// The command types of the version-4 EPA protocol, as a packet's command type carries
        /// them. They follow the order of the commands in EObjects, from EP (1) on.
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

            // The short names some of the command builders use.
            EP = EPCmd,
            RAMP = RAMPCmd,
            FILTER = FILTERCmd,
            MTX = MTXCmd,
            MCC = MCCFCmd,
            ESS = EBUSSATUCmd,
            WAIT = WAITCmd,
            BOX = BOXCmd,
            UPLOAD = UPLOADCmd,
            DNLOAD = DNLOADCmd,
            LOADSTAT = LOADSTATCmd,
            DELFILE = DELFILECmd,
            HEARTBEAT = HEARTBEATCmd,
            GP = GPCmd,
            METERTABLE = METERTABLECmd,
            GATE = GATECmd,
            DISC = DISCCmd,
            ROOM = ROOMCmd,
            FBC = FBECmd,
            RFSCAN = RFSCANCmd,

            /// <summary>
            /// The packet type that marks a packet as a command.
            /// </summary>
            ECmd = 2
        }

        /// <summary>
        /// The endpoint types of the macro and command lines (EVirtualReference is 16).
        /// </summary>
        public enum EQPVTypes
        {
            VirtualReference = (int)CTIMPDefine.eVirtUMics
        }
    }

    /// <summary>
    /// The endpoint types (EPT) of the version-4 EPA blocks, as configure lines and commands carry
    /// them.
    /// </summary>
    public enum CTIMPDefine : ushort
    {
        eMicrophone = 1,
        eCTelco_Rx = 3,
        eCTelco_Tx = 4,
        eCVoIP_Rx = 5,
        eCVoIP_Tx = 6,
        eOutput = 7,
        eSpeaker = 8,
        eDProcessing = 9,
        eDFader = 10,
        eIURObjBeamforming_Mic = 13,
        eUSBRx = 14,
        eUSBTx = 15,
        eVirtUMics = 16,
        eVoIPUserAgent = 20,
        eGPIO01 = 21,
        eCTelco_SR_Mic = 24,
        eCDante_Rx = 25,
        eCDante_Tx = 26,
        eCVoIPSkypeForBusiness = 27,
        eCDialog_Mic = 28,
        eCUSB_Exp_Rx = 29,
        eCUSB_Exp_Tx = 30,
        eCGPIO_Exp_Input = 31,
        eCGPIO_Exp_Output = 32,
        eCD20Microphone_Exp = 33,
        eCM_USB_Exp = 34,
        eCM_GPIO_Exp = 35
    }

    /// <summary>
    /// The status a command packet carries.
    /// </summary>
    public enum EPCmdStatus : byte
    {
        Ok = 1
    }
}
