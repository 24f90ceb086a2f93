using System;
using System.Windows.Input;
using RmrProtocol_V10;
using Common;
using ViewModelSupport;
using Model;

namespace GRComponentGroupMgr.ViewModel
{
    /// <summary>
    /// One cell of the group/component grid, pairing one component with one group. Only Empty and
    /// Member cells take part in toggling; Disabled cells ignore clicks and the add/remove calls.
    /// </summary>
    public class GroupCrosspointVM : ViewModelBase
    {
        public enum GroupCrosspointTypes { Member, Empty, Disabled}

        RelayCommand _gcpClickedCommand;
        public ICommand GCPClickedCommand
        {
            get {
                if (_gcpClickedCommand == null)
                {
                    // Created on first access and reused afterwards. The can-execute check reads
                    // the cell type each time it runs, so setting GCPType changes whether the cell
                    // is clickable.
                    _gcpClickedCommand = new RelayCommand((param) => GroupCrosspointClickHandler(),
                        (param) => CanClickGroupCP());
                }
                return _gcpClickedCommand;
            }
        }

        readonly uint _componentID;
        public uint ComponentID
        {
            get { return _componentID; }
        }
        ComponentGroup _compGroup;
        readonly private uint _cardID;
        GroupCrosspointTypes _gcpType;
        readonly private int _danteIndex;

        #region Public Properties
        /// <summary>
        /// Type of GroupCrosspointVM
        /// </summary>
        public GroupCrosspointTypes GCPType
        {
            set { _gcpType = value; }
            get { return _gcpType;}
        }
        /// <summary>
        /// Row
        /// </summary>
        public int GridX { get; set; }
        /// <summary>
        /// Col
        /// </summary>
        public int GridY { get; set; }
        /// <summary>
        /// CardID for this GroupCrosspointVM
        /// </summary>
        public uint CardID { get { return _cardID; } }
        /// <summary>
        /// Dante Index for this GroupCrosspointVM
        /// </summary>
        public int DanteIndex { get { return _danteIndex; } }
        /// <summary>
        /// CompGroupID for this GroupCrosspointVM
        /// </summary>
        public uint CompGroupID { get { return _compGroup.ID; } }
        /// <summary>
        /// CompGroupName for this GroupCrosspointVM
        /// </summary>
        public string CompGroupName { get { return _compGroup.Name; } }
        #endregion
        /// <summary>
        /// Constructor for GroupCrosspointVM
        /// </summary>
        /// <param name="compGroup"></param>
        /// <param name="componentID"></param>
        /// <param name="cardID"></param>
        /// <param name="danteIndex"></param>
        public GroupCrosspointVM(ComponentGroup compGroup, uint componentID, uint cardID, int danteIndex)
        {
            // Every cell starts Disabled until its owner sets GCPType, so a cell whose type is
            // never set stays inert.
            _gcpType = GroupCrosspointTypes.Disabled;
            _componentID = componentID;
            _cardID = cardID;
            _danteIndex = danteIndex;
            _compGroup = compGroup;
        }
        /// <summary>
        /// Add an available component
        /// </summary>
        public void AddAvailableComponent()
        {
            // The group is changed only when the cell is currently Empty. Calling this on a Member
            // or Disabled cell does nothing, so repeated add-all requests never add the same
            // component twice.
            if (_gcpType == GroupCrosspointTypes.Empty)
            {
                // Unlike the click handler, this sets the state before the group call and raises
                // no GCPType change. A view bound to GCPType is not told about the change by this
                // method.
                _gcpType = GroupCrosspointTypes.Member;
                _compGroup.AddComponent(_componentID);
            }
        }
        /// <summary>
        /// Remve a Component
        /// </summary>
        public void RemoveComponent()
        {
            // The group is changed only when the cell is currently a Member. Calling this on an
            // Empty or Disabled cell does nothing.
            if (_gcpType == GroupCrosspointTypes.Member)
            {
                _gcpType = GroupCrosspointTypes.Empty;
                _compGroup.RemoveComponent(_componentID);
            }
        }
        /// <summary>
        /// Determines whether group crosspoint can be clicked or not
        /// </summary>
        /// <returns>Yes or No based on group crosspoint type</returns>
        private bool CanClickGroupCP()
        {
            if (_gcpType == GroupCrosspointTypes.Empty || _gcpType == GroupCrosspointTypes.Member)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Called when group crosspoint is clicked.  Will either add or remove the component to the group
        /// based on current state.
        /// </summary>
        private void GroupCrosspointClickHandler()
        {
            // Any type other than Empty is treated as Member here. This is sound only because
            // CanClickGroupCP keeps Disabled cells from reaching this handler.
            if (_gcpType == GroupCrosspointTypes.Empty)
            {
                _compGroup.AddComponent(_componentID);
                _gcpType = GroupCrosspointTypes.Member;
            }
            else
            {
                _compGroup.RemoveComponent(_componentID);
                _gcpType = GroupCrosspointTypes.Empty;
            }
            // The property name must match GCPType exactly, or the cell's view will not refresh.
            RaisePropertyChanged("GCPType");
        }
    }
}
