/*
 * Bundles everything needed to describe one crosspoint: the input and output id lists, each side's
 * group id and routable type, the attenuation kept as text, the crosspoint type and a mute flag.
 * Either constructor leaves every property set, and the full constructor builds on the defaults of
 * the parameterless one.
 */
using System.Collections.Generic;

namespace BelveZa.Manager
{
    public class CrosspointInfo
    {
        public List<uint> InputIds { get; set; }
        public List<uint> OutputIds { get; set; }
        public uint InputGroupId { get; set; }
        public uint OutputGroupId { get; set; }
        public Common.Utahsystem.RoutableType InputRoutableType { get; set; }
        public Common.Utahsystem.RoutableType OutputRoutableType { get; set; }
        public string Attenuation { get; set; }
        public Common.Utahsystem.CrosspointType CrosspointType { get; set; }
        public bool IsMute { get; set; }

        /// <summary>
        /// Defaults mean "nothing chosen": empty id lists, group ids 0, Invalid routable types,
        /// empty attenuation text, Unknown crosspoint type and not muted.
        /// </summary>
        public CrosspointInfo()
        {
            InputIds = new List<uint>();
            OutputIds = new List<uint>();
            InputGroupId = 0;
            OutputGroupId = 0;
            InputRoutableType = Common.Utahsystem.RoutableType.Invalid;
            OutputRoutableType = Common.Utahsystem.RoutableType.Invalid;
            Attenuation = "";
            CrosspointType = Common.Utahsystem.CrosspointType.Unknown;
            IsMute = false;
        }

        /// <summary>
        /// Runs the parameterless constructor first and then overwrites every property. The two
        /// lists are stored by reference, so later changes the caller makes to them show up here. A
        /// null list argument replaces the empty default with null.
        /// </summary>
        public CrosspointInfo(List<uint> inputIds, Common.Utahsystem.RoutableType inputRoutableType,
            uint inputGroupId, List<uint> outputIds, Common.Utahsystem.RoutableType outputRoutableType, 
            uint outputGroupId, Common.Utahsystem.CrosspointType cpt, string atten, bool isMute)
            :this()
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
