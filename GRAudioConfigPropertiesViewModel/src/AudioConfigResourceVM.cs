namespace GRAudioConfigProperties.ViewModel
{
    using RmrProtocol_V10;

    using ViewModelSupport;

    using static Common.Utahsystem;

    /// <summary>
    /// One row in GR's channel list, either a single channel or a group. A group row has ID 0 and
    /// is found by its name.
    /// </summary>
    public class AudioConfigResourceVM : ViewModelBase
    {
        #region FIELDS

        private readonly ERoutableType _routableType;
        private readonly uint _id;
        private readonly string _name;
        private readonly bool _isGroup;
        private bool _isEnabled;
        private bool _isSelected;

        #endregion FIELDS

        #region CONSTRUCTORS

        public AudioConfigResourceVM(ERoutableType routableType, uint id, string name, bool isEnabled, bool isGroup)
        {
            _routableType = routableType;
            _id = id;
            _name = name;
            _isEnabled = isEnabled;
            _isGroup = isGroup;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        public ERoutableType RoutableType
        {
            get { return _routableType; }
        }

        /// <summary>The kind's name, with " Group" after it for a group.</summary>
        public string GroupTypeName
        {
            get { return RoutableTypeToGroupTypeName(_routableType, _isGroup, false); }
        }

        public bool IsGroup
        {
            get { return _isGroup; }
        }

        public uint ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        /// <summary>The properties view model follows this to build the selected channels' panels.</summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        #endregion PROPERTIES
    }
}
