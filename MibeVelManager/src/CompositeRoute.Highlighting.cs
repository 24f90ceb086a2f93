using System.Collections.Generic;
using System.Linq;
using System.Windows;
using static Common.Utahsystem;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using MibeVel.Manager.Tag;
using MibeVel.ObjectModel;
using MibeVel.Resource;
using Model;

namespace MibeVel.Manager
{
	public partial class CompositeRoute
	{
		/// <summary>
		/// Returns (-1, -1) when the connector is hidden for this channel. Shown reference routes
		/// put the point 5 from the edge and 15 below the bottom (20 - 5); hidden ones put it 15 in
		/// and 7.5 below.
		/// </summary>
		internal Point GetVerticalConnector(FlowLazyChannelVM channel, ConnectorType connectorType)
		{
			if (IsShowConnectorType(channel, connectorType))
			{
				double x = 0;
				double y = 0;
				switch (connectorType)
				{
					case ConnectorType.InputVerticalConnector:
						if (channel.InputReferenceObject.IsShowedRoute)
						{
							x = (channel.ContentBound.Left) + 5;
							y = (channel.ContentBound.Bottom + 20) -
								5;
						}
						else
						{
							x = (channel.ContentBound.Left) + 15;
							y = channel.ContentBound.Bottom + 7.5;
						}
						break;
					case ConnectorType.OutputDefaultVerticalConnector:
						if (channel.OutputDefaultReferenceObject.IsShowedRoute)
						{
							// Output default connector is measured inward from the right edge,
							// mirroring the input connector on the left.
							x = channel.ContentBound.Right - 5;
							y = channel.ContentBound.Bottom + 20 -
								5;
						}
						else
						{
							x = channel.ContentBound.Right - 15;
							y = channel.ContentBound.Bottom + 7.5;
						}
						break;
					// Custom output connectors sit side by side from the left edge. Each earlier
					// slot adds its width plus the tag gap, whether or not that slot is shown, so
					// positions never shift when a slot is hidden. With the tag gap at d,
					// connector 2 after a shown connector 1 sits at Left + 20 + d + 5 (or + 15
					// when it is itself hidden).
					case ConnectorType.OutputCustomVerticalConnector1:
					case ConnectorType.OutputCustomVerticalConnector2:
					case ConnectorType.OutputCustomVerticalConnector3:
					case ConnectorType.OutputCustomVerticalConnector4:
						List<ConnectorType> refOuts = new List<ConnectorType>();
						refOuts.Add(ConnectorType.OutputCustomVerticalConnector1);
						refOuts.Add(ConnectorType.OutputCustomVerticalConnector2);
						refOuts.Add(ConnectorType.OutputCustomVerticalConnector3);
						refOuts.Add(ConnectorType.OutputCustomVerticalConnector4);
						x = channel.ContentBound.Left;
						y = channel.ContentBound.Bottom;
						foreach (var type in refOuts)
						{
							TagRouteReference refObj = channel.GetOutputTagReference(type);
							if (connectorType == type)
							{
								if (refObj.IsShowedRoute)
								{
									x += 5;
									y += 20 - 5;
								}
								else
								{
									x += 15;
									y += 7.5;
								}
								break;
							}
							else
							{
								if (refObj.IsShowedRoute)
								{
									x += 20 +
										FlowStyle.REFERENCE_ROUTE_TAG_DISTANCE;
								}
								else
								{
									x += 30 +
										FlowStyle.REFERENCE_ROUTE_TAG_DISTANCE;
								}
							}
						}
						break;
				}
				return new Point(x, y);
			}
			return new Point(-1, -1);
		}

		/// <summary>
		/// Only the input connector is always shown; unknown connector types count as hidden.
		/// </summary>
		internal bool IsShowConnectorType(FlowLazyChannelVM channel, ConnectorType connectorType)
		{
			switch (connectorType)
			{
				case ConnectorType.InputVerticalConnector:
					return true;
				case ConnectorType.OutputCustomVerticalConnector1:
					return channel.CusRefOut1;
				case ConnectorType.OutputCustomVerticalConnector2:
					return channel.CusRefOut2;
				case ConnectorType.OutputCustomVerticalConnector3:
					return channel.CusRefOut3;
				case ConnectorType.OutputCustomVerticalConnector4:
					return channel.CusRefOut4;
				case ConnectorType.OutputDefaultVerticalConnector:
					return channel.DefaultRefOut;
			}
			return false;
		}

		/// <summary>
		/// Returns the current attenuation when the new one is the "unchanged" marker -21.000
		/// (formatted with the current culture), otherwise the new one.
		/// </summary>
		internal string
			GetToChangedAttenuation(string currentAtten,
				string newAtten) =>
			(newAtten == (-21.000m).ToString()) ? currentAtten : newAtten;

		/// <summary>
		/// CrosspointType.Unknown is treated as "no change" here, so this method can never switch a
		/// crosspoint to Unknown.
		/// </summary>
		internal CrosspointType
			GetToChangeCrosspointType(CrosspointType currentCpt,
				CrosspointType newCpt)
			=>
			(newCpt == CrosspointType.Unknown) ? currentCpt : newCpt;

		/// <summary>
		/// A null mute state means "no change"; any non-null value replaces the current state.
		/// </summary>
		internal bool GetToChangeMuteState(bool currentMuteState, bool? newMuteState) =>
			(newMuteState == null) ? currentMuteState : newMuteState.Value;

		/// <summary>
		/// Applies one kind of change to every child route, checked in order: attenuation, then
		/// crosspoint type, then mute. Exactly one branch runs; when nothing changes, the ref
		/// values and crosspointInfoes stay untouched.
		/// </summary>
		internal void CalRepresentValue(
			List<CrosspointInfo> crosspointInfoes,
			ref string repAtten,
			ref CrosspointType repCpt,
			ref bool repMute,
			List<FlowRouteVM> childrenRoutes,
			string newAttenuation, CrosspointType newCpt,
			bool? isMute)
		{
			// An attenuation of -21.000 formatted with the current culture marks "no attenuation
			// change"; only when it differs does the new attenuation win, and it takes precedence
			// over crosspoint type and mute even if those were also given.
			if (newAttenuation != (-21.000m).ToString())
			{
				CalRepresentValueForModifyingAttenuation(crosspointInfoes, ref repAtten, ref repCpt,
					ref repMute, childrenRoutes, newAttenuation, newCpt, isMute);
			}
			else if (newCpt != CrosspointType.Unknown)
			{
				CalRepresentValueForModifyingCrosspointType(crosspointInfoes, ref repAtten,
					ref repCpt, ref repMute, childrenRoutes, newAttenuation, newCpt, isMute);
			}
			else
			{
				if (isMute != null)
				{
					CalRepresentValueForModifyingMuteState(crosspointInfoes, ref repAtten,
						ref repCpt, ref repMute, childrenRoutes, newAttenuation, newCpt, isMute);
				}
			}
		}

		/// <summary>
		/// The representative crosspoint type and mute are taken from the first child, so
		/// childrenRoutes must not be empty or First() throws. Each child keeps its own type and
		/// mute and gets only the new attenuation.
		/// </summary>
		private void CalRepresentValueForModifyingAttenuation(
			List<CrosspointInfo> crosspointInfoes,
			ref string repAtten,
			ref CrosspointType repCpt,
			ref bool repMute,
			List<FlowRouteVM> childrenRoutes,
			string newAttenuation, CrosspointType newCpt,
			bool? isMute)
		{
			// The line number positions in CrosspointInfo are passed as 0 for both input and
			// output; one entry is appended per child, so crosspointInfoes grows by
			// childrenRoutes.Count.
			repAtten = newAttenuation;
			repCpt = childrenRoutes.First().CrosspointType;
			repMute = childrenRoutes.First().IsMute;
			foreach (var child in childrenRoutes)
			{
				var newInfo = new CrosspointInfo(new List<uint>() {child.InputId},
					child.InputRoutableType, 0,
					new List<uint>() {child.OutputId}, child.OutputRoutableType, 0,
					child.CrosspointType, newAttenuation, child.IsMute);
				crosspointInfoes.Add(newInfo);
			}
		}

		/// <summary>
		/// Needs a non-empty childrenRoutes; only the crosspoint type is replaced, and attenuation
		/// and mute come from each child.
		/// </summary>
		private void CalRepresentValueForModifyingCrosspointType(
			List<CrosspointInfo> crosspointInfoes,
			ref string repAtten,
			ref CrosspointType repCpt,
			ref bool repMute,
			List<FlowRouteVM> childrenRoutes,
			string newAttenuation, CrosspointType newCpt,
			bool? isMute)
		{
			repAtten = childrenRoutes.First().Attenuation;
			repCpt = newCpt;
			repMute = childrenRoutes.First().IsMute;
			foreach (var child in childrenRoutes)
			{
				var newInfo = new CrosspointInfo(new List<uint>() {child.InputId},
					child.InputRoutableType, 0,
					new List<uint>() {child.OutputId}, child.OutputRoutableType, 0,
					newCpt, child.Attenuation, child.IsMute);
				crosspointInfoes.Add(newInfo);
			}
		}

		/// <summary>
		/// Only reached when isMute is non-null, so isMute.Value cannot throw here; childrenRoutes
		/// must not be empty.
		/// </summary>
		private void CalRepresentValueForModifyingMuteState(List<CrosspointInfo> crosspointInfoes,
			ref string repAtten,
			ref CrosspointType repCpt,
			ref bool repMute,
			List<FlowRouteVM> childrenRoutes,
			string newAttenuation, CrosspointType newCpt,
			bool? isMute)
		{
			repAtten = childrenRoutes.First().Attenuation;
			repCpt = childrenRoutes.First().CrosspointType;
			repMute = isMute.Value;
			foreach (var child in childrenRoutes)
			{
				var newInfo = new CrosspointInfo(new List<uint>() {child.InputId},
					child.InputRoutableType, 0,
					new List<uint>() {child.OutputId}, child.OutputRoutableType,
					0,
					child.CrosspointType, child.Attenuation, isMute.Value);
				crosspointInfoes.Add(newInfo);
			}
		}

		/// <summary>
		/// exitList is cleared before each direction so a channel reached going left can still be
		/// visited going right. Groups on the input side are only walked to the right.
		/// </summary>
		internal void HighlightFromChannel(FlowLazyChannelVM channel)
		{
			List<uint> channelIds = new List<uint>();
			exitList.Clear();
			if (channel.FlowType == FlowTypes.InputGroup || channel.FlowType == FlowTypes.GatingGroup)
			{
				_flowManager.HighlightItem(channel);
				HighlightFromRoutes(GetViewableRoute(channel.RightRouteCollection), false, channelIds);
			}
			else
			{
				_flowManager.HighlightItem(channel);
				TagManager.Instance.HighlightedTagsByContextMenuOfCurrentChannel(channel);
				HighlightFromRoutes(GetViewableRoute(channel.LeftRouteCollection), true, channelIds);
				exitList.Clear();
				HighlightFromRoutes(GetViewableRoute(channel.RightRouteCollection), false, channelIds);
			}
			_flowManager.ChangeOpacityObjectsNotHighlighted(false);
		}

		/// <summary>
		/// Member channels are highlighted first, then the group itself; each HighlightFromChannel
		/// call clears exitList, so channels may be visited more than once.
		/// </summary>
		internal void HighlightFromGroup(FlowLazyGroupVM group)
		{
			foreach (var rightRouteVm in @group.RightRouteCollection)
			{
				if (rightRouteVm.FlowType == FlowTypes.InternalRouteGroupMember)
				{
					var groupMemberVm = rightRouteVm as FlowRouteGroupMemberVM;
					HighlightFromChannel(groupMemberVm.MemberChannel);
				}
			}
			HighlightFromChannel(group);
		}

		private void HighlightAllGroupFromChannel(FlowLazyChannelVM channel)
		{
			foreach (var routeVm in channel.LeftRouteCollection)
			{
				if(routeVm.FlowType == FlowTypes.InternalRouteGroupMember)
				{
					var groupMemberVm = routeVm as FlowRouteGroupMemberVM;
					_flowManager.HighlightItem(groupMemberVm.ParentGroup);
				}
			}
		}

		/// <summary>
		/// Without full highlight, only the member routes and their channels light up, with no
		/// traversal and no opacity change.
		/// </summary>
		internal void HighlightFromGroup(FlowLazyGroupVM group, bool isHighlightFull)
		{
			if (!isHighlightFull)
			{
				foreach (var member in group.RouteMembers.Values)
				{
					_flowManager.HighlightItem(member);
					_flowManager.HighlightItem(member.MemberChannel);
				}
			}
			else
			{
				_flowManager.HighlightItem(group);
				HighlightFromGroup(group);
			}
		}

		internal void SelectedFromGroup(FlowLazyGroupVM group)
		{
			foreach (var member in group.RouteMembers.Values)
			{
				_flowManager.HighlightItem(member);
				member.MemberChannel.IsSelected = true;
			}
		}
		
		internal void HighlightFromRoute(FlowAbstractRouteVM route)
		{
			List<uint> channelIds = new List<uint>();
			exitList.Clear();
			_flowManager.HighlightItem(route);
			HighlightFromChannel(route.InputChannel, true, channelIds);
			exitList.Clear();
			HighlightFromChannel(route.OutputChannel, false, channelIds);
			_flowManager.ChangeOpacityObjectsNotHighlighted(false);
		}

		/// <summary>
		/// exitList stops cycles and repeat visits. Gating groups are never recorded, so they can
		/// be entered again on every path. Channels off screen are recorded but not expanded
		/// further.
		/// </summary>
		internal void HighlightFromChannel(FlowLazyChannelVM channel, bool isTowardLeft,
			List<uint> channelIds)
		{
			// This check comes before IsOnGUI, so hidden channels still end up in channelIds.
			if (channel.FlowType != FlowTypes.GatingGroup)
			{
				if (exitList.Contains(channel.Id))
				{
					return;
				}
				exitList.Add(channel.Id);
				channelIds.Add(channel.Id);
			}
			if (!channel.IsOnGUI)
			{
				return;
			}
			if (channel.FlowType == FlowTypes.GatingGroup || channel.FlowType == FlowTypes.InputGroup)
			{
				_flowManager.HighlightItem(channel);
				if (!isTowardLeft)
				{
					HighlightFromRoutes(channel.RightRouteCollection, isTowardLeft, channelIds);
				}
			}
			else
			{
				_flowManager.HighlightItem(channel);
				HighlightAllGroupFromChannel(channel);
				if (isTowardLeft)
				{
					HighlightFromRoutes(channel.LeftRouteCollection, isTowardLeft, channelIds);
				}
				else
				{
					HighlightFromRoutes(channel.RightRouteCollection, isTowardLeft, channelIds);
				}
			}
		}

		/// <summary>
		/// Any route type other than the three direct kinds is cast to FlowRouteGroupMemberVM, so
		/// new route types must either be group members or be added to this check, or the cast
		/// yields null.
		/// </summary>
		internal void HighlightFromRoute(FlowAbstractRouteVM route, bool isTowardLeft,
			List<uint> channelIds)
		{
			if (!route.IsOnGUI)
			{
				return;
			}
			if(route.FlowType == FlowTypes.InternalRouteChannel ||
				route.FlowType == FlowTypes.ExternelRouteGroupGroup ||
				route.FlowType == FlowTypes.ExternalRouteGroupChannel)
			{
				_flowManager.HighlightItem(route);
				if (isTowardLeft)
				{
					HighlightFromChannel(route.InputChannel, isTowardLeft, channelIds);
				}
				else
				{
					HighlightFromChannel(route.OutputChannel, isTowardLeft, channelIds);
				}
			}
			else
			{
				_flowManager.HighlightItem(route);
				if (isTowardLeft)
				{
					HighlightFromChannel(
						((route as FlowRouteGroupMemberVM).ParentGroup),
						isTowardLeft, channelIds);
				}
				else
				{
					HighlightFromChannel(
						((route as FlowRouteGroupMemberVM).MemberChannel),
						isTowardLeft, channelIds);
				}
			}
		}

		internal void HighlightFromRoutes(IEnumerable<FlowAbstractRouteVM> routes,
			bool isTowardLeft, List<uint> channelIds)
		{
			foreach (FlowAbstractRouteVM route in routes)
			{
				HighlightFromRoute(route, isTowardLeft, channelIds);
			}
		}


		public void HighlightMouseHoverFromGroup(FlowLazyGroupVM group)
		{
			foreach (var rightRouteVm in @group.RightRouteCollection)
			{
				if (rightRouteVm.FlowType == FlowTypes.InternalRouteGroupMember)
				{
					var groupMemberVm = rightRouteVm as FlowRouteGroupMemberVM;
					HighlightMouseHoverFromChannel(groupMemberVm.MemberChannel);
				}
			}
			HighlightMouseHoverFromChannel(group);
		}

		/// <summary>
		/// Hovering works like selection highlighting but uses exitHoverList, so it does not
		/// disturb the selection's visited set, and it never changes the opacity of the other
		/// objects. Output and in/out groups are walked both ways in one pass, without clearing
		/// between directions.
		/// </summary>
		public void HighlightMouseHoverFromChannel(FlowLazyChannelVM channel)
		{
			List<uint> channelIds = new List<uint>();
			exitHoverList.Clear();
			if (channel.FlowType == FlowTypes.GatingGroup || channel.FlowType == FlowTypes.InputGroup)
			{
				_flowManager.HighlightMouseHoverItem(channel);
				HighlightMouseHoverFromRoutes(GetViewableRoute(channel.RightRouteCollection), false, channelIds);
			}
			else if (channel.FlowType == FlowTypes.InOutGroup || channel.FlowType == FlowTypes.OutputGroup)
			{
				_flowManager.HighlightMouseHoverItem(channel);
				HighlightMouseHoverFromRoutes(GetViewableRoute(channel.RightRouteCollection), false, channelIds);
				HighlightMouseHoverFromRoutes(GetViewableRoute(channel.LeftRouteCollection), true, channelIds);
			}
			else
			{
				_flowManager.HighlightMouseHoverItem(channel);
				HighlightMouseHoverFromRoutes(GetViewableRoute(channel.LeftRouteCollection), true, channelIds);
				exitHoverList.Clear();
				HighlightMouseHoverFromRoutes(GetViewableRoute(channel.RightRouteCollection), false, channelIds);
			}
		}

		private void HighlightAllGroupFromHoveredChannel(FlowLazyChannelVM channel)
		{
			foreach (var routeVm in channel.LeftRouteCollection)
			{
				if (routeVm.FlowType == FlowTypes.InternalRouteGroupMember)
				{
					var groupMemberVm = routeVm as FlowRouteGroupMemberVM;
					_flowManager.HighlightMouseHoverItem(groupMemberVm.ParentGroup);
				}
			}
		}

		public void HighlightMouseHoverFromRoute(FlowAbstractRouteVM route)
		{
			List<uint> channelIds = new List<uint>();
			exitHoverList.Clear();
			_flowManager.HighlightMouseHoverItem(route);
			HighlightMouseHoverFromChannel(route.InputChannel, true, channelIds);
			exitHoverList.Clear();
			HighlightMouseHoverFromChannel(route.OutputChannel, false, channelIds);
		}

		public void HighlightMouseHoverFromChannel(FlowLazyChannelVM channel, bool isTowardLeft,
			List<uint> channelIds)
		{
			if (channel.FlowType != FlowTypes.GatingGroup)
			{
				if (exitHoverList.Contains(channel.Id))
				{
					return;
				}
				exitHoverList.Add(channel.Id);
				channelIds.Add(channel.Id);
			}
			if (!channel.IsOnGUI)
			{
				return;
			}
			if (channel.FlowType == FlowTypes.GatingGroup || channel.FlowType == FlowTypes.InputGroup)
			{
				_flowManager.HighlightMouseHoverItem(channel);
				if (!isTowardLeft)
				{
					HighlightMouseHoverFromRoutes(channel.RightRouteCollection, isTowardLeft, channelIds);
				}
			}
			else
			{
				_flowManager.HighlightMouseHoverItem(channel);
				HighlightAllGroupFromHoveredChannel(channel);
				if (isTowardLeft)
				{
					HighlightMouseHoverFromRoutes(channel.LeftRouteCollection, isTowardLeft, channelIds);
				}
				else
				{
					HighlightMouseHoverFromRoutes(channel.RightRouteCollection, isTowardLeft, channelIds);
				}
			}
		}

		public void HighlightMouseHoverFromRoute(FlowAbstractRouteVM route, bool isTowardLeft,
			List<uint> channelIds)
		{
			if (!route.IsOnGUI)
			{
				return;
			}
			if (route.FlowType == FlowTypes.InternalRouteChannel ||
				route.FlowType == FlowTypes.ExternelRouteGroupGroup ||
				route.FlowType == FlowTypes.ExternalRouteGroupChannel)
			{
				_flowManager.HighlightMouseHoverItem(route);
				if (isTowardLeft)
				{
					HighlightMouseHoverFromChannel(route.InputChannel, isTowardLeft, channelIds);
				}
				else
				{
					HighlightMouseHoverFromChannel(route.OutputChannel, isTowardLeft, channelIds);
				}
			}
			else
			{
				_flowManager.HighlightMouseHoverItem(route);
				if (isTowardLeft)
				{
					HighlightMouseHoverFromChannel(
						((route as FlowRouteGroupMemberVM).ParentGroup),
						isTowardLeft, channelIds);
				}
				else
				{
					HighlightMouseHoverFromChannel(
						((route as FlowRouteGroupMemberVM).MemberChannel),
						isTowardLeft, channelIds);
				}
			}
		}

		internal void HighlightMouseHoverFromRoutes(IEnumerable<FlowAbstractRouteVM> routes,
			bool isTowardLeft, List<uint> channelIds)
		{
			foreach (var route in routes)
			{
				HighlightMouseHoverFromRoute(route, isTowardLeft, channelIds);
			}
		}

		/// <summary>
		/// Keeps only routes found in their flow-type canvas; routes that are filtered out are not
		/// used as starting points.
		/// </summary>
		private List<FlowAbstractRouteVM> GetViewableRoute(
			IEnumerable<IFlowItemVM> routeList)
		{
			var viewableRouteList = new List<FlowAbstractRouteVM>();
			foreach (FlowAbstractRouteVM route in routeList)
			{
				if (_flowManager
					.GetSourceCanvas(route.FlowType, RoutableType.Invalid)
					.Contains(route))
				{
					viewableRouteList.Add(route);
				}
			}
			return viewableRouteList;
		}

		internal void InitRouteRef(IList<IFlowItemVM> sourceCanvas, uint inputId, uint outputId, string outputRefObjName,
			ConnectorType outputConnectorType)
		{
			var inputChannel = this._flowManager.ActiveResourceChannel.GetFlowLazyChannel(inputId);
			var outputChannel = this._flowManager.ActiveResourceChannel.GetFlowLazyChannel(outputId);
			if (inputChannel != null && outputChannel != null)
			{
				InitRouteRef(sourceCanvas, inputChannel, outputChannel, outputRefObjName, outputConnectorType);
			}
		}

		/// <summary>
		/// At most one reference route per input channel: if _routeRefs already holds the input Id,
		/// nothing is created. Both connectors are marked not showed before the branch, so the
		/// IsShowedRoute test below always sees false and the canvas filter branch is not taken.
		/// </summary>
		internal void InitRouteRef(IList<IFlowItemVM> sourceCanvas, FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel,
			string outputRefObjName, ConnectorType outputConnectorType)
		{
			if (!_routeRefs.ContainsKey(inputChannel.Id))
			{
				var refRoute = AddRefRouteToResource(inputChannel,
					outputChannel, outputRefObjName, outputConnectorType);
				if (refRoute != null)
				{
					inputChannel.InputReferenceObject.IsShowedRoute = false;
					outputChannel.GetOutputTagReference(refRoute.VerticalConnectorType)
						.IsShowedRoute = false;

					// A channel with tag data is updated with its tag name and Id; otherwise the
					// adapter for the connector type handles the new reference route.
					var flowTagDataInfo = this._flowManager.Parent.FlowTagDataInfo;
					if (flowTagDataInfo.ContainsKey(inputChannel.Name))
					{
						var tagName = flowTagDataInfo[inputChannel.Name].Name;
						var tagId = flowTagDataInfo[inputChannel.Name].Id;
						TagManager.Instance.GetAdapter(refRoute.VerticalConnectorType).UpdateRefRouteWhenSwitchBackFlowView(refRoute, tagName, tagId, this._flowManager);
					}
					else if (inputChannel.InputReferenceObject.IsShowedRoute)
					{
						CheckAddingWithFilterRefRoute(sourceCanvas, refRoute);
					}
					else
					{
						TagManager.Instance.GetAdapter(refRoute.VerticalConnectorType).UpdateRefRouteWhenAdding(refRoute, this._flowManager);
					}
				}
			}
		}

		/// <summary>
		/// Point order matters: start at the input connector, end at the chosen output connector. A
		/// hidden connector gives (-1, -1).
		/// </summary>
		internal FlowReferentRouteVM AddRefRouteToResource(FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel,
			string outputRefObjName, ConnectorType outputConnectorType)
		{
			Point startPoint =
				GetVerticalConnector(inputChannel, ConnectorType.InputVerticalConnector);
			Point endPoint =
				GetVerticalConnector(outputChannel, outputConnectorType);
			List<Point> points = new List<Point>();
			points.Add(startPoint);
			points.Add(endPoint);
			FlowReferentRouteVM routeVm = new FlowReferentRouteVM(_flowManager, points, inputChannel, outputChannel, outputRefObjName,
				outputConnectorType);
			AddRouteToSource(routeVm);
			return routeVm;
		}

		/// <summary>
		/// The route is added to the canvas only when both ends are in the currently shown
		/// channels.
		/// </summary>
		internal void CheckAddingWithFilterRefRoute(IList<IFlowItemVM> sourceCanvas, FlowReferentRouteVM refRoute)
		{
			if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(refRoute.InputId) &&
					_flowManager.ActiveResourceChannel.ShowingChannel.Contains(refRoute.OutputId))
			{
				sourceCanvas.Add(refRoute);
			}
		}

		/// <summary>
		/// Unlike InitRouteRef, missing channels are not checked for null here.
		/// </summary>
		internal void CreateRouteRef(uint inputId, uint outputId, string outputRefObjName,
			ConnectorType outputConnectorType)
		{
			var inputChannel = this._flowManager.ActiveResourceChannel.GetFlowLazyChannel(inputId);
			var outputChannel = this._flowManager.ActiveResourceChannel.GetFlowLazyChannel(outputId);
			CreateRouteRef(inputChannel, outputChannel, outputRefObjName, outputConnectorType);
		}

		/// <summary>
		/// The view model is built before the duplicate check, so it is thrown away when the input
		/// already has a reference route. Tag-mode outputs go through the tag adapter instead of
		/// the referent route canvas.
		/// </summary>
		internal void CreateRouteRef(FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel,
			string outputRefObjName, ConnectorType outputConnectorType)
		{
			Point startPoint = GetVerticalConnector(inputChannel,
				ConnectorType.InputVerticalConnector);
			Point endPoint = GetVerticalConnector(outputChannel, outputConnectorType);
			List<Point> points = new List<Point>();
			points.Add(startPoint);
			points.Add(endPoint);
			FlowReferentRouteVM routeVm = new FlowReferentRouteVM(_flowManager, points, inputChannel, outputChannel, outputRefObjName,
				outputConnectorType);
			if (!_routeRefs.ContainsKey(inputChannel.Id))
			{
				AddRouteToSource(routeVm);
				if (outputChannel.IsTagMode)
				{
					TagManager.Instance.GetAdapter(routeVm.VerticalConnectorType).UpdateRefRouteWhenAdding(routeVm, _flowManager);
				}
				else
				{
					_flowManager.GetSourceCanvas(FlowTypes.ReferentRoute, RoutableType.Invalid).Add(routeVm);
				}
			}
		}
	}
}
