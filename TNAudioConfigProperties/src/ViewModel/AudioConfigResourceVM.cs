using Model;
using ViewModelSupport;
using static Common.Utahsystem;
using ERoutableType = RmrProtocol_V10.ERoutableType;
using LogicalComponentType = Common.Utahsystem.ELogicalComponentType;
using ModelResourceType = Common.Utahsystem.EModelResourceType;

namespace TNAudioConfigProperties.ViewModel
{
    /// <summary>
    /// One row in the resource list, either a single resource or a group parent. Only IsExpanded
    /// and IsSelected raise change notifications.
    /// </summary>
    public class AudioConfigResourceVM : ViewModelBase
    {
        private readonly RoutableType _routableType = RoutableType.Invalid;
        
        private readonly uint _groupID;
        private readonly string _name;
        private readonly uint _id;
        /// <summary>
        /// Groups start expanded, so their children show until the user collapses them.
        /// </summary>
        private bool _isExpanded = true;
        private bool _isSelected;

        private readonly uint _physicalComponentID;
        private bool _isEnabled;
        private readonly uint _plinkDeviceID;

        private readonly uint _roomID;
        private readonly Kernel _kernel;

        /// <summary>
        /// A groupID of 0 marks a plain resource. ChannelSortComparer orders by the two device
        /// indexes when sorting by device.
        /// </summary>
        public AudioConfigResourceVM(Kernel kernel,
                                        uint roomID, RoutableType routableType,
                                        uint id, string name, bool isEnabled,
                                       uint groupID,
                                        int deviceDisplayOrderIndex,
                                        int deviceConnectorIndex, uint PlinkDeviceID = 0, uint physicalComponentID = 0)
        {
            _kernel = kernel;
            _roomID = roomID;
            _routableType = routableType;
            _id = id;
            _name = name;
            _groupID = groupID;

            _isEnabled = isEnabled;
            
            _plinkDeviceID = PlinkDeviceID;
            _physicalComponentID = physicalComponentID;

   
            
            
            DeviceDisplayOrderIndex = deviceDisplayOrderIndex;
            DeviceConnectorIndex = deviceConnectorIndex;
        }

        public RoutableType RoutableType { get { return _routableType; } }

        /// <summary>
        /// User-friendly name of the kind-of resource.
        /// </summary>
        /// <remarks>
        /// Used for group titles in the list.
        /// Example: if _routableType is RoutableType.eMicrophone, the GroupType would be "Microphone Group"
        /// </remarks>
        public string GroupTypeName
        {
            get { return RoutableTypeToGroupTypeName((ERoutableType)RoutableType, IsGroup, false); }
        }

        /// <summary>
        /// Whether or not I am the registered group parent to a bunch of audio resources.
        /// </summary>
        public bool IsGroup
        {
            // Any non-zero group ID makes this a group. That drives both the group row style and
            // group-first sorting.
            get { return (_groupID != 0); }
        }

        /// <summary>
        /// My registered group instance.
        /// </summary>
        public uint GroupID { get { return _groupID; } }


        /// <summary>
        /// When I'm a group, do I display my children?
        /// </summary>
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                // The name string must match the property name exactly, or bindings to it will not
                // refresh.
                RaisePropertyChanged("IsExpanded");
            }
        }

        /// <summary>
        /// User friendly name of me.
        /// </summary>
        public string Name { get { return _name; } }

        /// <summary>
        /// Kernel's instance id of me (or my group ID).
        /// </summary>
        public uint ID { get { return _id; } }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public uint PhysicalComponentID { get { return _physicalComponentID; } }
        
        public bool IsEnabled 
        { 
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        public uint PlinkDeviceID { get { return _plinkDeviceID; } }

        /// <summary>
        /// A user-friendly version of the address
        /// </summary>
       public string ToolTip { get
         {
             // Logical component types are tried first, and the model resource type is used only
             // when no logical mapping exists. The kernel is asked again on every read.
             LogicalComponentType lctype = RoutableTypeToLogicalComponentType((ERoutableType)_routableType);
            if (lctype != LogicalComponentType.None)
                return Kernel.GetObjectHardwareAddressStringByRoom(_roomID, _id, lctype);
    
            // must be a physical resource, use model resource type version
            ModelResourceType mrtype = RoutableTypeToModelResourceType((ERoutableType)_routableType);
            if (mrtype != ModelResourceType.None)
                return Kernel.GetObjectHardwareAddressStringByRoom(_roomID, _id, mrtype);
            
           // Types that map to neither kind get an empty tooltip.
           return string.Empty;
        }
        }

        /// <summary>
        /// Room ID of me.
        /// </summary>
        public uint RoomID { get { return _roomID; } }

        /// <summary>
        /// Display order index of my device, used when sorting by device.
        /// </summary>
        public int DeviceDisplayOrderIndex { get; }

        /// <summary>
        /// Index of my connector on the device, used when sorting by device.
        /// </summary>
        public int DeviceConnectorIndex { get; }

        /// <summary>
        /// Link back to Kernel.
        /// </summary>
        public Kernel Kernel { get { return _kernel; } }
    }
}
