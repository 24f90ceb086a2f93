/*
 * Relates allocation kinds, routable channel kinds and input-to-output pairs of video kinds
 * through three static tables and one switch. The dictionary gives the channel kinds each
 * allocation kind stands for: one kind for most entries, and an output-input pair for seven video
 * allocation kinds. TxRoutableType and RxRoutableType hold those seven inputs and their outputs at
 * matching indexes, and GetRxRoutableType gives the same pairing by value. All members are static
 * and set up by field initializers before first use, so no instance or order of calls is needed.
 */
using System.Collections.Generic;
using RmrProtocol_V10;

namespace FlowView.FVCommon
{
    /// <summary>
    /// Static lookups between allocation kinds, routable channel kinds and the paired video input
    /// and output kinds.
    /// </summary>
    public class FVAllocationResourceTypeRelationship
    {
        /// <summary>
        /// Returns the output kind paired with a video input kind, or UNDEFINED for anything not
        /// listed, including output kinds themselves.
        /// </summary>
        public static ERoutableType GetRxRoutableType(ERoutableType txRoutableType)
        {
            // Cases match by enum value, so their order does not matter. They list the inputs in a
            // different order than TxRoutableType, yet each returns the output that RxRoutableType
            // holds at that input's index.
            switch(txRoutableType)
            {
                // Same pair as the FULL_HD allocation entry, mapping its index 1 to its index 0;
                // it sits at index 0 of both parallel lists.
                case ERoutableType.BIAMP_HDMI_STABLE_IN_1:
                    return ERoutableType.BIAMP_HDMI_STABLE_OUT_1;
                // Same pair as the FULL_HD_RAW allocation entry; it sits at index 1 of the
                // parallel lists.
                case ERoutableType.BIAMP_HDMI_IN_1:
                    return ERoutableType.BIAMP_HDMI_OUT_1;
                // Same pair as the HDMI3 allocation entry; it sits at index 2 of the parallel
                // lists.
                case ERoutableType.BIAMP_HDMI_STABLE_3_IN:
                    return ERoutableType.BIAMP_HDMI_STABLE_3_OUT;
                // Example: the DP3 allocation list is [BIAMP_DP_STABLE_3_OUT,
                // BIAMP_DP_STABLE_3_IN]. Passing its index 1 returns BIAMP_DP_STABLE_3_OUT, which
                // is its index 0 and also index 5 of RxRoutableType.
                case ERoutableType.BIAMP_DP_STABLE_3_IN:
                    return ERoutableType.BIAMP_DP_STABLE_3_OUT;
                // Same pair as the DP3_RAW allocation entry; it sits at index 6, the last slot of
                // the parallel lists.
                case ERoutableType.BIAMP_DP_3_IN:
                    return ERoutableType.BIAMP_DP_3_OUT;
                // Same pair as the FOUR_K allocation entry; it sits at index 3 of the parallel
                // lists, earlier than its place in this switch.
                case ERoutableType.BIAMP_HDMI_STABLE_4_IN:
                    return ERoutableType.BIAMP_HDMI_STABLE_4_OUT;
                // Same pair as the FOUR_K_RAW allocation entry; it sits at index 4 of the parallel
                // lists.
                case ERoutableType.BIAMP_H_4_IN:
                    return ERoutableType.BIAMP_H_4_OUT;
                // Output kinds, Unknown itself and single-kind allocation entries such as AUDIO_IN
                // all end here. The result is ERoutableType.Unknown, the same value the three
                // PRESENTER_NET allocation entries hold, so an Unknown result shows the argument
                // is none of the seven pairable inputs.
                default:
                    return ERoutableType.Unknown;
            }
        }
        /// <summary>
        /// For the paired video kinds the list holds the output first and the input second, so
        /// index 0 gives the output and index 1 the input.
        /// </summary>
        public static Dictionary<EAllocationType, List<ERoutableType>> AllocationResourceTypeAndRoutableType = new Dictionary<EAllocationType, List<ERoutableType>>()
        {
            { EAllocationType.AUDIO_DEVICE , new List<ERoutableType>(){ERoutableType.AUDIO_IN}},
            { EAllocationType.AUDIO_SOURCE_SELECT , new List<ERoutableType>(){ERoutableType.CAMERA0_AUDIO_OUT}},
            { EAllocationType.DP3_RAW, new List<ERoutableType>(){ERoutableType.BIAMP_DP_3_OUT,ERoutableType.BIAMP_DP_3_IN}},
            { EAllocationType.MIXER_CONTROLS_FOR_DEVICE , new List<ERoutableType>(){ERoutableType.BIAMP_STARTUP_OUT_M}},
            { EAllocationType.SOURCE_CAMERA_ZOOM_GROUP , new List<ERoutableType>(){ ERoutableType.CAMERA0_VIDEO_OUT}},
            { EAllocationType.SINK_CAMERA_ZOOM_GROUP , new List<ERoutableType>(){ERoutableType.CAMERA0_VIDEO_IN}},
            { EAllocationType.VIDEO_OUT , new List<ERoutableType>(){ERoutableType.VGA_OUT}},
            { EAllocationType.VIDEO_IN , new List<ERoutableType>(){ERoutableType.VGA_IN}},
            { EAllocationType.COMPUTER_SOFTWARE , new List<ERoutableType>(){ERoutableType.COMPUTER_SW_OUT}},
            { EAllocationType.DSP_MEETING_MODE , new List<ERoutableType>(){ERoutableType.BIAMP_SINK_SOURCE}},
            { EAllocationType.FULL_HD, new List<ERoutableType>(){ERoutableType.BIAMP_HDMI_STABLE_OUT_1,ERoutableType.BIAMP_HDMI_STABLE_IN_1}},
            { EAllocationType.DSP_DISCRETE_FEATURE , new List<ERoutableType>(){ERoutableType.BIAMP_SINK_SOURCE_FEATURE_M}},
            { EAllocationType.DSP_CALLSANDCOLL , new List<ERoutableType>(){ERoutableType.BIAMP_SINK_SOURCE_M}},
            { EAllocationType.DSP_TESTTONE , new List<ERoutableType>(){ERoutableType.BIAMP_TEST_TONE_S}},
            { EAllocationType.DSP_MONAURAL_SPEAKER_LIMITING , new List<ERoutableType>(){ERoutableType.BIAMP_SPEAKER_LIMITING_S}},
            { EAllocationType.SYSTEM_CONTROLLER_EVENTS , new List<ERoutableType>(){ERoutableType.HELPDESK_EVENT}},
            { EAllocationType.HD_AUDIO_SPDIF, new List<ERoutableType>(){ERoutableType.BIAMP_SPDIF_OUT_M}},
            { EAllocationType.OUTPUT_BUFFER, new List<ERoutableType>(){ERoutableType.BIAMP_OUTPUT_BUFFER}},
            { EAllocationType.HD_AUDIO_AUX_INPUT, new List<ERoutableType>(){ERoutableType.AUX_IN}},
            { EAllocationType.HD_AUDIO_SPDIF_INPUT, new List<ERoutableType>(){ERoutableType.SPDIF_IN}},
            { EAllocationType.HD_AUDIO_WPM, new List<ERoutableType> {ERoutableType.AUDIO_OUT}},
            { EAllocationType.TLL , new List<ERoutableType>(){ERoutableType.TLL_IN}},
            { EAllocationType.FULL_HD_RAW, new List<ERoutableType>(){ERoutableType.BIAMP_HDMI_OUT_1,ERoutableType.BIAMP_HDMI_IN_1}},
            { EAllocationType.ROOM_DEVICE_CONTROLLER , new List<ERoutableType>(){ERoutableType.TLL_OUT}},
            { EAllocationType.ADA_DMS , new List<ERoutableType>(){ERoutableType.SINGLE_ADA_DMS_STATUS}},
            { EAllocationType.ADA , new List<ERoutableType>(){ERoutableType.SINGLE_ADA_STATUS}},
            { EAllocationType.HDMI3, new List<ERoutableType>(){ERoutableType.BIAMP_HDMI_STABLE_3_OUT,ERoutableType.BIAMP_HDMI_STABLE_3_IN}},
            { EAllocationType.FOUR_K, new List<ERoutableType>(){ERoutableType.BIAMP_HDMI_STABLE_4_OUT,ERoutableType.BIAMP_HDMI_STABLE_4_IN}},
            { EAllocationType.FOUR_K_RAW, new List<ERoutableType>(){ERoutableType.BIAMP_H_4_OUT,ERoutableType.BIAMP_H_4_IN}},
            { EAllocationType.DP3, new List<ERoutableType>(){ERoutableType.BIAMP_DP_STABLE_3_OUT,ERoutableType.BIAMP_DP_STABLE_3_IN}},
            { EAllocationType.PRESENTER_NET_CONNECTION_STATUS, new List<ERoutableType>(){ERoutableType.Unknown }},
            { EAllocationType.PRESENTER_NET_PROXIMITY_LIST, new List<ERoutableType>(){ ERoutableType.Unknown}},
            { EAllocationType.RS232_DEVICE, new List<ERoutableType>(){ERoutableType.RS232_SINGLE }},
            { EAllocationType.PRESENTER_NET_PROXIMITY_INFO, new List<ERoutableType>(){ERoutableType.Unknown } },
            { EAllocationType.DSP_AUTO_GAIN , new List<ERoutableType>(){ERoutableType.BIAMP_PLATEAU_LOCK_S}},
            { EAllocationType.DSP_SYSTEM_INFO , new List<ERoutableType>(){ERoutableType.BIAMP_SYSTEM_SPEC}},
            { EAllocationType.AUDIO_REDUNDANCY , new List<ERoutableType>(){ERoutableType.BIAMP_FAIL_SAFE_NETWORK_AUDIO_RED_OUT}},
            {EAllocationType.VIDEO_REDUNDANCY, new List<ERoutableType>(){ERoutableType.BIAMP_FAIL_SAFE_NETWORK_VIDEO_RED_OUT}},
            {EAllocationType.USB_GROUP, new List<ERoutableType>(){ERoutableType.BIAMP_FAIL_SAFE_NETWORK_INPUT}},
            {EAllocationType.USB_MASTER_CONTROL, new List<ERoutableType>(){ERoutableType.BIAMP_FAIL_SAFE_NETWORK_OUTPUT}}
        };
        /// <summary>
        /// Lists the same seven input kinds that GetRxRoutableType accepts; when one is added, the
        /// switch, RxRoutableType and the combo maps in FVRoutableTypeCombo need the matching entry
        /// too.
        /// </summary>
        public static List<ERoutableType> TxRoutableType = new List<ERoutableType>() {
            ERoutableType.BIAMP_HDMI_STABLE_IN_1,
            ERoutableType.BIAMP_HDMI_IN_1,
            ERoutableType.BIAMP_HDMI_STABLE_3_IN,
            ERoutableType.BIAMP_HDMI_STABLE_4_IN,
            ERoutableType.BIAMP_H_4_IN,
            ERoutableType.BIAMP_DP_STABLE_3_IN,
            ERoutableType.BIAMP_DP_3_IN
        };
        /// <summary>
        /// Kept in the same order as TxRoutableType, so the output at each index pairs with the
        /// input at that index.
        /// </summary>
        public static List<ERoutableType> RxRoutableType = new List<ERoutableType>()
        {
            ERoutableType.BIAMP_HDMI_STABLE_OUT_1,
            ERoutableType.BIAMP_HDMI_OUT_1,
            ERoutableType.BIAMP_HDMI_STABLE_3_OUT,
            ERoutableType.BIAMP_HDMI_STABLE_4_OUT,
            ERoutableType.BIAMP_H_4_OUT,
            ERoutableType.BIAMP_DP_STABLE_3_OUT,
            ERoutableType.BIAMP_DP_3_OUT
        };
    }
}
