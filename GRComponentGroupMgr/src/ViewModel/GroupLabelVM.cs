/*
 * Presents one component group as a selectable label. Each of its four commands only forwards a
 * request, tagged with the label's Index and an action kind, to the GroupActionRequest subscriber.
 * Index should be set before any command runs so the subscriber receives the label's real
 * position. Setting IsSelected calls back the delegate supplied at construction.
 */
using System;
using System.Windows.Input;
using Common;
using Model;
using RmrProtocol_V10;

namespace GRComponentGroupMgr.ViewModel
{
    public class GroupLabelVM
    {
        public enum GroupAction { AddAllComponents, RemoveAllComponents, RenameGroup, DeleteGroup};
        public delegate void GroupActionRequestDelegate(int index, GroupAction gaType);
        public delegate void NotifySelectionChangedDelegate();
        /// <summary>
        /// A handler must be attached before any command executes, because the request methods call
        /// Invoke without a null check and would throw NullReferenceException.
        /// </summary>
        public event GroupActionRequestDelegate GroupActionRequest;

        ComponentGroup _compGroup;
        RelayCommand _addAllComponentsCommand;
        RelayCommand _removeAllComponentsCommand;
        RelayCommand _renameGroupCommand;
        RelayCommand _deleteGroupCommand;
        /// <summary>
        /// May be null; the IsSelected setter checks it before calling.
        /// </summary>
        readonly NotifySelectionChangedDelegate _selectionChangedDelegate;
        bool _isSelected;
        /// <summary>
        /// Stays 0 until Index is assigned, so a request raised before then reports position 0.
        /// </summary>
        int _labelIndex;

        public GroupLabelVM(ComponentGroup compGrp, NotifySelectionChangedDelegate selectionChangedDelegate)
        {
            _compGroup = compGrp;
            _selectionChangedDelegate = selectionChangedDelegate;
        }

        public ICommand AddAllComponentsCommand
        {
            get
            {
                // Each command is built on first access and cached. Its can-execute check always
                // returns true, so gating is left to the request methods and the subscriber.
                if (_addAllComponentsCommand == null)
                {
                    _addAllComponentsCommand = new RelayCommand((param) => AddAllComponents(),
                        (param) => true);
                }
                return _addAllComponentsCommand;
            }
        }
        public ICommand RemoveAllComponentsCommand
        {
            get
            {
                if (_removeAllComponentsCommand == null)
                {
                    _removeAllComponentsCommand = new RelayCommand((param) => RemoveAllComponents(),
                        (param) => true);
                }
                return _removeAllComponentsCommand;
            }
        }
        public ICommand RenameGroupCommand
        {
            get
            {
                if (_renameGroupCommand == null)
                {
                    _renameGroupCommand = new RelayCommand((param) => RenameGroup(),
                        (param) => true);
                }
                return _renameGroupCommand;
            }
        }
        public ICommand DeleteGroupCommand
        {
            get
            {
                if (_deleteGroupCommand == null)
                {
                    _deleteGroupCommand = new RelayCommand((param) => DeleteGroup(),
                        (param) => true);
                }
                return _deleteGroupCommand;
            }
        }

        public string CompGroupName
        {
            get { return _compGroup.Name; }
        }
        public ComponentGroup ComponentGroup
        {
            get { return _compGroup; }
        }

        public ERoutableType ComponentGroupType
        {
            get { return _compGroup.RoutableType; }
        }

        public int Index
        {
            set { _labelIndex = value; }
            get { return _labelIndex; }
        }
        public bool IsSelected
        {
            set
            {
                _isSelected = value;
                // The field is stored first so the callback sees the new value. It fires on every
                // assignment, even when the value is unchanged.
                _selectionChangedDelegate?.Invoke();
            }
            get { return _isSelected; }
        }
        void AddAllComponents()
        {
            GroupActionRequest.Invoke(_labelIndex, GroupAction.AddAllComponents);
        }
        void RemoveAllComponents()
        {
            // A group with no members raises no remove-all request at all.
            if (!_compGroup.HasMembers())
            {
                return;
            }
            GroupActionRequest.Invoke(_labelIndex, GroupAction.RemoveAllComponents);
        }
        void RenameGroup()
        {
            GroupActionRequest.Invoke(_labelIndex, GroupAction.RenameGroup);
        }
        void DeleteGroup()
        {
            GroupActionRequest.Invoke(_labelIndex, GroupAction.DeleteGroup);
        }
    }
}
