using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Constants the firmware-version-5 converter (ZenteZo) names that no other part holds.
    /// </summary>
    public partial class Constants
    {
        /// <summary>
        /// The endpoint types a device's endpoint table counts and the configuration writes, in
        /// both directions: the EPA endpoint type of each kind of endpoint.
        /// </summary>
        public enum EBiDirectionalEndpoints : ushort
        {
            TXRX_MICROPHONE_ID = 1,
            TXRX_LINE_INPUT_ID = 2,
            TXRX_TELCO_ID = 3,
            TXRX_TELCO_TX_ID = 4,
            TXRX_VOIP_ID = 5,
            TXRX_VOIP_TX_ID = 6,
            TXRX_LINE_OUTPUT_ID = 7,
            TXRX_SPEAKER_ID = 8,
            TXRX_PROCESSING_ID = 9,
            TXRX_FADER_ID = 10,
            TXRX_BEAMFORMING_MICROPHONE_ARRAY_ID = 13,
            TXRX_USB_ID = 14,
            TXRX_USB_TX_ID = 15,
            TXRX_VIRTUAL_REFERENCE_ID = 16,
            TXRX_AEC_REFERENCE_ID = 17,
            TXRX_PLINK_ID = 18,
            TXRX_PLINK_OUT_ID = 19,
            TXRX_VOIP_USER_AGENT_ID = 20,
            TXRX_PLINK_REFERENCE_ID = 23,
            TXRX_SRMICROPHONE_ID = 24,
            TXRX_DANTE_ID = 25,
            TXRX_DANTE_TX_ID = 26,
            TXRX_SFB_USER_AGENT_ID = 27,
            TXRX_DIAL20_MICROPHONE_ARRAY_ID = 28,
            TXRX_USB_EXP_ID = 29,
            TXRX_USB_EXP_TX_ID = 30,
            TXRX_DIAL20_MICROPHONE_ARRAY_EXP_ID = 33,
            TXRX_USB_EXP_MC_ID = 34,
            TXRX_MOBILE_ID = 36,
            TXRX_MOBILE_TX_ID = 37,
            TXRX_HUDDLE_MIC_ID = 38,
            TXRX_HUDDLE_PROCESSING_ID = 39,
            TXRX_HUDDLE_LINE_OUTPUT_ID = 40,
            TXRX_HUDDLE_SPEAKER_ID = 41,
        }

        /// <summary>
        /// The operations of a feedback (FBE) command: 1 reports the notches, 2 to 6 switch the
        /// suppressor, 7 to 11 set one of its values.
        /// </summary>
        public enum EFeedbackCommands : byte
        {
            CMD_FEEDBACK_REPORT_FEEDBACK_LEVEL = 1,
            CMD_FEEDBACK_ENABLE = 2,
            CMD_FEEDBACK_DISABLE = 3,
            CMD_FEEDBACK_ADVANCE_ENABLE = 4,
            CMD_FEEDBACK_ADVANCE_DISABLE = 5,
            CMD_FEEDBACK_RECORD_MAXIMUM = 6,
            CMD_FEEDBACK_SET_MAXIMUM_FEEDBACK_NOTCH = 7,
            CMD_FEEDBACK_SET_FEEDBACK_NOTCH_OFFSET = 8,
            CMD_FEEDBACK_SET_NOTCH_LIMIT = 9,
            CMD_FEEDBACK_SET_RECOVERY_RATE = 10,
            CMD_FEEDBACK_SET_RECOVERY_DELAY = 11,
        }

        /// <summary>
        /// What a run command runs.
        /// </summary>
        public enum ECommandType : byte
        {
            COMMAND_TYPE_RUN_PRESET = 1,
        }

        /// <summary>
        /// The type of a RoomR filter that a feedback suppressor notch is.
        /// </summary>
        public enum EFilterType : byte
        {
            F_Notch = 6,
        }
    }
}
