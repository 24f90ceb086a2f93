/*
 * Drives the template import dialog. Choosing a file loads its template library, wraps each
 * template in a SelectableItemWrapper and checks them all. Each wrapper's IsSelected change is
 * observed and mirrored into SelectedTemplateList, which enables the import command and supplies
 * the templates to import. On import, selections that clash with existing templates by name and
 * routable type prompt a single conflict dialog. The dialog then closes through CloseDialogEvent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Common;
using Common.Enumerations;
using Microsoft.Win32;
using RmrProtocol_V10;
using RoomRWrappers;
using Templates.Helpers;
using Templates.View;
using ViewModelSupport;

namespace Templates.ViewModel
{
    public class ImportVM : ViewModelBase
    {
        #region Delegates

        public delegate void CloseDialogDelegate();

        #endregion

        // The declaration of the CloseDialogEvent, used to tell the owner UserControl that the dialog is done.
        public event CloseDialogDelegate CloseDialogEvent;


        #region Data members

        private readonly EActiveProduct _activeProduct;

        private readonly TemplateManager _templateManager;
        /// <summary>
        /// Set only through ImportTemplateLibrary so that the lists are rebuilt whenever a new
        /// library is loaded.
        /// </summary>
        private WChannelTemplateLibrary _importTemplateLibrary;

        private ObservableCollection<SelectableItemWrapper<WChannelTemplate>> _templateList;
        /// <summary>
        /// Holds the checked wrappers, at most one per ChannelType and Name pair, kept in step with
        /// the flags by HandleMultiSelect.
        /// </summary>
        private List<SelectableItemWrapper<WChannelTemplate>> _selectedTemplateList;
        private string _importTemplateFile;

        private ICommand _importCommand;
        private ICommand _cancelCommand;
        private ICommand _openCommand;

        private readonly ICommand _selectTemplateResourceCommand;
        private readonly ICommand _deselectTemplateResourceCommand;

        #endregion

        public ImportVM(EActiveProduct activeProduct, TemplateManager templateManager)
        {
            _activeProduct = activeProduct;

            _templateManager = templateManager;

            // Subscribed before any item is added, so every wrapper added later gets its
            // PropertyChanged handler hooked.
            TemplateList.CollectionChanged += TemplateList_CollectionChanged;

            // The group name argument is ignored; the command checks every template in the list.
            _selectTemplateResourceCommand = new DelegateCommand<string>(delegate(string groupName)
            {
                SetIsSelectedResourcesProperty(true);
            });

            _deselectTemplateResourceCommand = new DelegateCommand<string>(delegate(string groupName)
            {
                SetIsSelectedResourcesProperty(false);
            });
        }


        /// <summary>
        /// Hooks added wrappers and unhooks removed ones, so that IsSelected changes reach
        /// Resource_PropertyChanged.
        /// </summary>
        private void TemplateList_CollectionChanged(object sender,
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                foreach (SelectableItemWrapper<WChannelTemplate> item in e.NewItems)
                    item.PropertyChanged += Resource_PropertyChanged;
            if (e.OldItems != null)
                foreach (SelectableItemWrapper<WChannelTemplate> item in e.OldItems)
                    item.PropertyChanged -= Resource_PropertyChanged;
        }

        private void Resource_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
                HandleMultiSelect(sender as SelectableItemWrapper<WChannelTemplate>);

            // Raised for any wrapper property change, so bindings on TemplateList re-evaluate even
            // though the collection instance stays the same.
            RaisePropertyChanged("TemplateList");
        }

        /// <summary>
        /// Mirrors one wrapper's IsSelected into SelectedTemplateList. A null sender, such as a
        /// wrapper of another item type, is ignored.
        /// </summary>
        private void HandleMultiSelect(SelectableItemWrapper<WChannelTemplate> template)
        {
            if (template != null)
            {
                if (template.IsSelected)
                {
                    // Matches on ChannelType and Name rather than on the instance. Checking a
                    // wrapper whose pair is already listed adds nothing, so the list holds no
                    // duplicates.
                    if (!SelectedTemplateList.Any(delegate(SelectableItemWrapper<WChannelTemplate> t)
                        {
                            return t.Item.ChannelType == template.Item.ChannelType && t.Item.Name == template.Item.Name;
                        }))
                    {
                        SelectedTemplateList.Add(template);
                    }
                }
                else
                {
                    // Unchecking removes every entry with the same ChannelType and Name, not only
                    // this wrapper.
                    SelectedTemplateList.RemoveAll(delegate(SelectableItemWrapper<WChannelTemplate> t)
                    {
                        return t.Item.ChannelType == template.Item.ChannelType && t.Item.Name == template.Item.Name;
                    });
                }

                // Tells bindings that ImportCommand changed, so its enabled state, which depends
                // on SelectedTemplateList being non-empty, is re-queried.
                RaisePropertyChanged(nameof(ImportCommand));
            }
        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            TemplateList.CollectionChanged -= TemplateList_CollectionChanged;
        }

        public WChannelTemplateLibrary ImportTemplateLibrary
        {
            get => _importTemplateLibrary;
            // The order matters. The refresh first clears both lists and builds new wrappers, and
            // then checking all of them fills SelectedTemplateList through the change handlers.
            set
            {
                _importTemplateLibrary = value;
                RefreshTemplateList();
                SelectAllTemplates();
            }
        }

        public TemplateManager TemplateManager => _templateManager;

        public ObservableCollection<SelectableItemWrapper<WChannelTemplate>> TemplateList
        {
            get
            {
                // Created lazily on first access, so the constructor's subscription creates it and
                // it is never null.
                if (_templateList == null)
                    _templateList = new ObservableCollection<SelectableItemWrapper<WChannelTemplate>>();

                return _templateList;
            }
        }

        public List<SelectableItemWrapper<WChannelTemplate>> SelectedTemplateList
        {
            get
            {
                if (_selectedTemplateList == null)
                    _selectedTemplateList = new List<SelectableItemWrapper<WChannelTemplate>>();

                return _selectedTemplateList;
            }
        }

        public string ImportTemplateFile
        {
            get => _importTemplateFile;
            set
            {
                _importTemplateFile = value;

                RaisePropertyChanged("ImportTemplateFile");
            }
        }


        /// <summary>
        /// Replaces both lists with the templates of the current library. With no library loaded,
        /// the previous lists stay untouched.
        /// </summary>
        private void RefreshTemplateList()
        {
            if (ImportTemplateLibrary != null)
            {
                TemplateList.Clear();
                SelectedTemplateList.Clear();

                var templates = ImportTemplateLibrary.GetAllTemplates();

                // A library that returns no template collection leaves both lists empty.
                if (templates == null) return;
                foreach (var template in templates)
                {
                    TemplateList.Add(new SelectableItemWrapper<WChannelTemplate>(template));
                }
            }
        }

        private void SetIsSelectedResourcesProperty(bool isSelected)
        {
            foreach (var template in TemplateList)
            {
                template.IsSelected = isSelected;
            }
        }

        #region Command Actions

        /// <summary>
        /// Opens a picker limited to .PCTMPL files, starting in the user's documents folder.
        /// </summary>
        private void OpenTemplatesFile()
        {
            var fileDlg = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = "Template (*.PCTMPL)|*.PCTMPL"
            };

            var result = fileDlg.ShowDialog();
            if (result == true)
            {
                // Only a confirmed choice changes anything. The library is loaded, which rebuilds
                // and checks the list, before the path that ImportTemplates later passes to the
                // manager is stored.
                ImportTemplateLibrary = TemplateManager.GetTemplateLibraryFromFile(fileDlg.FileName);
                ImportTemplateFile = fileDlg.FileName;
            }
        }

        /// <summary>
        /// Builds a name and routable type pair for each selected template and collects those that
        /// already exist. It resolves conflicts once for the whole batch, then hands the file path
        /// and pairs to the manager. It returns false on cancel, and otherwise returns the
        /// manager's result.
        /// </summary>
        private bool ImportTemplates()
        {
            var currentTemplates = TemplateManager.GetAllTemplates();
            var conflictingTemplates = new List<WChannelTemplate>();

            var templateSelections =
                new List<Tuple<string, ERoutableType>>();
            foreach (var item in SelectedTemplateList)
            {
                templateSelections.Add(
                    new Tuple<string, ERoutableType>(item.Item.Name, (ERoutableType)item.Item.RoutableType));
                // A clash means the same Name and RoutableType. For example, selecting A and B
                // when A already exists with that type gives one conflict, A.
                if (currentTemplates.Any(delegate(WChannelTemplate t) { return t.Name == item.Item.Name && t.RoutableType == item.Item.RoutableType; }))
                    conflictingTemplates.Add(item.Item);
            }

            // true if the imported templates should replace existing templates
            var replace = false;
            var skip = false;
            var cancelOperation = false;

            // The dialog appears only when at least one clash exists. Without clashes, both flags
            // stay false.
            if (conflictingTemplates.Count > 0)
            {
                var response = TemplateConflictDlg.ShowTemplateConflictDialog(conflictingTemplates);

                switch (response)
                {
                    // Leaves both replace and skip false, so the manager gets neither flag, with
                    // "_copy" as the suffix argument.
                    case EConflictResolve.MakeCopy:
                        break;
                    case EConflictResolve.Replace:
                        replace = true;
                        break;
                    case EConflictResolve.Skip:
                        skip = true;
                        break;

                    // Covers Cancel and any unlisted value, aborting without importing.
                    default:
                        cancelOperation = true;
                        break;
                }
            }

            if (cancelOperation) return false;

            // The manager is given the file path rather than the loaded library, along with only
            // the selected name and type pairs.
            var result =
                TemplateManager.ImportTemplateFile(ImportTemplateFile, templateSelections, replace, skip, "_copy");

            return result;
        }

        /// <summary>
        /// Each assignment fires the wrapper's change event, so SelectedTemplateList fills as a
        /// side effect.
        /// </summary>
        private void SelectAllTemplates()
        {
            foreach (var template in TemplateList)
            {
                template.IsSelected = true;
            }
        }

        #endregion Command Actions

        public ICommand ImportCommand
        {
            get
            {
                if (_importCommand == null)
                    _importCommand = new RelayCommand(param => ExecuteImportCommand(param),
                        param => CanImportCommand(param));

                return _importCommand;
            }
        }

        private void ExecuteImportCommand(object e)
        {
            // The dialog closes only when the import reports success. A cancelled conflict dialog
            // or a failed import keeps it open.
            if (!ImportTemplates()) return;
            CloseDialogEvent?.Invoke();
        }

        public bool CanImportCommand(object e)
        {
            // Enabled only while at least one template is checked.
            return SelectedTemplateList.Count() > 0;
        }

        public ICommand CancelCommand
        {
            get
            {
                if (_cancelCommand == null)
                    _cancelCommand = new RelayCommand(param => ExecuteCancelCommand(param),
                        param => CanCancelCommand(param));

                return _cancelCommand;
            }
        }

        private void ExecuteCancelCommand(object e)
        {
            // Disposes the shared TemplateManager before asking the owner to close the dialog.
            TemplateManager.Dispose();
            CloseDialogEvent?.Invoke();
        }

        public bool CanCancelCommand(object e)
        {
            return true;
        }

        public ICommand OpenCommand
        {
            get
            {
                if (_openCommand == null)
                    _openCommand = new RelayCommand(param => ExecuteOpenCommand(param),
                        param => CanOpenCommand(param));

                return _openCommand;
            }
        }

        private void ExecuteOpenCommand(object e)
        {
            OpenTemplatesFile();
        }

        public bool CanOpenCommand(object e)
        {
            return true;
        }

        /// <summary>
        /// Both commands are built in the constructor and exposed for binding. They set IsSelected
        /// on every listed template to true or false.
        /// </summary>
        public ICommand SelectedResources => _selectTemplateResourceCommand;

        public ICommand DeselectedResources => _deselectTemplateResourceCommand;
    }
}
