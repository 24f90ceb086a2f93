/*
 * Holds one audio routing resource for display. Its identity, room, group and device ordering
 * values are set once in the constructor, and the view toggles its selection and expansion flags.
 * IsGroup and GroupTypeName are derived from the group ID and the routable type. ToolTip asks the
 * kernel for a hardware address string by mapping the routable type first to a logical component
 * type and then to a model resource type. The style selector and the channel sort comparer read
 * IsGroup, RoutableType and the device indexes to style and order these items.
 */
using static Common.Utahsystem;
using HDLModelWrappers;
using Model;
using System;
using ViewModelSupport;
using ERoutableType = RmrProtocol_V10.ERoutableType;
using LogicalComponentType = Common.Utahsystem.ELogicalComponentType;
using ModelResourceType = Common.Utahsystem.EModelResourceType;

namespace HDLAudioConfigProperties.ViewModel
{
    public class AudioConfigResourceVM : ViewModelBase
    {
        /// <summary>
        /// PlinkDeviceID and physicalComponentID default to 0 when omitted. The device indexes go
        /// through private setters, so no outside code can change them after construction.
        /// </summary>
        public AudioConfigResourceVM(Kernel kernel,UInt32 roomID, RoutableType routableType, UInt32 id, String name, Boolean isEnabled,
                                        UInt32 groupID, Int32 deviceDisplayOrderIndex, Int32 deviceConnectorIndex, UInt32 PlinkDeviceID = 0, UInt32 physicalComponentID = 0)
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

        #region Private Fields

        private UInt32 _groupID;
        private String _name;
        private UInt32 _id;
        private Boolean _isSelected;
        private UInt32 _physicalComponentID;
        private Boolean _isEnabled;
        private UInt32 _plinkDeviceID;
        private UInt32 _roomID;
        private Kernel _kernel;
        private RoutableType _routableType = (RoutableType)Int32.MaxValue;     // a value that doesn't exist in the RoutableType enum

        #endregion

        #region Public Properties

        public RoutableType RoutableType
        {
            get
            {
                return _routableType;
            }
        }

        /// <summary>
        /// The name depends on both the routable type and IsGroup, and the third argument is always
        /// false here.
        /// </summary>
        public String GroupTypeName
        {
            get
            {
                return RoutableTypeToGroupTypeName((ERoutableType)RoutableType, IsGroup, false);
            }
        }

        /// <summary>
        /// A group ID of 0 means no group. Any other value makes IsGroup true, which drives both
        /// the style selector and the sort rank.
        /// </summary>
        public Boolean IsGroup
        {
            get
            {
                return _groupID != 0;
            }
        }

        public UInt32 GroupID
        {
            get
            {
                return _groupID;
            }
        }

        /// <summary>
        /// Starts true, so items show expanded until the view collapses them. The setter raises
        /// change notification even when the value is unchanged.
        /// </summary>
        private Boolean _isExpanded = true;
        public Boolean IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                RaisePropertyChanged("IsExpanded");
            }
        }

        public String Name
        {
            get
            {
                return _name;
            }
        }

        public UInt32 ID
        {
            get
            {
                return _id;
            }
        }

        public Boolean IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public UInt32 PhysicalComponentID
        {
            get
            {
                return _physicalComponentID;
            }
        }

        public Boolean IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            // Unlike IsSelected and IsExpanded, this setter raises no PropertyChanged, so a bound
            // view won't refresh when the value is changed from code.
            set
            {
                _isEnabled = value;
            }
        }

        public UInt32 PlinkDeviceID
        {
            get
            {
                return _plinkDeviceID;
            }
        }

        #endregion Public Properties
        
        #region AudioConfigResourceVM Properties

        public String ToolTip
        {
            get
            {
                // Both lookups use the room and resource ID. The stored routable type is cast to
                // the protocol enum ERoutableType for the mapping helpers.
                LogicalComponentType logicalCmpType = RoutableTypeToLogicalComponentType((ERoutableType)_routableType);
                // None here means the routable type has no logical component type, so
                // the model resource type is tried next.
                if (logicalCmpType != LogicalComponentType.None)
                    return Kernel.GetObjectHardwareAddressStringByRoom(_roomID, _id, logicalCmpType);

                ModelResourceType modelResourceType = RoutableTypeToModelResourceType((ERoutableType)_routableType);
                // None means there is no model resource type either.
                if (modelResourceType != ModelResourceType.None)
                    return Kernel.GetObjectHardwareAddressStringByRoom(_roomID, _id, modelResourceType);

                // Neither mapping produced a type, so no hardware address is shown.
                return string.Empty;
            }
        }

        public UInt32 RoomID
        {
            get
            {
                return _roomID;
            }
        }

        /// <summary>
        /// The comparer uses this when sorting by device: display order is compared first, and the
        /// connector index breaks ties.
        /// </summary>
        public Int32 DeviceDisplayOrderIndex
        {
            get;
            private set;
        }
        
        public Int32 DeviceConnectorIndex
        {
            get;
            private set;
        }

        public Kernel Kernel
        {
            get
            {
                return _kernel;
            }
        }
        
        #endregion
    }
}
