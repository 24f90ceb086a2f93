using System.Collections.Generic;
using System.Linq;
using BelveZa.Enumerations;
using BelveZa.Manager.Request;
using BelveZa.Manager.Request.Enumeration;
using BelveZa.Manager.Request.Model;
using Xunit;
using static Common.Utahsystem;
using static Model.Config;

namespace Tests.BelveZa
{
    /// <summary>
    /// The flow view queues its changes from any thread and runs them in one batch: layout changes,
    /// then position updates, then routes, each kind in arrival order.
    /// </summary>
    public class FlowRequestManagerTests
    {
        private static object[] Route(CrosspointChangeType change, uint inputId, uint outputId)
        {
            return new object[] { change, inputId, 0u, outputId, 0u, RoutableType.StandardMicrophone,
                RoutableType.SpeakerOutput, CrosspointType.Crosspoint, "-3", false };
        }

        [Fact]
        public void ABatchComesBackAsLayoutChangesThenPositionUpdatesThenRoutesEachInArrivalOrder()
        {
            var manager = new FlowRequestManager();
            manager.EnqueueNewFlowRequest(RequestEnum.Route, Route(CrosspointChangeType.Add, 1, 10));
            manager.EnqueueNewFlowRequest(RequestEnum.UpdatePosition, FlowState.ValidMoving);
            manager.EnqueueNewFlowRequest(RequestEnum.ChangeLayout, SortTypes.SId);
            manager.EnqueueNewFlowRequest(RequestEnum.Route, Route(CrosspointChangeType.Delete, 2, 20));
            manager.EnqueueNewFlowRequest(RequestEnum.UpdatePosition, FlowState.InvalidMoving);
            manager.EnqueueNewFlowRequest(RequestEnum.ChangeLayout);

            List<AbstractRequest> batch = manager.SortQueue(manager.DequeueAll()).ToList();

            Assert.Empty(manager.DequeueAll());
            Assert.Equal(new[] { RequestEnum.ChangeLayout, RequestEnum.ChangeLayout, RequestEnum.UpdatePosition,
                RequestEnum.UpdatePosition, RequestEnum.Route, RequestEnum.Route }, batch.Select(r => r.RequestType).ToArray());
            Assert.Equal(new[] { RequestEnum.SubSort, RequestEnum.SubRelayout },
                batch.Take(2).Cast<ChangeLayoutRequest>().Select(r => r.SubRequestType).ToArray());
            Assert.Equal(SortTypes.SId, ((ChangeLayoutRequest)batch[0]).SortOption);
            Assert.Equal(new[] { FlowState.ValidMoving, FlowState.InvalidMoving },
                batch.Skip(2).Take(2).Cast<UpdatePositionRequest>().Select(r => r.CurrentFlowState).ToArray());
            var routes = batch.Skip(4).Cast<RouteRequest>().ToList();
            Assert.Equal(new[] { RequestEnum.SubAddRoute, RequestEnum.SubDeleteRoute }, routes.Select(r => r.SubRequestType).ToArray());
            Assert.Equal(new uint[] { 1, 2 }, routes.Select(r => r.InputId).ToArray());
            Assert.Equal(new uint[] { 10, 20 }, routes.Select(r => r.OutputId).ToArray());
            Assert.True(routes.All(r => r.IsValid && r.IsRequestRedraw && r.Attenuation == "-3"));
        }

        [Fact]
        public void ARouteRequestWithArgumentsOfAnotherKindIsLeftOutOfTheBatch()
        {
            var manager = new FlowRequestManager();
            object[] modelKinds = Route(CrosspointChangeType.Update, 1, 10);
            // the model's own routable type, not Utahsystem's
            modelKinds[5] = global::RmrProtocol_V10.ERoutableType.StandardMicrophone;
            object[] intId = Route(CrosspointChangeType.Update, 1, 10);
            intId[1] = 1;
            manager.EnqueueNewFlowRequest(RequestEnum.Route, modelKinds);
            manager.EnqueueNewFlowRequest(RequestEnum.Route, intId);
            manager.EnqueueNewFlowRequest(RequestEnum.Route, Route(CrosspointChangeType.MultipleCrosspointsChangesDone, 3, 30));
            manager.EnqueueNewFlowRequest(RequestEnum.Route, Route(CrosspointChangeType.Update, 4, 40));

            List<AbstractRequest> batch = manager.SortQueue(manager.DequeueAll()).ToList();

            // the unknown change kind is queued as a route but is not valid; the others are dropped
            Assert.Equal(new uint[] { 3, 4 }, batch.Cast<RouteRequest>().Select(r => r.InputId).ToArray());
            Assert.Equal(new[] { false, true }, batch.Cast<RouteRequest>().Select(r => r.IsValid).ToArray());
            Assert.Equal(RequestEnum.SubModifyRoute, ((RouteRequest)batch[1]).SubRequestType);
        }
    }
}
