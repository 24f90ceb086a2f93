/*
 * Drains queued flow requests into the flow view, and builds the last-mic priority choices for a
 * gating group. PushRequestToFV takes every pending request from FlowRequestMgr under a lock,
 * sorts them and passes each one to ExecuteSingleRequest. ExecuteSingleRequest sends each request
 * to its route, position-update or layout-change handler. The last two handlers set the shared
 * FvAction on FlowRequestStateHandling while they run. The static helpers ask the flow view for
 * the items inside a rectangle, some after adjusting it by one unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using static Common.Utahsystem;
using Model;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using MibeVel.Manager.Request;
using MibeVel.Manager.Request.Model;
using Enumeration = MibeVel.Manager.Request.Enumeration;
using MibeVel.View;
using MibeVel.ViewModel;
using PropertyChannels.ViewModel;

namespace MibeVel.Manager
{
    public partial class FlowManager
    {
        /// <summary>
        /// Fills LastMicPriorityList with Off at index 0 and LastOn at index 1, then the sorted
        /// names of the single active group's member mics, and chooses the selected index from
        /// LastMicPriority. Entries are appended, so the indices line up only when the list starts
        /// empty.
        /// </summary>
        void LoadLastMicPriorityList(FlowGatingGroupsPropsVM flowGatingGroupProps)
        {
            var totalList = new List<string>();
            var micId = new UInt32();
            flowGatingGroupProps.LastMicPriorityList.Add(Properties.Resources.Off);
            flowGatingGroupProps.LastMicPriorityList.Add(Properties.Resources.LastOn);

            // With zero or several active gating groups, no mic names are added and LastOn (index
            // 1) is selected.
            if(flowGatingGroupProps.ActiveGatingGroupProps.Count == 1)
            {
                for (int i = 0; i < flowGatingGroupProps.ActiveGatingGroupProps[0].MemberMicIDs.Count; i++)
                {
                    micId = flowGatingGroupProps.ActiveGatingGroupProps[0].MemberMicIDs[i];
                    totalList.Add(PhysRoom.GetLogicalComponent(micId).Name);
                }
                // Default string sort, e.g. mics named Podium and Aisle land as Aisle at index 2
                // and Podium at index 3.
                totalList.Sort();
                foreach (var item in totalList)
                {
                    flowGatingGroupProps.LastMicPriorityList.Add(item);
                }
                if (flowGatingGroupProps.ActiveGatingGroupProps[0].LastMicPriority == UInt32.MaxValue - 1) //off
                {
                    flowGatingGroupProps.SelectedLastMicPriorityIndex = 0;
                }
                else if (flowGatingGroupProps.ActiveGatingGroupProps[0].LastMicPriority == UInt32.MaxValue) //last on
                {
                    flowGatingGroupProps.SelectedLastMicPriorityIndex = 1;
                }
                else
                {
                    // Any other value is read as a logical component ID in the subroom;
                    // SingleOrDefault yields null when none matches and throws if several do.
                    var id = PhysRoom.GetLogicalComponentsForSubroom(Subroom.ID).ToList().Where(logicalComp => logicalComp.ID == flowGatingGroupProps.ActiveGatingGroupProps[0].LastMicPriority).SingleOrDefault();
                    if (id != null)
                    {
                        // Matching is by name from index 2, so the first mic with that name wins;
                        // with no match, SelectedLastMicPriorityIndex keeps its previous value.
                        for (int i = 2; i < flowGatingGroupProps.LastMicPriorityList.Count; i++)
                        {
                            if (flowGatingGroupProps.LastMicPriorityList[i] == id.Name)
                            {
                                flowGatingGroupProps.SelectedLastMicPriorityIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                flowGatingGroupProps.SelectedLastMicPriorityIndex = 1;        
            }
        }

        public void CheckRouteLayout(object sender)
        {
            this._routeComposite.CheckRouteLayout(sender);
        }

        /// <summary>
        /// Runs only outside control mode and the mini-matrix, the cases where PushRequestToFV does
        /// no relayout of its own.
        /// </summary>
        public void CheckRouteLayoutInNormalMode(object sender)
        {
            if (!_parent.IsControlMode && FlowRequestStateHandling.Instance.FvAction != FVActionState.ShowMiniMatrix)
            {
                this._routeComposite.CheckRouteLayout(sender);
            }
        }


        void Instance_FlowRequestStateChange()
        {
            this.PushRequestToFV();
        }

        public void PushRequestToFV()
        {
            // Both guards return before dequeuing, so requests stay in FlowRequestMgr until a
            // later call finds the parent free.
            if (_isNeedToUpdatePropsView == false) return;
            if (_parent != null && _parent.IsFreeForDequeuing)
            {
                var queue = new Queue<AbstractRequest>();

                // Concurrent calls to this method dequeue and execute their batches one at a time.
                lock (_obj)
                {
                    queue = FlowRequestMgr.DequeueAll();
                    queue = FlowRequestMgr.SortQueue(queue);


                    if (queue.Count > 0)
                    {

                        foreach (var item in queue)
                        {
                            ExecuteSingleRequest(item);

                        }
                        // One relayout per batch, after all requests have run.
                        if (_parent.IsControlMode || FlowRequestStateHandling.Instance.FvAction == FVActionState.ShowMiniMatrix)
                        {
                            this.CheckRouteLayout(RoutingRequest.OnRelayout);
                        }
                        this.UpdateProperties();
                    }
                }
            }
        }

        public void ExecuteSingleRequest(AbstractRequest item)
        {

            // Request types other than these three are ignored.
            switch (item.RequestType)
            {
                case Enumeration.RequestEnum.Route:
                    this.ExecuteSingleRouteRequest(item);
                    break;
                case Enumeration.RequestEnum.UpdatePosition:
                    this.ExecuteSingleUpdatePositionRequest(item);
                    break;
                case Enumeration.RequestEnum.ChangeLayout:
                    this.ExecuteSingleChangeLayoutRequest(item);
                    break;
            }
        }

        void ExecuteSingleChangeLayoutRequest(AbstractRequest request)
        {
            // FvAction stays Relayout while the parent runs the command, then is set to None
            // rather than to its earlier value.
            FlowRequestStateHandling.Instance.FvAction = FVActionState.Relayout;
            if (request.RequestType == Enumeration.RequestEnum.ChangeLayout)
            {
                var changeLayoutReq = request as ChangeLayoutRequest;
                _parent.ExecuteSingleChangeLayoutCommand(changeLayoutReq);
            }
            FlowRequestStateHandling.Instance.FvAction = FVActionState.None;
        }

        void ExecuteSingleUpdatePositionRequest(AbstractRequest request)
        {
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ApplyMoving;
            if (request.RequestType == Enumeration.RequestEnum.UpdatePosition)
            {
                var updateRequest = request as UpdatePositionRequest;
                UpdatePositionForItemsAfterMove(updateRequest.CurrentFlowState);
            }
            FlowRequestStateHandling.Instance.FvAction = FVActionState.None;
        }

        private void PrintRequest(RouteRequest request)
        {
            var inputResource = _resourceChannel.GetFlowLazyItem(request.InputId);
            var outputResource = _resourceChannel.GetFlowLazyItem(request.OutputId);
            var inputGroupResource = _resourceChannel.GetFlowLazyItem(request.InputGroupId);
            var outputGroupResource = _resourceChannel.GetFlowLazyItem(request.OutputGroupId);
        }

        public void ExecuteSingleRouteRequest(AbstractRequest request)
        {
            if (request.RequestType == Enumeration.RequestEnum.Route)
            {
                // The RequestType check guards the as-cast; _routeComposite does the route work.
                var rouReq = request as RouteRequest;
                PrintRequest(rouReq);
                _routeComposite.ExecuteSingleRouteRequest(rouReq);
            }
        }

        private static Rect _rectAlign = Rect.Empty;


        public static List<Rect> GetListItemsInsideViewPort(Rect viewPort)
        {
            // Insets by one unit per side, e.g. (0,0,100,50) becomes (1,1,98,48). This is done
            // only when both sides exceed 2, since a smaller side would go negative and Rect
            // rejects negative sizes.
            if (viewPort.Height > 2 && viewPort.Width > 2)
            {
                viewPort = new Rect(viewPort.Left + 1, viewPort.Top + 1, viewPort.Width - 2, viewPort.Height - 2);

            }
            return View.FlowUC.GetItemsInsideViewPort(viewPort).Select(n => n.Bounds).ToList();
        }

        public static IEnumerable<IFlowItemVM> GetListIflowItemsInsideViewPort(Rect viewPort)
        {
          
            if (viewPort.Height > 2 && viewPort.Width > 2)
            {
                viewPort = new Rect(viewPort.Left + 1, viewPort.Top + 1, viewPort.Width - 2, viewPort.Height - 2);

            }

            return View.FlowUC.GetItemsInsideViewPort(viewPort);
        }

        public static IEnumerable<IFlowItemVM> GetIflowItemsInsideRawViewPort(Rect viewPort)
        {
            // Moves the origin one unit up and left and shrinks each side by 2, e.g.
            // (10,10,100,50) becomes (9,9,98,48).
            if (viewPort.Height > 2 & viewPort.Width > 2)
            {
                viewPort = new Rect(viewPort.Left - 1, viewPort.Top - 1, viewPort.Width - 2, viewPort.Height - 2);
            }
            return View.FlowUC.GetItemsInsideViewPort(viewPort);
        }

        public static IEnumerable<IFlowItemVM> GetListIFlowItemContainInViewPort(Rect viewPort)
        {
            return View.FlowUC.GetItemsContentInViewPort(viewPort);
        }

    }
}
