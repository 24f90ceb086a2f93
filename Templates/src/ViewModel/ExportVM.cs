/*
 * Backs the template export dialog: it wraps every template from the TemplateManager in a
 * selectable item, tracks which ones are selected, and on export writes the selected templates to
 * a file the user picks. Selection flows from each wrapper's IsSelected change through
 * Resource_PropertyChanged to HandleMultiSelect, which keeps SelectedTemplateList in step; that
 * list decides both whether ExportCommand can run and what ExportTemplateFile receives.
 * CloseDialogEvent tells the hosting window to close after a successful export or a cancel.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

using Microsoft.Win32;
using ViewModelSupport;
using System.Collections.Specialized;
using Common.Enumerations;
using RmrProtocol_V10;
using RoomRWrappers;
using Templates.Helpers;

using System.Windows;
using Common;

namespace Templates.ViewModel
{
    public class ExportVM : ViewModelBase
    {
        #region Private Fields

        private readonly EActiveProduct _activeProduct;
        private readonly TemplateManager _templateManager;
        private ObservableCollection<SelectableItemWrapper<WChannelTemplate>> _templateList;
        /// <summary>
        /// Selected wrappers, at most one per RoutableType and Name pair; created on first use like
        /// TemplateList.
        /// </summary>
        private List<SelectableItemWrapper<WChannelTemplate>> _selectedTemplateList;

        #endregion Private Fields

        #region Public Properties

        public TemplateManager TemplateManager { get { return _templateManager; } }
        public ObservableCollection<SelectableItemWrapper<WChannelTemplate>> TemplateList
        {
            get
            {
                if (_templateList == null)
                {
                    _templateList = new ObservableCollection<SelectableItemWrapper<WChannelTemplate>>();
                }

                return _templateList;
            }
        }

        public List<SelectableItemWrapper<WChannelTemplate>> SelectedTemplateList
        {
            get
            {
                if (_selectedTemplateList == null)
                {
                    _selectedTemplateList = new List<SelectableItemWrapper<WChannelTemplate>>();
                }

                return _selectedTemplateList;
            }
        }

        #endregion Public Properties

        public ExportVM(EActiveProduct activeProduct, TemplateManager templateManager)
        {
            _activeProduct = activeProduct;
            _templateManager = templateManager;

            // Subscribing before RefreshTemplateList matters: each Add in the refresh raises
            // CollectionChanged, which is what attaches the IsSelected handler to the initial
            // wrappers; in the other order their selections would never reach
            // SelectedTemplateList.
            this.TemplateList.CollectionChanged += this.TemplateList_CollectionChanged;
            RefreshTemplateList();

            // Select-all and deselect-all set IsSelected on every wrapper, so each change goes
            // through HandleMultiSelect in turn; the string parameter is ignored.
            _selectTemplateResourceCommand = new DelegateCommand<string>((o) => { this.SetIsSelectedResourcesProperty(true); });
            _deselectTemplateResourceCommand = new DelegateCommand<string>((o) => { this.SetIsSelectedResourcesProperty(false); });
        }

        #region Private Methods

        /// <summary>
        /// Attaches the property handler to added wrappers and detaches it from removed ones, so
        /// only wrappers in the list drive the selection.
        /// </summary>
        private void TemplateList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Object template in e.NewItems)
                {
                    (template as SelectableItemWrapper<WChannelTemplate>).PropertyChanged += this.Resource_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Object template in e.OldItems)
                {
                    (template as SelectableItemWrapper<WChannelTemplate>).PropertyChanged -= this.Resource_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Any property change on a wrapper re-notifies TemplateList, but only an IsSelected change
        /// updates the selection list.
        /// </summary>
        private void Resource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // If the IsSelected property changed...
            if (e.PropertyName == "IsSelected")
            {
                this.HandleMultiSelect(sender as SelectableItemWrapper<WChannelTemplate>);
            }

            // Notify any listeners that the TemplateList collection has changed
            this.RaisePropertyChanged("TemplateList");
        }

        /// <summary>
        /// Matches templates by RoutableType and Name rather than by wrapper reference. For
        /// example, selecting a wrapper for template A of some type adds it once even if a second
        /// wrapper with the same pair is selected later, and deselecting either one removes every
        /// entry with that pair. ExportCommand is re-notified after each change because
        /// CanExportCommand depends on the list count.
        /// </summary>
        private void HandleMultiSelect(SelectableItemWrapper<WChannelTemplate> template)
        {
            if (template != null)
            {
                // If the template was selected...
                if (template.IsSelected)
                {
                    // If the template is not already in the templates selected list...
                    if (!this.SelectedTemplateList.Any(t => t.Item.RoutableType == template.Item.RoutableType && t.Item.Name == template.Item.Name))
                    {
                        // Add it
                        this.SelectedTemplateList.Add(template);
                    }
                }
                else
                {
                    // Remove any of this type from the selected list
                    this.SelectedTemplateList.RemoveAll(t => t.Item.RoutableType == template.Item.RoutableType && t.Item.Name == template.Item.Name);
                }

                this.RaisePropertyChanged("ExportCommand");
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            this.TemplateList.CollectionChanged -= this.TemplateList_CollectionChanged;        
        }

        /// <summary>
        /// Rebuilds the list with fresh wrappers from the manager; a null result from
        /// GetAllTemplates leaves it empty.
        /// </summary>
        private void RefreshTemplateList()
        {
            this.TemplateList.Clear();

            List<WChannelTemplate> channelTemplates = this.TemplateManager.GetAllTemplates();

            if (channelTemplates != null)
            {
                foreach (WChannelTemplate channelTemplate in channelTemplates)
                {
                    this.TemplateList.Add(new SelectableItemWrapper<WChannelTemplate>(channelTemplate));
                }
            }
        }

        private void SetIsSelectedResourcesProperty(bool isSelected)
        {
            foreach (SelectableItemWrapper<WChannelTemplate> template in this.TemplateList)
            {
                template.IsSelected = isSelected;
            }
        }

        /// <summary>
        /// Returns false without showing a file dialog when nothing is selected, and false when the
        /// user cancels the dialog; otherwise it returns what ExportTemplateFile reports, which
        /// looks each name and type up in the manager again and skips any no longer found.
        /// </summary>
        private bool SaveSelectedTemplates()
        {
            bool result = false;

            List<Tuple<string, ERoutableType>> templateTupleList = new List<Tuple<string, ERoutableType>>();

            foreach (SelectableItemWrapper<WChannelTemplate> selectableTemplate in SelectedTemplateList)
            {
                templateTupleList.Add(new Tuple<string, ERoutableType>(selectableTemplate.Item.Name, (ERoutableType)selectableTemplate.Item.RoutableType));
            }

            if (templateTupleList.Count > 0)
            {
                SaveFileDialog fileDialog = new SaveFileDialog()
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    Filter = "Template (*.PCTMPL)|*.PCTMPL"
                };

                // ShowDialog returns a nullable bool, so comparing with true treats both false and
                // null as a cancel.
                if (fileDialog.ShowDialog() == true)
                {
                    return this.TemplateManager.ExportTemplateFile(fileDialog.FileName, templateTupleList);
                }
            }

            return result;
        }
        #endregion

        #region Commands
        public ICommand SelectedResources
        {
            get { return _selectTemplateResourceCommand; }
        }

        public ICommand DeselectedResources
        {
            get { return _deselectTemplateResourceCommand; }
        }

        public ICommand ExportCommand
        {
            get
            {
                if (_exportCommand == null)
                {
                    _exportCommand = new RelayCommand(param => this.ExecuteExportCommand(param), param => this.CanExportCommand(param));
                }

                return _exportCommand;
            }
        }

        /// <summary>
        /// The dialog closes only when the export succeeded; a cancelled file dialog leaves it
        /// open.
        /// </summary>
        private void ExecuteExportCommand(object e)
        {
            if (SaveSelectedTemplates())
            {
                CloseDialogEvent?.Invoke();
            }
        }

        public bool CanExportCommand(object e)
        {
            return this.SelectedTemplateList.Count() > 0;
        }

        public ICommand CancelCommand
        {
            get
            {
                if (_cancelCommand == null)
                {
                    _cancelCommand = new RelayCommand(param => this.ExecuteCancelCommand(param), param => this.CanCancelCommand(param));
                }

                return _cancelCommand;
            }
        }

        /// <summary>
        /// Disposing the shared TemplateManager writes its library back to its file, unless that
        /// file could not be read and nothing was saved since, and then disposes the library before
        /// the dialog closes.
        /// </summary>
        private void ExecuteCancelCommand(object e)
        {
            this.TemplateManager.Dispose();
            CloseDialogEvent?.Invoke();
        }

        public bool CanCancelCommand(object e)
        {
            return true;
        }
        #endregion
        #region Commands

        #region Private members

        private readonly ICommand _selectTemplateResourceCommand;
        private readonly ICommand _deselectTemplateResourceCommand;
        private ICommand _exportCommand;
        private ICommand _cancelCommand;

        #endregion

        #endregion Commands

        /// <summary>
        /// Raised after a successful export or a cancel; the hosting ExportDlg closes itself in
        /// response.
        /// </summary>
        public event CloseDialogDelegate CloseDialogEvent;
        public delegate void CloseDialogDelegate();

    }
}
