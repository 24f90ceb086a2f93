using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Common;
using Common.Interfaces;
using RmrProtocol_V10;
using Model.Interfaces;
using Model.Utilities;
using Slf;
using Utahsystem = Common.Utahsystem;

namespace Model
{
	public partial class PhysicalRoom : ModelNotifyChanged, IRoomModel, IRoomResources, IHaveSubroomModel
	{
		#region Data Members

		public List<RoomChannel> GetRoomChannels(ERoutableType type)
		{
			return _roomChannels.Where(channelPair => channelPair.Value.RoutableType == type).Select(channelPair => channelPair.Value).ToList();
		}

		public List<DeviceResource> GetAllDeviceResources()
		{
			return _deviceResources.Values.ToList();
		}


		public List<GatingGroup> GatingGroups
		{
			get
			{
				return _gatingGroups.Values.OrderBy(x => x.Name).ToList();
			}
		}

		#endregion

		#region Extensions to Data Members

		// Next available ID for type of resource
		public uint NextIRoutableID { get; set; }
        public uint NextGatingGroupID { get; set; }
		public uint NextDividerID { get; set; }
		public uint NextScheduledEventID { get; set; }
		public uint NextOutputRefID { get; set; }
		public uint NextSubroomID { get; set; }
		public uint NextPhysicalComponentID { get; set; }
		public uint NextColoredBoxID { get; set; }

		public IEnumerable<DeviceResource> GetDeviceResources(Utahsystem.EModelResourceType type)
		{
		    // Matches by bit test, so a type made of several flags returns resources of any of
		    // those flags. The result is sorted by name with the default comparer, while the
		    // per-subroom overload sorts case-insensitively.
		    return _deviceResources.
		        Where(deviceResource => (deviceResource.Value.DevResType & type) != 0).
		        OrderBy(deviceResource => deviceResource.Value.Name).
		        Select(deviceResource => deviceResource.Value).
		        ToList();
		}

		public List<DeviceResource> GetDeviceResources(Utahsystem.EModelResourceType type, uint subroomID)
		{
			List<DeviceResource> deviceResources = new List<DeviceResource>();
			// For the system room every resource of exactly this type is returned and subroomID is
			// not looked at. Unlike the single-argument overload, the type must match exactly, so
			// a combined flag value finds nothing here.
			if (this.IsSystemRoom)
			{
				deviceResources = _deviceResources.Where(deviceResource => deviceResource.Value.DevResType == type).OrderBy(deviceResource => deviceResource.Value.Name).Select(deviceResource => deviceResource.Value).ToList();
			}
			else
			{
				foreach (KeyValuePair<uint, DeviceResource> deviceResource in _deviceResources)
				{
					if (deviceResource.Value.DevResType == type)
					{
						// A resource's sub-area is taken to lie inside subroomID when the point 2
						// units in from its sub-area's top-left corner falls inside subroomID;
						// e.g. a sub-area whose top-left is (10,10) is tested at (12,12). Throws
						// KeyNotFoundException if the resource's SubroomID or subroomID is not in
						// Subrooms.
						double subroomLTX = Subrooms[deviceResource.Value.SubroomID].TopLeft.X + 2;
						double subroomLTy = Subrooms[deviceResource.Value.SubroomID].TopLeft.Y + 2;
						if (Subrooms[subroomID].ContainsPoint((double)subroomLTX, (double)subroomLTy))
						{
							deviceResources.Add(deviceResource.Value);
						}
					}
				}
				// Sorted ordinal and case-insensitive, so "mic 2" and "Mic 2" sit together
				// whatever their case.
				deviceResources.Sort(CompareDeviceResourcesByName);
			}
			return deviceResources;
		}


		public List<DeviceResource> GetAllSubroomResources(uint subroomID)
		{
			List<DeviceResource> deviceResources = new List<DeviceResource>();
			if (this.IsSystemRoom)
			{
				deviceResources = _deviceResources.OrderBy(deviceResource => deviceResource.Value.Name).Select(deviceResource => deviceResource.Value).ToList();
			}
			else
			{
				foreach (KeyValuePair<uint, DeviceResource> deviceResource in _deviceResources)
				{	
					// Same containment test as GetDeviceResources: the point 2 units inside the
					// resource's sub-area corner must lie inside subroomID.
					double subroomLTX = Subrooms[deviceResource.Value.SubroomID].TopLeft.X + 2;
					double subroomLTy = Subrooms[deviceResource.Value.SubroomID].TopLeft.Y + 2;
					if (Subrooms[subroomID].ContainsPoint((double)subroomLTX, (double)subroomLTy))
					{
						deviceResources.Add(deviceResource.Value);
					}
				}
				deviceResources.Sort(CompareDeviceResourcesByName);
			}
			return deviceResources;
		}


		public List<GatingGroup> GetAllSubroomGatingGroups(uint subroomID)
		{
			List<GatingGroup> gatingGroups = new List<GatingGroup>();
			foreach (var itemGatingGroup in _gatingGroups.Values)
			{
				// Gating groups use the same 2-unit inset test, but there is no system-room
				// shortcut here, so subroomID must always be a key of Subrooms.
				double subroonLTX = Subrooms[itemGatingGroup.SubroomID].TopLeft.X + 2;
				double subroonLTy = Subrooms[itemGatingGroup.SubroomID].TopLeft.Y + 2;
				if (Subrooms[subroomID].ContainsPoint((double)subroonLTX, (double)subroonLTy))
				{
					gatingGroups.Add(itemGatingGroup);
				}
			}
			return gatingGroups.OrderBy(r => r.Name).ToList();
		}

		public List<PhysicalComponent> GetAllSubroomPhysicalComponents(uint subroomID)
		{
			List<PhysicalComponent> physicalComponent = new List<PhysicalComponent>();
			foreach (var itemComponent in _physicalComponents.Values)
			{
				// Components are placed by their own X,Y point rather than by the sub-area they
				// were assigned to.
				if(Subrooms[subroomID].ContainsPoint((double)itemComponent.X, (double)itemComponent.Y))
				{
					physicalComponent.Add(itemComponent);
				}
			}
			return physicalComponent.OrderBy(r => r.Name).ToList();
		}

		// Added because ungated resources are identified by name for export or import
		public DeviceResource GetDeviceResourceByName(string resourceName)
		{
			if (null == _deviceResources || _deviceResources.Count <= 0)
				return null;

			return
				_deviceResources.Where(r => r.Value.Name == resourceName).Select(r => r.Value).FirstOrDefault();

		}

		public DeviceResource GetDeviceResourceByResPoolId(uint poolId)
		{
			if (null == _deviceResources || _deviceResources.Count <= 0)
				return null;

			return
				_deviceResources.Where(r => r.Value.DevResPoolID == poolId).
				Select(r => r.Value).FirstOrDefault();

		}

		private static int CompareDeviceResourcesByName(DeviceResource x, DeviceResource y)
		{
			return StringComparer.OrdinalIgnoreCase.Compare(x.Name, y.Name);
		}

		public int GetDeviceResourceCount(Utahsystem.EModelResourceType type, uint subroomID)
		{
            // A subroomID of 0 counts across the whole room without any geometry test; any other
            // value goes through the per-subroom containment test.
            if (subroomID == 0)
		        return _deviceResources.Count(p => p.Value.DevResType == type);

			return GetDeviceResources(type, subroomID).Count();
		}

		public List<string> GetAllDeviceResourceNames()
		{
            return _deviceResources.Select(pair => pair.Value.Name).ToList();
		}

		public bool IsDeviceResourceContainedInSubroom(uint subroomID, uint devResID)
		{
			var myDeviceResource = _deviceResources.Values.Where(dev => dev.ID == devResID).FirstOrDefault();
			// Membership here follows the sub-area tree returned by
			// GetIDsOfInternalAtomicSubrooms, not the geometry test used by the list methods. An
			// unknown devResID gives false.
			return (myDeviceResource != null) ? GetIDsOfInternalAtomicSubrooms(subroomID).Contains(_deviceResources[myDeviceResource.ID].SubroomID) : false;
		}


		public bool IsDevicePoolResourceContainedInSubroom(uint subroomID, uint devResID)
		{
			// Looks the resource up by its pool ID, not by its model ID. An unknown pool ID or a
			// subroom that no longer exists gives false, and the second case is logged.
			var myDeviceResource = _deviceResources.Values.Where(dev => dev.DevResPoolID == devResID).FirstOrDefault();
			if (myDeviceResource != null)
			{
				if (Subrooms.ContainsKey(subroomID))
				{
					return GetIDsOfInternalAtomicSubrooms(subroomID).Contains(_deviceResources[myDeviceResource.ID].SubroomID);
				}
				else
				{
					MyDebug.WriteLine("PhysicalRoom", "IsDevicePoolResourceContainedInSubroom", $"Subroom {subroomID} is missing or removed already ", Slf.LogLevel.Info);
				}
			}
			return false;
		}

		public string GetDeviceResourceSubroomName(uint deviceResourceID)
		{
			return Subrooms[_deviceResources[deviceResourceID].SubroomID].Name;
		}

		public int GetGatingGroupCount()
		{
			return _gatingGroups.Count();
		}

		public List<GatingGroup> GetAllGatingGroups()
		{
			return _gatingGroups.Values.OrderBy(x => x.Name).ToList();
		}

		public GatingGroup GetGatingGroup(uint ID)
		{
			if (_gatingGroups.ContainsKey(ID))
				return _gatingGroups[ID];
			else
				return null;
		}

		public GatingGroup GetGatingGroup(string name)
		{
			return _gatingGroups.Where(pair => pair.Value.Name == name).Select(pair => pair.Value).FirstOrDefault();
		}

		public GatingGroup GetGatingGroupByIndex(int index)
		{
			return _gatingGroups.Where(pair => pair.Value.Index == index).Select(pair => pair.Value).FirstOrDefault();
		}

		public List<GatingGroup> GetGatingGroupsForSubroom(uint subroomID)
		{
			List<GatingGroup> gatingGroups = new List<GatingGroup>();
			if (this.IsSystemRoom)
			{
				return _gatingGroups.Values.OrderBy(x => x.Name).ToList();
			}
			else
			{
				foreach (KeyValuePair<uint, GatingGroup> gatingGroup in _gatingGroups)
				{
					// Same 2-unit inset test as the resource lists. Only this branch leaves the
					// result unsorted; the system-room branch returns it ordered by name.
					double subroomLTX = Subrooms[gatingGroup.Value.SubroomID].TopLeft.X + 2;
					double subroomLTy = Subrooms[gatingGroup.Value.SubroomID].TopLeft.Y + 2;
					if (Subrooms[subroomID].ContainsPoint((double)subroomLTX, (double)subroomLTy))
					{
						gatingGroups.Add(gatingGroup.Value);
					}
				}
			}
			return gatingGroups;
		}
		internal void AddGatingGroup(uint devPoolResID, uint index)
		{
			// Returns the current counter and then advances it, so the first group takes ID 0 when
			// the counter starts at 0.
			uint ID = ++NextGatingGroupID - 1;

			// find unique name
			List<string> keys = _gatingGroups.Select(pair => pair.Value.Name).ToList();
			string name = GetNextAvailableName(Utahsystem.GatingGroupDefaultBaseName, 1, keys);
			// The group needs a sub-area to live in, so with none present a minimal (1,1)-(2,2)
			// sub-area is created first.
			if (null == Subrooms || Subrooms.Count <= 0)
			{
				// add a subroom at (1,1) to (2,2)
				Point pointTopLeft = new Point(1, 1);
				Point pointBottomRight = new Point(2, 2);
				AddSubroom(pointTopLeft, pointBottomRight, null, true, true);
			}
			// assign it to the first subroom for now
			uint subroomID = Subrooms.Select(r => r.Value.ID).FirstOrDefault();
			GatingGroup gatingGroup = new GatingGroup(ID, index, devPoolResID, subroomID, name);
			_gatingGroups.Add(ID, gatingGroup);

			// we need to add it to the aggregate in a subroom> this is used to draw the gating group.
			Subrooms[subroomID].CreateGatingGroupReference(gatingGroup.ID, gatingGroup.Index);
		}

		/// <summary>
		/// Only removes the entry; sub-area references made by CreateGatingGroupReference are left
		/// in place.
		/// </summary>
		internal void RemoveGatingGroup(uint ID)
		{
			if (_gatingGroups.ContainsKey(ID))
				_gatingGroups.Remove(ID);
		}

		public List<string> GetAllGatingGroupNames()
		{
			return _gatingGroups.Select(gatingGroup => gatingGroup.Value.Name).ToList();
		}

		#endregion

		#region Create and Release Resources

		[Obsolete("Use AllocateResources", true)]
		public void ConsumeResource(RmrProtocol_V10.DeviceInfo.ProductID productID, uint index, uint resourceID, Utahsystem.EModelResourceType type, uint subroomID, uint IDofDevice = 0)
		{
		}

		/// <summary>
		/// Add a device resource or gating group.
		/// </summary>
		/// <param name="productID">This is the product ID of the device associated with the index and resource.
		/// For IChannelIndex - 0x7000 and 0x8000 For OChannelIndex 0xA000
		/// For IChannelIndex, this IDofDevice will be the DevPoolID
		///For OChannelIndex, this IDofDevice will be the RmPoolID</param>
		/// <param name="index">of the port</param>
		/// <param name="resourceID">This could be an IpID, the gating group ID if imported and if not imported, the 
		///master will create a new number.</param>
		/// <param name="type">One of Input, Output or GatingGroup</param>
		/// <param name="subroomID">IDofDevice the subroom resource will be placed in this subroom (default top level room)</param>
		/// <param name="IDofDevice">For IChannelIndex, this IDofDevice will be the DevPoolID
		///For OChannelIndex, this IDofDevice will be the RmPoolID</param>
		///For GatingGroup, the resourceID must come from master
		public void AllocateResource(RmrProtocol_V10.DeviceInfo.ProductID productID, uint index, uint resourceID, Utahsystem.EModelResourceType type, uint subroomID, uint IDofDevice, string modelResourceName)
		{
			uint ourID;
			switch (type)
			{
				case Utahsystem.EModelResourceType.GatingGroup:
					// For gating groups the ID supplied by the caller is used both as the key and
					// as the ResourceID. A duplicate ID makes Dictionary.Add throw before any
					// sub-area is touched.
					ourID = resourceID;
					GatingGroup gatingGroup = new GatingGroup(ourID, index, resourceID, subroomID, modelResourceName);
					_gatingGroups.Add(ourID, gatingGroup);

					// we need to add the gating group in all subroom aggregates. This is used to draw the gating groups
					// in each subroom.
					List<uint> subroomIDs = this.GetIDsOfInternalSubrooms(subroomID);
					foreach (uint ID in subroomIDs)
					{
						Subrooms[ID].CreateGatingGroupReference(gatingGroup.ID, gatingGroup.Index);
					}

					break;
				case Utahsystem.EModelResourceType.InputCrosspoint:
					// Inputs and outputs share one ID counter, so their IDs never collide with
					// each other.
					ourID = NextIRoutableID++;
					DeviceResource inputDeviceResource = new DeviceResource(productID, IDofDevice, Utahsystem.EModelResourceType.InputCrosspoint, (int)index, ourID, modelResourceName, resourceID, subroomID, true);
					_deviceResources.Add(ourID, inputDeviceResource);

					// we need to add the Device Resource in all subroom aggregates with topleft in this subroom. This is used to draw the Device Resources
					// in each subroom.
					foreach (var item in Subrooms)
					{
						// Each sub-area that contains the point 1 unit inside the target
						// sub-area's top-left corner gets a drawing reference, including the
						// target sub-area itself and any sub-areas that enclose it.
						if (item.Value.ContainsPoint((double)(Subrooms[subroomID].TopLeft.X + 1), (double)(Subrooms[subroomID].TopLeft.Y + 1)))
							item.Value.CreatePropertyObjectDeviceResource(inputDeviceResource);
					}

					break;
				case Utahsystem.EModelResourceType.ProcBlock:
				case Utahsystem.EModelResourceType.Fader:
				case Utahsystem.EModelResourceType.OutputGang:
					ourID = NextIRoutableID++;
					DeviceResource ouputGangDeviceResource = new DeviceResource(productID, IDofDevice, type, (int)index, ourID, modelResourceName, resourceID, subroomID, true);
					_deviceResources.Add(ourID, ouputGangDeviceResource);

					// we need to add the Device Resource in all subroom aggregates with topleft in this subroom. This is used to draw the Device Resources
					// in each subroom.
					foreach (var item in Subrooms)
					{
						if (item.Value.ContainsPoint((double)(Subrooms[subroomID].TopLeft.X + 1), (double)(Subrooms[subroomID].TopLeft.Y + 1)))
							item.Value.CreatePropertyObjectDeviceResource(ouputGangDeviceResource);
					}
					break;

				case Utahsystem.EModelResourceType.OutputCrosspoint:
					ourID = NextIRoutableID++;
					DeviceResource outputDeviceResource = new DeviceResource(productID, IDofDevice, Utahsystem.EModelResourceType.OutputCrosspoint, (int)index, ourID, modelResourceName, resourceID, subroomID, true);
					_deviceResources.Add(ourID, outputDeviceResource);

					// we need to add the Device Resource in all subroom aggregates with topleft in this subroom. This is used to draw the Device Resources
					// in each subroom.
					foreach (var item in Subrooms)
					{
						if (item.Value.ContainsPoint((double)(Subrooms[subroomID].TopLeft.X + 1), (double)(Subrooms[subroomID].TopLeft.Y + 1)))
							item.Value.CreatePropertyObjectDeviceResource(outputDeviceResource);
					}
					break;

				case Utahsystem.EModelResourceType.Undefined:
					break;
			}
		}

		internal void ReleaseResource(uint resourceID, Utahsystem.EModelResourceType type)
		{
			switch(type)
			{
				case Utahsystem.EModelResourceType.InputCrosspoint:
				case Utahsystem.EModelResourceType.OutputCrosspoint:
				case Utahsystem.EModelResourceType.ProcBlock:
				case Utahsystem.EModelResourceType.Fader:
					// Resources are matched by pool ID here, the same ID AllocateResource stored
					// as resourceID. If nothing matches, the call does nothing.
					DeviceResource devResource = _deviceResources.Where(pair => pair.Value.DevResPoolID == resourceID).
						Select(pair => pair.Value).FirstOrDefault();
					if (null != devResource)
					{
						// remove from subroom aggregate for matching in subroom
						List<uint> resourceIDs = new List<uint>() { devResource.ID };
						foreach (var item in Subrooms)
						{
							// Drawing references are removed from every sub-area before the
							// Removed event fires, so handlers never see stale references.
							item.Value.DeleteDeviceResourceReferences(resourceIDs);
						}

						// let id mgr notified handler take care from here
						DeviceResourceRemoved?.Invoke(devResource.ID);

                        // The entry is removed only after DeviceResourceRemoved has run, so
                        // handlers can still look the resource up by its ID.
                        _deviceResources.Remove(devResource.ID);
                        foreach (var group in ComponentGroups)
                        {
                            // For outputs every Output group is tried and RemoveComponent's result
                            // decides whether an event fires. For inputs the group must already
                            // contain the ID. Groups of other routable types are never touched.
                            if ((group.Value.RoutableType == RmrProtocol_V10.ERoutableType.Output && type == Utahsystem.EModelResourceType.OutputCrosspoint)
                                ||
                                (group.Value.RoutableType == RmrProtocol_V10.ERoutableType.Input && type == Utahsystem.EModelResourceType.InputCrosspoint && group.Value.ContainsComponentID(devResource.ID)))
                            // Do not remove and replace with else if as !=  output leads to defvcetypes group cause removal of groups

                            {
                                if (group.Value.RemoveComponent(devResource.ID))
                                {
                                    var handler = GroupChangedEvent;
                                    if (handler != null)
                                    {
                                        GroupChangedEventArgs eventArgs = new GroupChangedEventArgs {ActionType = Utahsystem.ECommonAction.Delete, Group = group.Value, MemberID = devResource.ID};
                                        handler(this, eventArgs);
                                    }
                                }
                            }
                        }
					}
					break;
				case Utahsystem.EModelResourceType.GatingGroup:
					// Gating groups are matched by ResourceID, which equals the ID for groups
					// created by AllocateResource. No GroupChanged or Removed event is raised for
					// them.
					GatingGroup gatingGroup = _gatingGroups.Where(pair => pair.Value.ResourceID == resourceID).Select(pair => pair.Value).FirstOrDefault();
					
					if (null != gatingGroup)
					{
						 // remove from subroom aggregate for matching in subroom
						foreach (var item in this.Subrooms)
						{
							item.Value.DeleteGatingGroupReference(gatingGroup.ID);
						}

						if (_gatingGroups.ContainsKey(gatingGroup.ID))
							_gatingGroups.Remove(gatingGroup.ID);
					}
					break;
			}
		}

		//moves a device or gating group within the same region
		public void MoveDevPoolResourceWithinRoom(Utahsystem.EModelResourceType type, uint resourceID, string subroomName)
		{
			// GetSubroom is expected to find the name; the lookup result is dereferenced directly.
			MoveDevPoolResourceWithinRoom(type, resourceID, this.GetSubroom(subroomName).ID);
		}

		//moves a device or gating group within the same region
		public void MoveDevPoolResourceWithinRoom(Utahsystem.EModelResourceType type, uint resourceID, uint subroomID)
		{
			if (Utahsystem.EModelResourceType.GatingGroup == type)
			{
				// Only the assigned SubroomID changes; sub-area drawing references are not moved.
				// An unknown ID throws KeyNotFoundException.
				this._gatingGroups[resourceID].SubroomID = subroomID;
			}
			else
			{
				this._deviceResources[resourceID].SubroomID = subroomID;
			}
		}
		#endregion

		internal void AllocateController(uint deviceID, decimal xOffset, decimal yOffset, uint portIndex)
		{
			// Device ID and port index together identify one controller; a second add for the same
			// pair is ignored.
			foreach (Controller controller in _controllers)
			{
				if (controller.DeviceID == deviceID && controller.DevicePortIndex == portIndex)
				{
					// error, should not be
					return;
				}
			}
			_controllers.Add(new Controller(deviceID, xOffset, yOffset, portIndex));
		}

		internal void DeallocateController(uint deviceID, uint portIndex)
		{
			foreach (var controller in _controllers)
			{
				if (controller.DeviceID == deviceID && controller.DevicePortIndex == portIndex)
				{
					// Returning straight after Remove is needed; going on with the foreach after
					// changing the collection would throw.
					_controllers.Remove(controller);
					return;
				}
			}
		}

		public List<Controller> GetControllers()
		{
			return _controllers.ToList();
		}

        public void AddGPIOPin(GPIOPin pin)
        {
            // A pin whose ID is already present replaces the old one instead of throwing.
            if (_gpioPins.ContainsKey(pin.ID))
                _gpioPins[pin.ID] = pin;
            else
                _gpioPins.Add(pin.ID, pin);
        }
    }
}
