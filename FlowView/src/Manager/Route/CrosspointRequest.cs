using System;
using System.Collections.Generic;
using System.Linq;
using RmrProtocol_V10;
using static Common.Utahsystem;

namespace FlowView.Manager.Route
{
    /// <summary>
    /// Crosspoint request class
    /// </summary>
    public class CrosspointRequest : PostRequest
    {
        // input routable type
        public ERoutableType InputRoutableType { get; set; }

        // output routable type
        public ERoutableType OutputRoutableType { get; set; }

        // channel group input - channel group output
        public Dictionary<uint, List<uint>> InputGroup_OutputGroup { get; set; }

        // channel group input - channel output
        public Dictionary<uint, List<uint>> InputGroup_OutputChannel { get; set; }

        // channel group output - channel input
        public Dictionary<uint, List<uint>> OutputGroup_InputChannel { get; set; }

        // Channel input routable type-Channel output routable type
        public Dictionary<uint, List<uint>> InputChannel_OutputChannel { get; set; }

        /// <summary>
        /// Crosspoint type, attenuation and mute state are shared by every route collected in this
        /// request.
        /// </summary>
        public CrosspointType CrosspointType { get; set; }

        public string Attenuation { get; set; }

        public bool IsMuted { get; set; }

        /// <summary>
        /// constructor of CrosspointRequest
        /// </summary>
        /// <param name="inputRouteType"></param>
        /// <param name="outputRouteType"></param>
        /// <param name="cpType"></param>
        /// <param name="attenuation"></param>
        /// <param name="isMuted"></param>
        public CrosspointRequest(ERoutableType inputRouteType, ERoutableType outputRouteType, CrosspointType cpType, string attenuation, bool isMuted)
        {
            InputRoutableType = inputRouteType;

            OutputRoutableType = outputRouteType;

            InputGroup_OutputGroup = new Dictionary<uint, List<uint>>();

            InputGroup_OutputChannel = new Dictionary<uint, List<uint>>();

            OutputGroup_InputChannel = new Dictionary<uint, List<uint>>();

            InputChannel_OutputChannel = new Dictionary<uint, List<uint>>();

            CrosspointType = cpType;

            Attenuation = attenuation;

            IsMuted = isMuted;
        }

        /// <summary>
        /// Private method PutRequestIfAbsent (Insert route key,value pair) 
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="sourceRequest"></param>
        private void PutRequestIfAbsent(uint key, uint value, Dictionary<uint, List<uint>> sourceRequest)
        {
            // Each key maps to a list of distinct values. A repeated key/value pair is ignored,
            // and the first value for a new key creates the list.
            if (!sourceRequest.ContainsKey(key))
            {
                sourceRequest.Add(key, new List<uint>() { value });
                return;
            }

            if (!sourceRequest[key].Contains(value))
                sourceRequest[key].Add(value);
        }

        /// <summary>
        /// Stores a route from an input group to an output group
        /// </summary>
        /// <param name="inputGroupID"></param>
        /// <param name="outputGroupID"></param>
        public void PutRequestInputGroupToOutputGroup(uint inputGroupID, uint outputGroupID)
            => PutRequestIfAbsent(inputGroupID, outputGroupID, InputGroup_OutputGroup);

        /// <summary>
        /// Stores a route from an input group to an output channel
        /// </summary>
        /// <param name="inputGroupID"> input Group Id</param>
        /// <param name="outputChannelID">output channel Id</param>
        public void PutRequestInputGroupToOutputChannel(uint inputGroupID, uint outputChannelID)
            =>  PutRequestIfAbsent(inputGroupID, outputChannelID, InputGroup_OutputChannel);

        /// <summary>
        /// Stores a route from an input channel to an output group
        /// </summary>
        /// <param name="inputChannelID"></param>
        /// <param name="outputGroupID"></param>
        public void PutRequestInputChannelToOutputGroup(uint inputChannelID, uint outputGroupID)
            => PutRequestIfAbsent(outputGroupID, inputChannelID, OutputGroup_InputChannel);

        /// <summary>
        /// Stores a route from an input channel to an output channel
        /// </summary>
        /// <param name="inputChannelID"></param>
        /// <param name="outputChannelID"></param>
        public void PutRequestInputChannelToOutputChannel(uint inputChannelID, uint outputChannelID)
            =>  PutRequestIfAbsent(inputChannelID, outputChannelID, InputChannel_OutputChannel);

        /// <summary>
        /// Public method DetectRequest 4 parameters
        /// </summary>
        /// <param name="ids"></param>
        public override void DetectRequest(params uint[] ids)
        {
            // The ids layout is [inputChannel, outputChannel, inputGroup, outputGroup], with 0
            // meaning absent. Fewer than four elements throws. A group takes precedence over a
            // channel on each side, e.g. [7,9,3,0] stores group 3 to channel 9 and ignores channel
            // 7. If either side is all zero, nothing is stored.
            if (ids[2] != 0)
            {
                if (ids[3] != 0)
                    PutRequestInputGroupToOutputGroup(ids[2], ids[3]);
                else
                {
                    if (ids[1] != 0)
                        PutRequestInputGroupToOutputChannel(ids[2], ids[1]);
                }
            }
            else if (ids[0] != 0)
            {
                if (ids[3] != 0)
                    PutRequestInputChannelToOutputGroup(ids[0], ids[3]);
                else
                {
                    if (ids[1] != 0)
                        PutRequestInputChannelToOutputChannel(ids[0], ids[1]);
                }
            }
        }

        /// <summary>
        /// This accepts the info only when it is a CrosspointRequestInfo whose input and output
        /// types match this request. A false result means another request must take it.
        /// </summary>
        public override bool DetectRequest(RequestInfo rInfo)
        {
            if (!(rInfo is CrosspointRequestInfo info)) return false;
            if (InputRoutableType != info.InputType || OutputRoutableType != info.OutputType) return false;
            DetectRequest(new[] { info.InputChannel, info.OutputChannel, info.InputGroup, info.OutputGroup });
            return true;
        }
    }
}
