namespace DaldaVan
{
    /// <summary>
    /// The rest of the EPA constants of version 8: the names other parts of the converter give the
    /// packet types, statuses and command numbers, the matrix and endpoint type numbers, and the
    /// feedback operators.
    /// </summary>
    public partial class Constants
    {
        /// <summary>
        /// The packet types under the names of the event path.
        /// </summary>
        public enum PacketTypes
        {
            ePT_EVENT = (int)EPacketType.EventNotify,
        }

        /// <summary>
        /// The status an event packet carries.
        /// </summary>
        public enum ENodeMsgType
        {
            NODE_EventMsg = (int)EEndPointStatus.Success,
        }

        public static class EPAConstants
        {
            /// <summary>
            /// The device models a VBox table names (TIMP-001 and on), numbered in that order.
            /// </summary>
            public enum MtrxIdEnumerations
            {
                MPS_RACK = 1,
                MPT_RACK,
                SP_RACK,
                MPT_TELCO,
                AA_HARIDRA,
                AA_HARIDRANT,
                AA_HIMIRA,
                AA_KIAN,
                AA_KIANIRA,
                AA_NIMITA,
                AA_SAIRA,
                AA_SAMIRA,
                AA_SAMIRANRA,
                AA_SARIDRA,
                AA_SARIRA,
                AA_TASHA,
                AA_TASHIRA,
                EX_KIANIRA_BUNDLE,
                EX_KIANIRA_BUNDLE_WB,
                EX_SAIRA_BUNDLE,
                EX_TASHA_BUNDLE,
                EX_TASHIRA_BUNDLE,
            }

            /// <summary>
            /// Whether a packet asks or answers.
            /// </summary>
            public enum Request_Response_Status
            {
                Request = (int)EPacketType.Request,
                Response = (int)EPacketType.Response,
            }
        }
    }

    /// <summary>
    /// The packet types under the names the command paths give them.
    /// </summary>
    public enum PacketTypes
    {
        COMMAND = (int)Constants.EPacketType.Command,
        COMMANDRESPONSE = (int)Constants.EPacketType.Response,
    }

    /// <summary>
    /// The statuses under the names the command paths give them.
    /// </summary>
    public enum StatusCodes
    {
        FAILURE = (int)Constants.EEndPointStatus.Failure,
        SUCCESS = (int)Constants.EEndPointStatus.Success,
    }

    /// <summary>
    /// The command types as the numbers a packet carries.
    /// </summary>
    public static class CommandNumbers
    {
        public const uint CLOCK = (uint)Constants.EPayloadType.CLOCKCmd;
        public const uint DNLOAD = (uint)Constants.EPayloadType.DNLOADCmd;
        public const uint FACTORYDEFAULT = (uint)Constants.EPayloadType.FACTORYDEFAULTCmd;
        public const uint FILERX = (uint)Constants.EPayloadType.FILERXCmd;
        public const uint FILETX = (uint)Constants.EPayloadType.FILETXCmd;
        public const uint FILTER = (uint)Constants.EPayloadType.FILTERCmd;
        public const uint RESET = (uint)Constants.EPayloadType.RESETCmd;
        public const uint SHUTDOWN = (uint)Constants.EPayloadType.SHUTDOWNCmd;
        public const uint SYSTEMCHECK = (uint)Constants.EPayloadType.SYSTEMCHECKCmd;
        public const uint UPLOAD = (uint)Constants.EPayloadType.UPLOADCmd;
        public const uint VERSION = (uint)Constants.EPayloadType.VERSIONCmd;
    }

    /// <summary>
    /// The operators of a feedback (FBE) command. Operators from 7 up set a value; these below
    /// report or query.
    /// </summary>
    public static class CEPMPX_FBEAbstractContainer
    {
        public enum FBE_FBEO_enum
        {
            STATUS = 1,
            METER,
            PHASE,
            MUTE,
            LEVEL,
            LEVEL_QUERY,
        }
    }

    /// <summary>
    /// The endpoint types a group name resolves to, under the names of the endpoint lookup.
    /// </summary>
    public static class EndpointTypes
    {
        public enum _tagEndpointTypes : ushort
        {
            ET_CNC = 20,
            ET_Dialog20_WOD = 28,
            ET_USB_Aud_Control = 34,
            ET_Input_Ctrl = 35,
            ET_Dante = 48,
            ET_Input_UBM_Output = 50,
            ET_USB_Aud_Out = 53,
        }
    }

    public static class Enumerations
    {
        /// <summary>
        /// The kind of a Dialog 20 receiver.
        /// </summary>
        public enum EType
        {
            D20 = 1,
            XLink = 2,
        }
    }
}
