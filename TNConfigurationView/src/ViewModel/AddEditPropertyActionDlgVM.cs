using Common.Interfaces;
using static Common.Utahsystem;
using Model;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using ViewModelSupport;

namespace TNConfigurationView.ViewModel
{
    class AddEditPropertyActionDlgVM : ViewModelBase
    {
        private readonly Kernel _kernel;
        private readonly PhysicalRoom _physRoom;
        private readonly Subroom _subroom;

        private IRoutable _selectedChannel;
        private GPIOPin _selectedGPIO;
        private PropertyInfo _selectedChannelProperty;

        public AddEditPropertyActionDlgVM(Kernel kernel, PhysicalRoom physRoom, Subroom subroom)
        {
            _kernel = kernel;
            _physRoom = physRoom;
            _subroom = subroom;

            // Both lists are filled once, here. Later changes to the room or kernel are not shown
            // until a new instance is made.
            BuildChannelList();
            BuildGPIOList();
        }

        /// <summary>
        /// Selected IRoutable item. The property list is 
        /// rebuilt when the routable type changes.
        /// </summary>
        public IRoutable SelectedChannel
        {
            get { return _selectedChannel; }
            set
            {
                // Int32.MaxValue acts as a sentinel type that no selected channel is expected to
                // have, so the first selection always counts as a type change and builds the
                // property list.
                ERoutableType type = (ERoutableType)Int32.MaxValue;
                if (_selectedChannel != null)
                    type = _selectedChannel.RoutableType;

                _selectedChannel = value;
                // Both change notifications are raised only when the routable type differs.
                // Picking another channel of the same type leaves the property list as it is and
                // raises no SelectedChannel notification. A null value throws here, since
                // RoutableType is read without a check.
                if (_selectedChannel.RoutableType != type)
                {
                    BuildChannelPropertyList();
                    RaisePropertyChanged("ChannelPropertyList");
                    RaisePropertyChanged("SelectedChannel");
                }
            }
        }

        /// <summary>
        /// The OK button is always disabled on this dlg. 
        /// </summary>
        public bool OK_Enable
        {
            get { return false; }
        }

        public GPIOPin SelectedGPIO
        {
            get { return _selectedGPIO; }
            set
            {
                _selectedGPIO = value;
                RaisePropertyChanged("SelectedGPIO");
            }
        }

        public PropertyInfo SelectedChannelProperty
        {
            get { return _selectedChannelProperty; }
            set
            {
                _selectedChannelProperty = value;
                RaisePropertyChanged("SelectedChannelProperty");
            }
        }
        
        /// <summary>
        /// List of channels from which to choose.
        /// </summary>
        public ObservableCollection<IRoutable> ChannelList { get; set; }

        /// <summary>
        /// List of the properties of the selected IRoutable type. 
        /// List is built based on the selected routable type.
        /// Only those properties having a DisplayName 
        /// attribute are shown. This is filtered in code. 
        /// </summary>
        public ObservableCollection<PropertyInfo> ChannelPropertyList { get; set; }

        /// <summary>
        /// List of Comparator options (=, <, >)
        /// </summary>
        public ObservableCollection<string> ComparatorList { get; set; }

        /// <summary>
        /// List of available output GPIO pins. Only 
        /// outputs are shown since these are the only 
        /// pins that can be set on/off. 
        /// </summary>
        public ObservableCollection<GPIOPin> GPIOList { get; set; }

        /// <summary>
        /// Build a list of all channels for display in the 
        /// combobox listing the users channel names. Channels 
        /// are the subroom's logical components plus its 
        /// mixer and camera resources. 
        /// </summary>
        private void BuildChannelList()
        {
            List<IRoutable> channels = new List<IRoutable>(_physRoom.GetLogicalComponentsForSubroom(
                                                           _subroom.ID, ELogicalComponentType.All));
            channels.AddRange(_subroom.GetDeviceResources(EModelResourceType.ProcBlock));
            channels.AddRange(_subroom.GetDeviceResources(EModelResourceType.Camera));
            ChannelList = new ObservableCollection<IRoutable>(channels);
        }
        
        /// <summary>
        /// Only output pins are available to choose from.
        /// </summary>
        private void BuildGPIOList()
        {
            List<GPIOPin> pins = new List<GPIOPin>(_kernel.GetGPIOPinsOfType(EGPIOPinType.Open_Collector_Output));
            
            // Sorting an empty list would be harmless, so this check only skips the call.
            if(pins.Count > 0)
                pins.Sort(OrderByPortNumber);
            
            GPIOList = new ObservableCollection<GPIOPin>(pins);
        }

        /// <summary>
        /// The selected channel's properties are listed. 
        /// Only properties having a DisplayName 
        /// attribute are shown. This ensures that 
        /// only intended properties are available 
        /// to the user.
        /// </summary>
        private void BuildChannelPropertyList()
        {
            List<PropertyInfo> properties = new List<PropertyInfo>();

            // Only BasicMic and OutputGroup channels get properties. Any other type, such as a
            // mixer or camera resource, leaves the list empty.
            if (_selectedChannel.RoutableType == ERoutableType.BasicMic)
            {
                properties = new List<PropertyInfo>(typeof(CBasicMicrophone).GetProperties(
                                                    BindingFlags.Public | BindingFlags.Instance));
            }
            else if (_selectedChannel.RoutableType == ERoutableType.OutputGR)
            {
                properties = new List<PropertyInfo>(typeof(COutputGR).GetProperties(
                                                    BindingFlags.Public | BindingFlags.Instance));
            }
            
            // Walking backwards keeps RemoveAt from shifting the items that are still to be
            // checked.
            for (int i = properties.Count - 1; i >= 0; i--)
            {
                // The inherit flag is true, so a DisplayName declared on an overridden base
                // property also keeps the property in the list.
                if (properties[i].GetCustomAttributes(typeof(DisplayNameAttribute), true).Count() == 0)
                {
                    properties.RemoveAt(i);
                }
            }
            
            // Each call assigns a new collection instead of changing the old one. The view only
            // picks it up through the ChannelPropertyList notification raised by the caller.
            ChannelPropertyList = new ObservableCollection<PropertyInfo>(properties);
        }

        /// <summary>
        /// Order GPIO pins by port number. 
        /// Callback for list.Sort
        /// </summary>
        private int OrderByPortNumber(GPIOPin pin1, GPIOPin pin2)
        {
            // Ports are ordered by ordinal name, so "A" sorts first and any further ports follow
            // in a consistent order.
            if (pin1.Port != pin2.Port)
            {
                return string.CompareOrdinal(pin1.Port, pin2.Port);
            }

            // Equal pin numbers on the same port return 0; List.Sort is unstable, so such pins
            // have no fixed relative order.
            if (pin1.PinNumber < pin2.PinNumber)
                return -1;
            else if (pin1.PinNumber == pin2.PinNumber)
                return 0;
            else
                return 1;
        }
    }
}
