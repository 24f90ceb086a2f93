/*
 * Adopts crosspoints for a newly added flow member, stores boolean view-state flags through a
 * framework view-state store, and runs in-place editing of one route as a custom line.
 * FlowViewStateManager saves each flag as the integer 1 or 0 under a string key. CustomLineManager
 * swaps a FlowRoute for an editable CustomLineVM on an overlay canvas: activating hides the route
 * and adds a line built from its points, and deactivating shows the route again, writes the edited
 * points back and removes the line. Mouse and Esc handling in between is forwarded to the current
 * line's selected elbow or handle.
 */
using Common.Helpers;
using static Common.Utahsystem;
using FlowView.Container;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager.MgrResources;
using FlowView.Route.FlowLine.View;
using FlowView.Tools.LineTool.Container;
using FlowView.Tools.LineTool.View;
using FlowView.Tools.LineTool.ViewModel;
using FlowView.View;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace FlowView.Manager
{
	public partial class NewFlowManager : IDisposable
	{
		public delegate void LongDistancePLinkChangedDelegate(uint deviceID, bool longDistancePLink);

		/// <summary>
		/// Gathers every channel related to each crosspoint key into one candidate list and adds
		/// crosspoints only if the pair check between newMember and those channels passes;
		/// otherwise nothing changes. isLeft sets the argument order: with key 5 and isLeft true
		/// the call is AddCrosspoint(5, …, newMember.ID, …), and with isLeft false it is
		/// AddCrosspoint(newMember.ID, …, 5, …).
		/// </summary>
		private void AdoptRoutingByCrosspoint(IFlowItem newMember, Dictionary<uint, RouteProperties> listInOrOutputCrosspoint, bool isLeft, AudioConfiguration audioConfig)
		{
			List<FlowLazyNode> listDesItem = new List<FlowLazyNode>();
			((IEnumerable<uint>)listInOrOutputCrosspoint.Keys).ToList().ForEach((uint c) =>
			{
				List<FlowLazyChannel> allRelatedChannelByID = GetAllRelatedChannelByID(c);
				listDesItem.AddRange(allRelatedChannelByID);
			});
			if (_routingHelper.IsComponentPairConditionValid(new List<FlowLazyNode>
			{
				newMember as FlowLazyNode
			}, listDesItem))
			{
				if (isLeft)
				{
					foreach (uint item in listInOrOutputCrosspoint.Keys)
					{
						uint outputCrosspoint = item;
						decimal attenation = listInOrOutputCrosspoint[item].Attenation;
						bool isMute = listInOrOutputCrosspoint[item].IsMute;
						// The first candidate whose ID equals the key is used. A key with no
						// matching channel is skipped without error.
						FlowLazyNode flowLazyNode = listDesItem.Where((FlowLazyNode channel) => channel.ID == outputCrosspoint).FirstOrDefault();
						if (flowLazyNode != null)
						{
							CrosspointType crosspointType = listInOrOutputCrosspoint[item].CrosspointType;
							// The change event is raised so the flow draws the adopted route; a
							// pair that already has a crosspoint is left as it is.
							audioConfig.AddCrosspoint(outputCrosspoint, flowLazyNode.RoutableType, newMember.ID, newMember.RoutableType, attenation, isMute, crosspointType, raiseCrosspointChangedEvent: true);
						}
					}
					return;
				}
				{
					foreach (uint item in listInOrOutputCrosspoint.Keys)
					{
						uint inputCrosspoint = item;
						decimal attenation = listInOrOutputCrosspoint[item].Attenation;
						bool isMute = listInOrOutputCrosspoint[item].IsMute;
						FlowLazyNode flowLazyNode = listDesItem.Where((FlowLazyNode channel) => channel.ID == inputCrosspoint).FirstOrDefault();
						if (flowLazyNode != null)
						{
							CrosspointType crosspointType = listInOrOutputCrosspoint[item].CrosspointType;
							audioConfig.AddCrosspoint(newMember.ID, newMember.RoutableType, inputCrosspoint, flowLazyNode.RoutableType, attenation, isMute, crosspointType, raiseCrosspointChangedEvent: true);
						}
					}
					return;
				}
			}
		}

		public IFlowRouteMemberLine GetMemberLine(uint channelID, uint mxbID)
		{
			return _compositeRoute.GetRouteMemberlineItem(channelID, mxbID);
		}
	}
	public class FlowViewStateManager
	{
		private const string PULLOUT_UC_VIEW_STATE = "PulloutUCViewState";

		private const string FILTER_UC_VIEW_STATE = "FilterUCViewState";

		private const string SORT_UC_VIEW_STATE = "SortUCViewState";

		private const string ROUTE_OPTION_UC_VIEW_STATE = "RouteOptionUCViewState";

		private const string HOVER_DIMMING_UC_VIEW_STATE = "HoverDimmingUCViewState";

		public const string FRESH_STATE = "FreshState";

		public const bool DEFAULT_FRESH_STATE = true;

		public const bool DEFAULT_VIEW_STATE = false;

		private readonly ViewStateManager _fwkViewStateManager;

		public FlowViewStateManager(ViewStateManager viewStateMgr)
		{
			_fwkViewStateManager = viewStateMgr;
			InitDefaultViewState();
		}

		/// <summary>
		/// A missing "FreshState" entry reads as 1 (true). Only a stored value of exactly 1 counts
		/// as true.
		/// </summary>
		public bool IsFreshState
		{
			get
			{
				int stateIntDef = _fwkViewStateManager.GetStateIntDef("FreshState", FromBooleanToInt(value: true));
				return FromIntToBoolean(stateIntDef);
			}
		}

		internal bool GetViewState(PullOutComponent component)
		{
			// The key is the enum member's name, and a component with no stored state reads as
			// false (0).
			int stateIntDef = _fwkViewStateManager.GetStateIntDef(component.ToString(), FromBooleanToInt(value: false));
			return FromIntToBoolean(stateIntDef);
		}

		internal void SetViewState(PullOutComponent component, bool value)
		{
			_fwkViewStateManager.SetStateInt(component.ToString(), FromBooleanToInt(value));
		}

		/// <summary>
		/// Runs from the constructor before any read. If nothing is stored under "FreshState", it
		/// writes 1, so IsFreshState is true. If any value is already stored, it writes 0. For
		/// example, the first construction finds the key empty and writes 1, and the next
		/// construction finds "1" and writes 0.
		/// </summary>
		private void InitDefaultViewState()
		{
			if (string.IsNullOrWhiteSpace(_fwkViewStateManager.GetState("FreshState")))
			{
				_fwkViewStateManager.SetStateInt("FreshState", 1);
			}
			else
			{
				_fwkViewStateManager.SetStateInt("FreshState", 0);
			}
		}

		private int FromBooleanToInt(bool value)
		{
			return value ? 1 : 0;
		}

		private bool FromIntToBoolean(int value)
		{
			// Any value other than 1, such as 2 or -1, reads as false.
			return value == 1;
		}
	}
	internal class CustomLineManager
	{
		private FlowLineHelper _flowlineHelper;

		public bool IsCreatedNewRouteGroup
		{
			get;
			set;
		}

		/// <summary>
		/// The canvas raises these events with only sender and args; the wrappers below add
		/// MainCanvas as the third argument.
		/// </summary>
		public Action<object, FVRoutedEventArgs, FlowViewCanvasUC> RaiseCustomLineMouseUpCallback;

		public Action<object, FVRoutedEventArgs, FlowViewCanvasUC> RaiseCustomDoubleMouseDownEventCallback;

		public Action<FlowRoute> RequestHighlightCustomLineCallBack;

		public Action<bool> RequestStopHighlightCustomLineCallBack;

		public Action<CursorState> RequestChangeMouseCursor;

		public Action<object, MouseEventArgs, FlowViewCanvasUC> MouseDownElbowCallback;

		/// <summary>
		/// Set on the first ActiveCustomLine call and reused for the rest of this manager's life.
		/// </summary>
		private CustomLineCanvas CustomLineCanvas
		{
			get;
			set;
		}

		private FlowViewCanvasUC MainCanvas
		{
			get;
			set;
		}

		/// <summary>
		/// Remembers the route last activated, so ReDrawCustomLine can find its replacement by
		/// FlowID.
		/// </summary>
		private FlowRoute LastActiveCustomLine
		{
			get;
			set;
		}

		public CustomLineManager(FlowLineHelper flowLineHelper)
		{
			_flowlineHelper = flowLineHelper;
		}

		/// <summary>
		/// The first call stores the canvases, wires the canvas callbacks and puts the custom line
		/// canvas (z-index 1) above the main content (0). Later calls skip that setup, which is why
		/// ReDrawCustomLine can pass a null mainCanvas after the first call.
		/// </summary>
		public void ActiveCustomLine(FlowRoute route, FlowViewCanvasUC mainCanvas)
		{
			if (MainCanvas == null)
			{
				MainCanvas = mainCanvas;
			}
			if (CustomLineCanvas == null)
			{
				CustomLineCanvas = mainCanvas.customLineCanvas;
				CustomLineCanvas.RequestDoubleMouseDownOnCustomLineCallBack = RaiseDoubleMouseDownEvent;
				CustomLineCanvas.RequestMouseUpOnCustomLineCallback = RaiseMouseUpCustomLine;
				// These two copy the delegate values as they are at wiring time; assigning new
				// callbacks to this manager afterwards does not reach the canvas.
				CustomLineCanvas.RequestHighlightCustomLineCallback = RequestHighlightCustomLineCallBack;
				CustomLineCanvas.RequestStopHighlightCustomLineCallback = RequestStopHighlightCustomLineCallBack;
				CustomLineCanvas.RequestMouseCursorInElbowHandle = RequestMouseCursorInElbowHandle;
				CustomLineCanvas.RequestMouseCursorOutElbowHandle = RequestMouseCursorOutElbowHandle;
				CustomLineCanvas.RequestMouseCursorInLine = RequestMouseCursorInLine;
				CustomLineCanvas.RequestMouseCursorOutLine = RequestMouseCursorOutLine;
				CustomLineCanvas.RequestSaveCustomLineCallback = RequestSaveCustomLine;
				CustomLineCanvas.MouseDownElbowCallback = MouseDownElbowCallbackHandler;
				Panel.SetZIndex(MainCanvas.MainContentCanvas, 0);
				Panel.SetZIndex(MainCanvas.customLineCanvas, 1);
			}
			// Only one custom line is kept on the canvas: an existing one is deactivated first,
			// which saves it when both of its ends are set.
			if (!CustomLineCanvas.IsCustomLineCanvasEmpty())
			{
				DeactivateCustomLine(null);
			}
			// The original route is hidden before the overlay is added, so the line is not drawn
			// twice.
			HideRoutes(route);
			LastActiveCustomLine = route;
			CustomLineVM newCustomizableLine = CreateCustomizableLine(route);
			CustomLineCanvas?.AddCustomLine(newCustomizableLine);
			SubcribeEvent();
		}

		/// <summary>
		/// Pressing an elbow handle ends editing first, saving the line, then forwards the event
		/// together with the main canvas.
		/// </summary>
		private void MouseDownElbowCallbackHandler(object sender, MouseEventArgs e)
		{
			DeactivateCustomLine(null);
			MouseDownElbowCallback?.Invoke(sender, e, MainCanvas);
		}

		private void RequestSaveCustomLine(CustomLineVM customLine)
		{
			SaveEditedCustomLine(customLine);
		}

		private void RequestMouseCursorOutLine()
		{
			RequestChangeMouseCursor(CursorState.Normal);
		}

		private void RequestMouseCursorInLine()
		{
			RequestChangeMouseCursor(CursorState.HoverOnRoute);
		}

		private void RequestMouseCursorOutElbowHandle()
		{
			RequestChangeMouseCursor(CursorState.Normal);
		}

		private void RequestMouseCursorInElbowHandle()
		{
			RequestChangeMouseCursor(CursorState.MovingCanvasOrItem);
		}

		private void RaiseMouseUpCustomLine(object sender, FVRoutedEventArgs e)
		{
			RaiseCustomLineMouseUpCallback(sender, e, MainCanvas);
		}

		private void RaiseDoubleMouseDownEvent(object sender, FVRoutedEventArgs e)
		{
			RaiseCustomDoubleMouseDownEventCallback(sender, e, MainCanvas);
		}

		public void DeactivateCustomLine(IFlowItem item)
		{
			// Runs the body synchronously on the UI dispatcher thread, whatever thread calls it.
			System.Windows.Application.Current.Dispatcher.Invoke(delegate
			{
				CustomLineVM customLineVM = CustomLineCanvas?.GetCurrentCustomLine();
				// A null or non-route item deactivates whatever line is current. A FlowRoute
				// deactivates it only when it is the line's root route, or when that root route
				// has neither an input nor an output node.
				if (customLineVM != null && ((!(item is FlowRoute flowRoute)) || IsValidToDeactivateCustomLine(flowRoute, customLineVM)))
				{
					// The route is redisplayed and saved only when both of its ends are set;
					// otherwise the overlay is just removed.
					if (customLineVM.RootRoute.InputNode != null && customLineVM.RootRoute.OutputNode != null)
					{
						DisplayRoutes(customLineVM.RootRoute);
						SaveEditedCustomLine(customLineVM);
					}
					CustomLineCanvas?.RemoveCustomLine(customLineVM);
					UnsubcribeEvent();
				}
			});
		}

		public void UpdateCustomLineStyle(IFlowItem route)
		{
			if (route is FlowRoute flowRoute)
			{
				CustomLineVM customLineVM = CustomLineCanvas?.GetCurrentCustomLine();
				if (customLineVM != null && customLineVM.RootRoute.FlowID.Equals(flowRoute.FlowID))
				{
					customLineVM.UpdateCustomLineStyle(flowRoute);
				}
			}
		}

		public bool IsActivatingCustomLine()
		{
			if (CustomLineCanvas != null)
			{
				return CustomLineCanvas.IsActivatingCustomLine;
			}
			return false;
		}

		public bool IsEditingCustomLine()
		{
			if (CustomLineCanvas != null)
			{
				return CustomLineCanvas.IsEditingCustomLine;
			}
			return false;
		}

		public void ResetElbowAndHandleSelected()
		{
			CustomLineCanvas?.ResetElbowAndHandleSelected();
		}

		/// <summary>
		/// On mouse move, drags the selected elbow and/or handle to the pointer position relative
		/// to the custom line canvas; both can move in one call. The cursor is set to the moving
		/// state even when nothing is selected.
		/// </summary>
		public void HandleEditingCustomLine()
		{
			CustomLineVM customLineVM = CustomLineCanvas?.GetCurrentCustomLine();
			if (customLineVM == null)
			{
				return;
			}
			if (customLineVM.SelectedElbow != null)
			{
				customLineVM.MouseMoveInElbow(customLineVM.SelectedElbow, Mouse.GetPosition(CustomLineCanvas));
			}
			if (customLineVM.SelectedHandle != null)
			{
				customLineVM.MouseMoveInHandle(customLineVM.SelectedHandle, Mouse.GetPosition(CustomLineCanvas));
			}
			RequestMouseCursorInElbowHandle();
		}

		/// <summary>
		/// A selected handle takes priority over a selected elbow. The elbow escape is skipped
		/// while FlagElbow is set. Both selections are cleared whenever a line exists.
		/// </summary>
		public void HandleEditingCustomLineEscPressed()
		{
			CustomLineVM customLineVM = CustomLineCanvas?.GetCurrentCustomLine();
			if (customLineVM != null)
			{
				if (customLineVM.SelectedHandle != null)
				{
					customLineVM.EscapeInHandle(customLineVM.SelectedHandle, Mouse.GetPosition(CustomLineCanvas));
					customLineVM.SelectedElbowHighlight = null;
				}
				else if (customLineVM.SelectedElbow != null && !customLineVM.FlagElbow)
				{
					customLineVM.EscapeInElbow(customLineVM.SelectedElbow, Mouse.GetPosition(CustomLineCanvas));
				}
				customLineVM.SelectedElbow = null;
				customLineVM.SelectedHandle = null;
			}
		}

		public void ReleaseHoldingElbowAndHandle()
		{
			CustomLineVM customLineVM = CustomLineCanvas?.GetCurrentCustomLine();
			if (customLineVM?.SelectedElbow != null)
			{
				customLineVM.MouseUpInElbow(customLineVM.SelectedElbow, Mouse.GetPosition(CustomLineCanvas));
			}
		}

		public void UpdateViewCustomLine()
		{
			CustomLineVM customLineVM = CustomLineCanvas?.GetCurrentCustomLine();
			if (customLineVM?.SelectedElbow != null)
			{
				customLineVM.UpdateVisualElbow(customLineVM.SelectedElbow, Mouse.GetPosition(CustomLineCanvas));
			}
		}

		public CustomLineCanvas GetCustomLineCanvas()
		{
			return CustomLineCanvas;
		}

		public FlowViewCanvasUC GetMainCanvas()
		{
			return MainCanvas;
		}

		public void DoDimmingCustomLine(double currentOpacity, FlowRoute route)
		{
			CustomLineCanvas?.DoDim(currentOpacity, route);
		}

		public void DoUnhighlightCustomLine()
		{
			CustomLineCanvas?.DoUnhighlight();
		}

		/// <summary>
		/// Re-activates the editor on the fresh route object whose FlowID matches the last active
		/// line, so the overlay follows a rebuilt route list. If no route matches, nothing is
		/// redrawn.
		/// </summary>
		public void ReDrawCustomLine(IEnumerable<FlowRoute> allRoute)
		{
			foreach (FlowRoute item in allRoute)
			{
				if (item.FlowID.Equals(LastActiveCustomLine.FlowID))
				{
					IsCreatedNewRouteGroup = false;
					ActiveCustomLine(item, null);
					return;
				}
			}
		}

		public void DeleteSelectedElbowCustomLine()
		{
			CustomLineCanvas?.DeleteSelectedElbowCustomLine();
		}

		public bool HasSelectedElbow()
		{
			if (CustomLineCanvas != null)
			{
				return CustomLineCanvas.HasSelectedElbow();
			}
			return false;
		}

		public void DeactiveCustomLineIfCreatedNewRouteGroup()
		{
			// The flag is true only while this deactivation runs and is false again afterwards.
			IsCreatedNewRouteGroup = true;
			DeactivateCustomLine(null);
			IsCreatedNewRouteGroup = false;
		}

		private bool IsValidToDeactivateCustomLine(FlowRoute route, CustomLineVM currentCustomLine)
		{
			if (route.FlowID.Equals(currentCustomLine?.RootRoute?.FlowID) || (currentCustomLine.RootRoute.InputNode == null && currentCustomLine.RootRoute.OutputNode == null))
			{
				return true;
			}
			return false;
		}

		private void HideRoutes(IFlowItem sources)
		{
			if (sources is FlowRoute flowRoute)
			{
				flowRoute.Hide();
				flowRoute.HidenByCustomLine = true;
			}
		}

		/// <summary>
		/// Copies the route's points into a new PointCollection, so edits change only the copy
		/// until SaveEditedCustomLine writes them back.
		/// </summary>
		private CustomLineVM CreateCustomizableLine(FlowRoute existingRoute)
		{
			CustomLineVM customLineVM = new CustomLineVM(existingRoute.InputNode, existingRoute.OutputNode)
			{
				Points = new PointCollection((IEnumerable<System.Windows.Point>)existingRoute.PointList),
				IsSelected = true,
				RootRoute = existingRoute
			};
			CopyLineStyle(existingRoute.Visual as FlowLineView, customLineVM.View as CustomLineView);
			return customLineVM;
		}

		private void DisplayRoutes(IFlowItem sources)
		{
			if (sources is FlowRoute flowRoute)
			{
				flowRoute.Display();
				flowRoute.HidenByCustomLine = false;
			}
		}

		private void CopyLineStyle(FlowLineView from, CustomLineView to)
		{
			// If either visual is not of the expected view type, no style is copied and the custom
			// line keeps its own styling.
			if (from != null && to != null)
			{
				to.Stroke = from.Stroke;
				to.Opacity = from.Opacity;
				to.StrokeThickness = from.StrokeThickness;
				to.StrokeDashArray = from.StrokeDashArray;
			}
		}

		/// <summary>
		/// Writes a new list of the edited points into the route's data and visual, then refreshes
		/// its flow line through the helper. A root route that is not a FlowRoute is ignored.
		/// </summary>
		private void SaveEditedCustomLine(CustomLineVM existingCustomLine)
		{
			if (existingCustomLine.RootRoute is FlowRoute flowRoute)
			{
				flowRoute.UpdateDataAndVisual(new List<System.Windows.Point>(existingCustomLine.Points));
				_flowlineHelper.UpdateFlowLine(flowRoute);
			}
		}

		private void SubcribeEvent()
		{
		}

		private void UnsubcribeEvent()
		{
		}
	}
}
