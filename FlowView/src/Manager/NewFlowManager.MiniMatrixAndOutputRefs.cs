/*
 * Connects flow-view canvas events to dialogs, routes and layout for mini matrices, output
 * references, gating groups, highlighting, node resizing and the properties panel. Most handlers
 * resolve a visual to its flow item through GetIFlowItem and look up related nodes in
 * _compositeNode. They then either act directly on route and selection managers or queue a request
 * in _requestMgr and push it to the view. Modal dialogs are bracketed by _canvasStateManager
 * SetState and ResetFromState, so the canvas knows a matrix is open for the whole modal call.
 * Product branching between Huddle and other products picks the view model or deletion path.
 */
using Common.Enumerations;
using Common.Interfaces;
using static Common.Utahsystem;
using FlowView.Extension;
using FlowView.Interfaces;
using FlowView.Manager.MgrResources;
using FlowView.Manager.OutputReference;
using FlowView.Manager.Request;
using FlowView.Manager.FVCanvasState;
using FlowView.Manager.FVEffect;
using FlowView.ViewModel;
using FlowView.Utilities;
using FlowView.Manager.FVObjectSize;
using FlowView.Tools.LineTool.ViewModel;
using Model;
using Model.Interfaces;
using PCMatrix.View;
using PCMatrix.ViewModel;
using PCOutputRefMatrix.View;
using PCOutputRefMatrix.ViewModel;
using PropertyChannels.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using FlowView.InternalEnumerations;
using FlowView.InternalModel;

using FlowView.View;

using RmrProtocol_V10;

using HDLMatrix.ViewModel;
using HDLViewFilterProj.ViewModel;
using PCViewFilterProj.ViewModel;

namespace FlowView.Manager
{
	public partial class NewFlowManager : IDisposable
	{
		#region Event

		/// <summary>
		/// Opens the mini matrix for a mixer block whose visual raised the event, given as the
		/// first argument. It drops group entries whose routing group the block only partly holds.
		/// For example, a routing group with 4 members of which the block holds 3 on a side is left
		/// out, while channel entries always pass.
		/// </summary>
		internal void ShowMixerBlockMiniMatrix(params object[] objects)
		{
			if (objects != null && objects.Count() > 0)
			{
				FVRoutedEventArgs evtArgs = objects.First() as FVRoutedEventArgs;

				if (evtArgs != null)
				{
					UIElement sender = evtArgs.FVRootSender as UIElement;

					FlowLazyMixerBlock lazyMixerBlock = GetIFlowItem(sender) as FlowLazyMixerBlock;

					if (lazyMixerBlock != null)
					{
						List<uint> incompleteGroup = new List<uint>();

						// Left and right connectors are checked separately, so a group that is
						// incomplete on either side lands in incompleteGroup and is excluded.
						lazyMixerBlock.GetAllGroupMembers(ConnectorPosition.Left).ForEach(groupID =>
						{
							FlowLazyRoutingGroup lazyGroup = _compositeNode.GetNode(groupID, FlowTypes.RoutingGroup) as FlowLazyRoutingGroup;

							if (lazyGroup != null && lazyGroup.MemberIds.Count != lazyMixerBlock.GetGroupMemberCount(groupID, ConnectorPosition.Left))
							{
								incompleteGroup.Add(groupID);
							}
						});

						lazyMixerBlock.GetAllGroupMembers(ConnectorPosition.Right).ForEach(groupID =>
						{
							FlowLazyRoutingGroup lazyGroup = _compositeNode.GetNode(groupID, FlowTypes.RoutingGroup) as FlowLazyRoutingGroup;

							if (lazyGroup != null && lazyGroup.MemberIds.Count != lazyMixerBlock.GetGroupMemberCount(groupID, ConnectorPosition.Right))
							{
								incompleteGroup.Add(groupID);
							}
						});

						var entries = lazyMixerBlock.GetAllMixerBlockEntries().Where(entry => entry.MixerBlockType != MixBlockEntry.MixBlockType.GROUP || !incompleteGroup.Contains(entry.ID));

						// Only mixer block entries are passed; the input, output, resource and
						// group ID lists are empty because the block's entries define the matrix
						// content.
						ShowMiniMatrix(new List<uint>(), new List<uint>(), new List<uint>(), entries.ToList(), new List<uint>(), new List<uint>(), lazyMixerBlock);
					}
				}
			}
		}

		/// <summary>
		/// Shows a modal mini matrix dialog owned by the main window and picks the Huddle or PC
		/// view model by active product. The last two flags tell the view model whether the edit
		/// mode is macro record or runtime.
		/// </summary>
		private void ShowMiniMatrix(List<uint> inputIDs, List<uint> outputIDs, List<uint> devResourceIDs, List<MixBlockEntry> mixBlockEntries,List<uint> inputGroupIDs, List<uint> outputGroupIDs, FlowLazyMixerBlock lazyMixerBlock = null)
		{
			this._canvasStateManager.SetState(FVRootState.ShowingMiniMatrix);

			IMiniMatrixView miniMatrixVM = null;

			miniMatrixVM = _activeProduct == EActiveProduct.Huddle ?
					(IMiniMatrixView)new HDLMatrix.ViewModel.MiniMatrixDlgVM(CommMgr, _kernel, _kernelWrapper, _room, _subroom.ID, _activeConfig.ID, null, inputIDs, outputIDs, devResourceIDs, mixBlockEntries, inputGroupIDs, outputGroupIDs, _editMode == EEditMode.MacroRecord, _editMode == EEditMode.Runtime) :
					new PCMatrix.ViewModel.MiniMatrixDlgVM(CommMgr, _kernelMgr, _kernel, _kernelWrapper, _room, _subroom.ID, _activeConfig.ID, null, String.Empty, inputIDs, outputIDs, devResourceIDs, null, null, mixBlockEntries, inputGroupIDs, outputGroupIDs, _editMode == EEditMode.MacroRecord, _editMode == EEditMode.Runtime);

			// The view model must be initialised before it becomes the dialog's DataContext, so
			// bindings see populated data.
			miniMatrixVM.InitMiniMatrix();

			MiniMatrixDlg miniMatrix = new MiniMatrixDlg() { Owner = Application.Current.MainWindow, DataContext = miniMatrixVM };

			// The title is set only when opened from a mixer block; otherwise the dialog keeps its
			// default title.
			if (lazyMixerBlock!= null)
				miniMatrix.Title = lazyMixerBlock.OriginalName;

			miniMatrix.ShowDialog();
			// ShowDialog blocks until the dialog closes, so the ShowingMiniMatrix state covers
			// exactly the time the matrix is open.
			this._canvasStateManager.ResetFromState(FVRootState.ShowingMiniMatrix);
		}
		/// <summary>
		/// Resolves the channel visual to its lazy node and lets the output reference manager
		/// display its references; visuals that are not lazy nodes are ignored.
		/// </summary>
		internal void ShowOutputRefs(UIElement fvChannel)
		{
			FlowLazyNode channel = this.GetIFlowItem(fvChannel) as FlowLazyNode;
			if (channel != null)
			{
				_outputRefManager.ShowOutputRefs(channel);			
			}
		}
		/// <summary>
		/// Adds an output reference connector for the active product, or removes the tag for the
		/// reference together with any violation tags that share its generated flow ID.
		/// </summary>
		private void AddOrDeleteOutputRef(bool isAdd, uint physicalRoomID, OutputRef outputRef)
		{
			if (isAdd)
			{
				FlowLazyNode output = _compositeNode.GetNode(outputRef.OutputLogicalCompID, FlowTypes.Output);
				_outputRefManager.CreateOutputRefConnector(outputRef, _activeProduct);
			}
			else
			{
				FlowLazyTag removedTag = _compositeNode.GetNode(outputRef.ID, FlowTypes.OutputTag) as FlowLazyTag;

				if (removedTag != null)
				{
					// The tag is deselected before its connector is deleted, so the selection does
					// not keep holding a removed item.
					_selectionManager.Deselect(removedTag);
					_outputRefManager.DeleteOutputRefConnector(removedTag, false);
				}

				string groupTagFlowID = FlowViewID.GenerateFlowID(outputRef.ID, FlowTypes.OutputTag);

				// ToList takes a snapshot of the matching violation tags before any connector is
				// deleted.
				foreach (FlowLazyTag tag in _compositeNodeViolation.GetAllTags(groupTagFlowID).Cast<FlowLazyTag>().ToList())
				{
					_selectionManager.Deselect(tag);
					_outputRefManager.DeleteOutputRefConnector(tag, isViolateTag: true);
				}
			}
		}

		/// <summary>
		/// Deletes reference routes for the selected tags and then clears the tag selection. Huddle
		/// hands the list to DeleteRefRequestOnHuddle, while other products expand group tags into
		/// member tags and delete routes per tag.
		/// </summary>
		internal void RemoveOutputRefRoutes()
		{
			List<IFlowItem> listAllTagsSelected = this._selectionManager.GetSelectedTags()?.ToList();

			if (listAllTagsSelected.Count() > 0)
			{
				if (this._activeProduct == EActiveProduct.Huddle)
				{
					DeleteRefRequestOnHuddle(listAllTagsSelected);
				}
				else
				{
					foreach (IFlowItem tag in listAllTagsSelected)
					{
						// The group tag test comes first, so a group tag is handled through its
						// members rather than as a single tag.
						if (tag is FlowLazyGroupTag)
						{
							FlowLazyGroupTag groupTag = tag as FlowLazyGroupTag;						

							foreach (FlowLazyTag memberTag in groupTag.GetAllMember())
							{
								_routeMgr.DeleteRefRoutes(memberTag);
							}
						}
						else if (tag is FlowLazyTag)
						{
							FlowLazyTag channelTag = tag as FlowLazyTag;							
							
							_routeMgr.DeleteRefRoutes(channelTag);
						}
					}
				}

				_selectionManager.DeselectAllTag();
			}
		}

		/// <summary>
		/// Same deletion as RemoveOutputRefRoutes, but for the input tags owned by one channel, and
		/// it leaves the tag selection untouched.
		/// </summary>
		internal void RemoveOutputRefRoutesSpecificChannel(FlowLazyNode channel)
		{												
			// The null-conditional check skips null entries in the input tag list instead of
			// failing on them.
			List<IFlowItem> listAllTagsSelected = _compositeNode.GetAllInputTags().Where((item) => item?.OwnerID == channel.ID).Cast<IFlowItem>().ToList();

			if (listAllTagsSelected.Count() > 0)
			{
				if (this._activeProduct == EActiveProduct.Huddle)
				{
					DeleteRefRequestOnHuddle(listAllTagsSelected);
				}
				else
				{
					foreach (IFlowItem tag in listAllTagsSelected)
					{
						if (tag is FlowLazyGroupTag)
						{
							FlowLazyGroupTag groupTag = tag as FlowLazyGroupTag;

							foreach (FlowLazyTag memberTag in groupTag.GetAllMember())
							{
								_routeMgr.DeleteRefRoutes(memberTag);
							}
						}
						else if (tag is FlowLazyTag)
						{
							FlowLazyTag channelTag = tag as FlowLazyTag;
							
							_routeMgr.DeleteRefRoutes(channelTag);
						}
					}				
				}
			}
		}

		internal List<IFlowItem> GetAllSelectedInputTag(List<IFlowItem> listAllTagsSelected)
		{
			return listAllTagsSelected.Where(inputTag => inputTag.IsInputTag()).ToList();
		}

		/// <summary>
		/// Splits input tags by owner type: tags whose owner is not a Plink device go here, and the
		/// complementary filter below keeps Plink-owned ones.
		/// </summary>
		internal List<IFlowItem> GetAllSelectedMicInputTag(List<IFlowItem> listAllSelectedInputTag)
		{
			return listAllSelectedInputTag.Where(micInputTag => !(micInputTag as FlowLazyTag).Owner.IsPlinkDevices()).ToList();
		}

		internal List<IFlowItem> GetAllSelectedPlinkInputTag(List<IFlowItem> listAllSelectedInputTag)
		{
			return listAllSelectedInputTag.Where(plinkInputTag => (plinkInputTag as FlowLazyTag).Owner.IsPlinkDevices()).ToList();
		}

		/// <summary>
		/// Deletes reference routes for every input tag in the composite node, not only those in
		/// the list passed in.
		/// </summary>
		private void DeleteRefRequestOnHuddle(List<IFlowItem> listAllTagsSelected)
		{
			List<IFlowItem> listOutputTag = new List<IFlowItem>();

			foreach (FlowLazyTag tag in _compositeNode.GetAllInputTags().ToList())
			{				
				this._routeMgr.DeleteRefRoutes(tag);
			}

		}

		/// <summary>
		/// Enables the unroute menu item when the clicked tag is assigned, where a group tag counts
		/// if any member is assigned. Otherwise it enables it when any selected tag is assigned.
		/// The loop breaks as soon as the item is enabled, so a later unassigned tag cannot turn it
		/// off again.
		/// </summary>
		internal void EnableUnrouteMenuItem(FlowLazyTag lazyTag)
		{
			bool isUnrouteEnable = lazyTag.IsInputGroupTag() ? (lazyTag as FlowLazyGroupTag).IsAnyAssignedTag() : lazyTag.IsAssigned;

			lazyTag.SetEnabledContextMenu(isUnrouteEnable);

			foreach (var selectedItem in this._selectionManager.GetSelectedTags().ToList())
			{
				if (lazyTag.IsEnabledContextMenu)
				{
					break;
				}

				FlowLazyTag tagItem = selectedItem as FlowLazyTag;

				isUnrouteEnable = tagItem.IsInputGroupTag() ? (tagItem as FlowLazyGroupTag).IsAnyAssignedTag() : tagItem.IsAssigned;

				lazyTag.SetEnabledContextMenu(isUnrouteEnable);
			}
		}

		/// <summary>
		/// Opens the output reference matrix dialog modally and resets the canvas state after it
		/// closes, the same way ShowMiniMatrix brackets its dialog.
		/// </summary>
		internal void ShowOutputRefMatrix()
		{
			this._canvasStateManager.SetState(FVRootState.ShowingOutputRefMatrix);

			OutputRefMatrixDlgVM outputRefMatrix = new OutputRefMatrixDlgVM(CommMgr, _kernelMgr, _kernel, _room, _subroom, _activeConfig, _kernelWrapper, _editMode == EEditMode.MacroRecord, _editMode == EEditMode.Runtime);

			var dlg = new OutputRefMatrixDlg(){Owner = Application.Current.MainWindow,DataContext = outputRefMatrix};

			dlg.ShowDialog();
			this._canvasStateManager.ResetFromState(FVRootState.ShowingOutputRefMatrix);
		}

		/// <summary>
		/// Turns a config crosspoint add or delete into a queued ReferenceRoute request carrying
		/// the action and the original event args, then pushes the queue to the view. Any other
		/// action type is ignored.
		/// </summary>
		private void Config_OutputRefCrosspointChangedEvent(Config sender, OutputReferenceCrosspointChangedEventArg e)
		{
			switch (e.ActionType)
			{
				case ECommonAction.Add:
					{
						_requestMgr.EnqueueNewFlowRequest(RequestType.ReferenceRoute, new object[]
						{
							ReferenceRouteRequest.ReferenceRouteAction.Add,
							e
						});

						_requestMgr.PushRequestToFV();
					}
					break;

				case ECommonAction.Delete:
					{
						_requestMgr.EnqueueNewFlowRequest(RequestType.ReferenceRoute, new object[]
						{
							ReferenceRouteRequest.ReferenceRouteAction.Delete,
							e
						});

						_requestMgr.PushRequestToFV();
					}
					break;
			}
		}

		/// <summary>
		/// Keeps gating group membership on the canvas in step with the model. Removing a member
		/// clears every related channel's group flags and removes the membership route from the
		/// group, the channel and the composite route. Adding a member sets the flags and adds one
		/// membership route. Both branches do nothing when the group node is missing or no channel
		/// relates to memberID.
		/// </summary>
		private void GatingGroupMemberShipChangedEvent(uint gatingGroupID, uint memberID, bool isAdd)
		{
			if (!isAdd)
			{
				FlowLazyGatingGroup lazyGatingGroup = _compositeNode.GetNode(gatingGroupID, FlowTypes.GatingGroup) as FlowLazyGatingGroup;
				List<FlowLazyChannel> channels = GetAllRelatedChannelByID(memberID);

				if (lazyGatingGroup != null && channels.Any())
				{
					// The membership route is keyed by the group ID and memberID, so one route
					// represents the member however many channels relate to it.
					string relationShipFlowID = FlowViewID.GenerateFlowID(lazyGatingGroup.ID, memberID, FlowTypes.GatingGroupMemberShip);
					FlowRoute memberShipItem = _compositeRoute.GetRouteItem(relationShipFlowID, FlowTypes.GatingGroupMemberShip);

					foreach (FlowLazyChannel channel in channels)
					{
						if (lazyGatingGroup.MemberIds.Contains(channel.ID))
							lazyGatingGroup.RemoveMember(channel);

						channel.AssignedGatingGroup = false;
						channel.AssignedGatingGroupName = null;

                        lazyGatingGroup.MiddleRouteCollection.Remove(memberShipItem);

						// The route is removed from the composite only when the channel still held
						// it, so a second channel for the same member does not remove it again.
						if (channel.MiddleRouteCollection.Contains(memberShipItem))
						{
                            channel.MiddleRouteCollection.Remove(memberShipItem);
                            _compositeRoute.RemoveRoute(memberShipItem);
						}
					}
				}
			}
			else
			{
				FlowLazyGatingGroup lazyGatingGroup = _compositeNode.GetNode(gatingGroupID, FlowTypes.GatingGroup) as FlowLazyGatingGroup;
				List<FlowLazyChannel> channels = GetAllRelatedChannelByID(memberID);

				if (channels.Any() && lazyGatingGroup != null)
				{
					FlowLazyGatingGroup lazyGatingGroupTemp = lazyGatingGroup;

					foreach (FlowLazyChannel channel in channels)
					{
						channel.AssignedGatingGroup = true;
						channel.AssignedGatingGroupName = lazyGatingGroupTemp.OriginalName;
						// The containment check keeps a channel from being added twice when the
						// same member is reported again.
						if (!lazyGatingGroupTemp.MemberIds.Contains(channel.ID))
						{
							lazyGatingGroupTemp.AddMember(channel);
						}					
					}

                    _compositeRoute.AddRoute(_routeMgr.CreateMemberShip(lazyGatingGroup.FlowID, memberID, FlowTypes.GatingGroupMemberShip));
				}
			}
		}

		private void RequestManager_SingleReferenceRouteRequestEventHandler(ReferenceRouteRequest request)
		{
			this._routeMgr.ExecuteSingleReferenceRouteRequest(request);
		}

		internal bool IsOnHuddleProduct()
		{
			return this._activeProduct == EActiveProduct.Huddle;
		}

		internal bool IsOnDialog360Product()
		{
			return this._activeProduct == EActiveProduct.Dialog360;
		}

		/// <summary>
		/// Camera add or delete can change gating group assignment state, so every gating group
		/// refreshes that binding.
		/// </summary>
		private void Kernel_CameraAddDeleteEvt(object sender, EventArgs e)
		{
			List<FlowLazyGatingGroup> gatingGroups = this._compositeNode.GetAllGatingGroups().ToList();
			foreach (FlowLazyGatingGroup gatingGroup in gatingGroups)
			{
				gatingGroup.RefreshUI("AssignmentState");
			}
		}

		/// <summary>
		/// Whatever request type is passed, the arguments are queued as a MemberLine request and
		/// pushed immediately.
		/// </summary>
		private void FlowView_MemberLineChangedEventHandler(FlowView.Manager.Request.RequestType requestType, params object[] args)
		{
			this._requestMgr.EnqueueNewFlowRequest(Request.RequestType.MemberLine, args);
			this._requestMgr.PushRequestToFV();
		}

		private void RequestManager_SingleMemberLineRequestEventHandler(MemberLineRequest request)
		{
			this._routeMgr.ExecuteSingleMemberLineRequest(request);
		}

		private void Request_DeselectSingleRouteRequestEventHandler(IFlowItem routeItem)
		{
			if (routeItem != null)
			{
				this._selectionManager.Deselect(routeItem);
			}
		}

		#endregion Event

		#region Method

		/// <summary>
		/// A null root is ignored, so callers can pass a failed lookup directly.
		/// </summary>
		internal void RequestHighlighting(IFlowItem rootHighlightItem)
		{
			if (rootHighlightItem == null)
			{
				return;
			}

			this._highlightingManager.RequestHighlighting(rootHighlightItem);
		}

		/// <summary>
		/// Hover highlighting applies only to unselected routes, and the route highlights or
		/// unhighlights according to whether its visual is currently under the mouse.
		/// </summary>
		internal void HighlightByMouseHover(IFlowItem routeItem)
		{
			if (routeItem == null)
			{
				return;
			}

			if (routeItem.IsSelected)
			{
				return;
			}

			if (routeItem is FlowRoute)
			{
				(routeItem as FlowRoute).RequestHighlightRouteByMouseHover(routeItem.Visual.IsMouseOver);
			}
		}

		internal void StopHighlighting(bool forced = false)
		{
			this._highlightingManager.StopHighlighting(forced);
		}

		internal void RefreshHighlighting()
		{
			this._highlightingManager.RefreshHighlighting();
		}

		/// <summary>
		/// Updates bounds, connectors and canvas position after a node's visual is resized. objs
		/// holds the SizeChangedEventArgs, the old size and the new size in slots 0 to 2. Slots 3
		/// and 4 hold old and new feedback sizes for routing groups and mixer blocks, or height and
		/// width offsets for colored boxes.
		/// </summary>
		internal void NodeSizeChanged(UIElement obj, List<object> objs)
		{
			if (objs != null)
			{
				object sizeChangedArgs = objs[0];
				object oldSize = objs[1];
				object newSize = objs[2];
				SizeChangedEventArgs e = sizeChangedArgs as SizeChangedEventArgs;

				if (e != null && oldSize is Size)
				{
					Size Oldsize = (Size)oldSize;
					if (newSize is Size)
					{
						Size NewSize = (Size)newSize;

						IFlowItem iflowItem = this.GetIFlowItem(obj);
						if (iflowItem is FlowLazyNode)
						{
							FlowLazyNode flowLazyNode = iflowItem as FlowLazyNode;
							if (flowLazyNode is FlowLazyRoutingGroup)
							{
								Size oldFeddbackSize = (Size)objs[3];
								Size newFeddbackSize =(Size)(objs[4]);

								double actualHeight = e.NewSize.Height;
								
								// A height that is not a multiple of 10 is reduced by 2 along with
								// both sizes, for example 132 becomes 130, before the bounds are
								// recomputed.
								if (actualHeight % 10 != 0)
								{
									// For correct calculation
									actualHeight -= 2;
									Oldsize = new Size(Oldsize.Width, Oldsize.Height-2);
									NewSize = new Size(NewSize.Width, NewSize.Height - 2);
								}

                                FlowLazyRoutingGroup routingGroup = flowLazyNode as FlowLazyRoutingGroup;
								// Bounds are updated before connectors, member positions and line
								// input effects, because those steps read the new bounds.
								_objectBoundHelper.UpdateSize(routingGroup.ObjectBound,actualHeight, Oldsize, NewSize, oldFeddbackSize, newFeddbackSize);
                                (flowLazyNode as FlowLazyRoutingGroup).UpdateConnectorAndRelatedRoutePoint();
								routingGroup.RefineMemberPosition();
								routingGroup.UpdateLineInputUIEffect();
							}
							else
							{
								if (flowLazyNode is FlowLazyMixerBlock)
								{
									Size oldFeddbackSize = (Size)objs[3];
									Size newFeddbackSize = (Size)(objs[4]);

									this._objectBoundHelper.UpdateSize((flowLazyNode as FlowLazyMixerBlock).ObjectBound, e.NewSize.Height, Oldsize, NewSize, oldFeddbackSize, newFeddbackSize);
									(flowLazyNode as FlowLazyMixerBlock).UpdateConnectorAndRelatedRoutePoint();
								}
								else if (flowLazyNode is FlowLazyColoredBox)
								{
									this.ResizingColoredBoxes = true;
									// The colored box offsets are rounded to whole pixels, as are
									// the new width and height below, so stored bounds and saved
									// box sizes stay integral.
									double offsetHeight = System.Math.Round((double)(objs[3]),0);
									double offsetWidth = System.Math.Round((double)(objs[4]),0);
									
									Point newBodyOffSet = this._objectBoundHelper.CorrectShiftedLocationBox(flowLazyNode.ID, offsetHeight, offsetWidth);
									
									Point moveBody = new Point(flowLazyNode.ObjectBound.BodyBound.X + newBodyOffSet.Y,flowLazyNode.ObjectBound.BodyBound.Y + newBodyOffSet.X);

									this._objectBoundHelper.UpdateSize((flowLazyNode as FlowLazyColoredBox).ObjectBound, System.Math.Round(e.NewSize.Height, 0), System.Math.Round(e.NewSize.Width, 0), new Size(), new Size());
									(flowLazyNode as FlowLazyColoredBox).ObjectBound.MoveBodyBound(moveBody);

									// The rounded size is also stored through the colored box size
									// helper, keyed by node ID and type.
									this._coloredBoxesSizeHelper.UpdateColoredBoxesSize(flowLazyNode.ID, FlowTypes.ColoredBox, new Size(System.Math.Round(e.NewSize.Width, 0), System.Math.Round(e.NewSize.Height, 0)));

									(flowLazyNode as FlowLazyColoredBox).RefreshWidthHeight();
									this._positionHelper.UpdatePosition(flowLazyNode as FlowLazyColoredBox);
								}
								else
								{
									this._objectBoundHelper.UpdateSize(flowLazyNode.ObjectBound,e.NewSize.Height, Oldsize, NewSize);
									flowLazyNode.UpdateConnectorAndRelatedRoutePoint();

									if (iflowItem is FlowLazyRoutingGroupMemberChannel)
									{
										(iflowItem as FlowLazyRoutingGroupMemberChannel).UpdateSkeleton();
									}
								}
							}

							if (flowLazyNode.Visual != null)
							{
								// Colored boxes are skipped here because their position was
								// already updated through _positionHelper.
								if (!(flowLazyNode is FlowLazyColoredBox))
								{
									Canvas.SetTop(flowLazyNode.Visual, flowLazyNode.Y);
									Canvas.SetLeft(flowLazyNode.Visual, flowLazyNode.X);
								}

								flowLazyNode.UpdateThumbnailSize();
								flowLazyNode.MoveThumbnail();
							}

							// One UpdatePosition event is raised for any lazy node resize, after
							// its layout changes are applied.
							this._parent.RaiseUpdateGUIEvent(RequestType.UpdatePosition);
						}
					}
				}
			}
		}

		internal void RaiseDoubleMouseDownEventCallback(object sender, FVRoutedEventArgs e, FlowViewCanvasUC mainCanvas)
		{
			// Only records where the double click happened on the main content canvas;
			// IsOnDoubleMouseDown later relies on that state.
			UpdateMouseDownPosition(Mouse.GetPosition(mainCanvas.MainContentCanvas));
		}

		internal void ShowPropertiesForCustomLine(object sender, FVRoutedEventArgs e, FlowViewCanvasUC mainCanvas)
		{
			FrameworkElement visual = e.FVRootSender as FrameworkElement;

			// Only custom line visuals open properties from this handler.
			if (visual != null && visual.DataContext is CustomLineVM)
			{
				ShowProperties();
			}
		}

		/// <summary>
		/// Regenerates the properties panel only when it is already expanded. It first leaves the
		/// CTRL process and clears the additional channels, so the panel is rebuilt from the normal
		/// node selection.
		/// </summary>
		internal void RefreshProperties()
		{
			if (this._parent.IsExpanded)
			{
				SetShowPropertiesCTRLProcess(false);
				ShowProperties();
			}
		}

		/// <summary>
		/// A collapsed panel is expanded only by a double click or the context menu; otherwise its
		/// property views are disposed and nothing is shown. In the CTRL process the additional
		/// channels are shown instead of the selected nodes. Only selected routes with both an
		/// input and an output node are passed. A failed generation collapses the panel again.
		/// </summary>
		internal void ShowProperties(bool fromContextMenu = false)
		{
			bool expandState = this._parent.IsExpanded;
			if (!expandState)
			{
				if (IsOnDoubleMouseDown() || fromContextMenu)
				{
					this._parent.IsExpanded = true;
				}
				else
				{
					this._propertiesHelper.DisposeItems(this._parent.SelectedPropertiesUC);
					return;
				}
			}

			if (this._parent.IsExpanded)
			{
				Action<FlowRoutesPropsVM, List<PropertyCrosspoint>> temp = RoutePropertiesChanged;
				IEnumerable<IFlowItem> selectedItems = null;

				if (this._selectionManager.InCTRLProcess)
				{
					selectedItems = this._selectionManager.GetAdditionalChannelShowProperties();
				}
				else
				{
					selectedItems = this._selectionManager.GetSelectedNodes();
				}

				bool isSuccess = this._propertiesHelper.GeneratePropertyViews(this._parent.SelectedPropertiesUC, selectedItems, this._selectionManager.GetSelectedRoutes().Where(r => ((r as FlowRoute).InputNode != null) && (r as FlowRoute).OutputNode != null).ToList(), temp);

				if (!isSuccess)
				{
					this._parent.IsExpanded = false;
					return;
				}
			}
		}

        /// <summary>
        /// Turning the CTRL process off also clears the additional channel list, so the next
        /// properties view falls back to the selected nodes.
        /// </summary>
        internal void SetShowPropertiesCTRLProcess(bool v)
        {
			this._selectionManager.InCTRLProcess = v;
			if (!v)
				ClearAdditionalChannelShowProperties();
        }

        internal void ClearAdditionalChannelShowProperties()
        {
			this._selectionManager.ClearAdditionalChannelShowProperties();
        }

        #endregion Method
    }
}
