/*
 * Backs one row or column label of a routing matrix, wrapping either a single routable or a
 * component group, and most properties branch on which of the two is set. Renaming runs through a
 * command pair. NameEditCommand enters edit mode and seeds EditName from BaseName. Each EditName
 * assignment is checked against a name pattern and against all object names from the kernel, and a
 * valid, changed name is passed to the kernel as a rename. ExitNameEditCommand leaves edit mode
 * and announces the release. Validation messages are kept per property in an error dictionary
 * exposed through IDataErrorInfo, and CheckTxRxIncompatibility compares two labels by routable
 * type and by the physical or device IDs behind them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;
using Common;
using Common.Interfaces;
using Model;
using RmrProtocol_V10;
using TNModelWrappers;
using ViewModelSupport;
using Common.Properties;
using Model.Interfaces;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace PCMatrix.ViewModel
{
    [DebuggerDisplay("Name: {Name,nq}  Type: {RoutableType,nq}")]
    public class MatrixLabelVM : ViewModelBase, IDataErrorInfo
    {
        /// <summary>
        /// Read only by IsDanteBoundMic and IsDanteBoundOutput, which also require a matching
        /// routable type.
        /// </summary>
        private readonly bool _isDanteBound;
        private readonly bool _isDialog20MicBound;
        /// <summary>
        /// Set by both constructors and exposed unchanged through IsUnavailableDanteOutput.
        /// </summary>
        private readonly bool _unavailableDanteOutput;
        /// <summary>
        /// Only the routable constructor sets this, the connector index and the hardware address,
        /// so group labels keep 0, 0 and null.
        /// </summary>
        private readonly int _deviceOrderIndex;
        private readonly int _connectorIndex;
        private bool _onCard;
        private readonly string _hardwareAddress;
        /// <summary>
        /// Maps a property name to its messages. Errors are inserted at the front and warnings
        /// appended, and a key is removed once its list empties, so the indexer returns null for a
        /// property with no messages.
        /// </summary>
        private Dictionary<string, List<string>> errors = new Dictionary<string, List<string>>();

        /// <summary>
        /// The routable constructor sets this and leaves _compGrp null, and the group constructor
        /// does the reverse. Members such as Name and RoutableType read _compGrp whenever this is
        /// null.
        /// </summary>
        private IRoutable _routable;
        private readonly uint _routableID;

        private ComponentGroup _compGrp;

        private bool _isSelected;

        private int _index;

        /// <summary>
        /// Supplies the room model, the kernel wrapper and the control-mode flag used by editing,
        /// validation, renaming and the edit-release announcement.
        /// </summary>
        private IInLineNameable kernelRoomFly;

        /// <summary>
        /// Creates a label for a single routable. The optional flags default to false and _compGrp
        /// stays null, so IsGroupLabel is false.
        /// </summary>
        public MatrixLabelVM(IRoutable routable, String hardwareAddress, int deviceOrderIndex, int connectorIndex, IInLineNameable kernelRoomWrapper,
                             bool isDanteBound = false, bool isDialog20MicBound = false, bool unavailableDanteOutput = false, bool onCard = false)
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
        /// Creates a label for a component group. _routable stays null, so Name, RoutableType and
        /// member lookups go through the group.
        /// </summary>
        public MatrixLabelVM(ComponentGroup compGroup, uint routableID, IInLineNameable kernelRoomWrapper, bool unavailableDanteOutput = false)
        {
            _routable = null;
            _compGrp = compGroup;
            _isSelected = false;
            _routableID = routableID;
            _unavailableDanteOutput = unavailableDanteOutput;
            kernelRoomFly = kernelRoomWrapper;
        }

        ICommand _NameEditCommand;
        public ICommand NameEditCommand
        {
            get
            {
                // Created on first access and reused afterwards, while the can-execute delegate
                // rechecks edit permission on each query.
                if (_NameEditCommand == null)
                {
                    _NameEditCommand = new RelayCommand(param => ExecuteNameEditCommand(param), param => CanNameEditCommand(param));
                }
                return _NameEditCommand;
            }
        }

        /// <summary>
        /// Rechecks permission because the method is public and can be called directly. The backing
        /// field is seeded without the EditName setter, so entering edit mode runs no validation
        /// and no rename.
        /// </summary>
        public void ExecuteNameEditCommand(object e)
        {
            if (CanNameEditCommand(e))
            {
                IsNameInEditMode = true;
                _editName = BaseName;
            }
        }

        /// <summary>
        /// Editing is refused while the room is in control mode or when the kernel wrapper is a
        /// TNMacroRecorderKernelWrapper.
        /// </summary>
        private bool CanNameEditCommand(object e)
        {
                return !(kernelRoomFly.IsInControlMode) && !(kernelRoomFly.KernelWrapper is TNMacroRecorderKernelWrapper);
        }

        ICommand _ExitNameEditCommand;
        public ICommand ExitNameEditCommand
        {
            get
            {
                if (_ExitNameEditCommand == null)
                {
                    _ExitNameEditCommand = new RelayCommand(param => ExecuteExitNameEditCommand(param), param => true);
                }
                return _ExitNameEditCommand;
            }
        }

        /// <summary>
        /// Raising Name after leaving edit mode makes bindings re-read the displayed name, which
        /// EditName renames may have changed.
        /// </summary>
        private void ExecuteExitNameEditCommand(object e)
        {
            IsNameInEditMode = false;
            kernelRoomFly.AnnounceEditRelease();
            RaisePropertyChanged("Name");
        }

        #region Model Prop
        /// <summary>
        /// For example, a routable named Mic 1 with secondary name Left shows as "Mic 1 (Left)",
        /// while a null or empty secondary name adds nothing.
        /// </summary>
        public string Name
        {
            get
            {
                if (_routable != null)
                {
                    var s = _routable.Name;
                    if (!string.IsNullOrEmpty(_routable.SecondaryName))
                        s += " (" + _routable.SecondaryName + ")";
                    return s;
                }

                return _compGrp.Name;
            }

        }

        private bool _IsNameInEditMode;
        /// <summary>
        /// Also raises Name so that views switching between the editor and the display refresh the
        /// name text.
        /// </summary>
        public bool IsNameInEditMode
        {
            get { return _IsNameInEditMode; }
            set
            {
                _IsNameInEditMode = value;
                RaisePropertyChanged("IsNameInEditMode");
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// Groups and the OStachannel, OSChannel and DanteSubscription types use their own Name;
        /// all other routables get a base name from the PhysicalRoom for NameableObject. Serves
        /// both as the editor's starting text and as the "unchanged" value in validation and
        /// renaming.
        /// </summary>
        internal string BaseName
        {
            get
            {
                if (IsGroupLabel)
                {
                    return _compGrp.Name;
                }
                else if (RoutableType == ERoutableType.OStachannel || RoutableType == ERoutableType.OSChannel || RoutableType == ERoutableType.DanteSubscription)
                {
                    return Routable.Name;
                }

                return (kernelRoomFly.RoomModel as PhysicalRoom).GetNameableObjectBaseName(NameableObject);
            }
        }

        /// <summary>
        /// A channel is named by its physical component, which the room renames (its channels with
        /// it) and gives the base name of; any other routable by itself.
        /// </summary>
        private INameableObject NameableObject
        {
            get
            {
                LogicalComponent logComp = Routable as LogicalComponent;
                if (logComp != null)
                    return (kernelRoomFly.RoomModel as PhysicalRoom).GetPhysicalComponent(logComp.PhysicalComponentID);
                return Routable as INameableObject;
            }
        }

        private string _editName;
        /// <summary>
        /// Each assignment stores the text, so the editor keeps showing invalid input, and then
        /// validates it, which updates the error list. Only a valid name that differs from BaseName
        /// triggers a kernel rename, passed false as its last argument; for example, retyping the
        /// current base name validates but renames nothing.
        /// </summary>
        public string EditName
        {
            get
            {
                return _editName;
            }
            set
            {
                _editName = value;
                if (IsNameValid(value))
                {
                    if (BaseName != value)
                    {
                        if (IsGroupLabel)
                            kernelRoomFly.KernelWrapper.TheKernel.RenameNameableObject(kernelRoomFly.RoomModel as PhysicalRoom, _compGrp, value, false);
                        else
                            kernelRoomFly.KernelWrapper.TheKernel.RenameNameableObject(kernelRoomFly.RoomModel as PhysicalRoom, NameableObject, value, false);
                    }
                }

            }
        }

        /// <summary>
        /// The pattern check and the uniqueness check each add or clear their own error
        /// independently. Uniqueness compares case-insensitively against every object name from the
        /// kernel, but is skipped when the value equals BaseName exactly, so keeping the current
        /// name passes. For example, "MIC 1" fails when another object is named "Mic 1".
        /// </summary>
        private bool IsNameValid(String value)
        {
            bool retVal = true;

            List<String> allObjectInRoom = new List<string>();

            Regex regex = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);
            if (!regex.IsMatch(value))
            {
                AddError("EditName", Resources.NameValInvalidChars, false);
                retVal = false;
            }
            else
                RemoveError("EditName", Resources.NameValInvalidChars);

            allObjectInRoom = kernelRoomFly.KernelWrapper.TheKernel.GetAllObjectNames();

            if (BaseName != value)
            {
                if (allObjectInRoom.Select(r => r.ToLowerInvariant()).Contains(value.ToLowerInvariant()))
                {
                    AddError("EditName", Resources.NonUniqueName, false);
                    retVal = false;
                    // Returning here leaves the NonUniqueName error set; the removal below runs
                    // only for a unique or unchanged name.
                    return retVal;
                }
            }

            RemoveError("EditName", Resources.NonUniqueName);

            return retVal;
        }

        #region IDataErrorInfo

        /// <summary>
        /// Returns a fixed string whatever the dictionary holds; per-property messages come from
        /// the indexer.
        /// </summary>
        public string Error
        {
            get { return "Nothing"; }
        }

        /// <summary>
        /// Duplicate messages are ignored. Errors go to the front so they appear first in the
        /// joined text, and warnings go to the end.
        /// </summary>
        public void AddError(String propertyName, String error, Boolean isWarning)
        {
            if (!errors.ContainsKey(propertyName))
                errors[propertyName] = new List<String>();

            if (!errors[propertyName].Contains(error))
            {
                if (isWarning)
                    errors[propertyName].Add(error);
                else
                    errors[propertyName].Insert(0, error);
            }
        }

        /// <summary>
        /// Does nothing if the message is absent; removing the last message drops the property's
        /// key.
        /// </summary>
        public void RemoveError(String propertyName, String error)
        {
            if (errors.ContainsKey(propertyName) &&
                errors[propertyName].Contains(error))
            {
                errors[propertyName].Remove(error);
                if (errors[propertyName].Count == 0) errors.Remove(propertyName);
            }
        }

        /// <summary>
        /// Joins a property's messages with newlines, or returns null when it has none.
        /// </summary>
        public String this[string propertyName]
        {
            get
            {
                return errors.ContainsKey(propertyName) ? string.Join(Environment.NewLine, errors[propertyName]) : null;
            }
        }

        #endregion

        public String HardwareAddress
        {
            get { return _hardwareAddress; }
        }

        /// <summary>
        /// Group labels take the group's routable type, so the Tx/Rx checks below apply to both
        /// kinds of label.
        /// </summary>
        public ERoutableType RoutableType
        {
            get
            {
                if (_routable != null)
                    return _routable.RoutableType;
                return _compGrp.RoutableType;
            }
        }

        /// <summary>
        /// Notifies only on an actual change.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value != _isSelected)
                {
                    _isSelected = value;
                    RaisePropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// True for the six listed types whether or not the label is a group; IsTxGroup adds the
        /// group condition.
        /// </summary>
        public bool IsTxType
        {
            get
            {
                bool txType = false;
                if (RoutableType == ERoutableType.DanteReceiver || RoutableType == ERoutableType.DTDTx || RoutableType == ERoutableType.DanteSwitchoTx ||
                    RoutableType == ERoutableType.AESEBUo || RoutableType == ERoutableType.IODV20Micn || RoutableType == ERoutableType.RonR)

                {
                    txType = true;
                }
                return txType;
            }
        }

        /// <summary>
        /// True for the six listed types whether or not the label is a group; IsRxGroup adds the
        /// group condition.
        /// </summary>
        public bool IsRxType
        {
            get
            {
                bool result = false;
                if (RoutableType == ERoutableType.DanteTransmitter || RoutableType == ERoutableType.DTDRx || RoutableType == ERoutableType.DanteSwitchRx ||
                    RoutableType == ERoutableType.AESEBUi || RoutableType == ERoutableType.IODV20Micp || RoutableType == ERoutableType.IOByte)

                {
                    result = true;
                }
                return result;
            }
        }

        /// <summary>
        /// Same type list as IsTxType, limited to group labels.
        /// </summary>
        public bool IsTxGroup
        {
            get
            {
                bool retVal = false;
                if (IsGroupLabel)
                    if (RoutableType == ERoutableType.DanteReceiver || RoutableType == ERoutableType.DTDTx || RoutableType == ERoutableType.DanteSwitchoTx ||
                    RoutableType == ERoutableType.AESEBUo || RoutableType == ERoutableType.IODV20Micn || RoutableType == ERoutableType.RonR) retVal = true;
                return retVal;
            }
        }

        /// <summary>
        /// Same type list as IsRxType, limited to group labels.
        /// </summary>
        public bool IsRxGroup
        {
            get
            {
                bool retVal = false;
                if (IsGroupLabel)
                    if (RoutableType == ERoutableType.DanteTransmitter || RoutableType == ERoutableType.DTDRx || RoutableType == ERoutableType.DanteSwitchRx ||
                    RoutableType == ERoutableType.AESEBUi || RoutableType == ERoutableType.IODV20Micp || RoutableType == ERoutableType.IOByte) retVal = true;
                return retVal;
            }
        }

        public bool IsGroupLabel
        {
            get
            {
                return _compGrp != null;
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

        /// <summary>
        /// Groups report 0 here; CheckTxRxIncompatibility resolves group members through the room
        /// itself.
        /// </summary>
        public uint PhysicalComponentID
        {
            get
            {
                if (_compGrp != null)
                    return 0;
                else
                    return _routable.PhysicalComponentID;
            }
        }

        /// <summary>
        /// True only for Microphone or DialogVoiceTrackingMic routables created with isDanteBound
        /// set; groups always give false.
        /// </summary>
        public bool IsDanteBoundMic
        {
            get
            {
                if (_routable == null)
                    return false;
                return (_routable.RoutableType == ERoutableType.Microphone || _routable.RoutableType == ERoutableType.DialogVoiceTrackingMic) && _isDanteBound;
            }
        }

        public bool IsDialog20BoundMic
        {
            get
            {
                if (_routable == null)
                    return false;
                return (_routable.RoutableType == ERoutableType.Microphone || _routable.RoutableType == ERoutableType.DialogVoiceTrackingMic) && _isDialog20MicBound;
            }
        }

        /// <summary>
        /// Shares _isDanteBound with IsDanteBoundMic and is told apart from it by the DispAudoOut
        /// type.
        /// </summary>
        public bool IsDanteBoundOutput
        {
            get
            {
                if (_routable == null)
                    return false;
                return (_routable.RoutableType == ERoutableType.DispAudoOut) && _isDanteBound;
            }
        }

        public bool IsUnavailableDanteOutput
        {
            get { return _unavailableDanteOutput; }
        }

        /// <summary>
        /// Groups report 0.
        /// </summary>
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

        #endregion

        /// <summary>
        /// Returns false at once unless ValidatableRxTxPairs maps this label's type to the target's
        /// type. The first test gives true when both labels are Tx/Rx labels or groups whose ID
        /// lists hold the same set with one distinct ID each. Otherwise a fallback applies only
        /// when at least one side is a group, no group has more than one member, and both sides are
        /// Tx/Rx types; it then compares the physical component IDs of the first members.
        /// </summary>
        public bool CheckTxRxIncompatibility(MatrixLabelVM targetComponent, PhysicalRoom physicalRoom)
        {
            bool test = false;
            if (!CheckRxTxPairTypeCompatibility(targetComponent))
                return test;

            if (targetComponent.IsTxGroup || targetComponent.IsRxGroup || targetComponent.IsRxType || targetComponent.IsTxType)
            {
                if (IsTxGroup || IsRxGroup || IsRxType || IsTxType)
                {
                    List<uint> idList1 = GetPhysicalComponentIds(this, physicalRoom).ToList();
                    List<uint> idList2 = GetPhysicalComponentIds(targetComponent, physicalRoom).ToList();
                    // Checks set equality by calling Except in both directions, so order and
                    // duplicates are ignored; for example {5,5} and {5} match, and the Distinct
                    // check then requires one ID on each side.
                    if (!idList1.Except(idList2).Any() && !idList2.Except(idList1).Any())
                    {
                        if (idList1.Distinct().Count() == 1 && idList2.Distinct().Count() == 1)
                            test = true;
                    }
                }
            }

            if (test)
                return test;

            // Each branch either leaves test false or compares the PhysicalComponentID of a
            // group's first member (MemberIDs[0]) with the other side's group member or its own
            // ID.
            if ((_compGrp == null) && (targetComponent._compGrp == null))
                test = false;
            else if ((_compGrp?.MemberIDs.Count > 1) || ((targetComponent._compGrp?.MemberIDs.Count > 1)))
                test = false;
            else if (!IsRxType && !IsTxType)
                test = false;
            else if (!targetComponent.IsTxType && !targetComponent.IsRxType)
                test = false;
            else if ((IsTxGroup || IsRxGroup) && (targetComponent.IsRxGroup || targetComponent.IsTxGroup))
                test = physicalRoom.GetLogicalComponent(_compGrp.MemberIDs[0]).PhysicalComponentID == physicalRoom.GetLogicalComponent(targetComponent._compGrp.MemberIDs[0]).PhysicalComponentID;
            else if ((IsTxGroup || IsRxGroup) && (targetComponent.IsRxType || targetComponent.IsTxType))
                test = physicalRoom.GetLogicalComponent(_compGrp.MemberIDs[0]).PhysicalComponentID == targetComponent.PhysicalComponentID;
            else if ((IsRxType || IsTxType) && (targetComponent.IsTxGroup || targetComponent.IsRxGroup))
                test = PhysicalComponentID == physicalRoom.GetLogicalComponent(targetComponent._compGrp.MemberIDs[0]).PhysicalComponentID;

            return test;
        }

        /// <summary>
        /// A routable label matches only its own ID; a group delegates to
        /// ComponentGroup.ContainsComponentID.
        /// </summary>
        public bool ContainsComponentID(uint ComponentID)
        {
            if (_routable != null)
                return ComponentID == _routable.ID;
            return _compGrp.ContainsComponentID(ComponentID);
        }

        /// <summary>
        /// Returns true at the first matching ID and false for an empty list.
        /// </summary>
        public bool ContainsComponentIDFromList(List<uint> listComponentIDs)
        {
            foreach (var i in listComponentIDs)
            {
                if (ContainsComponentID(i))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A routable label gets a new single-element list holding its ID; a group label returns
        /// the group's MemberIDs.
        /// </summary>
        public List<uint> GetMemberIDs()
        {
            if (_routable != null)
                return new List<uint> { _routable.ID };
            return _compGrp.MemberIDs;
        }

        /// <summary>
        /// True only when this label's type is a key of ValidatableRxTxPairs and its mapped value
        /// equals the target's type; the mapping is checked in this direction only.
        /// </summary>
        private bool CheckRxTxPairTypeCompatibility(MatrixLabelVM targetComponent)
        {
            if (Utahsystem.ValidatableRxTxPairs.Keys.Contains(this.RoutableType)
                && Utahsystem.ValidatableRxTxPairs[this.RoutableType] == targetComponent.RoutableType)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Yields device IDs: PlinkDeviceID for DanteSwitchoTx and DanteSwitchRx, and IDofDevice
        /// otherwise. Group members the room cannot resolve are skipped, so the sequence can be
        /// shorter than MemberIDs or even empty.
        /// </summary>
        private IEnumerable<uint> GetPhysicalIds(MatrixLabelVM matrixLabelVM, PhysicalRoom physicalRoom)
        {
            if (matrixLabelVM.IsGroupLabel)
            {
                foreach (var i in matrixLabelVM._compGrp.MemberIDs)
                {
                    var temp = physicalRoom.GetLogicalComponent(i);
                    if (temp != null)
                    {
                        if (matrixLabelVM.RoutableType == ERoutableType.DanteSwitchoTx
                            || matrixLabelVM.RoutableType == ERoutableType.DanteSwitchRx)
                            yield return temp.PlinkDeviceID;
                        else
                            yield return temp.IDofDevice;
                    }
                }
            }
            else
            {
                if (matrixLabelVM.RoutableType == ERoutableType.DanteSwitchoTx
                    || matrixLabelVM.RoutableType == ERoutableType.DanteSwitchRx)
                    yield return (matrixLabelVM.Routable as LogicalComponent).PlinkDeviceID;
                else
                    yield return matrixLabelVM.Routable.IDofDevice;
            }

        }

        /// <summary>
        /// DTDTx, DTDRx and the two DanteSwitch types are compared by device through
        /// GetPhysicalIds, and all other types by PhysicalComponentID, skipping unresolved group
        /// members. The sequence is evaluated lazily, and CheckTxRxIncompatibility materialises it
        /// with ToList.
        /// </summary>
        private IEnumerable<uint> GetPhysicalComponentIds(MatrixLabelVM matrixLabelVM, PhysicalRoom physicalRoom)
        {
            if (matrixLabelVM.IsGroupLabel)
            {
                if (matrixLabelVM.RoutableType == ERoutableType.DTDTx
                    || matrixLabelVM.RoutableType == ERoutableType.DTDRx
                    || matrixLabelVM.RoutableType == ERoutableType.DanteSwitchoTx
                    || matrixLabelVM.RoutableType == ERoutableType.DanteSwitchRx)

                {
                    foreach (var id in GetPhysicalIds(matrixLabelVM, physicalRoom))
                        yield return id;
                }
                else
                {
                    foreach (var i in matrixLabelVM._compGrp.MemberIDs)
                    {
                        var temp = physicalRoom.GetLogicalComponent(i);
                        if (temp != null)
                        {
                            yield return temp.PhysicalComponentID;
                        }
                    }
                }
            }
            else
            {
                if (matrixLabelVM.RoutableType == ERoutableType.DTDTx
                    || matrixLabelVM.RoutableType == ERoutableType.DTDRx
                    || matrixLabelVM.RoutableType == ERoutableType.DanteSwitchoTx
                    || matrixLabelVM.RoutableType == ERoutableType.DanteSwitchRx)
                {
                    foreach (var id in GetPhysicalIds(matrixLabelVM, physicalRoom))
                        yield return id;
                }
                else
                {
                    yield return matrixLabelVM.Routable.PhysicalComponentID;
                }
            }
        }

        /// <summary>
        /// Lets outside code refresh both the displayed name and the editor text after a rename.
        /// </summary>
        internal void RaiseNameChangedNotification()
        {
            RaisePropertyChanged("Name");
            RaisePropertyChanged("EditName");
        }
    }

}
