/*
 * Turns the flow view's current selection into property panels and keeps them in step with what is
 * already shown. Selected nodes are grouped by routable type and by whether they are groups,
 * giving gating group, camera, group and channel property objects. Each one is compared with
 * _visiblePropertyObjects and marked Add or None, stale panels are marked Remove, and only Add
 * items get a new or cached view model whose view is inserted into the caller's UIElement
 * collection. Single-object panels added through AddToVisibleCollectionAndCache also go into
 * _cacheSinglePropertyObjects for reuse. Routes get one separate panel built from crosspoints, and
 * copy and paste move channel properties through the clipboard with a line-input check against
 * gating groups.
 */
using Common.Dialogs;
using Common.Enumerations;
using FlowView.ChannelViewModel;
using FlowView.Extension;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager.Group;
using FlowView.Manager.MgrResources.PropertyResource;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CommProps = RmrProtocol_V10;

namespace FlowView.Manager.MgrResources
{
	using IWPropertyChannel = RoomRWrappers.Interfaces.IWPropertyChannel;

	public class PropertiesHelper
	{
		/// <summary>
		/// Bundles the constructor's room, configuration, kernel and edit-mode context; every
		/// view-model factory below reads from it rather than taking those values as arguments.
		/// </summary>
		private PropertyMaterial _material;

		private EActiveProduct _activeProduct;

		/// <summary>
		/// Index-aligned with _selectedUCs: entry i here owns the view at index i there.
		/// AddToVisibleCollection and Remove always change both lists at the same index, so any
		/// other edit to one list must be mirrored in the other.
		/// </summary>
		private List<ObjectProperty> _visiblePropertyObjects = new List<ObjectProperty>();
		/// <summary>
		/// Replaced by the caller's collection in both GeneratePropertyViews overloads, so inserts
		/// and removals here are seen directly by whoever displays that collection.
		/// </summary>
		private ObservableCollection<UIElement> _selectedUCs = new ObservableCollection<UIElement>();

		private GatingGroupPropsHelper _gatingGroupPropsHelper = new GatingGroupPropsHelper();
		private CameraPropsHelper _cameraPropsHelper = new CameraPropsHelper();

		/// <summary>
		/// Panels kept for reuse after they leave the screen. AddToVisibleCollectionAndCache holds
		/// at most one entry per RoutableType and Name. Remove, DisposeRouteProp and the
		/// DisposeItems overloads evict entries.
		/// </summary>
		private List<ObjectProperty> _cacheSinglePropertyObjects = new List<ObjectProperty>();

		/// <summary>
		/// When true, GeneratePropertyViewsV2 builds no gating group panel for a gating group item
		/// marked Add.
		/// </summary>
		public bool IsDoubleClickGatingGroup { get; set; }

		public PropertiesHelper(IKernelManager kernelMgr, ICommunicationManager commMgr, Kernel kernel,
		PhysicalRoom physRoom, Subroom subroom, AudioConfiguration activeConfig, EEditMode editMode, bool canEditRunTime, EActiveProduct activeProduct)
		{
			// Kept apart from _material because PasteProperties compares it against Dialog360 to
			// choose how gating membership is handled.
			_activeProduct = activeProduct;
			_material = new PropertyMaterial(kernelMgr, commMgr, kernel, physRoom, subroom, activeConfig, editMode, canEditRunTime, activeProduct);
		}

		public void Dispose()
		{
			// Picks the view that matches each property kind, because each kind exposes its view
			// through a different node member; an item whose node is null leaves sp null and is
			// skipped.
			foreach (var itemVM in _cacheSinglePropertyObjects)
			{
				FrameworkElement sp = null;
				if (itemVM is GatingGroupProperty ggprop && ggprop.GatingGroupPropertyNode != null)
				{
					sp = ggprop.GatingGroupPropertyNode.GetGatingGroupPropertiesView() as FrameworkElement;
				}
				else if (itemVM is CameraProperty cameraProp && cameraProp.CameraPropertyNode != null)
				{
					sp = cameraProp.CameraPropertyNode.GetCameraPropertiesView() as FrameworkElement;
				}
				else if (itemVM is ChannelProperty propChannel && propChannel.PropertyNode != null)
				{
					sp = (FrameworkElement)propChannel.PropertyNode.ViewChannel;
				}
				else if (itemVM is GroupProperty propGroup && propGroup.PropertyNode != null)
				{
					sp = (FrameworkElement)propGroup.PropertyNode.ViewChannel;
				}
				else if (itemVM is RouteProperty propRoute && propRoute.RoutePropertyNode != null)
				{
					sp = propRoute.RoutePropertyNode.GetRoutePropertiesView() as FrameworkElement;
				}
				if (sp != null)
				{
					(sp.DataContext as IDisposable).Dispose();
				}
			}
			// Same disposal pass for the panels currently on screen.
			foreach (var itemVM in _visiblePropertyObjects)
			{
				FrameworkElement sp = null;
				if (itemVM is GatingGroupProperty ggprop && ggprop.GatingGroupPropertyNode != null)
				{
					sp = ggprop.GatingGroupPropertyNode.GetGatingGroupPropertiesView() as FrameworkElement;
				}
				else if (itemVM is CameraProperty cameraProp && cameraProp.CameraPropertyNode != null)
				{
					sp = cameraProp.CameraPropertyNode.GetCameraPropertiesView() as FrameworkElement;
				}
				else if (itemVM is ChannelProperty propChannel && propChannel.PropertyNode != null)
				{
					sp = (FrameworkElement)propChannel.PropertyNode.ViewChannel;
				}
				else if (itemVM is GroupProperty propGroup && propGroup.PropertyNode != null)
				{
					sp = (FrameworkElement)propGroup.PropertyNode.ViewChannel;
				}
				else if (itemVM is RouteProperty propRoute && propRoute.RoutePropertyNode != null)
				{
					sp = propRoute.RoutePropertyNode.GetRoutePropertiesView() as FrameworkElement;
				}
				if (sp != null)
				{
					(sp.DataContext as IDisposable).Dispose();
				}
			}
			// Cleared only after both disposal passes, because those passes iterate these lists.
			_visiblePropertyObjects.Clear();
			_selectedUCs.Clear();
			_cacheSinglePropertyObjects.Clear();
		}

		/// <summary>
		/// Runs the node pass before the route pass. Both insert into the same collection in
		/// CompareOrder position, so the route panel lands among the node panels by order rather
		/// than at the end. Returns true when at least one panel is visible afterwards, which
		/// CopyProperties uses as its go-ahead.
		/// </summary>
		internal bool GeneratePropertyViews(ObservableCollection<UIElement> selectedUCs, IEnumerable<FlowView.Interfaces.IFlowItem> nodes, IEnumerable<FlowView.Interfaces.IFlowItem> routes, Action<FlowRoutesPropsVM, List<PropertyCrosspoint>> routeCallBack)
		{
			_selectedUCs = selectedUCs;

			GeneratePropertyViewsV2(nodes);
			GeneratePropertyViews(_selectedUCs, routes, routeCallBack);

			return _selectedUCs.Count > 0;
		}

		/// <summary>
		/// Builds the property objects for the new selection (finalList) and the visible panels to
		/// take down (removeList). It reads _visiblePropertyObjects but does not change it. Each
		/// new object's Add or None state comes from CheckPropertyState, so it must run before
		/// GeneratePropertyViewsV2 acts on the lists.
		/// </summary>
		private void GeneratePropertyObjectList(IEnumerable<IFlowItem> nodes, out List<ObjectProperty> finalList, out List<ObjectProperty> removeList)
		{
			finalList = new List<ObjectProperty>();
			removeList = new List<ObjectProperty>();

			// LINQ GroupBy yields groups in the order each RoutableType first appears in nodes, so
			// panel creation follows selection order within the later CompareOrder sort.
			List<List<FlowView.Interfaces.IFlowItem>> nodesByRoutableType = nodes.GroupBy(item => item.RoutableType)
																				  .Select(g => g.ToList())
																				  .ToList();

			foreach (List<IFlowItem> nodesInTypeList in nodesByRoutableType)
			{
				// Keyed by IsGroup, so each routable type splits into at most two buckets: group
				// nodes and non-group nodes.
				Dictionary<bool, List<IFlowItem>> nodesTypeByGroup = nodesInTypeList.GroupBy(item => item.IsGroup())
																					.ToDictionary(g => g.Key, g => g.ToList());
				foreach (var nodesInGroupByPair in nodesTypeByGroup)
				{
					IFlowItem nodeFirst = nodesInGroupByPair.Value.FirstOrDefault();
					if (nodeFirst == null)
					{
						continue;
					}
					else
					{
						// The kind of the whole bucket is decided from its first node only, so
						// every node in a bucket is treated as that node's kind.
						if (nodeFirst.IsGatingGroup())
						{
							// One panel covers every gating group node in the bucket.
							GatingGroupProperty gatingGroupProp = new GatingGroupProperty(nodesInGroupByPair.Value);
							gatingGroupProp.SetActionType(CheckPropertyState(gatingGroupProp));
							finalList.Add(gatingGroupProp);
							continue;
						}
						else if (nodeFirst.IsCamera())
						{
							CameraProperty cameraProp = new CameraProperty(nodesInGroupByPair.Value);
							cameraProp.SetActionType(CheckPropertyState(cameraProp));
							finalList.Add(cameraProp);
							continue;
						}
						else if (nodeFirst.IsGroup())
						{
							// The foreach casts each node to FlowLazyGroup, so every node in a
							// group bucket must be one; any other type throws
							// InvalidCastException.
							foreach (FlowLazyGroup lazyGroup in nodesInGroupByPair.Value)
							{
								// A group gets a panel only if it has children and none of its
								// members is also in the selection. For example, selecting a group
								// together with one of its member channels yields a channel panel
								// but no group panel.
								if (lazyGroup.HasChild() && lazyGroup.Members.ToList().Find(m => nodes.Contains(m)) == null)
								{
									GroupProperty groupProp = new GroupProperty(lazyGroup.RoutableType, lazyGroup);
									groupProp.SetActionType(CheckPropertyState(groupProp));
									finalList.Add(groupProp);
								}
							}
							continue;
						}
						else if (nodeFirst.IsChannel())
						{
							// All non-group channels of one routable type share a single panel,
							// typed by the first node.
							ChannelProperty channelProp = new ChannelProperty(nodeFirst.RoutableType, nodesInGroupByPair.Value);
							channelProp.SetActionType(CheckPropertyState(channelProp));
							finalList.Add(channelProp);
						}
					}
				}
			}

			// A visible panel is taken down when nothing in the new list matches it, or when its
			// match must be rebuilt (Add). A match marked None keeps the panel, and
			// GeneratePropertyViewsV2 then drops both entries.
			foreach (ObjectProperty propObj in _visiblePropertyObjects)
			{
				ObjectProperty obj = finalList.Where(item => item.IsBasicallyEqual(propObj)).FirstOrDefault();
				if (obj == null || obj.ActionType == PropertyActionType.Add)
				{
					propObj.SetActionType(PropertyActionType.Remove);
					removeList.Add(propObj);
				}
			}
		}

		/// <summary>
		/// Anything that is not a gating group, camera or group falls through to the channel rule.
		/// </summary>
		private PropertyActionType CheckPropertyState(ObjectProperty propObj)
		{
			if (propObj.IsGatingGroup)
			{
				return CheckPropertyGatingGroupActionType(propObj);
			}
			else if (propObj.IsCamera)
			{
				return CheckPropertyCameraActionType(propObj);
			}
			else if (propObj.IsGroup)
			{
				return CheckPropertyGroupActionType(propObj);
			}
			else
			{
				return CheckPropertyChannelActionType(propObj);
			}
		}

		private PropertyActionType CheckPropertyChannelActionType(ObjectProperty propObj)
		{
			PropertyActionType action = PropertyActionType.None;
			// Matches an existing channel panel by routable type and Name among non-group entries.
			// The as-cast yields null if that entry is not a ChannelProperty, which then counts as
			// no existing panel.
			ChannelProperty oldChannelProperty = _visiblePropertyObjects.Where(item => item.RoutableType == propObj.RoutableType && !item.IsGroup && item.Name == propObj.Name).FirstOrDefault() as ChannelProperty;
			// A panel without a node was never built, so it is rebuilt. Otherwise it is rebuilt
			// only when its item collection differs; None keeps the existing panel as is.
			if (oldChannelProperty == null || oldChannelProperty.PropertyNode == null)
			{
				action = PropertyActionType.Add;
			}
			else if (!propObj.IsTheSameCollection(oldChannelProperty))
			{
				action = PropertyActionType.Add;
			}
			return action;
		}

		private PropertyActionType CheckPropertyRouteActionType(ObjectProperty propObj)
		{
			PropertyActionType action = PropertyActionType.None;
			// Only the first visible route entry is compared, since at most one route panel is
			// expected on screen.
			RouteProperty oldRouteProperty = _visiblePropertyObjects.Where(item => item.IsRoute).FirstOrDefault() as RouteProperty;
			if (oldRouteProperty == null || oldRouteProperty.RoutePropertyNode == null)
			{
				action = PropertyActionType.Add;
			}
			else if (!propObj.IsTheSameCollection(oldRouteProperty))
			{
				action = PropertyActionType.Add;
			}
			return action;
		}

		private PropertyActionType CheckPropertyGatingGroupActionType(ObjectProperty propObj)
		{
			PropertyActionType action = PropertyActionType.None;
			// Gating group panels are matched by kind alone, not by name, so only the first
			// visible one is considered.
			GatingGroupProperty gatingGroupProperty = _visiblePropertyObjects.Where(item => item.IsGatingGroup).FirstOrDefault() as GatingGroupProperty;
			if (gatingGroupProperty == null || gatingGroupProperty.GatingGroupPropertyNode == null)
			{
				action = PropertyActionType.Add;
			}
			else if (!propObj.IsTheSameCollection(gatingGroupProperty))
			{
				action = PropertyActionType.Add;
			}
			return action;
		}

		private PropertyActionType CheckPropertyCameraActionType(ObjectProperty propObj)
		{
			PropertyActionType action = PropertyActionType.None;
			// Camera panels are matched by kind alone, like gating groups.
			CameraProperty cameraProperty = _visiblePropertyObjects.Where(item => item.IsCamera).FirstOrDefault() as CameraProperty;
			if (cameraProperty == null || cameraProperty.CameraPropertyNode == null)
			{
				action = PropertyActionType.Add;
			}
			else if (!propObj.IsTheSameCollection(cameraProperty))
			{
				action = PropertyActionType.Add;
			}
			return action;
		}

		private PropertyActionType CheckPropertyGroupActionType(ObjectProperty propObj)
		{
			PropertyActionType action = PropertyActionType.None;
			// Group panels match on routable type and Name. Unlike the channel rule, members are
			// not compared, so a built group panel with the same name is always kept (None).
			GroupProperty groupProperty = _visiblePropertyObjects.Where(item => item.RoutableType == propObj.RoutableType && item.IsGroup && item.Name == propObj.Name).FirstOrDefault() as GroupProperty;
			if (groupProperty == null || groupProperty.PropertyNode == null)
			{
				action = PropertyActionType.Add;
			}
			else
			{
				action = PropertyActionType.None;
			}
			return action;
		}

		internal void GeneratePropertyViewsV2(IEnumerable<IFlowItem> nodes)
		{
			// True only in Normal edit mode. In that mode new group and channel panels are shown
			// without being cached, and DisposePropsVM disposes a removed panel's node outright.
			var isConfigEditMode = _material.EditMode == EEditMode.Normal;

			List<ObjectProperty> finalList;
			List<ObjectProperty> removeList;
			GeneratePropertyObjectList(nodes, out finalList, out removeList);

			// When a visible panel has a matching new object that needs no rebuilding, both entries
			// are dropped here. That panel stays on screen untouched and nothing new is built for it.
			foreach (var removeItem in removeList.ToList())
			{
				var newItem = finalList.Where(item => item.IsBasicallyEqual(removeItem)).FirstOrDefault();
				if (newItem != null && newItem.ActionType != PropertyActionType.Add)
				{
					removeList.Remove(removeItem);
					finalList.Remove(newItem);
				}
			}

			// Each panel still in removeList comes off the screen. Its view model is disposed only
			// when no new item is basically equal to it; if a replacement is coming, disposal is
			// left to DisposePropsVM's own rules.
			foreach (ObjectProperty removeItem in removeList)
			{
				Remove(removeItem);

				// Despite its name, this stays true when no replacement exists in finalList, and
				// that is the case in which the old view model is disposed.
				bool isExisting = true;
				foreach (ObjectProperty newItem in finalList)
				{
					if (newItem.IsBasicallyEqual(removeItem))
					{
						isExisting = false;
						break;
					}
				}

				if (isExisting)
				{
					DisposePropsVM(removeItem);
				}
			}

			// Only Add items need work. None items that survived the pruning above already have a
			// matching panel on screen.
			foreach (ObjectProperty item in finalList)
			{
				if (item.ActionType == PropertyActionType.Add)
				{
					// Cache hits must be single objects of the same kind and Name as the new item.
					ObjectProperty cacheVM = _cacheSinglePropertyObjects.Where(obj => obj.IsSingleObject && item.IsSingleObject && obj.IsBasicallyEqual(item) && obj.Name.Equals(item.Name)).FirstOrDefault();
					// A cached panel is reused instead of building a new one, except for gating
					// groups, which are always rebuilt. A reused group panel refreshes all its
					// properties first so it shows current values.
					if (cacheVM != null && cacheVM.HasView() && !item.IsGatingGroup)
					{
						if (cacheVM.IsGroup)
						{
							(cacheVM as GroupProperty).PropertyNode.RefreshAllProperties();
						}
						AddToVisibleCollection(cacheVM);
					}
					else
					{
						// A group item builds its panel from its first node only, matching the
						// one-group-per-GroupProperty rule in GeneratePropertyObjectList.
						if (item.IsGroup)
						{
							PropertyBaseVM groupProp = CreateGroupPropertiesView(item.RoutableType, item.Items.First());
							// A null view model means the group is empty or its routable type has
							// no property view, and then no panel is added.
							if (groupProp != null)
							{
								item.SetPropertyNode(groupProp);
								if (isConfigEditMode)
								{
									AddToVisibleCollection(item);
								}
								else
								{
									AddToVisibleCollectionAndCache(item);
								}
							}
						}
						else if (item.IsChannel)
						{
							// Builds one panel for all channels in the item. A null result, for
							// example from a lone mixer block, adds nothing.
							PropertyBaseVM chaProp = CreateChannelPropertiesView(item.RoutableType, item.Items);
							if (chaProp != null)
							{
								item.SetPropertyNode(chaProp);
								if (isConfigEditMode)
								{
									AddToVisibleCollection(item);
								}
								else
								{
									AddToVisibleCollectionAndCache(item);
								}
							}
						}
						else if (item.IsGatingGroup && !IsDoubleClickGatingGroup)
						{
							FlowGatingGroupsPropsVM gatingGroup = new FlowGatingGroupsPropsVM(_material.PhysRoom, (Config)_material.ActiveConfig, ((Config)_material.ActiveConfig).CommandConsumer, _material.EditMode, _material.ActiveProduct);
							_gatingGroupPropsHelper.InitGatingGroupProps(gatingGroup, _material.PhysRoom, _material.Subroom, _material.ActiveConfig, item.Items);
							item.SetPropertyNode(gatingGroup);
							AddToVisibleCollection(item);
						}
						else if (item.IsCamera)
						{
							FlowCameraPropsVM camera = new FlowCameraPropsVM(_material.PhysRoom, _material.Subroom.ID, (Config)_material.ActiveConfig, _material.EditMode, ((Config)_material.ActiveConfig).CommandConsumer, _material.KernelMgr, _material.ActiveProduct);
							_cameraPropsHelper.InitCameraProps(camera, camera.Kernel, item.Items);
							item.SetPropertyNode(camera);
							AddToVisibleCollection(item);
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes the first visible entry that is basically equal to obj, together with the view
		/// at the same index and any cache entry for it. For example, with visible [A, B, C] and
		/// obj equal to B, index 1 is dropped from both lists and B leaves the cache. An empty UI
		/// collection or no match leaves everything unchanged.
		/// </summary>
		private void Remove(ObjectProperty obj)
		{
			if (_selectedUCs.Any())
			{
				int indexRemove = -1;

				if (_visiblePropertyObjects.Any())
				{
					for (int i = 0; i < _visiblePropertyObjects.Count; i++)
					{
						if (_visiblePropertyObjects[i].IsBasicallyEqual(obj))
						{
							indexRemove = i;
							break;
						}
					}

					if (indexRemove != -1)
					{
						var removeObj = _visiblePropertyObjects[indexRemove];
						// The view is taken from the same index because both lists are kept
						// aligned; removing by value here could unpick the wrong view.
						_selectedUCs.RemoveAt(indexRemove);
						_visiblePropertyObjects.RemoveAt(indexRemove);
						// Dropped from the cache as well, so a later matching selection builds a
						// new panel rather than reusing this one.
						_cacheSinglePropertyObjects.Remove(removeObj);
					}
				}
			}
		}

		/// <summary>
		/// Caches only single-object panels, after replacing any cached entry with the same
		/// RoutableType and Name, so the cache holds at most one panel per key.
		/// </summary>
		private void AddToVisibleCollectionAndCache(ObjectProperty objectProperty)
		{
			AddToVisibleCollection(objectProperty);
			if (objectProperty.IsSingleObject)
			{
				_cacheSinglePropertyObjects.RemoveAll(cache => cache.RoutableType == objectProperty.RoutableType && cache.Name == objectProperty.Name);
				_cacheSinglePropertyObjects.Add(objectProperty);
			}
		}

		/// <summary>
		/// Inserts before the first visible entry the new object compares as -1 against, or appends
		/// when there is none. This keeps the list in CompareOrder order as long as it was sorted
		/// before. The view goes into _selectedUCs at the same index, which keeps the two lists
		/// aligned.
		/// </summary>
		private void AddToVisibleCollection(ObjectProperty objectProperty)
		{
			int indexInsert = -1;
			for (int i = 0; i < _visiblePropertyObjects.Count; i++)
			{
				if (objectProperty.CompareOrder(_visiblePropertyObjects[i]) == -1)
				{
					indexInsert = i;
					break;
				}
			}
			if (indexInsert == -1)
			{
				indexInsert = _visiblePropertyObjects.Count;
			}
			_visiblePropertyObjects.Insert(indexInsert, objectProperty);
			_selectedUCs.Insert(indexInsert, objectProperty.GetView());
		}

		internal List<ObjectProperty> GetVisiblePropertyObjects()
		{
			// Returns the live list, not a copy; a caller that changes it would break its
			// alignment with _selectedUCs.
			return _visiblePropertyObjects;
		}

		/// <summary>
		/// Clears the UI collection on the dispatcher thread because it is bound to the view. When
		/// Application.Current is null the collection is left as is, but the view models are still
		/// disposed and the visible list emptied. The cache is not touched.
		/// </summary>
		internal void DisposeItems(IList<UIElement> selectedPropertiesUC)
		{
			if (Application.Current != null)
			{
				Application.Current.Dispatcher.Invoke(() =>
				{
					if (selectedPropertiesUC != null)
					{
						selectedPropertiesUC.Clear();
					}
				});
			}
			// Must run before the clear below, because with a null target it walks
			// _visiblePropertyObjects to find what to dispose.
			DisposePropsVM(null);
			_visiblePropertyObjects.Clear();
		}

		/// <summary>
		/// In Normal edit mode it disposes the node of the target channel or group panel, or of
		/// every visible one when target is null. In other modes target is ignored and only
		/// multi-object channel panels are disposed, since single-object ones may be held in the
		/// cache for reuse. Gating group, camera and route panels are not disposed here.
		/// </summary>
		internal void DisposePropsVM(ObjectProperty target)
		{
			if (_material.EditMode == EEditMode.Normal)
			{
				if (target == null)
				{
					_visiblePropertyObjects.ForEach(obj =>
					{
						if (obj is ChannelProperty chanProp)
						{
							chanProp.PropertyNode.Dispose();
						}
						else if (obj is GroupProperty groupProp)
						{
							groupProp.PropertyNode.Dispose();
						}
					});
				}
				else
				{
					if (target is ChannelProperty chanProp)
					{
						chanProp.PropertyNode.Dispose();
					}
					else if (target is GroupProperty groupProp)
					{
						groupProp.PropertyNode.Dispose();
					}
				}
			}
			else
			{
				_visiblePropertyObjects.ForEach(obj =>
				{
					if ((obj is ChannelProperty chanProp) && !chanProp.IsSingleObject)
					{
						chanProp.PropertyNode.Dispose();
					}
				});
			}
		}

		/// <summary>
		/// Takes every route panel out of the cache, the visible list and the UI collection. The UI
		/// entry is found by view type rather than by index.
		/// </summary>
		internal void DisposeRouteProp()
		{
			_cacheSinglePropertyObjects.RemoveAll(item => item.IsRoute);
			_visiblePropertyObjects.RemoveAll(item => item.IsRoute);
			// Iterates a copy so entries can be removed from the observable collection during the
			// loop.
			foreach (var selectedUc in _selectedUCs.ToList())
			{
				if (selectedUc is FlowRoutesPropsUC)
				{
					_selectedUCs.Remove(selectedUc);
				}
			}
		}

		internal void DisposeItems(string channelName)
		{
			// Evicts cached panels by Name, so a channel that changes or goes away is rebuilt on
			// its next selection.
			_cacheSinglePropertyObjects.RemoveAll(item => item.Name.Equals(channelName));
		}

		/// <summary>
		/// Evicts cached panels holding the given item: isGroup matches a group ID, isDevResource
		/// matches a channel's device resource pool ID, and otherwise a channel's physical
		/// component ID is matched.
		/// </summary>
		internal void DisposeItems(uint ID, bool isGroup, bool isDevResource)
		{
			if (isGroup)
			{
				_cacheSinglePropertyObjects.RemoveAll(item => item.Items.Any(node =>
				{
					return (node is FlowLazyGroup groupVM && groupVM.ID == ID);
				}));
			}
			else if (isDevResource)
			{
				_cacheSinglePropertyObjects.RemoveAll(item => item.Items.Any(node =>
				{
					return (node is FlowLazyChannel chanVM && chanVM.DevResPoolID == ID);
				}));
			}
			else
			{
				_cacheSinglePropertyObjects.RemoveAll(item => item.Items.Any(node =>
				{
					return (node is FlowLazyChannel chanVM && chanVM.PhysicalComponentId == ID);
				}));
			}
		}

		/// <summary>
		/// Buckets channels and groups by routable type for GeneratePropertyViewVM. A group with
		/// any selected member is left out, and nodes that are neither channel nor group are
		/// ignored.
		/// </summary>
		private void CreateResourceByNodeType(IEnumerable<FlowView.Interfaces.IFlowItem> nodes, out Dictionary<ERoutableType, List<FlowView.Interfaces.IFlowItem>> channelResources, out Dictionary<ERoutableType, List<FlowView.Interfaces.IFlowItem>> groupResources)
		{
			channelResources = new Dictionary<ERoutableType, List<FlowView.Interfaces.IFlowItem>>();
			groupResources = new Dictionary<ERoutableType, List<FlowView.Interfaces.IFlowItem>>();

			foreach (var node in nodes)
			{
				if (node.IsChannel())
				{
					AddToResourceByType(channelResources, node);
				}
				else if (node.IsGroup())
				{
					var group = node as FlowLazyGroup;

					bool containGroup = false;
					foreach (FlowLazyNode lazyNode in group.Members)
					{
						if (lazyNode.IsSelected)
						{
							containGroup = true;
							break;
						}
					}

					if (!containGroup)
					{
						AddToResourceByType(groupResources, node);
					}
				}
			}
		}

		/// <summary>
		/// Creates a type's list on first use and skips nodes already in it, so duplicates in the
		/// input produce one entry.
		/// </summary>
		private void AddToResourceByType(Dictionary<ERoutableType, List<FlowView.Interfaces.IFlowItem>> resources, FlowView.Interfaces.IFlowItem item)
		{
			if (!resources.ContainsKey(item.RoutableType))
			{
				resources.Add(item.RoutableType, new List<FlowView.Interfaces.IFlowItem>());
			}

			if (!resources[item.RoutableType].Contains(item))
			{
				resources[item.RoutableType].Add(item);
			}
		}

		#region property for group node

		/// <summary>
		/// Returns null when the item is not a FlowLazyGroup. Otherwise it builds the view model
		/// with the PropertiesOnly layout and the stored context.
		/// </summary>
		private PropertyChannels.ViewModel.PropertyBaseVM CreateGroupPropertiesView(ERoutableType routableType, FlowView.Interfaces.IFlowItem item)
		{
			var group = item as FlowLazyGroup;
			if (group != null)
			{
				return CreateFullPropertyGroupVM(routableType, group,
								_material.CommMgr, _material.KernelMgr, _material.Kernel, _material.PhysRoom, _material.Subroom, _material.ActiveConfig,
								EExtendedPropertiesLayoutType.PropertiesOnly, _material.EditMode, _material.CanEditRunTime);
			}
			return null;
		}

		/// <summary>
		/// Appends a view model for each group of the given routable type to propertyNodes,
		/// skipping non-group nodes and groups that yield no view model. Nothing is added when the
		/// type has no entry in groupResources.
		/// </summary>
		private void CreateGroupPropertiesView(ERoutableType routableType, Dictionary<ERoutableType, List<FlowView.Interfaces.IFlowItem>> groupResources,
							ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom,
							Subroom subroom, Config activeConfig, EEditMode editMode, bool canEditRuntime, ref List<PropertyChannels.ViewModel.PropertyBaseVM> propertyNodes)
		{
			if (groupResources.TryGetValue(routableType, out List<FlowView.Interfaces.IFlowItem> lgs))
			{
				foreach (var node in lgs)
				{
					var group = node as FlowLazyGroup;
					if (group != null)
					{
						var groupPropertyContainer = CreateFullPropertyGroupVM(routableType, group,
							commMgr, kernelMgr, kernel, physRoom, subroom, activeConfig, EExtendedPropertiesLayoutType.PropertiesOnly, editMode, canEditRuntime);
						if (groupPropertyContainer != null)
						{
							propertyNodes.Add(groupPropertyContainer);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns null for an empty group or a routable type with no property view. Otherwise the
		/// group's channel list is looked up in the room by the group's OriginalName, and its first
		/// channel becomes the channel that the full view model is built around.
		/// </summary>
		private PropertyBaseVM CreateFullPropertyGroupVM(ERoutableType routableType, FlowLazyGroup group,
				ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel,
				PhysicalRoom physRoom, Subroom subroom, Config activeConfig,
				EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime)
		{
			if (group.MemberIds.Count > 0)
			{
				// IsPropertiesSupported also yields the concrete view-model type that
				// CreateFullPropsVM instantiates.
				if (!routableType.IsPropertiesSupported(out Type type))
				{
					return null;
				}

				var groupProp = new PropertyListGroupVM(physRoom, subroom, activeConfig, physRoom.GetComponentGroup(group.OriginalName), routableType);

				return CreateFullPropsVM(type, groupProp, groupProp.Channels[0], commMgr, kernelMgr, kernel, physRoom, subroom, activeConfig, eExtendedPropertiesLayoutType, editMode, canEditRuntime);
			}
			return null;
		}
		#endregion

		#region property for individual selected node

		/// <summary>
		/// One node: a mixer block gets nothing, a channel gets a full channel view model, and a
		/// control group gets an ad hoc view model over its member channels. Several nodes: one ad
		/// hoc view model over the non-mixer channels that resolve in the room. For example, three
		/// selected mics where one is a mixer block give an ad hoc view over two channels.
		/// </summary>
		private PropertyChannels.ViewModel.PropertyBaseVM CreateChannelPropertiesView(ERoutableType routableType, List<FlowView.Interfaces.IFlowItem> nodesCombined)
		{
			PropertyBaseVM propBase = null;

			if (nodesCombined.Count == 1)
			{
				if (!nodesCombined[0].IsMixerBlock())
				{
					if (nodesCombined[0].IsChannel())
					{
						propBase = CreateFullPropertyChannelVM(routableType, nodesCombined);
					}
					else
					{
						var lcg = nodesCombined[0] as FlowLazyControlGroup;
						if (lcg != null)
						{
							List<IWPropertyChannel> wChannels = new List<IWPropertyChannel>();
							// Only channel members contribute, and a property object already in
							// the list is added once.
							foreach (var flowNode in lcg.Members)
							{
								if (flowNode.IsChannel())
								{
									var iwpc = _material.ActiveConfig.GetPropertyObject(_material.PhysRoom.GetIRoutableObject(flowNode.ID));
									if (iwpc != null && !wChannels.Contains(iwpc))
									{
										wChannels.Add(iwpc);
									}
								}
							}
							propBase = CreateFullPropertyAdHocVM(routableType, wChannels);
						}
					}
				}
			}
			else
			{
				List<IWPropertyChannel> wChannels = new List<IWPropertyChannel>();
				foreach (FlowView.Interfaces.IFlowItem lazyNode in nodesCombined)
				{
					// Nodes with no routable object in the room are skipped before their property
					// object is looked up.
					if (!lazyNode.IsMixerBlock() && lazyNode.IsChannel() && _material.PhysRoom.GetIRoutableObject(lazyNode.ID) != null)
					{
						IWPropertyChannel iwpc = _material.ActiveConfig.GetPropertyObject(_material.PhysRoom.GetIRoutableObject(lazyNode.ID));
						if (iwpc != null && !wChannels.Contains(iwpc))
						{
							wChannels.Add(iwpc);
						}
					}
				}
				propBase = CreateFullPropertyAdHocVM(routableType, wChannels);
			}

			return propBase;
		}

		/// <summary>
		/// Only the first node is used. It must resolve to a routable object in the room and to a
		/// property object in the configuration, otherwise null is returned.
		/// </summary>
		private PropertyBaseVM CreateFullPropertyChannelVM(ERoutableType routableType, IEnumerable<FlowView.Interfaces.IFlowItem> nodesCombined)
		{
			if (!routableType.IsPropertiesSupported(out Type type))
			{
				return null;
			}

			if (nodesCombined.ElementAt(0) == null || _material.PhysRoom.GetIRoutableObject(nodesCombined.ElementAt(0).ID) == null
				|| _material.ActiveConfig.GetPropertyObject(_material.PhysRoom.GetIRoutableObject(nodesCombined.ElementAt(0).ID)) == null)
			{
				return null;
			}

			var items = new PropertyListChannelVM(_material.PhysRoom, (Config)_material.ActiveConfig, nodesCombined.ElementAt(0).ID, routableType);

			return CreateFullPropsVM(type, items, items.Channel,
					_material.CommMgr, _material.KernelMgr, _material.Kernel, _material.PhysRoom, _material.Subroom, _material.ActiveConfig,
					_material.DefaultExtendedPropertiesLayoutType, _material.EditMode, _material.CanEditRunTime);
		}

		internal PropertyBaseVM CreatePropertyChannelVM(IEnumerable<FlowView.Interfaces.IFlowItem> nodesCombined, Kernel kernel,
		PhysicalRoom physRoom, Subroom subroom, Config activeConfig, EEditMode editMode, bool canEditRuntime)
		{
			// Accepts exactly one node; null, empty or multi-node input returns null.
			if (nodesCombined == null || nodesCombined.Count() != 1)
			{
				return null;
			}

			return CreateFullPropertyChannelVM(nodesCombined.ElementAt(0).RoutableType, nodesCombined);
		}
		#endregion

		/// <summary>
		/// Builds one view model that edits all given channels together, around the first of them;
		/// layout, mode and context come from _material.
		/// </summary>
		internal PropertyBaseVM CreateFullPropertyAdHocVM(ERoutableType routableType, List<IWPropertyChannel> wChannels)
		{
			if (!routableType.IsPropertiesSupported(out Type type))
			{
				return null;
			}

			var items = new PropertyListAdHocGroupVM(_material.PhysRoom, (Config)_material.ActiveConfig, routableType, wChannels);

			return CreateFullPropsVM(type, items, items.Channels[0],
				_material.CommMgr, _material.KernelMgr, _material.Kernel, _material.PhysRoom, _material.Subroom, _material.ActiveConfig,
				_material.DefaultExtendedPropertiesLayoutType, _material.EditMode, _material.CanEditRunTime);
		}

		/// <summary>
		/// Creates the view model by reflection, so the target type needs a constructor taking
		/// exactly these twelve arguments in this order, ending with false. Activator throws
		/// MissingMethodException when none fits. A null type or an instance that is not a
		/// PropertyBaseVM returns null.
		/// </summary>
		private PropertyBaseVM CreateFullPropsVM(Type type, PropertyChannels.Interfaces.IPropertyBase propsChannelVM, IWPropertyChannel channel,
				ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config activeConfig,
				EExtendedPropertiesLayoutType eExtendedPropertiesLayoutType, EEditMode editMode, bool canEditRuntime)
		{
			if (type == null)
			{
				return null;
			}
			return Activator.CreateInstance(type, commMgr, kernelMgr, kernel, physRoom, subroom, activeConfig, propsChannelVM, channel,
					eExtendedPropertiesLayoutType, editMode, canEditRuntime, false) as PropertyBaseVM;
		}

		private Type ConvertToFullPropertiesObjectType(ERoutableType routableType)
		{
			Type type = null;
			// Maps a routable type to its full property view-model type. Any type not listed, such
			// as CT2BeamFormingMicrophone, yields null.
			switch (routableType)
			{
				case CommProps.ERoutableType.eMicrophone:
					type = typeof(PropertyChannels.ViewModel.MicLineInputVM);
					break;
				case CommProps.ERoutableType.BasicMicrophone:
					type = typeof(PropertyChannels.ViewModel.BasicMicLineInputVM);
					break;
				case CommProps.ERoutableType.eBeamFormingMic:
					type = typeof(PropertyChannels.ViewModel.BeamFormingMicrophoneVM);
					break;
				case CommProps.ERoutableType.LineInput:
					type = typeof(PropertyChannels.ViewModel.LineInputVM);
					break;
				case CommProps.ERoutableType.eOutput:
					type = typeof(PropertyChannels.ViewModel.OutputVM);
					break;
				case CommProps.ERoutableType.TelcoReceive:
					type = typeof(PropertyChannels.ViewModel.TelcoRxVM);
					break;
				case CommProps.ERoutableType.TelcoTransmit:
					type = typeof(PropertyChannels.ViewModel.TelcoTxVM);
					break;
				case CommProps.ERoutableType.ProcBlock:
					type = typeof(PropertyChannels.ViewModel.ProcBlockVM);
					break;
				case CommProps.ERoutableType.Fader:
					type = typeof(PropertyChannels.ViewModel.FaderVM);
					break;
				case CommProps.ERoutableType.OutputGR:
					type = typeof(PropertyChannels.ViewModel.OutputGRVM);
					break;
				case CommProps.ERoutableType.VoipReceive:
					type = typeof(PropertyChannels.ViewModel.VoipReceiveVM);
					break;
				case CommProps.ERoutableType.VoipTransmit:
					type = typeof(PropertyChannels.ViewModel.VoipTransmitVM);
					break;
				case CommProps.ERoutableType.UsbReceive:
					type = typeof(PropertyChannels.ViewModel.UsbReceiveVM);
					break;
				case CommProps.ERoutableType.UsbTransmit:
					type = typeof(PropertyChannels.ViewModel.UsbTransmitVM);
					break;
				case CommProps.ERoutableType.SpeakerOutput:
					type = typeof(PropertyChannels.ViewModel.SpeakerOutputVM);
					break;
				case CommProps.ERoutableType.StandardMicrophone:
					type = typeof(PropertyChannels.ViewModel.StandardMicrophoneVM);
					break;
				case CommProps.ERoutableType.DialogMicrophone:
					type = typeof(PropertyChannels.ViewModel.DialogMicrophoneVM);
					break;
				case CommProps.ERoutableType.eSkypeReceive:
					type = typeof(PropertyChannels.ViewModel.SkypeReceiveVM);
					break;
				case CommProps.ERoutableType.eSkypeTransmit:
					type = typeof(PropertyChannels.ViewModel.SkypeTransmitVM);
					break;
				case CommProps.ERoutableType.eUsbReceiveExp:
					type = typeof(PropertyChannels.ViewModel.UsbReceiveExpVM);
					break;
				case CommProps.ERoutableType.eUsbTransmitExp:
					type = typeof(PropertyChannels.ViewModel.UsbTransmitExpVM);
					break;
				case CommProps.ERoutableType.HuddleMicrophone:
					type = typeof(PropertyChannels.ViewModel.HuddleMicrophoneVM);
					break;
				case CommProps.ERoutableType.HuddleOutput:
					type = typeof(PropertyChannels.ViewModel.HuddleOutputVM);
					break;
				case CommProps.ERoutableType.HuddleSpeakerOutput:
					type = typeof(PropertyChannels.ViewModel.HuddleSpeakerOutputVM);
					break;
				case CommProps.ERoutableType.HuddleAuxReceive:
					type = typeof(PropertyChannels.ViewModel.HuddleAuxReceiveVM);
					break;
				case CommProps.ERoutableType.HuddleAuxTransmit:
					type = typeof(PropertyChannels.ViewModel.HuddleAuxTransmitVM);
					break;
				case CommProps.ERoutableType.HuddleLineInput:
					type = typeof(PropertyChannels.ViewModel.HuddleLineInputVM);
					break;
				case CommProps.ERoutableType.eBluetoothReceive:
					type = typeof(PropertyChannels.ViewModel.BluetoothReceiveVM);
					break;
				case CommProps.ERoutableType.eBluetoothTransmit:
					type = typeof(PropertyChannels.ViewModel.BluetoothTransmitVM);
					break;
				case CommProps.ERoutableType.HuddleProcBlock:
					type = typeof(PropertyChannels.ViewModel.HuddleProcBlockVM);
					break;
				default:
					break;
			}

			return type;
		}
		#region property crosspoint

		internal void GeneratePropertyViews(ObservableCollection<UIElement> selectedUCs, IEnumerable<FlowView.Interfaces.IFlowItem> routes, Action<FlowRoutesPropsVM, List<PropertyCrosspoint>> routePropertiesChanged)
		{
			// Runs on the UI dispatcher because it edits the observable collection bound to the
			// view.
			Application.Current.Dispatcher.Invoke(() =>
			{
				_selectedUCs = selectedUCs;
				// Only channel-to-channel routes and routes from groups feed the panel; other
				// routes are filtered out.
				var selectedRoutes = routes.Where(r => r.IsRouteChannelChannel() || r.IsRouteFromGroup());

				ObjectProperty removeItem = null;
				ObjectProperty obj = null;

				// Tested on the unfiltered routes, so a route panel is considered even when none
				// pass the filter. With no routes at all nothing changes, and any route panel
				// already shown stays.
				if (routes.Any())
				{
					obj = new RouteProperty(selectedRoutes.ToList());
					obj.SetActionType(CheckPropertyRouteActionType(obj));
					if (obj.ActionType == PropertyActionType.Add)
					{
						// An empty route property is used only as a key for Remove, which drops
						// the first visible entry basically equal to it, so the old route panel
						// goes before the new one is added.
						var removedRoute = new RouteProperty(new List<IFlowItem>());
						removedRoute.SetActionType(PropertyActionType.Remove);
						removeItem = removedRoute;
					}
				}

				if (removeItem != null)
				{
					Remove(removeItem);
				}

				if (obj != null && obj.ActionType == PropertyActionType.Add)
				{
					ObjectProperty cacheVM = _cacheSinglePropertyObjects.Where(cache => cache.IsRoute).FirstOrDefault();
					// The cached route panel is reused only when it covers the same route
					// collection; otherwise a new one is built, wired to the caller's callback and
					// cached.
					if (cacheVM != null && cacheVM.IsTheSameCollection(obj))
					{
						AddToVisibleCollection(cacheVM);
					}
					else
					{
						PropertyChannels.ViewModel.FlowRoutesPropsVM routeVM = CreateNewRoutePropertyUC(selectedRoutes);
						if (routeVM != null)
						{
							routeVM.RoutePropertiesUpdated = routePropertiesChanged;
							obj.SetPropertyNode(routeVM);
							AddToVisibleCollectionAndCache(obj);
						}
					}
				}
			});
		}

		/// <summary>
		/// Returns null when no selected route converts to a crosspoint, so no empty route panel is
		/// shown.
		/// </summary>
		private FlowRoutesPropsVM CreateNewRoutePropertyUC(IEnumerable<FlowView.Interfaces.IFlowItem> routes)
		{
			IEnumerable<PropertyCrosspoint> cpObjs = ConvertFromFlowRouteToPropertyCrosspoint(_material.ActiveConfig, routes);
			if (cpObjs.Count() == 0)
			{
				return null;
			}
			return new FlowRoutesPropsVM(cpObjs, _material.EditMode);
		}

		/// <summary>
		/// Dispatches on the concrete route type; other route types and routes that convert to null
		/// are skipped.
		/// </summary>
		private IEnumerable<PropertyCrosspoint> ConvertFromFlowRouteToPropertyCrosspoint(Config activeConfig, IEnumerable<FlowView.Interfaces.IFlowItem> selectedRoutes)
		{
			List<PropertyCrosspoint> propertyCrosspoints = new List<PropertyCrosspoint>();
			foreach (var route in selectedRoutes)
			{
				PropertyCrosspoint cpObj = null;
				if (route is FlowRouteChannelChannelVM crosspointRouteChannelChannel)
				{
					cpObj = ConvertFromRouteChannelChannelToPropertyCrosspoint(activeConfig, crosspointRouteChannelChannel);
				}
				else if (route is FlowRouteGroupGroupVM routeGroupGroup)
				{
					cpObj = ConvertFromRouteGroupGroupToPropertyCrosspoint(activeConfig, routeGroupGroup);
				}
				else if (route is FlowRouteChannelGroup routeChannelGroup)
				{
					cpObj = ConvertFromRouteChannelGroupToPropertyCrosspoint(activeConfig, routeChannelGroup);
				}

				if (cpObj != null)
				{
					propertyCrosspoints.Add(cpObj);
				}
			}
			return propertyCrosspoints;
		}

		private PropertyCrosspoint ConvertFromRouteChannelChannelToPropertyCrosspoint(Config activeConfig, FlowRouteChannelChannelVM crosspointRoute)
		{
			// Hidden routes, and routes whose crosspoint the configuration cannot find by input
			// and output ID and type, give null.
			if (crosspointRoute.CanDisplay)
			{
				var cp = activeConfig.GetCrosspoint(crosspointRoute.InputId, crosspointRoute.InputRoutableType, crosspointRoute.OutputId, crosspointRoute.OutputRoutableType);
				if (cp != null)
				{
					return new PropertyCrosspoint(cp, crosspointRoute.FlowID, crosspointRoute.InputNode.OriginalName, crosspointRoute.OutputNode.OriginalName);
				}
			}
			return null;
		}

		/// <summary>
		/// Group-to-group routes convert only when consistent and displayable. Their crosspoint
		/// wraps the crosspoint of every child route.
		/// </summary>
		private PropertyCrosspoint ConvertFromRouteGroupGroupToPropertyCrosspoint(Config activeConfig, FlowRouteGroupGroupVM routeGroupGroup)
		{
			if (routeGroupGroup.IsConsistentProperty() && routeGroupGroup.CanDisplay)
			{
				List<Crosspoint> lCrosspoints = new List<Crosspoint>();
				foreach (var cPoint in routeGroupGroup.ChildrenRoutes)
				{
					var cp = activeConfig.GetCrosspoint(cPoint.InputId, cPoint.InputNode.RoutableType, cPoint.OutputId, cPoint.OutputNode.RoutableType);
					lCrosspoints.Add(cp);
				}

				// The four trailing IDs hold two slots per end with 0 in the unused one; here each
				// group ID sits in the first slot of its pair.
				return new PropertyCrosspoint(lCrosspoints, routeGroupGroup.FlowID, routeGroupGroup.InputNode.OriginalName, routeGroupGroup.OutputNode.OriginalName,
					routeGroupGroup.InputNode.ID, 0, routeGroupGroup.OutputNode.ID, 0);
			}

			return null;
		}

		/// <summary>
		/// Same as the group-to-group case, but one end is a single channel, so IsGroupToChannel
		/// decides which slot of each pair takes the ID.
		/// </summary>
		private PropertyCrosspoint ConvertFromRouteChannelGroupToPropertyCrosspoint(Config activeConfig, FlowRouteChannelGroup routeChannelGroup)
		{
			if (routeChannelGroup.IsConsistentProperty() && routeChannelGroup.CanDisplay)
			{
				List<Crosspoint> lCrosspoints = new List<Crosspoint>();
				foreach (var cPoint in routeChannelGroup.ChildrenRoutes)
				{
					var cp = activeConfig.GetCrosspoint(cPoint.InputId, cPoint.InputNode.RoutableType, cPoint.OutputId, cPoint.OutputNode.RoutableType);
					lCrosspoints.Add(cp);
				}
				if (routeChannelGroup.IsGroupToChannel)
				{
					// Group input, channel output: input ID in the first slot, output ID in the
					// last.
					return new PropertyCrosspoint(lCrosspoints, routeChannelGroup.FlowID, routeChannelGroup.InputNode.OriginalName, routeChannelGroup.OutputNode.OriginalName,
													routeChannelGroup.InputNode.ID, 0, 0, routeChannelGroup.OutputNode.ID);
				}
				else
				{
					// Channel input, group output: input ID in the second slot, output ID in the
					// third.
					return new PropertyCrosspoint(lCrosspoints, routeChannelGroup.FlowID, routeChannelGroup.InputNode.OriginalName, routeChannelGroup.OutputNode.OriginalName,
													0, routeChannelGroup.InputNode.ID, routeChannelGroup.OutputNode.ID, 0);
				}
			}
			return null;
		}
		#endregion

		#region property channel or group

		/// <summary>
		/// Builds property view models for the nodes without touching the visible list, the UI
		/// collection or the cache. An empty selection gives false and a null list. Otherwise there
		/// is one view model per channel routable type and one per qualifying group, and it returns
		/// true when at least one was built.
		/// </summary>
		internal bool GeneratePropertyViewVM(IEnumerable<FlowView.Interfaces.IFlowItem> nodes, out List<PropertyBaseVM> newPropertiesViewVMs)
		{
			if (nodes.Count() == 0)
			{
				newPropertiesViewVMs = null;
				return false;
			}

			Dictionary<ERoutableType, List<FlowView.Interfaces.IFlowItem>> channelResources, groupResources;
			CreateResourceByNodeType(nodes, out channelResources, out groupResources);

			newPropertiesViewVMs = new List<PropertyBaseVM>();

			foreach (var item in channelResources)
			{
				PropertyBaseVM channelPropertyContainer = CreateChannelPropertiesView(item.Key, item.Value);
				if (channelPropertyContainer != null)
				{
					newPropertiesViewVMs.Add(channelPropertyContainer);
				}
			}

			foreach (var group in groupResources)
			{
				foreach (var item in group.Value)
				{
					PropertyBaseVM groupPropertyContainer = CreateGroupPropertiesView(group.Key, item);
					if (groupPropertyContainer != null)
					{
						newPropertiesViewVMs.Add(groupPropertyContainer);
					}
				}
			}

			return newPropertiesViewVMs.Count > 0;
		}
		#endregion

		/// <summary>
		/// Get the property view model from the UIElement.DataContext
		/// </summary>
		public static PropertyBaseVM GetIFlowItem(UIElement targetItem)
		{
			if (targetItem == null)
			{
				return null;
			}

			PropertyBaseVM returnItem = null;

			FrameworkElement element = targetItem as FrameworkElement;

			// Anything that is not a FrameworkElement, or whose DataContext is not a
			// PropertyBaseVM, gives null.
			if (element != null)
			{
				if (element.DataContext is PropertyBaseVM item)
				{
					returnItem = item;
				}
			}

			return returnItem;
		}

		#region copy paste

		public void CopyProperties(AudioConfiguration audioConfig, PhysicalRoom room, FlowLazyNode propertiesObjectTobeCopy, Action<FlowRoutesPropsVM, List<PropertyCrosspoint>> routeCallBack, ObservableCollection<UIElement> selectedPropertiesUC, List<FlowView.Interfaces.IFlowItem> listRoute)
		{
			// Groups cannot be copied from; only a single non-group node is.
			if (propertiesObjectTobeCopy == null || (propertiesObjectTobeCopy.IsGroup()))
			{
				return;
			}

			// Shows the source node's panel first. If no panel results, nothing is copied.
			if (!GeneratePropertyViews(selectedPropertiesUC, new List<IFlowItem> { propertiesObjectTobeCopy }, listRoute, routeCallBack))
			{
				return;
			}

			var selectedItem = room.GetIRoutableObject(propertiesObjectTobeCopy.ID);
			if (selectedItem == null)
			{
				return;
			}

			// Copies from the configuration's property object for the source, not from the panel's
			// view model.
			var objProps = audioConfig.GetPropertyObject(selectedItem);
			if (objProps != null)
			{
				objProps.CopyToClipboard();
			}
		}

		public void PasteProperties(AudioConfiguration audioConfig, PhysicalRoom room, List<FlowLazyNode> targetObjs, Action<FlowRoutesPropsVM, List<PropertyCrosspoint>> routeCallBack, ObservableCollection<UIElement> selectedPropertiesUC, List<FlowView.Interfaces.IFlowItem> listRoute)
		{
			// Pastes the clipboard onto every target and refreshes the panels. When all targets
			// are microphones it first checks the line-input setting against gating groups, which
			// can end the paste early or change gating membership afterwards.
			if (targetObjs == null)
			{
				return;
			}

			// On Dialog360 the confirmation dialog is skipped and gating membership is adjusted on
			// every microphone paste.
			var isCurrentlyOvalUI = _activeProduct == EActiveProduct.Dialog360;
			// Set from PromptGatingConfirmDialog: true when the line-input warning case arose and
			// was confirmed, or was taken as confirmed on Dialog360.
			var OnHuddleMode = false;
			var shownDialog = false;

			// Routing groups expand to their members here, so a pasted group means a paste onto
			// each of its member channels.
			var targetpropertyList = GetChannelProperties(room, audioConfig, targetObjs);

			// True for an empty target list as well; the prompt then returns false without a
			// dialog.
			if (IsSupportGatingRef(targetpropertyList))
			{
				OnHuddleMode = PromptGatingConfirmDialog(targetpropertyList, audioConfig, isCurrentlyOvalUI, out shownDialog);

				// The warning case arose and the user chose No, so nothing is pasted. On Dialog360
				// the dialog is never shown, so this never stops the paste there.
				if (shownDialog && (!OnHuddleMode && !isCurrentlyOvalUI))
				{
					return;
				}
			}

			foreach (var targetPropObjects in targetpropertyList)
			{
				// Targets that cannot accept the clipboard content are left unchanged.
				if (targetPropObjects.CanPasteFromClipboard())
				{
					targetPropObjects.PasteFromClipboard();
				}
			}

			// refresh the property views after pasting
			foreach (var itemVM in _cacheSinglePropertyObjects)
			{
				// Group panels refresh each member channel before the group itself, so the group
				// summary is built from fresh channel values.
				if (itemVM.IsChannel)
				{
					PropertyBaseVM itemPropertyUCNode = (itemVM as ChannelProperty).PropertyNode;
					if (itemPropertyUCNode != null)
					{
						itemPropertyUCNode.RefreshAllProperties();
					}
				}
				else if (itemVM.IsGroup)
				{
					PropertyBaseVM itemPropertyUCNode = (itemVM as GroupProperty).PropertyNode;
					if (itemPropertyUCNode != null)
					{
						foreach (var item in itemPropertyUCNode.GroupChannels)
						{
							item.RefreshAllProperties();
						}
						itemPropertyUCNode.RefreshAllProperties();
					}
				}
			}

			// Visible panels are refreshed as well; a panel that is both cached and visible is
			// refreshed twice.
			foreach (var itemVM in _visiblePropertyObjects)
			{
				if (itemVM.IsChannel)
				{
					PropertyBaseVM itemPropertyUCNode = (itemVM as ChannelProperty).PropertyNode;
					if (itemPropertyUCNode != null)
					{
						itemPropertyUCNode.RefreshAllProperties();
					}
				}
				else if (itemVM.IsGroup)
				{
					var vm = (itemVM as GroupProperty).PropertyNode;
					foreach (var item in vm.GroupChannels)
					{
						item.RefreshAllProperties();
					}
					vm.RefreshAllProperties();
				}
			}

			// Gating membership is adjusted after the paste and after the panels are refreshed.
			// Outside Dialog360 this runs only after a confirmed warning.
			if ((OnHuddleMode || isCurrentlyOvalUI) && IsSupportGatingRef(targetpropertyList))
			{
				// Passes isCurrentlyOvalUI, OnHuddleMode and shownDialog in the order
				// ExecuteSyncingLineInputValue names them onHuddleMode, approved and
				// shownConfirmDialog.
				ExecuteSyncingLineInputValue(audioConfig, room, targetpropertyList, isCurrentlyOvalUI, OnHuddleMode, shownDialog);
			}
		}

		private bool IsSupportGatingRef(List<IWPropertyChannel> targetChannelPropertyList)
		{
			// True only when every target is one of these nine microphone types; an empty list
			// also gives true.
			return targetChannelPropertyList.All(obj => (((ERoutableType)obj.RoutableType == ERoutableType.eMicrophone)
															||	((ERoutableType)obj.RoutableType == ERoutableType.StandardMicrophone)
															||	((ERoutableType)obj.RoutableType == ERoutableType.HuddleMicrophone)
															||	((ERoutableType)obj.RoutableType == ERoutableType.BasicMicrophone)
															||	((ERoutableType)obj.RoutableType == ERoutableType.DialogMicrophone)
															||	((ERoutableType)obj.RoutableType == ERoutableType.eBeamFormingMic)
															||	((ERoutableType)obj.RoutableType == ERoutableType.CT2BeamFormingMicrophone)
															||	((ERoutableType)obj.RoutableType == ERoutableType.Dialog360Microphone)
															||	((ERoutableType)obj.RoutableType == ERoutableType.CTHBeamFormingMicrophone)));
		}

		/// <summary>
		/// Reads the clipboard's line-input value by pasting into a copy of the first target, so no
		/// real target changes. The warning case arises when the clipboard has line input on and
		/// some target has it off while in a gating group. On the warning case it returns true at
		/// once when OnHuddleMode is set, otherwise the Yes/No answer; shownDialog reports the
		/// warning case either way.
		/// </summary>
		private bool PromptGatingConfirmDialog(List<IWPropertyChannel> targetpropertyList, AudioConfiguration audioConfig, bool OnHuddleMode, out bool shownDialog)
		{
			var confirmDialog = false;
			if (targetpropertyList != null && targetpropertyList.Count > 0)
			{
				// A copy of the first target is the template for reading the clipboard, so its
				// microphone class decides which line-input field is read.
				var tempChannel = CreateTempMicChannelToValidate(targetpropertyList[0]);
				tempChannel.PasteFromClipboard();
				// For classes GetLineInputValueFormPropertiesObject does not read, such as
				// beamforming mics, this is false and no warning arises.
				var isClipboardLineInputTrue = GetLineInputValueFormPropertiesObject(tempChannel);

				foreach (var targetChannelProperty in targetpropertyList)
				{
					var isTargetLineInputTrue = GetLineInputValueFormPropertiesObject(targetChannelProperty);
					if (isClipboardLineInputTrue && !isTargetLineInputTrue && AlreadyAssignedToGatingGroup(audioConfig, targetChannelProperty))
					{
						confirmDialog = true;
						break;
					}
				}
				if (confirmDialog)
				{
					shownDialog = confirmDialog;
					if (OnHuddleMode)
					{
						return true;
					}
					else
					{
						return (C1MessageBox.Show(Common.Properties.Resources.SetLineInputWarningMessage, Common.Properties.Resources.Warning, MessageBoxButton.YesNo) == MessageBoxResult.Yes);
					}
				}
			}
			// Without the warning case, shownDialog is false and the method returns false.
			shownDialog = confirmDialog;
			return false;
		}

		/// <summary>
		/// Resolves targets to configuration property objects; routing groups contribute each
		/// member and IDs missing from the room are skipped.
		/// </summary>
		private List<IWPropertyChannel> GetChannelProperties(PhysicalRoom room, AudioConfiguration audioConfig, List<FlowLazyNode> objs)
		{
			var targetpropertyList = new List<IWPropertyChannel>();
			foreach (FlowLazyNode lazyNode in objs)
			{
				if (lazyNode is FlowLazyRoutingGroup)
				{
					foreach (var obj in (lazyNode as FlowLazyRoutingGroup).Members)
					{
						var routableObj = room.GetIRoutableObject(obj.ID);
						if (routableObj != null)
						{
							var objProps = audioConfig.GetPropertyObject(routableObj);
							targetpropertyList.Add(objProps);
						}
					}
				}
				else
				{
					var routableObj = room.GetIRoutableObject(lazyNode.ID);
					if (routableObj != null)
					{
						var objProps = audioConfig.GetPropertyObject(routableObj);
						targetpropertyList.Add(objProps);
					}
				}
			}
			return targetpropertyList;
		}

		/// <summary>
		/// Arguments arrive from PasteProperties as (isCurrentlyOvalUI, OnHuddleMode, shownDialog).
		/// The first branch runs when the line-input warning case arose and was confirmed, or was
		/// taken as confirmed on Dialog360. It then takes every target out of every gating group that
		/// lists its ModelID. The second branch runs only on Dialog360 when no warning case arose. It
		/// adds each HUDDLE_MICROPHONE or BEAM_FORMING_CT_MICROPHONE target to the room's first
		/// gating group. For example, on Dialog360, pasting onto two huddle mics with no warning case
		/// adds both ModelIDs to that first group, and other microphone types are left out of it.
		/// </summary>
		private void ExecuteSyncingLineInputValue(AudioConfiguration audioConfig, PhysicalRoom room, List<IWPropertyChannel> listObjectProperties, bool onHuddleMode, bool approved, bool shownConfirmDialog)
		{
			if (shownConfirmDialog && approved)
			{
				foreach (var prop in listObjectProperties)
				{
					//deleting
					var gatingToRemove = audioConfig.GetAllGatingGroupPropObj().Where(gatingG => gatingG.MemberMicIDs.Contains(prop.ID)).ToList();
					audioConfig.RemoveMemberFromGatingGroups(prop.ID, gatingToRemove);
				}
			}
			else if (onHuddleMode)
			{
				//adding
				foreach (var prop in listObjectProperties)
				{
					// The room's gating groups are enumerated again for each target and only the
					// first is used, so every target goes to that same group; with no gating
					// groups, nothing is added.
					var enumerator = room.GetGatingGroups().GetEnumerator();
					if (!enumerator.MoveNext())
						continue;
					GatingGroupProps gatingGroupProp = audioConfig.GetGatingGroupPropObj(enumerator.Current.ID);

					// Two separate checks, so a target of any other type passes through unchanged.
					if ((ERoutableType)prop.RoutableType == ERoutableType.HuddleMicrophone)
					{
						gatingGroupProp.AddMicrophone((prop.GetRoomRObject() as CommProps.CHuddleMicrophone).ModelID);
					}
					if ((ERoutableType)prop.RoutableType == ERoutableType.CTHBeamFormingMicrophone)
					{
						gatingGroupProp.AddMicrophone((prop.GetRoomRObject() as CommProps.CCTHBeamFormingMicrophone).ModelID);
					}
				}
			}
		}

		/// <summary>
		/// Only CMicrophone, CStandardMicrophone and CHuddleMicrophone expose LineInput here; a
		/// null object or any other class gives false.
		/// </summary>
		private bool GetLineInputValueFormPropertiesObject(IWPropertyChannel objProps)
		{
			bool retVal = false;
			CommProps.CMicrophone tmp1 = objProps?.GetRoomRObject() as CommProps.CMicrophone;
			if (tmp1 != null)
			{
				retVal = tmp1.LineInput;
			}
			else
			{
				CommProps.CStandardMicrophone tmp2 = objProps?.GetRoomRObject() as CommProps.CStandardMicrophone;
				if (tmp2 != null)
				{
					retVal = tmp2.LineInput;
				}
				else
				{
					CommProps.CHuddleMicrophone tmp3 = objProps?.GetRoomRObject() as CommProps.CHuddleMicrophone;
					if (tmp3 != null)
					{
						retVal = tmp3.LineInput;
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Makes a detached wrapper around a copy of the channel's room object for eight microphone
		/// classes, so pasting into it cannot change the real channel. Any other class, or a null
		/// channel, returns null.
		/// </summary>
		private IWPropertyChannel CreateTempMicChannelToValidate(IWPropertyChannel wPropertyChannel)
		{
			IWPropertyChannel objReturn = null;
			CommProps.CMicrophone tmp1 = wPropertyChannel?.GetRoomRObject() as CommProps.CMicrophone;
			if (tmp1 != null)
			{
				objReturn = new RoomRWrappers.WMicrophone(new CommProps.CMicrophone(tmp1));
			}
			else
			{
				CommProps.CStandardMicrophone tmp2 = wPropertyChannel?.GetRoomRObject() as CommProps.CStandardMicrophone;
				if (tmp2 != null)
				{
					objReturn = new RoomRWrappers.WStandardMicrophone(new CommProps.CStandardMicrophone(tmp2));
				}
				else
				{
					CommProps.CHuddleMicrophone tmp3 = wPropertyChannel?.GetRoomRObject() as CommProps.CHuddleMicrophone;
					if (tmp3 != null)
					{
						objReturn = new RoomRWrappers.WHuddleMicrophone(new CommProps.CHuddleMicrophone(tmp3));
					}
					else
					{
						CommProps.CBeamFormingMicrophone tmpb1 = wPropertyChannel?.GetRoomRObject() as CommProps.CBeamFormingMicrophone;
						if (tmpb1 != null)
						{
							objReturn = new RoomRWrappers.WBeamFormingMicrophone(new CommProps.CBeamFormingMicrophone(tmpb1));
						}
						else
						{
							CommProps.CCTBeamFormingMicrophone tmpb2 = wPropertyChannel?.GetRoomRObject() as CommProps.CCTBeamFormingMicrophone;
							if (tmpb2 != null)
							{
								objReturn = new RoomRWrappers.WCTBeamFormingMicrophone(new CommProps.CCTBeamFormingMicrophone(tmpb2));
							}
							else
							{
								CommProps.CCT2BeamFormingMicrophone tmpb3 = wPropertyChannel?.GetRoomRObject() as CommProps.CCT2BeamFormingMicrophone;
								if (tmpb3 != null)
								{
									objReturn = new RoomRWrappers.WCT2BeamFormingMicrophone(new CommProps.CCT2BeamFormingMicrophone(tmpb3));
								}
								else
								{
									CommProps.CDialogMicrophone tmpb4 = wPropertyChannel?.GetRoomRObject() as CommProps.CDialogMicrophone;
									if (tmpb4 != null)
									{
										objReturn = new RoomRWrappers.WDialogMicrophone(new CommProps.CDialogMicrophone(tmpb4));
									}
									else 
									{
										CommProps.CCTHBeamFormingMicrophone tmpb5 = wPropertyChannel?.GetRoomRObject() as CommProps.CCTHBeamFormingMicrophone;
										if (tmpb5 != null)
										{
											objReturn = new RoomRWrappers.WCTHBeamFormingMicrophone(new CommProps.CCTHBeamFormingMicrophone(tmpb5));
										}
										else
										{
											CommProps.CDialog360Microphone tmpb6 = wPropertyChannel?.GetRoomRObject() as CommProps.CDialog360Microphone;
											if (tmpb6 != null)
											{
												objReturn = new RoomRWrappers.WDialog360Microphone(new CommProps.CDialog360Microphone(tmpb6));
											}
										}
									}
								}
					
							}
						}
					}
				}
			}
			return objReturn;
		}

		/// <summary>
		/// True when any gating group in the configuration lists the channel's ID among its member
		/// microphones.
		/// </summary>
		protected bool AlreadyAssignedToGatingGroup(AudioConfiguration config, IWPropertyChannel reference)
		{
			var channel = reference;
			if (config.GetAllGatingGroupPropObj().Any(gatingG => gatingG.MemberMicIDs.Contains(channel.ID)))
			{
				return true;
			}
			return false;
		}
		#endregion
	}
}
