/*
 * Backs the dialog that adds, renames, deletes and reorders user-defined project properties. Each
 * edit goes straight to the kernel. The local list is then reloaded from
 * GetUserDefinedProjectProperties, and property-changed notifications refresh the bound names and
 * button states. SelectedItemIndex drives button enabling and renaming, while
 * SelectedCustomProperty is the name used to look up the kernel ID for move and delete. Every
 * command's CanExecute returns true, so enabling is exposed through the separate button
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using BriteNia;
using Model;
using ViewModelSupport;

namespace ObbeRen.ViewModel
{
    public class ManageProjectPropertiesDlgVM : ViewModelBase
    {
        #region Private Fields

        /// <summary>
        /// Snapshot of the kernel's properties, replaced on every reload; it is not kept sorted, so
        /// readers order it by Index.
        /// </summary>
        private List<Model.Kernel.UserDefinedProjectProperty> _propertyList;
        private String _selectedCustomProperty;
        private Model.Kernel _kernel;
        private int _selectedItemIndex;
        private string _propertyName;

        #endregion Private Fields


        #region Public Constructors


        public ManageProjectPropertiesDlgVM(Model.Kernel kernel)
        {
            _kernel = kernel;
            // Must run before bindings read the list-based properties, which all dereference
            // _propertyList.
            LoadUserDefinedProperties();
            // -1 means no selection, which disables move, delete and rename.
            _selectedItemIndex = -1;
        }

        #endregion Public Constructors

        #region RelayComnands

        private RelayCommand _moveUpCommand;

        public ICommand MoveUpCommand
        {
            get
            {
                if (_moveUpCommand == null)
                {
                    _moveUpCommand = new RelayCommand(param => this.MoveUpCommandHandler(),
                        param => this.MoveUpEvaluate());
                }

                return _moveUpCommand;
            }

        }

        /// <summary>
        /// Always true; whether moving is allowed is exposed separately through
        /// MoveUpButtonEnabled.
        /// </summary>
        private bool MoveUpEvaluate()
        {
            return true;
        }

        private RelayCommand _moveDownCommand;

        public ICommand MoveDownCommand
        {
            get
            {
                if (_moveDownCommand == null)
                {
                    _moveDownCommand = new RelayCommand(param => this.MoveDownCommandHandler(),
                        param => this.MoveDownCommandEvaluate());
                }

                return _moveDownCommand;
            }

        }

        private bool MoveDownCommandEvaluate()
        {
            return true;           
        }

        private RelayCommand _deleteCommand;

        public ICommand DeleteCommand
        {
            get
            {
                if (_deleteCommand == null)
                {
                    _deleteCommand = new RelayCommand(param => this.DeleteCommandHandler(),
                        param => this.DeleteCommandEvaluate());
                }

                return _deleteCommand;
            }

        }
        private bool DeleteCommandEvaluate()
        {
            return true;
        }

        private RelayCommand _renameCommand;

        public ICommand RenameCommand
        {
            get
            {
                if (_renameCommand == null)
                {
                    _renameCommand = new RelayCommand(param => this.RenameCommandHandler(),
                        param => this.RenameCommandEvaluate());
                }

                return _renameCommand;
            }
        }
        private bool RenameCommandEvaluate()
        {
            return true;
        }

        private RelayCommand _addPropertyCommand;

        public ICommand AddPropertyCommand
        {
            get
            {
                if (_addPropertyCommand == null)
                {
                    _addPropertyCommand = new RelayCommand(param => this.AddPropertyCommandHandler(),
                        param => this.AddPropertyCommandEvaluate());
                }

                return _addPropertyCommand;
            }
        }
        private bool AddPropertyCommandEvaluate()
        {
            return true;
        }

        #endregion

        #region Public Properties

        public string PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }

        /// <summary>
        /// Names ordered by each property's Index; RenameCommandHandler indexes this list with
        /// SelectedItemIndex.
        /// </summary>
        public List<string> PropertyNameList
        {
            get { return _propertyList.OrderBy(userDefProp => userDefProp.Index).Select(userDefProp => userDefProp.PropertyName).ToList(); }
        }

        public bool MoveUpButtonEnabled
        {
            // True only with at least two items and a selection past the first: with 3 items,
            // index 0 gives false and index 2 gives true.
            get { return (_propertyList.Count > 1) && (_selectedItemIndex != 0) && (_selectedItemIndex != -1);}
        }

        public bool MoveDownButtonEnabled
        {
            // Mirror of MoveUpButtonEnabled at the other end: with 3 items, index 2 (the last)
            // gives false and index 0 gives true.
            get { return (_propertyList.Count > 1) && (_selectedItemIndex != _propertyList.Count - 1) && (_selectedItemIndex != -1);}
        }

        public bool DeleteButtonEnabled
        {
            get { return _selectedItemIndex != -1; }
        }

        public bool RenameButtonEnabled
        {
            get { return _selectedItemIndex != -1; }
        }
        
        /// <summary>
        /// Same content as PropertyNameList; it is passed to the rename dialog and checked by add
        /// to reject duplicate names.
        /// </summary>
        public List<string> CompareNameList
        {
            get
            {
                return _propertyList.OrderBy(userDefProp => userDefProp.Index).Select(userDefProp => userDefProp.PropertyName).ToList();
            }
            
        }

        /// <summary>
        /// Name of the selected property; GetIDofSelectedItem matches it against the list to find
        /// the kernel ID.
        /// </summary>
        public string SelectedCustomProperty
        {
            set
            {
                _selectedCustomProperty = value; 
            }
            get
            {
                return _selectedCustomProperty; 
            }

        }

        public int SelectedItemIndex
        {
            set
            {
                // Every button-enabled flag depends on the index, so all four are re-announced on
                // each change.
                _selectedItemIndex = value;
                RaisePropertyChanged("MoveUpButtonEnabled");
                RaisePropertyChanged("MoveDownButtonEnabled");
                RaisePropertyChanged("DeleteButtonEnabled");
                RaisePropertyChanged("RenameButtonEnabled");
            }
            get { return _selectedItemIndex; }
        }

        #endregion Public Properties

        #region Private Methods

        private void MoveUpCommandHandler()
        {
            // true asks the kernel to move the item up, and false (in MoveDownCommandHandler)
            // moves it down; the list is then reloaded to pick up the new Index values.
            _kernel.ReorderProjectProperty(GetIDofSelectedItem(), true);

            LoadUserDefinedProperties();
            RaisePropertyChanged("PropertyNameList");
        }

        private void MoveDownCommandHandler()
        {
            _kernel.ReorderProjectProperty(GetIDofSelectedItem(), false);

            LoadUserDefinedProperties();
            RaisePropertyChanged("PropertyNameList");
        }

        private void DeleteCommandHandler()
        {
            // Delete changes the count, so both move flags and the duplicate-check list are
            // re-announced along with the names.
            _kernel.DeleteUserDefinedProjectProperty(GetIDofSelectedItem());
            LoadUserDefinedProperties();
            RaisePropertyChanged("PropertyNameList");
            RaisePropertyChanged("MoveUpButtonEnabled");
            RaisePropertyChanged("MoveDownButtonEnabled");
            RaisePropertyChanged("DeleteButtonEnabled");
            RaisePropertyChanged("CompareNameList");
        }

        private void RenameCommandHandler()
        {
            // Guards the indexer below against the -1 no-selection value.
            if (SelectedItemIndex >= 0)
            {
                String currentItemName = PropertyNameList[SelectedItemIndex];

                // Opens the rename dialog non-modally with the current name, the names to compare
                // against and a maximum length of 64; the result arrives later through
                // AddRenameItemReq.
                var dlg = new AddRenameItmDlg(AddRenameItmDlg.ItemChangeType.Rename, currentItemName, CompareNameList, 64, "Type") { Owner = Application.Current.MainWindow };
                dlg.AddRenameItemReq += RenameCommandHandler_Event;
                dlg.Show();
            }
        }

        private void RenameCommandHandler_Event(AddRenameItmDlg.ItemChangeType changeType, string oldItemName, string newItemName)
        {
            // A blank new name leaves the property unchanged.
            if (!string.IsNullOrWhiteSpace(newItemName))
            {
                // Finds the entry by its old name in the last loaded list, renames that object,
                // then reloads the list from the kernel.
                var oldProp = _propertyList.Where(userDefProp => userDefProp.PropertyName == oldItemName).FirstOrDefault();
                oldProp.PropertyName = newItemName;
                LoadUserDefinedProperties();

                RaisePropertyChanged("PropertyNameList");
            }
        }

        private void AddPropertyCommandHandler()
        {
            // Rejects a name already in the list and keeps the typed text so the user can correct
            // it.
            if (CompareNameList.Contains(_propertyName))
            {
                C1MessageBox.Show(Properties.Resource1.NameNotUnique,
                    Properties.Resource1.NameErrDlgTitle, MessageBoxButton.OK);
            }
            else
            {
                // The current count becomes the new Index, appending at the end: with 3 properties
                // the new one gets Index 3.
                _kernel.AddUserDefinedProjectProperty((uint)_propertyList.Count,_propertyName);

                LoadUserDefinedProperties();
                // Clears the input box after a successful add; the notification updates the bound
                // text.
                _propertyName = "";
                RaisePropertyChanged("PropertyName");
                RaisePropertyChanged("PropertyNameList");
                RaisePropertyChanged("MoveUpButtonEnabled");
                RaisePropertyChanged("MoveDownButtonEnabled");
                RaisePropertyChanged("DeleteButtonEnabled");
                RaisePropertyChanged("CompareNameList");
            }
        }

        private void LoadUserDefinedProperties()
        {
            _propertyList = _kernel.GetUserDefinedProjectProperties();
        }
 
        private uint GetIDofSelectedItem()
        {
            // Takes the first property whose name equals the selected one; with no match
            // FirstOrDefault yields 0.
            return _propertyList.Where(prop => prop.PropertyName == _selectedCustomProperty).Select(prop => prop.ID).FirstOrDefault();
        }

        #endregion Private Methods
    }
}
