/*
 * Holds one audio channel of a device for display and routing: its number, label, signal,
 * connection state, flow type and tree-view text. Every property except OldChannelLabel raises
 * PropertyChanged through ModelBase, so bound views follow edits. Setting ConnectedTo also
 * refreshes ConnectTostring. There are two orderings: the non-generic CompareTo sorts by
 * ChannelLabel and the generic one by NameShowOnTree, while Equals matches on number plus label.
 */
using DanteController.Model.Enumeration;
using System;
using Model = DanteController.Model.DeviceModel;
using DanteController.Model.DeviceModel;
using System.Xml.Serialization;

namespace DanteController.Model
{
    [Serializable]
    public class ChannelModel : ModelBase, IComparable, IComparable<ChannelModel>, IEquatable<ChannelModel>
    {
        private int _channelNumber;
        private Model.Enumeration.SignalEnum _signal;
        private String _cLabel;
        /// <summary>
        /// Starts true, so a new channel counts as not yet in a multicast flow until a caller
        /// clears it.
        /// </summary>
        private bool _isNotYetInAnyMulticastFlow = true;

        private Model.Enumeration.ConnectToStatusEnum _connectionStatus;
        /// <summary>
        /// These are public fields, not properties, so assigning them raises no PropertyChanged,
        /// and XmlSerializer writes them because they are public.
        /// </summary>
        public String ConnectedStatusString;
        public String ConnectedToString;
        private ChannelModel _connectedTo;
        private FlowTypeEnum _flowType;
        private String _connectTostring;
        private String _deviceName;
        private Model.DeviceModel.GroupType _channelType;
        private bool _isSelected;
        private String nameShowOnTree;
        private String _hoverTextOnColumnStatus;

        public int ChannelNumber
        {
            get { return _channelNumber; }
            set { _channelNumber = value; OnPropertyChanged("ChannelNumber"); }
        }

        public Model.Enumeration.SignalEnum Signal
        {
            get { return _signal; }
            set { _signal = value; OnPropertyChanged("Signal"); }
        }

        public String ChannelLabel
        {
            get { return _cLabel; }
            set { _cLabel = value; OnPropertyChanged("ChannelLabel"); }
        }


        public Model.Enumeration.ConnectToStatusEnum ConnectionStatus
        {
            get { return _connectionStatus; }
            set { _connectionStatus = value; OnPropertyChanged("ConnectionStatus"); }
        }

        public ChannelModel ConnectedTo
        {
            get { return _connectedTo; }
            set 
            { 
                // This writes through the ConnectTostring property, so both ConnectedTo and
                // ConnectTostring are announced. A null value clears the text.
                _connectedTo = value;
                if (_connectedTo != null)
                {
                    // A peer labelled Left on device Stage gives Left@Stage, and a null label or
                    // name leaves that side empty.
                    this.ConnectTostring = String.Format("{0}@{1}", _connectedTo.ChannelLabel, _connectedTo.DeviceName);
                }
                else
                {
                    this.ConnectTostring = null;
                }
                OnPropertyChanged("ConnectedTo"); 
            }
        }

        public FlowTypeEnum FlowType
        {
            get { return _flowType; }
            set { _flowType = value; OnPropertyChanged("FlowType"); }
        }

        public String DeviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; OnPropertyChanged("DeviceName"); }
        }

        /// <summary>
        /// Left out of XML output, so only the in-memory value is kept.
        /// </summary>
        [XmlIgnore]
        public Model.DeviceModel.GroupType ChannelType
        {
            get { return _channelType; }
            set { _channelType = value; OnPropertyChanged("ChannelType"); }
        }

        /// <summary>
        /// Left out of XML because it is derived text; when XmlSerializer restores ConnectedTo
        /// through its setter, that setter rebuilds this string.
        /// </summary>
        [XmlIgnore]
        public String ConnectTostring
        {
            get { return _connectTostring; }
            set { _connectTostring = value; OnPropertyChanged("ConnectTostring"); }
        }

        public bool IsNotYetInAnyMulticastFlow
        {
            get { return _isNotYetInAnyMulticastFlow; }
            set { _isNotYetInAnyMulticastFlow = value; OnPropertyChanged("IsNotYetInAnyMulticastFlow"); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; OnPropertyChanged("IsSelected"); }
        }

        public string NameShowOnTree
        {
            get { return nameShowOnTree; }
            set { nameShowOnTree = value; OnPropertyChanged("NameShowOnTree"); }
        }

        public override string ToString()
        {
            // A non-empty label wins. Otherwise the number is padded only when its text has one
            // character: 5 gives 05, 12 gives 12 and 0 gives 00.
            return (string.IsNullOrEmpty(ChannelLabel)) ? ((this.ChannelNumber.ToString().Length == 1) ? "0" + ChannelNumber : ChannelNumber.ToString()) : ChannelLabel;
        }

        public int CompareTo(object obj)
        {
            // A non-ChannelModel argument becomes null, and string.Compare ranks null before any
            // string, so a labelled channel then compares greater.
            ChannelModel temp = obj as ChannelModel;
            return string.Compare(this != null ? this.ChannelLabel : null, temp?.ChannelLabel);
        }

        public int CompareTo(ChannelModel other)
        {
            // Comparer<ChannelModel>.Default picks this overload, so LINQ OrderBy and
            // SortByNameShowOnTree order channels by NameShowOnTree, not by label.
            return string.Compare(this != null ? this.NameShowOnTree : null, other?.NameShowOnTree);
        }

        public bool Equals(ChannelModel other)
        {
            // EqualityComparer<ChannelModel>.Default uses this method, so collection IndexOf and
            // Contains treat two instances with the same number and label as the same channel.
            if (this.ChannelNumber == other.ChannelNumber && this.ChannelLabel == other.ChannelLabel)
            {
                return true;
            }

            return false;
        }

        public string HoverTextOnColumnStatus
        {
            get { return _hoverTextOnColumnStatus; }
            set { _hoverTextOnColumnStatus = value; OnPropertyChanged("HoverTextOnColumnStatus"); }
        }

        /// <summary>
        /// Plain auto-property with no change notification.
        /// </summary>
        public string OldChannelLabel { get; set; }
    }
}
