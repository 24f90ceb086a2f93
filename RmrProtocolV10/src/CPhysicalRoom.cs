/*
 * Keeps one room's scalar settings and its eighteen child lists, plus one location path, and
 * converts the whole tree to and from a binary payload and an XML element. Scalars pass through
 * setters that clamp or reject them and then raise PropertyChanged, while each list array is
 * paired with a count field that both serializers write in place of the array length. The load
 * methods switch events off through the shared _SendNotification flag and raise one summary event
 * at the end, and children are loaded and saved by calling the same methods on them recursively.
 * Path lookups work only after SetLocationNodes has stamped this room's path and passed it down,
 * because GetLocalObject, SetLocalObject, GetValue and SetValue match targets against those stored
 * paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace RmrProtocol_V10
{
    /// <summary>
    /// One room and everything in it. Scalars are kept in _PhysicalRoom, and each kind of child is
    /// an array with a matching count. The room round-trips through a binary payload
    /// (GetPayloadData and SetPayloadData) and XML (ToXml and FromXml), and is addressed inside a
    /// tree of objects by its LocationID path.
    /// </summary>
    public partial class CPhysicalRoom : IRRoomRObj, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Backing store for the scalar properties.
        /// </summary>
        private SPhysicalRoom _PhysicalRoom;
        /// <summary>
        /// First list in every serialized form. GetPayloadData writes its count right after
        /// NextOutputRefID, ToXml emits its list element before any other, and
        /// GetLocalObjectFromChild asks its elements first, so a path that two children share is
        /// answered by a timed event before anything else.
        /// </summary>
        private CTimedEvent[] _TimedEvents;
        /// <summary>
        /// Each list has a count stored next to it. The count is written to the payload and to XML
        /// in place of the array length, so every assignment to an array must update its count too;
        /// the public array setters do this.
        /// </summary>
        private uint _TimedEventsCount;
        /// <summary>
        /// Second list in both the payload and the XML. Like every list here, the array is created
        /// empty by the constructor and later replaced whole by a setter or a loader, never resized
        /// in place.
        /// </summary>
        private CVirtualReference[] _VirtualReferences;
        private uint _VirtualReferencesCount;
        /// <summary>
        /// Third and last list before the LocationID payload. In the binary layout its final
        /// element ends exactly where the LocationID bytes begin, so the reader must consume every
        /// command payload before it can parse the location path.
        /// </summary>
        private CCommand[] _Commands;
        private uint _CommandsCount;
        /// <summary>
        /// Created here because SetDefaultValues resets it in place and needs an existing object.
        /// </summary>
        private CLocationID _LocationID = new RmrProtocol_V10.CLocationID();
        /// <summary>
        /// Fourth list, and the first one written after LocationID in both the payload and the XML.
        /// SetLocationNodes passes this room's full path to each subroom, so subrooms are addressed
        /// one level below the room.
        /// </summary>
        private CSubroom[] _Subrooms;
        private uint _SubroomsCount;
        /// <summary>
        /// Fifth list. FromXml accepts its list element as PhysicalComponents or
        /// PhysicalComponents_PhysicalComponent and puts each child into the slot named by that
        /// child's XmlArrayIndex attribute.
        /// </summary>
        private CPhysicalComponent[] _PhysicalComponents;
        private uint _PhysicalComponentsCount;
        /// <summary>
        /// Sixth list in the binary and XML order. Each divider is looked up by path only after the
        /// five lists before it have been searched and found nothing.
        /// </summary>
        private CDivider[] _Dividers;
        private uint _DividersCount;
        /// <summary>
        /// Seventh list; the array and _ComponentGroupsCount must describe the same number of
        /// elements, because ToXml loops to the count while GetPayloadData sizes its buffer from
        /// the array length.
        /// </summary>
        private CComponentGroup[] _ComponentGroups;
        private uint _ComponentGroupsCount;
        /// <summary>
        /// Eighth list, written and read between ComponentGroups and RoomChannels in every method
        /// that walks the lists.
        /// </summary>
        private CLogicalComponent[] _LogicalComponents;
        private uint _LogicalComponentsCount;
        /// <summary>
        /// Ninth list in the payload and the XML, holding CRoomChannel elements.
        /// </summary>
        private CRoomChannel[] _RoomChannels;
        private uint _RoomChannelsCount;
        /// <summary>
        /// Tenth list, the last one before the two GPIO pin lists in the serialized order.
        /// </summary>
        private CDeviceResource[] _DeviceResources;
        private uint _DeviceResourcesCount;
        /// <summary>
        /// Holds the same element type as _GPIOControlPins. The two lists differ only in the field
        /// that holds them, so each serializer handles them in a fixed order, status pins first,
        /// and that order is the only thing telling them apart in a payload.
        /// </summary>
        private CGPIOPin[] _GPIOStatusPins;
        private uint _GPIOStatusPinsCount;
        private CGPIOPin[] _GPIOControlPins;
        private uint _GPIOControlPinsCount;
        /// <summary>
        /// Thirteenth list, directly after the control pins in every serialized form.
        /// </summary>
        private CGatingGroup[] _GatingGroups;
        private uint _GatingGroupsCount;
        /// <summary>
        /// Fourteenth list. Its elements sit between gating groups and event actions in the
        /// payload, the XML and both child searches.
        /// </summary>
        private COutputRef[] _OutputRefs;
        private uint _OutputRefsCount;
        /// <summary>
        /// The field name is singular, and the XML list element and the count attribute use that
        /// same singular spelling, EventAction and _EventActionCount; stored files depend on those
        /// strings, not on the field name.
        /// </summary>
        private CEventAction[] _EventAction;
        private uint _EventActionCount;
        /// <summary>
        /// Sixteenth list, holding CMacro elements, read and written between EventAction and
        /// Controllers.
        /// </summary>
        private CMacro[] _Macros;
        private uint _MacrosCount;
        /// <summary>
        /// Seventeenth list. It is the last one that SetLocationNodes hands this room's path to and
        /// the last one that GetLocalObjectFromChild and SetLocalObjectToChild search.
        /// </summary>
        private CController[] _Controllers;
        private uint _ControllersCount;
        /// <summary>
        /// Eighteenth and final list in the payload and in the XML. Its elements are CIDPair
        /// objects, and SetDefaultValues creates them without assigning an ID.
        /// </summary>
        private CIDPair[] _MicDanteLinks;
        private uint _MicDanteLinksCount;
        /// <summary>
        /// Elements and attributes that FromXml did not recognise; ToXml writes them back.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Protected, so a derived class can inspect what FromXml kept. Each XAttribute here is the
        /// object taken from the source element, and ToXml copies only its name and value into the
        /// new element.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// False while a load runs with sendNotifications off; OnPropertyChanged checks it.
        /// </summary>
        private bool _SendNotification = true;

        #endregion

        #region Constructors
        /// <summary>
        /// Every list starts as an empty array, never null, so the loops and Length checks
        /// elsewhere need no null tests.
        /// </summary>
        public CPhysicalRoom()
        {
            // _PhysicalRoom is a struct whose Name defaults to null. It is set to empty here
            // before any setter runs.
            _PhysicalRoom.Name = string.Empty;

            // Each count is set to zero before the array is created from it, so the length and the
            // count start out equal. The same two-step pattern repeats for all eighteen lists.
            _TimedEventsCount = 0;
            _TimedEvents = new CTimedEvent[_TimedEventsCount];

            _VirtualReferencesCount = 0;
            _VirtualReferences = new CVirtualReference[_VirtualReferencesCount];

            _CommandsCount = 0;
            _Commands = new CCommand[_CommandsCount];

            _SubroomsCount = 0;
            _Subrooms = new CSubroom[_SubroomsCount];

            _PhysicalComponentsCount = 0;
            _PhysicalComponents = new CPhysicalComponent[_PhysicalComponentsCount];

            _DividersCount = 0;
            _Dividers = new CDivider[_DividersCount];

            _ComponentGroupsCount = 0;
            _ComponentGroups = new CComponentGroup[_ComponentGroupsCount];

            _LogicalComponentsCount = 0;
            _LogicalComponents = new CLogicalComponent[_LogicalComponentsCount];

            _RoomChannelsCount = 0;
            _RoomChannels = new CRoomChannel[_RoomChannelsCount];

            _DeviceResourcesCount = 0;
            _DeviceResources = new CDeviceResource[_DeviceResourcesCount];

            _GPIOStatusPinsCount = 0;
            _GPIOStatusPins = new CGPIOPin[_GPIOStatusPinsCount];

            _GPIOControlPinsCount = 0;
            _GPIOControlPins = new CGPIOPin[_GPIOControlPinsCount];

            _GatingGroupsCount = 0;
            _GatingGroups = new CGatingGroup[_GatingGroupsCount];

            _OutputRefsCount = 0;
            _OutputRefs = new COutputRef[_OutputRefsCount];

            _EventActionCount = 0;
            _EventAction = new CEventAction[_EventActionCount];

            _MacrosCount = 0;
            _Macros = new CMacro[_MacrosCount];

            _ControllersCount = 0;
            _Controllers = new CController[_ControllersCount];

            _MicDanteLinksCount = 0;
            _MicDanteLinks = new CIDPair[_MicDanteLinksCount];

            // SetDefaultValues is virtual, so a derived override runs here before the derived
            // constructor body. Its events reach no one, because nothing can subscribe during
            // construction.
            SetDefaultValues();
        }

        /// <summary>
        /// Defaults are applied first, then every field and list is deep-copied from physicalroom.
        /// </summary>
        public CPhysicalRoom(CPhysicalRoom physicalroom)
            : this()
        {
            // SetValues runs after the defaults have been applied, so any value it cannot store,
            // such as a name that fails IsValidName, leaves the default in place. No subscriber
            // exists yet, so the events raised by both steps reach no one.
            SetValues(physicalroom);
        }

        /// <summary>
        /// A payload of another type leaves the room at its defaults; the result of SetPayloadData
        /// is not kept.
        /// </summary>
        public CPhysicalRoom(C1Packet.SPayload payload)
            : this()
        {
            // SetPayloadData runs with isCopy and sendNotifications at their defaults, so Name, ID
            // and LocationID are all taken from the payload rather than kept.
            SetPayloadData(payload);
        }

        /// <summary>
        /// data must start with a complete packet. The offset after it is not used, so trailing
        /// bytes are ignored.
        /// </summary>
        public CPhysicalRoom(byte[] data)
            : this()
        {
            uint offset = 0;
            // This call is outside SetPayloadData's try block, so an exception thrown while
            // parsing the packet header leaves the constructor instead of turning into a false
            // result.
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref offset);
            SetPayloadData(payload);
        }

        ~CPhysicalRoom()
        {
        }

        #endregion

        #region Properties

        #region Auto Properties

        /// <summary>
        /// An invalid name, meaning null or longer than Name_Max characters, is ignored without
        /// error: nothing changes and no event fires. The limit counts UTF-16 characters, not the
        /// UTF-8 bytes the payload carries.
        /// </summary>
        public string Name
        {
            // The stored string is never null. The constructor sets it to empty and the setter
            // refuses null, so callers can read Length or compare it without a null check.
            get { return _PhysicalRoom.Name; }
            set
            {
                string name = value;
                // IsValidName is the only gate. An empty string passes because Name_Min is 0, and
                // an empty name is what makes ToString fall back to the type name.
                if (IsValidName(name))
                {
                    _PhysicalRoom.Name = name;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Serialized as two bytes at offset +0 after the Name payload and as the XML attribute
        /// Width; PropertyID 0x00000097 selects it in GetValue and SetValue.
        /// </summary>
        public ushort Width
        {
            get { return _PhysicalRoom.Width; }
            set
            {
                // Out-of-range values are clamped, not rejected: 0 becomes 1. Width_Max is 65535,
                // the top of ushort, so the upper clamp never fires. After clamping, IsValidWidth
                // always passes, so every assignment stores and notifies, even when the value is
                // unchanged.
                ushort width = (ushort)value;
                if (width > Width_Max)
                    width = Width_Max;
                if (width < Width_Min)
                    width = Width_Min;

                if (IsValidWidth(width))
                {
                    _PhysicalRoom.Width = width;
                    OnPropertyChanged("Width");
                }
            }
        }

        /// <summary>
        /// Two bytes at offset +2 after the Name payload, XML attribute Height, PropertyID
        /// 0x00000098. Its clamping and validation mirror Width exactly, with the same numeric
        /// limits.
        /// </summary>
        public ushort Height
        {
            get { return _PhysicalRoom.Height; }
            set
            {
                // Same clamping as Width: 0 becomes 1, and the upper bound is the ushort maximum.
                ushort height = (ushort)value;
                if (height > Height_Max)
                    height = Height_Max;
                if (height < Height_Min)
                    height = Height_Min;

                if (IsValidHeight(height))
                {
                    _PhysicalRoom.Height = height;
                    OnPropertyChanged("Height");
                }
            }
        }

        /// <summary>
        /// GetHashCode uses only this value, so changing ID while the room is a key in a hash-based
        /// collection makes the collection lose track of it. SetPayloadData and FromXml leave ID
        /// alone when isCopy is true.
        /// </summary>
        public uint ID
        {
            get { return _PhysicalRoom.ID; }
            set
            {
                // ID_Min and ID_Max span the whole uint range, so both clamps are no-ops and any
                // value is stored.
                uint id = (uint)value;
                if (id > ID_Max)
                    id = ID_Max;
                if (id < ID_Min)
                    id = ID_Min;

                if (IsValidID(id))
                {
                    _PhysicalRoom.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// One byte at offset +8 after the Name payload; ToXml writes it as the text true or false,
        /// and FromXml reads it back with Convert.ToBoolean.
        /// </summary>
        public bool IsSystemRoom
        {
            get { return _PhysicalRoom.IsSystemRoom; }
            set
            {
                // IsValidIsSystemRoom accepts both values, so every assignment stores and
                // notifies.
                bool issystemroom = (bool)value;
                if (IsValidIsSystemRoom(issystemroom))
                {
                    _PhysicalRoom.IsSystemRoom = issystemroom;
                    OnPropertyChanged("IsSystemRoom");
                }
            }
        }

        /// <summary>
        /// The only scalar written as a single raw byte without BitConverter, at offset +9 after
        /// the Name payload; PropertyID 0x00010201.
        /// </summary>
        public byte OrderIndex
        {
            get { return _PhysicalRoom.OrderIndex; }
            set
            {
                // The range 0 to 255 is the whole byte range, so the clamps never change the
                // value.
                byte orderindex = (byte)value;
                if (orderindex > OrderIndex_Max)
                    orderindex = OrderIndex_Max;
                if (orderindex < OrderIndex_Min)
                    orderindex = OrderIndex_Min;

                if (IsValidOrderIndex(orderindex))
                {
                    _PhysicalRoom.OrderIndex = orderindex;
                    OnPropertyChanged("OrderIndex");
                }
            }
        }

        /// <summary>
        /// Four bytes at offset +10 after the Name payload. This value and the six Next*ID values
        /// after it are loaded even when isCopy is set, because isCopy protects only Name, ID and
        /// LocationID.
        /// </summary>
        public uint NextSubroomID
        {
            get { return _PhysicalRoom.NextSubroomID; }
            set
            {
                // Like the other Next*ID properties, the bounds cover all of uint, so the value is
                // stored as given and every assignment notifies.
                uint nextsubroomid = (uint)value;
                if (nextsubroomid > NextSubroomID_Max)
                    nextsubroomid = NextSubroomID_Max;
                if (nextsubroomid < NextSubroomID_Min)
                    nextsubroomid = NextSubroomID_Min;

                if (IsValidNextSubroomID(nextsubroomid))
                {
                    _PhysicalRoom.NextSubroomID = nextsubroomid;
                    OnPropertyChanged("NextSubroomID");
                }
            }
        }

        /// <summary>
        /// Four bytes at offset +14 after the Name payload; PropertyID 0x00010203. Clamping and
        /// validation follow the same whole-uint rule as NextSubroomID.
        /// </summary>
        public uint NextPhysicalComponentID
        {
            get { return _PhysicalRoom.NextPhysicalComponentID; }
            set
            {
                uint nextphysicalcomponentid = (uint)value;
                if (nextphysicalcomponentid > NextPhysicalComponentID_Max)
                    nextphysicalcomponentid = NextPhysicalComponentID_Max;
                if (nextphysicalcomponentid < NextPhysicalComponentID_Min)
                    nextphysicalcomponentid = NextPhysicalComponentID_Min;

                if (IsValidNextPhysicalComponentID(nextphysicalcomponentid))
                {
                    _PhysicalRoom.NextPhysicalComponentID = nextphysicalcomponentid;
                    OnPropertyChanged("NextPhysicalComponentID");
                }
            }
        }

        /// <summary>
        /// Four bytes at offset +18 after the Name payload; PropertyID 0x00010204.
        /// </summary>
        public uint NextDividerID
        {
            get { return _PhysicalRoom.NextDividerID; }
            set
            {
                uint nextdividerid = (uint)value;
                if (nextdividerid > NextDividerID_Max)
                    nextdividerid = NextDividerID_Max;
                if (nextdividerid < NextDividerID_Min)
                    nextdividerid = NextDividerID_Min;

                if (IsValidNextDividerID(nextdividerid))
                {
                    _PhysicalRoom.NextDividerID = nextdividerid;
                    OnPropertyChanged("NextDividerID");
                }
            }
        }

        /// <summary>
        /// Four bytes at offset +22 after the Name payload; PropertyID 0x00010205.
        /// </summary>
        public uint NextRoutableID
        {
            get { return _PhysicalRoom.NextRoutableID; }
            set
            {
                uint nextroutableid = (uint)value;
                if (nextroutableid > NextRoutableID_Max)
                    nextroutableid = NextRoutableID_Max;
                if (nextroutableid < NextRoutableID_Min)
                    nextroutableid = NextRoutableID_Min;

                if (IsValidNextRoutableID(nextroutableid))
                {
                    _PhysicalRoom.NextRoutableID = nextroutableid;
                    OnPropertyChanged("NextRoutableID");
                }
            }
        }

        /// <summary>
        /// Four bytes at offset +26 after the Name payload; PropertyID 0x00010206.
        /// </summary>
        public uint NextGatingGroupID
        {
            get { return _PhysicalRoom.NextGatingGroupID; }
            set
            {
                uint nextgatinggroupid = (uint)value;
                if (nextgatinggroupid > NextGatingGroupID_Max)
                    nextgatinggroupid = NextGatingGroupID_Max;
                if (nextgatinggroupid < NextGatingGroupID_Min)
                    nextgatinggroupid = NextGatingGroupID_Min;

                if (IsValidNextGatingGroupID(nextgatinggroupid))
                {
                    _PhysicalRoom.NextGatingGroupID = nextgatinggroupid;
                    OnPropertyChanged("NextGatingGroupID");
                }
            }
        }

        /// <summary>
        /// Four bytes at offset +30 after the Name payload; PropertyID 0x00010207, the last of the
        /// consecutive 0x000102xx numbers.
        /// </summary>
        public uint NextScheduledEventID
        {
            get { return _PhysicalRoom.NextScheduledEventID; }
            set
            {
                uint nextscheduledeventid = (uint)value;
                if (nextscheduledeventid > NextScheduledEventID_Max)
                    nextscheduledeventid = NextScheduledEventID_Max;
                if (nextscheduledeventid < NextScheduledEventID_Min)
                    nextscheduledeventid = NextScheduledEventID_Min;

                if (IsValidNextScheduledEventID(nextscheduledeventid))
                {
                    _PhysicalRoom.NextScheduledEventID = nextscheduledeventid;
                    OnPropertyChanged("NextScheduledEventID");
                }
            }
        }

        /// <summary>
        /// The last scalar, four bytes from +34 to +38 after the Name payload. Its PropertyID
        /// 0x00010302 does not continue the 0x000102xx run of the other Next*ID values, so the
        /// switch labels cannot be derived from a base number.
        /// </summary>
        public uint NextOutputRefID
        {
            get { return _PhysicalRoom.NextOutputRefID; }
            set
            {
                uint nextoutputrefid = (uint)value;
                if (nextoutputrefid > NextOutputRefID_Max)
                    nextoutputrefid = NextOutputRefID_Max;
                if (nextoutputrefid < NextOutputRefID_Min)
                    nextoutputrefid = NextOutputRefID_Min;

                if (IsValidNextOutputRefID(nextoutputrefid))
                {
                    _PhysicalRoom.NextOutputRefID = nextoutputrefid;
                    OnPropertyChanged("NextOutputRefID");
                }
            }
        }

        #endregion

        #region Array Properties

        /// <summary>
        /// Assigning an array also sets its count; a null value throws NullReferenceException at
        /// value.Length. List changes raise no PropertyChanged. The getter returns the live array,
        /// so element edits through it bypass this setter.
        /// </summary>
        public CTimedEvent[] TimedEvents
        {
            get { return _TimedEvents; }
            set
            {
                // No copy is made: the caller's array becomes this room's storage, so later writes
                // into that array change this room. The count cannot drift, because an array's
                // length is fixed once created.
                _TimedEvents = value;
                _TimedEventsCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// Second list. FromXml accepts VirtualReferences or VirtualReferences_VirtualReference as
        /// its list element name.
        /// </summary>
        public CVirtualReference[] VirtualReferences
        {
            get { return _VirtualReferences; }
            set
            {
                _VirtualReferences = value;
                _VirtualReferencesCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// SetPayloadData and FromXml index into this getter while they load, right after they have
        /// assigned the backing field or called this setter, so it always returns the array being
        /// filled.
        /// </summary>
        public CCommand[] Commands
        {
            get { return _Commands; }
            set
            {
                _Commands = value;
                _CommandsCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// Swaps the object without copying it and without touching the children's paths.
        /// </summary>
        public CLocationID LocationID
        {
            // GetLocalObject and SetLocalObject read Count and IDNode from this object on every
            // lookup, so editing it directly changes which paths resolve to this room and its
            // children.
            get { return _LocationID; }
            set
            {
                // The value is stored as given. GetPayloadData, ToXml, LocationIDEquals and
                // SetDefaultValues all call methods on this object, so a null value makes those
                // calls throw.
                _LocationID = value;
            }
        }

        /// <summary>
        /// New elements assigned here do not carry this room's path until SetLocationNodes runs
        /// again, because only that method passes the path down.
        /// </summary>
        public CSubroom[] Subrooms
        {
            get { return _Subrooms; }
            set
            {
                _Subrooms = value;
                _SubroomsCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// GetLocalObjectFromChild reads the field on every search, so elements of a newly assigned
        /// array are found at once, matched against whatever paths they already hold.
        /// </summary>
        public CPhysicalComponent[] PhysicalComponents
        {
            get { return _PhysicalComponents; }
            set
            {
                _PhysicalComponents = value;
                _PhysicalComponentsCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// In the XML the list element is Dividers, and FromXml also accepts Dividers_Divider; each
        /// child carries XmlArrayIndex to pick its slot.
        /// </summary>
        public CDivider[] Dividers
        {
            get { return _Dividers; }
            set
            {
                _Dividers = value;
                _DividersCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// Seventh list; the replaced array's old elements are no longer reachable through this
        /// room, but anyone holding them keeps them unchanged.
        /// </summary>
        public CComponentGroup[] ComponentGroups
        {
            get { return _ComponentGroups; }
            set
            {
                _ComponentGroups = value;
                _ComponentGroupsCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// Eighth list; accepted on load as LogicalComponents or
        /// LogicalComponents_LogicalComponent.
        /// </summary>
        public CLogicalComponent[] LogicalComponents
        {
            get { return _LogicalComponents; }
            set
            {
                _LogicalComponents = value;
                _LogicalComponentsCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// Ninth list; accepted on load as RoomChannels or RoomChannels_RoomChannel.
        /// </summary>
        public CRoomChannel[] RoomChannels
        {
            get { return _RoomChannels; }
            set
            {
                _RoomChannels = value;
                _RoomChannelsCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// Tenth list; accepted on load as DeviceResources or DeviceResources_DeviceResource.
        /// </summary>
        public CDeviceResource[] DeviceResources
        {
            get { return _DeviceResources; }
            set
            {
                _DeviceResources = value;
                _DeviceResourcesCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// Assigning one array instance to both GPIO properties would make the two lists share
        /// element objects, and each shared element would then be serialized twice, once per list.
        /// </summary>
        public CGPIOPin[] GPIOStatusPins
        {
            get { return _GPIOStatusPins; }
            set
            {
                _GPIOStatusPins = value;
                _GPIOStatusPinsCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// Twelfth list, always written and read directly after the status pins.
        /// </summary>
        public CGPIOPin[] GPIOControlPins
        {
            get { return _GPIOControlPins; }
            set
            {
                _GPIOControlPins = value;
                _GPIOControlPinsCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// Thirteenth list; accepted on load as GatingGroups or GatingGroups_GatingGroup.
        /// </summary>
        public CGatingGroup[] GatingGroups
        {
            get { return _GatingGroups; }
            set
            {
                _GatingGroups = value;
                _GatingGroupsCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// Fourteenth list; accepted on load as OutputRefs or OutputRefs_OutputRef.
        /// </summary>
        public COutputRef[] OutputRefs
        {
            get { return _OutputRefs; }
            set
            {
                _OutputRefs = value;
                _OutputRefsCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// Fifteenth list; accepted on load as EventAction or EventAction_EventAction.
        /// </summary>
        public CEventAction[] EventAction
        {
            get { return _EventAction; }
            set
            {
                _EventAction = value;
                _EventActionCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// Sixteenth list; accepted on load as Macros or Macros_Macro.
        /// </summary>
        public CMacro[] Macros
        {
            get { return _Macros; }
            set
            {
                _Macros = value;
                _MacrosCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// Seventeenth list; accepted on load as Controllers or Controllers_Controller.
        /// </summary>
        public CController[] Controllers
        {
            get { return _Controllers; }
            set
            {
                _Controllers = value;
                _ControllersCount = (uint)value.Length;
            }
        }

        /// <summary>
        /// An empty array sets the count to 0, which serializes as a 4-byte zero count with no
        /// element payloads and as an empty MicDanteLinks element in XML.
        /// </summary>
        public CIDPair[] MicDanteLinks
        {
            get { return _MicDanteLinks; }
            set
            {
                _MicDanteLinks = value;
                _MicDanteLinksCount = (uint)value.Length;
            }
        }

        #endregion

        #region Static Properties


        /// <summary>
        /// Name limits are in characters and are checked by IsValidName. Name_Min of 0 allows an
        /// empty name.
        /// </summary>
        public static uint Name_Max { get { return 256; } }
        public static uint Name_Min { get { return 0; } }
        public static string Name_Default { get { return "1"; } }
        public static uint Name_Increment { get { return 1; } }
        public static byte Name_Precision { get { return 1; } }
        public static bool Name_ReadOnly { get { return false; } }
        public static uint Name_ArrayCount { get { return 0; } }
        public static string Name_Description { get { return "Name is the user defined name that will be given to an object."; } }
        /// <summary>
        /// Each *_PropertyID value must match the case label for the same property in GetValue and
        /// SetValue.
        /// </summary>
        public static uint Name_PropertyID { get { return 0x00000000; } }



        /// <summary>
        /// Width_Min and Width_Max are also the clamp limits in the Width setter.
        /// </summary>
        public static ushort Width_Max { get { return 65535; } }
        /// <summary>
        /// Also the base of the step grid in IsValidWidth, where width minus Width_Min is taken
        /// modulo Width_Increment.
        /// </summary>
        public static ushort Width_Min { get { return 1; } }
        /// <summary>
        /// SetDefaultValues writes the literal 100 rather than reading this property, so the two
        /// have to be changed together to stay in step.
        /// </summary>
        public static ushort Width_Default { get { return 100; } }
        /// <summary>
        /// Used as a divisor in IsValidWidth; a value of 0 there would throw DivideByZeroException
        /// on every Width assignment.
        /// </summary>
        public static ushort Width_Increment { get { return 1; } }
        public static byte Width_Precision { get { return 1; } }
        public static bool Width_ReadOnly { get { return false; } }
        public static uint Width_ArrayCount { get { return 0; } }
        public static string Width_Description { get { return "Width is the horizontal size of a room."; } }
        public static uint Width_PropertyID { get { return 0x00000097; } }



        public static ushort Height_Max { get { return 65535; } }
        public static ushort Height_Min { get { return 1; } }
        public static ushort Height_Default { get { return 100; } }
        public static ushort Height_Increment { get { return 1; } }
        public static byte Height_Precision { get { return 1; } }
        public static bool Height_ReadOnly { get { return false; } }
        public static uint Height_ArrayCount { get { return 0; } }
        public static string Height_Description { get { return "Height is the vertical size of a room."; } }
        public static uint Height_PropertyID { get { return 0x00000098; } }



        /// <summary>
        /// Equal to uint.MaxValue, so the upper clamp in the ID setter cannot change any value.
        /// </summary>
        public static uint ID_Max { get { return 4294967295; } }
        public static uint ID_Min { get { return 0; } }
        public static uint ID_Default { get { return 0; } }
        public static uint ID_Increment { get { return 1; } }
        public static byte ID_Precision { get { return 1; } }
        public static bool ID_ReadOnly { get { return false; } }
        public static uint ID_ArrayCount { get { return 0; } }
        public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
        public static uint ID_PropertyID { get { return 0x0000009A; } }



        public static bool IsSystemRoom_Max { get { return true; } }
        public static bool IsSystemRoom_Min { get { return false; } }
        public static bool IsSystemRoom_Default { get { return false; } }
        public static bool IsSystemRoom_Increment { get { return true; } }
        public static byte IsSystemRoom_Precision { get { return 1; } }
        public static bool IsSystemRoom_ReadOnly { get { return false; } }
        public static uint IsSystemRoom_ArrayCount { get { return 0; } }
        public static string IsSystemRoom_Description { get { return "IsSystemRoom will state whether the room is a system room or a physical room."; } }
        public static uint IsSystemRoom_PropertyID { get { return 0x000000A1; } }



        /// <summary>
        /// 255 is byte.MaxValue, so both the setter's clamp and the range test in IsValidOrderIndex
        /// accept every byte.
        /// </summary>
        public static byte OrderIndex_Max { get { return 255; } }
        public static byte OrderIndex_Min { get { return 0; } }
        public static byte OrderIndex_Default { get { return 0; } }
        public static byte OrderIndex_Increment { get { return 1; } }
        public static byte OrderIndex_Precision { get { return 1; } }
        public static bool OrderIndex_ReadOnly { get { return false; } }
        public static uint OrderIndex_ArrayCount { get { return 0; } }
        public static string OrderIndex_Description { get { return "OrderIndex is the value used to order a set of rooms."; } }
        /// <summary>
        /// GetValue and SetValue share thirteen case labels, one per scalar property; the lists
        /// have no property ID and cannot be read or written by number.
        /// </summary>
        public static uint OrderIndex_PropertyID { get { return 0x00010201; } }



        public static uint NextSubroomID_Max { get { return 4294967295; } }
        public static uint NextSubroomID_Min { get { return 0; } }
        public static uint NextSubroomID_Default { get { return 0; } }
        public static uint NextSubroomID_Increment { get { return 1; } }
        public static byte NextSubroomID_Precision { get { return 1; } }
        public static bool NextSubroomID_ReadOnly { get { return false; } }
        public static uint NextSubroomID_ArrayCount { get { return 0; } }
        public static string NextSubroomID_Description { get { return "NextSubroomID is the id for the next subroom"; } }
        public static uint NextSubroomID_PropertyID { get { return 0x00010202; } }



        public static uint NextPhysicalComponentID_Max { get { return 4294967295; } }
        public static uint NextPhysicalComponentID_Min { get { return 0; } }
        public static uint NextPhysicalComponentID_Default { get { return 0; } }
        public static uint NextPhysicalComponentID_Increment { get { return 1; } }
        public static byte NextPhysicalComponentID_Precision { get { return 1; } }
        public static bool NextPhysicalComponentID_ReadOnly { get { return false; } }
        public static uint NextPhysicalComponentID_ArrayCount { get { return 0; } }
        public static string NextPhysicalComponentID_Description { get { return "NextPhysicalComponentID is the ID of the next physical component"; } }
        public static uint NextPhysicalComponentID_PropertyID { get { return 0x00010203; } }



        public static uint NextDividerID_Max { get { return 4294967295; } }
        public static uint NextDividerID_Min { get { return 0; } }
        public static uint NextDividerID_Default { get { return 0; } }
        public static uint NextDividerID_Increment { get { return 1; } }
        public static byte NextDividerID_Precision { get { return 1; } }
        public static bool NextDividerID_ReadOnly { get { return false; } }
        public static uint NextDividerID_ArrayCount { get { return 0; } }
        public static string NextDividerID_Description { get { return "NextDividerID is the ID for the next divider."; } }
        public static uint NextDividerID_PropertyID { get { return 0x00010204; } }



        public static uint NextRoutableID_Max { get { return 4294967295; } }
        public static uint NextRoutableID_Min { get { return 0; } }
        public static uint NextRoutableID_Default { get { return 0; } }
        public static uint NextRoutableID_Increment { get { return 1; } }
        public static byte NextRoutableID_Precision { get { return 1; } }
        public static bool NextRoutableID_ReadOnly { get { return false; } }
        public static uint NextRoutableID_ArrayCount { get { return 0; } }
        public static string NextRoutableID_Description { get { return "NextRoutableID is the ID for the next routable object"; } }
        public static uint NextRoutableID_PropertyID { get { return 0x00010205; } }



        public static uint NextGatingGroupID_Max { get { return 4294967295; } }
        public static uint NextGatingGroupID_Min { get { return 0; } }
        public static uint NextGatingGroupID_Default { get { return 0; } }
        public static uint NextGatingGroupID_Increment { get { return 1; } }
        public static byte NextGatingGroupID_Precision { get { return 1; } }
        public static bool NextGatingGroupID_ReadOnly { get { return false; } }
        public static uint NextGatingGroupID_ArrayCount { get { return 0; } }
        public static string NextGatingGroupID_Description { get { return "NextGatingGroupID is the ID for the next gating group"; } }
        public static uint NextGatingGroupID_PropertyID { get { return 0x00010206; } }



        public static uint NextScheduledEventID_Max { get { return 4294967295; } }
        public static uint NextScheduledEventID_Min { get { return 0; } }
        public static uint NextScheduledEventID_Default { get { return 0; } }
        public static uint NextScheduledEventID_Increment { get { return 1; } }
        public static byte NextScheduledEventID_Precision { get { return 1; } }
        public static bool NextScheduledEventID_ReadOnly { get { return false; } }
        public static uint NextScheduledEventID_ArrayCount { get { return 0; } }
        public static string NextScheduledEventID_Description { get { return "NextScheduledEventID is the ID of the next scheduled event"; } }
        public static uint NextScheduledEventID_PropertyID { get { return 0x00010207; } }



        public static uint NextOutputRefID_Max { get { return 4294967295; } }
        public static uint NextOutputRefID_Min { get { return 0; } }
        public static uint NextOutputRefID_Default { get { return 0; } }
        public static uint NextOutputRefID_Increment { get { return 1; } }
        public static byte NextOutputRefID_Precision { get { return 1; } }
        public static bool NextOutputRefID_ReadOnly { get { return false; } }
        public static uint NextOutputRefID_ArrayCount { get { return 0; } }
        public static string NextOutputRefID_Description { get { return "Next OutputRef ID"; } }
        public static uint NextOutputRefID_PropertyID { get { return 0x00010302; } }
        #endregion

        #endregion

        #region Commands
        /// <summary>
        /// Resets every field to its default and every list to empty. Values go through the
        /// setters, so listeners get one event per field.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // An empty string passes IsValidName, so this assignment always stores and raises a
            // Name event.
            Name = "";
            // The literal 100 matches Width_Default and Height_Default. Each setter raises its
            // event even when the value is already 100.
            Width = 100;
            Height = 100;
            // Zero matches ID_Default. SetLocationNodes copies whatever ID holds when it is
            // called, so a path built before an ID is given carries ObjectID 0.
            ID = 0;
            IsSystemRoom = false;
            OrderIndex = 0;
            // All seven Next*ID values go back to 0, the bottom of their range.
            NextSubroomID = 0;
            NextPhysicalComponentID = 0;
            NextDividerID = 0;
            NextRoutableID = 0;
            NextGatingGroupID = 0;
            NextScheduledEventID = 0;
            NextOutputRefID = 0;

            // With the count at 0 each of these loops runs zero times. For a count n they would
            // create n default elements with IDs 0 to n-1.
            _TimedEventsCount = 0;
            // The public setter is used, so the count is recomputed from the array length; the
            // explicit zero on the line above already matches it.
            TimedEvents = new CTimedEvent[_TimedEventsCount];
            for (int i = 0; i < _TimedEvents.Length; i++)
            {
                TimedEvents[i] = new RmrProtocol_V10.CTimedEvent();
                TimedEvents[i].ID = (uint)i;
            }

            _VirtualReferencesCount = 0;
            VirtualReferences = new CVirtualReference[_VirtualReferencesCount];
            for (int i = 0; i < _VirtualReferences.Length; i++)
            {
                VirtualReferences[i] = new RmrProtocol_V10.CVirtualReference();
                VirtualReferences[i].ID = (uint)i;
            }

            _CommandsCount = 0;
            Commands = new CCommand[_CommandsCount];
            for (int i = 0; i < _Commands.Length; i++)
            {
                Commands[i] = new RmrProtocol_V10.CCommand();
                Commands[i].ID = (uint)i;
            }

            // LocationID is reset in place, not replaced.
            LocationID.SetDefaultValues();

            // Each list is replaced with a new empty array, so element objects this room held
            // before are dropped from it; other holders of those objects keep them unchanged.
            _SubroomsCount = 0;
            Subrooms = new CSubroom[_SubroomsCount];
            for (int i = 0; i < _Subrooms.Length; i++)
            {
                Subrooms[i] = new RmrProtocol_V10.CSubroom();
                Subrooms[i].ID = (uint)i;
            }

            _PhysicalComponentsCount = 0;
            PhysicalComponents = new CPhysicalComponent[_PhysicalComponentsCount];
            for (int i = 0; i < _PhysicalComponents.Length; i++)
            {
                PhysicalComponents[i] = new RmrProtocol_V10.CPhysicalComponent();
                PhysicalComponents[i].ID = (uint)i;
            }

            _DividersCount = 0;
            Dividers = new CDivider[_DividersCount];
            for (int i = 0; i < _Dividers.Length; i++)
            {
                Dividers[i] = new RmrProtocol_V10.CDivider();
                Dividers[i].ID = (uint)i;
            }

            _ComponentGroupsCount = 0;
            ComponentGroups = new CComponentGroup[_ComponentGroupsCount];
            for (int i = 0; i < _ComponentGroups.Length; i++)
            {
                ComponentGroups[i] = new RmrProtocol_V10.CComponentGroup();
                ComponentGroups[i].ID = (uint)i;
            }

            _LogicalComponentsCount = 0;
            LogicalComponents = new CLogicalComponent[_LogicalComponentsCount];
            for (int i = 0; i < _LogicalComponents.Length; i++)
            {
                LogicalComponents[i] = new RmrProtocol_V10.CLogicalComponent();
                LogicalComponents[i].ID = (uint)i;
            }

            _RoomChannelsCount = 0;
            RoomChannels = new CRoomChannel[_RoomChannelsCount];
            for (int i = 0; i < _RoomChannels.Length; i++)
            {
                RoomChannels[i] = new RmrProtocol_V10.CRoomChannel();
                RoomChannels[i].ID = (uint)i;
            }

            _DeviceResourcesCount = 0;
            DeviceResources = new CDeviceResource[_DeviceResourcesCount];
            for (int i = 0; i < _DeviceResources.Length; i++)
            {
                DeviceResources[i] = new RmrProtocol_V10.CDeviceResource();
                DeviceResources[i].ID = (uint)i;
            }

            _GPIOStatusPinsCount = 0;
            GPIOStatusPins = new CGPIOPin[_GPIOStatusPinsCount];
            for (int i = 0; i < _GPIOStatusPins.Length; i++)
            {
                GPIOStatusPins[i] = new RmrProtocol_V10.CGPIOPin();
                GPIOStatusPins[i].ID = (uint)i;
            }

            _GPIOControlPinsCount = 0;
            GPIOControlPins = new CGPIOPin[_GPIOControlPinsCount];
            for (int i = 0; i < _GPIOControlPins.Length; i++)
            {
                GPIOControlPins[i] = new RmrProtocol_V10.CGPIOPin();
                GPIOControlPins[i].ID = (uint)i;
            }

            _GatingGroupsCount = 0;
            GatingGroups = new CGatingGroup[_GatingGroupsCount];
            for (int i = 0; i < _GatingGroups.Length; i++)
            {
                GatingGroups[i] = new RmrProtocol_V10.CGatingGroup();
                GatingGroups[i].ID = (uint)i;
            }

            _OutputRefsCount = 0;
            OutputRefs = new COutputRef[_OutputRefsCount];
            for (int i = 0; i < _OutputRefs.Length; i++)
            {
                OutputRefs[i] = new RmrProtocol_V10.COutputRef();
                OutputRefs[i].ID = (uint)i;
            }

            _EventActionCount = 0;
            EventAction = new CEventAction[_EventActionCount];
            for (int i = 0; i < _EventAction.Length; i++)
            {
                EventAction[i] = new RmrProtocol_V10.CEventAction();
                EventAction[i].ID = (uint)i;
            }

            _MacrosCount = 0;
            Macros = new CMacro[_MacrosCount];
            for (int i = 0; i < _Macros.Length; i++)
            {
                Macros[i] = new RmrProtocol_V10.CMacro();
                Macros[i].ID = (uint)i;
            }

            _ControllersCount = 0;
            Controllers = new CController[_ControllersCount];
            for (int i = 0; i < _Controllers.Length; i++)
            {
                Controllers[i] = new RmrProtocol_V10.CController();
                Controllers[i].ID = (uint)i;
            }

            // Last list to be reset, matching its place at the end of every serialized form.
            _MicDanteLinksCount = 0;
            MicDanteLinks = new CIDPair[_MicDanteLinksCount];
            for (int i = 0; i < _MicDanteLinks.Length; i++)
            {
                // CIDPair elements get no ID here, unlike the elements created in the loops above.
                MicDanteLinks[i] = new RmrProtocol_V10.CIDPair();
            }

        }

        /// <summary>
        /// Copies every field and deep-copies every list from physicalroom, including Name and ID.
        /// Scalars go through the setters and raise events; list assignments do not. LocationID is
        /// replaced by a new copy, so anyone holding the old LocationID object no longer sees this
        /// room's path. A null argument throws NullReferenceException.
        /// </summary>
        public void SetValues(CPhysicalRoom physicalroom)
        {
            // The source's name already passed IsValidName when it was stored, so this copy is
            // always accepted and raises a Name event.
            Name = physicalroom.Name;
            Width = physicalroom.Width;
            Height = physicalroom.Height;
            // ID is copied too, so both rooms end up with equal hash codes and, once every list
            // also matches, compare equal.
            ID = physicalroom.ID;
            IsSystemRoom = physicalroom.IsSystemRoom;
            OrderIndex = physicalroom.OrderIndex;
            NextSubroomID = physicalroom.NextSubroomID;
            NextPhysicalComponentID = physicalroom.NextPhysicalComponentID;
            NextDividerID = physicalroom.NextDividerID;
            NextRoutableID = physicalroom.NextRoutableID;
            NextGatingGroupID = physicalroom.NextGatingGroupID;
            NextScheduledEventID = physicalroom.NextScheduledEventID;
            NextOutputRefID = physicalroom.NextOutputRefID;

            // Each element is copied with its copy constructor, so the two rooms share no element
            // objects.
            TimedEvents = new CTimedEvent[physicalroom.TimedEvents.Length];
            // The loop bound reads this room's new array, whose length was just taken from the
            // source, so the same index is valid in both. A null slot in the source is handed to
            // the copy constructor unchanged.
            for (int i = 0; i < TimedEvents.Length; i++)
            {
                TimedEvents[i] = new CTimedEvent(physicalroom.TimedEvents[i]);
            }

            VirtualReferences = new CVirtualReference[physicalroom.VirtualReferences.Length];
            for (int i = 0; i < VirtualReferences.Length; i++)
            {
                VirtualReferences[i] = new CVirtualReference(physicalroom.VirtualReferences[i]);
            }

            Commands = new CCommand[physicalroom.Commands.Length];
            for (int i = 0; i < Commands.Length; i++)
            {
                Commands[i] = new CCommand(physicalroom.Commands[i]);
            }

            // A new object, not an in-place update of the current LocationID.
            LocationID = new CLocationID(physicalroom.LocationID);

            // Nothing in this method rebuilds the children's paths; SetLocationNodes has to run
            // afterwards for the copied elements to be addressed under this room.
            Subrooms = new CSubroom[physicalroom.Subrooms.Length];
            for (int i = 0; i < Subrooms.Length; i++)
            {
                Subrooms[i] = new CSubroom(physicalroom.Subrooms[i]);
            }

            PhysicalComponents = new CPhysicalComponent[physicalroom.PhysicalComponents.Length];
            for (int i = 0; i < PhysicalComponents.Length; i++)
            {
                PhysicalComponents[i] = new CPhysicalComponent(physicalroom.PhysicalComponents[i]);
            }

            Dividers = new CDivider[physicalroom.Dividers.Length];
            for (int i = 0; i < Dividers.Length; i++)
            {
                Dividers[i] = new CDivider(physicalroom.Dividers[i]);
            }

            ComponentGroups = new CComponentGroup[physicalroom.ComponentGroups.Length];
            for (int i = 0; i < ComponentGroups.Length; i++)
            {
                ComponentGroups[i] = new CComponentGroup(physicalroom.ComponentGroups[i]);
            }

            LogicalComponents = new CLogicalComponent[physicalroom.LogicalComponents.Length];
            for (int i = 0; i < LogicalComponents.Length; i++)
            {
                LogicalComponents[i] = new CLogicalComponent(physicalroom.LogicalComponents[i]);
            }

            RoomChannels = new CRoomChannel[physicalroom.RoomChannels.Length];
            for (int i = 0; i < RoomChannels.Length; i++)
            {
                RoomChannels[i] = new CRoomChannel(physicalroom.RoomChannels[i]);
            }

            DeviceResources = new CDeviceResource[physicalroom.DeviceResources.Length];
            for (int i = 0; i < DeviceResources.Length; i++)
            {
                DeviceResources[i] = new CDeviceResource(physicalroom.DeviceResources[i]);
            }

            GPIOStatusPins = new CGPIOPin[physicalroom.GPIOStatusPins.Length];
            for (int i = 0; i < GPIOStatusPins.Length; i++)
            {
                GPIOStatusPins[i] = new CGPIOPin(physicalroom.GPIOStatusPins[i]);
            }

            GPIOControlPins = new CGPIOPin[physicalroom.GPIOControlPins.Length];
            for (int i = 0; i < GPIOControlPins.Length; i++)
            {
                GPIOControlPins[i] = new CGPIOPin(physicalroom.GPIOControlPins[i]);
            }

            GatingGroups = new CGatingGroup[physicalroom.GatingGroups.Length];
            for (int i = 0; i < GatingGroups.Length; i++)
            {
                GatingGroups[i] = new CGatingGroup(physicalroom.GatingGroups[i]);
            }

            OutputRefs = new COutputRef[physicalroom.OutputRefs.Length];
            for (int i = 0; i < OutputRefs.Length; i++)
            {
                OutputRefs[i] = new COutputRef(physicalroom.OutputRefs[i]);
            }

            EventAction = new CEventAction[physicalroom.EventAction.Length];
            for (int i = 0; i < EventAction.Length; i++)
            {
                EventAction[i] = new CEventAction(physicalroom.EventAction[i]);
            }

            Macros = new CMacro[physicalroom.Macros.Length];
            for (int i = 0; i < Macros.Length; i++)
            {
                Macros[i] = new CMacro(physicalroom.Macros[i]);
            }

            Controllers = new CController[physicalroom.Controllers.Length];
            for (int i = 0; i < Controllers.Length; i++)
            {
                Controllers[i] = new CController(physicalroom.Controllers[i]);
            }

            // Each block copies one list independently of the others, so their order here does not
            // affect the result.
            MicDanteLinks = new CIDPair[physicalroom.MicDanteLinks.Length];
            for (int i = 0; i < MicDanteLinks.Length; i++)
            {
                MicDanteLinks[i] = new CIDPair(physicalroom.MicDanteLinks[i]);
            }

        }

        /// <summary>
        /// Value equality over every scalar field and every list, element by element and in order;
        /// lists with the same items in a different order are unequal. Scalars are read from the
        /// struct directly, so the getters are bypassed.
        /// </summary>
        public override bool Equals(object other)
        {
            // The is test makes null or an object of another type return false before any cast.
            // The && chain stops at the first difference, and the cheap scalar tests come before
            // the element-by-element list tests. Name uses string ==, an ordinal, case-sensitive
            // comparison.
            return other is CPhysicalRoom &&
                    (_PhysicalRoom.Name == ((CPhysicalRoom)other)._PhysicalRoom.Name) &&
                    (_PhysicalRoom.Width == ((CPhysicalRoom)other)._PhysicalRoom.Width) &&
                    (_PhysicalRoom.Height == ((CPhysicalRoom)other)._PhysicalRoom.Height) &&
                    (_PhysicalRoom.ID == ((CPhysicalRoom)other)._PhysicalRoom.ID) &&
                    (_PhysicalRoom.IsSystemRoom == ((CPhysicalRoom)other)._PhysicalRoom.IsSystemRoom) &&
                    (_PhysicalRoom.OrderIndex == ((CPhysicalRoom)other)._PhysicalRoom.OrderIndex) &&
                    (_PhysicalRoom.NextSubroomID == ((CPhysicalRoom)other)._PhysicalRoom.NextSubroomID) &&
                    (_PhysicalRoom.NextPhysicalComponentID == ((CPhysicalRoom)other)._PhysicalRoom.NextPhysicalComponentID) &&
                    (_PhysicalRoom.NextDividerID == ((CPhysicalRoom)other)._PhysicalRoom.NextDividerID) &&
                    (_PhysicalRoom.NextRoutableID == ((CPhysicalRoom)other)._PhysicalRoom.NextRoutableID) &&
                    (_PhysicalRoom.NextGatingGroupID == ((CPhysicalRoom)other)._PhysicalRoom.NextGatingGroupID) &&
                    (_PhysicalRoom.NextScheduledEventID == ((CPhysicalRoom)other)._PhysicalRoom.NextScheduledEventID) &&
                    (_PhysicalRoom.NextOutputRefID == ((CPhysicalRoom)other)._PhysicalRoom.NextOutputRefID) &&
                    (this.TimedEventsEquals(((CPhysicalRoom)other)._TimedEvents)) &&
                    (this.VirtualReferencesEquals(((CPhysicalRoom)other)._VirtualReferences)) &&
                    (this.CommandsEquals(((CPhysicalRoom)other)._Commands)) &&
                    (this.LocationIDEquals(((CPhysicalRoom)other)._LocationID)) &&
                    (this.SubroomsEquals(((CPhysicalRoom)other)._Subrooms)) &&
                    (this.PhysicalComponentsEquals(((CPhysicalRoom)other)._PhysicalComponents)) &&
                    (this.DividersEquals(((CPhysicalRoom)other)._Dividers)) &&
                    (this.ComponentGroupsEquals(((CPhysicalRoom)other)._ComponentGroups)) &&
                    (this.LogicalComponentsEquals(((CPhysicalRoom)other)._LogicalComponents)) &&
                    (this.RoomChannelsEquals(((CPhysicalRoom)other)._RoomChannels)) &&
                    (this.DeviceResourcesEquals(((CPhysicalRoom)other)._DeviceResources)) &&
                    (this.GPIOStatusPinsEquals(((CPhysicalRoom)other)._GPIOStatusPins)) &&
                    (this.GPIOControlPinsEquals(((CPhysicalRoom)other)._GPIOControlPins)) &&
                    (this.GatingGroupsEquals(((CPhysicalRoom)other)._GatingGroups)) &&
                    (this.OutputRefsEquals(((CPhysicalRoom)other)._OutputRefs)) &&
                    (this.EventActionEquals(((CPhysicalRoom)other)._EventAction)) &&
                    (this.MacrosEquals(((CPhysicalRoom)other)._Macros)) &&
                    (this.ControllersEquals(((CPhysicalRoom)other)._Controllers)) &&
                    (this.MicDanteLinksEquals(((CPhysicalRoom)other)._MicDanteLinks));
        }

        public override int GetHashCode()
        {
            // Consistent with Equals, because two equal rooms must have the same ID. Rooms that
            // differ only in name or contents share a hash code, which hash containers tolerate.
            return _PhysicalRoom.ID.GetHashCode();
        }

        /// <summary>
        /// Falls back to object.ToString, which gives the full type name, when the name is empty,
        /// so the text is never blank.
        /// </summary>
        public override String ToString()
        {
            // Read through the getter; the name is never null, so the comparison below only has to
            // catch the empty string.
            string result = Name;
            if (result == string.Empty)
            {
                // The runtime type's full name, such as RmrProtocol_V10.CPhysicalRoom, or a
                // derived type's name when called on a derived instance.
                result = base.ToString();
            }
            return result;
        }

        public virtual bool IsValid()
        {
            // Checks only the thirteen scalar fields; the lists and LocationID are not examined.
            // Every setter stores only values that pass these same checks, so a room whose scalars
            // were set through this class yields true unless a derived class overrides this.
            return IsValidName(_PhysicalRoom.Name) &&
            IsValidWidth(_PhysicalRoom.Width) &&
            IsValidHeight(_PhysicalRoom.Height) &&
            IsValidID(_PhysicalRoom.ID) &&
            IsValidIsSystemRoom(_PhysicalRoom.IsSystemRoom) &&
            IsValidOrderIndex(_PhysicalRoom.OrderIndex) &&
            IsValidNextSubroomID(_PhysicalRoom.NextSubroomID) &&
            IsValidNextPhysicalComponentID(_PhysicalRoom.NextPhysicalComponentID) &&
            IsValidNextDividerID(_PhysicalRoom.NextDividerID) &&
            IsValidNextRoutableID(_PhysicalRoom.NextRoutableID) &&
            IsValidNextGatingGroupID(_PhysicalRoom.NextGatingGroupID) &&
            IsValidNextScheduledEventID(_PhysicalRoom.NextScheduledEventID) &&
            IsValidNextOutputRefID(_PhysicalRoom.NextOutputRefID);
        }
        #endregion
        #region PayloadData

        /// <summary>
        /// Serializes the room into a payload with type code 0x00000425. Returns false if anything
        /// throws; the payload may then be partly filled.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            // Starts true; only the catch block below sets it to false.
            bool ret = true;

            // SetPayloadData checks this same type code, and SetLocationNodes stores it in this
            // room's node.
            C1Packet.InitPayload(out payload, 0x00000425, 9);
            // Everything from building child payloads to writing bytes sits in this try, so an
            // exception at any step ends serialization with a false result rather than reaching
            // the caller.
            try
            {

                // Name is serialized as its own string payload, so its length varies, and every
                // later field position depends on it.
                C1Packet.SPayload Name = C1Packet.CreateStringPayload(_PhysicalRoom.Name, 0);


                //TimedEvents
                uint TimedEvents_Size = 0;
                // Element payloads are built before the buffer so their sizes can be summed into
                // NumBytes. A null element throws, and the method returns false.
                C1Packet.SPayload[] TimedEvents = new C1Packet.SPayload[_TimedEvents.Length];
                // Each element's GetPayloadData runs once, here. Its payload is kept in the local
                // array and copied into the buffer later, so no element is serialized twice.
                for (int i = 0; i < TimedEvents.Length; i++)
                {
                    _TimedEvents[i].GetPayloadData(out TimedEvents[i]);
                    TimedEvents_Size += TimedEvents[i].Header.PayloadLength;
                }

                //VirtualReferences
                uint VirtualReferences_Size = 0;
                C1Packet.SPayload[] VirtualReferences = new C1Packet.SPayload[_VirtualReferences.Length];
                for (int i = 0; i < VirtualReferences.Length; i++)
                {
                    _VirtualReferences[i].GetPayloadData(out VirtualReferences[i]);
                    VirtualReferences_Size += VirtualReferences[i].Header.PayloadLength;
                }

                //Commands
                uint Commands_Size = 0;
                C1Packet.SPayload[] Commands = new C1Packet.SPayload[_Commands.Length];
                for (int i = 0; i < Commands.Length; i++)
                {
                    _Commands[i].GetPayloadData(out Commands[i]);
                    Commands_Size += Commands[i].Header.PayloadLength;
                }

                //LocationID
                C1Packet.SPayload LocationID;
                // LocationID is a single object, not a list, so it has no size total and no count.
                _LocationID.GetPayloadData(out LocationID);

                //Subrooms
                uint Subrooms_Size = 0;
                // Subroom payloads are built here even though they are written after LocationID;
                // only the write order below has to match the reader, not the order in which the
                // pieces are built.
                C1Packet.SPayload[] Subrooms = new C1Packet.SPayload[_Subrooms.Length];
                for (int i = 0; i < Subrooms.Length; i++)
                {
                    _Subrooms[i].GetPayloadData(out Subrooms[i]);
                    Subrooms_Size += Subrooms[i].Header.PayloadLength;
                }

                //PhysicalComponents
                uint PhysicalComponents_Size = 0;
                C1Packet.SPayload[] PhysicalComponents = new C1Packet.SPayload[_PhysicalComponents.Length];
                for (int i = 0; i < PhysicalComponents.Length; i++)
                {
                    _PhysicalComponents[i].GetPayloadData(out PhysicalComponents[i]);
                    PhysicalComponents_Size += PhysicalComponents[i].Header.PayloadLength;
                }

                //Dividers
                uint Dividers_Size = 0;
                C1Packet.SPayload[] Dividers = new C1Packet.SPayload[_Dividers.Length];
                for (int i = 0; i < Dividers.Length; i++)
                {
                    _Dividers[i].GetPayloadData(out Dividers[i]);
                    Dividers_Size += Dividers[i].Header.PayloadLength;
                }

                //ComponentGroups
                uint ComponentGroups_Size = 0;
                C1Packet.SPayload[] ComponentGroups = new C1Packet.SPayload[_ComponentGroups.Length];
                for (int i = 0; i < ComponentGroups.Length; i++)
                {
                    _ComponentGroups[i].GetPayloadData(out ComponentGroups[i]);
                    ComponentGroups_Size += ComponentGroups[i].Header.PayloadLength;
                }

                //LogicalComponents
                uint LogicalComponents_Size = 0;
                C1Packet.SPayload[] LogicalComponents = new C1Packet.SPayload[_LogicalComponents.Length];
                for (int i = 0; i < LogicalComponents.Length; i++)
                {
                    _LogicalComponents[i].GetPayloadData(out LogicalComponents[i]);
                    LogicalComponents_Size += LogicalComponents[i].Header.PayloadLength;
                }

                //RoomChannels
                uint RoomChannels_Size = 0;
                C1Packet.SPayload[] RoomChannels = new C1Packet.SPayload[_RoomChannels.Length];
                for (int i = 0; i < RoomChannels.Length; i++)
                {
                    _RoomChannels[i].GetPayloadData(out RoomChannels[i]);
                    RoomChannels_Size += RoomChannels[i].Header.PayloadLength;
                }

                //DeviceResources
                uint DeviceResources_Size = 0;
                C1Packet.SPayload[] DeviceResources = new C1Packet.SPayload[_DeviceResources.Length];
                for (int i = 0; i < DeviceResources.Length; i++)
                {
                    _DeviceResources[i].GetPayloadData(out DeviceResources[i]);
                    DeviceResources_Size += DeviceResources[i].Header.PayloadLength;
                }

                //GPIOStatusPins
                uint GPIOStatusPins_Size = 0;
                C1Packet.SPayload[] GPIOStatusPins = new C1Packet.SPayload[_GPIOStatusPins.Length];
                for (int i = 0; i < GPIOStatusPins.Length; i++)
                {
                    _GPIOStatusPins[i].GetPayloadData(out GPIOStatusPins[i]);
                    GPIOStatusPins_Size += GPIOStatusPins[i].Header.PayloadLength;
                }

                //GPIOControlPins
                uint GPIOControlPins_Size = 0;
                C1Packet.SPayload[] GPIOControlPins = new C1Packet.SPayload[_GPIOControlPins.Length];
                for (int i = 0; i < GPIOControlPins.Length; i++)
                {
                    _GPIOControlPins[i].GetPayloadData(out GPIOControlPins[i]);
                    GPIOControlPins_Size += GPIOControlPins[i].Header.PayloadLength;
                }

                //GatingGroups
                uint GatingGroups_Size = 0;
                C1Packet.SPayload[] GatingGroups = new C1Packet.SPayload[_GatingGroups.Length];
                for (int i = 0; i < GatingGroups.Length; i++)
                {
                    _GatingGroups[i].GetPayloadData(out GatingGroups[i]);
                    GatingGroups_Size += GatingGroups[i].Header.PayloadLength;
                }

                //OutputRefs
                uint OutputRefs_Size = 0;
                C1Packet.SPayload[] OutputRefs = new C1Packet.SPayload[_OutputRefs.Length];
                for (int i = 0; i < OutputRefs.Length; i++)
                {
                    _OutputRefs[i].GetPayloadData(out OutputRefs[i]);
                    OutputRefs_Size += OutputRefs[i].Header.PayloadLength;
                }

                //EventAction
                uint EventAction_Size = 0;
                C1Packet.SPayload[] EventAction = new C1Packet.SPayload[_EventAction.Length];
                for (int i = 0; i < EventAction.Length; i++)
                {
                    _EventAction[i].GetPayloadData(out EventAction[i]);
                    EventAction_Size += EventAction[i].Header.PayloadLength;
                }

                //Macros
                uint Macros_Size = 0;
                C1Packet.SPayload[] Macros = new C1Packet.SPayload[_Macros.Length];
                for (int i = 0; i < Macros.Length; i++)
                {
                    _Macros[i].GetPayloadData(out Macros[i]);
                    Macros_Size += Macros[i].Header.PayloadLength;
                }

                //Controllers
                uint Controllers_Size = 0;
                C1Packet.SPayload[] Controllers = new C1Packet.SPayload[_Controllers.Length];
                for (int i = 0; i < Controllers.Length; i++)
                {
                    _Controllers[i].GetPayloadData(out Controllers[i]);
                    Controllers_Size += Controllers[i].Header.PayloadLength;
                }

                //MicDanteLinks
                uint MicDanteLinks_Size = 0;
                C1Packet.SPayload[] MicDanteLinks = new C1Packet.SPayload[_MicDanteLinks.Length];
                for (int i = 0; i < MicDanteLinks.Length; i++)
                {
                    _MicDanteLinks[i].GetPayloadData(out MicDanteLinks[i]);
                    MicDanteLinks_Size += MicDanteLinks[i].Header.PayloadLength;
                }



                // Write cursor into payload.Payload.
                uint offset = 0;
                // Starts at 0 and is then set in one expression; it is the exact buffer length,
                // with no spare bytes.
                uint NumBytes = 0;

                // Fixed part of the layout: Width 2 + Height 2 + ID 4 + IsSystemRoom 1 +
                // OrderIndex 1 = 10 bytes, then seven Next*ID fields at 4 bytes each = 28, then
                // eighteen list counts at 4 bytes each = 72, for 110 bytes in all. The three
                // counts for TimedEvents, VirtualReferences and Commands come before the
                // LocationID term and the other fifteen come after it, matching the write order
                // below. With every list empty the buffer is Name length + LocationID length + 110
                // bytes. Every write below must have a term here. A write added without one runs
                // past the array, and the catch then turns that into a false return.
                NumBytes = Name.Header.PayloadLength + 2u + 2u + 4u + 1u + 1u + 4u + 4u + 4u + 4u + 4u + 4u + 4u + 4u + 4u + 4u + LocationID.Header.PayloadLength + 4u + 4u + 4u + 4u + 4u + 4u + 4u + 4u + 4u + 4u + 4u + 4u + 4u + 4u + 4u + TimedEvents_Size + VirtualReferences_Size + Commands_Size + Subrooms_Size + PhysicalComponents_Size + Dividers_Size + ComponentGroups_Size + LogicalComponents_Size + RoomChannels_Size + DeviceResources_Size + GPIOStatusPins_Size + GPIOControlPins_Size + GatingGroups_Size + OutputRefs_Size + EventAction_Size + Macros_Size + Controllers_Size + MicDanteLinks_Size;
                // Example: a 12-byte Name payload, a 30-byte LocationID payload and two 20-byte
                // TimedEvents payloads give 12 + 30 + 110 + 40 = 192 bytes.
                payload.Payload = new byte[NumBytes];


                // The name is stored as a nested payload, not as raw characters with a length,
                // which is why SetPayloadData parses it with ByteArrayToPayload instead of reading
                // a byte count.
                C1Packet.PayloadToByteArray(Name).CopyTo(payload.Payload, offset);
                // The cursor advances by Header.PayloadLength after copying the bytes from
                // PayloadToByteArray, so that length must equal the length of the returned array.
                // The sizes summed into NumBytes above depend on the same equality for every
                // nested payload.
                offset += Name.Header.PayloadLength;


                // From here on the offsets are counted from the end of Name. Width is at +0,
                // Height at +2, ID at +4, IsSystemRoom at +8, OrderIndex at +9, NextSubroomID at
                // +10, and NextOutputRefID ends at +38, where the TimedEvents count starts.
                // BitConverter writes in the host's byte order. SetPayloadData also reads with
                // BitConverter, so the two ends agree when they share endianness.
                BitConverter.GetBytes(_PhysicalRoom.Width).CopyTo(payload.Payload, offset);
                offset += 2;


                BitConverter.GetBytes(_PhysicalRoom.Height).CopyTo(payload.Payload, offset);
                offset += 2;


                // ID is always written, even when the reader will skip it with isCopy; the four
                // bytes must be present to keep the later fields in place.
                BitConverter.GetBytes(_PhysicalRoom.ID).CopyTo(payload.Payload, offset);
                offset += 4;


                // GetBytes on a bool yields a single byte: 1 for true, 0 for false.
                BitConverter.GetBytes(_PhysicalRoom.IsSystemRoom).CopyTo(payload.Payload, offset);
                // Example: true is written as byte 1 at offset +8 after the Name payload.
                offset += 1;


                // A byte needs no conversion; the post-increment advances the cursor by one.
                payload.Payload[offset++] = _PhysicalRoom.OrderIndex;


                BitConverter.GetBytes(_PhysicalRoom.NextSubroomID).CopyTo(payload.Payload, offset);
                offset += 4;


                BitConverter.GetBytes(_PhysicalRoom.NextPhysicalComponentID).CopyTo(payload.Payload, offset);
                offset += 4;


                BitConverter.GetBytes(_PhysicalRoom.NextDividerID).CopyTo(payload.Payload, offset);
                offset += 4;


                BitConverter.GetBytes(_PhysicalRoom.NextRoutableID).CopyTo(payload.Payload, offset);
                offset += 4;


                BitConverter.GetBytes(_PhysicalRoom.NextGatingGroupID).CopyTo(payload.Payload, offset);
                offset += 4;


                BitConverter.GetBytes(_PhysicalRoom.NextScheduledEventID).CopyTo(payload.Payload, offset);
                offset += 4;


                BitConverter.GetBytes(_PhysicalRoom.NextOutputRefID).CopyTo(payload.Payload, offset);
                offset += 4;


                // Each list is written as its count field followed by its element payloads. The
                // count field is written, not the array length, so the two must be equal; the
                // public array setters and both readers keep them in step. An empty list writes
                // only a 4-byte zero.
                BitConverter.GetBytes(_TimedEventsCount).CopyTo(payload.Payload, offset);
                // Four bytes for the count, one of the eighteen 4u terms in NumBytes; the count
                // goes first so the reader can size its array before parsing elements.
                offset += 4;
                for (int i = 0; i < TimedEvents.Length; i++)
                {
                    // ByteArrayToPayload on the reading side advances past one nested payload at a
                    // time, so elements need no fixed size; each one is found from its own bytes.
                    C1Packet.PayloadToByteArray(TimedEvents[i]).CopyTo(payload.Payload, offset);
                    offset += TimedEvents[i].Header.PayloadLength;
                }


                BitConverter.GetBytes(_VirtualReferencesCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < VirtualReferences.Length; i++)
                {
                    C1Packet.PayloadToByteArray(VirtualReferences[i]).CopyTo(payload.Payload, offset);
                    offset += VirtualReferences[i].Header.PayloadLength;
                }


                // Commands is the last list before LocationID, so its last element ends exactly
                // where the LocationID payload begins.
                BitConverter.GetBytes(_CommandsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < Commands.Length; i++)
                {
                    C1Packet.PayloadToByteArray(Commands[i]).CopyTo(payload.Payload, offset);
                    offset += Commands[i].Header.PayloadLength;
                }

                // LocationID sits between Commands and Subrooms and has no count prefix.
                // SetPayloadData reads it at the same position, so moving it here means moving it
                // there too.
                C1Packet.PayloadToByteArray(LocationID).CopyTo(payload.Payload, offset);
                offset += LocationID.Header.PayloadLength;


                // Example: with TimedEvents, VirtualReferences and Commands all empty, their
                // counts occupy +38 to +50 after the Name payload, so this count starts at +50
                // plus the LocationID payload length.
                BitConverter.GetBytes(_SubroomsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < Subrooms.Length; i++)
                {
                    C1Packet.PayloadToByteArray(Subrooms[i]).CopyTo(payload.Payload, offset);
                    offset += Subrooms[i].Header.PayloadLength;
                }


                BitConverter.GetBytes(_PhysicalComponentsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < PhysicalComponents.Length; i++)
                {
                    C1Packet.PayloadToByteArray(PhysicalComponents[i]).CopyTo(payload.Payload, offset);
                    offset += PhysicalComponents[i].Header.PayloadLength;
                }


                BitConverter.GetBytes(_DividersCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < Dividers.Length; i++)
                {
                    C1Packet.PayloadToByteArray(Dividers[i]).CopyTo(payload.Payload, offset);
                    offset += Dividers[i].Header.PayloadLength;
                }


                BitConverter.GetBytes(_ComponentGroupsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < ComponentGroups.Length; i++)
                {
                    C1Packet.PayloadToByteArray(ComponentGroups[i]).CopyTo(payload.Payload, offset);
                    offset += ComponentGroups[i].Header.PayloadLength;
                }


                BitConverter.GetBytes(_LogicalComponentsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < LogicalComponents.Length; i++)
                {
                    C1Packet.PayloadToByteArray(LogicalComponents[i]).CopyTo(payload.Payload, offset);
                    offset += LogicalComponents[i].Header.PayloadLength;
                }


                BitConverter.GetBytes(_RoomChannelsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < RoomChannels.Length; i++)
                {
                    C1Packet.PayloadToByteArray(RoomChannels[i]).CopyTo(payload.Payload, offset);
                    offset += RoomChannels[i].Header.PayloadLength;
                }


                BitConverter.GetBytes(_DeviceResourcesCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < DeviceResources.Length; i++)
                {
                    C1Packet.PayloadToByteArray(DeviceResources[i]).CopyTo(payload.Payload, offset);
                    offset += DeviceResources[i].Header.PayloadLength;
                }


                // Status pins come before control pins. Both lists hold CGPIOPin, so when reading,
                // only their position in the payload tells them apart.
                BitConverter.GetBytes(_GPIOStatusPinsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < GPIOStatusPins.Length; i++)
                {
                    C1Packet.PayloadToByteArray(GPIOStatusPins[i]).CopyTo(payload.Payload, offset);
                    offset += GPIOStatusPins[i].Header.PayloadLength;
                }


                // Control pins follow status pins directly. Swapping these two blocks without
                // swapping them in SetPayloadData would exchange the two lists on every round
                // trip.
                BitConverter.GetBytes(_GPIOControlPinsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < GPIOControlPins.Length; i++)
                {
                    C1Packet.PayloadToByteArray(GPIOControlPins[i]).CopyTo(payload.Payload, offset);
                    offset += GPIOControlPins[i].Header.PayloadLength;
                }


                BitConverter.GetBytes(_GatingGroupsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < GatingGroups.Length; i++)
                {
                    C1Packet.PayloadToByteArray(GatingGroups[i]).CopyTo(payload.Payload, offset);
                    offset += GatingGroups[i].Header.PayloadLength;
                }


                BitConverter.GetBytes(_OutputRefsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < OutputRefs.Length; i++)
                {
                    C1Packet.PayloadToByteArray(OutputRefs[i]).CopyTo(payload.Payload, offset);
                    offset += OutputRefs[i].Header.PayloadLength;
                }


                BitConverter.GetBytes(_EventActionCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < EventAction.Length; i++)
                {
                    C1Packet.PayloadToByteArray(EventAction[i]).CopyTo(payload.Payload, offset);
                    offset += EventAction[i].Header.PayloadLength;
                }


                BitConverter.GetBytes(_MacrosCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < Macros.Length; i++)
                {
                    C1Packet.PayloadToByteArray(Macros[i]).CopyTo(payload.Payload, offset);
                    offset += Macros[i].Header.PayloadLength;
                }


                BitConverter.GetBytes(_ControllersCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < Controllers.Length; i++)
                {
                    C1Packet.PayloadToByteArray(Controllers[i]).CopyTo(payload.Payload, offset);
                    offset += Controllers[i].Header.PayloadLength;
                }


                // MicDanteLinks is the last list written, and SetPayloadData reads it last.
                BitConverter.GetBytes(_MicDanteLinksCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for (int i = 0; i < MicDanteLinks.Length; i++)
                {
                    C1Packet.PayloadToByteArray(MicDanteLinks[i]).CopyTo(payload.Payload, offset);
                    offset += MicDanteLinks[i].Header.PayloadLength;
                }


                // Runs only after all body bytes are in place.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                ret = false;
            }
            // True only when every step above completed without an exception.
            return ret;
        }

        /// <summary>
        /// Fills this room from a payload built by GetPayloadData, reading the fields in the same
        /// order. Returns false for any other type code, for a child that reports failure, or for
        /// any exception, such as one from a truncated buffer. isCopy keeps this room's Name, ID
        /// and LocationID but still reads past their bytes. When sendNotifications is false, the
        /// per-property events are held back and a single "PhysicalRoom" event is raised at the
        /// end.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            // Becomes false on a wrong type code, a failing child or any exception. Fields and
            // lists already loaded before a failure stay in this room; nothing is rolled back.
            bool ret = true;

            // 0x00000425 is the same type code GetPayloadData writes and SetLocationNodes stores
            // as this room's node type.
            if (payload.Header.PayloadType == 0x00000425)
            {
                try
                {
                    // This only switches suppression on. Passing true does not clear a suppression
                    // that is already in force.
                    if (!sendNotifications)
                    {
                        // While the flag is false, every setter below stores its value but
                        // OnPropertyChanged raises nothing.
                        _SendNotification = false;
                    }

                    // Read cursor. Fields are read in exactly the order GetPayloadData writes
                    // them.
                    uint offset = 0;

                    // The name sub-payload is always parsed so that offset moves past it, even
                    // when isCopy skips the assignment. Skipping the parse would shift every later
                    // field.
                    C1Packet.SPayload Name = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    // The name bytes are decoded as UTF-8. The Name setter silently drops a string
                    // longer than Name_Max characters and keeps the old name.
                    if (!isCopy) this.Name = System.Text.Encoding.UTF8.GetString(Name.Payload);


                    // Values go through the property setters, so they are clamped and raise
                    // notifications. A stored width of 0 arrives as 1.
                    Width = BitConverter.ToUInt16(payload.Payload, (int)offset);
                    offset += 2;


                    // Read at offset +2 after the Name payload; the setter turns 0 into 1, just as
                    // for Width.
                    Height = BitConverter.ToUInt16(payload.Payload, (int)offset);
                    offset += 2;


                    // With isCopy the four ID bytes are skipped, so this room keeps its own
                    // identity while taking the rest of the content.
                    if (!isCopy) ID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;


                    // ToBoolean reads one byte and treats any non-zero value as true.
                    IsSystemRoom = BitConverter.ToBoolean(payload.Payload, (int)offset);
                    offset += 1;


                    // One raw byte, read without BitConverter to match the single-byte write.
                    OrderIndex = payload.Payload[offset++];


                    // The seven Next*ID values below are read even when isCopy is set; only Name,
                    // ID and LocationID are held back by it.
                    NextSubroomID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;


                    NextPhysicalComponentID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;


                    NextDividerID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;


                    NextRoutableID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;


                    NextGatingGroupID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;


                    NextScheduledEventID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;


                    NextOutputRefID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;


                    //TimedEvents
                    _TimedEventsCount = ReadArrayCount(payload.Payload, ref offset);

                    // The count field is set before the array so that Count and Length agree. Each
                    // element is then rebuilt from its own sub-payload, and ByteArrayToPayload
                    // moves offset past it.
                    _TimedEvents = new CTimedEvent[_TimedEventsCount];
                    // The bound is the count just read, which ReadArrayCount has already limited
                    // to the number of bytes left.
                    for (int i = 0; i < _TimedEventsCount; i++)
                    {
                        // Parses one nested element payload and moves offset to the byte after it,
                        // where the next element or the next count begins.
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        // The array was just created, so each slot starts null and gets a new
                        // default object before it is loaded; elements from before the load are
                        // not reused here, unlike in FromXml.
                        TimedEvents[i] = new CTimedEvent();
                        // Each child payload gets the same isCopy and sendNotifications flags. A
                        // child that fails ends this loop and makes the whole call return false.
                        if (!TimedEvents[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //VirtualReferences
                    _VirtualReferencesCount = ReadArrayCount(payload.Payload, ref offset);

                    // Same count-then-array pattern as TimedEvents; every list from here to
                    // MicDanteLinks repeats it with its own type.
                    _VirtualReferences = new CVirtualReference[_VirtualReferencesCount];
                    for (int i = 0; i < _VirtualReferencesCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        VirtualReferences[i] = new CVirtualReference();
                        if (!VirtualReferences[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //Commands
                    _CommandsCount = ReadArrayCount(payload.Payload, ref offset);

                    _Commands = new CCommand[_CommandsCount];
                    for (int i = 0; i < _CommandsCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        Commands[i] = new CCommand();
                        if (!Commands[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }


                    //LocationID
                    C1Packet.SPayload LocationID = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    // The LocationID payload is always parsed so offset reaches Subrooms. With
                    // isCopy it is discarded, and this room keeps its location path.
                    if (!isCopy) this.LocationID.SetPayloadData(LocationID, isCopy, sendNotifications);


                    //Subrooms
                    _SubroomsCount = ReadArrayCount(payload.Payload, ref offset);

                    // Subrooms follow the LocationID payload, just as in GetPayloadData.
                    _Subrooms = new CSubroom[_SubroomsCount];
                    // The loop starts at the offset just past the LocationID payload, which is
                    // parsed above whether or not isCopy keeps it.
                    for (int i = 0; i < _SubroomsCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        Subrooms[i] = new CSubroom();
                        if (!Subrooms[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //PhysicalComponents
                    _PhysicalComponentsCount = ReadArrayCount(payload.Payload, ref offset);

                    _PhysicalComponents = new CPhysicalComponent[_PhysicalComponentsCount];
                    for (int i = 0; i < _PhysicalComponentsCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        PhysicalComponents[i] = new CPhysicalComponent();
                        if (!PhysicalComponents[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //Dividers
                    _DividersCount = ReadArrayCount(payload.Payload, ref offset);

                    _Dividers = new CDivider[_DividersCount];
                    for (int i = 0; i < _DividersCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        Dividers[i] = new CDivider();
                        if (!Dividers[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //ComponentGroups
                    _ComponentGroupsCount = ReadArrayCount(payload.Payload, ref offset);

                    _ComponentGroups = new CComponentGroup[_ComponentGroupsCount];
                    for (int i = 0; i < _ComponentGroupsCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        ComponentGroups[i] = new CComponentGroup();
                        if (!ComponentGroups[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //LogicalComponents
                    _LogicalComponentsCount = ReadArrayCount(payload.Payload, ref offset);

                    _LogicalComponents = new CLogicalComponent[_LogicalComponentsCount];
                    for (int i = 0; i < _LogicalComponentsCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        LogicalComponents[i] = new CLogicalComponent();
                        if (!LogicalComponents[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //RoomChannels
                    _RoomChannelsCount = ReadArrayCount(payload.Payload, ref offset);

                    _RoomChannels = new CRoomChannel[_RoomChannelsCount];
                    for (int i = 0; i < _RoomChannelsCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        RoomChannels[i] = new CRoomChannel();
                        if (!RoomChannels[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //DeviceResources
                    _DeviceResourcesCount = ReadArrayCount(payload.Payload, ref offset);

                    _DeviceResources = new CDeviceResource[_DeviceResourcesCount];
                    for (int i = 0; i < _DeviceResourcesCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        DeviceResources[i] = new CDeviceResource();
                        if (!DeviceResources[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //GPIOStatusPins
                    _GPIOStatusPinsCount = ReadArrayCount(payload.Payload, ref offset);

                    // Status pins come first, and the control-pin count is read only after every
                    // status element has been parsed; the reader has no other way to tell the two
                    // lists apart.
                    _GPIOStatusPins = new CGPIOPin[_GPIOStatusPinsCount];
                    for (int i = 0; i < _GPIOStatusPinsCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        GPIOStatusPins[i] = new CGPIOPin();
                        if (!GPIOStatusPins[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //GPIOControlPins
                    _GPIOControlPinsCount = ReadArrayCount(payload.Payload, ref offset);

                    _GPIOControlPins = new CGPIOPin[_GPIOControlPinsCount];
                    for (int i = 0; i < _GPIOControlPinsCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        GPIOControlPins[i] = new CGPIOPin();
                        if (!GPIOControlPins[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //GatingGroups
                    _GatingGroupsCount = ReadArrayCount(payload.Payload, ref offset);

                    _GatingGroups = new CGatingGroup[_GatingGroupsCount];
                    for (int i = 0; i < _GatingGroupsCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        GatingGroups[i] = new CGatingGroup();
                        if (!GatingGroups[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //OutputRefs
                    _OutputRefsCount = ReadArrayCount(payload.Payload, ref offset);

                    _OutputRefs = new COutputRef[_OutputRefsCount];
                    for (int i = 0; i < _OutputRefsCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        OutputRefs[i] = new COutputRef();
                        if (!OutputRefs[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //EventAction
                    _EventActionCount = ReadArrayCount(payload.Payload, ref offset);

                    _EventAction = new CEventAction[_EventActionCount];
                    for (int i = 0; i < _EventActionCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        EventAction[i] = new CEventAction();
                        if (!EventAction[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //Macros
                    _MacrosCount = ReadArrayCount(payload.Payload, ref offset);

                    _Macros = new CMacro[_MacrosCount];
                    for (int i = 0; i < _MacrosCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        Macros[i] = new CMacro();
                        if (!Macros[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //Controllers
                    _ControllersCount = ReadArrayCount(payload.Payload, ref offset);

                    _Controllers = new CController[_ControllersCount];
                    for (int i = 0; i < _ControllersCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        Controllers[i] = new CController();
                        if (!Controllers[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    //MicDanteLinks
                    _MicDanteLinksCount = ReadArrayCount(payload.Payload, ref offset);

                    // Last list; after its elements offset should sit at the end of the buffer,
                    // though nothing here checks it.
                    _MicDanteLinks = new CIDPair[_MicDanteLinksCount];
                    for (int i = 0; i < _MicDanteLinksCount; i++)
                    {
                        C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        MicDanteLinks[i] = new CIDPair();
                        if (!MicDanteLinks[i].SetPayloadData(p, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }



                    // Notifications are restored only when this call switched them off, and the
                    // one summary event stands in for all the events suppressed during the load.
                    if (!sendNotifications)
                    {
                        // The flag is reset before the event is raised; otherwise
                        // OnPropertyChanged would drop the summary event as well.
                        _SendNotification = true;
                        // PhysicalRoom is not a property name; a listener receiving it has to
                        // treat every property and list of the room as possibly changed.
                        OnPropertyChanged("PhysicalRoom");
                    }
                }
                catch
                {
                    // This covers ArgumentException and ArgumentOutOfRangeException from
                    // BitConverter on a short buffer, as well as the FormatException from
                    // ReadArrayCount.
                    ret = false;
                    // On an exception the flag is restored, but no summary event is raised, so
                    // listeners are not told about the fields set before the failure.
                    if (!sendNotifications) _SendNotification = true;
                }
            }
            else
            {
                // For a wrong type code nothing is read and the room is unchanged.
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Reads the 4-byte element count at offset and moves offset past it. A count larger than
        /// the number of bytes still left is rejected. This bounds the array that SetPayloadData
        /// allocates next by the remaining buffer size, so a corrupt count cannot request a huge
        /// allocation. Example: in a 20-byte buffer with the count at offset 12, offset becomes 16
        /// and counts from 0 to 4 pass.
        /// </summary>
        private static uint ReadArrayCount(byte[] data, ref uint offset)
        {
            // Reads four bytes in the host's byte order, matching the BitConverter write in
            // GetPayloadData. BitConverter throws when fewer than four bytes remain, and
            // SetPayloadData catches that too.
            uint count = BitConverter.ToUInt32(data, (int)offset);
            offset += 4;
            // data.Length is an int and offset is a uint, so C# does this subtraction in long
            // arithmetic. It cannot wrap around to a large unsigned value.
            if (count > data.Length - offset)
            {
                // SetPayloadData catches this exception and returns false.
                throw new FormatException();
            }
            // Passing the check only bounds the allocation. Element payloads that are shorter than
            // the count implies can still run out of bytes while being parsed, and SetPayloadData
            // catches what that throws.
            return count;
        }

        #endregion
        #region LocationID

        /// <summary>
        /// Builds this room's location path from the parent's nodes and passes it to the child
        /// lists from TimedEvents through Controllers. Call it again after ID changes, because the
        /// path keeps the ID it was built with.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            // With addNode false the current LocationID is kept as it is and only handed to the
            // children.
            if (addNode == true)
            {
                // A fresh node object on each call, so a path built by an earlier call is not
                // altered by this one.
                CIDNode node = new RmrProtocol_V10.CIDNode();
                // The node takes ID at this moment. Changing ID later does not update the path or
                // the children's paths.
                node.ObjectID = ID;
                // The same code as the payload type written by GetPayloadData, so each node
                // records both the object's ID and its kind.
                node.Type = 0x00000425;

                // A new array is built, so the caller's nodes array is left untouched. Example: a
                // parent path of two nodes gives this room a path of three, with its own node
                // last.
                CIDNode[] newnodes = new RmrProtocol_V10.CIDNode[nodes.Length + 1];
                // Copies node references, not node objects, so this path shares the parent's node
                // objects; editing one of them in place changes both paths. A null nodes array
                // throws at nodes.Length.
                for (int i = 0; i < nodes.Length; i++)
                {
                    newnodes[i] = nodes[i];
                }
                newnodes[newnodes.Length - 1] = node;

                // Set to 1 on every call that adds a node, whatever value a load had placed there
                // before.
                LocationID.VersionNumber = 1;
                // Count must equal the number of nodes, because GetLocalObject compares paths by
                // Count.
                LocationID.Count = (byte)newnodes.Length;
                LocationID.IDNode = newnodes;

                C1Packet.SPayload payload;
                // TotalSize is taken from a serialization made after the nodes are set, so these
                // lines must stay after the three assignments above.
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
            // Every child receives the same array instance, this room's IDNode, and builds its own
            // path from it.
            foreach (CTimedEvent ss in _TimedEvents)
            {
                // Each child receives this room's full path, ending with this room's own node.
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CVirtualReference ss in _VirtualReferences)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CCommand ss in _Commands)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CSubroom ss in _Subrooms)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CPhysicalComponent ss in _PhysicalComponents)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CDivider ss in _Dividers)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CComponentGroup ss in _ComponentGroups)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CLogicalComponent ss in _LogicalComponents)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CRoomChannel ss in _RoomChannels)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CDeviceResource ss in _DeviceResources)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CGPIOPin ss in _GPIOStatusPins)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CGPIOPin ss in _GPIOControlPins)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CGatingGroup ss in _GatingGroups)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (COutputRef ss in _OutputRefs)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CEventAction ss in _EventAction)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CMacro ss in _Macros)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
            foreach (CController ss in _Controllers)
            {
                ss.SetLocationNodes(LocationID.IDNode);
            }
        }

        /// <summary>
        /// Returns this room when locationid equals its path, asks the children when locationid is
        /// longer and starts with that path, and returns null otherwise. Example: with a path of 2
        /// nodes, a target of 2 matching nodes returns this, a target of 3 whose first 2 nodes
        /// match searches the children, and a target of 1 node returns null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object ret = null;
            // A reference to the live LocationID, not a copy, so a lookup always sees the current
            // path.
            CLocationID localid = this.LocationID;
            // A target shorter than this room's path can point neither at this room nor at
            // anything below it.
            if (localid.Count <= locationid.Count)
            {
                // Stays true only if every node of this room's path equals the node at the same
                // position in the target.
                bool match = true;
                //Check parent node to see if it matches
                for (ushort i = 0; i < localid.Count; i++)
                {
                    // Only the first Count nodes are compared, using CIDNode.Equals.
                    if (!localid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    // If the ids are longer than this object has, then look to see if one of the children has it
                    if (locationid.Count > localid.Count)
                    {
                        // Children are searched list by list in a fixed order, and the first
                        // non-null answer wins.
                        ret = GetLocalObjectFromChild(locationid);
                    }
                    // Else if return this object.
                    else
                    {
                        // The lengths are equal and every node matched, so the target is this room
                        // itself.
                        ret = this;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Uses the same path matching as GetLocalObject. At this room's own path only a
        /// CPhysicalRoom is accepted, and its values are copied into this instance, so existing
        /// references to this room stay valid. Returns false when nothing matched.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            // False unless a child accepted the object or the object was copied into this room. An
            // obj of any other type at this room's own path also yields false and changes nothing.
            bool ret = false;
            CLocationID localid = this.LocationID;
            if (localid.Count <= locationid.Count)
            {
                bool match = true;
                //Check parent node to see if it matches
                for (ushort i = 0; i < localid.Count; i++)
                {
                    if (!localid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    // If the ids are longer than this object has, then look to see if one of the children has it or we replace it.
                    if (locationid.Count > localid.Count)
                    {
                        // The child decides and reports back; this room's own values are untouched
                        // whatever the result.
                        ret = SetLocalObjectToChild(locationid, obj);
                    }

                    else if (obj is CPhysicalRoom)
                    {
                        // SetValues also overwrites Name and ID and replaces the LocationID
                        // object.
                        this.SetValues((CPhysicalRoom)obj);
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads a property by its *_PropertyID number from the object at locationid. An unknown
        /// number, or no object at that path, returns null. Values come back boxed as their
        /// property type.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            // Null unless a value is found, which is also what a missing object or an unknown
            // property number returns.
            object ret = null;
            // dynamic lets any child type answer GetValue through runtime binding. A child without
            // a matching method throws RuntimeBinderException.
            dynamic obj = GetLocalObject(locationid);
            if (obj != null)
            {

                // When the match is a CPhysicalRoom, the switch reads this instance's properties.
                if (obj is CPhysicalRoom)
                {
                    switch (propertyid)
                    {
                        // The case labels must match the *_PropertyID getters.
                        case 0x00000000:
                            ret = this.Name;
                            break;
                        case 0x00000097:
                            // Boxed as ushort. A caller unboxing the result must convert it;
                            // casting the object straight to int throws InvalidCastException.
                            ret = this.Width;
                            break;
                        case 0x00000098:
                            ret = this.Height;
                            break;
                        case 0x0000009A:
                            ret = this.ID;
                            break;
                        case 0x000000A1:
                            // Boxed as bool.
                            ret = this.IsSystemRoom;
                            break;
                        case 0x00010201:
                            // Boxed as byte.
                            ret = this.OrderIndex;
                            break;
                        case 0x00010202:
                            ret = this.NextSubroomID;
                            break;
                        case 0x00010203:
                            ret = this.NextPhysicalComponentID;
                            break;
                        case 0x00010204:
                            ret = this.NextDividerID;
                            break;
                        case 0x00010205:
                            ret = this.NextRoutableID;
                            break;
                        case 0x00010206:
                            ret = this.NextGatingGroupID;
                            break;
                        case 0x00010207:
                            ret = this.NextScheduledEventID;
                            break;
                        case 0x00010302:
                            ret = this.NextOutputRefID;
                            break;
                        // An unknown number leaves ret null, the same result as a missing object,
                        // so a caller cannot tell the two cases apart.
                        default:
                            break;
                    }
                }
                else
                {
                    // Runtime binding calls the GetValue of the child's runtime type and passes
                    // the full path, not one shortened by this room's part.
                    ret = obj.GetValue(locationid, propertyid);
                }

            }
            return ret;
        }

        /// <summary>
        /// Writes a property by number through its setter, so values are clamped and raise
        /// notifications. Convert throws for a value that does not fit, for example 70000 for
        /// Width, and that exception is not caught here. Once the room matched, true is returned
        /// for any property number, including ones the switch does not handle.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool ret = false;
            dynamic obj = GetLocalObject(locationid);
            if (obj != null)
            {

                if (obj is CPhysicalRoom)
                {
                    switch (propertyid)
                    {
                        case 0x00000000:
                            // Convert.ToString on a null object returns an empty string, which the
                            // Name setter accepts.
                            this.Name = Convert.ToString(value);
                            break;
                        case 0x00000097:
                            // Convert.ToUInt16 runs before the setter, so a string "0" converts to
                            // 0 and the setter then stores 1.
                            this.Width = Convert.ToUInt16(value);
                            break;
                        case 0x00000098:
                            this.Height = Convert.ToUInt16(value);
                            break;
                        case 0x0000009A:
                            this.ID = Convert.ToUInt32(value);
                            break;
                        case 0x000000A1:
                            // For a string, Convert.ToBoolean accepts true or false in any letter
                            // case; for a number, anything non-zero is true.
                            this.IsSystemRoom = Convert.ToBoolean(value);
                            break;
                        case 0x00010201:
                            // Values above 255 throw OverflowException from Convert.ToByte before
                            // the setter is reached.
                            this.OrderIndex = Convert.ToByte(value);
                            break;
                        case 0x00010202:
                            this.NextSubroomID = Convert.ToUInt32(value);
                            break;
                        case 0x00010203:
                            this.NextPhysicalComponentID = Convert.ToUInt32(value);
                            break;
                        case 0x00010204:
                            this.NextDividerID = Convert.ToUInt32(value);
                            break;
                        case 0x00010205:
                            this.NextRoutableID = Convert.ToUInt32(value);
                            break;
                        case 0x00010206:
                            this.NextGatingGroupID = Convert.ToUInt32(value);
                            break;
                        case 0x00010207:
                            this.NextScheduledEventID = Convert.ToUInt32(value);
                            break;
                        case 0x00010302:
                            this.NextOutputRefID = Convert.ToUInt32(value);
                            break;
                        default:
                            break;
                    }
                    ret = true;
                }
                else
                {
                    // The child's result is passed back unchanged.
                    ret = obj.SetValue(locationid, propertyid, value);
                }

            }
            return ret;
        }

        #endregion

        #region XML

        /// <summary>
        /// Appends one element for this room to rootNode, named PhysicalRoom, or name +
        /// "_PhysicalRoom" when a list name is given. It carries index as XmlArrayIndex so FromXml
        /// can put it back in the same slot. Returns false if a child fails or anything throws.
        /// rootNode then gets no element for this room, because the node is added only at the end.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool ret = true;
            try
            {
                // Example: ToXml(ref root, "Rooms", 2) adds an element Rooms_PhysicalRoom with
                // XmlArrayIndex 2; with no name the element is plain PhysicalRoom.
                XElement node = new XElement(name == "" ? "PhysicalRoom" : name + "_PhysicalRoom");
                node.SetAttributeValue("XmlArrayIndex", index);
                // Name is never null here, so the attribute is always written; SetAttributeValue
                // with a null value would remove the attribute instead.
                node.SetAttributeValue("Name", _PhysicalRoom.Name);
                // Numbers and bools are formatted by LINQ to XML with XmlConvert, giving
                // culture-invariant text such as 100 and true.
                node.SetAttributeValue("Width", _PhysicalRoom.Width);
                node.SetAttributeValue("Height", _PhysicalRoom.Height);
                node.SetAttributeValue("ID", _PhysicalRoom.ID);
                node.SetAttributeValue("IsSystemRoom", _PhysicalRoom.IsSystemRoom);
                node.SetAttributeValue("OrderIndex", _PhysicalRoom.OrderIndex);
                node.SetAttributeValue("NextSubroomID", _PhysicalRoom.NextSubroomID);
                node.SetAttributeValue("NextPhysicalComponentID", _PhysicalRoom.NextPhysicalComponentID);
                node.SetAttributeValue("NextDividerID", _PhysicalRoom.NextDividerID);
                node.SetAttributeValue("NextRoutableID", _PhysicalRoom.NextRoutableID);
                node.SetAttributeValue("NextGatingGroupID", _PhysicalRoom.NextGatingGroupID);
                node.SetAttributeValue("NextScheduledEventID", _PhysicalRoom.NextScheduledEventID);
                node.SetAttributeValue("NextOutputRefID", _PhysicalRoom.NextOutputRefID);

                // Attributes kept by FromXml are written back unchanged, after the known ones.
                foreach (XAttribute att in _UnknownAttributes)
                {
                    // FromXml stores only attribute names its switch does not recognise, so this
                    // loop cannot overwrite one of the known attributes set above.
                    node.SetAttributeValue(att.Name, att.Value);
                }

                // Count attributes go on the room element, not on the list element, so FromXml
                // reads them in its attribute pass before it reaches the lists.
                node.SetAttributeValue("_TimedEventsCount", _TimedEventsCount);
                // A list element is written even when its count is 0, as an empty element, and
                // FromXml's count check then passes with zero children.
                XElement _TimedEvents = new XElement("TimedEvents");
                // The loop runs up to the count field, so it depends on the count matching the
                // array length.
                for (uint i = 0; i < _TimedEventsCount; i++)
                {
                    // Each child receives the list name and its index, which FromXml reads back as
                    // XmlArrayIndex.
                    ret = TimedEvents[i].ToXml(ref _TimedEvents, "TimedEvents", i);
                    // A failing child stops the whole room at once. The partly built node is
                    // dropped, and rootNode is left without an element for this room.
                    if (!ret)
                    {
                        return ret;
                    }
                }
                // The list element joins the room node only after all of its items have succeeded.
                node.Add(_TimedEvents);

                node.SetAttributeValue("_VirtualReferencesCount", _VirtualReferencesCount);
                XElement _VirtualReferences = new XElement("VirtualReferences");
                for (uint i = 0; i < _VirtualReferencesCount; i++)
                {
                    ret = VirtualReferences[i].ToXml(ref _VirtualReferences, "VirtualReferences", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_VirtualReferences);

                node.SetAttributeValue("_CommandsCount", _CommandsCount);
                XElement _Commands = new XElement("Commands");
                for (uint i = 0; i < _CommandsCount; i++)
                {
                    ret = Commands[i].ToXml(ref _Commands, "Commands", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_Commands);

                // LocationID is added directly under the room element, between Commands and
                // Subrooms.
                ret = LocationID.ToXml(ref node, "LocationID");
                // LocationID builds its own element from the prefix LocationID; FromXml accepts
                // that element as LocationID or LocationID_LocationID.
                if (!ret)
                {
                    return ret;
                }

                node.SetAttributeValue("_SubroomsCount", _SubroomsCount);
                XElement _Subrooms = new XElement("Subrooms");
                for (uint i = 0; i < _SubroomsCount; i++)
                {
                    ret = Subrooms[i].ToXml(ref _Subrooms, "Subrooms", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_Subrooms);

                node.SetAttributeValue("_PhysicalComponentsCount", _PhysicalComponentsCount);
                XElement _PhysicalComponents = new XElement("PhysicalComponents");
                for (uint i = 0; i < _PhysicalComponentsCount; i++)
                {
                    ret = PhysicalComponents[i].ToXml(ref _PhysicalComponents, "PhysicalComponents", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_PhysicalComponents);

                node.SetAttributeValue("_DividersCount", _DividersCount);
                XElement _Dividers = new XElement("Dividers");
                for (uint i = 0; i < _DividersCount; i++)
                {
                    ret = Dividers[i].ToXml(ref _Dividers, "Dividers", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_Dividers);

                node.SetAttributeValue("_ComponentGroupsCount", _ComponentGroupsCount);
                XElement _ComponentGroups = new XElement("ComponentGroups");
                for (uint i = 0; i < _ComponentGroupsCount; i++)
                {
                    ret = ComponentGroups[i].ToXml(ref _ComponentGroups, "ComponentGroups", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_ComponentGroups);

                node.SetAttributeValue("_LogicalComponentsCount", _LogicalComponentsCount);
                XElement _LogicalComponents = new XElement("LogicalComponents");
                for (uint i = 0; i < _LogicalComponentsCount; i++)
                {
                    ret = LogicalComponents[i].ToXml(ref _LogicalComponents, "LogicalComponents", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_LogicalComponents);

                node.SetAttributeValue("_RoomChannelsCount", _RoomChannelsCount);
                XElement _RoomChannels = new XElement("RoomChannels");
                for (uint i = 0; i < _RoomChannelsCount; i++)
                {
                    ret = RoomChannels[i].ToXml(ref _RoomChannels, "RoomChannels", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_RoomChannels);

                node.SetAttributeValue("_DeviceResourcesCount", _DeviceResourcesCount);
                XElement _DeviceResources = new XElement("DeviceResources");
                for (uint i = 0; i < _DeviceResourcesCount; i++)
                {
                    ret = DeviceResources[i].ToXml(ref _DeviceResources, "DeviceResources", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_DeviceResources);

                node.SetAttributeValue("_GPIOStatusPinsCount", _GPIOStatusPinsCount);
                XElement _GPIOStatusPins = new XElement("GPIOStatusPins");
                for (uint i = 0; i < _GPIOStatusPinsCount; i++)
                {
                    ret = GPIOStatusPins[i].ToXml(ref _GPIOStatusPins, "GPIOStatusPins", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_GPIOStatusPins);

                node.SetAttributeValue("_GPIOControlPinsCount", _GPIOControlPinsCount);
                XElement _GPIOControlPins = new XElement("GPIOControlPins");
                for (uint i = 0; i < _GPIOControlPinsCount; i++)
                {
                    ret = GPIOControlPins[i].ToXml(ref _GPIOControlPins, "GPIOControlPins", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_GPIOControlPins);

                node.SetAttributeValue("_GatingGroupsCount", _GatingGroupsCount);
                XElement _GatingGroups = new XElement("GatingGroups");
                for (uint i = 0; i < _GatingGroupsCount; i++)
                {
                    ret = GatingGroups[i].ToXml(ref _GatingGroups, "GatingGroups", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_GatingGroups);

                node.SetAttributeValue("_OutputRefsCount", _OutputRefsCount);
                XElement _OutputRefs = new XElement("OutputRefs");
                for (uint i = 0; i < _OutputRefsCount; i++)
                {
                    ret = OutputRefs[i].ToXml(ref _OutputRefs, "OutputRefs", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_OutputRefs);

                node.SetAttributeValue("_EventActionCount", _EventActionCount);
                XElement _EventAction = new XElement("EventAction");
                for (uint i = 0; i < _EventActionCount; i++)
                {
                    ret = EventAction[i].ToXml(ref _EventAction, "EventAction", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_EventAction);

                node.SetAttributeValue("_MacrosCount", _MacrosCount);
                XElement _Macros = new XElement("Macros");
                for (uint i = 0; i < _MacrosCount; i++)
                {
                    ret = Macros[i].ToXml(ref _Macros, "Macros", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_Macros);

                node.SetAttributeValue("_ControllersCount", _ControllersCount);
                XElement _Controllers = new XElement("Controllers");
                for (uint i = 0; i < _ControllersCount; i++)
                {
                    ret = Controllers[i].ToXml(ref _Controllers, "Controllers", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_Controllers);

                node.SetAttributeValue("_MicDanteLinksCount", _MicDanteLinksCount);
                XElement _MicDanteLinks = new XElement("MicDanteLinks");
                for (uint i = 0; i < _MicDanteLinksCount; i++)
                {
                    ret = MicDanteLinks[i].ToXml(ref _MicDanteLinks, "MicDanteLinks", i);
                    if (!ret)
                    {
                        return ret;
                    }
                }
                node.Add(_MicDanteLinks);


                // Unknown child elements go last, after all known lists.
                foreach (XElement ele in _UnknownNodes)
                {
                    // XElement.Add copies an element that already has a parent, so the stored
                    // unknown nodes stay in the document they were read from, and each call writes
                    // fresh copies of them.
                    node.Add(ele);
                }
                // The node joins rootNode only after every part has succeeded.
                rootNode.Add(node);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Reads a node written by ToXml. Attributes are handled in a first pass and child elements
        /// in a second, so each list's count attribute is known before its element is read. isCopy
        /// keeps Name and ID. Unlike SetPayloadData, LocationID is still loaded with isCopy set.
        /// Returns false when a list has fewer children than its declared count, when an
        /// XmlArrayIndex is out of range, or when a child fails.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            // Starts true; each child's result replaces it, and a false child result makes the
            // method return immediately.
            bool ret = true;
            uint xmlArrayIndex = 0;
            // Cleared so that a second load into the same object neither keeps nor duplicates the
            // unknown items from the first.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            if (!sendNotifications)
            {
                _SendNotification = false;
            }

            // The finally block runs on every exit, so an early return false or an exception never
            // leaves notifications switched off for this room.
            try
            {
            // Attribute text goes through Convert and then the setters. Text that Convert cannot
            // parse throws out of this method, because there is no catch block here.
            foreach (XAttribute att in rootNode.Attributes())
            {
                // LocalName drops any namespace, so an attribute with a known local name in some
                // namespace is handled as the known attribute.
                string sName = att.Name.LocalName;
                switch (sName)
                {
                    // Attributes
                    case "Name":
                        if (!isCopy) this.Name = Convert.ToString(att.Value);
                        break;
                    case "Width":
                        // Text above 65535 makes Convert.ToUInt16 throw OverflowException, and
                        // text 0 is stored as 1 by the setter.
                        this.Width = Convert.ToUInt16(att.Value);
                        break;
                    case "Height":
                        this.Height = Convert.ToUInt16(att.Value);
                        break;
                    case "ID":
                        if (!isCopy) this.ID = Convert.ToUInt32(att.Value);
                        break;
                    case "IsSystemRoom":
                        // Convert.ToBoolean accepts True or true, which covers the text ToXml
                        // writes.
                        this.IsSystemRoom = Convert.ToBoolean(att.Value);
                        break;
                    case "OrderIndex":
                        this.OrderIndex = Convert.ToByte(att.Value);
                        break;
                    case "NextSubroomID":
                        this.NextSubroomID = Convert.ToUInt32(att.Value);
                        break;
                    case "NextPhysicalComponentID":
                        this.NextPhysicalComponentID = Convert.ToUInt32(att.Value);
                        break;
                    case "NextDividerID":
                        this.NextDividerID = Convert.ToUInt32(att.Value);
                        break;
                    case "NextRoutableID":
                        this.NextRoutableID = Convert.ToUInt32(att.Value);
                        break;
                    case "NextGatingGroupID":
                        this.NextGatingGroupID = Convert.ToUInt32(att.Value);
                        break;
                    case "NextScheduledEventID":
                        this.NextScheduledEventID = Convert.ToUInt32(att.Value);
                        break;
                    case "NextOutputRefID":
                        this.NextOutputRefID = Convert.ToUInt32(att.Value);
                        break;
                    // Count attributes only set the field; the array is resized when the matching
                    // element is read. If the attribute is absent, the count keeps whatever value
                    // it had before this call.
                    case "_TimedEventsCount":
                        _TimedEventsCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_VirtualReferencesCount":
                        _VirtualReferencesCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_CommandsCount":
                        _CommandsCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_SubroomsCount":
                        _SubroomsCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_PhysicalComponentsCount":
                        _PhysicalComponentsCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_DividersCount":
                        _DividersCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_ComponentGroupsCount":
                        _ComponentGroupsCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_LogicalComponentsCount":
                        _LogicalComponentsCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_RoomChannelsCount":
                        _RoomChannelsCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_DeviceResourcesCount":
                        _DeviceResourcesCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_GPIOStatusPinsCount":
                        _GPIOStatusPinsCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_GPIOControlPinsCount":
                        _GPIOControlPinsCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_GatingGroupsCount":
                        _GatingGroupsCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_OutputRefsCount":
                        _OutputRefsCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_EventActionCount":
                        _EventActionCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_MacrosCount":
                        _MacrosCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_ControllersCount":
                        _ControllersCount = Convert.ToUInt32(att.Value);
                        break;

                    case "_MicDanteLinksCount":
                        _MicDanteLinksCount = Convert.ToUInt32(att.Value);
                        break;

                    case "XmlArrayIndex":
                        xmlArrayIndex = Convert.ToUInt32(att.Value);
                        break;
                    // Unrecognised attributes are kept and written back by ToXml, so they survive
                    // a load and save.
                    default:
                        // The XAttribute itself is stored, still attached to rootNode; ToXml later
                        // copies only its name and value.
                        _UnknownAttributes.Add(att);
                        break;
                }
            }

            // Only child elements are read, so a text or comment node in the room element is
            // skipped.
            foreach (XNode node in rootNode.Elements())
            {
                // The cast cannot fail, because Elements() yields only XElement nodes.
                XElement ele = (XElement)node;
                string sName = ele.Name.LocalName;
                switch (sName)
                {
                    // Elements
                    case "TimedEvents":
                    case "TimedEvents_TimedEvent":
                        // Both the plain list name and the prefixed name are accepted. A declared
                        // count above the number of child elements fails the whole load. More
                        // children than the count pass this check, but any index at or past the
                        // count fails below.
                        if (_TimedEventsCount > ele.Elements().Count()) { return false; }
                        // The array is replaced only when its length differs from the count.
                        // Otherwise the existing objects are reused and loaded in place, and a
                        // slot that no child names keeps its earlier content.
                        if (TimedEvents.Length != _TimedEventsCount) { TimedEvents = new CTimedEvent[_TimedEventsCount]; }
                        // Every element child is visited, including ones with unrelated names,
                        // which go to _UnknownNodes instead of the list.
                        foreach (XNode timedevents_node in ele.Elements())
                        {
                            XElement timedevents_ele = (XElement)timedevents_node;
                            sName = timedevents_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "TimedEvents":
                                case "TimedEvents_TimedEvent":
                                    // Each child must carry XmlArrayIndex; without it
                                    // FirstOrDefault returns null and .Value throws. Children may
                                    // appear in any order, because the index, not the position,
                                    // picks the slot.
                                    xmlArrayIndex = Convert.ToUInt32(timedevents_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    // An index past the end fails the load; the array is never
                                    // grown to fit it.
                                    if (xmlArrayIndex >= TimedEvents.Length) { return false; }
                                    // After a resize the slots are null, so a default object is
                                    // created before it is loaded.
                                    if (TimedEvents[xmlArrayIndex] == null) { TimedEvents[xmlArrayIndex] = new CTimedEvent(); }
                                    // A slot that held an object before this call is loaded over
                                    // rather than replaced.
                                    ret = TimedEvents[xmlArrayIndex].FromXml(timedevents_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    // An element inside the list that is not a list item is kept
                                    // at room level, so ToXml writes it back as a direct child of
                                    // the room, not inside the TimedEvents element.
                                    _UnknownNodes.Add(timedevents_ele);
                                    break;
                            }
                        }
                        break;

                    case "VirtualReferences":
                    case "VirtualReferences_VirtualReference":
                        // Example: _VirtualReferencesCount 3 with only two children returns false
                        // before any of them is loaded.
                        if (_VirtualReferencesCount > ele.Elements().Count()) { return false; }
                        if (VirtualReferences.Length != _VirtualReferencesCount) { VirtualReferences = new CVirtualReference[_VirtualReferencesCount]; }
                        foreach (XNode virtualreferences_node in ele.Elements())
                        {
                            XElement virtualreferences_ele = (XElement)virtualreferences_node;
                            sName = virtualreferences_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "VirtualReferences":
                                case "VirtualReferences_VirtualReference":
                                    xmlArrayIndex = Convert.ToUInt32(virtualreferences_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= VirtualReferences.Length) { return false; }
                                    if (VirtualReferences[xmlArrayIndex] == null) { VirtualReferences[xmlArrayIndex] = new CVirtualReference(); }
                                    ret = VirtualReferences[xmlArrayIndex].FromXml(virtualreferences_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(virtualreferences_ele);
                                    break;
                            }
                        }
                        break;

                    case "Commands":
                    case "Commands_Command":
                        if (_CommandsCount > ele.Elements().Count()) { return false; }
                        if (Commands.Length != _CommandsCount) { Commands = new CCommand[_CommandsCount]; }
                        foreach (XNode commands_node in ele.Elements())
                        {
                            XElement commands_ele = (XElement)commands_node;
                            sName = commands_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "Commands":
                                case "Commands_Command":
                                    xmlArrayIndex = Convert.ToUInt32(commands_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= Commands.Length) { return false; }
                                    if (Commands[xmlArrayIndex] == null) { Commands[xmlArrayIndex] = new CCommand(); }
                                    ret = Commands[xmlArrayIndex].FromXml(commands_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(commands_ele);
                                    break;
                            }
                        }
                        break;

                    case "LocationID":
                    case "LocationID_LocationID":
                        // LocationID is loaded into the existing object with FromXml's default
                        // arguments, so this room's isCopy and sendNotifications flags are not
                        // passed down.
                        ret = this.LocationID.FromXml(ele);
                        // A failed LocationID load ends the whole room load with false, after the
                        // lists read before it have already been updated.
                        if (!ret)
                        {
                            return ret;
                        }
                        break;

                    case "Subrooms":
                    case "Subrooms_Subroom":
                        // Example: count 2 with children indexed 0 and 1 fills both slots, while
                        // two children both indexed 1 load slot 1 twice and never touch slot 0.
                        if (_SubroomsCount > ele.Elements().Count()) { return false; }
                        if (Subrooms.Length != _SubroomsCount) { Subrooms = new CSubroom[_SubroomsCount]; }
                        foreach (XNode subrooms_node in ele.Elements())
                        {
                            XElement subrooms_ele = (XElement)subrooms_node;
                            sName = subrooms_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "Subrooms":
                                case "Subrooms_Subroom":
                                    xmlArrayIndex = Convert.ToUInt32(subrooms_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= Subrooms.Length) { return false; }
                                    if (Subrooms[xmlArrayIndex] == null) { Subrooms[xmlArrayIndex] = new CSubroom(); }
                                    ret = Subrooms[xmlArrayIndex].FromXml(subrooms_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(subrooms_ele);
                                    break;
                            }
                        }
                        break;

                    case "PhysicalComponents":
                    case "PhysicalComponents_PhysicalComponent":
                        if (_PhysicalComponentsCount > ele.Elements().Count()) { return false; }
                        if (PhysicalComponents.Length != _PhysicalComponentsCount) { PhysicalComponents = new CPhysicalComponent[_PhysicalComponentsCount]; }
                        foreach (XNode physicalcomponents_node in ele.Elements())
                        {
                            XElement physicalcomponents_ele = (XElement)physicalcomponents_node;
                            sName = physicalcomponents_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "PhysicalComponents":
                                case "PhysicalComponents_PhysicalComponent":
                                    xmlArrayIndex = Convert.ToUInt32(physicalcomponents_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= PhysicalComponents.Length) { return false; }
                                    if (PhysicalComponents[xmlArrayIndex] == null) { PhysicalComponents[xmlArrayIndex] = new CPhysicalComponent(); }
                                    ret = PhysicalComponents[xmlArrayIndex].FromXml(physicalcomponents_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(physicalcomponents_ele);
                                    break;
                            }
                        }
                        break;

                    case "Dividers":
                    case "Dividers_Divider":
                        if (_DividersCount > ele.Elements().Count()) { return false; }
                        if (Dividers.Length != _DividersCount) { Dividers = new CDivider[_DividersCount]; }
                        foreach (XNode dividers_node in ele.Elements())
                        {
                            XElement dividers_ele = (XElement)dividers_node;
                            sName = dividers_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "Dividers":
                                case "Dividers_Divider":
                                    xmlArrayIndex = Convert.ToUInt32(dividers_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= Dividers.Length) { return false; }
                                    if (Dividers[xmlArrayIndex] == null) { Dividers[xmlArrayIndex] = new CDivider(); }
                                    ret = Dividers[xmlArrayIndex].FromXml(dividers_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(dividers_ele);
                                    break;
                            }
                        }
                        break;

                    case "ComponentGroups":
                    case "ComponentGroups_ComponentGroup":
                        if (_ComponentGroupsCount > ele.Elements().Count()) { return false; }
                        if (ComponentGroups.Length != _ComponentGroupsCount) { ComponentGroups = new CComponentGroup[_ComponentGroupsCount]; }
                        foreach (XNode componentgroups_node in ele.Elements())
                        {
                            XElement componentgroups_ele = (XElement)componentgroups_node;
                            sName = componentgroups_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "ComponentGroups":
                                case "ComponentGroups_ComponentGroup":
                                    xmlArrayIndex = Convert.ToUInt32(componentgroups_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= ComponentGroups.Length) { return false; }
                                    if (ComponentGroups[xmlArrayIndex] == null) { ComponentGroups[xmlArrayIndex] = new CComponentGroup(); }
                                    ret = ComponentGroups[xmlArrayIndex].FromXml(componentgroups_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(componentgroups_ele);
                                    break;
                            }
                        }
                        break;

                    case "LogicalComponents":
                    case "LogicalComponents_LogicalComponent":
                        if (_LogicalComponentsCount > ele.Elements().Count()) { return false; }
                        if (LogicalComponents.Length != _LogicalComponentsCount) { LogicalComponents = new CLogicalComponent[_LogicalComponentsCount]; }
                        foreach (XNode logicalcomponents_node in ele.Elements())
                        {
                            XElement logicalcomponents_ele = (XElement)logicalcomponents_node;
                            sName = logicalcomponents_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "LogicalComponents":
                                case "LogicalComponents_LogicalComponent":
                                    xmlArrayIndex = Convert.ToUInt32(logicalcomponents_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= LogicalComponents.Length) { return false; }
                                    if (LogicalComponents[xmlArrayIndex] == null) { LogicalComponents[xmlArrayIndex] = new CLogicalComponent(); }
                                    ret = LogicalComponents[xmlArrayIndex].FromXml(logicalcomponents_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(logicalcomponents_ele);
                                    break;
                            }
                        }
                        break;

                    case "RoomChannels":
                    case "RoomChannels_RoomChannel":
                        if (_RoomChannelsCount > ele.Elements().Count()) { return false; }
                        if (RoomChannels.Length != _RoomChannelsCount) { RoomChannels = new CRoomChannel[_RoomChannelsCount]; }
                        foreach (XNode roomchannels_node in ele.Elements())
                        {
                            XElement roomchannels_ele = (XElement)roomchannels_node;
                            sName = roomchannels_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "RoomChannels":
                                case "RoomChannels_RoomChannel":
                                    xmlArrayIndex = Convert.ToUInt32(roomchannels_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= RoomChannels.Length) { return false; }
                                    if (RoomChannels[xmlArrayIndex] == null) { RoomChannels[xmlArrayIndex] = new CRoomChannel(); }
                                    ret = RoomChannels[xmlArrayIndex].FromXml(roomchannels_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(roomchannels_ele);
                                    break;
                            }
                        }
                        break;

                    case "DeviceResources":
                    case "DeviceResources_DeviceResource":
                        if (_DeviceResourcesCount > ele.Elements().Count()) { return false; }
                        if (DeviceResources.Length != _DeviceResourcesCount) { DeviceResources = new CDeviceResource[_DeviceResourcesCount]; }
                        foreach (XNode deviceresources_node in ele.Elements())
                        {
                            XElement deviceresources_ele = (XElement)deviceresources_node;
                            sName = deviceresources_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "DeviceResources":
                                case "DeviceResources_DeviceResource":
                                    xmlArrayIndex = Convert.ToUInt32(deviceresources_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= DeviceResources.Length) { return false; }
                                    if (DeviceResources[xmlArrayIndex] == null) { DeviceResources[xmlArrayIndex] = new CDeviceResource(); }
                                    ret = DeviceResources[xmlArrayIndex].FromXml(deviceresources_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(deviceresources_ele);
                                    break;
                            }
                        }
                        break;

                    case "GPIOStatusPins":
                    // Status and control pins share the element type CGPIOPin, so only the list
                    // prefix, GPIOStatusPins_ or GPIOControlPins_, tells their elements apart.
                    case "GPIOStatusPins_GPIOPin":
                        if (_GPIOStatusPinsCount > ele.Elements().Count()) { return false; }
                        if (GPIOStatusPins.Length != _GPIOStatusPinsCount) { GPIOStatusPins = new CGPIOPin[_GPIOStatusPinsCount]; }
                        foreach (XNode gpiostatuspins_node in ele.Elements())
                        {
                            XElement gpiostatuspins_ele = (XElement)gpiostatuspins_node;
                            sName = gpiostatuspins_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "GPIOStatusPins":
                                case "GPIOStatusPins_GPIOPin":
                                    xmlArrayIndex = Convert.ToUInt32(gpiostatuspins_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= GPIOStatusPins.Length) { return false; }
                                    if (GPIOStatusPins[xmlArrayIndex] == null) { GPIOStatusPins[xmlArrayIndex] = new CGPIOPin(); }
                                    ret = GPIOStatusPins[xmlArrayIndex].FromXml(gpiostatuspins_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(gpiostatuspins_ele);
                                    break;
                            }
                        }
                        break;

                    case "GPIOControlPins":
                    case "GPIOControlPins_GPIOPin":
                        if (_GPIOControlPinsCount > ele.Elements().Count()) { return false; }
                        if (GPIOControlPins.Length != _GPIOControlPinsCount) { GPIOControlPins = new CGPIOPin[_GPIOControlPinsCount]; }
                        foreach (XNode gpiocontrolpins_node in ele.Elements())
                        {
                            XElement gpiocontrolpins_ele = (XElement)gpiocontrolpins_node;
                            sName = gpiocontrolpins_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "GPIOControlPins":
                                case "GPIOControlPins_GPIOPin":
                                    xmlArrayIndex = Convert.ToUInt32(gpiocontrolpins_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= GPIOControlPins.Length) { return false; }
                                    if (GPIOControlPins[xmlArrayIndex] == null) { GPIOControlPins[xmlArrayIndex] = new CGPIOPin(); }
                                    ret = GPIOControlPins[xmlArrayIndex].FromXml(gpiocontrolpins_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(gpiocontrolpins_ele);
                                    break;
                            }
                        }
                        break;

                    case "GatingGroups":
                    case "GatingGroups_GatingGroup":
                        if (_GatingGroupsCount > ele.Elements().Count()) { return false; }
                        if (GatingGroups.Length != _GatingGroupsCount) { GatingGroups = new CGatingGroup[_GatingGroupsCount]; }
                        foreach (XNode gatinggroups_node in ele.Elements())
                        {
                            XElement gatinggroups_ele = (XElement)gatinggroups_node;
                            sName = gatinggroups_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "GatingGroups":
                                case "GatingGroups_GatingGroup":
                                    xmlArrayIndex = Convert.ToUInt32(gatinggroups_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= GatingGroups.Length) { return false; }
                                    if (GatingGroups[xmlArrayIndex] == null) { GatingGroups[xmlArrayIndex] = new CGatingGroup(); }
                                    ret = GatingGroups[xmlArrayIndex].FromXml(gatinggroups_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(gatinggroups_ele);
                                    break;
                            }
                        }
                        break;

                    case "OutputRefs":
                    case "OutputRefs_OutputRef":
                        if (_OutputRefsCount > ele.Elements().Count()) { return false; }
                        if (OutputRefs.Length != _OutputRefsCount) { OutputRefs = new COutputRef[_OutputRefsCount]; }
                        foreach (XNode outputrefs_node in ele.Elements())
                        {
                            XElement outputrefs_ele = (XElement)outputrefs_node;
                            sName = outputrefs_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "OutputRefs":
                                case "OutputRefs_OutputRef":
                                    xmlArrayIndex = Convert.ToUInt32(outputrefs_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= OutputRefs.Length) { return false; }
                                    if (OutputRefs[xmlArrayIndex] == null) { OutputRefs[xmlArrayIndex] = new COutputRef(); }
                                    ret = OutputRefs[xmlArrayIndex].FromXml(outputrefs_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(outputrefs_ele);
                                    break;
                            }
                        }
                        break;

                    case "EventAction":
                    case "EventAction_EventAction":
                        if (_EventActionCount > ele.Elements().Count()) { return false; }
                        if (EventAction.Length != _EventActionCount) { EventAction = new CEventAction[_EventActionCount]; }
                        foreach (XNode eventaction_node in ele.Elements())
                        {
                            XElement eventaction_ele = (XElement)eventaction_node;
                            sName = eventaction_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "EventAction":
                                case "EventAction_EventAction":
                                    xmlArrayIndex = Convert.ToUInt32(eventaction_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= EventAction.Length) { return false; }
                                    if (EventAction[xmlArrayIndex] == null) { EventAction[xmlArrayIndex] = new CEventAction(); }
                                    ret = EventAction[xmlArrayIndex].FromXml(eventaction_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(eventaction_ele);
                                    break;
                            }
                        }
                        break;

                    case "Macros":
                    case "Macros_Macro":
                        if (_MacrosCount > ele.Elements().Count()) { return false; }
                        if (Macros.Length != _MacrosCount) { Macros = new CMacro[_MacrosCount]; }
                        foreach (XNode macros_node in ele.Elements())
                        {
                            XElement macros_ele = (XElement)macros_node;
                            sName = macros_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "Macros":
                                case "Macros_Macro":
                                    xmlArrayIndex = Convert.ToUInt32(macros_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= Macros.Length) { return false; }
                                    if (Macros[xmlArrayIndex] == null) { Macros[xmlArrayIndex] = new CMacro(); }
                                    ret = Macros[xmlArrayIndex].FromXml(macros_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(macros_ele);
                                    break;
                            }
                        }
                        break;

                    case "Controllers":
                    case "Controllers_Controller":
                        if (_ControllersCount > ele.Elements().Count()) { return false; }
                        if (Controllers.Length != _ControllersCount) { Controllers = new CController[_ControllersCount]; }
                        foreach (XNode controllers_node in ele.Elements())
                        {
                            XElement controllers_ele = (XElement)controllers_node;
                            sName = controllers_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "Controllers":
                                case "Controllers_Controller":
                                    xmlArrayIndex = Convert.ToUInt32(controllers_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= Controllers.Length) { return false; }
                                    if (Controllers[xmlArrayIndex] == null) { Controllers[xmlArrayIndex] = new CController(); }
                                    ret = Controllers[xmlArrayIndex].FromXml(controllers_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(controllers_ele);
                                    break;
                            }
                        }
                        break;

                    case "MicDanteLinks":
                    case "MicDanteLinks_IDPair":
                        // The element type here is CIDPair, so the prefixed child name ends in
                        // _IDPair and not in a singular of the list name.
                        if (_MicDanteLinksCount > ele.Elements().Count()) { return false; }
                        if (MicDanteLinks.Length != _MicDanteLinksCount) { MicDanteLinks = new CIDPair[_MicDanteLinksCount]; }
                        foreach (XNode micdantelinks_node in ele.Elements())
                        {
                            XElement micdantelinks_ele = (XElement)micdantelinks_node;
                            sName = micdantelinks_ele.Name.LocalName;
                            switch (sName)
                            {
                                case "MicDanteLinks":
                                case "MicDanteLinks_IDPair":
                                    xmlArrayIndex = Convert.ToUInt32(micdantelinks_ele.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (xmlArrayIndex >= MicDanteLinks.Length) { return false; }
                                    if (MicDanteLinks[xmlArrayIndex] == null) { MicDanteLinks[xmlArrayIndex] = new CIDPair(); }
                                    ret = MicDanteLinks[xmlArrayIndex].FromXml(micdantelinks_ele, "", isCopy, sendNotifications);
                                    if (!ret)
                                    {
                                        return ret;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(micdantelinks_ele);
                                    break;
                            }
                        }
                        break;

                    default:
                        // An element with no known list name is kept whole, children included, and
                        // ToXml writes it back after all the known lists.
                        _UnknownNodes.Add(ele);
                        break;
                }
            }
            // Same single summary event as in SetPayloadData, raised only when this call turned
            // notifications off.
            if (!sendNotifications)
            {
                // Set true before raising the summary event so OnPropertyChanged lets it through.
                _SendNotification = true;
                OnPropertyChanged("PhysicalRoom");
            }
            return ret;
            }
            finally
            {
                // After a successful load this repeats the reset done above; it matters on early
                // returns and exceptions, where no summary event is raised.
                if (!sendNotifications) _SendNotification = true;
            }
        }
        #endregion
        #region Validation

        /// <summary>
        /// Null fails. The int length is compared with uint limits in long arithmetic; with
        /// Name_Min at 0, only the upper limit of 256 characters can reject a name.
        /// </summary>
        protected bool IsValidName(string name)
        {
            bool ret = true;
            // Example: a 256-character name passes, a 257-character name fails, and an empty
            // string passes.
            if (name == null || name.Length < Name_Min || name.Length > Name_Max)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// A value passes when it lies within Min to Max and on the Increment grid counted from
        /// Min; Max itself always passes, even off the grid. With Min 1 and Increment 1, (100 - 1)
        /// % 1 = 0, so every value from 1 to 65535 passes.
        /// </summary>
        protected bool IsValidWidth(ushort width)
        {
            bool ret = true;
            // Example: 0 fails this range test, while 1 and 65535 both pass it.
            if (width < Width_Min || width > Width_Max)
            {
                ret = false;
            }
            else if (((width - Width_Min) % Width_Increment) != 0 && width != Width_Max)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same rule as IsValidWidth with the Height limits, currently the same numbers: 1 to 65535
        /// in steps of 1.
        /// </summary>
        protected bool IsValidHeight(ushort height)
        {
            bool ret = true;
            if (height < Height_Min || height > Height_Max)
            {
                ret = false;
            }
            else if (((height - Height_Min) % Height_Increment) != 0 && height != Height_Max)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// id - ID_Min cannot wrap in uint arithmetic, because id &gt;= ID_Min is checked first.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            // The range test runs first, so the subtraction below never sees an id below ID_Min.
            bool ret = true;
            if (id < ID_Min || id > ID_Max)
            {
                ret = false;
            }
            else if (((id - ID_Min) % ID_Increment) != 0 && id != ID_Max)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Both values of a bool are valid.
        /// </summary>
        protected bool IsValidIsSystemRoom(bool issystemroom)
        {
            bool ret = true;
            return ret;
        }

        /// <summary>
        /// The byte operands are promoted to int before the subtraction, so it cannot wrap.
        /// </summary>
        protected bool IsValidOrderIndex(byte orderindex)
        {
            // With Min 0, Max 255 and Increment 1, every byte passes both tests.
            bool ret = true;
            if (orderindex < OrderIndex_Min || orderindex > OrderIndex_Max)
            {
                ret = false;
            }
            else if (((orderindex - OrderIndex_Min) % OrderIndex_Increment) != 0 && orderindex != OrderIndex_Max)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same rule as IsValidID. With Increment 1 the modulo test never fails.
        /// </summary>
        protected bool IsValidNextSubroomID(uint nextsubroomid)
        {
            bool ret = true;
            if (nextsubroomid < NextSubroomID_Min || nextsubroomid > NextSubroomID_Max)
            {
                ret = false;
            }
            else if (((nextsubroomid - NextSubroomID_Min) % NextSubroomID_Increment) != 0 && nextsubroomid != NextSubroomID_Max)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same rule and the same whole-uint limits as IsValidNextSubroomID; IsValid calls it with
        /// the stored value.
        /// </summary>
        protected bool IsValidNextPhysicalComponentID(uint nextphysicalcomponentid)
        {
            bool ret = true;
            if (nextphysicalcomponentid < NextPhysicalComponentID_Min || nextphysicalcomponentid > NextPhysicalComponentID_Max)
            {
                ret = false;
            }
            else if (((nextphysicalcomponentid - NextPhysicalComponentID_Min) % NextPhysicalComponentID_Increment) != 0 && nextphysicalcomponentid != NextPhysicalComponentID_Max)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same whole-uint rule as the other Next*ID validators.
        /// </summary>
        protected bool IsValidNextDividerID(uint nextdividerid)
        {
            bool ret = true;
            if (nextdividerid < NextDividerID_Min || nextdividerid > NextDividerID_Max)
            {
                ret = false;
            }
            else if (((nextdividerid - NextDividerID_Min) % NextDividerID_Increment) != 0 && nextdividerid != NextDividerID_Max)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same whole-uint rule as the other Next*ID validators.
        /// </summary>
        protected bool IsValidNextRoutableID(uint nextroutableid)
        {
            bool ret = true;
            if (nextroutableid < NextRoutableID_Min || nextroutableid > NextRoutableID_Max)
            {
                ret = false;
            }
            else if (((nextroutableid - NextRoutableID_Min) % NextRoutableID_Increment) != 0 && nextroutableid != NextRoutableID_Max)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same whole-uint rule as the other Next*ID validators.
        /// </summary>
        protected bool IsValidNextGatingGroupID(uint nextgatinggroupid)
        {
            bool ret = true;
            if (nextgatinggroupid < NextGatingGroupID_Min || nextgatinggroupid > NextGatingGroupID_Max)
            {
                ret = false;
            }
            else if (((nextgatinggroupid - NextGatingGroupID_Min) % NextGatingGroupID_Increment) != 0 && nextgatinggroupid != NextGatingGroupID_Max)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same whole-uint rule as the other Next*ID validators.
        /// </summary>
        protected bool IsValidNextScheduledEventID(uint nextscheduledeventid)
        {
            bool ret = true;
            if (nextscheduledeventid < NextScheduledEventID_Min || nextscheduledeventid > NextScheduledEventID_Max)
            {
                ret = false;
            }
            else if (((nextscheduledeventid - NextScheduledEventID_Min) % NextScheduledEventID_Increment) != 0 && nextscheduledeventid != NextScheduledEventID_Max)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same whole-uint rule; OutputRef values share the range of the other Next*ID fields even
        /// though their PropertyID follows a different pattern.
        /// </summary>
        protected bool IsValidNextOutputRefID(uint nextoutputrefid)
        {
            bool ret = true;
            if (nextoutputrefid < NextOutputRefID_Min || nextoutputrefid > NextOutputRefID_Max)
            {
                ret = false;
            }
            else if (((nextoutputrefid - NextOutputRefID_Min) % NextOutputRefID_Increment) != 0 && nextoutputrefid != NextOutputRefID_Max)
            {
                ret = false;
            }
            return ret;
        }
        #endregion

        #region Arrays

        /// <summary>
        /// Rebuilds the array from the current count with new default elements. Existing elements
        /// are discarded, and no IDs are assigned.
        /// </summary>
        private void SetTimedEventsArray()
        {
            // The count is left as it is and the array is built to match it, so the count
            // invariant holds on exit.
            _TimedEvents = new CTimedEvent[_TimedEventsCount];
            for (int i = 0; i < _TimedEventsCount; i++)
            {
                _TimedEvents[i] = new CTimedEvent();
            }
        }

        private void SetVirtualReferencesArray()
        {
            // Same rebuild: the count sets the length and every slot gets a new default element.
            _VirtualReferences = new CVirtualReference[_VirtualReferencesCount];
            for (int i = 0; i < _VirtualReferencesCount; i++)
            {
                _VirtualReferences[i] = new CVirtualReference();
            }
        }

        private void SetCommandsArray()
        {
            _Commands = new CCommand[_CommandsCount];
            for (int i = 0; i < _CommandsCount; i++)
            {
                _Commands[i] = new CCommand();
            }
        }

        private void SetSubroomsArray()
        {
            _Subrooms = new CSubroom[_SubroomsCount];
            for (int i = 0; i < _SubroomsCount; i++)
            {
                _Subrooms[i] = new CSubroom();
            }
        }

        private void SetPhysicalComponentsArray()
        {
            _PhysicalComponents = new CPhysicalComponent[_PhysicalComponentsCount];
            for (int i = 0; i < _PhysicalComponentsCount; i++)
            {
                _PhysicalComponents[i] = new CPhysicalComponent();
            }
        }

        private void SetDividersArray()
        {
            _Dividers = new CDivider[_DividersCount];
            for (int i = 0; i < _DividersCount; i++)
            {
                _Dividers[i] = new CDivider();
            }
        }

        private void SetComponentGroupsArray()
        {
            _ComponentGroups = new CComponentGroup[_ComponentGroupsCount];
            for (int i = 0; i < _ComponentGroupsCount; i++)
            {
                _ComponentGroups[i] = new CComponentGroup();
            }
        }

        private void SetLogicalComponentsArray()
        {
            _LogicalComponents = new CLogicalComponent[_LogicalComponentsCount];
            for (int i = 0; i < _LogicalComponentsCount; i++)
            {
                _LogicalComponents[i] = new CLogicalComponent();
            }
        }

        private void SetRoomChannelsArray()
        {
            _RoomChannels = new CRoomChannel[_RoomChannelsCount];
            for (int i = 0; i < _RoomChannelsCount; i++)
            {
                _RoomChannels[i] = new CRoomChannel();
            }
        }

        private void SetDeviceResourcesArray()
        {
            _DeviceResources = new CDeviceResource[_DeviceResourcesCount];
            for (int i = 0; i < _DeviceResourcesCount; i++)
            {
                _DeviceResources[i] = new CDeviceResource();
            }
        }

        private void SetGPIOStatusPinsArray()
        {
            // Status and control pins each get their own fresh CGPIOPin objects, so the two lists
            // never share elements after a rebuild.
            _GPIOStatusPins = new CGPIOPin[_GPIOStatusPinsCount];
            for (int i = 0; i < _GPIOStatusPinsCount; i++)
            {
                _GPIOStatusPins[i] = new CGPIOPin();
            }
        }

        private void SetGPIOControlPinsArray()
        {
            _GPIOControlPins = new CGPIOPin[_GPIOControlPinsCount];
            for (int i = 0; i < _GPIOControlPinsCount; i++)
            {
                _GPIOControlPins[i] = new CGPIOPin();
            }
        }

        private void SetGatingGroupsArray()
        {
            _GatingGroups = new CGatingGroup[_GatingGroupsCount];
            for (int i = 0; i < _GatingGroupsCount; i++)
            {
                _GatingGroups[i] = new CGatingGroup();
            }
        }

        private void SetOutputRefsArray()
        {
            _OutputRefs = new COutputRef[_OutputRefsCount];
            for (int i = 0; i < _OutputRefsCount; i++)
            {
                _OutputRefs[i] = new COutputRef();
            }
        }

        private void SetEventActionArray()
        {
            _EventAction = new CEventAction[_EventActionCount];
            for (int i = 0; i < _EventActionCount; i++)
            {
                _EventAction[i] = new CEventAction();
            }
        }

        private void SetMacrosArray()
        {
            _Macros = new CMacro[_MacrosCount];
            for (int i = 0; i < _MacrosCount; i++)
            {
                _Macros[i] = new CMacro();
            }
        }

        private void SetControllersArray()
        {
            _Controllers = new CController[_ControllersCount];
            for (int i = 0; i < _ControllersCount; i++)
            {
                _Controllers[i] = new CController();
            }
        }

        private void SetMicDanteLinksArray()
        {
            // The CIDPair elements are created with no ID assigned, as in SetDefaultValues.
            _MicDanteLinks = new CIDPair[_MicDanteLinksCount];
            for (int i = 0; i < _MicDanteLinksCount; i++)
            {
                _MicDanteLinks[i] = new CIDPair();
            }
        }

        #endregion

        #region Structs

        /// <summary>
        /// Holds the scalar fields. GetPayloadData writes the binary payload field by field rather
        /// than marshalling this struct, so this layout does not set the packet order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SPhysicalRoom
        {
            /// <summary>
            /// A reference that the constructor and the Name setter keep non-null.
            /// </summary>
            public string Name;
            public ushort Width;
            public ushort Height;
            public uint ID;
            /// <summary>
            /// Whatever size the runtime gives a bool here, the payload always holds it in exactly
            /// one byte.
            /// </summary>
            public bool IsSystemRoom;
            public byte OrderIndex;
            public uint NextSubroomID;
            public uint NextPhysicalComponentID;
            public uint NextDividerID;
            public uint NextRoutableID;
            public uint NextGatingGroupID;
            public uint NextScheduledEventID;
            /// <summary>
            /// Last field of the struct and also the last scalar written before the list counts.
            /// </summary>
            public uint NextOutputRefID;
        }

        #endregion

        #region Copy
        /// <summary>
        /// Equal when both arrays have the same length and each pair matches by the element's
        /// Equals, in index order; it stops at the first mismatch. Two empty arrays are equal. A
        /// null other throws NullReferenceException.
        /// </summary>
        public bool TimedEventsEquals(CTimedEvent[] other)
        {
            bool ret = true;

            // The length test comes first so the loop below can index both arrays with the same i.
            if (_TimedEvents.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                // A null slot in this room's array throws here, while a null slot in other is
                // passed to the element's Equals as null.
                ret = _TimedEvents[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool VirtualReferencesEquals(CVirtualReference[] other)
        {
            bool ret = true;

            if (_VirtualReferences.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _VirtualReferences[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool CommandsEquals(CCommand[] other)
        {
            bool ret = true;

            if (_Commands.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _Commands[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool LocationIDEquals(CLocationID other)
        {
            // Delegates entirely to CLocationID.Equals; with a null _LocationID this call throws.
            return _LocationID.Equals(other);
        }


        public bool SubroomsEquals(CSubroom[] other)
        {
            bool ret = true;

            if (_Subrooms.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _Subrooms[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool PhysicalComponentsEquals(CPhysicalComponent[] other)
        {
            bool ret = true;

            if (_PhysicalComponents.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _PhysicalComponents[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool DividersEquals(CDivider[] other)
        {
            bool ret = true;

            if (_Dividers.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _Dividers[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool ComponentGroupsEquals(CComponentGroup[] other)
        {
            bool ret = true;

            if (_ComponentGroups.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _ComponentGroups[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool LogicalComponentsEquals(CLogicalComponent[] other)
        {
            bool ret = true;

            if (_LogicalComponents.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _LogicalComponents[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool RoomChannelsEquals(CRoomChannel[] other)
        {
            bool ret = true;

            if (_RoomChannels.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _RoomChannels[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool DeviceResourcesEquals(CDeviceResource[] other)
        {
            bool ret = true;

            if (_DeviceResources.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _DeviceResources[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool GPIOStatusPinsEquals(CGPIOPin[] other)
        {
            bool ret = true;

            if (_GPIOStatusPins.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                // Status pins are compared only with the other room's status pins, never with its
                // control pins.
                ret = _GPIOStatusPins[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool GPIOControlPinsEquals(CGPIOPin[] other)
        {
            bool ret = true;

            if (_GPIOControlPins.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _GPIOControlPins[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool GatingGroupsEquals(CGatingGroup[] other)
        {
            bool ret = true;

            if (_GatingGroups.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _GatingGroups[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool OutputRefsEquals(COutputRef[] other)
        {
            bool ret = true;

            if (_OutputRefs.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _OutputRefs[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool EventActionEquals(CEventAction[] other)
        {
            bool ret = true;

            if (_EventAction.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _EventAction[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool MacrosEquals(CMacro[] other)
        {
            bool ret = true;

            if (_Macros.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _Macros[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool ControllersEquals(CController[] other)
        {
            bool ret = true;

            if (_Controllers.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _Controllers[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }


        public bool MicDanteLinksEquals(CIDPair[] other)
        {
            bool ret = true;

            if (_MicDanteLinks.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _MicDanteLinks[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }
        #endregion

        #region Child
        /// <summary>
        /// Asks each list in turn, TimedEvents first and Controllers last, and returns the first
        /// non-null answer. If two children answer the same path, the one in the earlier list wins.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            object ret = null;

            // This first test always passes, because ret was just set to null; it keeps every
            // block in the same form.
            if (ret == null)
            {
                for (int i = 0; i < _TimedEvents.Length; i++)
                {
                    // Each child receives the full target path and does its own matching; a child
                    // whose path is not a prefix of the target returns null.
                    ret = _TimedEvents[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _VirtualReferences.Length; i++)
                {
                    ret = _VirtualReferences[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _Commands.Length; i++)
                {
                    ret = _Commands[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            // Subrooms are searched fourth, after TimedEvents, VirtualReferences and Commands, so
            // a target those earlier lists can answer never reaches a subroom.
            if (ret == null)
            {
                for (int i = 0; i < _Subrooms.Length; i++)
                {
                    ret = _Subrooms[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _PhysicalComponents.Length; i++)
                {
                    ret = _PhysicalComponents[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _Dividers.Length; i++)
                {
                    ret = _Dividers[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _ComponentGroups.Length; i++)
                {
                    ret = _ComponentGroups[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _LogicalComponents.Length; i++)
                {
                    ret = _LogicalComponents[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _RoomChannels.Length; i++)
                {
                    ret = _RoomChannels[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _DeviceResources.Length; i++)
                {
                    ret = _DeviceResources[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _GPIOStatusPins.Length; i++)
                {
                    ret = _GPIOStatusPins[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _GPIOControlPins.Length; i++)
                {
                    ret = _GPIOControlPins[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _GatingGroups.Length; i++)
                {
                    ret = _GatingGroups[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _OutputRefs.Length; i++)
                {
                    ret = _OutputRefs[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _EventAction.Length; i++)
                {
                    ret = _EventAction[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _Macros.Length; i++)
                {
                    ret = _Macros[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }

            if (ret == null)
            {
                for (int i = 0; i < _Controllers.Length; i++)
                {
                    ret = _Controllers[i].GetLocalObject(locationid);
                    if (ret != null) { break; }
                }
            }
            // Null when no child in any searched list recognised the path.
            return ret;
        }

        /// <summary>
        /// Searches in the same order as GetLocalObjectFromChild and stops at the first child that
        /// reports success.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            bool ret = false;

            if (!ret)
            {
                for (int i = 0; i < _TimedEvents.Length; i++)
                {
                    // Each child compares the path itself and returns false when it is not the
                    // target, so trying them one by one finds at most the first that accepts.
                    ret = _TimedEvents[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _VirtualReferences.Length; i++)
                {
                    ret = _VirtualReferences[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _Commands.Length; i++)
                {
                    ret = _Commands[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _Subrooms.Length; i++)
                {
                    ret = _Subrooms[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _PhysicalComponents.Length; i++)
                {
                    ret = _PhysicalComponents[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _Dividers.Length; i++)
                {
                    ret = _Dividers[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _ComponentGroups.Length; i++)
                {
                    ret = _ComponentGroups[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _LogicalComponents.Length; i++)
                {
                    ret = _LogicalComponents[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _RoomChannels.Length; i++)
                {
                    ret = _RoomChannels[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _DeviceResources.Length; i++)
                {
                    ret = _DeviceResources[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _GPIOStatusPins.Length; i++)
                {
                    ret = _GPIOStatusPins[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _GPIOControlPins.Length; i++)
                {
                    ret = _GPIOControlPins[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _GatingGroups.Length; i++)
                {
                    ret = _GatingGroups[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _OutputRefs.Length; i++)
                {
                    ret = _OutputRefs[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _EventAction.Length; i++)
                {
                    ret = _EventAction[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _Macros.Length; i++)
                {
                    ret = _Macros[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }

            if (!ret)
            {
                for (int i = 0; i < _Controllers.Length; i++)
                {
                    ret = _Controllers[i].SetLocalObject(locationid, obj);
                    if (ret) { break; }
                }
            }
            // False when no child in any searched list accepted the object.
            return ret;
        }
        #endregion

        /// <summary>
        /// Listeners receive the names Name through NextOutputRefID from the setters, or the single
        /// name PhysicalRoom after a load that suppressed events.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises nothing while _SendNotification is false. SetPayloadData and FromXml use this to
        /// turn a load into one "PhysicalRoom" event.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // Both conditions must hold: at least one subscriber, and notifications not switched
            // off by a load in progress.
            if (PropertyChanged != null && _SendNotification)
            {
                // The sender is always this room, even when the change came from a load through
                // SetPayloadData or FromXml.
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
