/*
 * Describes one partition for data binding: its ID, name, a details object, subroom and offline
 * flags, display order, and the PartitionDeviceType categories listed under it. Each setter stores
 * the value and raises PropertyChanged with the property name, even when the value is unchanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace TNStkSettings.LocalModel
{
    public class PartitionModel : INotifyPropertyChanged
    {
        private uint _iD;
        private string _name;
        /// <summary>
        /// Typed as object, so any value can be stored and readers must cast it to whatever was put
        /// here.
        /// </summary>
        private object _details;
        private bool _isSubroom;
        private bool _isAddNewSubroom;
        private bool _isOffLineValues;
        private int _displayOrder;
        private List<PartitionDeviceType> _deviceCategories;

        public uint ID
        {
            get { return _iD; }
            set
            {
                _iD = value;
                OnPropertyChanged("ID");
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        public object Details
        {
            get { return _details; }
            set
            {
                _details = value;
                OnPropertyChanged("Details");
            }
        }

        public bool IsSubroom
        {
            get { return _isSubroom; }
            set
            {
                _isSubroom = value;
                OnPropertyChanged("IsSubroom");
            }
        }

        /// <summary>
        /// Derived from IsSubroom with no backing field, so only subrooms show the rename button.
        /// Setting IsSubroom raises only IsSubroom, so a binding to this property is not told to
        /// re-read it.
        /// </summary>
        public Visibility IsRenameButtonVisible
        {
            get => IsSubroom ? Visibility.Visible : Visibility.Collapsed;
        }

        public bool IsAddNewSubroom
        {
            get { return _isAddNewSubroom; }
            set
            {
                _isAddNewSubroom = value;
                OnPropertyChanged("IsAddNewSubroom");
            }
        }

        public bool IsOffLineValues
        {
            get { return _isOffLineValues; }
            set
            {
                _isOffLineValues = value;
                OnPropertyChanged("IsOffLineValues");
            }
        }

        /// <summary>
        /// Only stored and announced here; this class applies no sorting by it.
        /// </summary>
        public int DisplayOrder
        {
            get { return _displayOrder; }
            set
            {
                _displayOrder = value;
                OnPropertyChanged("DisplayOrder");
            }
        }

        /// <summary>
        /// Replacing the list raises DeviceCategories, but changes inside the current List raise
        /// nothing, since List&lt;T&gt; has no change notification.
        /// </summary>
        public List<PartitionDeviceType> DeviceCategories
        {
            get { return _deviceCategories; }
            set
            {
                _deviceCategories = value;
                OnPropertyChanged("DeviceCategories");
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
