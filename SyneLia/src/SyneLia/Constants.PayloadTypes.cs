/*
 * Defines a set of named numeric payload type codes, from 0x0001 to 0x0048, as an enum nested in
 * the partial Constants class, with one distinct value per name.
 */
using System.Net.Sockets;

namespace SyneLia
{
    public partial class Constants
    {
        /// <summary>
        /// The underlying type is int by default; every value is at most 0x0048, so casting a
        /// member to byte or ushort keeps its value, and casting an int outside 1 to 72 still
        /// compiles but yields an unnamed value.
        /// </summary>
        public enum EPayloadType
        {
            /// <summary>
            /// No member has value 0, so default(EPayloadType) matches no name, and Enum.IsDefined
            /// returns false for it.
            /// </summary>
            EPCmd = 0x0001,
            EPRCmd = 0x0002,
            EPCFCmd = 0x0003,

            RAMPCmd = 0x0004,

            FILTERCmd = 0x0005,

            MTXCmd = 0x0006,
            MTCFCmd = 0x0007,
            CLRMATRIXCmd = 0x0008,

            EBUSSATUCmd = 0x0009,

            MCCFCmd = 0x000A,

            WAITCmd = 0x000B,

            BOXCmd = 0x000C,
            BXCFCmd = 0x000D,

            UPLOADCmd = 0x000E,

            DNLOADCmd = 0x000F,
            
            LOADSTATCmd = 0x0010,
            VERSIONCmd = 0x0011,
            DELFILECmd = 0x0012,

            RESETCmd = 0x0013,
            FACTORYDEFAULTCmd = 0x0014,
            DEFAULTCMDCmd = 0x0015,


            /// <summary>
            /// Every member has an explicit value, so blank lines and reordering never shift codes;
            /// a new member needs its own unused value, since a repeated value would alias an
            /// existing name.
            /// </summary>
            SHUTDOWNCmd = 0x0016,
            MFGCmd = 0x0017,
            STACKCmd = 0x0018,

            HEARTBEATCmd = 0x0019,

            GPCmd = 0x001A,


            GPIOATUCmd = 0x001B,
            GPIOATU_INCmd = 0x001C,
            GPIOATU_OUTCmd = 0x001D,

            TIMEDEVENTSCmd = 0x001E,

            METERCmd = 0x001F,
            LEVELCmd = 0x0020,

            METERTABLECmd = 0x0021,
            LEVELTABLECmd = 0x0022,

            METERPRESENTCmd = 0x0023,
            LEVELPRESENTCmd = 0x0024,

            GATECmd = 0x0025,
            GATEREPORTCmd = 0x0026,

            VOIPUPDATECmd = 0x0027,

            SYSTEMCHECKCmd = 0x0028,
            SYSTEMCHECKSTATSCmd = 0x0029,

            DISCCmd = 0x002A,

            AUTHCmd = 0x002B,

            GGMUCmd = 0x002C,

            ROOMATUCmd = 0x002D,
            NAME_UPDATECmd = 0x002E,
            NAME_CREATECmd = 0x002F,
            MEMBER_UPDATECmd = 0x0030,
            SWDCmd = 0x0031,
            ROOMCmd = 0x0032,

            GGMICCmd = 0x0033,
            GGCFCmd = 0x0034,
            PLNCmd = 0x0035,

            EPOCmd = 0x0036,

            TIMEDEVENTSCHECKCmd = 0x0037,

            FBECmd = 0x0038,

            EPCFNOTCmd = 0x0039,

            MTCFNOTCmd = 0x003A,

            GGCFNOTCmd = 0x003B,

            GPIONOTCmd = 0x003C,

            CLOCKCmd = 0x003D,
            SFBUPDATECmd = 0x003E,

            RFSCANCmd = 0x003F,
            RFSCANLEVELCmd = 0x0040,
            ENGCmd = 0x0041,

            INFOCmd = 0x0042,

            EPSYNCCmd = 0x0043,
            RAMPSYNCCmd = 0x0044,
            VOIPTACCmd = 0x0045,
            SFBTASCmd = 0x0046,

            VOIPCERTCmd = 0x0047,

            /// <summary>
            /// This is the highest code, 0x0048 (72); the codes run from 1 to 72 without gaps.
            /// </summary>
            LOGCmd = 0x0048
        }
    }
}
