namespace EPATimpProtocol_V3
{
    /// <summary>
    /// The constants of the EPA protocol of firmware version 3. It derives from the RoomR library's
    /// Constants, so the converter's code that reaches this class through its EPA usings still
    /// finds the RoomR types (EDataType) under the same name.
    /// </summary>
    public class Constants : RmrProtocol_V10.Constants
    {
        /// <summary>
        /// The endpoint type a matrix or endpoint command names a connector by.
        /// </summary>
        public enum EConnectorType : uint
        {
            E_CONNECTOR_OUTPUT = 7,
            E_CONNECTOR_SPEAKER_BUS = 8,
            E_CONNECTOR_VIRTUAL_REFERENCE = 16,
            E_CONNECTOR_INPUT_REF = 17,
            E_CONNECTOR_WRTC = 20,
            E_CONNECTOR_PIN = 21,
        }

        /// <summary>
        /// The block of a box that a pin or web connector is set through.
        /// </summary>
        public enum EBoxRelatedObjectType : uint
        {
            EBRLOT_PHYSICAL_PIN = 1,
            EBRLOT_WRTC = 2,
        }

        /// <summary>
        /// The filter types of a FILTER command, numbered as EPPT2RoomRCommon.EFilterTypes.
        /// </summary>
        public enum EEBUSSFilterType : byte
        {
            EEPAFT_PEQ_FILTER = 6,
            EEPAFT_NOTCH_FILTER = 11,
        }

        /// <summary>
        /// The RoomR property a ramp moves.
        /// </summary>
        public enum EEBUSSRAMPProperty : uint
        {
            EEPAGP_VOLUME_GAIN = 2630,
        }

        /// <summary>
        /// Room options beyond the divider and preset options of a ROOM command.
        /// </summary>
        public enum EROOMEPACmdOpt : uint
        {
            EROOMEPACO_SET_RULE_ACTIVE = 11,
        }

        /// <summary>
        /// A RoomR matrix command's MatrixCmdType: a crosspoint change, or else an output reference.
        /// </summary>
        public enum EMatrixCommands : byte
        {
            EChangeCrosspoint = 0,
            EOutputReference = 1,
        }
    }

    /// <summary>
    /// Endpoint types of expansion hardware, which meters report under the board's type.
    /// </summary>
    public enum EEPAEndPointTypes : uint
    {
        EEETEPT_EXPANSION_MODULE = 27,
        EEETEPT_EXANSION_BOARD = 28,
    }

    /// <summary>
    /// RoomR node types that sit under the endpoint they belong to: reference meters, pickup
    /// objects and scene controls. No object of the RoomR library carries these types, so they take
    /// numbers of their own.
    /// </summary>
    public enum ERmrObjectTypes : uint
    {
        EOOT_OUTPUT_REF_METER = 2640,
        EOOT_OUTPUT_FORMAT_VARIATION,
        EOOT_CUST2_OUTPUT_REF_METER,
        EOOT_PICKUP_REF_OBJECT,
        EOOT_PICKUP_INS_OBJECT,
        EOOT_PICKUP_FORMAT_VARIATION,
        EOOT_PICKUP_FILTER,
        EOOT_PICKUP_FORMAT,
        EOOT_PICKUP_GATE,
        EOOT_PICKUP_PICKUP_FILTER,
        EOOT_SPEAKER_COST3_OVER_SPEAKER_COMPENSATION,
        EOOT_OFFICE_LINK_XPOINT_OUTPUT,
        EOOT_RECALL_SIMPLE_SCENE_BUTTON_CONTROL,
        EOOT_CUST_SIMPLE_SCENE_RECALL_OBJECT,
    }
}
