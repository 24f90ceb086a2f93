/*
 * Collects crosspoint requests into buckets keyed by RequestType. Within each bucket, requests
 * that share an input and output routable type are merged into one CrosspointRequests. The four
 * public Put methods pass zero for the ids they don't use and all go through PutRequestIfAbsent.
 * That method finds or creates the entry for the type pair, and DetectedRequest then picks the
 * CrosspointRequests call from which ids are non-zero. GetRequests reads a bucket back.
 */
using static Common.Utahsystem;
using System.Collections.Generic;
using System.Linq;

namespace BelveZa.Manager {
    public class BatchCrossPointRequest {
        public enum RequestType {
            Add,
            Edit,
            Delete,
            DeleteAll,
            DeleteThenAdd,
        }
        /// <summary>
        /// Buckets are created lazily on the first put for a RequestType. Filled only through
        /// PutRequestIfAbsent, each list holds at most one entry per input and output routable type
        /// pair.
        /// </summary>
        private Dictionary<RequestType, List<CrosspointRequests>> Requests;

        public BatchCrossPointRequest() {
            this.Requests = new Dictionary<RequestType, List<CrosspointRequests>>();
        }

        /// <summary>
        /// Zero means "not given", and a group id wins over a channel id on each side. For example,
        /// inputGroup 3, outputGroup 0 and outputChannel 7 call
        /// PutRequestInputGroupToOutputChannel(3, 7). If both input ids or both output ids are
        /// zero, nothing is recorded.
        /// </summary>
        private void DetectedRequest(CrosspointRequests cpr, uint inputChannelID, uint outputChannelID, uint inputGroupID,
            uint outputGroupID) {
            if (inputGroupID != 0) {
                //input group
                if (outputGroupID != 0) {
                    cpr.PutRequestInputGroupToOutputGroup(inputGroupID, outputGroupID);
                } else if (outputChannelID != 0) {
                    cpr.PutRequestInputGroupToOutputChannel(inputGroupID, outputChannelID);
                }
            } else {
                if (inputChannelID != 0) {
                    //input channel
                    if (outputGroupID != 0) {
                        cpr.PutRequestInputChannelToOutputGroup(inputChannelID, outputGroupID);
                    } else if (outputChannelID != 0) {
                        cpr.PutRequestInputChannelToOutputChannel(inputChannelID, outputChannelID);
                    }
                }
            }
        }

        /// <summary>
        /// A matching entry is not skipped: the new ids are added to it. cpType, attenuation and
        /// isMuted are used only when a new entry is created, and are ignored when merging.
        /// </summary>
        private void PutRequestIfAbsent(RequestType requestType, RoutableType inputRouteType, RoutableType outputRouteType,
            uint inputChannelID, uint outputChannelID,
            uint inputGroupID, uint outputGroupID, CrosspointType cpType = default(CrosspointType),
            string attenuation = "", bool isMuted = false) {
            if (!this.Requests.ContainsKey(requestType)) this.Requests.Add(requestType, new List<CrosspointRequests>());
            bool _isDefault = false;
            // Only the two routable types are compared, and the first match ends the search.
            foreach (CrosspointRequests temp in this.Requests[requestType]) {
                if (temp.InputRoutableType == inputRouteType && temp.OutputRoutableType == outputRouteType) {
                    this.DetectedRequest(temp, inputChannelID, outputChannelID, inputGroupID, outputGroupID);
                    _isDefault = true;
                    break;
                }
            }
            if (!_isDefault) {
                CrosspointRequests cpr = new CrosspointRequests(inputRouteType, outputRouteType, cpType, attenuation, isMuted);
                this.DetectedRequest(cpr, inputChannelID, outputChannelID, inputGroupID, outputGroupID);
                this.Requests[requestType].Add(cpr);
            }
        }

        /* add request from the input to the output*/
        public void PutRequestInputGroupToOutputGroup(RequestType requestType, RoutableType inputRouteType,
            RoutableType outputRouteType, uint inputGroupId, uint outputGroupId,
            CrosspointType cpType = default(CrosspointType), string attenuation = "", bool isMuted = false) {
            // The zeroed channel ids steer DetectedRequest to the group branch. A zero
            // inputGroupId records nothing, though an empty entry may still be added for a new
            // type pair.
            this.PutRequestIfAbsent(requestType, inputRouteType, outputRouteType,
                0, 0, inputGroupId, outputGroupId, cpType, attenuation, isMuted);
        }
        public void PutRequestInputGroupToOutputChannel(RequestType requestType, RoutableType inputRouteType,
            RoutableType outputRouteType, uint inputGroupId, uint outputChannelId,
            CrosspointType cpType = default(CrosspointType), string attenuation = "", bool isMuted = false) {
            this.PutRequestIfAbsent(requestType, inputRouteType, outputRouteType,
                0, outputChannelId, inputGroupId, 0, cpType, attenuation, isMuted);
        }

        public void PutRequestInputChannelToOutputGroup(RequestType requestType, RoutableType inputRouteType, RoutableType outputRouteType,
            uint inputChannelId, uint outputGroupId, CrosspointType cpType = default(CrosspointType), string attenuation = "", bool isMuted = false) {
            this.PutRequestIfAbsent(requestType, inputRouteType, outputRouteType,
                inputChannelId, 0, 0, outputGroupId, cpType, attenuation, isMuted);
        }

        public void PutRequestInputChannelToOutputChannel(RequestType requestType, RoutableType inputRouteType,
            RoutableType outputRouteType, uint inputChannelId, uint outputChannelId,
            CrosspointType cpType = default(CrosspointType), string attenuation = "", bool isMuted = false) {
            this.PutRequestIfAbsent(requestType, inputRouteType, outputRouteType,
                inputChannelId, outputChannelId, 0, 0, cpType, attenuation, isMuted);
        }

        /// <summary>
        /// An existing bucket is returned as the stored list itself, so changes made to it by the
        /// caller change the batch.
        /// </summary>
        public List<CrosspointRequests> GetRequests(RequestType type) {
            if (this.Requests.ContainsKey(type)) {
                return this.Requests[type];
            }
            // This empty list is never stored in Requests, so items added to it are not kept.
            return new List<CrosspointRequests>();
        }
    }
}
