/*
 * Two static tables pair each routable type with its counterpart. Every OUT type maps to its IN
 * type and every IN type back to its OUT type, so a lookup works from either end of a pair.
 */
using System.Collections.Generic;
using RmrProtocol_V10;
namespace FlowView.FVCommon
{
    public static class FVRoutableTypeCombo
    {
        /// <summary>
        /// Holds seven pairs as fourteen entries; for example BIAMP_H_4_OUT gives BIAMP_H_4_IN and
        /// BIAMP_H_4_IN gives BIAMP_H_4_OUT.
        /// </summary>
        public static readonly Dictionary<ERoutableType, ERoutableType> RoutableTypeDouble = new Dictionary<ERoutableType, ERoutableType>
        {
            { ERoutableType.BIAMP_HDMI_STABLE_OUT_1, ERoutableType.BIAMP_HDMI_STABLE_IN_1},
            { ERoutableType.BIAMP_HDMI_STABLE_IN_1, ERoutableType.BIAMP_HDMI_STABLE_OUT_1},            
            { ERoutableType.BIAMP_HDMI_OUT_1, ERoutableType.BIAMP_HDMI_IN_1},
            { ERoutableType.BIAMP_HDMI_IN_1, ERoutableType.BIAMP_HDMI_OUT_1},
            { ERoutableType.BIAMP_HDMI_STABLE_3_OUT, ERoutableType.BIAMP_HDMI_STABLE_3_IN},
            { ERoutableType.BIAMP_HDMI_STABLE_3_IN, ERoutableType.BIAMP_HDMI_STABLE_3_OUT},
            { ERoutableType.BIAMP_DP_STABLE_3_OUT, ERoutableType.BIAMP_DP_STABLE_3_IN},
            { ERoutableType.BIAMP_DP_STABLE_3_IN, ERoutableType.BIAMP_DP_STABLE_3_OUT},
            { ERoutableType.BIAMP_DP_3_OUT, ERoutableType.BIAMP_DP_3_IN },
            { ERoutableType.BIAMP_DP_3_IN, ERoutableType.BIAMP_DP_3_OUT },
            { ERoutableType.BIAMP_H_4_OUT,ERoutableType.BIAMP_H_4_IN },
            { ERoutableType.BIAMP_H_4_IN,ERoutableType.BIAMP_H_4_OUT },
            { ERoutableType.BIAMP_HDMI_STABLE_4_OUT,ERoutableType.BIAMP_HDMI_STABLE_4_IN },
            { ERoutableType.BIAMP_HDMI_STABLE_4_IN,ERoutableType.BIAMP_HDMI_STABLE_4_OUT }
        };

        /// <summary>
        /// Holds two pairs, both also in RoutableTypeDouble. Types such as BIAMP_HDMI_OUT_1 have an
        /// entry in RoutableTypeDouble but none here.
        /// </summary>
        public static readonly Dictionary<ERoutableType, ERoutableType> RoutableTypeTriple = new Dictionary<ERoutableType, ERoutableType>
        {
            { ERoutableType.BIAMP_HDMI_STABLE_OUT_1, ERoutableType.BIAMP_HDMI_STABLE_IN_1},
            { ERoutableType.BIAMP_HDMI_STABLE_IN_1, ERoutableType.BIAMP_HDMI_STABLE_OUT_1},
            { ERoutableType.BIAMP_DP_3_OUT,ERoutableType.BIAMP_DP_3_IN},
            { ERoutableType.BIAMP_DP_3_IN,ERoutableType.BIAMP_DP_3_OUT},
        };
    }
}
