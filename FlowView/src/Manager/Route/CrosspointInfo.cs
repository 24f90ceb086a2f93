using System.Collections.Generic;
using RmrProtocol_V10;
using static Common.Utahsystem;

namespace FlowView.Manager.Route
{
    /// <summary>
    /// Class CrosspointInfo
    /// </summary>
    public class CrosspointInfo
    {
        // list of Input Id
        public List<uint> InputIds { get; set; }

        // list of Out Id
        public List<uint> OutputIds { get; set; }

        // Input Channel Group Id
        public uint InputGroupId { get; set; }

        // Output Channel Group Id
        public uint OutputGroupId { get; set; }

        // Input routeable type
        public ERoutableType InputRoutableType { get; set; }

        // Output routeable type
        public ERoutableType OutputRoutableType { get; set; }

        // Attenuation level
        public string Attenuation { get; set; }

        public CrosspointType CrosspointType { get; set; }

        public bool IsMute { get; set; }

        /// <summary>
        /// CrosspointInfo Constructor
        /// </summary>
        public CrosspointInfo()
        {
            // The defaults are empty ID lists, group IDs of 0 (none), INVALID routable types, an
            // empty attenuation, a plain crosspoint type and unmuted.
            InputIds = new List<uint>();

            OutputIds = new List<uint>();

            InputGroupId = 0;

            OutputGroupId = 0;

            InputRoutableType = ERoutableType.Unknown;

            OutputRoutableType = ERoutableType.Unknown;

            Attenuation = "";

            CrosspointType = CrosspointType.Crosspoint;

            IsMute = false;
        }

        /// <summary>
        /// CrosspointInfo Constructor overloading
        /// </summary>
        /// <param name="inputIds"></param>
        /// <param name="inputRoutableType"></param>
        /// <param name="inputGroupId"></param>
        /// <param name="outputIds"></param>
        /// <param name="outputRoutableType"></param>
        /// <param name="outputGroupId"></param>
        /// <param name="cpt"></param>
        /// <param name="atten"></param>
        /// <param name="isMute"></param>
        public CrosspointInfo(List<uint> inputIds, ERoutableType inputRoutableType, uint inputGroupId, List<uint> outputIds, ERoutableType outputRoutableType, uint outputGroupId, CrosspointType cpt, string atten, bool isMute) : this()
        {
            // The lists are stored by reference, so later changes to the caller's lists show up
            // here and a null argument replaces the empty default.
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
