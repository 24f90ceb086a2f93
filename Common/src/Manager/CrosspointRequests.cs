using static Common.Utahsystem;
using System;
using System.Collections.Generic;
namespace BelveZa.Manager
{
    /// <summary>
    /// One batch of crosspoint requests sharing a single connection type, attenuation and mute
    /// state. To send a different level or mute, start a new instance.
    /// </summary>
    public class CrosspointRequests
    {
        #region Properties
        public RoutableType InputRoutableType { get; set; }
        public RoutableType OutputRoutableType { get; set; }
        public Dictionary<uint, List<uint>> InputGroup_OutputGroup { get; set; }
        public Dictionary<uint, List<uint>> InputGroup_OutputChannel { get; set; }
        public Dictionary<uint, List<uint>> OutputGroup_InputChannel { get; set; }
        public Dictionary<uint, List<uint>> InputChannel_OutputChannel { get; set; }
        public CrosspointType CrosspointType { get; set; }
        public String Attenuation{ get; set; }
        public Boolean IsMuted { get; set; }
        #endregion

        #region Constructor
        public CrosspointRequests(RoutableType inputRouteType,RoutableType outputRouteType, CrosspointType cpType, string attenuation, Boolean isMuted)
        {
            InputRoutableType = inputRouteType;
            OutputRoutableType = outputRouteType;

            // All four maps start empty, so a batch with no requests yields empty maps rather than
            // nulls.
            InputGroup_OutputGroup = new Dictionary<uint, System.Collections.Generic.List<uint>>();
            InputGroup_OutputChannel = new Dictionary<uint, System.Collections.Generic.List<uint>>();
            OutputGroup_InputChannel = new Dictionary<uint, System.Collections.Generic.List<uint>>();
            InputChannel_OutputChannel = new Dictionary<uint, System.Collections.Generic.List<uint>>();
            CrosspointType = cpType;
            Attenuation = attenuation;
            IsMuted = isMuted;
        }
        #endregion

        #region private method
        /// <summary>
        /// Adds value to the list under key, creating the list on first use. A repeated key/value
        /// pair is skipped, so each list never holds duplicates, while distinct values for one key
        /// accumulate.
        /// </summary>
        private void PutRequestIfAbsent(uint key, uint value, Dictionary<uint, System.Collections.Generic.List<uint>> sourceRequest)
        {
            if (!sourceRequest.ContainsKey(key))
            {
                sourceRequest.Add(key, new System.Collections.Generic.List<uint>() { value });
            }
            else if (!sourceRequest[key].Contains(value))
            {
                sourceRequest[key].Add(value);
            }
                
                
        }
        #endregion

        #region public method
        public void PutRequestInputGroupToOutputGroup(uint inputGroupID, uint outputGroupID)
        {
            PutRequestIfAbsent(inputGroupID, outputGroupID, this.InputGroup_OutputGroup);
        }

        public void PutRequestInputGroupToOutputChannel(uint inputGroupID, uint outputChannelID)
        {
            PutRequestIfAbsent(inputGroupID, outputChannelID, this.InputGroup_OutputChannel);
        }

        public void PutRequestInputChannelToOutputGroup(uint inputChannelID, uint outputGroupID)
        {
            // Keyed by the output group, not the input channel, so each output group holds its
            // list of input channels. Swapping the arguments here would file the request under the
            // wrong side of the map.
            PutRequestIfAbsent(outputGroupID, inputChannelID, this.OutputGroup_InputChannel);
        }

        public void PutRequestInputChannelToOutputChannel(uint inputChannelID, uint outputChannelID)
        {
            PutRequestIfAbsent(inputChannelID, outputChannelID, this.InputChannel_OutputChannel);
        }

        #endregion

        
    }
}
