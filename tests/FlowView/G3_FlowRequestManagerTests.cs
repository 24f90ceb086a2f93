using System.Collections.Generic;
using FlowView.Manager.Request;
using Model;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;
using static Model.Config;

namespace Tests.FlowView
{
    /// <summary>
    /// The flow manager queues each crosspoint change of the active configuration as a route
    /// request and pushes the queue: every request reaches its kind's handler in the order queued,
    /// and the view is asked once to rebuild its route index.
    /// </summary>
    public class G3_FlowRequestManagerTests
    {
        [Fact]
        public void APushHandsEachQueuedChangeToItsHandlerInOrderThenRefreshesTheRoutesOnce()
        {
            var manager = new FlowRequestManager();
            var handed = new List<string>();
            var refreshes = new List<RequestType>();
            manager.SingleRouteRequest += request => handed.Add(request.ChangeType + " " + request.Crosspoint.InputID + ">" + request.Crosspoint.OutputID);
            manager.SingleMemberLineRequest += request => handed.Add("line " + request.ID + " " + request.Action + " " + string.Join(",", request.MemberIDs));
            manager.UpdateGUIRequest += requestType => refreshes.Add(requestType);

            var added = new Crosspoint(1, ERoutableType.StandardMicrophone, 10, ERoutableType.SpeakerOutput, "0", false, CrosspointType.Gated, true);
            var deleted = new Crosspoint(2, ERoutableType.StandardMicrophone, 11, ERoutableType.SpeakerOutput, "0", false, CrosspointType.Gated, true);
            manager.EnqueueNewFlowRequest(RequestType.Route, CrosspointChangeType.Add, added);
            manager.EnqueueNewFlowRequest(RequestType.MemberLine, 7u, MemberLineRequest.MemberLineAction.Add, global::FlowView.InternalEnumerations.ConnectorPosition.Left, new List<uint> { 1, 2 });
            manager.EnqueueNewFlowRequest(RequestType.Route, CrosspointChangeType.Delete, deleted);
            // Arguments that don't fit their kind are dropped, not handed on.
            manager.EnqueueNewFlowRequest(RequestType.Route, "not a change", added);
            Assert.Empty(handed);

            manager.PushRequestToFV();

            Assert.Equal(new[] { "Add 1>10", "line 7 Add 1,2", "Delete 2>11" }, handed);
            Assert.Equal(RequestType.Route, Assert.Single(refreshes));

            manager.PushRequestToFV();
            Assert.Equal(3, handed.Count);
        }
    }
}
