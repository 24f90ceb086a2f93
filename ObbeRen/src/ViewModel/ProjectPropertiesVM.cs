/*
 * View model for the project properties panel, covering the active kernel's project name,
 * user-defined properties and project notes. The collection getters rebuild from the kernel on
 * each read, so raising their property-changed event is how edits become visible. Adding notes and
 * managing properties open modal dialogs and are allowed only while the communication manager
 * reports no connection. Note wrappers report delete requests through an event that this class
 * subscribes to, and those subscriptions are removed whenever the notes are rebuilt.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using BriteNia;
using ViewModelSupport;
using ObbeRen.View;
using RmrProtocol_V10;

namespace ObbeRen.ViewModel
{
    public class ProjectPropertiesVM : ViewModelBase
    {
        #region Private Fields

        private Model.Kernel _kernel;

        /// <summary>
        /// Replaced by each read of UserDefinedProjectProperties.
        /// </summary>
        private ObservableCollection<ProjectPropWrapper> _userDefProjProperties;
        /// <summary>
        /// Created once and refilled on each read of ProjectNotes, so subscriptions on old entries
        /// must be removed before clearing.
        /// </summary>
        private ObservableCollection<ProjectNoteObj> _projectNoteObjs;

        private ICommunicationManager _commMgr;

        #endregion Private Fields
        #region Deconstructor
        /// <summary>
        /// Detaches DeleteNoteRequestHandler from the note wrappers still held in the collection.
        /// </summary>
        ~ProjectPropertiesVM()
        {
            UnsubscribeFromPNoteObjEvts();
        }
        #endregion
        #region RealyCommands

        private RelayCommand _addNewProjectNoteCommand;
        private RelayCommand _manageProjectPropertiesCommand;

        public ICommand ManageProjectPropertiesCommand
        {
            get
            {
                if (_manageProjectPropertiesCommand == null)
                {
                    _manageProjectPropertiesCommand = new RelayCommand(param => this.ManageProjectPropertiesHandler(),
                        param => this.EvaluateManageUserDefined());
                }

                return _manageProjectPropertiesCommand;
            }
        }

        public ICommand AddNewProjectNoteCommand
        {
            get
            {
                if (_addNewProjectNoteCommand == null)
                {
                    _addNewProjectNoteCommand = new RelayCommand(param => this.AddNewProjectNote(),
                        param => this.EvaluateAddProjectNote());
                }

                return _addNewProjectNoteCommand;
            }
        }
        #endregion

        #region Private Methods
        private bool EvaluateAddProjectNote()
        {
            // Notes can be added only while disconnected.
            return (_commMgr.IsConnected() == false);
        }

        private bool EvaluateManageUserDefined()
        {
            return (_commMgr.IsConnected() == false);
        }
        #endregion Private Methods
        #region Public Constructors

        public ProjectPropertiesVM(Common.Interfaces.IMainVM mainWindowInterface, Model.Interfaces.IKernelManager kernelMgr, ICommunicationManager commMgr)
        {
            // _kernel must be set before ProjectName is assigned below, because its setter writes
            // to the kernel.
            _kernel = kernelMgr.ActiveKernelWrapper.TheKernel;
            _commMgr = commMgr;

            // Holds all object names except the project's own, so a name check does not reject the
            // current name.
            _compareNameList = _kernel.GetAllObjectNames();
            _compareNameList.Remove(_kernel.ProjectName);
            ProjectName = _kernel.ProjectName;
        }
        #endregion Public Constructors

        #region Public Properties
        private string _projectName;

        public string ProjectName
        {
            get { return _projectName;}
            set
            {
                // Null or empty input is replaced by the default name, so this setter never passes
                // an empty name to the kernel.
                if (string.IsNullOrEmpty(value))
                {
                    value = "MyProject";//default project name
                }

                _projectName = value;
                // The same value is written as the project name, stack name and stack-settings
                // name, keeping the three equal.
                _kernel.ProjectName = value;
                _kernel.StackName = value;
                _kernel.GetStackSettings().StackName = value;
                RaisePropertyChanged("ProjectName");
            }
        }



        private List<string> _compareNameList;
        public List<string> CompareNameList
        {
            get
            {
                return _compareNameList;
            }

        }

        public int ProjectNameMaxLength
        {
            get
            {
                return _kernel.ProjectNameMaxLength;
            }
        }
        public ObservableCollection<ProjectPropWrapper > UserDefinedProjectProperties
        {

            get
            {
                // Sorted by Index; every read builds new wrappers, each with the offline flag read
                // at that moment.
                List<Model.Kernel.UserDefinedProjectProperty> projProps =
                    _kernel.GetUserDefinedProjectProperties().OrderBy(p => p.Index).ToList();

                List<ProjectPropWrapper> properties = new List<ProjectPropWrapper>();
                foreach (var projProp in projProps)
                {

                    properties.Add( new ProjectPropWrapper(projProp, _commMgr.IsConnected() == false));

                }
                _userDefProjProperties = new ObservableCollection<ProjectPropWrapper>(properties);
                return _userDefProjProperties;
            }

        }

        public ObservableCollection<ProjectNoteObj> ProjectNotes
        {
            get
            {
                List<Model.Kernel.ProjectNote> projectNotes = _kernel.GetProjectNotes();
                // The first read creates the collection; later reads keep the same instance, so
                // bound views stay attached to it.
                if (_projectNoteObjs == null)
                {
                    _projectNoteObjs = new ObservableCollection<ProjectNoteObj>();
                }
                else
                {
                    // Handlers are detached before clearing so the discarded wrappers no longer
                    // call back into this view model.
                    UnsubscribeFromPNoteObjEvts();
                    _projectNoteObjs.Clear();
                }

                // Notes are listed by ID from highest to lowest, and each wrapper is subscribed
                // for delete requests.
                foreach (Model.Kernel.ProjectNote note in projectNotes.OrderByDescending(p => p.ID).ToList())
                {
                    ProjectNoteObj projectNoteObj = new ProjectNoteObj(note,_commMgr.IsConnected() == false );
                    projectNoteObj.DeleteNoteEvt += DeleteNoteRequestHandler;
                    _projectNoteObjs.Add(projectNoteObj);
                }
                // NoteCount reads the collection just filled, so it is re-announced here.
                RaisePropertyChanged("NoteCount");
                return _projectNoteObjs;
            }
        }

        public string NoteCount
        {
            get
            {
                // Returns "0" until ProjectNotes has been read once.
                if (_projectNoteObjs != null)
                {
                    return _projectNoteObjs.Count.ToString();
                }
                else
                {
                    return "0";
                }
            }
        }

        public bool HasBluetoothExpander { get; set; }

        /// <summary>
        /// Read live from the communication manager on every get, unlike the flags stored in the
        /// wrappers.
        /// </summary>
        public bool IsOffline { get { return !_commMgr.IsConnected(); } }

        #endregion Public Properties

        #region Private Methods

        #region Handlers

        private void ManageProjectPropertiesHandler()
        {
            var window = new ManageProjectPropertiesDlg();
            var vm = new ManageProjectPropertiesDlgVM(_kernel);
            window.DataContext = vm;

            window.Owner = Application.Current.MainWindow;
            // Blocks until the dialog closes; that dialog's view model writes every change to the
            // kernel immediately.
            window.ShowDialog();

            if (true == window.DialogResult)
            {
                // An empty name notifies that all properties changed.
                RaisePropertyChanged("");
            }
            else
            {
                window.Close();
            }

            // Raised even after cancel, since edits already reached the kernel while the dialog
            // was open.
            RaisePropertyChanged("UserDefinedProjectProperties");
        }

        private void DeleteNoteRequestHandler(uint projNoteID)
        {
            // Deletion proceeds only on OK; the notes collection is then rebuilt by re-announcing
            // ProjectNotes.
            MessageBoxResult result = C1MessageBox.Show(Properties.Resource1.DeleteNoteConfirmationText, Properties.Resource1.DeleteNoteConfirmationTitle,
                                       MessageBoxButton.OKCancel, MessageBoxImage.Question);

            if (MessageBoxResult.OK == result)
            {
                _kernel.DeleteProjectNote(projNoteID);
                RaisePropertyChanged("ProjectNotes");
            }
        }

        #endregion
        
        #region Methods

        public void AddNewProjectNote()
        {
            var window = new AddProjectNoteDlg();

            window.Owner = Application.Current.MainWindow;
            window.ShowDialog();

            if (true == window.DialogResult)
            {
                // The note is stamped with the current local time and the user name of the current
                // process.
                _kernel.AddProjectNote(DateTime.Now, Environment.UserName, window.NewProjectNote);
                // Re-announcing ProjectNotes makes bindings reread the getter, which rebuilds the
                // list with the new note.
                RaisePropertyChanged("ProjectNotes");
            }
            else
            {
                window.Close();
            }
        }

        private void UnsubscribeFromPNoteObjEvts()
        {
            if (_projectNoteObjs != null)
            {
                foreach (var obj in _projectNoteObjs)
                {
                    if (obj != null)
                    {
                        obj.DeleteNoteEvt -= DeleteNoteRequestHandler;
                    }
                }
            }
        }
        #endregion

        #endregion Private Methods

    }

    #region HelperClasses

    /// <summary>
    /// Read-only wrapper over a project note that turns its delete command into a DeleteNoteEvt
    /// carrying the note ID; the subscriber decides whether to delete.
    /// </summary>
    public class ProjectNoteObj
    {
        private Model.Kernel.ProjectNote _projectNote;
        private bool _isOffline;

        public ProjectNoteObj(Model.Kernel.ProjectNote projNote, bool isOffline)
        {
            _projectNote = projNote;
             _isOffline = isOffline;
        }

        public delegate void DeleteNoteDelegate(uint projectNoteID);
        public event DeleteNoteDelegate DeleteNoteEvt;

        #region Command stuff

        private RelayCommand _deleteNoteCommand;

        public ICommand DeleteNoteCommand
        {
            get
            {
                if (_deleteNoteCommand == null)
                {
                    _deleteNoteCommand = new RelayCommand(param => this.DeleteNoteCommandHandler(),
                        param => this.DeleteNoteCommandEvaluate());
                }

                return _deleteNoteCommand;
            }
        }

        private bool DeleteNoteCommandEvaluate()
        {
            // Enabled only if the wrapper was built while offline; the flag is not updated later.
            return (_isOffline);
        }

        private void DeleteNoteCommandHandler()
        {
            // With no subscriber the delete request is dropped.
            if (DeleteNoteEvt != null)
            {
                DeleteNoteEvt(_projectNote.ID);
            }
        }

        #endregion

        #region Properties

        public uint ID { get { return _projectNote.ID; } }
        public string NoteDateTime { get { return _projectNote.NoteDateTime; } }
        public string NoteAuthor { get { return _projectNote.NoteAuthor; } }
        public string NoteText { get { return _projectNote.NoteText; } }

        #endregion
    }

    /// <summary>
    /// Wrapper over a user-defined property; its setters write straight through to the underlying
    /// kernel object.
    /// </summary>
    public class ProjectPropWrapper 
    {
        private Model.Kernel.UserDefinedProjectProperty _projectProp;
        private bool _isOffline;

        public ProjectPropWrapper(Model.Kernel.UserDefinedProjectProperty projProp, bool isOffline)
        { 
            _projectProp = projProp;
            _isOffline = isOffline;
        }

        /// <summary>
        /// Offline state captured at construction; it does not follow later connection changes.
        /// </summary>
        public bool IsOffline { get { return _isOffline; } }
        public uint ID { get { return _projectProp.ID; } }
        public string PropertyName { get { return _projectProp.PropertyName; } set { _projectProp.PropertyName = value; } }
        public uint Index { get { return _projectProp.Index; } set { _projectProp.Index = value; } }
        public string PropertyValue { get { return _projectProp.PropertyValue; } set { _projectProp.PropertyValue = value; } }
    }

    #endregion
}
