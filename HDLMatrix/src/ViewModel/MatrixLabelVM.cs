/*
 * A view model for one row or column label of the routing matrix. It wraps either a single
 * routable or a component group, and each constructor sets exactly one of the two. It gives the
 * matrix a display name, a type classification (Tx or Rx, group, bound mic or output) and indexes
 * for ordering and graying. It also supports in-place renaming: the edit command seeds the edit
 * text with the room's base name. Each EditName assignment is checked against a character regex
 * and a case-insensitive uniqueness test, messages are kept for IDataErrorInfo, and only a valid,
 * changed name is sent to the kernel as a rename. CheckTxRxIncompatibility decides whether pairing
 * two labels would pair channels of the same physical component.
 */
using Model;
using Model.Interfaces;

using Common;
using Common.Interfaces;
using RmrProtocol_V10;

using System.Windows.Input;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Linq;
using System.Diagnostics;

namespace HDLMatrix.ViewModel
{
    /// <summary>
    /// Most getters branch on whether _routable or _compGrp is set. The debugger shows Name and
    /// RoutableType without quotes.
    /// </summary>
    [DebuggerDisplay("Name: {Name,nq}  Type: {RoutableType,nq}")]
    public class MatrixLabelVM: ViewModelSupport.ViewModelBase,IDataErrorInfo
    {
        IRoutable _routable;
        ComponentGroup _compGrp;
        bool _isSelected;
        private readonly uint _routableID;//We need this so we can check against the _multiGroupComponentIDs set in the HDLViewFilter
        private int _index; //We need this index so the Matrix can gray rows or columns
        /// <summary>
        /// Read by both IsDanteBoundMic and IsDanteBoundOutput, which apply it to different
        /// routable types.
        /// </summary>
        private readonly bool _isDanteBound;
        private readonly bool _isDialog20MicBound;
        private readonly bool _unavailableDanteOutput;
        private readonly int _deviceOrderIndex;
        private readonly int _connectorIndex;
        private bool _onCard;
        private readonly string _hardwareAddress;

        /// <summary>
        /// Supplies the control-mode state, the room model and kernel used for renaming and base
        /// names, and the edit-release announcement.
        /// </summary>
        IInLineNameable kernelRoomFly;
        private ICommand _NameEditCommand;
        private ICommand _ExitNameEditCommand;
        private bool _IsNameInEditMode;
        private string _editName;
        /// <summary>
        /// Maps a property name to its messages. Errors sit ahead of warnings, and a key is removed
        /// once its list empties.
        /// </summary>
        private Dictionary<string, List<string>> errors = new Dictionary<string, List<string>>();

        /// <summary>
        /// Routable label: _compGrp stays null and _routableID stays 0. Every flag except OnCard is
        /// fixed here.
        /// </summary>
        public MatrixLabelVM(IRoutable routable, string hardwareAddress, int deviceOrderIndex, int connectorIndex, IInLineNameable kernelRoomWrapper, 
            bool isDanteBound = false, bool isDialog20MicBound= false, bool unavailableDanteOutput = false, bool onCard=false)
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
            kernelRoomFly = kernelRoomWrapper;
        }

        /// <summary>
        /// Group label: the routable-only fields keep their defaults, so HardwareAddress is null,
        /// the indexes are 0 and every bound flag is false.
        /// </summary>
        public MatrixLabelVM(ComponentGroup compGroup, uint routableID, IInLineNameable kernelRoomWrapper)
        {
            _routable = null;
            _compGrp = compGroup;
            _isSelected = false;
            //_routableID will be passed in
            _routableID = routableID;
            kernelRoomFly = kernelRoomWrapper;
        }
        //Editing name
        public ICommand NameEditCommand
        {
            get
            {
                // Created once on first read and then reused, so every binding gets the same
                // command instance.
                if (_NameEditCommand == null)
                {
                    _NameEditCommand = new RelayCommand(
                        param => this.ExecuteNameEditCommand(param),
                        param => this.CanNameEditCommand(param)
                    );
                }
                return _NameEditCommand;
            }
        }
        /// <summary>
        /// Writes _editName directly instead of going through EditName, so entering edit mode
        /// neither validates nor renames anything.
        /// </summary>
        private void ExecuteNameEditCommand(object e)
        {
            IsNameInEditMode = true;
            _editName = BaseName;
        }
        private bool CanNameEditCommand(object e)
        {
            // RelayCommand uses this as CanExecute, so renaming is blocked while the room is in
            // control mode.
            return !kernelRoomFly.IsInControlMode;
        }

        public ICommand ExitNameEditCommand
        {
            get
            {
                if (_ExitNameEditCommand == null)
                {
                    _ExitNameEditCommand = new RelayCommand(
                        param => this.ExecuteExitNameEditCommand(param),
                        param => true
                    );
                }
                return _ExitNameEditCommand;
            }
        }

        /// <summary>
        /// Leaves edit mode, tells the room the edit is released, then raises Name so the label
        /// text refreshes.
        /// </summary>
        private void ExecuteExitNameEditCommand(object e)
        {
            IsNameInEditMode = false;
            kernelRoomFly.AnnounceEditRelease();
            RaisePropertyChanged("Name");
        }

        public string Name
        {
            get 
            {
                // Example: Name "Mic 1" with SecondaryName "Lectern" gives "Mic 1 (Lectern)". A
                // null or empty secondary name leaves "Mic 1". A group shows only its own name.
                if (_routable != null)
                {
                    string nameToReturn = _routable.Name;
                    if (!string.IsNullOrEmpty(_routable.SecondaryName))
                    {
                        nameToReturn = nameToReturn + " ("+_routable.SecondaryName+")";
                    }
                    return nameToReturn;
                }
                else
                    return _compGrp.Name;
            }
        }

        public bool IsNameInEditMode
        {
            get { return this._IsNameInEditMode; }
            set
            {
                this._IsNameInEditMode = value;
                this.RaisePropertyChanged("IsNameInEditMode");
                // Name is raised too, so bindings on the label text refresh whenever the mode
                // flips.
                this.RaisePropertyChanged("Name");
            }
        }

        internal string BaseName
        {
            get 
            {
                // Group labels, control links, Dante receive control links and Cronyx group
                // channels take their own Name. Every other type asks the room for the base name.
                if (!IsGroupLabel && RoutableType != ERoutableType.ControlLink && RoutableType != ERoutableType.DanteRxCLink && RoutableType != ERoutableType.CronyxGroupChannel)
                    return (kernelRoomFly.RoomModel as PhysicalRoom).GetNameableObjectBaseName(NameableObject);
                return IsGroupLabel ? _compGrp.Name : this.Routable.Name;
            }
        }

        /// <summary>
        /// A channel is named by its physical component, which the room renames (and its channels
        /// with it) and gives the base name of; a group and any other routable by itself.
        /// </summary>
        private INameableObject NameableObject
        {
            get
            {
                if (IsGroupLabel)
                    return _compGrp;
                LogicalComponent logComp = Routable as LogicalComponent;
                if (logComp != null)
                    return (kernelRoomFly.RoomModel as PhysicalRoom).GetPhysicalComponent(logComp.PhysicalComponentID);
                return Routable as INameableObject;
            }
        }

        //editable name
        public string EditName
        {
            get
            {
                return this._editName;
            }
            set
            {
                this._editName = value;
                // _editName is stored even when invalid, so the typed text stays and the indexer
                // can report why. A rename goes out only when the text is valid and differs from
                // BaseName, so retyping the current name does nothing. The value the rename call
                // returns is discarded.
                if (IsNameValid(value))
                {
                    if (this.BaseName != value)
                        _ = this.kernelRoomFly.KernelWrapper.TheKernel.RenameNameableObject(this.kernelRoomFly.RoomModel as PhysicalRoom, NameableObject, value, false);
                }
            }
        }

        private bool IsNameValid(string value)
        {
            bool isValid = true;

            List<string> baseNameSet = new List<string>();
            // The regex is built on every call. A mismatch adds the invalid-characters message,
            // and a match clears it.
            Regex r = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);
            bool isMatched = r.IsMatch(value);
            if (!isMatched)
            {
                AddError("EditName", Common.Properties.Resources.NameValInvalidChars, false);
                isValid = false;
            }
            else
            {
                RemoveError("EditName", Common.Properties.Resources.NameValInvalidChars);
            }
           
            // The uniqueness test is skipped when the value equals BaseName. Otherwise names are
            // compared in invariant lower case, so "MIC 1" collides with an existing "mic 1". A
            // collision returns at once and leaves NonUniqueName recorded; every other path clears
            // it.
            baseNameSet = kernelRoomFly.KernelWrapper.TheKernel.GetAllObjectNames();
            if (this.BaseName != value)
            {
                if (baseNameSet.Select(n => n.ToLowerInvariant()).Contains(value.ToLowerInvariant()))
                {
                    AddError("EditName", Common.Properties.Resources.NonUniqueName, false);
                    isValid = false;
                    return isValid;
                }
            }
            RemoveError("EditName", Common.Properties.Resources.NonUniqueName);

            return isValid;
        }

        //implementation of IDataErrorInfo
        public string Error
        {
            get { return "Nothing"; }
        }

        public void AddError(string propertyName, string error, bool isWarning)
        {
            if (!errors.ContainsKey(propertyName))
                errors[propertyName] = new List<string>();

            if (!errors[propertyName].Contains(error))
            {
                if (isWarning) errors[propertyName].Add(error);
                else errors[propertyName].Insert(0, error);
            }
        }
        public void RemoveError(string propertyName, string error)
        {
            if (errors.ContainsKey(propertyName) &&
                errors[propertyName].Contains(error))
            {
                errors[propertyName].Remove(error);
                // Removing the emptied key makes the indexer return null for that property, which
                // IDataErrorInfo takes as no error.
                if (errors[propertyName].Count == 0) errors.Remove(propertyName);
            }
        }
        public string this[string propertyName]
        {
            get
            {
                // Several messages for one property are joined one per line.
                if (errors.ContainsKey(propertyName))
                    return string.Join(Environment.NewLine, errors[propertyName]);
                else return null;
            }
        }

        public string HardwareAddress
        {
            get { return _hardwareAddress; }
        }
        public ERoutableType RoutableType
        {
            get 
            {
                // Takes the type from whichever of the routable or the group is set.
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
                // PropertyChanged is raised only on a real change.
                if (value != this._isSelected)
                {
                    this._isSelected = value;
                    this.RaisePropertyChanged("IsSelected");
                }
            }                
        }

        public bool IsGroupLabel
        {
            get { return (_compGrp != null); }
        }

        public ComponentGroup CompGroup
        {
            get
            {
                return _compGrp;
            }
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
                // A group label reports physical component 0 instead of resolving any member.
                if (_compGrp != null)
                    return 0;
                return _routable.PhysicalComponentID;
            }
        }

        public bool IsDanteBoundMic
        {
            get
            {
                // Group labels are never bound. A routable counts only if it is a NetMic or
                // Dialog20Mic and the Dante flag was passed in.
                if (_routable is null)
                    return false;
                return (
                    (_routable.RoutableType == ERoutableType.NetMic || _routable.RoutableType == ERoutableType.Dialog20Mic) &&
                    _isDanteBound
                );
            }
        }

        public bool IsDialog20BoundMic
        {
            get
            {
                if (_routable is null)
                    return false;
                return (
                    (_routable.RoutableType == ERoutableType.NetMic || _routable.RoutableType == ERoutableType.Dialog20Mic) &&
                    _isDialog20MicBound
                );
            }
        }

        public bool IsDanteBoundOutput
        {
            get
            {
                if (_routable is null)
                    return false;
                // Uses the same _isDanteBound flag as IsDanteBoundMic but applies it to
                // DanteTxCLink routables.
                return (_routable.RoutableType == ERoutableType.DanteTxCLink && _isDanteBound);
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

        public bool IsTxType //This will be used when a Matrix uses view filter to turn rows/columns the gray colors
        {
            get
            {
                // There is no group check here, so a group label of a Tx channel type is both
                // IsTxType and IsTxGroup. IsTxGroup adds only the IsGroupLabel requirement.
                bool isType = false;
                if (RoutableType == ERoutableType.TxChannel || RoutableType == ERoutableType.CDialogMicTxChannel || RoutableType == ERoutableType.DanteTxChannel ||
                    RoutableType == ERoutableType.AvbTxChannel || RoutableType == ERoutableType.VidiTxChannel || RoutableType == ERoutableType.CronyxTxChannel)
                {
                    isType = true;
                }
                return isType;
            }
        }

        public bool IsRxType //This will be used when a Matrix uses view filter to turn rows/columns the gray colors
        {
            get
            {
                bool isType = false;
                if (RoutableType == ERoutableType.RxChannel || RoutableType == ERoutableType.CDialogMicRxChannel || RoutableType == ERoutableType.DanteRxChannel ||
                    RoutableType == ERoutableType.AvbRxChannel || RoutableType == ERoutableType.VidiRxChannel || RoutableType == ERoutableType.CronyxRxChannel)
                {
                    isType = true;
                }
                return isType;
            }
        }

        public bool IsTxGroup 
        {
            get 
            {
                bool isType = false;
                if (IsGroupLabel)
                {
                    if (RoutableType == ERoutableType.TxChannel || RoutableType == ERoutableType.CDialogMicTxChannel || RoutableType == ERoutableType.DanteTxChannel ||
                        RoutableType == ERoutableType.AvbTxChannel || RoutableType == ERoutableType.VidiTxChannel || RoutableType == ERoutableType.CronyxTxChannel)
                    {
                        isType = true;
                    }
                }                    
                return isType;
            }
        }

        public bool IsRxGroup
        {
            get
            {
                bool isType = false;
                if (IsGroupLabel)
                {
                    if (RoutableType == ERoutableType.RxChannel || RoutableType == ERoutableType.CDialogMicRxChannel ||  RoutableType == ERoutableType.DanteRxChannel || 
                        RoutableType == ERoutableType.AvbRxChannel || RoutableType == ERoutableType.VidiRxChannel || RoutableType == ERoutableType.CronyxRxChannel)
                    {
                        isType = true;
                    }
                }                    
                return isType;
            }
        }

        /// <summary>
        /// Returns true only when the two labels form a validatable Rx/Tx type pair and both
        /// resolve to one and the same physical component. The set test runs first; the
        /// group-of-one comparison is the fallback.
        /// </summary>
        public bool CheckTxRxIncompatibility(MatrixLabelVM targetComponent, PhysicalRoom physicalRoom)//TranspCheckFix, takes target --to be passed in from the matrix drag adorner b/c _dragtarget does not exist
        {
            bool isTxRxIncompatible = false;
            
            // This label's type must be a key in ValidatableRxTxPairs whose mapped partner is the
            // target's type; otherwise the answer is false at once.
            if (!CheckRxTxPairTypeCompatibility(targetComponent))
            {
                return isTxRxIncompatible;
            }

            //See if this is a group
            if (targetComponent.IsTxGroup ||  targetComponent.IsRxGroup || targetComponent.IsRxType || targetComponent.IsTxType)
            {
                if (this.IsTxGroup || this.IsRxGroup || this.IsRxType || this.IsTxType)
                {
                    // Both sides must be Tx or Rx types or groups of them. The id sequences are
                    // lazy iterators, so each Except, Distinct and Count below enumerates them
                    // again.
                    IEnumerable<uint> physicalIds = GetPhysicalComponentIds(this, physicalRoom);
                    IEnumerable<uint> targetPhysicalIds = GetPhysicalComponentIds(targetComponent, physicalRoom);
                    // The two Except tests show both sides hold the same distinct ids, and each
                    // Distinct count of 1 means a single component. Example: group members on {7,
                    // 7} against a routable on 7 gives true. {7, 8} against {7, 8} gives false,
                    // and an empty side gives false.
                    if (physicalIds.Except(targetPhysicalIds).Count() == 0 &&
                        targetPhysicalIds.Except(physicalIds).Count() == 0 &&
                        physicalIds.Distinct().Count() == 1 &&
                        targetPhysicalIds.Distinct().Count() == 1)//compare the same
                    {
                        isTxRxIncompatible = true;
                    }
                }
            }

            if (isTxRxIncompatible)
            {
                return isTxRxIncompatible;
            }
            //End of the transp check fix

            if (this._compGrp == null && targetComponent._compGrp == null) //Neither are groups
            {
                isTxRxIncompatible = false;
            }
            else if (this._compGrp?.MemberIDs.Count > 1 || targetComponent._compGrp?.MemberIDs.Count > 1)  //Get out if both are multi-member groups-- because groups are joined by 4 different types, we don't really have to destinguish groups from routables
            {
                isTxRxIncompatible = false;
            }
            else if (!this.IsRxType && !this.IsTxType)
            {
                isTxRxIncompatible = false;
            }
            else if (!targetComponent.IsTxType && !targetComponent.IsRxType)
            {
                isTxRxIncompatible = false;
            }
            else //Have a group of 1 and a routable or two groups of 1-- only case we rely on _compGrp
            {
                // Group-of-one case: the first member's logical component supplies the physical
                // component compared with the other side.
                if ((this.IsTxGroup || this.IsRxGroup) && (targetComponent.IsRxGroup || targetComponent.IsTxGroup))
                {
                    if (physicalRoom.GetLogicalComponent(this._compGrp.MemberIDs[0]).PhysicalComponentID ==
                        physicalRoom.GetLogicalComponent(targetComponent._compGrp.MemberIDs[0]).PhysicalComponentID)
                    {
                        isTxRxIncompatible = true;
                    }
                }
                else if ((this.IsTxGroup || this.IsRxGroup) && (targetComponent.IsRxType || targetComponent.IsTxType))
                {
                    if (physicalRoom.GetLogicalComponent(this._compGrp.MemberIDs[0]).PhysicalComponentID ==
                        targetComponent.PhysicalComponentID)
                    {
                        isTxRxIncompatible = true;
                    }
                }
                else if ((this.IsRxType || this.IsTxType) && (targetComponent.IsTxGroup || targetComponent.IsRxGroup))
                {
                    if (this.PhysicalComponentID ==
                        physicalRoom.GetLogicalComponent(targetComponent._compGrp.MemberIDs[0]).PhysicalComponentID)
                    {
                        isTxRxIncompatible = true;
                    }
                }

            }
            return isTxRxIncompatible;
        }
        
        public bool ContainsComponentID(uint ComponentID)//ComponentID --or RoutableID 
        {
            // A routable matches only its own ID; a group defers to its own ContainsComponentID.
            if (_routable != null)
                return ComponentID == _routable.ID;
            else
                return _compGrp.ContainsComponentID(ComponentID);
        }
        public bool ContainsComponentIDFromList(List<uint> listComponentIDs)
        {
            // Returns true on the first id this label contains; an empty list gives false.
            foreach (uint id in listComponentIDs)
            {
                if (ContainsComponentID(id))
                    return true;
            }
            return false;
        }
        public List<uint> GetMemberIDs()
        {
            // A routable yields a new one-element list on each call; a group returns its MemberIDs
            // as the group exposes them.
            if (_routable != null)
                return new List<uint> { this._routable.ID };
            else
                return _compGrp.MemberIDs;
        }

        private bool CheckRxTxPairTypeCompatibility(MatrixLabelVM targetComponent)
        {
            return Utahsystem.ValidatableRxTxPairs.Keys.Contains(this.RoutableType) && 
                Utahsystem.ValidatableRxTxPairs[this.RoutableType] == targetComponent.RoutableType;
        }

        /// <summary>
        /// Yields device-level ids: PlinkDeviceID for Dante Rx/Tx channels, IDofDevice otherwise.
        /// Group members not found in the room are skipped, so a group can yield fewer ids than it
        /// has members.
        /// </summary>
        private IEnumerable<uint> GetPhysicalIds(MatrixLabelVM matrixLabelVM, PhysicalRoom physicalRoom)
        {
            if (matrixLabelVM.IsGroupLabel)
            {
                foreach (uint member in matrixLabelVM._compGrp.MemberIDs)
                {
                    LogicalComponent device = physicalRoom.GetLogicalComponent(member);
                    if (device != null)
                    {
                        if (matrixLabelVM.RoutableType == ERoutableType.DanteRxChannel || matrixLabelVM.RoutableType == ERoutableType.DanteTxChannel)
                        {
                            yield return device.PlinkDeviceID;
                        }
                        else
                        {
                            yield return device.IDofDevice;
                        }
                    }
                }
            }
            else
            {
                if (matrixLabelVM.RoutableType == ERoutableType.DanteRxChannel || matrixLabelVM.RoutableType == ERoutableType.DanteTxChannel)
                {
                    // A single Dante routable is read as a LogicalComponent to reach its
                    // PlinkDeviceID.
                    yield return (matrixLabelVM.Routable as LogicalComponent).PlinkDeviceID;
                }
                else
                {
                    yield return matrixLabelVM.Routable.IDofDevice;
                }
            }
        }

        /// <summary>
        /// For CDialogMic and Dante channel types it yields device-level ids from GetPhysicalIds
        /// (IDofDevice for CDialogMic, PlinkDeviceID for Dante); other types yield physical
        /// component ids.
        /// </summary>
        private IEnumerable<uint> GetPhysicalComponentIds(MatrixLabelVM matrixLabelVM, PhysicalRoom physicalRoom)
        {
            if (matrixLabelVM.IsGroupLabel)
            {
                if (matrixLabelVM.RoutableType == ERoutableType.CDialogMicRxChannel || matrixLabelVM.RoutableType == ERoutableType.CDialogMicTxChannel ||
                    matrixLabelVM.RoutableType == ERoutableType.DanteTxChannel || matrixLabelVM.RoutableType == ERoutableType.DanteRxChannel)
                {
                    foreach (uint id in GetPhysicalIds(matrixLabelVM, physicalRoom))
                    {
                        yield return id;
                    }
                }
                else
                {
                    foreach (uint member in matrixLabelVM._compGrp.MemberIDs)
                    {
                        LogicalComponent device = physicalRoom.GetLogicalComponent(member);
                        if (device != null)
                        {
                            yield return device.PhysicalComponentID;
                        }
                    }
                }
            }
            else
            {
                if (matrixLabelVM.RoutableType == ERoutableType.CDialogMicRxChannel || matrixLabelVM.RoutableType == ERoutableType.CDialogMicTxChannel ||
                    matrixLabelVM.RoutableType == ERoutableType.DanteTxChannel || matrixLabelVM.RoutableType == ERoutableType.DanteRxChannel)
                {
                    foreach (uint id in GetPhysicalIds(matrixLabelVM, physicalRoom))
                    {
                        yield return id;
                    }
                }
                else
                {
                    yield return matrixLabelVM.Routable.PhysicalComponentID;
                }
            }
        }

        /// <summary>
        /// Raises both Name and EditName so the display text and the edit box refresh after the
        /// name changes elsewhere.
        /// </summary>
        internal void RaiseNameChangedNotification()
        {
            RaisePropertyChanged("Name");
            RaisePropertyChanged("EditName");
        }
    }
}
