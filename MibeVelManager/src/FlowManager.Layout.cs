/*
 * Builds the view-model collections the flow canvas shows and keeps the layout consistent while
 * the user edits it. The Init methods gather external routes, annotations, ghosted channels and
 * reference routes through the route, annotation and channel resources, and hand non-empty results
 * to `_parent`. Layout code resets or extends the active template and then re-runs layout
 * handling. Drag code draws dashed virtual lines from the selected items to the pointer, checks
 * whether a move keeps the content inside the maximum extent, and then commits or reverts item
 * positions. Committing must update groups before items and items before routes. The `_selected*`
 * dictionaries, `_virtualLines` and `_virtualLinesCaching` are shared by these paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Common;
using RoomRWrappers;
using Slf;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using MibeVel.Manager.Request;
using MibeVel.Manager.Request.Enumeration;
using MibeVel.ObjectModel;
using MibeVel.PropertyUC.ViewModel;
using MibeVel.Resource;
using MibeVel.ViewModel;
using static Common.Utahsystem;
using static MibeVel.Container.CustomCanvas;
using System.Windows.Shapes;

namespace MibeVel.Manager
{
	public partial class FlowManager
	{
		private void InitRouteExternel()
		{
			logger.Debug("[FlowManager] InitRouteExternel");

			if (IsLegalThread())
			{
				// Group-to-group and group-to-channel external routes are collected into separate
				// lists, because each list replaces a different property on `_parent`.
				FlowObservableCollection<IFlowItemVM> listRouteGroupGroupExVM = new FlowObservableCollection<IFlowItemVM>();
				FlowObservableCollection<IFlowItemVM> listRouteGroupChannelExVM = new FlowObservableCollection<IFlowItemVM>();
				FlowRouteCombo comboRoutes = _routeComposite.InitRouteExternal();

				// Every new route is registered with the route composite as a source, whether or
				// not it passes the filter. The filter check decides whether the route is also
				// appended to the list that will be shown.
				foreach (FlowRouteGroupChannelExVM routeChannel in comboRoutes.NewRouteGroupChannels)
				{
					_routeComposite.AddRouteToSource(routeChannel);
					_routeComposite.CheckAddingWithFilterExternalRouteGroupChannel(listRouteGroupChannelExVM, routeChannel);
				}

				foreach (FlowRouteGroupGroupExVM routeGroup in comboRoutes.NewRouteGroupGroups)
				{
					_routeComposite.AddRouteToSource(routeGroup);
					_routeComposite.CheckAddingWithFilterExternalRouteGroupGroup(listRouteGroupGroupExVM, routeGroup);
				}

				// The parent property is replaced only when at least one route passed the filter.
				// An empty result leaves the parent's current collection untouched and raises no
				// loading-page event.
				if (listRouteGroupChannelExVM.Count > 0)
				{
					_parent.RaiseEventLoaddingPage(LoadingTypeProperties.RouteGroupChannel);
					_parent.RouteGroupChannel = listRouteGroupChannelExVM;
				}

				if (listRouteGroupGroupExVM.Count > 0)
				{
					_parent.RaiseEventLoaddingPage(LoadingTypeProperties.RouteGroupGroup);
					_parent.RouteGroupGroup = listRouteGroupGroupExVM;
				}
			}
		}

		private void InitAnnotation()
		{
			logger.Debug("[FlowManager] InitAnnotation");
			if (IsLegalThread())
			{
				FlowObservableCollection<IFlowItemVM> listAnnotationIcons = new FlowObservableCollection<IFlowItemVM>();
				FlowObservableCollection<IFlowItemVM> listAnnotationDetails = new FlowObservableCollection<IFlowItemVM>();

				// Annotation resources must be initialised before the filter check, which splits
				// them into icons and details.
				_resourceAnnotation.InitAnnotation();

				_resourceAnnotation.CheckAddingWithFilterAnnotation(listAnnotationIcons, listAnnotationDetails);

				if (listAnnotationIcons.Count > 0)
				{
					_parent.RaiseEventLoaddingPage(LoadingTypeProperties.AnnotationIcon);
					_parent.AnnotationIcon = listAnnotationIcons;
				}

				if (listAnnotationDetails.Count > 0)
				{
					_parent.RaiseEventLoaddingPage(LoadingTypeProperties.AnnotationDetail);
					_parent.AnnotationDetail = listAnnotationDetails;
				}
			}
		}

		private void InitGhostedObject()
		{
			logger.Debug("[FlowManager] Ghosted Object");
			if (IsLegalThread())
			{
				// Ghosts are initialised for all six flow types, one call per type, each fed with
				// that type's filtered channels from the channel resource.
				FilterViewHandling._activeFilterHandling.InitGhost(_resourceChannel.GetFilteredChannel(FlowTypes.Input), FlowTypes.Input, this);
				FilterViewHandling._activeFilterHandling.InitGhost(_resourceChannel.GetFilteredChannel(FlowTypes.InOut), FlowTypes.InOut, this);
				FilterViewHandling._activeFilterHandling.InitGhost(_resourceChannel.GetFilteredChannel(FlowTypes.Output), FlowTypes.Output, this);
				FilterViewHandling._activeFilterHandling.InitGhost(_resourceChannel.GetFilteredChannel(FlowTypes.InputGroup), FlowTypes.InputGroup, this);
				FilterViewHandling._activeFilterHandling.InitGhost(_resourceChannel.GetFilteredChannel(FlowTypes.InOutGroup), FlowTypes.InOutGroup, this);
				FilterViewHandling._activeFilterHandling.InitGhost(_resourceChannel.GetFilteredChannel(FlowTypes.OutputGroup), FlowTypes.OutputGroup, this);
			}
		}

		internal void InitRefRoute(FlowObservableCollection<IFlowItemVM> sourceCanvas)
		{
			if (IsLegalThread())
			{
				// Maps each mic id to the outputs that reference it, keyed by output id, with the
				// reference props for that pair. Every (mic, output) pair becomes one reference
				// route at the end.
				Dictionary<uint, Dictionary<uint, WOutputReferenceProps>> listEdges = new Dictionary<uint, Dictionary<uint, WOutputReferenceProps>>();

				// Holds one connector type per mic id: the first type assigned while scanning
				// outputs. Later outputs that reference the same mic draw with that same type.
				Dictionary<uint, ConnectorType> connectorTypeList = new Dictionary<uint, ConnectorType>();

				foreach (FlowLazyChannelVM item in _resourceChannel.Outputs.Values)
				{
					if (FlowFactory.Instance.IsOutputReferentType(item.RoutableType))
					{
						var topo = _activeConfig.GetOutputRefPropObjsByOutputLocationID(item.LocationID);

						// The custom connector index restarts at 0 for each output and advances
						// only on non-reference-based props. For example, props [custom,
						// reference-based, custom] get GetCustomConnectorType(0), the default
						// vertical connector, then GetCustomConnectorType(1).
						int index = 0;
						ConnectorType type = ConnectorType.None;

						foreach (WOutputReferenceProps outputRefProp in topo)
						{
							if (outputRefProp.OutputRefType == OutputRefType.OutputRefType_ReferenceBased)
							{
								type = ConnectorType.OutputDefaultVerticalConnector;
							}
							else
							{
								type = GetCustomConnectorType(index);
								index++;
							}

							foreach (uint micId in outputRefProp.GetMicRefList())
							{
								// A mic id referenced by more than one output, or more than once,
								// is merged into a single entry holding every referencing output.
								if (!connectorTypeList.ContainsKey(micId))
									connectorTypeList.Add(micId, type);
								Dictionary<uint, WOutputReferenceProps> outputs;
								if (!listEdges.TryGetValue(micId, out outputs))
								{
									outputs = new Dictionary<uint, WOutputReferenceProps>();
									listEdges.Add(micId, outputs);
								}
								// If one output lists the same mic in more than one prop, the last
								// prop overwrites the earlier one, so only one route is drawn for
								// that pair.
								outputs[item.Id] = outputRefProp;
							}
						}
					}
				}

				// Routes are created only after all outputs are scanned, so each route uses the
				// connector type fixed for its mic by whichever output was enumerated first.
				foreach (var edge in listEdges)
				{
					foreach (var routeData in edge.Value)
					{
						_routeComposite.InitRouteRef(sourceCanvas, edge.Key, routeData.Key, routeData.Value.Name, connectorTypeList[edge.Key]);
					}
				}
			}
		}
		/// <summary>
		/// Checking is GUI running or not
		/// </summary>
		private bool IsLegalThread()
		{
			// Returns true only when `_parent` is set. Every Init method in this file does nothing
			// without it.
			if (_parent != null)
				return true;
			else return false;
		}

		internal System.Windows.Rect GetBoundary()
		{
			return _layoutHandling.GetBoundary();
		}

		internal void ReLayout(bool needToResetStartPoint, SortTypes sort = SortTypes.SName)
		{
			// Marks the layout as using the default template before rebuilding.
			// CheckLayoutAfterDelete relies on this flag to decide whether it may reset the
			// layout.
			_parent.IsUsedDefaultTemplate = true;

			// The template is rebuilt from all seven channel and group collections before
			// `Relayout` runs, because relayout places items according to this template.
			ActiveTemplate.ResetTemplate(
				_resourceChannel.GatingGroups.Values, _resourceChannel.InputGroups.Values,
				_resourceChannel.Inputs.Values, _resourceChannel.InOutGroups.Values,
				_resourceChannel.INOUT.Values, _resourceChannel.OutputGroups.Values,
				_resourceChannel.Outputs.Values, needToResetStartPoint);

			_layoutHandling.Relayout(sort);

			UpdateVirtualLineAnnotationHighlight();
			ExtendContent();
		}

		internal void ReLayout_NewAddedKernel()
		{
			// Only new objects are laid out, in a region that starts at the Y coordinate after the
			// existing content. Unlike ReLayout, the default-template flag is left as it is.
			ActiveTemplate.BuildTemplate_For_NewAddedKernel(
				_resourceChannel, _layoutHandling.StartYForNextRegion());

			_layoutHandling.RelayoutNewAddedObjects();
			ExtendContent();
		}

		private void CheckLayoutAfterDelete()
		{
			// The layout is reset only when deleting changed the column order status and the user
			// is still on the default template.
			if (ActiveTemplate.UpdateColumnOrderListStatusAfterDelete(_resourceChannel))
			{
				if (_flowViewData.IsUsedDefaultTemplate)//Don't reset Layout if User customize Layout
				{
					_parent.ResetLayout(false);
				}
			}
		}
		#region Route
		#region Virtual Route lines
		/// <summary>
		/// Create virtual lines from all selected items to mouse's current position
		/// </summary>
		internal void CreateVirtualChannelLines(Point currentPoint, System.Windows.Controls.Canvas virtualLineCanvas, bool isUsingLeftConnector)
		{
			// Channels and groups are drawn in two passes. Both passes store their lines in
			// `_virtualLines`, keyed by item Id.
			CreateVirtualChannelLines(currentPoint, virtualLineCanvas,
				_selectedChannels.Values, isUsingLeftConnector);

			CreateVirtualChannelLines(currentPoint, virtualLineCanvas,
				_selectedGroups.Values, isUsingLeftConnector);
		}

		/// <summary>
		/// Create virtual lines to Channels 
		/// </summary>
		internal void CreateVirtualReferentRouteLines(Point currentPoint, System.Windows.Controls.Canvas virtualLineCanvas)
		{
			// When the dragged connector is the input vertical connector, only input-referent
			// channels get a line. For any other connector, only output-referent channels do.
			if (MouseHandling.Instance.DraggedConnector == ConnectorType.InputVerticalConnector)
			{
				foreach (FlowLazyChannelVM item in _selectedChannels.Values)
				{
					if (FlowFactory.Instance.IsInputReferentType(item.RoutableType))
					{
						CreateVirtualReferenceRouteLine(currentPoint, virtualLineCanvas, item, MouseHandling.Instance.DraggedConnector);
					}
				}
			}
			else
			{
				foreach (FlowLazyChannelVM item in _selectedChannels.Values)
				{
					if (FlowFactory.Instance.IsOutputReferentType(item.RoutableType))
					{
						CreateVirtualReferenceRouteLine(currentPoint, virtualLineCanvas, item, MouseHandling.Instance.DraggedConnector);
					}
				}
			}
		}


		/// <summary>
		/// Create virtual lines to Channels in Custom tag
		/// </summary>
		internal void CreateVirtualReferentRouteLinesTag(Point currentPoint, System.Windows.Controls.Canvas virtualLineCanvas)
		{
			if (MouseHandling.Instance.DraggedConnector == ConnectorType.InputVerticalConnector)
			{
				// Same filtering as CreateVirtualReferentRouteLines, but the channels come from
				// the parents of the selected tags rather than from the channel selection.
				foreach (FlowTagVM tag in MibeVel.Manager.Tag.TagManager.Instance.SelectedTags)
				{
					FlowLazyChannelVM item = tag.ChannelParent;
					if (FlowFactory.Instance.IsInputReferentType(item.RoutableType))
					{
						CreateVirtualReferenceRouteLine(currentPoint, virtualLineCanvas, item, MouseHandling.Instance.DraggedConnector);
					}
				}
			}
			else
			{
				foreach (FlowTagVM tag in MibeVel.Manager.Tag.TagManager.Instance.SelectedTags)
				{
					FlowLazyChannelVM item = tag.ChannelParent;
					if (FlowFactory.Instance.IsOutputReferentType(item.RoutableType))
					{
						CreateVirtualReferenceRouteLine(currentPoint, virtualLineCanvas, item, MouseHandling.Instance.DraggedConnector);
					}
				}
			}
		}

		/// <summary>
		/// Create virtual lines to Channel
		/// </summary>
		 internal void CreateVirtualReferenceRouteLine(Point currentPoint, System.Windows.Controls.Canvas virtualLineCanvas, FlowLazyChannelVM item, ConnectorType draggedConnector)
		{
			Line l = null;
			PointCollection pointCollection = new PointCollection();
			// Lines are reused in this order: the line already assigned to this item, then a
			// pooled line from `_virtualLinesCaching`, and only then a new line added to the
			// canvas. This keeps repeated mouse-move calls from adding shapes.
			if (!_virtualLines.TryGetValue(item.Id, out l))
			{
				if (_virtualLinesCaching.Count > 0)
				{
					l = _virtualLinesCaching.ElementAt(0);
					_virtualLinesCaching.RemoveAt(0);
					_virtualLines.Add(item.Id, l);
				}
				else
				{
					// A new line is a 1 px dashed coral stroke, pinned at canvas offset (0,0) so
					// that its X1/Y1/X2/Y2 values act directly as canvas coordinates.
					l = new System.Windows.Shapes.Line();
					l.StrokeThickness = 1;
					l.Stroke = System.Windows.Media.Brushes.Coral;
					l.StrokeDashArray = new DoubleCollection() { 2 };
					virtualLineCanvas.Children.Add(l);
					Canvas.SetLeft(l, 0);
					Canvas.SetTop(l, 0);
					_virtualLines.Add(item.Id, l);
				}
			}

			// Unlike channel lines, the start point is recomputed from the vertical connector on
			// every call.
			Point p1 = _routeComposite.GetVerticalConnector(item, MouseHandling.Instance.DraggedConnector);
			pointCollection.Add(p1);

			Point p2;
			// A start X of -1 is treated as no connector found. The end point is then also set to
			// (-1,-1) instead of following the pointer.
			if (p1.X != -1)
			{
				// The end point stays 3 px diagonally off the pointer. If the pointer is left of
				// and above the start, for example start (100,100) and pointer (50,40), the end is
				// (53,43). Otherwise, for example pointer (150,40), it is (147,37).
				if (currentPoint.X <= pointCollection.First().X && currentPoint.Y <= pointCollection.First().Y)
				{
					p2 = new System.Windows.Point(currentPoint.X + 3, currentPoint.Y + 3);
				}
				else
				{
					p2 = new System.Windows.Point(currentPoint.X - 3, currentPoint.Y - 3);
				}
			}
			else
			{
				p2 = new System.Windows.Point(-1, -1);
			}

			pointCollection.Add(p2);

			l.X1 = pointCollection[0].X;
			l.Y1 = pointCollection[0].Y;
			l.X2 = pointCollection[1].X;
			l.Y2 = pointCollection[1].Y;
		}

		internal void CreateVirtualChannelLines(Point currentPoint, System.Windows.Controls.Canvas virtualLineCanvas, IEnumerable<FlowLazyChannelVM> selectChannels, bool isUsingLeftConnector)
		{
			foreach (FlowLazyChannelVM item in selectChannels)
			{
				Line l = null;
				PointCollection pointCollection = new PointCollection();
				// The start point is computed from the connector only when the line is first
				// assigned to the item. Later calls reuse the stored X1/Y1, so the start stays
				// fixed while only the pointer end moves.
				if (!_virtualLines.TryGetValue(item.Id, out l))
				{
					if (_virtualLinesCaching.Count > 0)
					{
						l = _virtualLinesCaching.ElementAt(0);
						_virtualLinesCaching.RemoveAt(0);
						_virtualLines.Add(item.Id, l);
					}
					else
					{
						l = new System.Windows.Shapes.Line();
						l.StrokeThickness = 1;
						l.Stroke = System.Windows.Media.Brushes.Coral;
						l.StrokeDashArray = new DoubleCollection() { 2 };
						virtualLineCanvas.Children.Add(l);
						Canvas.SetLeft(l, 0);
						Canvas.SetTop(l, 0);
						_virtualLines.Add(item.Id, l);
					}
					Point p2 = _routeComposite.GetConnector(item, isUsingLeftConnector);
					pointCollection.Add(p2);
				}
				else
				{
					Point point = new Point(l.X1, l.Y1);
					pointCollection.Add(point);
				}

				Point p1;
				// Same 3 px diagonal offset rule as in CreateVirtualReferenceRouteLine, measured
				// against the start point held in `pointCollection`.
				if (currentPoint.X <= pointCollection.First().X &&
					currentPoint.Y <= pointCollection.First().Y)
				{
					p1 = new System.Windows.Point(currentPoint.X + 3,
						currentPoint.Y + 3);
				}
				else
				{
					p1 = new System.Windows.Point(currentPoint.X - 3,
					 currentPoint.Y - 3);
				}

				pointCollection.Add(p1);

				l.X1 = pointCollection[0].X;
				l.Y1 = pointCollection[0].Y;
				l.X2 = pointCollection[1].X;
				l.Y2 = pointCollection[1].Y;
			}
		}
		#endregion
		#endregion

		#region Moving
		private bool CanMoveItems(Vector rectangleDragVector, IEnumerable<IFlowItemVM> items)
		{
			// Starts from `Rect.Empty` so that the first `Union` yields that item's moved bounds.
			// Later unions grow the rectangle to cover every item shifted by the drag vector.
			Rect moveArea = Rect.Empty;
			foreach (IFlowItemVM item in items)
			{
				Rect tempRect = new Rect() { X = item.Bounds.X + rectangleDragVector.X, Y = item.Bounds.Y + rectangleDragVector.Y, Width = item.Bounds.Width, Height = item.Bounds.Height };

				moveArea.Union(tempRect);
			}

			//Empty rect => Groups are hidden
			if (moveArea != Rect.Empty)
			{
				// Each check blocks the move when a side of the moved area comes within 20 px of
				// the current extent and the extent would then reach the maximum size. For
				// example, if the maximum were 10000, X = -30 with ExtentWidth 9960 gives 9960 +
				// 30 + 20 = 10010, so the move is refused.
				if (moveArea.X <= 20 &&
					_parent.ExtentWidth + Math.Abs(moveArea.X) + 20 >= MibeVel.Resource.FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE)
				{
					return false;
				}
				if (moveArea.X + moveArea.Width + 20 >= _parent.ExtentWidth &&
					moveArea.X + moveArea.Width + 20 >= MibeVel.Resource.FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE)
				{
					return false;
				}
				if (moveArea.Y <= 20 &&
					_parent.ExtentHeight + Math.Abs(moveArea.Y) + 20 >= MibeVel.Resource.FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE)
				{
					return false;
				}
				if (moveArea.Y + moveArea.Height + 20 >= _parent.ExtentHeight &&
					moveArea.Y + moveArea.Height + 20 >= MibeVel.Resource.FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE)
				{
					return false;
				}
			}
			// An empty or fully hidden collection leaves `moveArea` empty and never blocks the
			// move.
			return true;
		}

		internal bool CanMoveItems(Vector rectangleDragVector)
		{
			// Moving is refused outright when everything is selected. Otherwise all five selection
			// kinds, including annotations, must each pass the extent check.
			if (AllItemSelected())
				return false;
			else if (CanMoveItems(rectangleDragVector, _selectedChannels.Values)
				&& CanMoveItems(rectangleDragVector, _selectedGroups.Values)
				&& CanMoveItems(rectangleDragVector, _selectedGatingGroups.Values)
				&& CanMoveItems(rectangleDragVector, _selectedAnnotationDetails.Values)
				&& CanMoveItems(rectangleDragVector, _selectedAnnotationIcons.Values))
			{
				return true;
			}
			return false;
		}

		private bool AllItemSelected()
		{
			// Compares totals only: the number of selected entries against the number of showing
			// channels, groups, gating groups and annotations. It does not compare which items are
			// selected.
			return _selectedChannels.Count + _selectedGroups.Count + _selectedGatingGroups.Count
				 + _selectedAnnotationDetails.Count + _selectedAnnotationIcons.Count ==
				_resourceChannel.ShowingChannel.Count() + _resourceChannel.ShowingGroup.Count()
				+ _resourceChannel.ShowingGatingGroup.Count() + _resourceAnnotation.AnnotationDetails.Count
				+ _resourceAnnotation.AnnotationIcons.Count;
		}

		private void UpdateModelPositionForItem(FlowLazyChannelVM item)
		{
			item.UpdateModelPosition();
		}

		private void UpdatePositionForItems(IEnumerable<FlowLazyChannelVM> items)
		{
			foreach (FlowLazyChannelVM item in items)
			{
				UpdateModelPositionForItem(item);
			}
		}

		/// <summary>
		/// Set new position to all items after moving them around
		/// </summary>
		internal void UpdatePositionForItemsAfterMove()
		{
			// Commits the moved positions to the models of the selected items only. Annotation
			// icons and details are read through their private fields, while the other three use
			// their properties.
			UpdatePositionForItems(SelectedChannels.Values);
			UpdatePositionForItems(SelectedGroups.Values);
			UpdatePositionForItems(SelectedGatingGroups.Values);
			UpdatePositionForItems(_selectedAnnotationIcons.Values);
			UpdatePositionForItems(_selectedAnnotationDetails.Values);
		}

		internal void UpdatePositionForAllRouteAndChannelAfterMove(FlowState currentState)
		{
			//Has to Enqueue first to ensure have RouteData
			FlowRequestMgr.EnqueueNewFlowRequest(RequestEnum.UpdatePosition, currentState);

			PushRequestToFV();

			//Checking also set Extent Canvas
			if (_selectedChannels.Count > 0 || _selectedGroups.Count > 0 || _selectedGatingGroups.Count > 0)
			{
				CheckRouteLayoutInNormalMode(RoutingRequest.AfterMoving);
			}
		}

		internal void UpdatePositionForItemsAfterMove(FlowState currentState)
		{
			// An invalid move puts every item back. Any other state commits positions for every
			// item, not only the selected ones, because extending the canvas may have shifted them
			// all.
			if (currentState == FlowState.InvalidMoving)
			{
				RevertItemsPosition();
			}
			else
			{
				UpdatePositionForItemsAfterExtend();
			}
		}

		private void ForceRevertMoving()
		{
			// The negated drag vector moves the invalidly moved items back by the same distance
			// they were dragged, together with their routes and highlights.
			Vector reverseVector = -MovingHandling.Instance.RectangleDragVector;

			ForceRevertMoving(MovingHandling.Instance.InvalidMovedItems, -MovingHandling.Instance.RectangleDragVector);

			// ExtendContent is called with an empty canvas and empty lists, so it only adjusts the
			// extent for the reverse vector. The viewport is refreshed afterwards.
			ExtendContent(new System.Windows.Controls.Canvas(), new List<FlowLazyChannelVM>(), new List<FlowLazyAnnotationVM>(), reverseVector);
			_parent.UpdateVisualForViewPort();
		}

		private void ForceRevertMoving(List<IFlowItemVM> collection, Vector dragVector)
		{
			foreach (IFlowItemVM item in collection)
			{
				FlowLazyChannelVM channel = item as FlowLazyChannelVM;

				_layoutHandling.MoveItemWithRouteBelong(channel, dragVector);

				MoveVirtualLineAnnotationHighlight(channel, dragVector);

				UpdateThumbnailForMovedItem(channel);
			}
		}

		/// <summary>
		/// BelveZa's moves the item's overview thumbnail with it. This flow view has no overview, so
		/// a channel holds no thumbnail (LayoutHandling moves items without one) and nothing more
		/// follows the move.
		/// </summary>
		private void UpdateThumbnailForMovedItem(FlowLazyChannelVM item)
		{
		}

		internal void RevertItemsPosition()
		{
			//Revert inputs, inputGroups, outputs, outputGroups
			RevertItemsPosition(_resourceChannel.Inputs.Values);//InputCollection
			RevertItemsPosition(_resourceChannel.INOUT.Values);//INOUT
			RevertItemsPosition(_resourceChannel.Outputs.Values);
			RevertItemsPosition(_resourceChannel.InputGroups.Values);
			RevertItemsPosition(_resourceChannel.InOutGroups.Values);
			RevertItemsPosition(_resourceChannel.OutputGroups.Values);
			RevertItemsPosition(_resourceChannel.GatingGroups.Values);
			RevertItemsPosition(_resourceAnnotation.AnnotationDetails.Values);
			RevertItemsPosition(_resourceAnnotation.AnnotationIcons.Values);

			// A zero vector asks ExtendContent only to adjust the extent to the reverted
			// positions.
			Vector reverseVector = //Extend Canvas if needed
				ExtendContent(new System.Windows.Controls.Canvas(),
							new List<FlowLazyChannelVM>(), new List<FlowLazyAnnotationVM>(),
							new Vector(0, 0));

			// A non-zero return means content was offset. The stored mouse position is then
			// corrected by that vector and the quad tree is rebuilt from the new positions.
			if (reverseVector != new Vector(0, 0))
			{
				_parent.ForceUpdateMousePosition(reverseVector);
				_parent.ReInitQuadTree();
			}
		}

		private void RevertItemsPosition(IEnumerable<FlowLazyChannelVM> items)
		{
			foreach (FlowLazyChannelVM i in items)
			{
				RevertItemPosition(i);
			}
		}

		private void RevertItemPosition(FlowLazyChannelVM i)
		{
			i.RevertPosition();
		}

		internal void UpdatePositionForItemsAfterExtend()
		{
			// The shift is measured before any model is updated, because it compares an item's
			// current bounds with its stored model position.
			Vector shiftVector = GetShiftVector();

			//Need to Update Position for Group before Moving Item Channel
			UpdatePositionForInvisibleGroup(shiftVector);

			//Need to Update Position for Item before Moving Route
			UpdatePositionForItems(_resourceChannel.Inputs.Values);
			UpdatePositionForItems(_resourceChannel.INOUT.Values);//update inout
			UpdatePositionForItems(_resourceChannel.Outputs.Values);
			UpdatePositionForItems(_resourceChannel.InputGroups.Values);
			UpdatePositionForItems(_resourceChannel.InOutGroups.Values);//update inoutgroup
			UpdatePositionForItems(_resourceChannel.OutputGroups.Values);
			UpdatePositionForItems(_resourceChannel.GatingGroups.Values);
			UpdatePositionForItems(_resourceAnnotation.AnnotationDetails.Values);
			UpdatePositionForItems(_resourceAnnotation.AnnotationIcons.Values);
		}

		private void UpdatePositionForInvisibleGroup(Vector shiftVector)
		{
			// Invisible input, in-out and output groups receive the canvas shift as an explicit
			// vector through `UpdateModelPositionForInvisibleGroup`, whereas visible items update
			// from their own bounds.
			UpdatePositionForInvisibleGroup(_resourceChannel.GetInvisibleGroupResources(FlowTypes.InputGroup).Values, shiftVector);
			UpdatePositionForInvisibleGroup(_resourceChannel.GetInvisibleGroupResources(FlowTypes.InOutGroup).Values, shiftVector);
			UpdatePositionForInvisibleGroup(_resourceChannel.GetInvisibleGroupResources(FlowTypes.OutputGroup).Values, shiftVector);
		}

		private void UpdatePositionForInvisibleGroup(IEnumerable<FlowLazyGroupVM> invisibleItems, Vector shiftVector)
		{
			foreach (FlowLazyGroupVM item in invisibleItems)
			{
				item.UpdateModelPositionForInvisibleGroup(shiftVector);
			}
		}

		private Vector GetShiftVector()
		{
			Vector shiftVec = new Vector();

			// An unselected item did not move by dragging, so any difference between its bounds
			// and its stored position comes from the canvas shift. For example, bounds at (120,80)
			// and a stored position of (100,50) give a shift of (20,30). With no unselected item,
			// the shift is zero.
			FlowLazyChannelVM firstUnselectedItem = _resourceChannel.GetFirstUnselectedItem();

			if (firstUnselectedItem != null)
			{
				Point current = firstUnselectedItem.Bounds.TopLeft;
				Point old = _resourceChannel.GetPosition(firstUnselectedItem.Id, firstUnselectedItem.FlowType);

				shiftVec = current - old;
			}

			return shiftVec;
		}
		#endregion
		#region GhostedChannels
		/// <summary>
		/// Handling show hidden channels when dragging
		/// </summary>
		internal void CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes type, List<IFlowItemVM> listGhostedChannels)
		{
			var sourceCanvas = GetSourceCanvas(type);
			// Only the first ghost's Id is looked for on the canvas. If it is found, the whole
			// ghost list is treated as already added and removed. Callers make sure the list is
			// not empty before calling, since index 0 is read.
			foreach (IFlowItemVM channel in sourceCanvas)
			{
				if (channel.Id == listGhostedChannels[0].Id)
				{
					GetSourceCanvas(type).RemoveRange(listGhostedChannels);
					break;
				}
			}
		}

		internal void ShowListGhostedChannelsOnCanvas()
		{
			// With pin-all active, ghosts are not added to the canvas.
			if (_parent.IsPinAll)
				return;

			// Each non-empty ghost list is cleared from its canvas before being appended again, so
			// repeated calls do not leave duplicate ghosts.
			if (FilterViewHandling._listGhostedInput.Count > 0)
			{
				CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes.Input, FilterViewHandling._listGhostedInput);
			}

			if (FilterViewHandling._listGhostedOutput.Count > 0)
			{
				CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes.Output, FilterViewHandling._listGhostedOutput);
			}

			if (FilterViewHandling._listGhostedInOut.Count > 0)
			{
				CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes.InOut, FilterViewHandling._listGhostedInOut);
			}

			if (FilterViewHandling._listGhostedInputGroup.Count > 0)
			{
				CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes.InputGroup, FilterViewHandling._listGhostedInputGroup);
			}

			if (FilterViewHandling._listGhostedOutputGroup.Count > 0)
			{
				CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes.OutputGroup, FilterViewHandling._listGhostedOutputGroup);
			}

			if (FilterViewHandling._listGhostedInOutGroup.Count > 0)
			{
				CheckAndClearGhostedChannelsOnCanvasIfItAlreadyAdded(FlowTypes.InOutGroup, FilterViewHandling._listGhostedInOutGroup);
			}

			// All six ghost lists are then appended to the canvas for their flow type. An empty
			// list adds nothing.
			GetSourceCanvas(FlowTypes.Input).AddRange(FilterViewHandling._listGhostedInput);
			GetSourceCanvas(FlowTypes.Output).AddRange(FilterViewHandling._listGhostedOutput);
			GetSourceCanvas(FlowTypes.InOut).AddRange(FilterViewHandling._listGhostedInOut);

			GetSourceCanvas(FlowTypes.InputGroup).AddRange(FilterViewHandling._listGhostedInputGroup);
			GetSourceCanvas(FlowTypes.OutputGroup).AddRange(FilterViewHandling._listGhostedOutputGroup);
			GetSourceCanvas(FlowTypes.InOutGroup).AddRange(FilterViewHandling._listGhostedInOutGroup);
		}
		#endregion
	}
}
