/*
 * Backs one group label row by exposing the group's name and routable type and tracking whether
 * the row is selected. Its four commands do not change the group themselves. Instead they raise
 * GroupActionRequest with the row's Index and the chosen action, and the subscriber then adds,
 * removes, renames or deletes. Selection changes are reported through the delegate passed to the
 * constructor. The event is raised without a null check, so a handler must be attached and Index
 * set before any command runs.
 */
using System;
using System.Windows.Input;
using Common;
using static Common.Utahsystem;
using Model;

namespace TNComponentGroupMgr.ViewModel
{
    public class GroupLabelVM
    {
        public enum GroupAction
        {
            AddAllComponents,
            RemoveAllComponents,
            RenameGroup,
            DeleteGroup
        }

        /// <summary>
        /// The index passed to handlers is the label's Index property, which tells the subscriber
        /// which row made the request.
        /// </summary>
        public delegate void GroupActionRequestDelegate(int index, GroupAction gaType);

        public delegate void NotifySelectionChangedDelegate();

        private RelayCommand _addAllComponentsCommand;
        private RelayCommand _removeAllComponentsCommand;
        private RelayCommand _renameGroupCommand;
        private RelayCommand _deleteGroupCommand;

        private readonly NotifySelectionChangedDelegate _selectionChangedDelegate;
        private readonly ComponentGroup _componentGroup;

        private bool _isSelected;


        public GroupLabelVM(ComponentGroup compGrp, NotifySelectionChangedDelegate selectionChangedDelegate)
        {
            _componentGroup = compGrp;
            _selectionChangedDelegate = selectionChangedDelegate;
        }

        public event GroupActionRequestDelegate GroupActionRequest;

        /// <summary>
        /// Each command is created on first access and then cached, and all four can always
        /// execute.
        /// </summary>
        public ICommand AddAllComponentsCommand
        {
            get
            {
                return _addAllComponentsCommand ??
                       (_addAllComponentsCommand =
                           new RelayCommand(param => AddAllComponents(), param => true));
            }
        }

        public ICommand RemoveAllComponentsCommand
        {
            get
            {
                return _removeAllComponentsCommand ??
                       (_removeAllComponentsCommand =
                           new RelayCommand(param => RemoveAllComponents(), param => true));
            }
        }

        public ICommand RenameGroupCommand
        {
            get { return _renameGroupCommand ?? (_renameGroupCommand = new RelayCommand(param => RenameGroup(), param => true)); }
        }

        public ICommand DeleteGroupCommand
        {
            get
            {
                return _deleteGroupCommand ??
                       (_deleteGroupCommand = new RelayCommand(param => DeleteGroup(), param => true));
            }
        }

        public string CompGroupName => _componentGroup.Name;


        public ComponentGroup ComponentGroup => _componentGroup;

        /// <summary>
        /// The group's routable group type value is cast to the RoutableType enum.
        /// </summary>
        public RoutableType ComponentGroupType => (RoutableType)_componentGroup.GetRoutableGroupType();

        public int Index { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // The delegate runs on every assignment, even when the value does not change, and
                // it is skipped when none was supplied.
                _isSelected = value;
                _selectionChangedDelegate?.Invoke();
            }
        }

        #region Private Functions

        private void AddAllComponents()
        {
            // The request carries the current Index, which is 0 if no one has set it.
            GroupActionRequest(Index, GroupAction.AddAllComponents);
        }

        private void RemoveAllComponents()
        {
            // A group with no members raises no request, so asking to remove all from an empty
            // group does nothing.
            if (!_componentGroup.HasMembers()) return;


            GroupActionRequest(Index, GroupAction.RemoveAllComponents);
        }

        private void RenameGroup()
        {
            GroupActionRequest(Index, GroupAction.RenameGroup);
        }

        private void DeleteGroup()
        {
            GroupActionRequest(Index, GroupAction.DeleteGroup);
        }

        #endregion
    }
}
