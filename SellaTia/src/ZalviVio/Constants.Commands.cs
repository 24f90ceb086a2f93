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

        /// <summary>
        /// The endpoint types of the input channels that a crosspoint's input names.
        /// </summary>
        public enum LocationID
        {
            Microphones = (int)CTIMPDefine.eMicrophone,
            Input = 2,
            Telco = (int)CTIMPDefine.eCTelco_Rx,
            SIP = (int)CTIMPDefine.eCVoIP_Rx,
            ProcBlocks = (int)CTIMPDefine.eDProcessing,
            Faders = (int)CTIMPDefine.eDFader,
            BeamForming = (int)CTIMPDefine.eIURObjBeamforming_Mic,
            UsbReceive = (int)CTIMPDefine.eUSBRx,
            SRModel = (int)CTIMPDefine.eCTelco_SR_Mic,
            DanteRx = (int)CTIMPDefine.eCDante_Rx,
            DialogMicrophones = (int)CTIMPDefine.eCDialog_Mic
        }
    }

    /// <summary>
    /// The values of a microphone's level mode parameter.
    /// </summary>
    public static class eEpa_Mic_Level_Mode
    {
        public const byte Mode_Mic = 0;
        public const byte Mode_Line = 1;
    }

    /// <summary>
    /// The gating group parameter of a microphone that belongs to no gating group.
    /// </summary>
    public static class eEpa_Gate_Groups
    {
        public const byte Group_None = 0;
    }

    /// <summary>
    /// The values of a microphone's "gating none" flag: off leaves it gated.
    /// </summary>
    public static class eEpa_Gate_None
    {
        public const byte None_Off = 0;
        public const byte None_On = 1;
    }

    /// <summary>
    /// The values of a microphone's PA adapt flag.
    /// </summary>
    public static class eEpa_Gate_PA_Adapt
    {
        public const byte PA_Adapt_Off = 0;
        public const byte PA_Adapt_On = 1;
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
