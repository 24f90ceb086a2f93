/*
 * Holds one crosspoint's description as a plain mutable data object, with no validation. Each of
 * the input side and the output side has its ids, a group id and a routable type, and the
 * crosspoint also has a type, attenuation text and a mute flag. Callers fill it field by field
 * after the default constructor, or all at once through the full constructor.
 */
using System.Collections.Generic;
using static Common.Utahsystem;

namespace MibeVel.Manager
{
    /// <summary>
    /// Defaults: empty id lists, group ids 0, RoutableType.Invalid on both sides, empty attenuation
    /// text, Unknown, unmuted.
    /// </summary>
    public class CrosspointInfo
    {
        public List<uint> InputIds { get; set; }
        public List<uint> OutputIds { get; set; }
        public uint InputGroupId { get; set; }
        public uint OutputGroupId { get; set; }
        public RoutableType InputRoutableType { get; set; }
        public RoutableType OutputRoutableType { get; set; }
        public string Attenuation { get; set; }

        public CrosspointType CrosspointType { get; set; }
        public bool IsMute { get; set; }

        public CrosspointInfo()
        {
            InputIds = new List<uint>();
            OutputIds = new List<uint>();
            InputGroupId = 0;
            OutputGroupId = 0;
            InputRoutableType = RoutableType.Invalid;
            OutputRoutableType = RoutableType.Invalid;
            Attenuation = "";
            CrosspointType = CrosspointType.Unknown;
            IsMute = false;
        }

        /// <summary>
        /// Chains to the default constructor and then overwrites all nine properties, so none of
        /// the defaults survive. The id lists are stored as the caller's own references, and a null
        /// argument replaces the empty default.
        /// </summary>
        public CrosspointInfo(List<uint> inputIds, RoutableType inputRoutableType, uint inputGroupId, List<uint> outputIds, RoutableType outputRoutableType, uint outputGroupId, CrosspointType cpt, string atten, bool isMute)
            : this()
        {
            InputIds = inputIds;
            OutputIds = outputIds;
            InputGroupId = inputGroupId;
            OutputGroupId = outputGroupId;
            InputRoutableType = inputRoutableType;
            OutputRoutableType = outputRoutableType;
            CrosspointType = cpt;
            Attenuation = atten;
            IsMute = isMute;
        }


    }
}
