/*
 * A bindable row for one available device resource. The device name, type, resource kind, ID and
 * index are read through from a kernel descriptor, while Name and IsSelected hold user input. Both
 * setters raise PropertyChanged on every assignment, even when the value is unchanged.
 */
using System.ComponentModel;
using ModelResourceType = Common.Utahsystem.EModelResourceType;
using Model;

namespace TNResourceAllocation.ViewModel
{
    public class DevResourceObj : INotifyPropertyChanged
    {

        #region Bindable Properties
        public string Name
        {
            set { _name = value; OnPropertyChanged("Name"); }
            get { return _name; }
        }

        public bool IsSelected
        {
            set { _selected = value;  OnPropertyChanged("IsSelected"); }
            get { return _selected; }
        }

        public string DeviceName
        {
            get { return _descriptor.DeviceName; }
        }

        public string DeviceType
        {
            get { return _descriptor.DeviceType; }
        }

        public ModelResourceType DeviceResourceType
        {
            get { return _descriptor.DeviceResType; }
        }

        public uint ID
        {
            get { return _descriptor.ID; }
        }

        public int ResourceIndex
        {
            get { return _descriptor.ResourceIndex; }
        }
        public int UserResourceIndex
        {
            // For example, a descriptor index of 0 is displayed as 1.
            get { return _descriptor.ResourceIndex + 1; }  // Show in user interface as 1 based instead of 0 based;
        }

        /// <summary>
        /// A constant exposed for binding; nothing in this class limits the length of Name.
        /// </summary>
        public int MaxResourceNameLength => 64;

        #endregion // Bindable Properties

        #region Construction
        /// <summary>
        /// Name and IsSelected are set through their setters, which fire PropertyChanged before any
        /// listener can be attached.
        /// </summary>
        public DevResourceObj(Kernel.AvailableDeviceResourceDescriptor descriptor)
        {
            Name = "";
            IsSelected = false;
            _descriptor = descriptor;
        }

        #endregion // Construction

        #region Implementation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion // Implementation of INotifyPropertyChanged

        #region Private Data

        string _name;       // User-supplied Resource Name field
        bool _selected;
        /// <summary>
        /// Assigned only in the constructor, so all the read-through properties reflect a single
        /// descriptor.
        /// </summary>
        Kernel.AvailableDeviceResourceDescriptor _descriptor;
        #endregion // Private Data
    }
}
