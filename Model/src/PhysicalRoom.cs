/*
 * Holds one room's layout and contents: subrooms, dividers, physical and logical components,
 * component groups and boxes, room channels, device resources, gating groups, scheduled events,
 * macros, controllers, output references and event actions. A room is built in one of two ways:
 * from its dimensions and a divider count, which lays out a base subroom plus every single and
 * combined span between dividers, or from a CPhysicalRoom message, which copies each stored
 * collection and the next-ID counters. Subroom queries classify subrooms as atomic or combination
 * by checking whether any divider's X coordinate falls inside them. Event actions are kept twice,
 * as strings and as CCommand objects, under the same (event type, event id) key. The sync methods
 * pull mixers, IO groups and colored boxes from another room and then raise PhysRoomChangedEvent
 * so listeners refresh the subroom.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using Common;
using Common.Interfaces;
using Model.Properties;
using PhysicalComponent = Model.PhysicalComponent;
using RmrProtocol_V10;
using Common.Devices;
using static Common.Utahsystem;

namespace Model
{
	[DebuggerDisplay("Name: {Name,nq}")]
	public partial class PhysicalRoom : ModelNotifyChanged, IRoomModel, Model.Interfaces.IRoomResources, Model.Interfaces.IHaveSubroomModel
	{
		#region Event and Delegate Definitions

        public event DividerAddedDelegate DividerAdded;

        public event DividerRemovedDelegate DividerRemoved;

		public event PhysicalComponentAddedDelegate PhysicalComponentAdded;

		public event PhysicalComponentRemovedDelegate PhysicalComponentRemoved;

		public event PhysicalComponentModifiedDelegate PhysicalComponentModified;

		public event PhysicalComponentRenamedDelegate PhysicalComponentRenamed;

		public event ObjectNameChangedDelegate ObjectNameChanged;
		
        public event DeviceResourceRemovedDelegate DeviceResourceRemoved;

        public event RoomChangedEventDelegate PhysRoomChangedEvent;

        public event GroupChangedEventDelegate GroupChangedEvent;
		#endregion
		#region Member Variables
		/// <summary>
		/// Horizontal spacing used when the layout constructor places default dividers; every span
		/// except the last is this wide, and the last stretches to Width.
		/// </summary>
		private const double DIVIDER_OFFSET = 50;
        private string _name;
		private readonly Dictionary<uint, PhysicalComponent> _physicalComponents;
		private readonly Dictionary<uint, LogicalComponent> _logicalComponents;
		private readonly Dictionary<uint, Divider> _dividers;	
		private readonly Dictionary<uint, RoomChannel> _roomChannels;
		private readonly Dictionary<uint, DeviceResource> _deviceResources;
		private readonly Dictionary<uint, GatingGroup> _gatingGroups;
		private readonly Dictionary<CLocationID, CameraPreset> _cameraPresets;
		private readonly Dictionary<uint, ScheduledEvent> _scheduledEvents;
		/// <summary>
		/// Maps ID_One to ID_Two for each pair loaded from the message's MicDanteLinks; not
		/// readonly, unlike the other collections.
		/// </summary>
		private Dictionary<uint, uint> _micDanteLinking;
		private readonly Dictionary<uint, GPIOPin> _gpioPins;
		private MacroContainer _macros;
		private readonly Dictionary<uint, OutputRef> _outputRefs;
        private readonly List<Controller> _controllers;

        private readonly string[] NEW_BASE_PARTITION_NAMES = new string[] {"A","B","C","D","E","F","G",
			"H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W"};
		private readonly string NEW_BASE_PARTITION_SEED = ExtConstants.PARTITION_BASE_NAME_SEED;
		
		/// <summary>
		/// Event actions in string form, keyed by (event type, event id); _eventActionsCmds holds
		/// the CCommand form under the same keys, and DeleteEventAction removes a key from both.
		/// </summary>
		protected Dictionary<KeyValuePair<EEventType, uint>, string> _eventActions = new Dictionary<KeyValuePair<EEventType, uint>, string>();
		protected Dictionary<KeyValuePair<EEventType, uint>, CCommand> _eventActionsCmds = new Dictionary<KeyValuePair<EEventType, uint>, CCommand>();

		#endregion
		
		#region Constructor

		// Default constructor
		public PhysicalRoom() { 
            Subrooms = new Dictionary<uint, Subroom>();
            _physicalComponents = new Dictionary<uint, PhysicalComponent>();
            ComponentGroups = new Dictionary<string, ComponentGroup>();
            ComponentBoxes = new Dictionary<uint, ComponentBox>();
            _logicalComponents = new Dictionary<uint, LogicalComponent>();
            _roomChannels = new Dictionary<uint, RoomChannel>();
            _deviceResources = new Dictionary<uint, DeviceResource>();
            _gatingGroups = new Dictionary<uint, GatingGroup>();
            _cameraPresets = new Dictionary<CLocationID, CameraPreset>();
            _scheduledEvents = new Dictionary<uint, ScheduledEvent>();
            _micDanteLinking = new Dictionary<uint, uint>();
            _macros = new MacroContainer();
            _gpioPins = new Dictionary<uint, GPIOPin>();
            _controllers = new List<Controller>();
            _outputRefs = new Dictionary<uint, OutputRef>();
            
        
            //Default Next IDs for new object - overridden for existing rooms
            NextSubroomID = 1;
            // These counters start at 1 for a new room; the message constructor replaces each one
            // with the counter stored in the message.
            NextPhysicalComponentID = 1;
            NextDividerID = 1;
            NextIRoutableID = 1;
            NextGatingGroupID = 1;
            NextScheduledEventID = 1;
            NextOutputRefID = 1;
            NextColoredBoxID = 1;

            _dividers = new Dictionary<uint, Divider>();
        }

        /// <summary>
        /// gpioPinIDs must hold at least numDividers entries, because divider n takes gpioPinIDs[n
        /// - 1]. Trace for numDividers = 2, Width = 200, Height = 100: the base subroom covers
        /// 0..200; the atomic subrooms are 0..50, 50..100 and 100..200, with dividers at X = 50 and
        /// X = 100; the combinations are 0..100 and 50..200. That gives six subrooms in all.
        /// </summary>
        public PhysicalRoom(uint ID, double height, double width, string name, 
            int numDividers, List<uint> gpioPinIDs, bool ABCNaming, int orderIndex, bool isSystemRoom = false) : this()
        {
            this.ID = ID;
            Height = height;
            Width = width;
            _name = name;
            IsSystemRoom = isSystemRoom;
            Point topLeft = new Point(0, 0);
            Point bottomRight = new Point(Width, Height);
            // The base subroom spans the whole room, from (0,0) to (Width,Height), and is added
            // before any divider subrooms.
            string defaultName = GetUniquePartitionName();

            AddSubroom(topLeft, bottomRight, defaultName, true);
            OrderIndex = orderIndex;

            if (numDividers > 0)
            {
                Point newPoint1 = new Point(0, 0);
                Point newPoint2 = new Point(0, Height - 1);
                // Indexed by count2 when ABCNaming is set, so the string must have more characters
                // than numDividers + 1.
                string nameExt = Resources.AddRoomSubroomNameStringABC;

                for (int count = 1; count <= numDividers + 1; count++)
                {
                    // Each pass starts where the previous atomic span ended, so the spans tile the
                    // room from left to right with no gaps.
                    newPoint1.X = newPoint2.X;
                    newPoint2.X += DIVIDER_OFFSET;

                    // On the final pass the atomic span is stretched to the room's right edge,
                    // whatever the 50-unit steps left over.
                    if (count == numDividers + 1)
                    {
                        newPoint2.X = Width;
                    }

                    defaultName = GetUniquePartitionName();

                    uint dividerID = NextDividerID++;

                    AddSubroom(newPoint1, newPoint2, defaultName);

                    // Only the first numDividers spans get a divider, placed on their right edge;
                    // the last span has no divider after it.
                    if (count <= numDividers)
                    {
                        _dividers.Add(dividerID, new Divider(dividerID,
                            Resources.DividerNameString + " " + count, 0, 0, new Point(newPoint2.X, 0),
                            new Point(newPoint2.X, Height - 1), gpioPinIDs[count - 1], true, false, false));
                    }

                    // Point is a struct, so these copies can grow to the right without moving the
                    // atomic span's corners.
                    Point newPoint1b = newPoint1;
                    Point newPoint2b = newPoint2;
                    string prefix2b = defaultName;

                    // Builds every combined span that starts at this atomic span's left edge and
                    // reaches one or more spans further right.
                    for (int count2 = count + 1; count2 <= numDividers + 1; count2++)
                    {
                        // Skips the span from the left edge to the last atomic span, because that
                        // is the whole room and the base subroom already covers it.
                        if (count != 1 || count2 != numDividers + 1)
                        {
                            newPoint2b.X += DIVIDER_OFFSET;

                            if (count2 == numDividers + 1)
                            {
                                newPoint2b.X = Width;
                            }

                            if (ABCNaming)
                            {
                                prefix2b = prefix2b + "_" + nameExt[count2];
                            }
                            else
                            {
                                prefix2b = prefix2b + "_" + count2;
                            }

                            // Combination names are the room name plus the growing prefix, for
                            // example the first atomic name followed by "_" and a letter or number
                            // for each span it reaches; atomic subrooms keep the bare partition
                            // name.
                            AddSubroom(newPoint1b, newPoint2b, _name + " " + prefix2b);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Create a room from a room message
        /// </summary>
        /// <param name="cPhysRoom"></param>
        public PhysicalRoom(CPhysicalRoom cPhysRoom, Kernel.GetRoomChannelNamesDelegate getRoomChannelNamesDelegate, ICommandConsumer commandConsumer) : this()
        {
            // Dictionary.Add is used for every collection below, so a message with duplicate IDs
            // (or duplicate component group names) throws ArgumentException.
            _name = cPhysRoom.Name;
            ID = cPhysRoom.ID;
            IsSystemRoom = cPhysRoom.IsSystemRoom;
            Height = cPhysRoom.Height;
            Width = cPhysRoom.Width;
            OrderIndex = cPhysRoom.OrderIndex;
            NextDividerID = cPhysRoom.NextDividerID;
            NextPhysicalComponentID = cPhysRoom.NextPhysicalComponentID;
            NextGatingGroupID = cPhysRoom.NextGatingGroupID;
            NextIRoutableID = cPhysRoom.NextRoutableID;
            NextScheduledEventID = cPhysRoom.NextScheduledEventID;
            NextSubroomID = cPhysRoom.NextSubroomID;
            NextOutputRefID = cPhysRoom.NextOutputRefID;
            NextColoredBoxID = cPhysRoom.NextColoredBoxID;
             
            foreach (CSubroom pSubroom in cPhysRoom.Subrooms)
            {
                Subroom subroom = new Subroom(pSubroom, this, commandConsumer);
                if (subroom != null)
                {
                    Subrooms.Add(subroom.ID, subroom);
                    // Each loaded subroom is subscribed to SRm_SubroomChangedEvent so its changes
                    // reach this room.
                    subroom.SubroomChangedEvent += SRm_SubroomChangedEvent;
                }
            }


            foreach (CPhysicalComponent cPhysComp in cPhysRoom.PhysicalComponents)
            {
                PhysicalComponent physComp = new PhysicalComponent(cPhysComp.ID,
                    (EPhysicalComponentType) cPhysComp.PhysicalComponentType, cPhysComp.Name, cPhysComp.SecondaryName,
                    cPhysComp.X,
                    cPhysComp.Y, (DeviceInfo.ProductID) cPhysComp.DeviceType, cPhysComp.IDofDevice,
                    (int)cPhysComp.DeviceConnectorIndex, cPhysComp.PLinkDeviceID,
                    (PlinkDeviceInfo.PlinkProductID) cPhysComp.PlinkProductID, cPhysComp.PlinkVirtualConnectorIndex,
                    cPhysComp.CardID, cPhysComp.CardIndex, cPhysComp.IsEnabled, (int)cPhysComp.DanteConnectorNumber,
                    (int)cPhysComp.DanteIndex, cPhysComp.IsAvailable);
                if (physComp != null)
                {
                    _physicalComponents.Add(physComp.ID, physComp);
                }
            }

            foreach (CLogicalComponent cLogComp in cPhysRoom.LogicalComponents)
            {
                // This condition added to handle invalid CR files created with version <= V9.0
                if (cLogComp.PlinkProductID == (int)PlinkDeviceInfo.PlinkProductID.VERSIPORT)
                {
                    // For VERSIPORT components, any type other than INPUT, OUTPUT or INVALID is
                    // rewritten to INPUT before the LogicalComponent is built.
                    switch (cLogComp.LogicalComponentType)
                    {
                        case (ulong)ELogicalComponentType.INPUT:
                        case (ulong)ELogicalComponentType.OUTPUT:
                        case (ulong)ELogicalComponentType.INVALID:
                            break;
                        default:
                            cLogComp.LogicalComponentType = (ulong) ELogicalComponentType.INPUT;
                            break;
                    }
                }

                LogicalComponent logComp = new LogicalComponent(cLogComp);
                if (logComp != null)
                {
                    _logicalComponents.Add(logComp.ID, logComp);
                }
            }
            
            foreach (CDivider cDivider in cPhysRoom.Dividers)
            {
                Divider divider = new Divider(cDivider.ID, cDivider.Name, 0, 0,
                    new Point((double)cDivider.Left, (double)cDivider.Top),
                    new Point((double)cDivider.Right, (double)cDivider.Bottom), cDivider.GPIOPinID,
                    cDivider.DividerOpenOnHigh, cDivider.FixedState, cDivider.DefaultClosed);
                
                if (divider != null)
                {
                    _dividers.Add(divider.ID, divider);
                }
            }
            
            foreach (CComponentGroup cCompGroup in cPhysRoom.ComponentGroups)
            {
                var cg = new ComponentGroup(cCompGroup);
                // Component groups are keyed by name rather than ID.
                ComponentGroups.Add(cg.Name, cg);
            }

            foreach (CComponentBox cCompBox in cPhysRoom.ComponentBox)
            {
                var cb = new ComponentBox(cCompBox);
                ComponentBoxes.Add(cb.ID, cb);
            }

            foreach (CRoomChannel cRoomChannel in cPhysRoom.RoomChannels)
            {
                // pass instance with empty name and let the Kernel's delegate load it up from room config
                _roomChannels.Add(cRoomChannel.ID, new RoomChannel(cRoomChannel.KernelChannelID, cRoomChannel.ID, (ERoomChannelType)cRoomChannel.RoomChannelType,
                    cRoomChannel.IsChannelOwner, getRoomChannelNamesDelegate, string.Empty));
            }

            foreach (CDeviceResource cDeviceResource in cPhysRoom.DeviceResources)
            {
                var dr = new DeviceResource(cDeviceResource);
                _deviceResources.Add(dr.ID, dr);
            }

            foreach (CGatingGroup cGatingGroup in cPhysRoom.GatingGroups)
            {
                var gg = new GatingGroup(cGatingGroup);
                _gatingGroups.Add(gg.ID, gg);
            }
            foreach (CTimedEvent cScheduledEvent in cPhysRoom.TimedEvents)
            {
                var se = new ScheduledEvent(cScheduledEvent);
                _scheduledEvents.Add(se.ID, se);
            }

            //for backward compatibility
            _eventActions.Clear();
            // Each entry is stored in both forms. AddEventAction ignores keys it already has, so
            // when the message repeats a key, the first entry wins.
            foreach (CEventAction cEventAction in cPhysRoom.EventAction)
            {
                //we should keep both formats of command in memory until we get rid of old format 
                AddEventAction((EEventType)cEventAction.EventType, cEventAction.EventID, cEventAction.Cmd);
                AddEventAction((EEventType)cEventAction.EventType, cEventAction.EventID, cEventAction.EventCommand);
            }

            if (_micDanteLinking == null)
            {
                _micDanteLinking = new Dictionary<uint, uint>();
            }			
            foreach (CIDPair pair in cPhysRoom.MicDanteLinks)
            {
                _micDanteLinking.Add(pair.ID_One, pair.ID_Two);
            }
            foreach (CMacro cMacro in cPhysRoom.Macros)
            {
                Macro macro = new Macro(cMacro);
                if (macro != null)
                {
                    _macros.Add(macro);
                }
            }
            foreach (CController cController in cPhysRoom.Controllers)
            {
                _controllers.Add(new Controller(cController));
            }

            foreach (COutputRef cOutputRef in cPhysRoom.OutputRefs)
            {
                _outputRefs.Add(cOutputRef.ID, new OutputRef(cOutputRef));
            }
        }
		#endregion
		
		#region Accessors

		public uint ID { get; set; }

        public bool IsSystemRoom { get; }

        public double Height { get; set; }

        public double Width { get; set; }

        public string Name
        {
            get { return _name; }
            set
            {
                // Only a real change updates the base subroom and raises PropertyChanged.
                if (_name != value)
                {
                    _name = value;

                    // need to sync name of base subroom to prevent it becoming a non-persisted, non-empty system subroom
                    foreach(KeyValuePair<uint, Subroom> rm in Subrooms)
                    {
                        // Only the first base subroom found is renamed; the loop stops there.
                        if(rm.Value.IsBaseSubroom)
                        {
                            rm.Value.Name = value;
                            break;
                        }
                    }
                    RaisePropertyChanged("Name");
                }
            }
        }

        public int OrderIndex { get; set; }
        
        /// <summary>
        /// All Subrooms in the room
        /// </summary>
        public Dictionary<uint, Subroom> Subrooms { get; }

        public Dictionary<string, ComponentGroup> ComponentGroups { get; set; }

        public Dictionary<uint, ComponentBox> ComponentBoxes { get; set; }

	    /// <summary>
	    /// Sorted by name on each enumeration, so after SetMacros replaces the container, the next
	    /// read reflects the new container.
	    /// </summary>
	    public IEnumerable<Macro> Macros => _macros.OrderBy(m => m.Name);

	    public void SetMacros(MacroContainer macros)
		{
			_macros = macros;
		}


		//IRoomResources implementation
		IDictionary<uint, IEnumerable<AudioConfiguration>> Model.Interfaces.IRoomResources.RoomAudioConfigurations
		{
			get
			{
			    // Builds a new dictionary on every read: one entry per subroom ID, holding that
			    // subroom's audio configurations as a name-sorted list.
			    Dictionary<uint, IEnumerable<AudioConfiguration>> audioConfigs = new Dictionary<uint, IEnumerable<AudioConfiguration>>();
			    foreach (KeyValuePair<uint, Subroom> sRom in Subrooms)
			    {
			        audioConfigs.Add(sRom.Key, sRom.Value.AudioConfigs.Values.OrderBy(ac => ac.Name).ToList());
			    }
			    return audioConfigs;
			}
		}

		//IRoomResources implementation
		IDictionary<uint, IEnumerable<Preset>> Model.Interfaces.IRoomResources.RoomPresets
		{
			get
			{
			    // Same shape as RoomAudioConfigurations, built from each subroom's presets.
			    Dictionary<uint, IEnumerable<Preset>> presets = new Dictionary<uint, IEnumerable<Preset>>();
			    foreach (KeyValuePair<uint, Subroom> sRom in Subrooms)
			    {
			        presets.Add(sRom.Key, sRom.Value.Presets.Values.OrderBy(p => p.Name).ToList());
			    }
			    return presets;
			}
		}

		/*
		 *Check that all the component groups in the runningroom are actually contained
		 *by the candidate roominstance.
		 */
		public List<ComponentGroup> RefineCompGroupInSubroom(List<ComponentGroup> listGroupInSubroom)
		{
			// A running group is kept when a room group has the same ID and the same number of
			// member IDs; the members themselves are not compared. The result follows the order of
			// the room's groups.
			List<ComponentGroup> result = new List<ComponentGroup>();
			foreach (ComponentGroup gp_room in GetAllComponentGroupsToList().ToList()) 
			 {
				foreach (ComponentGroup gp_running in listGroupInSubroom)
				{
					if (gp_room.ID == gp_running.ID && gp_room.MemberIDs.Count == gp_running.MemberIDs.Count)
					{
						 result.Add(gp_running);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Does not overwrite: if the key already exists, the new command is ignored. Use
		/// UpdateEventAction to replace one.
		/// </summary>
		public void AddEventAction(EEventType eType, uint eventId, string command)
		{
			KeyValuePair<EEventType, uint> eventPair = new KeyValuePair<EEventType, uint>(eType, eventId);
			if (!_eventActions.ContainsKey(eventPair))
				_eventActions.Add(eventPair, command);
		}
		public void AddEventAction(EEventType eType, uint eventId, CCommand command)
		{
			KeyValuePair<EEventType, uint> eventPair = new KeyValuePair<EEventType, uint>(eType, eventId);
			if (!_eventActionsCmds.ContainsKey(eventPair))
				_eventActionsCmds.Add(eventPair, command);
		}
		public void DeleteEventAction(EEventType eType, uint eventId)
		{
			KeyValuePair<EEventType, uint> eventPair = new KeyValuePair<EEventType, uint>(eType, eventId);
			if (_eventActions.ContainsKey(eventPair))
				_eventActions.Remove(eventPair);
			if (_eventActionsCmds.ContainsKey(eventPair))
				_eventActionsCmds.Remove(eventPair);
			
		}
		/// <summary>
		/// Returns null when no string action is stored for the pair.
		/// </summary>
		public string GetEventAction(EEventType eType, uint eventId)
		{
			KeyValuePair<EEventType, uint> eventPair = new KeyValuePair<EEventType, uint>(eType, eventId);
			if (_eventActions.ContainsKey(eventPair))
				return _eventActions[eventPair];
			else
				return null;
		}
		public CCommand GetEventActionCmd(EEventType eType, uint eventId)
		{
			KeyValuePair<EEventType, uint> eventPair = new KeyValuePair<EEventType, uint>(eType, eventId);
			if (_eventActionsCmds.ContainsKey(eventPair))
				return _eventActionsCmds[eventPair];
			else
				return null;
		}
		/// <summary>
		/// Overwrites an existing string action or adds a new one.
		/// </summary>
		public void UpdateEventAction(EEventType eType, uint eventId, string command)
		{
			KeyValuePair<EEventType, uint> eventPair = new KeyValuePair<EEventType, uint>(eType, eventId);
			if (_eventActions.ContainsKey(eventPair))
				_eventActions[eventPair] = command;
			else
				AddEventAction(eType, eventId, command);
		}
		/// <summary>
		/// A null command is ignored, so this overload cannot clear a stored CCommand;
		/// DeleteEventAction does that.
		/// </summary>
		public void UpdateEventAction(EEventType eType, uint eventId, CCommand command)
		{
			if (command != null)
			{
				KeyValuePair<EEventType, uint> eventPair = new KeyValuePair<EEventType, uint>(eType, eventId);
				if (_eventActionsCmds.ContainsKey(eventPair))
					_eventActionsCmds[eventPair] = command;
				else
					AddEventAction(eType, eventId, command);
			}
		}
		public List<Subroom> GetAllSubrooms()
		{
			return Subrooms.Values.ToList();
		}
        /// <summary>
        /// returns all subrooms left to right
        /// </summary>
        /// <returns></returns>
		public List<Subroom> GetSubroomsLeftToRight()
		{
			return SortSubroomsLeftToRight(Subrooms.Values.ToList());
		}

		public List<uint> GetSubroomIDs()
		{
			return Subrooms.Keys.ToList();
		}
		
		public List<String> GetSubroomNameList()
		{
			List<string> names = new List<string>();
			// A single subroom is returned as is, without the left-to-right sort.
			if (Subrooms.Count == 1)
			{
				names.Add(Subrooms.First().Value.Name);
				return names;
			}
			else
			{
				names = SortSubroomsLeftToRight(Subrooms.Values.ToList()).Select(subroom => subroom.Name).ToList();
				
				return names;
			}
			
		}

		/// <summary>
		/// GetAtomicSubroomNameList
		/// </summary>
		/// <returns></returns>
		public List<string> GetAtomicSubroomNameList()
		{
			return GetAtomicSubroomList().Select(subroom => subroom.Name).ToList();
		}

		/// <summary>
		/// GetAtomicSubroomList
		/// </summary>
		/// <returns></returns>
		public List<Subroom> GetAtomicSubroomList()
		{
			// A subroom counts as atomic when its ContainsPoint accepts no divider's X at Y = 1.
			// With no dividers, every subroom, the base one included, is returned.
			bool containsDivider = false;
			List<Subroom> listSubrooms = new List<Subroom>();
			
			foreach (KeyValuePair<uint, Subroom> subrm in Subrooms)
			{
				foreach(KeyValuePair<uint, Divider> div in _dividers)
				{
					if (subrm.Value.ContainsPoint(div.Value.TopLeft.X, 1))
					{
						containsDivider = true;
						break;
					}
				}
				
				if(containsDivider == false)
				{
					listSubrooms.Add(subrm.Value);
				}
				// Reset for the next subroom, because the flag is declared outside the loop.
				containsDivider = false;
			}
			return SortSubroomsLeftToRight(listSubrooms);
		}

		/// <summary>
		/// Gets all combination subrooms. Can include or exclude the base subroom.
		/// </summary>
		/// <returns></returns>
		public List<Subroom> GetCombinationSubroomList(bool includeBaseSubroom = true)
		{
			// The mirror of GetAtomicSubroomList: keeps subrooms that contain at least one
			// divider's X at Y = 1.
			bool containsDivider = false;
			List<Subroom> listSubrooms = new List<Subroom>();
			
			foreach (KeyValuePair<uint, Subroom> subrm in Subrooms)
			{
				foreach(KeyValuePair<uint, Divider> div in _dividers)
				{
					if (subrm.Value.ContainsPoint(div.Value.TopLeft.X, 1))
					{
						containsDivider = true;
						break;
					}
				}
				if(containsDivider == true)
				{
					// strip out the base subroom
					if((subrm.Value.IsBaseSubroom && includeBaseSubroom) || !subrm.Value.IsBaseSubroom)
						listSubrooms.Add(subrm.Value);
				}
				containsDivider = false;
			}
			return SortSubroomsLeftToRight(listSubrooms);

		}

		public Subroom GetBaseSubroom()
		{
			// Returns null when no subroom is marked as base.
			return Subrooms.Where(pair => pair.Value.IsBaseSubroom).Select(pair => pair.Value).FirstOrDefault();
		}

		public Subroom GetSubroom(string roomName)
		{
			foreach(KeyValuePair<uint, Subroom> pair in Subrooms)
			{
				// Exact, case-sensitive name match; the first match in dictionary order is
				// returned, or null if none matches.
				if(pair.Value.Name == roomName)
				{
					return pair.Value;
				}
			}
			return null;
		}

		public string GetSubroomName(uint ID)
		{
			// Returns string.Empty rather than null when no subroom has the ID.
			var subroom = Subrooms.Where(r => r.Value.ID == ID).Select(r => r.Value).FirstOrDefault();

			if (subroom != null)
				return subroom.Name;
			else
				return string.Empty;
		}

		public Subroom GetSubroomId(long subroomID)
		{
			// Scans the values by ID instead of using the dictionary key; returns null when
			// nothing matches.
			return Subrooms.Where(r => r.Value.ID == subroomID).Select(r => r.Value).FirstOrDefault();
		}
		
	
		public void ReplaceMixerBlockAndBoundaryBox(PhysicalRoom physRoom, uint subroomID)
		{
			// Mixers and IO groups are synced first, then colored boxes, and only then is the
			// PartialSubroomRefresh event raised, so listeners see the finished state.
			SyncAllMixerFromRunningRoom(physRoom, subroomID);
			SyncAllBoundaryBoxFromRunningRoom(physRoom);
			PhysRoomChangedEvent?.Invoke(ID, subroomID, 0, PhysRoomModifiedEventType.PartialSubroomRefresh);
		}

		/// <summary>
		/// Synchronizes the colored boxes from runningRoom in proper control room.
		/// Including boundary and background colored box from one room to another.
		/// </summary>
		/// <param name="physRoom">The physical room</param>
		private void SyncAllBoundaryBoxFromRunningRoom(PhysicalRoom physRoom)
		{
			var coloredBoxesCollection = physRoom.ComponentBoxes.Values;

			// Every box is dropped and rebuilt from the source room through AddColoredBox, keeping
			// each box's ID, subroom, color and opacity.
			ComponentBoxes.Clear();
			
			foreach(ComponentBox cb in coloredBoxesCollection)
			{
				AddColoredBox(cb.ID, cb.Name, cb.SubroomID, cb.BackgroundColor, cb.Opacity);
			}
		
			// Copied after the adds, so this room's counter ends up equal to the source room's.
			this.NextColoredBoxID = physRoom.NextColoredBoxID;
		}

		private void SyncAllMixerFromRunningRoom(PhysicalRoom room, uint subroomID)
		{
		    //Remove
		    GetSubroom(subroomID);
		    // All mixers in the room are compared, not only those of subroomID.
		    List<PhysicalComponent> physicalSubroomMixers = this.GetAllPhysicalComponents(EPhysicalComponentType.AUDIO_MIXER);
		    List<PhysicalComponent> runSubroomMixers = room.GetAllPhysicalComponents(EPhysicalComponentType.AUDIO_MIXER);
		    var runIds = runSubroomMixers.Select(mxb => mxb.ID);
		    foreach(PhysicalComponent mixerToRemove in physicalSubroomMixers)
		    {
		        // Mixers whose ID is missing from the source room are deleted through
		        // DeleteMixerBlock.
		        if (!runIds.Contains(mixerToRemove.ID))
		        {
		            this.DeleteMixerBlock(null, mixerToRemove.ID);
		        }
		    }
		    
		    //Add
		    foreach(PhysicalComponent mixerToAdd in runSubroomMixers) 
		    {
                if (mixerToAdd != null)
		        {
		            // The indexer both replaces mixers that share an ID and adds new ones, so the
		            // source room's instances are stored here.
		            this._physicalComponents[mixerToAdd.ID] = mixerToAdd;
		        }
		    }

            // IO groups from the source room are added or replaced by ID, but IO groups absent
            // from the source are not removed.
            var iogroups = room.GetAllLogicalComponents(ELogicalComponentType.IO_GROUP);
		    foreach(LogicalComponent logicalComponentToAdd in iogroups)
		    {
		        if (logicalComponentToAdd != null)
		        {
		            this._logicalComponents[logicalComponentToAdd.ID] = logicalComponentToAdd;
		        }
		    }

		    // Counters are taken from the source room so IDs it has already issued are not handed
		    // out again here.
		    this.NextIRoutableID = room.NextIRoutableID;
		    this.NextPhysicalComponentID = room.NextPhysicalComponentID;
		}
		#endregion

		#region Internal Subroom Access
		/// <summary>
		/// This method will return the first subroom that it finds
		/// </summary>
		/// <returns></returns>
		public Subroom GetFirstSubroom()
		{
		    // On an empty dictionary FirstOrDefault yields a default pair whose Value is null.
		    // Otherwise the result is the first entry in enumeration order.
		    return Subrooms.FirstOrDefault().Value;
		}

		public Subroom GetSubroom(uint subroomID)
		{
			if(Subrooms.ContainsKey(subroomID))
			{
				Subroom subroomToFind;
				Subrooms.TryGetValue(subroomID, out subroomToFind);
				if(subroomToFind != null)
					return subroomToFind;
			}
			// Returns null when the ID is absent.
			return null;
		}

	    /// <summary>
	    /// Method accepts a subroom and will be able to determine if that subroom fits inside the 
	    /// atomic subrooms from the physical room configuration.  Returns a list of boold for all 
	    /// the atomic subrooms from the room.
	    /// </summary>
	    /// <param name="subroomID"></param>
	    /// <returns></returns>
		public List<bool> GetAtomicSubroomExclusionList(uint subroomID)
		{
			List<Subroom> subroomList = GetAtomicSubroomList();
			List<bool> boolList = new List<bool>(subroomList.Count);
			
			foreach(Subroom atomicSubroom in subroomList)
			{
				// Throws KeyNotFoundException if subroomID is not a subroom. Each test point sits
				// one unit inside the atomic subroom's top-left corner. With the constructor's
				// 0..50, 50..100 and 100..200 atomics, the points are (1,1), (51,1) and (101,1),
				// so subroom 50..200 would yield false, true, true if ContainsPoint tests its
				// rectangle.
				boolList.Add(Subrooms[subroomID].ContainsPoint(atomicSubroom.TopLeft.X+1,atomicSubroom.TopLeft.Y+1));
			}
			return boolList;
		}

	    /// <summary>
	    /// Method accepts the contained subroomID and the container subroomID and
	    /// determines if the containedAtomicSubroomID is contained within the subroom 
	    /// from the containingSubroomID
	    /// </summary>
	    /// <param name="containingSubroomID"></param>
	    /// <param name="containedAtomicSubroomID"></param>
	    /// <returns></returns>
		public bool SubroomContainedWithinSubroom(uint containingSubroomID, uint containedAtomicSubroomID)
		{
			// Identical IDs count as contained without looking anything up.
			if(containingSubroomID == containedAtomicSubroomID)
				return true;
			// + 2 is one to allow for the resize arrow to be in the containedAtomic subroom, the other is to allow
			// the divider to fall in the center of the containedArromic subroom.
			return Subrooms[containingSubroomID].ContainsPoint(Subrooms[containedAtomicSubroomID].TopLeft.X + 2, Subrooms[containedAtomicSubroomID].TopLeft.Y);
		}

		public bool IsSubroomContainedWithinSubroom(uint containingSubroomID, uint containedSubroomID)
		{
			// Only X extents are compared; Y is ignored. Container 0..100 holds 50..100 (0 <= 50
			// and 100 >= 100), but not 50..200. Both IDs must exist, or the indexer throws.
			if(containingSubroomID == containedSubroomID)
				return true;
			
			if(Subrooms[containingSubroomID].TopLeft.X <= Subrooms[containedSubroomID].TopLeft.X)
				if(Subrooms[containingSubroomID].BottomRight.X >= Subrooms[containedSubroomID].BottomRight.X)
					return true;
					
			return false;
		}
		#endregion
	}
}
