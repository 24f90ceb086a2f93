using System;
using System.Collections.Generic;
using Common.Interfaces;

namespace RmrProtocol_V10
{
    // Model: the RoomR objects the project model saves and loads that the library lacked, and
    // the properties of the existing ones that the model writes and reads. Their object types and
    // property IDs are this library's own numbering, from 4701 and 0x00047001 up.


    /// <summary>
    /// A colored box drawn around components in a room's flow view: its color, opacity, label position and subroom.
    /// </summary>
    public partial class CComponentBox : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 4702; } }

        public CComponentBox()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CComponentBox(CComponentBox other) : this()
        {
            SetValues(other);
        }

        public CComponentBox(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        protected override void DeclareProperties()
        {
            Property<String>("Color", 0x00047006, "");
            Property<Decimal>("Opacity", 0x00047007, 0m);
            Property<UInt32>("SubroomID", 0x00047008, 0u);
            Child<CFVPosition>("LabelPosition");
        }

        public String Color
        {
            get { return Get<String>("Color"); }
            set { Set("Color", value); }
        }

        public static UInt32 Color_PropertyID
        {
            get { return 0x00047006; }
        }

        public Decimal Opacity
        {
            get { return Get<Decimal>("Opacity"); }
            set { Set("Opacity", value); }
        }

        public static UInt32 Opacity_PropertyID
        {
            get { return 0x00047007; }
        }

        public UInt32 SubroomID
        {
            get { return Get<UInt32>("SubroomID"); }
            set { Set("SubroomID", value); }
        }

        public static UInt32 SubroomID_PropertyID
        {
            get { return 0x00047008; }
        }

        public CFVPosition LabelPosition
        {
            get { return GetChild<CFVPosition>("LabelPosition"); }
            set { SetChild("LabelPosition", value); }
        }

    }

    /// <summary>
    /// One item of a project's check list, with its state and its child items.
    /// </summary>
    public partial class CCheckListObject : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 4703; } }

        public CCheckListObject()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCheckListObject(CCheckListObject other) : this()
        {
            SetValues(other);
        }

        public CCheckListObject(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        protected override void DeclareProperties()
        {
            Property<String>("ItemId", 0x00047009, "");
            Property<Byte>("ItemState", 0x0004700A, (Byte)0);
            ChildArray<CCheckListObject>("Children");
        }

        public String ItemId
        {
            get { return Get<String>("ItemId"); }
            set { Set("ItemId", value); }
        }

        public static UInt32 ItemId_PropertyID
        {
            get { return 0x00047009; }
        }

        public Byte ItemState
        {
            get { return Get<Byte>("ItemState"); }
            set { Set("ItemState", value); }
        }

        public static UInt32 ItemState_PropertyID
        {
            get { return 0x0004700A; }
        }

        public CCheckListObject[] Children
        {
            get { return GetArray<CCheckListObject>("Children"); }
            set { SetArray("Children", value); }
        }

    }




    /// <summary>
    /// The version of a project's check list and its items.
    /// </summary>
    public partial class CCheckList
    {
        protected override void DeclareProperties()
        {
            Property<String>("Version", 0x00047019, "");
            ChildArray<CCheckListObject>("CheckListObjects");
        }

        public String Version
        {
            get { return Get<String>("Version"); }
            set { Set("Version", value); }
        }

        public static UInt32 Version_PropertyID
        {
            get { return 0x00047019; }
        }

        public CCheckListObject[] CheckListObjects
        {
            get { return GetArray<CCheckListObject>("CheckListObjects"); }
            set { SetArray("CheckListObjects", value); }
        }

    }

    /// <summary>
    /// A controller placed in a room: its device, port and position.
    /// </summary>
    public partial class CController
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("DeviceID", 0x0004701A, 0u);
            Property<Byte>("DevicePortIndex", 0x0004701B, (Byte)0);
            Property<Decimal>("X", 0x0004701C, 0m);
            Property<Decimal>("Y", 0x0004701D, 0m);
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public static UInt32 DeviceID_PropertyID
        {
            get { return 0x0004701A; }
        }

        public Byte DevicePortIndex
        {
            get { return Get<Byte>("DevicePortIndex"); }
            set { Set("DevicePortIndex", value); }
        }

        public static UInt32 DevicePortIndex_PropertyID
        {
            get { return 0x0004701B; }
        }

        public Decimal X
        {
            get { return Get<Decimal>("X"); }
            set { Set("X", value); }
        }

        public static UInt32 X_PropertyID
        {
            get { return 0x0004701C; }
        }

        public Decimal Y
        {
            get { return Get<Decimal>("Y"); }
            set { Set("Y", value); }
        }

        public static UInt32 Y_PropertyID
        {
            get { return 0x0004701D; }
        }

    }

    /// <summary>
    /// A device pool resource given to a room: its kind, device, index and subroom.
    /// </summary>
    public partial class CDeviceResource
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("DevicePoolResourceID", 0x0004701E, 0u);
            Property<UInt32>("DeviceProductID", 0x0004701F, 0u);
            Property<UInt16>("DeviceResourceType", 0x00047020, (UInt16)0);
            Property<UInt16>("IDofDevice", 0x00047021, (UInt16)0);
            Property<UInt32>("Index", 0x00047022, 0u);
            Property<Boolean>("IsEnabled", 0x00047023, false);
            Property<UInt32>("SubroomID", 0x00047024, 0u);
        }

        public UInt32 DevicePoolResourceID
        {
            get { return Get<UInt32>("DevicePoolResourceID"); }
            set { Set("DevicePoolResourceID", value); }
        }

        public static UInt32 DevicePoolResourceID_PropertyID
        {
            get { return 0x0004701E; }
        }

        public UInt32 DeviceProductID
        {
            get { return Get<UInt32>("DeviceProductID"); }
            set { Set("DeviceProductID", value); }
        }

        public static UInt32 DeviceProductID_PropertyID
        {
            get { return 0x0004701F; }
        }

        public UInt16 DeviceResourceType
        {
            get { return Get<UInt16>("DeviceResourceType"); }
            set { Set("DeviceResourceType", value); }
        }

        public static UInt32 DeviceResourceType_PropertyID
        {
            get { return 0x00047020; }
        }

        public UInt16 IDofDevice
        {
            get { return Get<UInt16>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public static UInt32 IDofDevice_PropertyID
        {
            get { return 0x00047021; }
        }

        public UInt32 Index
        {
            get { return Get<UInt32>("Index"); }
            set { Set("Index", value); }
        }

        public static UInt32 Index_PropertyID
        {
            get { return 0x00047022; }
        }

        public Boolean IsEnabled
        {
            get { return Get<Boolean>("IsEnabled"); }
            set { Set("IsEnabled", value); }
        }

        public static UInt32 IsEnabled_PropertyID
        {
            get { return 0x00047023; }
        }

        public UInt32 SubroomID
        {
            get { return Get<UInt32>("SubroomID"); }
            set { Set("SubroomID", value); }
        }

        public static UInt32 SubroomID_PropertyID
        {
            get { return 0x00047024; }
        }

    }

    /// <summary>
    /// A flow view note: its title, content, kind and the object it belongs to.
    /// </summary>
    public partial class CFVAnnotation
    {
        protected override void DeclareProperties()
        {
            Property<String>("Title", 0x00047025, "");
            Property<String>("Content", 0x00047026, "");
            Property<UInt16>("AnnotationType", 0x00047027, (UInt16)0);
            Property<UInt32>("RelatedObjectID", 0x00047028, 0u);
        }

        public String Title
        {
            get { return Get<String>("Title"); }
            set { Set("Title", value); }
        }

        public static UInt32 Title_PropertyID
        {
            get { return 0x00047025; }
        }

        public String Content
        {
            get { return Get<String>("Content"); }
            set { Set("Content", value); }
        }

        public static UInt32 Content_PropertyID
        {
            get { return 0x00047026; }
        }

        public UInt16 AnnotationType
        {
            get { return Get<UInt16>("AnnotationType"); }
            set { Set("AnnotationType", value); }
        }

        public static UInt32 AnnotationType_PropertyID
        {
            get { return 0x00047027; }
        }

        public UInt32 RelatedObjectID
        {
            get { return Get<UInt32>("RelatedObjectID"); }
            set { Set("RelatedObjectID", value); }
        }

        public static UInt32 RelatedObjectID_PropertyID
        {
            get { return 0x00047028; }
        }

    }

    /// <summary>
    /// Whether a flow view node is expanded.
    /// </summary>
    public partial class CFVExpansionState
    {
        protected override void DeclareProperties()
        {
            Property<Boolean>("Expanded", 0x00047029, false);
        }

        public Boolean Expanded
        {
            get { return Get<Boolean>("Expanded"); }
            set { Set("Expanded", value); }
        }

        public static UInt32 Expanded_PropertyID
        {
            get { return 0x00047029; }
        }

    }

    /// <summary>
    /// Whether a flow view node's routes are hidden.
    /// </summary>
    public partial class CFVHideRoute
    {
        protected override void DeclareProperties()
        {
            Property<Boolean>("HideRoute", 0x0004702A, false);
        }

        public Boolean HideRoute
        {
            get { return Get<Boolean>("HideRoute"); }
            set { Set("HideRoute", value); }
        }

        public static UInt32 HideRoute_PropertyID
        {
            get { return 0x0004702A; }
        }

    }

    /// <summary>
    /// A flow view object's position.
    /// </summary>
    public partial class CFVPosition
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("PositionObjectID", 0x0004702B, 0u);
            Property<Decimal>("X", 0x0004702C, 0m);
            Property<Decimal>("Y", 0x0004702D, 0m);
        }

        public UInt32 PositionObjectID
        {
            get { return Get<UInt32>("PositionObjectID"); }
            set { Set("PositionObjectID", value); }
        }

        public static UInt32 PositionObjectID_PropertyID
        {
            get { return 0x0004702B; }
        }

        public Decimal X
        {
            get { return Get<Decimal>("X"); }
            set { Set("X", value); }
        }

        public static UInt32 X_PropertyID
        {
            get { return 0x0004702C; }
        }

        public Decimal Y
        {
            get { return Get<Decimal>("Y"); }
            set { Set("Y", value); }
        }

        public static UInt32 Y_PropertyID
        {
            get { return 0x0004702D; }
        }

    }

    /// <summary>
    /// A flow view object's size, kept as decimals and read as doubles.
    /// </summary>
    public partial class CFVSize
    {
        protected override void DeclareProperties()
        {
            Property<Decimal>("Width", 0x0004702E, 0m);
            Property<Decimal>("Height", 0x0004702F, 0m);
        }

        public Double Width
        {
            get { return (Double)Get<Decimal>("Width"); }
            set { Set("Width", (Decimal)value); }
        }

        public static UInt32 Width_PropertyID
        {
            get { return 0x0004702E; }
        }

        public Double Height
        {
            get { return (Double)Get<Decimal>("Height"); }
            set { Set("Height", (Decimal)value); }
        }

        public static UInt32 Height_PropertyID
        {
            get { return 0x0004702F; }
        }

    }

    /// <summary>
    /// A GPIO pin: its device, port and number, state and the room and subroom it is given to.
    /// </summary>
    public partial class CGPIOPin
    {
        protected override void DeclareProperties()
        {
            Property<Int32>("DID", 0x00047030, 0);
            Property<UInt32>("HostPlinkDeviceID", 0x00047031, 0u);
            Property<String>("GPIOPort", 0x00047032, "");
            Property<Byte>("PinNumber", 0x00047033, (Byte)0);
            Property<Int32>("PinState", 0x00047034, 0);
            Property<UInt32>("PhysRoomID", 0x00047035, 0u);
            Property<UInt32>("SubroomID", 0x00047036, 0u);
        }

        public Int32 DID
        {
            get { return Get<Int32>("DID"); }
            set { Set("DID", value); }
        }

        public static UInt32 DID_PropertyID
        {
            get { return 0x00047030; }
        }

        public UInt32 HostPlinkDeviceID
        {
            get { return Get<UInt32>("HostPlinkDeviceID"); }
            set { Set("HostPlinkDeviceID", value); }
        }

        public static UInt32 HostPlinkDeviceID_PropertyID
        {
            get { return 0x00047031; }
        }

        public String GPIOPort
        {
            get { return Get<String>("GPIOPort"); }
            set { Set("GPIOPort", value); }
        }

        public static UInt32 GPIOPort_PropertyID
        {
            get { return 0x00047032; }
        }

        public Byte PinNumber
        {
            get { return Get<Byte>("PinNumber"); }
            set { Set("PinNumber", value); }
        }

        public static UInt32 PinNumber_PropertyID
        {
            get { return 0x00047033; }
        }

        public Int32 PinState
        {
            get { return Get<Int32>("PinState"); }
            set { Set("PinState", value); }
        }

        public static UInt32 PinState_PropertyID
        {
            get { return 0x00047034; }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public static UInt32 PhysRoomID_PropertyID
        {
            get { return 0x00047035; }
        }

        public UInt32 SubroomID
        {
            get { return Get<UInt32>("SubroomID"); }
            set { Set("SubroomID", value); }
        }

        public static UInt32 SubroomID_PropertyID
        {
            get { return 0x00047036; }
        }

    }

    /// <summary>
    /// A room's gating group: its index, device pool resource and subroom.
    /// </summary>
    public partial class CGatingGroup
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("Index", 0x00047037, 0u);
            Property<UInt32>("DevResPoolID", 0x00047038, 0u);
            Property<UInt32>("SubroomID", 0x00047039, 0u);
        }

        public UInt32 Index
        {
            get { return Get<UInt32>("Index"); }
            set { Set("Index", value); }
        }

        public static UInt32 Index_PropertyID
        {
            get { return 0x00047037; }
        }

        public UInt32 DevResPoolID
        {
            get { return Get<UInt32>("DevResPoolID"); }
            set { Set("DevResPoolID", value); }
        }

        public static UInt32 DevResPoolID_PropertyID
        {
            get { return 0x00047038; }
        }

        public UInt32 SubroomID
        {
            get { return Get<UInt32>("SubroomID"); }
            set { Set("SubroomID", value); }
        }

        public static UInt32 SubroomID_PropertyID
        {
            get { return 0x00047039; }
        }

    }

    /// <summary>
    /// A pair of IDs.
    /// </summary>
    public partial class CIDPair
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("ID_One", 0x0004703A, 0u);
            Property<UInt32>("ID_Two", 0x0004703B, 0u);
        }

        public UInt32 ID_One
        {
            get { return Get<UInt32>("ID_One"); }
            set { Set("ID_One", value); }
        }

        public static UInt32 ID_One_PropertyID
        {
            get { return 0x0004703A; }
        }

        public UInt32 ID_Two
        {
            get { return Get<UInt32>("ID_Two"); }
            set { Set("ID_Two", value); }
        }

        public static UInt32 ID_Two_PropertyID
        {
            get { return 0x0004703B; }
        }

    }

    /// <summary>
    /// The output, logical component, kind, device and index of an output reference.
    /// </summary>
    public partial class COutputRef
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("OutputPhysCompID", 0x0004703C, 0u);
            Property<UInt32>("OutputLogicalCompID", 0x0004703D, 0u);
            Property<UInt16>("OutputRefType", 0x0004703E, (UInt16)0);
            Property<UInt32>("IDofDevice", 0x0004703F, 0u);
            Property<UInt32>("PLinkDevID", 0x00047040, 0u);
            Property<UInt16>("ProductID", 0x00047041, (UInt16)0);
            Property<Int32>("CustomRefIndex", 0x00047042, 0);
            Property<UInt32>("OutputRefCustomTrackerID", 0x00047043, 0u);
        }

        public UInt32 OutputPhysCompID
        {
            get { return Get<UInt32>("OutputPhysCompID"); }
            set { Set("OutputPhysCompID", value); }
        }

        public static UInt32 OutputPhysCompID_PropertyID
        {
            get { return 0x0004703C; }
        }

        public UInt32 OutputLogicalCompID
        {
            get { return Get<UInt32>("OutputLogicalCompID"); }
            set { Set("OutputLogicalCompID", value); }
        }

        public static UInt32 OutputLogicalCompID_PropertyID
        {
            get { return 0x0004703D; }
        }

        public UInt16 OutputRefType
        {
            get { return Get<UInt16>("OutputRefType"); }
            set { Set("OutputRefType", value); }
        }

        public static UInt32 OutputRefType_PropertyID
        {
            get { return 0x0004703E; }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public static UInt32 IDofDevice_PropertyID
        {
            get { return 0x0004703F; }
        }

        public UInt32 PLinkDevID
        {
            get { return Get<UInt32>("PLinkDevID"); }
            set { Set("PLinkDevID", value); }
        }

        public static UInt32 PLinkDevID_PropertyID
        {
            get { return 0x00047040; }
        }

        public UInt16 ProductID
        {
            get { return Get<UInt16>("ProductID"); }
            set { Set("ProductID", value); }
        }

        public static UInt32 ProductID_PropertyID
        {
            get { return 0x00047041; }
        }

        public Int32 CustomRefIndex
        {
            get { return Get<Int32>("CustomRefIndex"); }
            set { Set("CustomRefIndex", value); }
        }

        public static UInt32 CustomRefIndex_PropertyID
        {
            get { return 0x00047042; }
        }

        public UInt32 OutputRefCustomTrackerID
        {
            get { return Get<UInt32>("OutputRefCustomTrackerID"); }
            set { Set("OutputRefCustomTrackerID", value); }
        }

        public static UInt32 OutputRefCustomTrackerID_PropertyID
        {
            get { return 0x00047043; }
        }

    }

    /// <summary>
    /// A room channel: the kernel channel it stands for, its kind and whether the room owns it.
    /// </summary>
    public partial class CRoomChannel
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("KernelChannelID", 0x00047044, 0u);
            Property<UInt16>("RoomChannelType", 0x00047045, (UInt16)0);
            Property<Boolean>("IsChannelOwner", 0x00047046, false);
        }

        public UInt32 KernelChannelID
        {
            get { return Get<UInt32>("KernelChannelID"); }
            set { Set("KernelChannelID", value); }
        }

        public static UInt32 KernelChannelID_PropertyID
        {
            get { return 0x00047044; }
        }

        public UInt16 RoomChannelType
        {
            get { return Get<UInt16>("RoomChannelType"); }
            set { Set("RoomChannelType", value); }
        }

        public static UInt32 RoomChannelType_PropertyID
        {
            get { return 0x00047045; }
        }

        public Boolean IsChannelOwner
        {
            get { return Get<Boolean>("IsChannelOwner"); }
            set { Set("IsChannelOwner", value); }
        }

        public static UInt32 IsChannelOwner_PropertyID
        {
            get { return 0x00047046; }
        }

    }

    /// <summary>
    /// A scheduled event's description, weekly recurrence and whether it expires.
    /// </summary>
    public partial class CTimedEvent
    {
        protected override void DeclareProperties()
        {
            Property<String>("Description", 0x00047047, "");
            Property<Int32>("WeeklyRecurrence", 0x00047048, 0);
            Property<Boolean>("HasExpirationTime", 0x00047049, false);
        }

        public String Description
        {
            get { return Get<String>("Description"); }
            set { Set("Description", value); }
        }

        public static UInt32 Description_PropertyID
        {
            get { return 0x00047047; }
        }

        public Int32 WeeklyRecurrence
        {
            get { return Get<Int32>("WeeklyRecurrence"); }
            set { Set("WeeklyRecurrence", value); }
        }

        public static UInt32 WeeklyRecurrence_PropertyID
        {
            get { return 0x00047048; }
        }

        public Boolean HasExpirationTime
        {
            get { return Get<Boolean>("HasExpirationTime"); }
            set { Set("HasExpirationTime", value); }
        }

        public static UInt32 HasExpirationTime_PropertyID
        {
            get { return 0x00047049; }
        }

    }


    /// <summary>
    /// Whether the phone is set not to be disturbed.
    /// </summary>
    public partial class CVoipPhone
    {
        protected override void DeclareProperties()
        {
            Property<Boolean>("DoNotDistrub", 0x0004704B, false);
        }

        public Boolean DoNotDistrub
        {
            get { return Get<Boolean>("DoNotDistrub"); }
            set { Set("DoNotDistrub", value); }
        }

        public static UInt32 DoNotDistrub_PropertyID
        {
            get { return 0x0004704B; }
        }

    }




    /// <summary>
    /// x
    /// </summary>
    public partial class CLogicalComponent
    {
        public String SecondaryName
        {
            get { return Get<String>("SecondaryName"); }
            set { Set("SecondaryName", value); }
        }

        public static UInt32 SecondaryName_PropertyID
        {
            get { return 0x00047056; }
        }

        public UInt64 LogicalComponentType
        {
            get { return Get<UInt64>("LogicalComponentType"); }
            set { Set("LogicalComponentType", value); }
        }

        public static UInt32 LogicalComponentType_PropertyID
        {
            get { return 0x00047057; }
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public static UInt32 DeviceType_PropertyID
        {
            get { return 0x00047058; }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public static UInt32 IDofDevice_PropertyID
        {
            get { return 0x00047059; }
        }

        public UInt32 DeviceConnectorIndex
        {
            get { return Get<UInt32>("DeviceConnectorIndex"); }
            set { Set("DeviceConnectorIndex", value); }
        }

        public static UInt32 DeviceConnectorIndex_PropertyID
        {
            get { return 0x0004705A; }
        }

        public Int32 PlinkProductID
        {
            get { return Get<Int32>("PlinkProductID"); }
            set { Set("PlinkProductID", value); }
        }

        public static UInt32 PlinkProductID_PropertyID
        {
            get { return 0x0004705B; }
        }

        public Int32 PlinkVirtualConnectorIndex
        {
            get { return Get<Int32>("PlinkVirtualConnectorIndex"); }
            set { Set("PlinkVirtualConnectorIndex", value); }
        }

        public static UInt32 PlinkVirtualConnectorIndex_PropertyID
        {
            get { return 0x0004705C; }
        }

        public UInt32 PLinkDeviceID
        {
            get { return Get<UInt32>("PLinkDeviceID"); }
            set { Set("PLinkDeviceID", value); }
        }

        public static UInt32 PLinkDeviceID_PropertyID
        {
            get { return 0x0004705D; }
        }

        public UInt32 CardID
        {
            get { return Get<UInt32>("CardID"); }
            set { Set("CardID", value); }
        }

        public static UInt32 CardID_PropertyID
        {
            get { return 0x0004705E; }
        }

        public UInt16 CardIndex
        {
            get { return Get<UInt16>("CardIndex"); }
            set { Set("CardIndex", value); }
        }

        public static UInt32 CardIndex_PropertyID
        {
            get { return 0x0004705F; }
        }

        public Boolean IsEnabled
        {
            get { return Get<Boolean>("IsEnabled"); }
            set { Set("IsEnabled", value); }
        }

        public static UInt32 IsEnabled_PropertyID
        {
            get { return 0x00047060; }
        }

        public UInt32 DanteConnectorNumber
        {
            get { return Get<UInt32>("DanteConnectorNumber"); }
            set { Set("DanteConnectorNumber", value); }
        }

        public static UInt32 DanteConnectorNumber_PropertyID
        {
            get { return 0x00047061; }
        }

        public UInt32 DanteIndex
        {
            get { return Get<UInt32>("DanteIndex"); }
            set { Set("DanteIndex", value); }
        }

        public static UInt32 DanteIndex_PropertyID
        {
            get { return 0x00047062; }
        }

    }

    /// <summary>
    /// x
    /// </summary>
    public partial class CPhysicalComponent
    {
        public Decimal X
        {
            get { return Get<Decimal>("X"); }
            set { Set("X", value); }
        }

        public static UInt32 X_PropertyID
        {
            get { return 0x00047063; }
        }

        public Decimal Y
        {
            get { return Get<Decimal>("Y"); }
            set { Set("Y", value); }
        }

        public static UInt32 Y_PropertyID
        {
            get { return 0x00047064; }
        }

        public UInt32 PLinkDeviceID
        {
            get { return Get<UInt32>("PLinkDeviceID"); }
            set { Set("PLinkDeviceID", value); }
        }

        public static UInt32 PLinkDeviceID_PropertyID
        {
            get { return 0x00047065; }
        }

        public Int32 PlinkProductID
        {
            get { return Get<Int32>("PlinkProductID"); }
            set { Set("PlinkProductID", value); }
        }

        public static UInt32 PlinkProductID_PropertyID
        {
            get { return 0x00047066; }
        }

        public Int32 PlinkVirtualConnectorIndex
        {
            get { return Get<Int32>("PlinkVirtualConnectorIndex"); }
            set { Set("PlinkVirtualConnectorIndex", value); }
        }

        public static UInt32 PlinkVirtualConnectorIndex_PropertyID
        {
            get { return 0x00047067; }
        }

        public UInt16 CardIndex
        {
            get { return Get<UInt16>("CardIndex"); }
            set { Set("CardIndex", value); }
        }

        public static UInt32 CardIndex_PropertyID
        {
            get { return 0x00047068; }
        }

        public Boolean IsEnabled
        {
            get { return Get<Boolean>("IsEnabled"); }
            set { Set("IsEnabled", value); }
        }

        public static UInt32 IsEnabled_PropertyID
        {
            get { return 0x00047069; }
        }

        public Boolean IsAvailable
        {
            get { return Get<Boolean>("IsAvailable"); }
            set { Set("IsAvailable", value); }
        }

        public static UInt32 IsAvailable_PropertyID
        {
            get { return 0x0004706A; }
        }

    }

    public partial class CSetRelativeValue
    {
        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public static UInt32 GroupID_PropertyID
        {
            get { return 0x0004706D; }
        }
    }

    /// <summary>
    /// A divider's other edges and whether its state is fixed, and the subrooms on each side of it
    /// by slot.
    /// </summary>
    public partial class CDivider
    {
        protected override void DeclareProperties()
        {
            Property<Decimal>("Top", 0x0004706E, 0m);
            Property<Decimal>("Right", 0x0004706F, 0m);
            Property<Decimal>("Bottom", 0x00047070, 0m);
            Property<Boolean>("FixedState", 0x00047071, false);
        }

        public Decimal Top
        {
            get { return Get<Decimal>("Top"); }
            set { Set("Top", value); }
        }

        public Decimal Right
        {
            get { return Get<Decimal>("Right"); }
            set { Set("Right", value); }
        }

        public Decimal Bottom
        {
            get { return Get<Decimal>("Bottom"); }
            set { Set("Bottom", value); }
        }

        public Boolean FixedState
        {
            get { return Get<Boolean>("FixedState"); }
            set { Set("FixedState", value); }
        }

        /// <summary>
        /// Puts a subroom's ID in the given slot of those to the divider's left, growing the list
        /// to hold it.
        /// </summary>
        public void SetSubroomsToLeft(int index, UInt32 subroomID)
        {
            SubroomsToLeft = WithSlot(SubroomsToLeft, index, subroomID);
        }

        public void SetSubroomsToRight(int index, UInt32 subroomID)
        {
            SubroomsToRight = WithSlot(SubroomsToRight, index, subroomID);
        }

        private static UInt32[] WithSlot(UInt32[] slots, int index, UInt32 value)
        {
            UInt32[] result = slots ?? new UInt32[0];
            if (result.Length <= index)
            {
                Array.Resize(ref result, index + 1);
            }
            result[index] = value;
            return result;
        }
    }

    public partial class CEventAction
    {
        public String Cmd
        {
            get { return Get<String>("Cmd"); }
            set { Set("Cmd", value); }
        }

        public static UInt32 Cmd_PropertyID
        {
            get { return 0x00047072; }
        }
    }


    /// <summary>
    /// The colored boxes of a room and the ID its next box gets; the room's payload does not carry
    /// them.
    /// </summary>
    public partial class CPhysicalRoom
    {
        public CComponentBox[] ComponentBox { get; set; } = new CComponentBox[0];

        public UInt32 NextColoredBoxID { get; set; }
    }

    /// <summary>
    /// The locations of the camera presets a preset includes; the preset's payload does not carry
    /// them.
    /// </summary>
    public partial class CPreset
    {
        public CLocationID[] CameraPresetLocationIDs { get; set; } = new CLocationID[0];
    }

    /// <summary>
    /// Whether a component group is shown expanded; the group's payload does not carry it.
    /// </summary>
    public partial class CComponentGroup
    {
        public Boolean Expanded { get; set; }
    }

    /// <summary>
    /// A copy of a location, node by node.
    /// </summary>
    public partial class CLocationID
    {
        public CLocationID Clone()
        {
            return new CLocationID(this);
        }
    }

    /// <summary>
    /// The device a P-Link device hangs on and the room it is given to.
    /// </summary>
    public partial class CPLinkDeviceAllocation
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("DeviceID", 0x00047074, 0u);
            Property<UInt32>("PhysRoomID", 0x00047075, 0u);
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public static UInt32 DeviceID_PropertyID
        {
            get { return 0x00047074; }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public static UInt32 PhysRoomID_PropertyID
        {
            get { return 0x00047075; }
        }

    }

    /// <summary>
    /// A kernel room channel: the room it belongs to.
    /// </summary>
    public partial class CKernelRoomChannel
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("PhysicalRoomID", 0x00047076, 0u);
        }

        public UInt32 PhysicalRoomID
        {
            get { return Get<UInt32>("PhysicalRoomID"); }
            set { Set("PhysicalRoomID", value); }
        }

        public static UInt32 PhysicalRoomID_PropertyID
        {
            get { return 0x00047076; }
        }

    }

    /// <summary>
    /// A device pool resource: its kind, device, index and the room it is given to.
    /// </summary>
    public partial class CDevicePoolResource
    {
        protected override void DeclareProperties()
        {
            Property<UInt16>("DevPoolResType", 0x00047077, (UInt16)0);
            Property<UInt32>("IDofDevice", 0x00047078, 0u);
            Property<UInt32>("Index", 0x00047079, 0u);
            Property<UInt32>("PhysRoomID", 0x0004707A, 0u);
        }

        public UInt16 DevPoolResType
        {
            get { return Get<UInt16>("DevPoolResType"); }
            set { Set("DevPoolResType", value); }
        }

        public static UInt32 DevPoolResType_PropertyID
        {
            get { return 0x00047077; }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public static UInt32 IDofDevice_PropertyID
        {
            get { return 0x00047078; }
        }

        public UInt32 Index
        {
            get { return Get<UInt32>("Index"); }
            set { Set("Index", value); }
        }

        public static UInt32 Index_PropertyID
        {
            get { return 0x00047079; }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public static UInt32 PhysRoomID_PropertyID
        {
            get { return 0x0004707A; }
        }

    }

    /// <summary>
    /// A system pool resource: its kind, index and the room it is given to.
    /// </summary>
    public partial class CSystemPoolResource
    {
        protected override void DeclareProperties()
        {
            Property<UInt16>("Type", 0x0004707B, (UInt16)0);
            Property<UInt32>("Index", 0x0004707C, 0u);
            Property<UInt32>("PhysRoomID", 0x0004707D, 0u);
        }

        public UInt16 Type
        {
            get { return Get<UInt16>("Type"); }
            set { Set("Type", value); }
        }

        public static UInt32 Type_PropertyID
        {
            get { return 0x0004707B; }
        }

        public UInt32 Index
        {
            get { return Get<UInt32>("Index"); }
            set { Set("Index", value); }
        }

        public static UInt32 Index_PropertyID
        {
            get { return 0x0004707C; }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public static UInt32 PhysRoomID_PropertyID
        {
            get { return 0x0004707D; }
        }

    }

    /// <summary>
    /// A device connector given to a room's physical component.
    /// </summary>
    public partial class CChannelConnector
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("PhysicalRoomID", 0x0004707E, 0u);
            Property<UInt32>("PhysicalComponentID", 0x0004707F, 0u);
            Property<UInt16>("PhysicalCompType", 0x00047080, (UInt16)0);
            Property<UInt32>("IDofDevice", 0x00047081, 0u);
            Property<UInt32>("DeviceCardID", 0x00047082, 0u);
            Property<UInt32>("HostPlinkDeviceID", 0x00047083, 0u);
            Property<UInt16>("DeviceConnType", 0x00047084, (UInt16)0);
            Property<Int32>("ConnectorIndex", 0x00047085, 0);
        }

        public UInt32 PhysicalRoomID
        {
            get { return Get<UInt32>("PhysicalRoomID"); }
            set { Set("PhysicalRoomID", value); }
        }

        public static UInt32 PhysicalRoomID_PropertyID
        {
            get { return 0x0004707E; }
        }

        public UInt32 PhysicalComponentID
        {
            get { return Get<UInt32>("PhysicalComponentID"); }
            set { Set("PhysicalComponentID", value); }
        }

        public static UInt32 PhysicalComponentID_PropertyID
        {
            get { return 0x0004707F; }
        }

        public UInt16 PhysicalCompType
        {
            get { return Get<UInt16>("PhysicalCompType"); }
            set { Set("PhysicalCompType", value); }
        }

        public static UInt32 PhysicalCompType_PropertyID
        {
            get { return 0x00047080; }
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public static UInt32 IDofDevice_PropertyID
        {
            get { return 0x00047081; }
        }

        public UInt32 DeviceCardID
        {
            get { return Get<UInt32>("DeviceCardID"); }
            set { Set("DeviceCardID", value); }
        }

        public static UInt32 DeviceCardID_PropertyID
        {
            get { return 0x00047082; }
        }

        public UInt32 HostPlinkDeviceID
        {
            get { return Get<UInt32>("HostPlinkDeviceID"); }
            set { Set("HostPlinkDeviceID", value); }
        }

        public static UInt32 HostPlinkDeviceID_PropertyID
        {
            get { return 0x00047083; }
        }

        public UInt16 DeviceConnType
        {
            get { return Get<UInt16>("DeviceConnType"); }
            set { Set("DeviceConnType", value); }
        }

        public static UInt32 DeviceConnType_PropertyID
        {
            get { return 0x00047084; }
        }

        public Int32 ConnectorIndex
        {
            get { return Get<Int32>("ConnectorIndex"); }
            set { Set("ConnectorIndex", value); }
        }

        public static UInt32 ConnectorIndex_PropertyID
        {
            get { return 0x00047085; }
        }

    }

    /// <summary>
    /// A project property the user named: its place and value.
    /// </summary>
    public partial class CUserDefinedProjectProperty
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("Index", 0x00047086, 0u);
            Property<String>("PropertyName", 0x00047087, "");
            Property<String>("PropertyValue", 0x00047088, "");
        }

        public UInt32 Index
        {
            get { return Get<UInt32>("Index"); }
            set { Set("Index", value); }
        }

        public static UInt32 Index_PropertyID
        {
            get { return 0x00047086; }
        }

        public String PropertyName
        {
            get { return Get<String>("PropertyName"); }
            set { Set("PropertyName", value); }
        }

        public static UInt32 PropertyName_PropertyID
        {
            get { return 0x00047087; }
        }

        public String PropertyValue
        {
            get { return Get<String>("PropertyValue"); }
            set { Set("PropertyValue", value); }
        }

        public static UInt32 PropertyValue_PropertyID
        {
            get { return 0x00047088; }
        }

    }

    /// <summary>
    /// A custom output reference of a device: its P-Link device, index, room and component.
    /// </summary>
    public partial class COutputRefCustomTracker
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("IDofDevice", 0x00047089, 0u);
            Property<UInt32>("PLinkDevID", 0x0004708A, 0u);
            Property<Int32>("CustomRefIndex", 0x0004708B, 0);
            Property<UInt32>("PhysRoomID", 0x0004708C, 0u);
            Property<UInt32>("PhysicalComponentID", 0x0004708D, 0u);
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public static UInt32 IDofDevice_PropertyID
        {
            get { return 0x00047089; }
        }

        public UInt32 PLinkDevID
        {
            get { return Get<UInt32>("PLinkDevID"); }
            set { Set("PLinkDevID", value); }
        }

        public static UInt32 PLinkDevID_PropertyID
        {
            get { return 0x0004708A; }
        }

        public Int32 CustomRefIndex
        {
            get { return Get<Int32>("CustomRefIndex"); }
            set { Set("CustomRefIndex", value); }
        }

        public static UInt32 CustomRefIndex_PropertyID
        {
            get { return 0x0004708B; }
        }

        public UInt32 PhysRoomID
        {
            get { return Get<UInt32>("PhysRoomID"); }
            set { Set("PhysRoomID", value); }
        }

        public static UInt32 PhysRoomID_PropertyID
        {
            get { return 0x0004708C; }
        }

        public UInt32 PhysicalComponentID
        {
            get { return Get<UInt32>("PhysicalComponentID"); }
            set { Set("PhysicalComponentID", value); }
        }

        public static UInt32 PhysicalComponentID_PropertyID
        {
            get { return 0x0004708D; }
        }

    }


    /// <summary>
    /// The property IDs of a camera's settings, as a value set on the device names them.
    /// </summary>
    public enum EProperty : uint
    {
        CameraIsEnabled = 0x0004700D,
        IPAddress = 0x0004700E,
        CameraDelay = 0x00047010,
        CameraPortNumber = 0x00047011,
        CameraViscaMode = 0x00047012,
        CameraLastRanPresetID = 0x00047018,
    }

    /// <summary>
    /// Names and defaults the project model gives the objects it creates: the seed of a new
    /// partition's name, the suffixes of output reference names, the symbols of the atomic subrooms
    /// and the camera presets a ClearOne camera starts with (VISCA preset recalls 0 to 12); and
    /// the update site.
    /// </summary>
    public static class ExtConstants
    {
        public const string PARTITION_BASE_NAME_SEED = "Partition";
        public const string OUTPUTREF_DEFAULT_NAME = "Ref";
        public const string OUTPUTREF_CUSTOM_NAME = "CustomRef";

        /// <summary>
        /// The update site (an FTP server) that ProductUpdate reads the file list and the files
        /// from, its login and the list's name and product family (the project's own choice). The
        /// address is the program's setting WEBSITEURL (its configuration's appSettings), the
        /// built-in host when it has none.
        /// </summary>
        public static string WEBSITEURL { get; set; } = System.Configuration.ConfigurationManager.AppSettings["WEBSITEURL"] ?? "ftp://update.lornedex.com";
        public const string WEBSITELOGIN = "anonymous";
        public const string WEBSITEPASSWORD = "guest";
        public const string WEBSITEPRODUCTFAMILY = "ConsoleAI";
        public const string WEBSITEDOWNLOADFILE = "ConsoleAIUpdates.json";

        public static readonly string[] SubroomSymbols =
        {
            "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M",
            "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z"
        };

        public static readonly Dictionary<string, string> ClearoneCameraConfigs = CreateClearoneCameraConfigs();

        private static Dictionary<string, string> CreateClearoneCameraConfigs()
        {
            Dictionary<string, string> configs = new Dictionary<string, string>();
            for (int preset = 0; preset < 13; preset++)
            {
                configs.Add("Preset " + (preset + 1), string.Format("8101043F02{0:X2}FF", preset));
            }
            return configs;
        }
    }

    /// <summary>
    /// The length of a certificate's data.
    /// </summary>
    public partial class CCertificate
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("CertificateDataLength", 0x0004708E, 0u);
        }

        public UInt32 CertificateDataLength
        {
            get { return Get<UInt32>("CertificateDataLength"); }
            set { Set("CertificateDataLength", value); }
        }
    }

    /// <summary>
    /// The unit the RoomR objects of a GreenRiver system belong to.
    /// </summary>
    public static class CUnit
    {
        public const DeviceInfo.ProductID PRODUCT_ID_ROOMR = DeviceInfo.ProductID.GreenRiverLocationIDDevice;
    }

    /// <summary>
    /// A camera placed in a room: its index, the device pool resource it uses, and its position.
    /// </summary>
    public partial class CCamera
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("ModelID", 0x0004708F, 0u);
            Property<Byte>("Index", 0x00047090, (Byte)0);
            Property<UInt32>("DevResPoolID", 0x00047091, 0u);
            Property<Decimal>("X", 0x00047092, 0m);
            Property<Decimal>("Y", 0x00047093, 0m);
        }

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }

        public static UInt32 Index_PropertyID
        {
            get { return 0x00047090; }
        }

        public UInt32 DevResPoolID
        {
            get { return Get<UInt32>("DevResPoolID"); }
            set { Set("DevResPoolID", value); }
        }

        public static UInt32 DevResPoolID_PropertyID
        {
            get { return 0x00047091; }
        }

        public Decimal X
        {
            get { return Get<Decimal>("X"); }
            set { Set("X", value); }
        }

        public static UInt32 X_PropertyID
        {
            get { return 0x00047092; }
        }

        public Decimal Y
        {
            get { return Get<Decimal>("Y"); }
            set { Set("Y", value); }
        }

        public static UInt32 Y_PropertyID
        {
            get { return 0x00047093; }
        }

    }


    public partial class CDialog360DeviceProps
    {
        public String CurrentIPAddress
        {
            get { return Get<String>("CurrentIPAddress"); }
            set { Set("CurrentIPAddress", value); }
        }

        public static UInt32 CurrentIPAddress_PropertyID
        {
            get { return 0x00047094; }
        }
    }

    public partial class CStackSettings
    {
        public Byte SafetyMute
        {
            get { return Get<Byte>("SafetyMute"); }
            set { Set("SafetyMute", value); }
        }

        public static UInt32 SafetyMute_PropertyID
        {
            get { return 0x00047095; }
        }
    }

    public partial class CCameraProps
    {
        public Boolean IsClearoneCamera
        {
            get { return Get<Boolean>("IsClearoneCamera"); }
            set { Set("IsClearoneCamera", value); }
        }

        public static UInt32 IsClearoneCamera_PropertyID
        {
            get { return 0x00047097; }
        }

        public UInt32 DeviceID
        {
            get { return Get<UInt32>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public static UInt32 DeviceID_PropertyID
        {
            get { return 0x00047098; }
        }

        public String ClipboardFormatString
        {
            get { return Get<String>("ClipboardFormatString"); }
            set { Set("ClipboardFormatString", value); }
        }

        public static UInt32 ClipboardFormatString_PropertyID
        {
            get { return 0x00047099; }
        }

        public UInt32 LastRanPresetID
        {
            get { return Get<UInt32>("LastRanPresetID"); }
            set { Set("LastRanPresetID", value); }
        }

        public static UInt32 LastRanPresetID_PropertyID
        {
            get { return 0x0004709A; }
        }
    }

    public partial class CGRDevice
    {
        public UInt16 ModelProductID
        {
            get { return Get<UInt16>("ModelProductID"); }
            set { Set("ModelProductID", value); }
        }

        public static UInt32 ModelProductID_PropertyID
        {
            get { return 0x0004709B; }
        }
    }

    /// <summary>
    /// An expansion card in a device's slot: the device, the slot, the card's type and its Dante channels.
    /// </summary>
    public partial class CDevCard
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("IDofDevice", 0x0004709C, 0u);
            Property<UInt16>("DeviceSlot", 0x0004709D, (UInt16)0);
            Property<Byte>("DevCardType", 0x0004709E, (Byte)0);
            Property<UInt16>("DanteChannelCount", 0x0004709F, (UInt16)0);
        }

        public UInt32 IDofDevice
        {
            get { return Get<UInt32>("IDofDevice"); }
            set { Set("IDofDevice", value); }
        }

        public static UInt32 IDofDevice_PropertyID
        {
            get { return 0x0004709C; }
        }

        public UInt16 DeviceSlot
        {
            get { return Get<UInt16>("DeviceSlot"); }
            set { Set("DeviceSlot", value); }
        }

        public static UInt32 DeviceSlot_PropertyID
        {
            get { return 0x0004709D; }
        }

        public Byte DevCardType
        {
            get { return Get<Byte>("DevCardType"); }
            set { Set("DevCardType", value); }
        }

        public static UInt32 DevCardType_PropertyID
        {
            get { return 0x0004709E; }
        }

        public UInt16 DanteChannelCount
        {
            get { return Get<UInt16>("DanteChannelCount"); }
            set { Set("DanteChannelCount", value); }
        }

        public static UInt32 DanteChannelCount_PropertyID
        {
            get { return 0x0004709F; }
        }

    }


    /// <summary>
    /// What the model and its workspaces send commands to and ask about the connected system; the
    /// communication managers of the products implement it.
    /// </summary>
    public interface ICommunicationManager : ICommandConsumer
    {
        /// <summary>
        /// The unit connected to, or null.
        /// </summary>
        Common.Interfaces.IDiscoveryDeviceInfo DiscoveryInfo { get; }

        /// <summary>
        /// The connected stack's device table, or null until it has come.
        /// </summary>
        CVTable VTable { get; }

        bool IsConnected();

        void Disconnect(bool userInitiated);

        void InitializeStackCommunication(CKernel stackKernel, System.Collections.Generic.Dictionary<string, Constants.EDataType> groupNameTypeDictionary);

        bool RequestLiveValuesFromStack();

        /// <summary>
        /// Compares the stack's firmware with the downloaded file list: whether an upgrade is
        /// possible or required, and the text that tells so.
        /// </summary>
        CheckFirmwareVersionsReturn CheckFirmwareVersions();

        /// <summary>
        /// The highest firmware major version that the connection's converter supports.
        /// </summary>
        int GetMaxSupportedFirmwareVersion();

        /// <summary>
        /// Sends a project's SDF (its kernel and its bytes) to the stack under the file's name; the
        /// device props of the stack before and after go with it.
        /// </summary>
        bool PushSDF(CKernel sdf, byte[] sdfData, string sdfFileName, bool pushReset, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps);

        /// <summary>
        /// Sends the SDF to the stack without a reset, under the project file's name.
        /// </summary>
        bool CommitSDF(byte[] sdfData, string projectFileName, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps);

        /// <summary>
        /// The device handler that writes the translation of a saved file, or null.
        /// </summary>
        BrilaTor.ISerializeTranslation GetConversionDataTunnel();

        /// <summary>
        /// Hands each incoming command of the kind, decoded, to the handler; the ID unsubscribes it.
        /// </summary>
        bool SubscribeToIncomingCommands(CommandSubscriptionType commandType, IncomingCmdDelegate incomingCmdHandler, out uint subscriptionID);

        void UnsubscribeToIncomingCommands(CommandSubscriptionType commandType, uint subscriptionID);

        /// <summary>
        /// Hands each system file the stack sends, decoded, to the handler.
        /// </summary>
        void SubscribeIncomingFileEvent(IncomingFileHandlerDelegate incomingFileHandlerDelegate, out uint subscriptionID);

        event PartitionPresetChangedDelegate PartitionPresetChangedEvent;

        event DividerChangedEventDelegate DividerChangedEvent;

        event RunCommandArrived RunCommandArrivedEvent;

        /// <summary>
        /// A device's answer to the communication test that CommunicationTestVM sends.
        /// </summary>
        event CommunicationTestDelegate CommunicationTestEvent;

        event LiveValuesFilesReceivedDelegate LiveValuesFilesReceivedEvt;

        /// <summary>
        /// Raised when the connection to the stack ends.
        /// </summary>
        event DisconnectEventDelegate StackDisconnectEvt;
        /// The stack's live values, decoded; the Dante names it reports go to DanteNameLabelsEvent.
        /// </summary>
        event LiveValuesFileArrival LiveValuesFileEvent;

        event DanteNameLabelsFileArrival DanteNameLabelsEvent;
    }

    /// <summary>
    /// Why the application ends a connection (TNConfigurationView, BriteNia, ModelDialogs, ObbeTo, EvleRia and TNKernelManager name them).
    /// </summary>
    public enum EDisconnectReason
    {
        PreservePreferences,
        FwVersionStoppedPush,
        DISCONNECT_REASON_INCOMPATIBLE_JADE_HDL
    }

    public static class CommunicationManagerExtensions
    {
        /// <summary>
        /// The application ends the connection for the reason: the managers' Disconnect as the user
        /// asked for it.
        /// </summary>
        public static void Disconnect(this ICommunicationManager commMgr, EDisconnectReason reason)
        {
            commMgr.Disconnect(true);
        }
    }
}
