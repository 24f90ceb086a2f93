using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;
using Common;
using Common.Enumerations;
using Common.Interfaces;
using Model;
using Model.Interfaces;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;

namespace PCAudioConfigProperties.ViewModel
{
    /// <summary>
    /// The PC Properties tab: the subroom's groups and channels in the configuration as
    /// AudioConfigResourceVM rows, and the property panels of the selected rows, stacked (one
    /// panel each) or combined (one panel per type).
    /// </summary>
    public partial class AudioConfigPropertiesViewVM : PersistentViewModel, IMainViewVM, INavigate
    {
        #region Fields

        private readonly ICommunicationManager _commMgr;
        private readonly IKernelManager _kernelManager;
        private readonly Kernel _kernel;
        private readonly PhysicalRoom _physRoom;
        private readonly Subroom _subroom;
        private readonly AudioConfiguration _audioConfiguration;

        /// <summary>
        /// The rows take the edit mode the panel opened in; only in Normal can a row's name be
        /// edited.
        /// </summary>
        private readonly EEditMode _intialEditMode;

        private readonly ObservableCollection<AudioConfigResourceVM> _audioConfigResourceVMs = new ObservableCollection<AudioConfigResourceVM>();
        private readonly ObservableCollection<PropertyBaseVM> _selectedProperties = new ObservableCollection<PropertyBaseVM>();

        private EChannelSortBy _channelSortOrder = EChannelSortBy.Alphanumeric;
        private ESelectionType _selectionType = ESelectionType.Combined;
        private AudioConfigResourceVM _selectedItemVMs;
        private bool _hasSelectedGroup;

        private ICommand _selectResourcesGroupCommand;
        private ICommand _deselectResourcesGroupCommand;
        private ICommand _copyCommand;
        private ICommand _pasteCommand;
        private ICommand _defaultChannelCommand;
        private ICommand _NameEditCommand;
        private ICommand _ExitNameEditCommand;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The panels of the selected rows edit the configuration's property objects and send
        /// through commMgr; editMode is the one they open in.
        /// </summary>
        public AudioConfigPropertiesViewVM(ICommunicationManager commMgr, IKernelManager kernelManager, Kernel kernel, PhysicalRoom physRoom,
            Subroom subroom, AudioConfiguration audioConfiguration, EEditMode editMode, bool canEditRuntime)
        {
            _commMgr = commMgr;
            _kernelManager = kernelManager;
            _kernel = kernel;
            _physRoom = physRoom;
            _subroom = subroom;
            _audioConfiguration = audioConfiguration;
            EditMode = editMode;
            CanEditRuntime = canEditRuntime;
            _intialEditMode = editMode;

            // A row's selection, from the list or from NavigateTo, builds or drops its panel.
            _audioConfigResourceVMs.CollectionChanged += AudioConfigResourceVMs_CollectionChanged;
            InitializeAudioConfigResources();
        }

        #endregion Constructors

        #region Properties

        public ObservableCollection<AudioConfigResourceVM> AudioConfigResourceVMs
        {
            get { return _audioConfigResourceVMs; }
        }

        /// <summary>
        /// The panels of the selected rows.
        /// </summary>
        public ObservableCollection<PropertyBaseVM> SelectedProperties
        {
            get { return _selectedProperties; }
        }

        /// <summary>
        /// The selected rows by routable type.
        /// </summary>
        public Dictionary<ERoutableType, List<AudioConfigResourceVM>> SelectedVMs { get; } = new Dictionary<ERoutableType, List<AudioConfigResourceVM>>();

        /// <summary>
        /// The row the name commands and NavigateTo act on.
        /// </summary>
        public AudioConfigResourceVM SelectedItemVMs
        {
            get { return _selectedItemVMs; }
            set
            {
                _selectedItemVMs = value;
                if (value != null)
                {
                    value.IsSelected = true;
                }
                RaisePropertyChanged("SelectedItemVMs");
            }
        }

        public bool HasSelectedGroup
        {
            get { return _hasSelectedGroup; }
            set
            {
                _hasSelectedGroup = value;
                RaisePropertyChanged("HasSelectedGroup");
            }
        }

        /// <summary>
        /// A change re-sorts the rows.
        /// </summary>
        public EChannelSortBy ChannelSortOrder
        {
            get { return _channelSortOrder; }
            set
            {
                _channelSortOrder = value;
                InitializeAudioConfigResources();
                RaisePropertyChanged("ChannelSortOrder");
            }
        }

        /// <summary>
        /// A change rebuilds the panels of the selection in the new layout.
        /// </summary>
        public ESelectionType SelectionType
        {
            get { return _selectionType; }
            set
            {
                if (_selectionType != value)
                {
                    _selectionType = value;
                    RebuildSelectedItemsList();
                    RaisePropertyChanged("SelectionType");
                }
            }
        }

        public EEditMode EditMode { get; private set; }

        public bool CanEditRuntime { get; private set; }

        #endregion Properties

        #region IMainViewVM

        /// <summary>
        /// The rows are read again, as the room may have changed while the view was away.
        /// </summary>
        public void EnterView()
        {
            SelectedVMs.Clear();
            HasSelectedGroup = false;
            InitializeAudioConfigResources();
        }

        /// <summary>
        /// The panels of the selection are disposed as the view is left.
        /// </summary>
        public void ExitView()
        {
            DisposeAndClearSelectedProperties();
        }

        #endregion IMainViewVM

        #region Private Methods

        private void AudioConfigResourceVMs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (AudioConfigResourceVM item in e.NewItems)
                {
                    item.PropertyChanged += AudioConfigResourceVM_PropertyChanged;
                }
            }
        }

        private void AudioConfigResourceVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                HandleSelectionChange(sender as AudioConfigResourceVM);
            }
        }

        /// <summary>
        /// The device's place in the kernel's stack order.
        /// </summary>
        private int GetDeviceDisplayOrder(uint deviceID)
        {
            return _kernel.GetAllDevicesByStackOrder().FindIndex(d => d.ID == deviceID);
        }

        #endregion Private Methods
    }
}
