/*
 * View model for one row or column header of the routing matrix. A label wraps either a single
 * routable, with its device name, hardware address and position data, or a component group;
 * IsGroupLabel tells which. Most properties pick between the two sources, and ID checks compare
 * with the routable's ID or ask the group. The Dante and Dialog20 flags combine constructor
 * arguments with the routable's type. Only IsSelected and LabelTooltip raise change notifications.
 */
using Common;
using Common.Interfaces;
using static Common.Utahsystem;
using Model;
using System;
using System.Collections.Generic;
using ViewModelSupport;
using RoutableType = RmrProtocol_V10.ERoutableType;

namespace DanteControllerMatrix.ViewModel
{
    public class MatrixLabelVM : ViewModelBase
    {

        #region members

        /// <summary>
        /// The routable constructor sets this and leaves _compGrp null; the group constructor does
        /// the reverse, and members choose their source by testing which one is null.
        /// </summary>
        private IRoutable _routable;
        private ComponentGroup _compGrp;
        private bool _isSelected;
        /// <summary>
        /// Set only by the group constructor.
        /// </summary>
        private uint _routableID;
        /// <summary>
        /// Neither constructor sets this, so it is 0 until assigned through Index.
        /// </summary>
        private int _index;
        private bool _isDanteBound;
        private bool _isDialog20MicBound;
        private bool _unavailableDanteOutput;
        private int _deviceOrderIndex;
        private int _connectorIndex;
        private bool _onCard = false;
        private string _hardwareAddress;
        private string _deviceName;
        private string _labelTooltip;


        #endregion

        #region ctors

        /// <summary>
        /// Builds a label for one routable. The tooltip starts as the hardware address, and the
        /// group stays null, so IsGroupLabel is false.
        /// </summary>
        public MatrixLabelVM(string deviceName, IRoutable routable, string hardwareAddress, int deviceOrderIndex, int connectorIndex = 0, bool isDanteBound = false, bool isDialog20MicBound = false, bool unavailableDanteOutput = false, bool onCard = false, int labelWidthForGroups = 1)
		{
			_routable = routable;
            _hardwareAddress = hardwareAddress;
            _labelTooltip = hardwareAddress;
			_compGrp = null;
			_isSelected = false;
            _deviceOrderIndex = deviceOrderIndex;
            _connectorIndex = connectorIndex;
            _isDanteBound = isDanteBound;
            _isDialog20MicBound = isDialog20MicBound;
            _unavailableDanteOutput = unavailableDanteOutput;
            _onCard = onCard;
            _deviceName = deviceName;
        }

        /// <summary>
        /// Builds a group label; device name, address, tooltip, flags and indices keep their
        /// defaults, so HardwareAddress falls back to the group name.
        /// </summary>
        public MatrixLabelVM(ComponentGroup compGroup, uint routableID)
        {
            _routable = null;
            _compGrp = compGroup;
            _isSelected = false;
            _routableID = routableID;
        }
        #endregion

        #region properties
        public string Name
        {
            get
            {
                // Uses the routable's name when there is one, otherwise the group's name.
                if (_routable != null) return _routable.Name;
                else return _compGrp.Name;
            }
        }

        public string HardwareAddress
        {
            get
            {
                // A null address, as on a group label, falls back to the group name.
                if (_hardwareAddress != null)
                    return _hardwareAddress;
                else
                    return _compGrp.Name;
            }
        }

        public RoutableType RoutableType
        {
            get
            {
                if (_routable != null)
                    return _routable.RoutableType;
                else
                    return _compGrp.RoutableType;
            }
        }

        public bool IsSelected
        {
            get 
            { 
                return _isSelected; 
            }
            set 
            { 
                // Raises only on an actual change, so reselecting an already selected label causes
                // no notification.
                if (value != _isSelected)
                {
                    _isSelected = value;
                    RaisePropertyChanged("IsSelected");
                }
            }
        }

        public bool IsGroupLabel
        {
            get { return _compGrp != null; }
        }

        public ComponentGroup CompGroup
        {
            get { return _compGrp; }
        }

        public IRoutable Routable
        {
            get 
            {
                return _routable;
            }
        }

        public uint PhysicalComponentID
        {
            get
            {
                // Group labels report 0; routable labels report the routable's physical component
                // ID.
                if (_compGrp != null)
                    return 0;
                else
                    return _routable.PhysicalComponentID;
            }
        }

        public bool IsDanteBoundMic
        {
            get
            {
                if (_routable == null) return false;

                // True only for Input or FlexAmpMicrophone routables created with isDanteBound
                // set; group labels return false.
                return (_routable.RoutableType == RoutableType.Input || _routable.RoutableType == RoutableType.FlexAmpMicrophone) && _isDanteBound;
            }
        }

        public bool IsDialog20BoundMic
        {
            get
            {
                if (_routable == null) return false;

                // Same type test as IsDanteBoundMic, but driven by the Dialog20 flag.
                return (_routable.RoutableType == RoutableType.Input || _routable.RoutableType == RoutableType.FlexAmpMicrophone) && _isDialog20MicBound;
            }
        }

        public bool IsDanteBoundOutput
        {
            get
            {
                if (_routable == null) return false;

                // True only for an Output routable created with isDanteBound set; group labels
                // return false.
                return _routable.RoutableType == RoutableType.Output && _isDanteBound;
            }
        }

        public bool IsUnavailableDanteOutput
        {
            // Returns the constructor flag directly, without the type check used by the other
            // Dante properties.
            get { return _unavailableDanteOutput; }
        }

        public uint RoutableComponentID
        {
            get 
            {
                // Group labels report 0 instead of an ID.
                if (_routable != null)
                    return _routable.ID;
                else
                    return 0;
            }
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public bool OnCard
        {
            get
            {
                return _onCard;
            }
            set
            {
                _onCard = value;
            }
        }

        public int DeviceOrderIndex
        {
            get { return _deviceOrderIndex; }
        }

        public int ConnectorIndex
        {
            get { return _connectorIndex; }
        }


        public string DeviceName
        {
            get
            {
                return _deviceName;
            }
            set
            {
                _deviceName = value;
            }
        }
        public string LabelTooltip
        {
            get
            {
                return _labelTooltip;
            }
            set
            {
                _labelTooltip = value;
                // Raises a notification on every assignment so the bound tooltip updates.
                RaisePropertyChanged("LabelTooltip");
            }
        }
        #endregion

        #region methods
        public bool ContainsComponentID(uint ComponentID)
        {
            // A routable label matches only its own ID; a group label delegates the check to the
            // group.
            if (_routable != null)
                return ComponentID == _routable.ID;
            else
                return _compGrp.ContainsComponentID(ComponentID);
        }

        public bool ContainsComponentIDFromList(List<uint> listComponentIDs)
        {

            // Returns true at the first matching ID, and false for an empty list; each ID goes
            // through ContainsComponentID, so routable and group labels are both handled.
            foreach (uint id in listComponentIDs)
            {
                if (ContainsComponentID(id))
                    return true;
            }

            return false;
        }

        public List<uint> GetMemberIDs()
        {
            // Routable labels return a new one-element list, and group labels return the group's
            // MemberIDs.
            if (_routable != null)
                return new List<uint>() { _routable.ID };
            else
                return _compGrp.MemberIDs;
        }
        #endregion

       
    }
    //End of class MatrixLabelVM

}
//End of namespace DanteControllerMatrix.ViewModel
