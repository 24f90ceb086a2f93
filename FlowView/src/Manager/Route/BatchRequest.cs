/*
 * Collects routing changes into batches keyed by request type and merges related changes into one
 * request. RequestInfo.GenerateInputChannelToOutputChannel turns a link with a mixer block on
 * either side into a MemberLineRequestInfo, and other links into a CrosspointRequestInfo.
 * PutRequest offers the info to each request already stored for that type. If none claims it,
 * PutRequest builds a new PostRequest and feeds the info to it. GetRequests then returns the
 * merged requests for one type.
 */
using static Common.Utahsystem;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;

namespace FlowView.Manager.Route
{
    public class BatchRequest
    {
        public enum RequestType
        {
            Add,
            Edit,
            Delete,
            DeleteAll,
            DeleteThenAdd,
            AddMemberLine,
            EditMemberLine,
            DeleteMemberLine,
            InsertMemberLine
        }

        /// <summary>
        /// One list per request type, created on the first PutRequest for that type; within a list,
        /// requests stay in the order they were built.
        /// </summary>
        private Dictionary<RequestType, List<PostRequest>> _requests;

        public BatchRequest()
        {
            _requests = new Dictionary<RequestType, List<PostRequest>>();
        }

        public void PutRequest(RequestInfo rInfo)
        {
            if (!_requests.ContainsKey(rInfo.Type))
            {
                _requests[rInfo.Type] = new List<PostRequest>();
            }
            // Every stored request of this type gets the info, with no early exit, so an info
            // claimed by several requests is recorded in each of them.
            bool doesDetectRequest = false;
            foreach (var request in _requests[rInfo.Type])
            {
                if (request.DetectRequest(rInfo))
                {
                    doesDetectRequest = true;
                }
            }
            // Example: two AddMemberLine infos run from mixer block 5 to channels 10 and 11. The
            // first finds no request, so a MemberLineRequest with MixerBlockID 5 is built and
            // records 10. The second is claimed by that request, leaving one request with
            // OutputChannels 10 and 11.
            if (!doesDetectRequest)
            {
                PostRequest request = PostRequest.Build(rInfo);
                // Build passes no channel ids to CrosspointRequest and only the block id to
                // MemberLineRequest. This call records the first info in the new request the same
                // way later infos are merged.
                request.DetectRequest(rInfo);
                _requests[rInfo.Type].Add(request);
            }
        }

        public List<PostRequest> GetRequests(BatchRequest.RequestType type)
        {
            // Returns the stored list itself, so changes to it alter the batch. For a type never
            // used, a new empty list is returned and not stored.
            return _requests.ContainsKey(type) ? _requests[type] : new List<PostRequest>();
        }
    }

    public class CrosspointRequestInfo : RequestInfo
    {
        public string Attenuation { get; set; }
        public bool Mute { get; set; }

        /// <summary>
        /// The four Generate methods differ only in which of the channel and group ids they fill;
        /// the two left out stay 0. Attenuation defaults to an empty string and Mute to false.
        /// </summary>
        public static CrosspointRequestInfo GenerateInputChannelToOutputGroup(BatchRequest.RequestType requestType, ERoutableType inputRouteType, ERoutableType outputRouteType, uint inputChannelId, uint outputGroupId, CrosspointType cpType = default(CrosspointType), string attenuation = "", bool isMuted = false)
        {
            return new CrosspointRequestInfo()
            {
                Type = requestType,
                InputType = inputRouteType,
                OutputType = outputRouteType,
                InputChannel = inputChannelId,
                OutputGroup = outputGroupId,
                CpType = cpType,
                Attenuation = attenuation,
                Mute = isMuted,
            };
        }
        public static CrosspointRequestInfo GenerateInputGroupToOutputChannel(BatchRequest.RequestType requestType, ERoutableType inputRouteType, ERoutableType outputRouteType, uint inputGroupId, uint outputChannelId, CrosspointType cpType = default(CrosspointType), string attenuation = "", bool isMuted = false)
        {
            return new CrosspointRequestInfo()
            {
                Type = requestType,
                InputType = inputRouteType,
                OutputType = outputRouteType,
                InputGroup = inputGroupId,
                OutputChannel = outputChannelId,
                CpType = cpType,
                Attenuation = attenuation,
                Mute = isMuted,
            };
        }
        public static CrosspointRequestInfo GenerateInputChannelToOutputChannel(BatchRequest.RequestType requestType, ERoutableType inputRouteType, ERoutableType outputRouteType, uint inputChannelId, uint outputChannelId, CrosspointType cpType = default(CrosspointType), string attenuation = "", bool isMuted = false)
        {
            return new CrosspointRequestInfo()
            {
                Type = requestType,
                InputType = inputRouteType,
                OutputType = outputRouteType,
                InputChannel = inputChannelId,
                OutputChannel = outputChannelId,
                CpType = cpType,
                Attenuation = attenuation,
                Mute = isMuted,
            };
        }
        public static CrosspointRequestInfo GenerateInputGroupToOutputGroup(BatchRequest.RequestType requestType, ERoutableType inputRouteType, ERoutableType outputRouteType, uint inputGroupId, uint outputGroupId, CrosspointType cpType = default(CrosspointType), string attenuation = "", bool isMuted = false)
        {
            return new CrosspointRequestInfo()
            {
                Type = requestType,
                InputType = inputRouteType,
                OutputType = outputRouteType,
                InputGroup = inputGroupId,
                OutputGroup = outputGroupId,
                CpType = cpType,
                Attenuation = attenuation,
                Mute = isMuted,
            };
        }
    }

    public class MemberLineRequest : PostRequest
    {
        public List<uint> OutputChannels { get; set; } = new List<uint>();
        public List<uint> InputChannels { get; set; } = new List<uint>();

        /// <summary>
        /// MixerBlockID comes from whichever side is typed MixerBlock, with the input side checked
        /// first; if neither side is, it stays 0. Type is set afterwards by Build.
        /// </summary>
        public MemberLineRequest(MemberLineRequestInfo mblr)
        {
            if (mblr.InputType == ERoutableType.MixerBlock)
            {
                MixerBlockID = mblr.InputChannel;
            }
            else if (mblr.OutputType == ERoutableType.MixerBlock)
            {
                MixerBlockID = mblr.OutputChannel;
            }
        }

        public uint MixerBlockID { get; set; }

        public override void DetectRequest(params uint[] ids)
        {
        }

        /// <summary>
        /// Merges a member-line info that names this block, adding the channel on the other side to
        /// OutputChannels or InputChannels.
        /// </summary>
        public override bool DetectRequest(RequestInfo requestInfo)
        {
            if (requestInfo is MemberLineRequestInfo mlr)
            {
                // Only the side typed as a mixer block is matched against the block id, so a
                // node whose channel number equals this block's id is not merged here.
                if (mlr.InputType == ERoutableType.MixerBlock && mlr.InputChannel == MixerBlockID)
                {
                    OutputChannels.Add(mlr.OutputChannel);
                    return true;
                }
                else if (mlr.OutputType == ERoutableType.MixerBlock && mlr.OutputChannel == MixerBlockID)
                {
                    InputChannels.Add(mlr.InputChannel);
                    return true;
                }
                return false;
            }
            // Crosspoint infos and plain RequestInfo objects are never merged into a member-line
            // request.
            return false;
        }
    }

    public class MemberLineRequestInfo : RequestInfo
    {
        private bool IsKeepingCrosspoint;

        /// <summary>
        /// Only InputType is set to MixerBlock and OutputType keeps its default, so member-line
        /// matching looks at the input side.
        /// </summary>
        public static MemberLineRequestInfo GenerateMixerBlockToNode(BatchRequest.RequestType requestType, uint mxbID, uint outputChannelID, bool isKeepingCrosspoint = false)
        {
            return new MemberLineRequestInfo()
            {
                Type = requestType,
                InputType = ERoutableType.MixerBlock,
                InputChannel = mxbID,
                OutputChannel = outputChannelID,
                IsKeepingCrosspoint = isKeepingCrosspoint
            };
        }

        /// <summary>
        /// Mirror of GenerateMixerBlockToNode: the block id goes into OutputChannel and only
        /// OutputType is set, so matching uses the output side.
        /// </summary>
        public static MemberLineRequestInfo GenerateNodeToMixerBlock(BatchRequest.RequestType requestType, uint inputChannelID, uint mxbID)
        {
            return new MemberLineRequestInfo()
            {
                Type = requestType,
                OutputType = ERoutableType.MixerBlock,
                OutputChannel = mxbID,
                InputChannel = inputChannelID
            };
        }
    }

    public abstract class PostRequest
    {
        public abstract bool DetectRequest(RequestInfo requestInfo);
        public abstract void DetectRequest(params UInt32[] ids);
        public BatchRequest.RequestType Type { get; set; }
        /// <summary>
        /// Creates the request that matches the info's subclass and copies the info's request type
        /// onto it.
        /// </summary>
        internal static PostRequest Build(RequestInfo rInfo)
        {
            PostRequest request = null;
            if (rInfo is CrosspointRequestInfo cpr)
            {
                // Only the endpoint types, crosspoint type, attenuation and mute are passed; the
                // channel and group ids are not.
                request = new CrosspointRequest(rInfo.InputType,
                    rInfo.OutputType, rInfo.CpType, cpr.Attenuation, cpr.Mute);

            }
            else if (rInfo is MemberLineRequestInfo memR)
            {
                request = new MemberLineRequest(memR);
            }
            else
            {
                // Any RequestInfo that is neither subclass yields null.
                return null;
            }
            request.Type = rInfo.Type;
            return request;
        }
    }

    public class RequestInfo
    {
        public BatchRequest.RequestType Type { get; set; }

        /// <summary>
        /// Each info fills either the channel or the group id on each side, depending on the
        /// Generate method used; ids left unset are 0.
        /// </summary>
        public uint InputChannel { get; set; }
        public uint OutputChannel { get; set; }
        public uint InputGroup { get; set; }
        public uint OutputGroup { get; set; }
        public ERoutableType InputType { get; set; }
        public ERoutableType OutputType { get; set; }
        public CrosspointType CpType { get; set; }

        /// <summary>
        /// A link with a mixer block on either side becomes a member-line info, which drops the
        /// crosspoint type, attenuation and mute. The input side is checked first, so a link with a
        /// block on both sides takes the block-to-node form. The request type passes through
        /// unchanged. Example: input MixerBlock 3 to output channel 7 gives a MemberLineRequestInfo
        /// with InputChannel 3 and OutputChannel 7.
        /// </summary>
        internal static RequestInfo GenerateInputChannelToOutputChannel(BatchRequest.RequestType requestType, ERoutableType inputRoutableType, ERoutableType outputRoutableType, uint inputID, uint outputID, CrosspointType refinedCrosspointType, string attenuation, bool isMuted)
        {
            if (inputRoutableType == ERoutableType.MixerBlock)
            {
                return MemberLineRequestInfo.GenerateMixerBlockToNode(requestType, inputID, outputID);
            }
            else if (outputRoutableType == ERoutableType.MixerBlock)
            {
                return MemberLineRequestInfo.GenerateNodeToMixerBlock(requestType, inputID, outputID);
            }
            else
            {
                // Neither side is a mixer block, so all crosspoint settings are carried over.
                return CrosspointRequestInfo.GenerateInputChannelToOutputChannel(
                    requestType,
                    inputRoutableType,
                    outputRoutableType,
                    inputID,
                    outputID,
                    refinedCrosspointType,
                    attenuation,
                    isMuted);
            }
        }
    }
}
