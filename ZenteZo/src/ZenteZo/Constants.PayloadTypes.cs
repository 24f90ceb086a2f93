/*
 * Defines a numbered set of payload types, nested in the partial Constants class, that other code
 * can use to tell payloads apart by an integer code.
 */
namespace ZenteZo
{
    public partial class Constants
    {
        /// <summary>
        /// The underlying type is int, and no member has the value 0, so default(EPayloadType) or
        /// an unset field matches no named payload type.
        /// </summary>
        public enum EPayloadType
        {
            /// <summary>
            /// Only this member has an explicit value; each later one is one more than the member
            /// before it.
            /// </summary>
            EPCmd = 1,
            /// <summary>
            /// This gives EPRCmd the value 2 and EPCFCmd the value 3, so inserting or reordering
            /// members shifts every later number.
            /// </summary>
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
            /// <summary>
            /// As the seventy-second member, LOGCmd has the value 72.
            /// </summary>
            LOGCmd
        };
    }
}
