/*
 * Models one cell of the group-by-component matrix, which joins a component group with a component
 * ID and has a state of Member, Empty or Disabled. Clicking the cell through GCPClickedCommand
 * toggles it between Empty and Member, adds or removes the component in the group, and notifies
 * the view. AddAvailableComponent and RemoveComponent make the same group changes but raise no
 * property change. Every cell starts Disabled, and it only takes part once its state is set
 * through GCPType.
 */
using System.Windows.Input;
using Common;
using static Common.Utahsystem;
using Model;
using ViewModelSupport;

namespace TNComponentGroupMgr.ViewModel
{
    public class GroupCrosspointVM : ViewModelBase
    {
        // Enums
        public enum GroupCrosspointTypes
        {
            Member,
            Empty,
            Disabled
        }

        private RelayCommand _gcpClickedCommand;
        /// <summary>
        /// The command is created on first access and reused afterward, and CanClickGroupCP serves
        /// as its can-execute check.
        /// </summary>
        public ICommand GCPClickedCommand
        {
            get
            {
                if (_gcpClickedCommand == null)
                {
                    _gcpClickedCommand = new RelayCommand((param) => this.GroupCrosspointClickHandler(), (param) => this.CanClickGroupCP());
                }
                return _gcpClickedCommand;
            }
        }

        private readonly uint _componentID;
        private ComponentGroup _compGroup;
        private readonly uint _cardID;
        private GroupCrosspointTypes _gcpType;
        private readonly int _danteIndex;


        // Properties
        public uint ComponentID
        {
            get
            {
                return this._componentID;
            }
        }

        /// <summary>
        /// The setter raises no property change, so views bound to GCPType refresh only after a
        /// click.
        /// </summary>
        public GroupCrosspointTypes GCPType
        {
            get
            {
                return _gcpType;
            }
            set
            {
                _gcpType = value;
            }
        }

        public int GridX { get; set; }

        public int GridY { get; set; }

        public uint CardID
        {
            get
            {
                return this._cardID;
            }
        }

        public int DanteIndex
        {
            get
            {
                return this._danteIndex;
            }
        }

        /// <summary>
        /// Both group properties read from the shared ComponentGroup on each access, so they
        /// reflect its current ID and name.
        /// </summary>
        public uint CompGroupID
        {
            get
            {
                return this._compGroup.ID;
            }
        }

        public string CompGroupName
        {
            get
            {
                return this._compGroup.Name;
            }
        }

        // Constructor
        public GroupCrosspointVM(ComponentGroup compGroup, uint componentID)
        {
            _gcpType = GroupCrosspointTypes.Disabled;
            this._componentID = componentID;
            this._compGroup = compGroup;
        }

        // Public functions

        public void AddAvailableComponent()
        {
            // Only an Empty cell becomes a Member, which means repeated calls do not add the
            // component twice and Disabled cells are left alone.
            if (this._gcpType == GroupCrosspointTypes.Empty)
            {
                this._gcpType = GroupCrosspointTypes.Member;
                this._compGroup.AddComponent(this._componentID);
            }
        }

        public void RemoveComponent()
        {
            // This mirrors AddAvailableComponent: only a Member cell is emptied, and the caller
            // must refresh the view itself.
            if (this._gcpType == GroupCrosspointTypes.Member)
            {
                this._gcpType = GroupCrosspointTypes.Empty;
                this._compGroup.RemoveComponent(this._componentID);
            }
        }

        // Private functions

        private bool CanClickGroupCP()
        {
            // Disabled cells report that they cannot be clicked.
            return this._gcpType == GroupCrosspointTypes.Empty || this._gcpType == GroupCrosspointTypes.Member;
        }

        private void GroupCrosspointClickHandler()
        {
            // Any state other than Empty takes the removal branch, so the can-execute check is
            // what keeps Disabled cells out of it.
            if (this._gcpType == GroupCrosspointTypes.Empty)
            {
                this._compGroup.AddComponent(this._componentID);
                this._gcpType = GroupCrosspointTypes.Member;
            }
            else
            {
                this._compGroup.RemoveComponent(this._componentID);
                this._gcpType = GroupCrosspointTypes.Empty;
            }

            // Of the three state-changing methods, only this one notifies the view of the new
            // state.
            RaisePropertyChanged("GCPType");
        }
    }
}
