/*
 * Holds one crosspoint: the input and output ids with their group ids and routable types, an
 * attenuation string, the crosspoint kind and a mute flag. The parameterless constructor supplies
 * defaults: empty id lists, zero group ids, RoutableType.NONE on both sides,
 * CrosspointType.Crosspoint and unmuted. The full constructor chains to it and then replaces every
 * property.
 */
using static Common.Utahsystem;
using System.Collections.Generic;

namespace DanteControllerFlow.Manager
{
    public class CrosspointInfo
    {
        #region Constructor
        public CrosspointInfo()
        {
            InputIds = new List<uint>();
            OutputIds = new List<uint>();
            InputGroupId = 0;
            OutputGroupId = 0;
            InputRoutableType = RoutableType.NONE;
            OutputRoutableType = RoutableType.NONE;
            Attenuation = "";
            CrosspointType = CrosspointType.Crosspoint;
            IsMute = false;
        }

        /// <summary>
        /// Runs this() first, then assigns every property from the arguments. The lists are stored
        /// as passed, so a null argument leaves that property null rather than empty.
        /// </summary>
        public CrosspointInfo(List<uint> inputIds, RoutableType inputRoutableType,
            uint inputGroupId, List<uint> outputIds, RoutableType outputRoutableType,
            uint outputGroupId, CrosspointType cpt, string atten, bool isMute) 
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
        #endregion

        #region Properties
        public List<uint> InputIds { get; set; }
        public List<uint> OutputIds { get; set; }
        public uint InputGroupId { get; set; }
        public uint OutputGroupId { get; set; }
        public RoutableType InputRoutableType { get; set; }
        public RoutableType OutputRoutableType { get; set; }
        public string Attenuation { get; set; }
        public CrosspointType CrosspointType { get; set; }
        public bool IsMute { get; set; }
        #endregion
    }
}
