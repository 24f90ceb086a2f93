/*
 * Holds one stack device's display state for a WPF dialog: its name, identifiers, per-type counts,
 * detail record and button states. Most setters store the value and raise PropertyChanged with the
 * property's name so bound views refresh; DeviceID, ProductID and IsAddShown are plain
 * auto-properties that raise nothing, so bindings won't see later changes to them.
 */
using Model;
using System.ComponentModel;
using System.Collections.ObjectModel;
using RmrProtocol_V10;
using System.Windows;
using ModelDialogs.Helpers;

namespace ModelDialogs.LocalModel
{
    public class StackHardware : INotifyPropertyChanged
    {
        #region Properties

        string _deviceName = string.Empty;
        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                _deviceName = value;
                // The string must match the property name exactly, or bound controls won't update.
                OnPropertyChanged("DeviceName");
            }
        }

        /// <summary>
        /// A unique device indentifier, typically the modelnumber-serialnumber.
        /// </summary>
        public uint DeviceID { get; set; }

        public RmrProtocol_V10.DeviceInfo.ProductID ProductID { get; set; }

        private ObservableCollection<StackCountsModel> _byType;
        public ObservableCollection<StackCountsModel> ByType
        {
            get
            {
                return _byType;
            }
            set
            {
                _byType = value;
                // Only replacing the whole collection raises this; adds and removes inside it are
                // reported by the ObservableCollection itself.
                OnPropertyChanged("ByType");
            }
        }

        private Device _detail;
        public Device Detail
        {
            get
            {
                return _detail;
            }
            set
            {
                _detail = value;
                OnPropertyChanged("Detail");
            }
        }
        /// <summary>
        /// Backs IsDetailShown, though the field name differs from the property.
        /// </summary>
        bool _isDetailsShown;


        public bool IsDetailShown
        {
            get
            {
                return _isDetailsShown;
            }
            set
            {
                _isDetailsShown = value;
                OnPropertyChanged("IsDetailShown");
            }
        }

        public Visibility IsAddShown { get; set; }

        /// <summary>
        /// Add starts enabled and Remove disabled until the caller changes them.
        /// </summary>
        bool _addEnabled = true;
        public bool AddEnabled
        {
            get
            {
                return _addEnabled;
            }
            set
            {
                _addEnabled = value;
                OnPropertyChanged("AddEnabled");
            }
        }

        bool _removeEnabled = false;
        public bool RemoveEnabled
        {
            get
            {
                return _removeEnabled;
            }
            set
            {
                _removeEnabled = value;
                OnPropertyChanged("RemoveEnabled");
            }
        }
        #endregion

        #region INotifyPropertChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // The event is null when no listener is attached, so the check avoids a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
