/*
 * A view model for one label in a matrix label pane that wraps either a single routable component
 * or a component group. The constructor used decides the mode: the first stores a routable with
 * its hardware address, position indexes and binding flags, and the second stores a group and an
 * ID. Name, RoutableType, PhysicalComponentID and the membership queries each check which of the
 * two is set and read from it. IsSelected is the only property here that raises a change
 * notification; Index and OnCard are set without one.
 */
using Common.Interfaces;
using static Common.Utahsystem;
using RoutableType = RmrProtocol_V10.ERoutableType;
using Model;
using System.Collections.Generic;
using System.Diagnostics;
using ViewModelSupport;

namespace TNMatrix.ViewModel
{
    [DebuggerDisplay("Name: {Name,nq}  Type: {RoutableType,nq}")]
    public class MatrixLabelVM : ViewModelBase
    {
        IRoutable _routable;
        ComponentGroup _compGrp;
        bool _isSelected;
        readonly uint _routableID;
        int _index;
        readonly bool _isDanteBound;
        readonly bool _isDialog20MicBound;
        readonly bool _unavailableDanteOutput;
        readonly int _deviceOrderIndex;
        readonly int _connectorIndex;
        bool _onCard; // this is whether the Dante copy is already on a card. It is in the label because it is contextual.
        readonly string _hardwareAddress;

        /// <summary>
        /// Builds a routable label with no group, so IsGroupLabel is false and every accessor reads
        /// from the routable.
        /// </summary>
        public MatrixLabelVM(IRoutable routable, string hardwareAddress, int deviceOrderIndex, int connectorIndex, bool isDanteBound = false, bool isDialog20MicBound = false,
            bool unavailableDanteOutput = false, bool onCard = false)
        {
            _routable = routable;
            _hardwareAddress = hardwareAddress;
            _compGrp = null;
            _isSelected = false;
            _deviceOrderIndex = deviceOrderIndex;
            _connectorIndex = connectorIndex;
            _isDanteBound = isDanteBound;
            _isDialog20MicBound = isDialog20MicBound;
            _unavailableDanteOutput = unavailableDanteOutput;
            _onCard = onCard;
        }

        /// <summary>
        /// Builds a group label with no routable, so HardwareAddress is null, both indexes are 0
        /// and all three binding flags are false.
        /// </summary>
        public MatrixLabelVM(ComponentGroup compGroup, uint routableID)
        {
            _routable = null;
            _compGrp = compGroup;
            _isSelected = false;
            _routableID = routableID;
        }

        public string Name
        {
            get
            {
                if (_routable != null)
                {
                    // For a routable named "Mic 1" with secondary name "Lectern" the label reads
                    // "Mic 1 (Lectern)"; a null or empty secondary name leaves just "Mic 1".
                    string name = _routable.Name;
                    if (!string.IsNullOrEmpty(_routable.SecondaryName))
                        name += " (" + _routable.SecondaryName + ")";
                    return name;
                }
                return _compGrp.Name;
            }
        }

        public string HardwareAddress
        {
            get { return _hardwareAddress; }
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
            get { return _isSelected; }

            set
            {
                // Only a real change updates the field and raises IsSelected, so setting the same
                // value again sends no notification.
                if (value != _isSelected)
                {
                    _isSelected = value;
                    RaisePropertyChanged("IsSelected");
                }
            }
        }

        public bool IsGroupLabel
        {
            get
            {
                // True whenever the group constructor was used, because only that constructor sets
                // a group.
                if (_compGrp != null)
                    return true;
                else
                    return false;
            }
        }

        public ComponentGroup CompGroup
        {
            get { return _compGrp; }
        }

        public IRoutable Routable
        {
            get { return _routable; }
        }

        public uint PhysicalComponentID
        {
            get
            {
                // Group labels report 0 here instead of reading anything from the group.
                if (_compGrp != null)   // we don't have a physical component ID for a group
                    return 0;
                else
                    return _routable.PhysicalComponentID;
            }
        }

        public bool IsDanteBoundMic
        {
            get
            {
                if (_routable == null)
                    return false;

                // True only for a Microphone or CeilingMicrophone routable that was built with
                // isDanteBound set; group labels are always false.
                return (_routable.RoutableType == RoutableType.Microphone || _routable.RoutableType == RoutableType.CeilingMicrophone) && _isDanteBound;
            }
        }

        public bool IsDialog20BoundMic
        {
            get
            {
                if (_routable == null)
                    return false;

                // Uses the same microphone type check as IsDanteBoundMic, but reads the Dialog 20
                // flag instead.
                return (_routable.RoutableType == RoutableType.Microphone || _routable.RoutableType == RoutableType.CeilingMicrophone) && _isDialog20MicBound;
            }
        }

        public bool IsDanteBoundOutput
        {
            get
            {
                if (_routable == null)
                    return false;

                // Reads the same _isDanteBound flag as IsDanteBoundMic, so whether it counts as a
                // mic or an output binding depends only on the routable type.
                return _routable.RoutableType == RoutableType.Output && _isDanteBound;
            }
        }

        public bool IsUnavailableDanteOutput
        {
            get
            {
                return _unavailableDanteOutput;
            }
        }

        public uint RoutableComponentID
        {
            get
            {
                if (_routable != null)
                    return _routable.ID;
                // Group labels have no single routable, so they report 0.
                return 0;
            }
        }

        /// <summary>
        /// Index of this label in its parent Label Pane Label List.
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Determines if a component is on a card. This field is used with expansion card inputs for DSP.
        /// </summary>
        public bool OnCard
        {
            get { return _onCard; }
            set { _onCard = value; }
        }

        public int DeviceOrderIndex
        {
            get { return _deviceOrderIndex; }
        }

        public int ConnectorIndex
        {
            get { return _connectorIndex; }
        }

        public bool ContainsComponentID(uint ComponentID)
        {
            // A routable label matches only its own ID, while a group label passes the question on
            // to the group's membership check.
            if (_routable != null)
                return ComponentID == _routable.ID;
            else
                return _compGrp.ContainsComponentID(ComponentID);
        }

        public bool ContainsComponentIDFromList(List<uint> listComponentIDs)
        {
            // Stops at the first ID that matches; an empty list returns false.
            foreach (var id in listComponentIDs)
            {
                if (ContainsComponentID(id))
                    return true;
            }
            return false;
        }

        public List<uint> GetMemberIDs()
        {
            // A routable label returns a new one-element list, while a group label returns the
            // group's MemberIDs list as it stands.
            if (_routable != null)
                return new List<uint> { _routable.ID };
            else
                return _compGrp.MemberIDs;
        }
    }
}
