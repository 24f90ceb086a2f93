/*
 * Implements the context-menu and config-event handlers of the flow manager: allocating resources
 * (gating groups, mixer blocks, cameras, control panels), copy/paste of properties, group
 * membership changes, deletion, and canvas state queries. Menu handlers read the context menu
 * manager's Payload, expected as [CustomCanvas, double scale], and the current selection, then
 * delegate to the allocation, group, gating-group, control-group, route and kernel helpers.
 * `_allocatingUsingContextMenu` is raised before an allocation or ungroup starts from the menu and
 * can be cleared through SetAllocatingUsingContextMenuStatus. Mixer block member changes coming
 * from the config are turned into MemberLine requests, queued and then pushed to the view.
 */
namespace FlowView.Manager{
	using FlowView.Container;
	using FlowView.Dialog.Model;
	using FlowView.Dialog.View;
	using FlowView.InternalEnumerations;
	using FlowView.InternalModel;
	using FlowView.Interfaces;
	using FlowView.Manager.FVCanvasState;
	using FlowView.Manager.FVContextMenu;
	using FlowView.Manager.FVDragging;
	using FlowView.Manager.FVEffect;
	using FlowView.Manager.Group;
	using FlowView.Manager.MgrResources;
	using FlowView.Manager.Request;
	using FlowView.Manager.Route;
	using FlowView.View;
	using FlowView.ViewModel;
	using Microsoft.Win32;
	using Model;
	using PropertyChannels.ViewModel;
	using RmrProtocol_V10;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;
	using System.Windows.Ink;
	using System.Windows.Input;
	using Com = Common;
	using CR = CommonResources.Properties.Resources;

	public partial class NewFlowManager : IDisposable
	{
		#region Definition Methods

		/// <summary>
		/// Does nothing unless Payload holds exactly two entries, a CustomCanvas then a double zoom
		/// scale; the new item is placed at the current mouse position on that canvas, and only the
		/// types listed in the switch below lead to an allocation.
		/// </summary>
		private void CreateResourceByContextMenu(RmrProtocol_V10.EAllocationType type)
		{
			if (_contextMenuMgr.Payload != null && _contextMenuMgr.Payload.Length == 2)
			{
				var container = _contextMenuMgr.Payload[0];
				if (container is FlowView.Container.CustomCanvas canvas)
				{
					var payload = _contextMenuMgr.Payload[1];
					if (payload is double scale)
					{
						_allocatingUsingContextMenu = true;
						var listAllocatableResource = new List<AllocatableResource>();

						AllocatableResource aRes;
						// A gating group needs a free system
						// gating-group slot, and the lowest available index is taken.
						if (type == RmrProtocol_V10.EAllocationType.GatingGroup)
						{
							// Free slots are sorted by Index so First() picks the lowest; for
							// example, free indices 5, 2 and 7 give 2 as the gating group index,
							// and the resource is built with room ID 0 rather than the current
							// room.
							var lstSystemRes = _kernel.GetAvailableSystemResource(Common.Utahsystem.ESystemPoolResourceType.GatingGroup).OrderBy(res => res.Index).ToList();
							// With no free gating-group slot the method returns before anything is
							// allocated.
							if (lstSystemRes.Count <= 0)
							{
								return;
							}

							aRes = new AllocatableResource(type, 0, _room.NextIRoutableID, (int)lstSystemRes.First().Index, 0, string.Empty, 0);
						}
						else if (type == RmrProtocol_V10.EAllocationType.MixerBlock)
						{
							aRes = new AllocatableResource(type, _room.ID, _room.NextIRoutableID, 0, 0, string.Empty, 0);
						}
						else
						{
							aRes = new AllocatableResource(type, _room.ID, _room.NextIRoutableID, 0, 0, string.Empty, 0);
						}

						listAllocatableResource.Add(aRes);
						var mouseLocation = Mouse.GetPosition(canvas);

						switch (type)
						{
							case RmrProtocol_V10.EAllocationType.RT_ControlPanel:
								{
									// Without an owner object the control panel is preallocated
									// like the other types; with an owner it turns the current
									// channel selection into a new group.
									if (_contextMenuMgr.OwnerObject == null)
									{
										Preallocate(listAllocatableResource, canvas, mouseLocation, scale);
									}
									else
									{
										if (_selectionManager.GetSelectedChannels().ToList().IsValidGroupingWithRoute(_compositeRoute))
										{
											// create new group
											var listSelectedChannel = _selectionManager.GetSelectedChannels().Cast<FlowLazyChannel>().ToList();
											// The owner channel is excluded here and inserted at
											// index 0 below, so it becomes the first (title)
											// member and the other selected channels follow in
											// selection order.
											var onlyChannels = listSelectedChannel.Where(channel => channel != _contextMenuMgr.OwnerObject as FlowLazyChannel).ToList();
											var groupChannels = _resourcesHelper.CreateLazyMemberChannelsFromLazyChannels(onlyChannels);
											var titleChannels = _resourcesHelper.CreateLazyMemberChannelsFromLazyChannels(new List<FlowLazyChannel>() { _contextMenuMgr.OwnerObject as FlowLazyChannel });
											groupChannels.Insert(0, titleChannels.FirstOrDefault());

											// Move routes from selected channels to their group members
											foreach (var channel in listSelectedChannel)
											{
												// Each original channel is matched to its new member
												// channel by ID; routes are moved before
												// RemoveChannelsFromGUI runs, because that call
												// disposes the original channels.
												var titleChannel = groupChannels.Find(member => member.ID == channel.ID);
												_routeMgr.CutAndPasteChannelRoutes(titleChannel, channel);
											}

											// Remove all channels
											RemoveChannelsFromGUI(listSelectedChannel);

											// Allocation runs only after the originals are off the
											// canvas, then RenameAfterAllocate is run on the same
											// canvas.
											_allocationMgr.AllocateGroupByContextMenu(aRes, _room, _subroom, _activeConfig, mouseLocation, _contextMenuMgr.OwnerObject, groupChannels);
											RenameAfterAllocate(canvas);
										}
										else
										{
											Common.Dialogs.C1MessageBox.Show(CR.InvalidGroupingMessage, CR.InvalidGrouping, MessageBoxButton.OK);
										}
									}
								}

								break;

							// Camera, mixer block and gating group share the plain preallocation
							// path with the same list, canvas, mouse position and scale.
							case RmrProtocol_V10.EAllocationType.GatingGroup:
							case RmrProtocol_V10.EAllocationType.MixerBlock:
							case RmrProtocol_V10.EAllocationType.Camera:
								Preallocate(listAllocatableResource, canvas, mouseLocation, scale);
								break;
						}
					}
				}
			}
		}

		private void ExecuteCopyObject(FlowView.InternalModel.FlowLazyNode propertiesObjectTobeCopy)
		{
			// RoutePropertiesChanged is handed to the helper as the callback for crosspoint
			// changes; only selected routes with both an input and an output node take part in the
			// copy.
			Action<FlowRoutesPropsVM, List<PropertyCrosspoint>> actionModifyCrosspoints = new Action<FlowRoutesPropsVM, List<PropertyCrosspoint>>(this.RoutePropertiesChanged);
			_propertiesHelper.CopyProperties(_activeConfig, _room, propertiesObjectTobeCopy, actionModifyCrosspoints, _parent.SelectedPropertiesUC, _selectionManager.GetSelectedRoutes().Where(r => ((r as FlowView.InternalModel.FlowRoute).InputNode != null) && ((r as FlowView.InternalModel.FlowRoute).OutputNode != null)).ToList());
		}

		private void ExecutePasteObject(List<FlowView.InternalModel.FlowLazyNode> objs)
		{
			Action<FlowRoutesPropsVM, List<PropertyCrosspoint>> actionModifyCrosspoints = new Action<FlowRoutesPropsVM, List<PropertyCrosspoint>>(this.RoutePropertiesChanged);
			// Same route filter and callback as the copy path, applied to the list of target
			// nodes.
			_propertiesHelper.PasteProperties(_activeConfig, _room, objs, actionModifyCrosspoints, _parent.SelectedPropertiesUC, _selectionManager.GetSelectedRoutes().Where(r => ((r as FlowView.InternalModel.FlowRoute).InputNode != null) && ((r as FlowView.InternalModel.FlowRoute).OutputNode != null)).ToList());
		}
		#endregion

		#region Events methods
		/// <summary>
		/// Channels are collected first and assigned to the gating group in one call at the end,
		/// while cameras are assigned one by one inside the loop.
		/// </summary>
		private void AddMembersToGatingGroupAfterAllocating(uint gatingGroupID, List<FlowView.Interfaces.IFlowItem> members)
		{
			// Before adding member to a gating group, all the channels and cameras need to be assigned to the gating group in system.
			var channels = new List<Interfaces.IFlowItem>();
			foreach (var mem in members)
			{
				if (mem.FlowType != InternalEnumerations.FlowTypes.Camera)
				{
					// A non-camera member is expanded through GetAllRelatedChannelByID, so a
					// single member may add several channels.
					channels.AddRange(GetAllRelatedChannelByID(mem.ID));
				}
				else
				{
					// Change cameras to this new gating group
					_gatingGroupManager.AssignCameraToGatingGroup(gatingGroupID, mem as FlowLazyCamera);
				}
			}

			_gatingGroupManager.AssignMembersToGatingGroup(gatingGroupID, channels);
		}

		/// <summary>
		/// Channels and cameras are handled separately: a list made only of channels goes through
		/// the gating group manager, a list made only of cameras has its gating-group ID set to 0
		/// through the kernel; a mixed list matches neither check.
		/// </summary>
		internal void ExecuteRemoveFromGatingGroupByContextMenu(List<Interfaces.IFlowItem> items)
		{
			if (items.TrueForAll(i => i is FlowLazyChannel))
			{
				var silentMode = false;
				// Silent mode is on whenever the list has at least one item; an empty list passes
				// both TrueForAll checks but changes nothing.
				if (items.Count != 0)
				{
					silentMode = true;
				}

				items.ForEach(channel => _gatingGroupManager.RemoveMember((channel as FlowLazyChannel) as FlowView.InternalModel.FlowLazyNode, (channel as FlowLazyChannel).AssignedGatingGroupName, silentMode));
			}

			if (items.TrueForAll(i => i is FlowLazyCamera))
			{
				// if we remove cameras, just update their gating group id props to 0
				foreach (var camera in items)
				{
					_kernel.UpdateCameraGatingGroupIDProperty(camera.ID, 0);
				}
			}
		}

		/// <summary>
		/// Every control group is checked against every channel, and RemoveMember is only called
		/// for pairs where the group's MemberIds already holds the channel ID.
		/// </summary>
		private void ExecuteRemoveFromControlGroupByContextMenu(List<FlowLazyChannel> channels)
		{
			_compositeNode.GetAllControlGroups().ToList().ForEach(group =>
			{
				channels.ForEach(channel =>
				{
					if (group.MemberIds.Contains(channel.ID))
					{
						_controlGroupManager.RemoveMember(group.ID, channel.ID);
					}
				});
			});
		}

		/// <summary>
		/// Each item is treated as a FlowLazyChannel; the steps run in order per channel: deselect,
		/// add to the canvas, add to the violation or normal composite node, replace group members,
		/// then repair and recheck member lines.
		/// </summary>
		private void AddChannelsToGUI(IEnumerable<Interfaces.IFlowItem> listChannelToBeAdded)
		{
			foreach (Interfaces.IFlowItem channel in listChannelToBeAdded)
			{
				// Dragging action will select the channel automatically
				// after the allocating, we need to call the deselect to unselect the selected channel
				Deselect(channel);

				_sourceCanvas.AddToCanvas(channel);
				// Violation channels go to the separate violation composite node instead of the
				// main one.
				if ((channel as FlowLazyChannel).IsThisViolationNode)
				{
					_compositeNodeViolation.AddToSource(channel as FlowLazyNode);
				}
				else
				{
					_compositeNode.AddToSource(channel as FlowLazyNode);
				}

				// Drag And Drop 2nd Drop
				_groupManager.CheckAndReplaceMembersOfGroup(channel as FlowLazyNode, _compositeNode);

				// Validate member line
				RevalidateMemberLine(channel);

				// Check and create member line
				this.ReCheckAndCreateMemberLine(channel as FlowLazyNode);
			}
		}

		/// <summary>
		/// Recreates a missing mixer block connector for a channel that the mixer block still lists
		/// on that side; a default Point (0,0) is read as no connector.
		/// </summary>
		private void RevalidateMemberLine(Interfaces.IFlowItem channel)
		{
			var mixerBlocks = this._compositeNode.GetAllMixerBlocks();
			foreach (var mixerBlock in mixerBlocks)
			{
				if (mixerBlock.Contains(channel.ID))
				{
					// Routing group member channels pass their owner's ID as the group ID; any
					// other channel passes 0.
					uint groupID = (channel as FlowLazyRoutingGroupMemberChannel) == null ? 0 : (channel as FlowLazyRoutingGroupMemberChannel).Owner.ID;
					Point leftConnector = mixerBlock.GetConnectorOfChannel(channel.ID, FlowView.InternalEnumerations.ConnectorPosition.Left);

					if (leftConnector.Equals(new Point()) && mixerBlock.ContainsOnLeftConnector(channel.ID))
					{
						mixerBlock.CreateConnector(channel as FlowLazyNode, groupID, FlowView.InternalEnumerations.ConnectorPosition.Left);
					}
					else
					{
						// The right side is checked only when the left connector was not
						// recreated, so at most one connector is created per mixer block per call.
						Point rightConnector = mixerBlock.GetConnectorOfChannel(channel.ID, FlowView.InternalEnumerations.ConnectorPosition.Right);

						if (rightConnector.Equals(new Point()) && mixerBlock.ContainsOnRightConnector(channel.ID))
						{
							mixerBlock.CreateConnector(channel as FlowLazyNode, groupID, FlowView.InternalEnumerations.ConnectorPosition.Right);
						}
					}
				}
			}
		}

		/// <summary>
		/// Routing groups go through the group manager with the channels cast to member channels;
		/// control groups only take channel IDs plus the RoutableType of the first channel, so that
		/// path needs a non-empty list.
		/// </summary>
		private void AddMembersToGroupByDragging(uint groupId, IEnumerable<FlowLazyChannel> channels, bool isCopyAction, PhysicalRoom room, bool forceRefineMemberLine = false)
		{
			var group = room.GetGroupByID(groupId);
			var isControlGroup = group.ControlGroup;
			if (isControlGroup == false)
			{
				Deselect(channels);
				// Drag&Drop 2nd Drop : Search dropping group and update member
				_groupManager.AddMembersToGroup(groupId, channels.ToList().Cast<FlowLazyRoutingGroupMemberChannel>(), isCopyAction, room, forceRefineMemberLine);
			}
			else
			{
				this._controlGroupManager.AddMembers(groupId, channels.ToList().ConvertAll<uint>(channel => channel.ID), channels.First().RoutableType);
			}
		}
		/// <summary>
		/// remove the input channel from GUI
		/// </summary>
		private void RemoveChannelsFromGUI(IEnumerable<Interfaces.IFlowItem> listChannelToBeRemoved)
		{
			// A snapshot of the list is iterated so removal from the canvas and composite node
			// does not affect the enumeration; channels are disposed only in the second loop,
			// after all of them are removed.
			foreach (Interfaces.IFlowItem channel in listChannelToBeRemoved.ToList())
			{
				_selectionManager.Deselect(channel);
				_sourceCanvas.RemoveItem(channel);
				_compositeNode.RemoveItem(channel);
			}

			foreach (var @channel in listChannelToBeRemoved)
			{
				(@channel as FlowLazyChannel)?.Dispose();
			}
		}

		/// <summary>
		/// Uses the same [CustomCanvas, double] payload check as resource creation and ungroups
		/// only the first of the given groups.
		/// </summary>
		private void ExecuteUngroupByContextMenu(IEnumerable<Interfaces.IFlowItem> selectedGroups)
		{
			if (_contextMenuMgr.Payload != null && _contextMenuMgr.Payload.Length == 2)
			{
				var container = _contextMenuMgr.Payload[0];
				if (container is FlowView.Container.CustomCanvas canvas)
				{
					var payload = _contextMenuMgr.Payload[1];
					if (payload is double scale)
					{
						_allocatingUsingContextMenu = true;
						var mouseLocation = Mouse.GetPosition(canvas);
						StartRemovingMembersFromGroup(mouseLocation, selectedGroups.First(), canvas, scale, true);
					}
				}
			}
		}
		
		/// <summary>
		/// Calling this with no argument clears the context menu allocation flag.
		/// </summary>
		private void SetAllocatingUsingContextMenuStatus(bool isAllocatingUsingContextMenu = false)
		{
			_allocatingUsingContextMenu = isAllocatingUsingContextMenu;
		}

		private void ExecuteDeleteByContextMenu()
		{
			this.DeleteRequest();
		}

		/// <summary>
		/// executeUnallocate becomes true as soon as the list has any item; a single routing group
		/// is the only case that can stop early.
		/// </summary>
		private void ExecuteDeleteNodesByContextMenu(List<Interfaces.IFlowItem> tobeDeleteItems)
		{
			bool executeUnallocate = false;
			foreach (Interfaces.IFlowItem item in tobeDeleteItems)
			{
				executeUnallocate = true;
				// For an empty routing group the loop breaks and deletion goes on; for a non-empty
				// one the user chooses between deallocating and ungrouping.
				if ((item as FlowLazyRoutingGroup) is FlowLazyRoutingGroup group && tobeDeleteItems.Count() == 1)
				{
					if(group.IsEmpty)
					{
						break;
					}
					else
					{
						List<OptionalDialogModel> listOptions = new List<OptionalDialogModel>()
						{
							new OptionalDialogModel(0, CR.Deallocate, null, true)
							,new OptionalDialogModel(0, CR.Ungroup, null, true)
						};

						var result = OptionalDialog.Show(listOptions, CR.WarningAllocatedTitle);
						if (result == null)
						{
							// Closing the dialog without a choice cancels the whole delete.
							return;
						}

						// Ungroup replaces the delete: members are removed from the first selected
						// routing group and the method returns without calling DeleteRequest;
						// choosing Deallocate falls through to the delete below.
						if (result.Name == CR.Ungroup)
						{
							if (_contextMenuMgr.Payload != null && _contextMenuMgr.Payload.Length == 2)
							{
								if (_contextMenuMgr.Payload[0] is FlowView.Container.CustomCanvas canvas)
								{
									if (_contextMenuMgr.Payload[1] is double)
									{
										_allocatingUsingContextMenu = true;
										var selectedRoutingGroups = _selectionManager.GetSelectedRoutingGroups().ToList();
										// The scale is read from the canvas's
										// ZoomAndPanOwner.ContentScale; the payload double is only
										// type-checked.
										StartRemovingMembersFromGroup(Mouse.GetPosition(canvas), selectedRoutingGroups.First(), canvas, canvas.ZoomAndPanOwner.ContentScale, true);
									}
								}
							}

							return;
						}
					}
				}
			}

			// The properties control process is switched off before the delete request is sent.
			this.SetShowPropertiesCTRLProcess(false);
			this.DeleteRequest(tobeDeleteItems, executeUnallocate);
		}

		private void ExecuteHighlightByContextMenu(Interfaces.IFlowItem item)
		{
			this._highlightingManager.ExecuteHighlightingFromContextMenu(item);
		}

		private void ExecuteShowMiniMatrixByContextMenu(List<uint> inputIDs, List<uint> outputIDs, List<uint> devIDs, List<MixBlockEntry> mixBlockEntries, List<uint> inputGroupIDs, List<uint> outputGroupIDs, FlowLazyMixerBlock lazyMixerBlock = null)
		{
			this.ShowMiniMatrix(inputIDs, outputIDs, devIDs, mixBlockEntries, inputGroupIDs, outputGroupIDs, lazyMixerBlock);
		}

		private void ExecuteShowPropertiesByContextMenu()
		{
			_parent.ShowPropertiesByContextMenu();
		}

		private void ExecuteFitToPageByContextMenu()
		{
			_parent.FitToPageByContextMenu();
		}

		/// <summary>
		/// Only gating and control groups are emptied; any other selected group type is skipped,
		/// and gating groups are emptied with afterDeallocated set to false.
		/// </summary>
		private void ExecuteRemoveAllMembersByContextMenu()
		{
			_selectionManager.GetSelectedGroups().ToList().ForEach((node) =>
			{
				if (node as FlowLazyGatingGroup is FlowLazyGatingGroup gatingGroup)
				{
					_gatingGroupManager.RemoveAllMembers(gatingGroup.ID, afterDeallocated: false);
				}
				else if (node as FlowLazyControlGroup is FlowLazyControlGroup controlGroup)
				{
					_controlGroupManager.RemoveAllMembers(controlGroup.ID);
				}
			});
		}

		/// <summary>
		/// First clears the gating-group ID of every camera assigned to a selected gating group,
		/// then removes the property object of each selected camera.
		/// </summary>
		private void ExecuteRemoveAllCamerasByContextMenu()
		{
			var selectedGatingGroups = _selectionManager.GetSelectedGatingGroups();
			var cameras = _compositeNode.GetAllCameras();
			var selectedCameras = _selectionManager.GetSelectedCamera();
			_compositeNode.GetAllGatingGroups();

			foreach (var gatingGroup in selectedGatingGroups)
			{
				foreach (var camera in cameras)
				{
					// A camera is cleared only when its AssignedGatingGroupID equals the selected
					// group's ID.
					if (camera.AssignedGatingGroupID == gatingGroup.ID)
					{
						_kernel.UpdateCameraGatingGroupIDProperty(camera.ID, 0);
					}
				}
			}

			foreach (var selectedCamera in selectedCameras)
			{
				_kernel.RemoveCameraPropObj(selectedCamera.ID);
			}
		}

		internal void ExecuteShowCameraAssignment()
		{
			var selectedCameras = _selectionManager.GetSelectedCamera().Select(x => x as FlowLazyCamera).ToList();
			// The assignment dialog opens only when at least one camera is selected; its second
			// argument is passed as null.
			if (selectedCameras.Any())
			{
				this._allocationMgr.CameraAssignDialog(selectedCameras, null);
			}
		}

		private void ExecuteExpandOrCollapseByContextMenu(List<Interfaces.IFlowItem> items)
		{
			foreach (var item in items)
			{
				if (item is FlowLazyGroup group)
				{
					// RT always have the items in routing group but gating group and control group do not. 
					// For gating and control groups to visually show they have the items we must shift things.
					if (group is FlowLazyRoutingGroup fLRoutingGroup)
					{
						// Routing groups are expanded or collapsed by the group manager against
						// the source canvas, which can move items; other groups only flip
						// IsExpanded.
						_groupManager.ExpandOrCollapseRoutingGroup(fLRoutingGroup, this._sourceCanvas);
					}
					else
					{
						group.IsExpanded = !group.IsExpanded;
					}
				}
			}
		}

		private void ExecuteSaveAsTemplateMenu()
		{
			SaveAsTemplate();
		}

		private void ExecuteApplyTemplateMenu()
		{
			ApplyTemplate();
		}

		private void ExecuteAssignGatingGroupMenu(List<Interfaces.IFlowItem> items)
		{
			this.AssignGatingGroup(items);
		}

		/// <summary>
		/// Same path as any other context menu allocation, fixed to the gating group type.
		/// </summary>
		private void ExecuteCreateGatingGroupFromContextMenu()
		{
			CreateResourceByContextMenu(RmrProtocol_V10.EAllocationType.GatingGroup);
		}

		private void ExecuteHideOrDisplayRoutes(List<FlowLazyRoutingGroup> executionGroup, bool isHideRoutes)
		{
			this.HideOrDisplayRoute(executionGroup, isHideRoutes);
		}

		internal void ReorderMemeberList(UIElement targetItem, bool isMoveUp)
		{
			// The UI element is resolved to its flow item and handled as a routing group member
			// channel; reordering is done on the physical room's member list.
			var member = this.GetIFlowItem(targetItem);
			this._groupManager.ReorderMemberFromPhysicalRoom(member as FlowLazyRoutingGroupMemberChannel, isMoveUp, _room);
		}

		#endregion

		/// <summary> Modifies the state of canvas (no key for unit state) </summary>
		/// <param name="state"> The state of canvas root state </param>
		public void SetState(FlowView.InternalEnumerations.FVRootState state)
		{
			// Delegates to the canvas state manager, which the Is... properties below read back.
			this._canvasStateManager.SetState(state);
		}

		#region properties
		/// <summary>
		/// Each of the following state properties reports whether one FVRootState flag is on in the
		/// canvas state manager.
		/// </summary>
		public bool IsDragging
		{
			get
			{
				return this._canvasStateManager.IsOn(FVRootState.DraggingObject);
			}
		}

		public bool IsNoneState
		{
			get
			{
				return this._canvasStateManager.IsOn(FVRootState.None);
			}
		}

		public bool IsAreaSelection
		{
			get
			{
				return this._canvasStateManager.IsOn(FVRootState.AreaSelection);
			}
		}

		public bool IsRouting
		{
			get
			{
				return this._canvasStateManager.IsOn(FVRootState.Routing);
			}
		}

		public bool IsPanning
		{
			get
			{
				return this._canvasStateManager.IsOn(FVRootState.Panning);
			}
		}

		public bool IsZoomingByRect
		{
			get
			{
				return this._canvasStateManager.IsOn(FVRootState.ZoomByRect);
			}
		}
		/// <summary>
		/// Reports the gating group member assignment state, whatever kind of group the name
		/// suggests.
		/// </summary>
		public bool IsAssigningGroupMember
		{
			get
			{
				return this._canvasStateManager.IsOn(FVRootState.AssigningGatingGroupMember);
			}
		}

		public bool IsOnNamingMode
		{
			get
			{
				return this._canvasStateManager.IsOn(FVRootState.NamingMode);
			}
		}

		public bool IsAllocating
		{
			get
			{
				return this._canvasStateManager.IsOn(FVRootState.Allocating);
			}
		}

		public bool IsTurnOnDirectionalPad
		{
			get
			{
				return this._canvasStateManager.IsOn(FVRootState.DirectionalPad);
			}
		}

		public bool IsDraggingMxbConnector
		{
			get
			{
				return this._canvasStateManager.IsOn(FVRootState.DragMxbConnector);
			}
		}

		/// <summary>
		/// True only while an object is being dragged and the dragging manager reports a group
		/// removal.
		/// </summary>
		public bool IsUngrouping
		{
			get
			{
				return (this._canvasStateManager.IsOn(FVRootState.DraggingObject) && this._draggingManager.IsRemoveGroup());
			}
		}

		public bool IsRemoveMemberFromGroupByHotKey
		{
			get
			{
				// Same dragging check, paired with the hotkey-driven member removal instead of
				// group removal.
				return (this._canvasStateManager.IsOn(FVRootState.DraggingObject) && this._draggingManager.IsRemoveMemberFromGroupByHotkey());
			}
		}

		public bool IsAddingMemberToGroup
		{
			get
			{
				// Unlike the other properties, this reads the group manager rather than a canvas
				// state flag.
				return this._groupManager.IsAddingMemberToGroup();
			}
		}
		#endregion

		#region Config's events
		/// <summary>
		/// Add queues member lines on the side given by IsRightSide and then hides affected routes;
		/// Delete removes member lines and, when asked, their crosspoints; Update reorders
		/// connectors and moves route end points.
		/// </summary>
		private void Config_MixerBlockMemberChangedEvent(Config sender, MixerBlockMemberChangedEventArg e)
		{
			switch (e.ActionType)
			{
				case Com.Utahsystem.ECommonAction.Add:
					if (e.IsRightSide)
					{
						this.RightMixerBlockMemberLineChanged(e.MixerBlockID, e.AffectingMemberIDs);
					}
					else
					{
						this.LeftMixerBlockMemberLineChanged(e.MixerBlockID, e.AffectingMemberIDs);
					}

					// Call method to hide related routes
					this.RefreshRoutesAfterAddMemberLine(e.MixerBlockID, e.AffectingMemberIDs);
					break;
				case Com.Utahsystem.ECommonAction.Delete:
					var connectorPosition = FlowView.InternalEnumerations.ConnectorPosition.Left;
					if (e.IsRightSide)
					{
						connectorPosition = FlowView.InternalEnumerations.ConnectorPosition.Right;
					}

					// The related crosspoints are collected before the member lines are queued for
					// deletion, and that earlier list is what the crosspoint deletion below
					// receives.
					var relatedCrosspoints = this.GetRelatedCrosspointFromMixerBlock(e.MixerBlockID);

					this.MixerBlockDeleteMemberLines(e.MixerBlockID, e.AffectingMemberIDs, connectorPosition);
					// Crosspoints are deleted only when the event sets
					// NeedToDeleteRelatedCrosspoint; otherwise only the lines go.
					if (e.NeedToDeleteRelatedCrosspoint)
					{
						this.DeleteRelatedCrosspointsWithMemberLines(relatedCrosspoints, e.AffectingMemberIDs);
					}

					break;
				case Com.Utahsystem.ECommonAction.Update:
					// update route line endpoint
					var mixerBlock = this._compositeNode.GetNode(e.MixerBlockID, InternalEnumerations.FlowTypes.MixerBlock) as FlowLazyMixerBlock;
					mixerBlock.UpdateConnectorsOrder(e.NewOrder, e.IsRightSide ? InternalEnumerations.ConnectorPosition.Right : InternalEnumerations.ConnectorPosition.Left);
					mixerBlock.UpdateConnectorAndRelatedRoutePoint();
					break;
			}
		}

		/// <summary>
		/// Hides routes tied to the added member lines, then asks for a GUI refresh of routes only.
		/// </summary>
		private void RefreshRoutesAfterAddMemberLine(uint mixerBlockID, List<uint> affectingMemberIDs)
		{
			//call method get crosspoints related to the added member lines
			var relatedCrosspoints = GetRelatedCrosspointFromMixerBlock(mixerBlockID);

			//call method hide related route with addeded member line
			HideRelatedRoutesWithMemberLines(relatedCrosspoints, affectingMemberIDs);

			this.Request_UpdateGUIRequestEventHandler(FlowView.Manager.Request.RequestType.Route);
		}

		/// <summary>
		/// Payload order is ID, action, connector side, member IDs; it is queued and then pushed at
		/// once, so each call sends its own request.
		/// </summary>
		private void LeftMixerBlockMemberLineChanged(uint ID, List<uint> memberIDs)
		{
			this._requestMgr.EnqueueNewFlowRequest(FlowView.Manager.Request.RequestType.MemberLine, new object[] { ID, FlowView.Manager.Request.MemberLineRequest.MemberLineAction.Add, FlowView.InternalEnumerations.ConnectorPosition.Left, memberIDs });
			this._requestMgr.PushRequestToFV();
		}

		/// <summary>
		/// Same as the left-side version with the right connector position.
		/// </summary>
		private void RightMixerBlockMemberLineChanged(uint ID, List<uint> memberIDs)
		{
			this._requestMgr.EnqueueNewFlowRequest(FlowView.Manager.Request.RequestType.MemberLine, new object[] { ID, FlowView.Manager.Request.MemberLineRequest.MemberLineAction.Add, FlowView.InternalEnumerations.ConnectorPosition.Right, memberIDs });
			this._requestMgr.PushRequestToFV();
		}

		/// <summary>
		/// Uses the same payload layout with the Delete action and whichever side the caller chose.
		/// </summary>
		private void MixerBlockDeleteMemberLines(uint ID, List<uint> memberIDs, FlowView.InternalEnumerations.ConnectorPosition connectorPosition)
		{
			this._requestMgr.EnqueueNewFlowRequest(FlowView.Manager.Request.RequestType.MemberLine, new object[] { ID, FlowView.Manager.Request.MemberLineRequest.MemberLineAction.Delete, connectorPosition, memberIDs });
			this._requestMgr.PushRequestToFV();
		}
		#endregion
	}
}
