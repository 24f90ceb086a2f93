/*
 * Defines the numeric payload type codes as an enum nested in the partial Constants class. Codes
 * start at 1, and each code is the previous one plus one, so a member's value is its position in
 * the list. A second group of names then reuses some of those values, so those codes have two
 * names.
 */
namespace EvveTor
{
    public partial class Constants
    {
        /// <summary>
        /// The enum is backed by int, and default(EPayloadType) is 0, which no member names, so an
        /// unset value differs from every code.
        /// </summary>
        public enum EPayloadType
        {
            /// <summary>
            /// Every later value is derived from this one, so changing it shifts all the codes.
            /// </summary>
            EPCmd = 1,
            /// <summary>
            /// Because each value depends on the one above it, inserting or removing a member
            /// mid-list renumbers everything after it; as listed, EPRCmd is 2 and FILTERCmd is 5.
            /// </summary>
            EPRCmd = EPCmd + 1,
            EPCFCmd = EPRCmd + 1,
            RAMPCmd = EPCFCmd + 1,
            FILTERCmd = RAMPCmd + 1,
            MTXCmd = FILTERCmd + 1,
            MTCFCmd = MTXCmd + 1,
            CLRMATRIXCmd = MTCFCmd + 1,
            EBUSSATUCmd = CLRMATRIXCmd + 1,
            MCCFCmd = EBUSSATUCmd + 1,
            WAITCmd = MCCFCmd + 1,
            BOXCmd = WAITCmd + 1,
            BXCFCmd = BOXCmd + 1,
            UPLOADCmd = BXCFCmd + 1,
            DNLOADCmd = UPLOADCmd + 1,
            LOADSTATCmd = DNLOADCmd + 1,
            VERSIONCmd = LOADSTATCmd + 1,
            DELFILECmd = VERSIONCmd + 1,
            RESETCmd = DELFILECmd + 1,
            FACTORYDEFAULTCmd = RESETCmd + 1,
            DEFAULTCMDCmd = FACTORYDEFAULTCmd + 1,
            SHUTDOWNCmd = DEFAULTCMDCmd + 1,
            MFGCmd = SHUTDOWNCmd + 1,
            STACKCmd = MFGCmd + 1,
            HEARTBEATCmd = STACKCmd + 1,
            GPCmd = HEARTBEATCmd + 1,
            GPIOATUCmd = GPCmd + 1,
            GPIOATU_INCmd = GPIOATUCmd + 1,
            GPIOATU_OUTCmd = GPIOATU_INCmd + 1,
            TIMEDEVENTSCmd = GPIOATU_OUTCmd + 1,
            METERCmd = TIMEDEVENTSCmd + 1,
            LEVELCmd = METERCmd + 1,
            METERTABLECmd = LEVELCmd + 1,
            LEVELTABLECmd = METERTABLECmd + 1,
            METERPRESENTCmd = LEVELTABLECmd + 1,
            LEVELPRESENTCmd = METERPRESENTCmd + 1,
            GATECmd = LEVELPRESENTCmd + 1,
            GATEREPORTCmd = GATECmd + 1,
            VOIPUPDATECmd = GATEREPORTCmd + 1,
            SYSTEMCHECKCmd = VOIPUPDATECmd + 1,
            SYSTEMCHECKSTATSCmd = SYSTEMCHECKCmd + 1,
            DISCCmd = SYSTEMCHECKSTATSCmd + 1,
            AUTHCmd = DISCCmd + 1,
            GGMUCmd = AUTHCmd + 1,
            ROOMATUCmd = GGMUCmd + 1,
            NAME_UPDATECmd = ROOMATUCmd + 1,
            NAME_CREATECmd = NAME_UPDATECmd + 1,
            MEMBER_UPDATECmd = NAME_CREATECmd + 1,
            SWDCmd = MEMBER_UPDATECmd + 1,
            ROOMCmd = SWDCmd + 1,
            GGMICCmd = ROOMCmd + 1,
            GGCFCmd = GGMICCmd + 1,
            PLNCmd = GGCFCmd + 1,
            EPOCmd = PLNCmd + 1,
            TIMEDEVENTSCHECKCmd = EPOCmd + 1,
            FBECmd = TIMEDEVENTSCHECKCmd + 1,
            EPCFNOTCmd = FBECmd + 1,
            MTCFNOTCmd = EPCFNOTCmd + 1,
            GGCFNOTCmd = MTCFNOTCmd + 1,
            GPIONOTCmd = GGCFNOTCmd + 1,
            CLOCKCmd = GPIONOTCmd + 1,
            SFBUPDATECmd = CLOCKCmd + 1,
            RFSCANCmd = SFBUPDATECmd + 1,
            RFSCANLEVELCmd = RFSCANCmd + 1,
            ENGCmd = RFSCANLEVELCmd + 1,
            INFOCmd = ENGCmd + 1,
            EPSYNCCmd = INFOCmd + 1,
            RAMPSYNCCmd = EPSYNCCmd + 1,
            VOIPTACCmd = RAMPSYNCCmd + 1,
            SFBTASCmd = VOIPTACCmd + 1,
            VOIPCERTCmd = SFBTASCmd + 1,
            LOGCmd = VOIPCERTCmd + 1,
            WAITSECCmd = LOGCmd + 1,
            BTCmd = WAITSECCmd + 1,
            BOXMSGCmd = BTCmd + 1,
            FILETXCmd = BOXMSGCmd + 1,
            FILERXCmd = FILETXCmd + 1,
            /// <summary>
            /// This is the last code in the chain, 78 by counting on from EPCmd = 1.
            /// </summary>
            VOIPCFGCmd = FILERXCmd + 1,
            // The command names the converter gives some of the codes above.
            EPR = EPRCmd,
            /// <summary>
            /// The aliases add no new values: CLOCK and CLOCKCmd are both 61, so comparisons treat
            /// them alike, Enum.Parse of either name gives 61, and ToString on 61 may return either
            /// name.
            /// </summary>
            CLOCK = CLOCKCmd,
            DNLOAD = DNLOADCmd,
            EBUS = EBUSSATUCmd,
            FACTORYDEFAULT = FACTORYDEFAULTCmd,
            FILERX = FILERXCmd,
            FILETX = FILETXCmd,
            FILTER = FILTERCmd,
            MCCF = MCCFCmd,
            RAMP = RAMPCmd,
            RESET = RESETCmd,
            RFSCAN = RFSCANCmd,
            ROOM = ROOMCmd,
            SHUTDOWN = SHUTDOWNCmd,
            SYSTEMCHECK = SYSTEMCHECKCmd,
            UPLOAD = UPLOADCmd,
            /// <summary>
            /// VERSION equals VERSIONCmd, 17, so a switch cannot have case labels for both names,
            /// since they are the same constant.
            /// </summary>
            VERSION = VERSIONCmd,
        }
    }
}
