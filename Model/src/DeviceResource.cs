/*
 * Models one resource of a device, such as a mic gain or a Dante patch, for routing and naming. It
 * is built either from explicit values or by copying a protocol CDeviceResource. GetRmrObject
 * turns it back into a fresh CDeviceResource, so the two constructors and GetRmrObject must keep
 * the same set of fields in step. Apart from Name, SubroomID, IsEnabled and IsSelected, every
 * property is fixed at construction.
 */
using System;

using Common;
using Common.Interfaces;
using static Common.Utahsystem;

using DebugUtils;

using RmrProtocol_V10;
using Common.Devices;

namespace Model
{
    #region Class DeviceResource

    /// <summary>
    /// Summary description for DeviceResource.
    /// </summary>
    public class DeviceResource : ModelNotifyChanged, IRoutable, IPropObjectContainer, INameableObject
    {
        #region Private Members

        private bool _isSelected;
        private string _name;

        #endregion //Private Members

        #region Constructor

        /// <summary>
        /// Name is assigned through its property, so a PropertyChanged notification is raised
        /// during construction; isEnabled defaults to true.
        /// </summary>
        public DeviceResource(DeviceInfo.ProductID deviceProductID, uint IDofDevice, EModelResourceType devResType,
            int index, uint ID, string name, uint devResPoolID,
            uint subroomID, bool isEnabled = true)
        {
            DeviceProductID = deviceProductID;
            this.IDofDevice = IDofDevice;
            DevResType = devResType;
            Index = index;
            this.ID = ID;
            DevResPoolID = devResPoolID;
            SubroomID = subroomID;
            Name = name;
            IsEnabled = isEnabled;
        }

        /// <summary>
        /// Numeric protocol codes are cast straight to the model enums, and the uint Index becomes
        /// an int.
        /// </summary>
        public DeviceResource(CDeviceResource cDevRes)
        {
            DeviceProductID = (DeviceInfo.ProductID) cDevRes.DeviceProductID;
            DevResType = (EModelResourceType) cDevRes.DeviceResourceType;
            Index = (int) cDevRes.Index;
            ID = cDevRes.ID;
            IDofDevice = cDevRes.IDofDevice;
            DevResPoolID = cDevRes.DevicePoolResourceID;
            SubroomID = cDevRes.SubroomID;
            Name = cDevRes.Name;
            IsEnabled = cDevRes.IsEnabled;
        }

        #endregion //Constructor

        #region public Properties

        public string Name
        {
            get => _name;
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            internal set
            {
                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        public string SecondaryName => "";

        public uint ID { get; }

        public EModelResourceType DevResType { get; }

        public uint IDofDevice { get; }

        public int Index { get; }

        public ERoutableType RoutableType
        {
            // For example, EmrDevMicGain maps to Microphone and EmrDevDantePatch maps to
            // DantePatch; every other resource type maps to Audio.
            get
            {
                if (DevResType == EModelResourceType.EmrDevMicGain)
                    return ERoutableType.Microphone;
                if (DevResType == EModelResourceType.EmrDevDantePatch)
                    return ERoutableType.DantePatch;
                return ERoutableType.Audio;
            }
        }

        /// <summary>
        /// Get/set bool indicating whether or not is selected in the Splitter workspace.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            // Only stores the new value; unlike Name, no change notification is raised.
            set
            {
                if (_isSelected != value)
                    _isSelected = value;
            }
        }

        /// <summary>
        /// Constant regardless of the resource; PlinkProductID is likewise 0 and
        /// PlinkVirtualConnectorIndex is -1.
        /// </summary>
        public uint PhysicalComponentID => 0;

        public bool IsEnabled { get; set; }

        public uint DevResPoolID { get; }

        public uint SubroomID { get; set; }

        public DeviceInfo.ProductID DeviceProductID { get; }

        public PlinkDeviceInfo.PlinkProductID PlinkProductID => 0;

        public int PlinkVirtualConnectorIndex => -1;

        #endregion public Properties

        #region INameableObject Members

        public uint NameableID => ID;

        public ENameableObjectType NameableObjectType => ENameableObjectType.ModelDeviceResource;

        #endregion

        #region Friend methods

        internal CDeviceResource GetRmrObject()
        {
            CDeviceResource cDevRes = null;

            // A new object is made on every call. IDofDevice is narrowed to ushort, so 70000 would
            // be sent as 4464, and Index is cast to uint.
            cDevRes = new CDeviceResource
            {
                DeviceResourceType = (ushort) DevResType,
                DeviceProductID = (uint) DeviceProductID,
                Index = (uint) Index,
                ID = ID,
                IDofDevice = (ushort) IDofDevice,
                Name = Name,
                DevicePoolResourceID = DevResPoolID,
                SubroomID = SubroomID,
                IsEnabled = IsEnabled
            };

            return (cDevRes);
        }

        #endregion friend methods

        #region public methods

        #region overrides

        public override string ToString()
        {
            // Falls back to the base ToString when Name is empty.
            return Name.Length > 0 ? Name : base.ToString();
        }

        #endregion

        #endregion //public methods
    }

    #endregion //Class DeviceResource
}
