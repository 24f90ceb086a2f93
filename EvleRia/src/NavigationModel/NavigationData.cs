using System;
using System.Collections.ObjectModel;
using EvleRia.Enumerations;
using EvleRia.Interfaces;
using ViewModelSupport;

namespace EvleRia.NavigationModel
{
    /// <summary>
    /// PayloadType is always View. Arguments left out by a shorter constructor stay 0, and Label
    /// stays null.
    /// </summary>
    public class ViewPayload : ICommandPayload
    {





        public ViewPayload(Type viewType, Type viewModelType, ENavigationItem navigationItem)
        {
            _viewType = viewType;
            _viewModelType = viewModelType;
            _navigationItem = navigationItem;
        }

        /// <summary>
        /// Each longer overload chains to the shorter one, so the fields are set in order: the base
        /// fields, then arg1, arg2, arg3 and label.
        /// </summary>
        public ViewPayload(Type viewType, Type viewModelType, ENavigationItem navigationItem, uint arg1) : this(viewType, viewModelType, navigationItem)
        {
            _arg1 = arg1;
        }

        public ViewPayload(string label, Type viewType, Type viewModelType, ENavigationItem navigationItem, uint arg1) :
            this(viewType, viewModelType, navigationItem, arg1)
        {
            _label = label;
        }

        public ViewPayload(Type viewType, Type viewModelType, ENavigationItem navigationItem, uint arg1, uint arg2) :
            this(viewType, viewModelType, navigationItem, arg1)
        {
            _arg2 = arg2;
        }

        public ViewPayload(string label, Type viewType, Type viewModelType, ENavigationItem navigationItem, uint arg1, uint arg2) :
            this(viewType, viewModelType, navigationItem, arg1, arg2)
        {
            _label = label;
        }

        public ViewPayload(Type viewType, Type viewModelType, ENavigationItem navigationItem, uint arg1, uint arg2, uint arg3) :
            this(viewType, viewModelType, navigationItem, arg1, arg2)
        {
            _arg3 = arg3;
        }

        private readonly Type _viewType;
        private readonly Type _viewModelType;
        private readonly uint _arg1;
        private readonly uint _arg2;
        private readonly uint _arg3;
        private readonly string _label;
        private readonly ENavigationItem _navigationItem;
        private readonly EPayloadType _payloadType = EPayloadType.View;

        #region Properties

        /// <summary>
        /// Type of the View for which to load
        /// </summary>
        public Type ViewType
        {
            get { return _viewType; }
        }

        /// <summary>
        /// Type of the ViewModel for which to load and associated with _viewType
        /// </summary>
        public Type ViewModelType
        {
            get { return _viewModelType; }
        }

        /// <summary>
        /// Returns the first argument.
        /// </summary>
        public uint Arag1
        {
            get { return _arg1; }
        }

        public uint Arg2
        {
            get { return _arg2; }
        }

        public uint Arg3
        {
            get { return _arg3; }
        }

        public string Label
        {
            get { return _label; }
        }

        public EPayloadType PayloadType
        {
            get { return _payloadType; }
        }

        public ENavigationItem NavigationItem
        {
            get { return _navigationItem; }
        }

        #endregion
    }

    /// <summary>
    /// _payloadType is never assigned, so PayloadType is the enum default, Command. CommandString
    /// is an empty string when not given.
    /// </summary>
    public class CommandPayload : ICommandPayload
    {
        public CommandPayload(ENavigationCommand navCommand)
        {
            _navCommand = navCommand;
        }

        public CommandPayload(ENavigationCommand navCommand, string commandString) : this(navCommand)
        {
            _commandString = commandString;
        }

        private readonly ENavigationCommand _navCommand;
        private readonly EPayloadType _payloadType;
        private readonly string _commandString = string.Empty;



        public ENavigationCommand NavCommand
        {
            get { return _navCommand; }
        }

        public EPayloadType PayloadType
        {
            get { return _payloadType; }
        }

        public string CommandString
        {
            get { return _commandString; }
        }


    }

    /// <summary>
    /// Navigation Data Object represents an item appearing in the navigation hierarchy.  There are three classes of
    /// labels...label, submenu and navigation item.  Structurally, the same data object represents two of the three types
    /// so this object is used to represent everything.  The relevant fields are 'null' when they don't apply.
    /// </summary>
    public class NavigationData : ViewModelBase
    {
        #region Constructors

        /// <summary>
        /// Defines a NAVIGATION CLASS MENU item						
        /// </summary>
        /// <param name="sectionLabel">The navigation text appearing on the UI</param>
        public NavigationData(string sectionLabel)
        {
            _navigationSectionType = ENavigationSectionType.Header;
            _label = sectionLabel;
        }

        /// <summary>
        /// Defines a NAVIGATION CLASS MENU item						
        /// </summary>
        /// <param name="sectionLabel">The navigation text appearing on the UI</param>
        /// <param name="children">The collection of child labels and items associted with the navigation class menu item </param>
        public NavigationData(string sectionLabel, ObservableCollection<NavigationData> children) :
            this(sectionLabel)
        {
            _children = children;
        }

        /// <summary>
        /// Defines a SUB MENU item						
        /// </summary>
        /// <param name="submenuLabel">The navigation text appearing on the UI</param>
        /// <param name="children">The collection of child labels and items associted with the sub menu item </param>
        public NavigationData(ENavigationItem navigationItem, string submenuLabel, ObservableCollection<NavigationData> children)
        {
            _navigationSectionType = ENavigationSectionType.SubHeader;
            _label = submenuLabel;
            _children = children;
            _navigationItem = navigationItem;
        }

        /// <summary>
        /// Defines a NAVIGATION ITEM
        /// </summary>
        /// <param name="navigationItem">The specific type of navigation item.</param>
        /// <param name="payload"></param>
        /// <param name="navigationItemType">The specific type of navigation item.  Reffer to the NavigationItemControl enum for the various item m</param>
        public NavigationData(ENavigationItem navigationItem, ICommandPayload payload,
            ENavigationItemControl navigationItemType = ENavigationItemControl.Default)
        {
            _navigationItem = navigationItem;
            _navigationItemControl = navigationItemType;
            _navigationSectionType = ENavigationSectionType.Item;
            // Payload is get-only, so it can be set only in this constructor; the other
            // constructors leave it null.
            Payload = payload;
        }

        #endregion

        #region Members



        private readonly ENavigationItem _navigationItem;
        private readonly ENavigationItemControl _navigationItemControl;
        private readonly ENavigationSectionType _navigationSectionType;
        private string _label;
        private bool _isSelected;
        private ObservableCollection<NavigationData> _children;
        #endregion


        #region Properties

        public ENavigationItem NavigationItem
        {
            get { return _navigationItem; }
        }

        public ENavigationItemControl NavigationItemControl
        {
            get { return _navigationItemControl; }
        }

        public ENavigationSectionType NavigationSectionType
        {
            get { return _navigationSectionType; }
        }

        public String Label
        {
            get { return _label; }
            set { _label = value; }
        }

        /// <summary>
        /// The payload that will eventually be passed to the navigator
        /// </summary>
        public ICommandPayload Payload { get; }

        /// <summary>
        /// Indicates if this is the selected menu item
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            // Raises the change notice on every set, even when the value is the same, so bindings
            // always refresh.
            set
            {
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Created lazily, so it is never null. An empty collection is created on first read for
        /// items without children.
        /// </summary>
        public ObservableCollection<NavigationData> Children
        {
            get
            {
                if (_children == null)
                    _children = new ObservableCollection<NavigationData>();

                return _children;
            }
        }

        #endregion
    }
}
