using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Interfaces;
using Model.Interfaces;
using RmrProtocol_V10;
using System.Windows;
using Common.Devices;
using static Common.Utahsystem;

namespace Model
{
	/// <summary>
	/// Class to hold the data about a room.
	/// </summary>
	public partial class PhysicalRoom : ModelNotifyChanged, IRoomModel, IRoomResources, IHaveSubroomModel
	{
        /// <summary>
        /// Moves a physical component within the whole PhysicalRoom (all Subrooms).
        /// NOTE: will create PropreltyObjects in new subrooms
        /// </summary>
        /// <param name="physComponentID">PhysicalComponentID</param>
        /// <param name="newSubroomID">The subroom UID where it is going</param>
        public void MovePhysicalComponentWithinRoom(uint physComponentID, uint newSubroomID)
        {

            // Both the old and new positions are read before anything is changed. They are used to
            // compare which subrooms held the component before the move and which hold it after.
            decimal oldX = _physicalComponents[physComponentID].X;
            decimal oldY = _physicalComponents[physComponentID].Y;
            // get subrooms that are left from where we are moving from
            var oldSubRooms = new List<Subroom>();

            // The new position is one unit right of and below the target subroom's TopLeft corner.
            // For example, with TopLeft at (100, 40) the component lands at (101, 41). The offset
            // keeps the point inside that subroom even when ContainsPoint excludes the boundary.
            decimal newX = (decimal)Subrooms[newSubroomID].TopLeft.X + 1;
            decimal newY = (decimal)Subrooms[newSubroomID].TopLeft.Y + 1;
            // get subrooms that are  where we are moving to (this collection may be useful if we need to lock stuff...but not yet)
            var newSubRooms = new List<Subroom>();

            // A point can fall inside more than one subroom when subrooms overlap. Because of
            // that, both sides of the move are collected as lists rather than as single subrooms.
            foreach (Subroom r in Subrooms.Select(r => r.Value))
            {

                if (r.ContainsPoint((double)oldX, (double)oldY))  // where we are comming from
                {
                    oldSubRooms.Add(r);    // to check if we are also leaving a subroom (no longer inside its boundry)
                }

                if (r.ContainsPoint((double)newX, (double)newY))  // where we are going    // this will tell me if i need to...
                {
                    newSubRooms.Add(r);   // or if we need to syncromize stuff
                }
            }

            // The position is written before property objects are deleted or created. Any
            // ContainsPoint checks made during those calls therefore see the new location.
            _physicalComponents[physComponentID].X = newX;
            _physicalComponents[physComponentID].Y = newY;

            // Find out which logical component belogs to this physical component
            var physCompIDs = new List<uint> { physComponentID };
            // remove Property Objects if we are leaving
            foreach (Subroom s in oldSubRooms)     // from
            {
                // Property objects are deleted only from subrooms that hold the old point and not
                // the new one. Subrooms that cover both points keep their objects.
                if (newSubRooms.Where(r => r.ID == s.ID).Count() <= 0)  // get subroom this new movement is in
                {
                    s.HandleLogicalComponentDeletion(physCompIDs);
                }
            }
            // Create PropereltyObjects if we are going some place new
            // we may need to locate all logicalcomponets within this physical component.
            var allLogicalComponentsForPhysicalComponent = _logicalComponents.Where(r => r.Value.PhysicalComponentID == physComponentID).Select(r => r.Value);
            // A LINQ Where never returns null, so this check always passes. An empty sequence just
            // means no property objects are created.
            if (allLogicalComponentsForPhysicalComponent != null)
            {
                foreach (Subroom s in newSubRooms)      // to
                {
                    // handle the case where we add a physical device to multipe subrooms

                    var oldsubsThatShareZone = oldSubRooms.Where(r => r.ID == s.ID).Count();
                    // Property objects are created only in subrooms that did not already hold the
                    // old point. This avoids creating duplicates where the component stays inside
                    // an overlapping subroom.
                    if (oldsubsThatShareZone <= 0)
                    {
                        // this new subroom was not a subroom earlier.
                        foreach (LogicalComponent logical in allLogicalComponentsForPhysicalComponent)
                        {
                            // add this back
                            s.CreatePropertyObjects(logical);
                        }

                    }
                }
            }
        }


        /// <summary>
        /// iterate through each physical component and based on type 
        /// change the availability state
        /// </summary>
        /// <param name="compType"></param>
        /// <param name="isAvailable"></param>
        internal void ChangeAvailableComponentStatusByType(uint IDofDevice, EPhysicalComponentType compType, bool isAvailable)
        {

            List<PhysicalComponent> physCompList;
            // An IDofDevice of 0 means every physical component of compType is matched, across all
            // devices.
            if (IDofDevice != 0)
            {
                physCompList = _physicalComponents.Where(r => r.Value.DeviceID == IDofDevice && r.Value.CompType == compType).Select(r => r.Value).ToList();
            }
            else
            {
                physCompList = _physicalComponents.Where(r => r.Value.CompType == compType).Select(r => r.Value).ToList();
            }

            // The availability flag is copied down to every logical component of each matched
            // physical component. This keeps a parent and its children in the same state.
            foreach (PhysicalComponent physComp in physCompList)
            {
                physComp.IsAvailable = isAvailable;
               
                var logicalComponentsWithPhysicalInfo =
                    (from r in _logicalComponents where r.Value.PhysicalComponentID == physComp.ID select r.Value).ToList();
                foreach (var logicalCompoent in logicalComponentsWithPhysicalInfo)
                {
                    logicalCompoent.IsAvailable = isAvailable;
                }
            }

        }

        /// <summary>
        /// Returns all logical components in this room.  If logicalType is passed in then only logical components of that type are returned.
        /// </summary>
        /// <param name="logicalType"></param>
        /// <returns></returns>
        public IEnumerable<LogicalComponent> GetLogicalComponents(ELogicalComponentType logType = (ELogicalComponentType)Int64.MaxValue)
        {
            // Int64.MaxValue cast to the enum is the "no filter" sentinel. Only the filtered path
            // is sorted by name; the unfiltered path comes back in dictionary order.
            if (logType != (ELogicalComponentType)Int64.MaxValue)
                return _logicalComponents.Where(pair => pair.Value.LogicalComponentType == logType).OrderBy(pair => pair.Value.Name).Select(pair => pair.Value).ToList();

			return _logicalComponents.Values.ToList();
		}

		/// <summary>
		/// Returns all logical components in this room that are contained in a subroom.
		/// </summary>
		/// <param name="subroomID"></param>
		/// <param name="ltype"></param>
		/// <returns></returns>
		public IEnumerable<LogicalComponent> GetLogicalComponentsForSubroom(uint subroomID, ELogicalComponentType logType = (ELogicalComponentType)Int64.MaxValue)
		{
			// A system room ignores subroomID and returns every logical component. Those are
			// sorted only when a filter is given.
			if (IsSystemRoom)
				return GetLogicalComponents(logType);

			List<LogicalComponent> logicalComps = new List<LogicalComponent>();
			// Find the subroom we are talking about
			if (Subrooms.TryGetValue(subroomID, out Subroom subroom))
			{
				List<uint> physCompsInSubroom = new List<uint>();

				// Find the physical components that are in this subroom
				foreach (KeyValuePair<uint, PhysicalComponent> pair in _physicalComponents)
				{
					// Membership in a subroom is decided by the physical component's position.
					// Logical components have no position of their own and inherit it through
					// PhysicalComponentID.
					if (subroom.ContainsPoint((double)pair.Value.X, (double)pair.Value.Y))
						physCompsInSubroom.Add(pair.Value.ID);
				}

				// Find the logical components that go with these physical components
				foreach (KeyValuePair<uint, LogicalComponent> pair in _logicalComponents)
				{
					if (physCompsInSubroom.Contains(pair.Value.PhysicalComponentID))
					{
						if (logType == (ELogicalComponentType)Int64.MaxValue || logType == pair.Value.LogicalComponentType)	// Filter only if the caller is interested
							logicalComps.Add(pair.Value);
					}
				}
			}

			logicalComps.Sort(SortLogicalComponentsByName);
			return logicalComps;
		}

		public bool IsLogicalComponentContainedInSubroom(uint subroomID, uint logicalComponentID)
		{
			try
			{
				// A missing logical, physical or subroom key throws KeyNotFoundException. That
				// error is logged and reported as "not contained".
				PhysicalComponent physComp = _physicalComponents[_logicalComponents[logicalComponentID].PhysicalComponentID];

				return (Subrooms[subroomID].ContainsPoint((double)physComp.X, (double)physComp.Y));
			}
			catch (Exception ex)
			{
				Slf.LoggerService.GetLogger().Error("[PhysicalRoom][IsLogicalComponentContainedInSubroom] Error {0} ", ex.ToString());
				return false;
			}
		}

		public bool IsPhysicalComponentContainedInSubroom(uint subroomID, uint physicalComponentID)
		{
			try
			{
				return (Subrooms[subroomID].ContainsPoint((double)_physicalComponents[physicalComponentID].X, (double)_physicalComponents[physicalComponentID].Y));
			}
			catch
			{
				return false;
			}
		}

		public bool IsPlinkDeviceContainedInSubroom(uint subroomID, uint plinkDeviceID, PlinkDeviceInfo.PlinkProductID plinkProdID)
		{
			// Only the first physical component matching both the PLink device ID and the product
			// ID is checked. If subroomID is unknown, Subrooms[subroomID] throws, because there is
			// no catch here.
			PhysicalComponent plinkDeviceComponent =
				_physicalComponents
				.Values
				.Where(physCom => (physCom.PLinkDevID == plinkDeviceID && physCom.PLinkProductID == plinkProdID))
				.FirstOrDefault();

			return (plinkDeviceComponent != null && Subrooms[subroomID].ContainsPoint((double)plinkDeviceComponent.X, (double)plinkDeviceComponent.Y));
		}

		public bool IsGatingGroupContainedInSubroom(uint subroomID, uint gatingGroupID)
		{
			return (GetAllSubroomGatingGroups(subroomID).Select(r => r.ID).ToList()).Contains(gatingGroupID);
		}

		public bool IsIRouteableComponentContainedInSubroom(uint subroomID, ERoutableType routableType, uint iRoutableComponentID)
		{
			bool bRetVal = false;
			try
			{
				switch (routableType)
				{
					case ERoutableType.LAM:
					case ERoutableType.Zone:
					case ERoutableType.Occ:
					case ERoutableType.IOConnector:
					case ERoutableType.ExtRelay:
					case ERoutableType.Microphone:
					case ERoutableType.SpeakerPhone:
					case ERoutableType.Preamp:
					case ERoutableType.Stereo1CH:
					case ERoutableType.Stereo2CH:
					case ERoutableType.Mixer4:
					case ERoutableType.BatteryMonitor:
					case ERoutableType.Codec:
					case ERoutableType.OneBtn:
					case ERoutableType.FourBtnStation:
					case ERoutableType.IncMixer:
					case ERoutableType.PresetAtten:
					case ERoutableType.AmplifierChannel:
					case ERoutableType.Tie:
					case ERoutableType.PhantomLight:
					case ERoutableType.Svs_Player:
					case ERoutableType.Svs_Recorder:
					case ERoutableType.Divider:
					case ERoutableType.PlinkLogicLevel:
					case ERoutableType.AvMux:
					case ERoutableType.H323Plink:
					case ERoutableType.XLR_Connector:
					case ERoutableType.UsbDevice:
					case ERoutableType.AVP_Input:
					case ERoutableType.AVP_Output:
						// For all of these types, iRoutableComponentID is taken to be a logical
						// component ID. Its containment follows the owning physical component's
						// position.
						PhysicalComponent comp = _physicalComponents[_logicalComponents[iRoutableComponentID].PhysicalComponentID];
						bRetVal = Subrooms[subroomID].ContainsPoint((double)comp.X, (double)comp.Y);
						break;

					case ERoutableType.InfoRouterOutput:
						// Info router inputs and outputs are device resources rather than logical
						// components. They count as contained when they are among the subroom's
						// resources of the matching kind.
						foreach (DeviceResource outputDevRes in GetDeviceResources(EModelResourceType.OUTPUTDEVICE, subroomID))
						{
							if (outputDevRes.ID == iRoutableComponentID)
							{
								bRetVal = true;
								break;
							}
						}
						break;
					case ERoutableType.InfoRouterInput:
						foreach (DeviceResource inputDevRes in GetDeviceResources(EModelResourceType.INPUTDEVICE, subroomID))
						{
							if (inputDevRes.ID == iRoutableComponentID)
							{
								bRetVal = true;
								break;
							}
						}
						break;
					// Routable types not listed above always report false.
					default:
						break;
				}

			}
			catch (Exception ex)
			{
				Slf.LoggerService.GetLogger().Error("[PhysicalRoom][IsIRouteableComponentContainedInSubroom] Error {0} ", ex.ToString());
				return false;
			}

			return bRetVal;
		}

		/// <summary>
		/// This static is used to sort Logical Components by name.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		static private int SortLogicalComponentsByName(LogicalComponent x, LogicalComponent y)
		{
			// String.CompareTo is culture-sensitive. It throws NullReferenceException if x.Name is
			// null.
			return x.Name.CompareTo(y.Name);
		}

		/// <summary>
		/// Gets the a logical component by ID.
		/// </summary>
		/// <param name="logicialComponentID"></param>
		/// <returns></returns>
		public LogicalComponent GetLogicalComponent(uint logicialComponentID)
		{
			if(_logicalComponents.ContainsKey(logicialComponentID))
			{
				return _logicalComponents[logicialComponentID];
			}
			return null;
		}

		public LogicalComponent GetLogicalComponent(string logicalComponentName)
		{
			return _logicalComponents
				.Where(pair => (pair.Value.Name == logicalComponentName))
				.Select(pair => pair.Value)
				.FirstOrDefault();
		}

		public LogicalComponent GetLogicalComponentByPhysCompID(uint physCompID)
		{
			return _logicalComponents
				.Where(pair => (pair.Value.PhysicalComponentID == physCompID))
				.Select(pair => pair.Value)
				.FirstOrDefault();
		}

		public List<LogicalComponent> GetAllLogicalComponentsByPhysCompID(uint physCompID)
		{
			return _logicalComponents
				.Where(pair => (pair.Value.PhysicalComponentID == physCompID))
				.OrderBy(pair => pair.Value.LogicalComponentType)
				.Select(pair => pair.Value)
				.ToList();
		}

		public List<LogicalComponent> GetAllLogicalComponents(ELogicalComponentType logCompType)
		{
			return _logicalComponents
				.Where(pair => (pair.Value.LogicalComponentType == logCompType))
				.OrderBy(pair => pair.Value.LogicalComponentType)
				.Select(pair => pair.Value)
				.ToList();
		}

        public IEnumerable<string> GetAllLogicalComponentsName()
        {
            return _logicalComponents
                .Select(r => r.Value.Name);
        }

		public IEnumerable<LogicalComponent> GetLogicalComponentsByPhysicalAddress(uint IDofDevice, DeviceInfo.ProductID deviceType,
			uint connectorIndex, ELogicalComponentType connectorType)
		{
			// Some connector types are mapped to a related type before matching. The test below
			// accepts any logical whose type bits are a subset of connectorType, so the enum is
			// treated as bit flags.
			switch (connectorType)
			{
				case ELogicalComponentType.VideoConnector:
				case ELogicalComponentType.VCROVPConnector:
					connectorType = ELogicalComponentType.MatrixVideoConnector;
					break;
				case ELogicalComponentType.AudioConnector:
				case ELogicalComponentType.MatrixAudioConnector:
					connectorType = ELogicalComponentType.AudioConnectorTx;
					break;
				default:
					break;
			}

			return _logicalComponents
				.Where(pair => (
				(pair.Value.IDofDevice == IDofDevice)
				&& (pair.Value.DeviceProductID == deviceType)
				&& (pair.Value.DeviceConnectorIndex == connectorIndex)
				&& (((pair.Value.LogicalComponentType | connectorType) == connectorType))))
				.Select(pair => pair.Value);
		}

		public LogicalComponent GetLogicalComponentFromLocationID(CLocationID locId)
		{
			//Get the logicalcomponentID from match the Locationid object of the logical component object itself
			uint logicalComponentID = Utilities.ModelUtils.GetLogicalComponentIDFromLocID(this, locId);
			return GetLogicalComponent(logicalComponentID);
		}

		public string GetLogicalComponentSubroomName(uint logicalComponentID)
		{
			// Throws KeyNotFoundException for an unknown logical or physical ID. Only atomic
			// subrooms are searched, and the first one holding the position wins.
			PhysicalComponent physComp = _physicalComponents[_logicalComponents[logicalComponentID].PhysicalComponentID];

			foreach (Subroom r in GetAtomicSubroomList())
			{
				if (r.ContainsPoint((double)physComp.X, (double)physComp.Y))
					return r.Name;
			}

			// "?" is returned when no atomic subroom holds the component's position.
			return "?";
		}

		#region Model Functions

		/// <summary>
		/// Synchronizes the logical components of two physical components based on the source and destination
		/// physical component IDs provided.
		/// </summary>
		public bool SynchronizeComponents(uint sourceComponentID, uint destinationComponentID)
		{
			// Source and destination logicals are paired by position after ordering by
			// LogicalComponentType. This pairing only matches up when both physical components
			// have the same set of logical types. If the destination has fewer logicals,
			// destLogicals[counter] throws ArgumentOutOfRangeException.
			List<LogicalComponent> sourceLogicals =
				_logicalComponents
				.Where(pair => pair.Value.PhysicalComponentID == sourceComponentID)
				.OrderBy(pair => pair.Value.LogicalComponentType)
				.Select(pair => pair.Value)
				.ToList();

			List<LogicalComponent> destLogicals =
				_logicalComponents
				.Where(pair => pair.Value.PhysicalComponentID == destinationComponentID)
				.OrderBy(pair => pair.Value.LogicalComponentType)
				.Select(pair => pair.Value)
				.ToList();

			// log cross-points and device resources

			/*
			 * Ok, so this may need some clarification.
			 * For subrooms that share the same physical device: when I poll for pairings, subrooms only sync the LogicalComponent and not the device resources.
			 * this causes an error because the device resources are never iterated over. 
			 */
			
			for (int counter=0; counter < sourceLogicals.Count; counter++)
            {
                List<Subroom> subroomsContainingPhysComp = new List<Subroom>();
                foreach(var subroomInBuilding in Subrooms)
                {
                    // Subroom ID 10001 is always synced with the source's subrooms, even when it
                    // does not hold the source's position.
                    if(subroomInBuilding.Value.ContainsPoint((double)_physicalComponents[sourceComponentID].X, (double)_physicalComponents[sourceComponentID].Y) || subroomInBuilding.Value.ID == 10001)
                    {
                        subroomsContainingPhysComp.Add(subroomInBuilding.Value);
                    }
                }
                foreach (Subroom subroom in subroomsContainingPhysComp)
                {
                    subroom.SynchronizeComponents(sourceLogicals[counter].ID, destLogicals[counter].ID);
                }
			}

			// Group membership is copied only after every subroom has synced. Each destination
			// logical joins every ComponentGroup that holds its paired source logical.
			for (int counter = 0; counter < sourceLogicals.Count; counter++)
			{
				foreach (ComponentGroup compGroup in ComponentGroups.Values.Where(r => r.HasComponent(sourceLogicals[counter].ID)).ToList())
				{
					compGroup.AddComponent(destLogicals[counter].ID);
				}
			}
			return true;
		}

		internal void SynchronizeDeviceResources(uint sourceDeviceResourceID, uint destDeviceResourceID)
		{
			// Nothing is done unless both resource IDs exist.
			if (!_deviceResources.ContainsKey(sourceDeviceResourceID) || !_deviceResources.ContainsKey(destDeviceResourceID))
				return;

			foreach (var subroomInBuilding in Subrooms)
			{
				subroomInBuilding.Value.SynchronizeDeviceResources(sourceDeviceResourceID, destDeviceResourceID);
			}

			foreach (ComponentGroup compGroup in ComponentGroups.Values.Where(r => r.HasComponent(_deviceResources[sourceDeviceResourceID].ID)).ToList())
			{
				compGroup.AddComponent(_deviceResources[destDeviceResourceID].ID);
			}
		}

		internal void SynchronizeGPIOPins(uint sourcePinID, uint destinationPinID)
		{
			// First make sure this source ID isn't used in a divider; if it is we should be handling this elsewhere
			foreach (KeyValuePair<uint, Divider> pair in _dividers)
			{
				// A pin used by a divider is remapped on that divider only, and the method returns
				// without syncing any subroom. Only the first divider found is changed.
				if (pair.Value.GPIOPinID == sourcePinID)
				{
					pair.Value.GPIOPinID = destinationPinID;
					return;
				}
			}

			// Subroom button syncing runs only for pins that exist in this room.
			if (_gpioPins.ContainsKey(sourcePinID))
			{
				// Buttons
				foreach (Subroom subroomInBuilding in Subrooms.Values)
				{
					subroomInBuilding.SynchronizeGPIOPins(sourcePinID, destinationPinID);
				}
			}
		}

		internal void SynchronizeCrosspoints(Dictionary<uint, uint> physCompPairs, Dictionary<uint, uint> devResourcePairs)
		{
			Dictionary<uint, uint> logicalCompPairs = new Dictionary<uint, uint>();

			foreach (KeyValuePair<uint, uint> pair in physCompPairs)
			{
				List<LogicalComponent> sourceList = GetAllLogicalComponentsByPhysCompID(pair.Key);
				List<LogicalComponent> destList = GetAllLogicalComponentsByPhysCompID(pair.Value);

				// Logicals are paired by index after ordering by type, as in
				// SynchronizeComponents. A source ID that shows up in two pairs makes
				// Dictionary.Add throw ArgumentException.
				for (int loop = 0; loop < sourceList.Count; loop++)
				{
					logicalCompPairs.Add(sourceList[loop].ID, destList[loop].ID);
				}
			}

			// Walk through each and synchronize them as necessary
			foreach (Subroom subroom in Subrooms.Values)
			{
				subroom.SynchronizeCrosspoints(logicalCompPairs, devResourcePairs);
			}
		}
		#endregion
	}
}
