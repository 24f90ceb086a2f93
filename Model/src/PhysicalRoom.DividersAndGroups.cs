namespace Model
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Linq;
  using System.Windows;
  using Common;
  using Common.Interfaces;
  using static Common.Utahsystem;
  using Model.Interfaces;
  using RmrProtocol_V10;

  // =====================================================================================================================

  /// <summary>
  /// Represents the physical room as configured by the user.
  /// </summary>
  [DebuggerDisplay("Name: {Name,nq}")]
  public partial class PhysicalRoom : ModelNotifyChanged, IRoomModel, IRoomResources, IHaveSubroomModel
  {
    // -----------------------------------------------------------------------------------------------------------------

    #region Public Methods

    /// <summary>
    /// Gets the number of dividers.
    /// </summary>
    /// <returns>the number of divider</returns>
    public int GetNumDividers()
    {
      return this._dividers.Count();
    }

    /// <summary>
    /// Gets the divider of a given identifier.
    /// </summary>
    /// <param name="divID">The identifier.</param>
    /// <returns>The divider</returns>
    public Divider GetDivider(uint divID)
    {
      Divider divider = null;

      if (this._dividers.ContainsKey(divID))
      {
        this._dividers.TryGetValue(divID, out divider);
      }

      return divider;
    }

    /// <summary>
    /// Gets a divider with the specified name.
    /// </summary>
    /// <param name="dividerName">Name of the divider.</param>
    /// <returns>The divider</returns>
    public Divider GetDivider(string dividerName)
    {
      return this._dividers.Where(pair => pair.Value.Name == dividerName).Select(pair => pair.Value).FirstOrDefault();
    }

    /// <summary>
    /// Gets a list of all the divider identifiers.
    /// </summary>
    /// <returns>List of Dividers</returns>
    public List<uint> GetDividerIDs()
    {
      return this._dividers.Keys.ToList();
    }

    /// <summary>
    /// Adds the divider.
    /// </summary>
    /// <param name="divType">Type of the div.</param>
    /// <param name="topLeft">The top left.</param>
    /// <param name="bottomRight">The bottom right.</param>
    /// <param name="depDivTLID">The dep div tlid.</param>
    /// <param name="depDivBRID">The dep div BRID.</param>
    /// <param name="defaultClosed">if set to <c>true</c> [default closed].</param>
    /// <param name="subroomName">Name of the subroom. Only needed if a subroom is added with the divider.</param>
    public void AddDivider(EDividerType divType, uint depDivTLID, uint depDivBRID, Point topLeft, Point bottomRight, uint gpioPinID, bool fixedState, bool defaultClosed, string subroomName = "")
    {
      double oldDividerX;
      if (_dividers.Count == 0)
      {
        // The first divider sits on the current right edge of the room, and the room then grows by
        // DIVIDER_OFFSET to make room for the subroom to its right.
        topLeft = new System.Windows.Point(this.Width, 0);
      }
      else
      {
        // Each new divider is placed DIVIDER_OFFSET to the right of the rightmost existing
        // divider, ignoring the passed topLeft. With one divider at X = 300 and an offset of 100,
        // the new one lands at X = 400.
        var lastDividerX = this._dividers.Max(pair => pair.Value.TopLeft.X);
        topLeft = new System.Windows.Point(lastDividerX + DIVIDER_OFFSET, 0);
      }

      // The room widens before the subrooms are rebuilt, so the new subroom to the right of the
      // divider has area between the divider and the new right edge.
      this.Width += DIVIDER_OFFSET;
      oldDividerX = topLeft.X;
      // The divider is a vertical line spanning the full room height, so both ends share the same
      // X.
      bottomRight.X = topLeft.X;
      bottomRight.Y = this.Height;

      GetAtomicSubroomNameList();
      // The identifier is reserved before the subrooms are built because
      // AddSubroomsForVerticalDivider receives it, and the divider name is derived from it.
      uint newDividerID = this.NextDividerID++;
      // After a freed ID is handed out again, the next ID may still be taken by a divider further
      // right, so the next ID skips the ones in use.
      while (this._dividers.ContainsKey(this.NextDividerID))
      {
        this.NextDividerID++;
      }
      this.AddSubroomsForVerticalDivider(oldDividerX, null, null, topLeft, bottomRight, newDividerID, subroomName);
      string dividerName = this.GetUniqueDividerName(newDividerID);
      // The divider is stored only after its subrooms exist, so listeners of the following events
      // see a consistent room.
      this._dividers.Add(newDividerID, new Divider(newDividerID, dividerName, depDivTLID, depDivBRID, topLeft, bottomRight, gpioPinID, true, fixedState, defaultClosed));

      if (this.PhysRoomChangedEvent != null)
      {
        // The newly created subroom is taken to be the last atomic subroom, which relies on the
        // new divider being the rightmost.
        var newSubroom = GetAtomicSubroomList().Last();
        this.PhysRoomChangedEvent(this.ID, newSubroom.ID, 0, PhysRoomModifiedEventType.SubroomAdded);
      }

      this.DividerAdded?.Invoke(newDividerID);
    }

    /// <summary>
    /// Gets the divider name
    /// </summary>
    /// <param name="newDividerID">New Divider ID</param>
    /// <returns>the divider name</returns>
    private string GetUniqueDividerName(uint newDividerID)
    {
      List<string> dividerNames = this._dividers.Select(pair => pair.Value.Name).ToList();
      List<string> lowerCaseDividerNames = new List<string>();
      foreach (string name in dividerNames)
      {
        lowerCaseDividerNames.Add(name.ToLower());
      }

      // The search starts at the divider's own ID and counts upward past any name already taken.
      // The comparison ignores case. With IDs 1 and 2 named "Divider 1" and "Divider 3", ID 3
      // yields "Divider 4".
      uint count = newDividerID;
      if (dividerNames != null && dividerNames.Count() > 0)
      {
        while (lowerCaseDividerNames.Contains((Common.Properties.Resources.Divider + " " + count.ToString()).ToLower()))
        {
          count++;
        }
      }

      return Common.Properties.Resources.Divider + " " + count.ToString();
    }

    /// <summary>
    /// Removes the partitioning divider. Used when the type of partitioning was changed from "Configured" to "Physical"
    /// </summary>
    /// <param name="ID">divider ID</param>
    public void RemovePartition(uint ID)
    {
      Divider divider;
      if (this._dividers.TryGetValue(ID, out divider))
      {
        List<Divider> dividersToDelete = new List<Divider>() { divider };
        uint deletedDividerID = divider.ID;
        List<string> subroomNames = GetSubroomNameList();
        List<uint> audioIDs = new List<uint>();

        Subroom baseRoom = null;

        foreach (string name in subroomNames)
        {
          // The probe point 2 units right of and below the divider's top end lies in the subroom
          // to the right of the divider, which is the one being removed.
          if (GetSubroom(name).ContainsPoint(divider.TopLeft.X + 2, divider.TopLeft.Y + 2))
          {
            baseRoom = GetSubroom(name);
            // The audio configuration IDs are gathered into a separate list first, because
            // deleting while enumerating AudioConfigs would change the collection during the loop.
            foreach (AudioConfiguration audioConfiguration in baseRoom.AudioConfigs.Select(r => r.Value))
            {
              audioIDs.Add(audioConfiguration.ID);
            }

            // The default audio configuration ID is cleared before the configurations are deleted,
            // so none of them is still marked as default while it is removed.
            baseRoom.DefaultAudioConfigID = 0;
            foreach (uint audioID in audioIDs)
            {
              baseRoom.DeleteAudioConfiguration(audioID, true);
            }

            this.RemoveSubroom(baseRoom.ID);
          }
        }

        this.PhysRoomChangedEvent?.Invoke(this.ID, baseRoom.ID, 0, PhysRoomModifiedEventType.SubroomDeleted);

        // adjust width of the room
        Width = divider.TopLeft.X;

        foreach (Divider divToDelete in dividersToDelete)
        {
          this._dividers.Remove(divToDelete.ID);
        }

        this.DividerRemoved?.Invoke(deletedDividerID);

        // If the removed subroom was the base subroom, the first remaining atomic subroom becomes
        // the base, so there is always one base subroom.
        if (GetAtomicSubroomList().Where(r => r.IsBaseSubroom).FirstOrDefault() == null)
        {
          GetAtomicSubroomList().First().IsBaseSubroom = true;
        }

        this.DividerRemoved?.Invoke(deletedDividerID);
      }
    }

    /// <summary>
    /// Removes the divider from the pysical room.
    /// </summary>
    /// <param name="ID">The identifier of the divider.</param>
    public void RemoveDivider(uint ID)
    {
      Divider divider;

      if (this._dividers.TryGetValue(ID, out divider))
      {
        List<Divider> dividersToDelete = new List<Divider>() { divider };
        uint deletedDividerID = divider.ID;
        List<string> subroomNames = GetAtomicSubroomNameList();

        Subroom subroomRight = null;
        Subroom subroomLeft = null;

        foreach (string name in subroomNames)
        {
          // Points 2 units to either side of the divider pick out the atomic subrooms it
          // separates.
          if (GetSubroom(name).ContainsPoint(divider.TopLeft.X - 2, divider.TopLeft.Y + 2))
          {
            subroomLeft = GetSubroom(name);
            break;
          }
        }

        foreach (string name in subroomNames)
        {
          if (GetSubroom(name).ContainsPoint(divider.TopLeft.X + 2, divider.TopLeft.Y + 2))
          {
            subroomRight = GetSubroom(name);
            break;
          }
        }

        // The components in the right subroom are collected before any subroom is removed, because
        // the subroom IDs stop resolving afterwards.
        List<PhysicalComponent> physicalComponentsRight = GetPhysicalComponentsForSubroom(subroomRight.ID);

        // Devices and gating groups from both sides are captured now, while their old subroom IDs
        // still match, so they can be reassigned to the merged subroom later.
        List<DeviceResource> devicesRightLeft = this._deviceResources.Where(pair => pair.Value.SubroomID == subroomLeft.ID || pair.Value.SubroomID == subroomRight.ID).Select(pair => pair.Value).ToList();
        List<GatingGroup> gatingGroupRightLeft = this._gatingGroups.Where(pair => pair.Value.SubroomID == subroomLeft.ID || pair.Value.SubroomID == subroomRight.ID).Select(pair => pair.Value).ToList();

        // Every subroom that depends on the deleted divider is removed, and a deletion event is
        // raised for each one.
        foreach (uint dependentSubroomID in GetDependentSubrooms(dividersToDelete))
        {
          this.RemoveSubroom(dependentSubroomID);
          this.PhysRoomChangedEvent?.Invoke(this.ID, dependentSubroomID, 0, PhysRoomModifiedEventType.SubroomDeleted);
        }

        foreach (Divider divToDelete in dividersToDelete)
        {
          this._dividers.Remove(divToDelete.ID);
        }

        // The atomic subroom list is rebuilt after the divider is gone, so the probe right of the
        // old divider position now finds the merged subroom.
        subroomNames = GetAtomicSubroomNameList();
        Subroom newSubroom = null;
        foreach (string name in subroomNames)
        {
          if (GetSubroom(name).ContainsPoint(divider.TopLeft.X + 2, divider.TopLeft.Y + 2))
          {
            newSubroom = GetSubroom(name);
            break;
          }
        }

        // assignes devices to surroom for a divider that gets deleted.
        if (newSubroom != null)
        {
          if (devicesRightLeft.Count > 0)
          {
            foreach (DeviceResource deviceResource in devicesRightLeft)
            {
              deviceResource.SubroomID = newSubroom.ID;
            }
          }
        }

        // assignes gating group to surroom for a divider that gets deleted.
        if (newSubroom != null)
        {
          if (gatingGroupRightLeft.Count > 0)
          {
            foreach (GatingGroup gatingGroup in gatingGroupRightLeft)
            {
              gatingGroup.SubroomID = newSubroom.ID;
            }
          }
        }

        // assignes physical components to surroom for a divider that gets deleted.
        if (physicalComponentsRight != null)
        {
          if (physicalComponentsRight.Count > 0)
          {
            foreach (PhysicalComponent pc in physicalComponentsRight)
            {
              // Components from the right side are moved just inside the top-left corner of the
              // merged subroom, 1 unit in on each axis, so ContainsPoint places them in that
              // subroom.
              pc.X = (decimal)newSubroom.TopLeft.X + (decimal)1.0;
              pc.Y = (decimal)newSubroom.TopLeft.Y + (decimal)1.0;
            }
          }
        }

        this.DividerRemoved?.Invoke(deletedDividerID);
        // The freed ID is handed out again by the next AddDivider call.
        this.NextDividerID = ID;
      }
    }

    /// <summary>
    /// Gets all dividers left to right.
    /// </summary>
    /// <returns>A list of the dividers.</returns>
    public List<Divider> GetAllDividersLeftToRight()
    {
      // Dividers are vertical, so sorting by the X of the top end gives their order from left to
      // right.
      return
        this._dividers.OrderBy(pair => pair.Value.TopLeft.X).Select(pair => pair.Value).ToList();
    }

    /// <summary>
    /// Gets the component group names.
    /// </summary>
    /// <returns>List of component group names</returns>
    public List<string> GetComponentGroupNames()
    {
      return this.ComponentGroups.Keys.ToList();
    }

    /// <summary>
    /// Adds the device group.
    /// </summary>
    /// <param name="compGroupName">Name of the comp group.</param>
    /// <param name="subroomID">The subroom identifier.</param>
    /// <param name="type">The type.</param>
    /// <returns>The created device group</returns>
    public ComponentGroup AddComponentGroup(string compGroupName, uint subroomID, ERoutableType type)
    {
      // Groups share the IRoutable ID counter, so a group's ID never collides with another
      // routable's ID.
      uint newIRoutableID = this.NextIRoutableID++;
      // Group names are dictionary keys, so adding a name that already exists throws.
      this.ComponentGroups.Add(compGroupName, new ComponentGroup(compGroupName, subroomID, type, newIRoutableID, false));
      this.RaisePropertyChanged("ComponentGroups");
      return this.ComponentGroups[compGroupName];
    }

    /// <summary>
    /// Clones the component group.
    /// </summary>
    /// <param name="sourceGroupName">Name of the source group.</param>
    /// <param name="newGroupName">New name of for the group being cloned.</param>
    public void CloneComponentGroup(string sourceGroupName, string newGroupName)
    {
      // The indexer throws for an unknown name, so the null check below does not handle a missing
      // source.
      var source = this.ComponentGroups[sourceGroupName];
      if (source != null)
      {
        var clonedCompGroup = new ComponentGroup(source);
        clonedCompGroup.Name = newGroupName;
        // The clone receives a fresh routable ID so that it and the source stay distinct.
        clonedCompGroup.ID = this.NextIRoutableID++;
        this.ComponentGroups.Add(newGroupName, clonedCompGroup);
      }
    }

    /// <summary>
    /// Removes the comp group.
    /// </summary>
    /// <param name="compGroupID">The compute group identifier.</param>
    public void DeleteComponentGroup(uint compGroupID)
    {
      foreach (KeyValuePair<string, ComponentGroup> pair in this.ComponentGroups)
      {
        if (pair.Value.ID == compGroupID)
        {
          // The loop ends with break right after the removal, so the dictionary is not enumerated
          // again once it has changed.
          this.ComponentGroups.Remove(pair.Value.Name);
          this.RaisePropertyChanged("ComponentGroups");
          break;
        }
      }
    }

    /// <summary>
    /// Gets the comp group with the given identifier.
    /// </summary>
    /// <param name="compGroupID">The compute group identifier.</param>
    /// <returns>The component group, or null if none has that identifier.</returns>
    public ComponentGroup GetComponentGroupByID(uint compGroupID)
    {
      return this.ComponentGroups.Cast<KeyValuePair<string, ComponentGroup>>().Where(pair => pair.Value.ID == compGroupID).Select(pair => pair.Value).FirstOrDefault();
    }
    
    /// <summary>
    /// Changes the comp group name.
    /// </summary>
    /// <param name="compGroupID">The comp group ID.</param>
    /// <param name="newCompGroupName">New name of the comp group.</param>
    private void RenameComponentGroup(uint compGroupID, string newCompGroupName)
    {
      var groupInDictAlready = this.ComponentGroups.Values.Where(grp => grp.ID == compGroupID).FirstOrDefault();

      if (groupInDictAlready != null)
      {
        // The group is keyed by its name, so it is taken out under the old name and put back under
        // the new one to keep the key and the Name in step.
        this.ComponentGroups.Remove(groupInDictAlready.Name);
        groupInDictAlready.Name = newCompGroupName;
        this.ComponentGroups.Add(groupInDictAlready.Name, groupInDictAlready);
        this.RaisePropertyChanged("ComponentGroups");
      }
    }

    /// <summary>
    /// Changes Component Box Name
    /// </summary>
    /// <param name="compBoxID">Component Box ID</param>
    /// <param name="newCompBoxName">New Component Box Name</param>
    public void RenameComponentBox(uint compBoxID, string newCompBoxName)
    {
      var compBoxInDictAlready = this.ComponentBoxes.Values.Where(box => box.ID == compBoxID).FirstOrDefault();

      if (compBoxInDictAlready != null)
      {
        // The box is keyed by ID, which stays the same, so removing and adding it again only
        // refreshes the entry before the change notification.
        this.ComponentBoxes.Remove(compBoxInDictAlready.ID);
        compBoxInDictAlready.Name = newCompBoxName;
        this.ComponentBoxes.Add(compBoxInDictAlready.ID, compBoxInDictAlready);
        this.RaisePropertyChanged("ComponentBoxes");
      }
    }

    /// <summary>
    /// Gets the device group.
    /// </summary>
    /// <param name="compGroupName">Name of the comp group.</param>
    /// <returns>The ComponentGroup of the specified name. NULL if this room does not define that group.</returns>
    public ComponentGroup GetComponentGroup(string compGroupName)
    {
      ComponentGroup componentGroup = null;

      if (this.ComponentGroups.ContainsKey(compGroupName))
      {
        this.ComponentGroups.TryGetValue(compGroupName, out componentGroup);
      }

      return componentGroup;
    }

    /// <summary>
    /// Gets all component groups.
    /// </summary>
    /// <returns>Dictionary of the component groups</returns>
    public Dictionary<string, ComponentGroup> GetAllComponentGroups()
    {
      return this.ComponentGroups;
    }
    
    /// <summary>
    /// Gets all component groups as list.
    /// </summary>
    /// <returns>List of the component groups ordered by name</returns>
    public IEnumerable<ComponentGroup> GetAllComponentGroupsToList()
    {
      return this.ComponentGroups.OrderBy(pair => pair.Value.Name).Select(pair => pair.Value).ToList();
    }

    /// <summary>
    /// Gets all the component groups for a given subroom.
    /// </summary>
    /// <param name="subroomID">The subroom ID.</param>
    /// <param name="getOnlyGroupsWhereAllMembersInSubroom">if set to <c>true</c> [get only groups where all members in subroom].</param>
    /// <returns>The dictionary of ComponentGroups</returns>
    public Dictionary<string, ComponentGroup> GetSubroomGroups(uint subroomID, bool getOnlyGroupsWhereAllMembersInSubroom = true)
    {
      Dictionary<string, ComponentGroup> subroomGroups = new Dictionary<string, ComponentGroup>();
      // Casting Int64.MaxValue to the type enum acts as a filter that matches every logical
      // component type.
      List<IRoutable> componentsInSubroom = new List<IRoutable>(this.GetLogicalComponentsForSubroom(subroomID, (ELogicalComponentType)Int64.MaxValue));

      // DeviceResources have to be added explicitly, since they derive from ModelResources, not LogicalComponents.
      List<DeviceResource> deviceResources = this.GetDeviceResources(EModelResourceType.NetAvDevice, subroomID);
      deviceResources.AddRange(this.GetDeviceResources(EModelResourceType.IRBlasterDevice, subroomID));
      componentsInSubroom.AddRange(deviceResources);

      if (getOnlyGroupsWhereAllMembersInSubroom)
      {
        List<uint> idsOfComponentsInSubroom = componentsInSubroom.Select(component => component.ID).ToList();

        // A subroom with no components returns no groups, even groups that have no members.
        if (componentsInSubroom.Any())
        {
          bool allMembersWithinSubroom = true;

          // A group is kept only when every member ID is among the subroom's components. A group
          // with no members therefore counts as fully inside.
          foreach (KeyValuePair<string, ComponentGroup> pair in this.ComponentGroups)
          {
            foreach (uint memberID in pair.Value.MemberIDs)
            {
              if (!idsOfComponentsInSubroom.Contains(memberID))
              {
                allMembersWithinSubroom = false;
              }
            }

            if (allMembersWithinSubroom)
            {
              subroomGroups.Add(pair.Value.Name, pair.Value);
            }

            // The flag is reset for each group, so one group that fails does not exclude the
            // groups after it.
            allMembersWithinSubroom = true;
          }
        }
      }
      else
      {
        if (componentsInSubroom.Any())
        {
          foreach (KeyValuePair<string, ComponentGroup> pair in this.ComponentGroups)
          {
            ComponentGroup aSubSetGroup = null;

            // In this mode each group that overlaps the subroom is returned as a new subset group.
            // That group keeps the original name, type and ID but holds only the members found in
            // the subroom.
            foreach (IRoutable component in componentsInSubroom)
            {
              if (pair.Value.ContainsComponentID(component.ID))
              {
                if (aSubSetGroup == null)
                {
                  aSubSetGroup = new ComponentGroup(pair.Value.Name, subroomID, pair.Value.RoutableGroupType, pair.Value.ID, false);
                  subroomGroups.Add(pair.Value.Name, aSubSetGroup);
                }

                aSubSetGroup.AddComponent(component.ID);
              }
            }
          }
        }
      }

      return subroomGroups;
    }

    /// <summary>
    /// Gets all the component groups for a given subroom.
    /// </summary>
    /// <param name="subroomID">The subroom ID.</param>
    /// <returns>The list of ComponentGroups</returns>
    public List<ComponentGroup> GetAllSubroomGroups(uint subroomID)
    {
      List<ComponentGroup> subroomGroups = new List<ComponentGroup>();
      List<uint> subroomComponents = new List<uint>();

      foreach (LogicalComponent logicalComponent in this.GetLogicalComponentsForSubroom(subroomID, (ELogicalComponentType)Int64.MaxValue))
      {
        subroomComponents.Add(logicalComponent.ID);
      }

      // DeviceResources have to be added explicitly, since they derive from ModelResources, not LogicalComponents.
      List<DeviceResource> deviceResources = this.GetDeviceResources(EModelResourceType.NetAvDevice, subroomID);

      foreach (DeviceResource deviceResource in deviceResources)
      {
        subroomComponents.Add(deviceResource.ID);
      }

      foreach (DeviceResource deviceResource in this.GetDeviceResources(EModelResourceType.IRBlasterDevice, subroomID))
      {
        subroomComponents.Add(deviceResource.ID);
      }

      // Every group is returned, so groups with no members in the subroom come back as empty
      // copies.
      foreach (ComponentGroup cg in this.ComponentGroups.Values)
      {
        ComponentGroup nnCg = new ComponentGroup(cg.Name, subroomID, cg.RoutableGroupType, cg.ID, false);
        foreach (uint id in cg.MemberIDs)
        {
          if (subroomComponents.Contains(id))
          {
            nnCg.AddComponent(id);
          }
        }
        subroomGroups.Add(nnCg);
      }

      return subroomGroups;
    }

    /// <summary>
    /// Gets all the component groups for a given subroom having the requested ERoutableType.  
    /// </summary>
    /// <param name="subroomID">The subroom ID.</param>
    /// <param name="routableType">The requested ERoutableType.</param>
    /// <returns>The dictionary of ComponentGroups</returns>
    public Dictionary<string, ComponentGroup> GetSubroomGroupsByRoutableType(uint subroomID, ERoutableType routableType)
    {
      Dictionary<string, ComponentGroup> subroomGroupsByType = new Dictionary<string, ComponentGroup>();

      // GetSubroomGroups is called with its default, so only groups whose members all lie inside
      // the subroom are considered.
      foreach (KeyValuePair<string, ComponentGroup> subroomGroup in this.GetSubroomGroups(subroomID))
      {
        if (subroomGroup.Value.RoutableType == routableType)
        {
          subroomGroupsByType.Add(subroomGroup.Key, subroomGroup.Value);
        }
      }

      return subroomGroupsByType;
    }

    /// <summary>
    /// Gets the ALL routing groups for a given routable type and member with in a subroom
    /// </summary>
    /// <param name="subRoomID">SubRoom ID</param>
    /// <param name="routableType">The routable type.</param>
    /// <returns>A list of rotuong groups</returns>
    public List<ComponentGroup> GetAllRoutingGroupInAtomicSubRoomByRoutableType(uint subRoomID, ERoutableType routableType)
    {
      // This matches on the group's stored SubroomID, not on where its members are, and keeps only
      // routing groups, which are the ones that are not control groups.
      return
        this.ComponentGroups.Values.Where(
          group => group.SubroomID == subRoomID && group.ControlGroup == false && group.RoutableGroupType == routableType).ToList();
    }

    /// <summary>
    /// Gets a list of routing groups in a base/global subroom for a given routable type.
    /// </summary>
    /// <param name="subRoomID">SubRoom ID</param>
    /// <param name="routableType">The routable type.</param>
    /// <returns>A list of component groups</returns>
    public List<ComponentGroup> GetAllRoutingGroupInSubRoomByRoutableType(uint subRoomID, ERoutableType routableType)
    {
      return
        this.GetSubroomGroups(subRoomID).Values.Where(
          group => group.ControlGroup == false && group.RoutableGroupType == routableType).ToList();
    }

    /// <summary>
    /// Checks to make sure all component members are inside the subroom
    /// Applies to all routable types except Devices.  For devices, only checks
    /// that the devices are in the subroom
    /// </summary>
    /// <param name="subroomID">ID of the subroom.</param>
    /// <param name="groupName">Name of the group to check.</param>
    /// <returns>TRUE if all members are in the subroom, FALSE otherwise</returns>
    public bool AllGroupMembersInSpecificSubroom(uint subroomID, string groupName)
    {
      // An unknown group name is treated as satisfying the check.
      if (!this.ComponentGroups.ContainsKey(groupName))
      {
        return true;
      }

      ComponentGroup cg = this.ComponentGroups[groupName];

      // For groups other than Device and AudioInput, each member ID is resolved through its
      // logical component to a physical component, whose position decides containment. A member
      // missing from either dictionary throws.
      if (cg.RoutableType != ERoutableType.Device && cg.RoutableType != ERoutableType.AudioInput)
      {
        foreach (uint id in cg.MemberIDs)
        {
          // Certain component groups contain logical components and device resources.
          // Logical components will not be present in _deviceResources, so need to be handled in conditional.
          // In group boxes all members will be of same type.
          if (!this.Subrooms[subroomID].ContainsPoint((double)this._physicalComponents[this._logicalComponents[id].PhysicalComponentID].X, (double)this._physicalComponents[this._logicalComponents[id].PhysicalComponentID].Y))
          {
            return false;
          }
        }
      }
      else
      {
        foreach (uint id in cg.MemberIDs)
        {
          if (!this.IsDeviceResourceContainedInSubroom(subroomID, id))
          {
            return false;
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Removes the component group member.
    /// </summary>
    /// <param name="logicalComponentID">The logical component ID.</param>
    /// <param name="routableType">Type of the routable.</param>
    private void RemoveComponentGroupMember(uint logicalComponentID, ERoutableType routableType)
    {
      // Both the control groups and the routing groups of this routable type lose the member.
      this.GetGroupsMatchRoutableType(routableType, true).ForEach(cg => { this.RemoveMemberFromGroup(cg, logicalComponentID); });
      this.GetGroupsMatchRoutableType(routableType, false).ForEach(g => { this.RemoveMemberFromGroup(g, logicalComponentID); });
    }

    /// <summary>
    /// Gets the groups matching the routable type.
    /// </summary>
    /// <param name="routableType">Type of the routable.</param>
    /// <param name="controlGroup">The control group.</param>
    /// <returns>A list of component groups which match the criteria.</returns>
    private List<ComponentGroup> GetGroupsMatchRoutableType(ERoutableType routableType, bool controlGroup)
    {
      return
        this.ComponentGroups.Where(pair => this.DoesGroupPairMatchRoutableType(pair, routableType, controlGroup)).Select
          (pair => pair.Value).ToList();
    }

    /// <summary>
    /// Does the group pair match routable type.
    /// </summary>
    /// <param name="pair">The key-value pair.</param>
    /// <param name="routableType">Type of the routable.</param>
    /// <param name="controlGroup">The control group.</param>
    /// <returns><c>true</c> if the group pair matches, <c>false</c> otherwise.</returns>
    private bool DoesGroupPairMatchRoutableType(KeyValuePair<string, ComponentGroup> pair, ERoutableType routableType, bool controlGroup)
    {
      if (pair.Value.RoutableType == routableType)
      {
        // When controlGroup is true only control groups match, and when it is false only groups
        // that are not control groups match.
        return controlGroup ? pair.Value.ControlGroup : pair.Value.ControlGroup == false;
      }

      return false;
    }

    /// <summary>
    /// Removes the member from group.
    /// </summary>
    /// <param name="group">The group.</param>
    /// <param name="memberID">The member identifier.</param>
    private void RemoveMemberFromGroup(ComponentGroup group, uint memberID)
    {
      // The change event fires only when the group actually contained the member.
      if (group.RemoveComponent(memberID))
      {
        this.GroupChangedEvent?.Invoke(this, new GroupChangedEventArgs() { ActionType = ECommonAction.Delete, Group = group, MemberID = memberID });
      }
    }

    /// <summary>
    /// Gets the room channel with the matching name.
    /// </summary>
    /// <param name="channelName">Name of the channel.</param>
    /// <returns>The room channel</returns>
    public RoomChannel GetRoomChannel(string channelName)
    {
      // The first channel with the given name is returned, and null when no channel has it.
      foreach (KeyValuePair<uint, RoomChannel> pair in this._roomChannels)
      {
        if (pair.Value.Name == channelName)
        {
          return pair.Value;
        }
      }

      return null;
    }

    /// <summary>
    /// Gets the room channel with the matching ID.
    /// </summary>
    /// <param name="ID">The identifier.</param>
    /// <returns>The room channel</returns>
    public RoomChannel GetRoomChannel(uint ID)
    {
      // The indexer throws KeyNotFoundException for an unknown ID instead of returning null.
      return this._roomChannels[ID];
    }

    /// <summary>
    /// Gets a list of the room channel names.
    /// </summary>
    /// <returns>List of the room channel</returns>
    public List<string> GetRoomChannelNames()
    {
      List<string> channelNames = new List<string>();

      foreach (KeyValuePair<uint, RoomChannel> pair in this._roomChannels)
      {
        channelNames.Add(pair.Value.Name);
      }

      return channelNames;
    }

    /// <summary>
    /// Gets the room channel names for a given type of channel.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns>a list of room channel names with the specified type</returns>
    public List<string> GetRoomChannelNamesByType(ERoomChannelType type)
    {
      List<string> channelNames = new List<string>();

      foreach (KeyValuePair<uint, RoomChannel> pair in this._roomChannels)
      {
        if (pair.Value.RoomChannelType == type)
        {
          channelNames.Add(pair.Value.Name);
        }
      }

      return channelNames;
    }

    /// <summary>
    /// Gets a list of room channel for a given type. Can specify ordering by name or ID
    /// </summary>
    /// <param name="type">The type.</param>
    /// <param name="orderByName">if set to <c>true</c> [order by name].</param>
    /// <returns>the list of room channels for a given type</returns>
    public List<RoomChannel> GetRoomChannels(ERoomChannelType type, bool orderByName = true)
    {
      if (orderByName)
      {
        // Sorting happens before filtering, so the result comes back ordered by name. Without
        // ordering, the dictionary's own enumeration order is used.
        return
                    this._roomChannels.OrderBy(channelPair => channelPair.Value.Name).Where(
                        channelPair => channelPair.Value.RoomChannelType == type).Select(channelPair => channelPair.Value).ToList();
      }

      return
        this._roomChannels.Where(channelPair => channelPair.Value.RoomChannelType == type).Select(channelPair => channelPair.Value).ToList();
    }


    #endregion

  }

}
