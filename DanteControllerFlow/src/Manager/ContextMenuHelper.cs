using System;
using System.Collections.Generic;
using System.Windows.Controls;
using static Common.Utahsystem;
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Enumerations;
using RoomRWrappers.Interfaces;
using System.Windows.Input;
using Common;

namespace DanteControllerFlow.Manager
{
    /// <summary>
    /// Builds one context menu for flow items and two ref-route delete menus. Visibility is
    /// filtered by edit mode, by each selected item's flow and routable type, and by whether each
    /// command can run.
    /// </summary>
    public class ContextMenuHelper
    {
        #region Declaration

        private FlowManager _flowManager = null;
        private ContextMenu _objectContextMenu = null;   //object context menu
        private ContextMenu _refRouteContextMenu = null; //refRoute context menu

        
        /// <summary>
        /// The item that was right-clicked. Commands cast it to the view-model type they need, and
        /// it is set by the caller before the menu opens.
        /// </summary>
        private IFlowItemVM _currentOwnerObj = null;

        private List<MenuType> _menuDefaultOrderList = null;
        private Dictionary<MenuType, List<MenuType>> _subMenuDefaultOrderList = null;

        private ICommand _addGroupCommand = null;
        private ICommand _deleteMemberCommand = null;
        private ICommand _deleteGroupCommand = null;
        private ICommand _createRouteCommand = null;
        private ICommand _deleteRouteCommand = null;
        private ICommand _highlightCommand = null;
        private ICommand _showPropertiesCommand = null;
        private ICommand _createAnnotationCommand = null;
        private ICommand _modifyAnnotationCommand = null;
        private ICommand _deleteAnnotationCommand = null;
        private ICommand _deleteRefRouteCommand = null;
        //supported menu list for EEditMode
        private Dictionary<EEditMode, List<MenuType>> _supportedMenuForEEditMode = new Dictionary<EEditMode, List<MenuType>>();
        //supported menu list for every type of Composite view model
        private Dictionary<FlowTypes, Dictionary<RoutableType, List<MenuType>>> _supportedMenuForCurrentEditMode = new Dictionary<FlowTypes, Dictionary<RoutableType, List<MenuType>>>();

        private Dictionary<MenuType, MenuItem> _menuItemList = new Dictionary<MenuType, MenuItem>();

        /// <summary>
        /// Keyed by top-level menu type. Every top-level type needs an entry, even an empty one.
        /// </summary>
        private Dictionary<MenuType, Dictionary<MenuType, MenuItem>> _subMenuItemList = new Dictionary<MenuType, Dictionary<MenuType, MenuItem>>(); //dictionary<MenuType parent, dictionary<MenuType, MenuItem>>

        private Dictionary<MenuType, Separator> _separatorList = new Dictionary<MenuType, Separator>();

        #endregion

        #region Constructor

        /// <summary>
        /// ContructorFunction
        /// </summary>
        /// <param name="flowMgr"></param>
        public ContextMenuHelper(FlowManager flowMgr)
        {
            // The flow manager must be set before InitSupportedMenu and the menu builders run,
            // because they call CurrentEditMode on it.
            _flowManager = flowMgr;

            //init supported emenu
            InitSupportedMenu();

            // The object menu is built only after InitSupportedMenu, because the submenu filtering
            // reads _supportedMenuForEEditMode.
            _objectContextMenu = new ContextMenu();
            _objectContextMenu.ItemsSource = CreateContextMenuItems();

            _refRouteContextMenu = new ContextMenu();
            _refRouteContextMenu.ItemsSource = CreateRefRouteMenu();
        }

        #endregion

        #region Dispose

        internal void Dispose()
        {
            // The ref-route menus and the command fields are left in place. Commands that run
            // afterwards hit a null _flowManager: the Can* checks return false, except select-all,
            // which returns true.
            _objectContextMenu = null;
            _flowManager = null;

            _menuDefaultOrderList = null;
            _subMenuDefaultOrderList = null;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// ObjectContextMenu
        /// </summary>
        public ContextMenu ObjectContextMenu
        {
            get { return _objectContextMenu; }
        }

        /// <summary>
        /// RefRouteContextMenu
        /// </summary>
        public ContextMenu RefRouteContextMenu
        {
            get { return _refRouteContextMenu; }
        }

        /// <summary>
        /// CurrentOwnerObject
        /// </summary>
        public IFlowItemVM CurrentOwnerObject
        {
            get { return _currentOwnerObj; }
            set { _currentOwnerObj = value; }
        }

        #endregion

        #region Create context menu

        private MenuItem CreateRouteMenu()
        {
            //route
            MenuItem subRoute = new MenuItem();
            subRoute.Header = Properties.Resources.Route;
            subRoute.Command = CreateRouteCommand;

            //un-route
            MenuItem subUnrouteItem = new MenuItem();
            subUnrouteItem.Header = Properties.Resources.UnRoute;
            subUnrouteItem.Command = DeleteRouteCommand;

            //sub menu items
            _subMenuItemList.Add(MenuType.Route, new Dictionary<MenuType, MenuItem>());
            _subMenuItemList[MenuType.Route].Add(MenuType.SubRoute, subRoute);
            _subMenuItemList[MenuType.Route].Add(MenuType.SubUnroute, subUnrouteItem);

            MenuItem routeMenu = new MenuItem();
            routeMenu.Header = Properties.Resources.Route;

            foreach(MenuType menuType in GetSubMenuOrderList(MenuType.Route))
            {
                // Submenu membership is fixed here from the edit mode at construction time. Later
                // visibility changes only collapse items and never add them.
                if (_supportedMenuForEEditMode[_flowManager.CurrentEditMode()].Contains(menuType))
                {
                    routeMenu.Items.Add(_subMenuItemList[MenuType.Route][menuType]);

                    if (_separatorList.ContainsKey(menuType))
                    {
                        routeMenu.Items.Add(_separatorList[menuType]);
                    }
                }
            }

            return routeMenu;
        }

        private MenuItem CreateGroupMenu()
        {
            //group
            MenuItem group = new MenuItem();
            group.Header = Properties.Resources.Group;
            group.Command = AddGroupCommand;

            //un-group
            MenuItem ungroup = new MenuItem();
            ungroup.Header = Properties.Resources.DeleteMembers;
            ungroup.Command = DeleteMemberCommand;

            //delete group
            MenuItem deleteGroup = new MenuItem();
            deleteGroup.Header = Properties.Resources.DeleteGroups;
            deleteGroup.Command = DeleteGroupCommand;

            //sub menu items
            _subMenuItemList.Add(MenuType.Group, new Dictionary<MenuType, MenuItem>());
            _subMenuItemList[MenuType.Group].Add(MenuType.SubGroup, group);
            _subMenuItemList[MenuType.Group].Add(MenuType.SubUngroup, ungroup);
            _subMenuItemList[MenuType.Group].Add(MenuType.SubDeleteGroup, deleteGroup);

            MenuItem groupMenu = new MenuItem();
            groupMenu.Header = Properties.Resources.Group;

            foreach (MenuType menuType in GetSubMenuOrderList(MenuType.Group))
            {
                if (_supportedMenuForEEditMode[_flowManager.CurrentEditMode()].Contains(menuType))
                {
                    groupMenu.Items.Add(_subMenuItemList[MenuType.Group][menuType]);

                    if (_separatorList.ContainsKey(menuType))
                    {
                        groupMenu.Items.Add(_separatorList[menuType]);
                    }
                }
            }

            return groupMenu;
        }

        private MenuItem CreateHighlightMenu()
        {
            MenuItem highlightMenu = new MenuItem();
            highlightMenu.Header = Properties.Resources.HighlightOption;

            highlightMenu.Command = HighlightCommand;

            _subMenuItemList.Add(MenuType.Highlight, new Dictionary<MenuType, MenuItem>());

            return highlightMenu;
        }

        private MenuItem CreateShowPropertiesMenu()
        {
            MenuItem showPropertiesMenu = new MenuItem();
            showPropertiesMenu.Header = Properties.Resources.ShowProperties;
            showPropertiesMenu.Command = ShowPropertiesCommand;

            _subMenuItemList.Add(MenuType.ShowProperties, new Dictionary<MenuType, MenuItem>());

            return showPropertiesMenu;
        }

        private MenuItem CreateAnnotationMenu()
        {
            //create annotation
            MenuItem newAnno = new MenuItem();
            newAnno.Header = Properties.Resources.Add;
            newAnno.Command = CreateAnnotationCommand;

            //edit annotion
            MenuItem editAnno = new MenuItem();
            // The header is chosen once at construction. A later edit-mode change does not update
            // it.
            editAnno.Header = _flowManager.IsUnnormalEditMode() ? Properties.Resources.ShowAnnotation : Properties.Resources.Edit;
            editAnno.Command = ModifyAnnotationCommand;

            //delete annotion
            MenuItem deleteAnno = new MenuItem();
            deleteAnno.Header = Properties.Resources.Delete;
            deleteAnno.Command = DeleteAnnotationCommand;

            //sub menu items
            _subMenuItemList.Add(MenuType.Annotation, new Dictionary<MenuType, MenuItem>());
            _subMenuItemList[MenuType.Annotation].Add(MenuType.SubAddAnnotation, newAnno);
            _subMenuItemList[MenuType.Annotation].Add(MenuType.SubEditAnnotation, editAnno);
            _subMenuItemList[MenuType.Annotation].Add(MenuType.SubDeleteAnnotation, deleteAnno);

            MenuItem annMenu = new MenuItem();
            annMenu.Header = Properties.Resources.Annotation;

            foreach (MenuType menuType in GetSubMenuOrderList(MenuType.Annotation))
            {
                if (_supportedMenuForEEditMode[_flowManager.CurrentEditMode()].Contains(menuType))
                {
                    annMenu.Items.Add(_subMenuItemList[MenuType.Annotation][menuType]);

                    if (_separatorList.ContainsKey(menuType))
                    {
                        annMenu.Items.Add(_separatorList[menuType]);
                    }
                }
            }

            return annMenu;
        }

        private void CreateMenuDictionary()
        {
            //route
            _menuItemList.Add(MenuType.Route, CreateRouteMenu());
            //group
            _menuItemList.Add(MenuType.Group, CreateGroupMenu());
            //highlight
            _menuItemList.Add(MenuType.Highlight, CreateHighlightMenu());
            //show properties
            _menuItemList.Add(MenuType.ShowProperties, CreateShowPropertiesMenu());
            //annotation
            _menuItemList.Add(MenuType.Annotation, CreateAnnotationMenu());
        }

        private void CreateSeparatorDictionary()
        {
            _separatorList.Add(MenuType.Route, new Separator());
            _separatorList.Add(MenuType.SubDisableRoute, new Separator());
        }

        private List<MenuType> GetMenuOrderList()
        {
            // The order list is created lazily on first use. After Dispose sets it to null, it is
            // rebuilt on the next call.
            if (_menuDefaultOrderList == null)
            {
                _menuDefaultOrderList = new List<MenuType>() 
                {
                    MenuType.Group,
                    MenuType.Annotation,
                    MenuType.Route,
                    MenuType.Highlight,
                    MenuType.ShowProperties
                };
            }

            return _menuDefaultOrderList;
        }

        private List<MenuType> GetSubMenuOrderList(MenuType menuType)
        {
            if (_subMenuDefaultOrderList == null)
            {
                _subMenuDefaultOrderList = new Dictionary<MenuType, List<MenuType>>()
                {
                    {MenuType.Annotation, new List<MenuType>(){ MenuType.SubAddAnnotation, MenuType.SubEditAnnotation, MenuType.SubDeleteAnnotation }},
                    {MenuType.Group, new List<MenuType>(){ MenuType.SubGroup, MenuType.SubUngroup, MenuType.SubDeleteGroup }},
                    {MenuType.Route, new List<MenuType>(){ MenuType.SubRoute, MenuType.SubUnroute }}
                };
            }

            if (_subMenuDefaultOrderList.ContainsKey(menuType))
            {
                return _subMenuDefaultOrderList[menuType];
            }

            // Types without submenus get a fresh empty list, so callers can iterate without a null
            // check.
            return new List<MenuType>();
        }

        private List<object> CreateContextMenuItems()
        {
            // The separators must exist before the menus are built, because the Create*Menu
            // methods check _separatorList while filling their submenus.
            CreateSeparatorDictionary();

            CreateMenuDictionary();

            List<object> contextMenuList = new List<object>();

            //context menu
            foreach (MenuType menuType in GetMenuOrderList())
            {
                // Every type in GetMenuOrderList must have been added by CreateMenuDictionary, or
                // this indexer throws.
                contextMenuList.Add(_menuItemList[menuType]);

                if (_separatorList.ContainsKey(menuType))
                {
                    contextMenuList.Add(_separatorList[menuType]);
                }
            }

            return contextMenuList;
        }

        private List<object> CreateRefRouteMenu()
        {
            List<object> contextMenuList = new List<object>();

            MenuItem subAnnoMenuItem = new MenuItem();
            subAnnoMenuItem.Header = Properties.Resources.Delete;
            subAnnoMenuItem.Command = DeleteRefRouteCommand;

            contextMenuList.Add(subAnnoMenuItem);

            return contextMenuList;
        }

        #endregion

        #region Context menu item command
        //add command
        private ICommand AddGroupCommand
        {
            get
            {
                if (_addGroupCommand == null)
                {
                    _addGroupCommand = new RelayCommand(
                        param => ExecuteAddGroupCommand(param),
                        param => CanAddGroupCommand(param));
                }

                return _addGroupCommand;
            }
        }
        private void ExecuteAddGroupCommand(object e)
        {
            //call ViewModle
            _flowManager.Parent.ExecuteAddGroupCommand(_currentOwnerObj as FlowLazyChannelVM);
        }

        private bool CanAddGroupCommand(object e)
        {
            // Can* checks guard against null _flowManager because WPF may re-query commands after
            // Dispose.
            return _flowManager != null && _flowManager.CanAddGroupCommand();
        }

        //delete member command
        private ICommand DeleteMemberCommand
        {
            get
            {
                if (_deleteMemberCommand == null)
                {
                    _deleteMemberCommand = new RelayCommand(
                        param => ExecuteDeleteMemberCommand(param),
                        param => CanDeleteMemberCommand(param));
                }

                return _deleteMemberCommand;
            }
        }

        private void ExecuteDeleteMemberCommand(object e)
        {
            //call ViewModle
            _flowManager.ExecuteDeleteMemberCommand();
        }

        private bool CanDeleteMemberCommand(object e)
        {
            return _flowManager != null && _flowManager.CanDeleteMemberCommand();
        }
        
        //delete group command
        private ICommand DeleteGroupCommand
        {
            get
            {
                if (_deleteGroupCommand == null)
                {
                    _deleteGroupCommand = new RelayCommand(
                        param => ExecuteDeleteGroupCommand(param),
                        param => CanDeleteGroupCommand(param));
                }

                return _deleteGroupCommand;
            }
        }

        private void ExecuteDeleteGroupCommand(object e)
        {
            //call ViewModle        
            _flowManager.ExecuteDeleteGroupCommand();
        }

        private bool CanDeleteGroupCommand(object e)
        {
            return _flowManager != null && _flowManager.CanDeleteGroupCommand();
        }

        private ICommand CreateRouteCommand
        {
            get
            {
                if (_createRouteCommand == null)
                {
                    _createRouteCommand = new RelayCommand(
                        param => ExecuteCreateRouteCommand(param),
                        param => CanCreateRouteCommand(param));
                }

                return _createRouteCommand;
            }
        }

        private void ExecuteCreateRouteCommand(object e)
        {
            //call ViewModle
            _flowManager.ExecuteCreateRouteCommand(_currentOwnerObj as FlowLazyChannelVM, true);
        }

        public bool CanCreateRouteCommand(object e)
        {
            if (_flowManager != null)
            {
                //if right button clicked on ref route, the createRoute menu is not visible
                if (_currentOwnerObj is FlowAbstractRouteVM)
                {
                    return false;
                }

                return _flowManager.CanCreateRouteCommand(_currentOwnerObj as FlowLazyChannelVM);
            }

            return false;
        }

        private ICommand DeleteRouteCommand
        {
            get
            {
                if (_deleteRouteCommand == null)
                {
                    _deleteRouteCommand = new RelayCommand(
                        param => ExecuteDeleteRouteCommand(param),
                        param => CanDeleteRouteCommand(param));
                }

                return _deleteRouteCommand;
            }
        }

        private void ExecuteDeleteRouteCommand(object e)
        {
            //call ViewModle
            _flowManager.ExecuteDeleteRouteCommand();
        }

        private bool CanDeleteRouteCommand(object e)
        {
            // ActiveRouteComposite is dereferenced without a null check, so it must be non-null
            // whenever the manager is set.
            return (_flowManager != null && _flowManager.ActiveRouteComposite.IsValidateDeleteRoute());
        }

        #region Highlight command

        private ICommand HighlightCommand
        {
            get
            {
                if (_highlightCommand == null)
                {
                    _highlightCommand = new RelayCommand(
                        param => ExecuteHighlightCommand(param),
                        param => CanHighlightCommand(param));
                }

                return _highlightCommand;
            }
        }

        /// <summary>
        /// ExecuteHighlightCommand
        /// </summary>
        /// <param name="e"></param>
        private void ExecuteHighlightCommand(object e)
        {
            //call ViewModle
            _flowManager.ExecuteHighlightCommand(_currentOwnerObj as IFlowHighlightable);
        }

        /// <summary>
        /// CanHighlightCommand
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CanHighlightCommand(object e)
        {
            return _flowManager != null && _flowManager.CanHighlightCommand(_currentOwnerObj as IFlowHighlightable);
        }

        #endregion Highlight command

        #region Show properties command

        //show properties command
        private ICommand ShowPropertiesCommand
        {
            get
            {
                if (_showPropertiesCommand == null)
                {
                    _showPropertiesCommand = new RelayCommand(
                        param => ExecuteShowPropertiesCommand(param),
                        param => CanShowPropertiesCommand(param));
                }

                return _showPropertiesCommand;
            }
        }
        /// <summary>
        /// ExecuteShowPropertiesCommand
        /// </summary>
        /// <param name="e"></param>
        private void ExecuteShowPropertiesCommand(object e)
        {
            _flowManager.ShowProperties();
        }

        /// <summary>
        /// CanShowPropertiesCommand
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CanShowPropertiesCommand(object e)
        {
            return _flowManager != null && _flowManager.CanShowPropertiesCommand();
        }

        #endregion

        #region Annotation command

        //create Annotation command
        public ICommand CreateAnnotationCommand
        {
            get
            {
                if (_createAnnotationCommand == null)
                {
                    _createAnnotationCommand = new RelayCommand(
                        param => ExecuteCreateAnnotationCommand(param),
                        param => CanCreateAnnotationCommand(param));
                }

                return _createAnnotationCommand;
            }
        }
        private void ExecuteCreateAnnotationCommand(object e)
        {
            _flowManager.ExecuteCreateAnnotationCommand(_currentOwnerObj as FlowLazyChannelVM);
        }

        private bool CanCreateAnnotationCommand(object e)
        {
            return _flowManager != null && _flowManager.CanCreateAnnotationCommand();
        }

        //modify Annotation command
        public ICommand ModifyAnnotationCommand
        {
            get
            {
                if (_modifyAnnotationCommand == null)
                {
                    _modifyAnnotationCommand = new RelayCommand(
                        param => ExecuteModifyAnnotationCommand(param),
                        param => CanModifyAnnotationCommand(param));
                }

                return _modifyAnnotationCommand;
            }
        }
        private void ExecuteModifyAnnotationCommand(object e)
        {
            _flowManager.ExecuteModifyAnnotationCommand(_currentOwnerObj as FlowLazyChannelVM);
        }

        private bool CanModifyAnnotationCommand(object e)
        {
            return _flowManager != null && _flowManager.CanModifyAnnotationCommand();
        }

        //delete Annotation command
        public ICommand DeleteAnnotationCommand
        {
            get
            {
                if (_deleteAnnotationCommand == null)
                {
                    _deleteAnnotationCommand = new RelayCommand(
                        param => ExecuteDeleteAnnotationCommand(param),
                        param => CanDeleteAnnotationCommand(param));
                }

                return _deleteAnnotationCommand;
            }
        }

        private void ExecuteDeleteAnnotationCommand(object e)
        {
            //call ViewModle        
            _flowManager.ExecuteDeleteAnnotationCommand();
        }

        private bool CanDeleteAnnotationCommand(object e)
        {
            return _flowManager != null && _flowManager.CanDeleteAnnotationCommand();
        }

        #endregion Annotation command

        #region Delete ref route command
        
        /// <summary>
        /// DeleteRefRouteCommand
        /// </summary>
        public ICommand DeleteRefRouteCommand
        {
            get
            {
                if (_deleteRefRouteCommand == null)
                {
                    _deleteRefRouteCommand = new RelayCommand(
                        param => ExecuteDeleteRefRouteCommand(param),
                        param => CanDeleteRefRouteCommand(param));
                }

                return _deleteRefRouteCommand;
            }
        }

        /// <summary>
        /// ExecuteDeleteRefRouteCommand
        /// </summary>
        /// <param name="e"></param>
        private void ExecuteDeleteRefRouteCommand(object e)
        {
            //call ViewModle        
            _flowManager.ExecuteDeleteRefRouteCommand();
        }

        /// <summary>
        /// CanDeleteRefRouteCommand
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CanDeleteRefRouteCommand(object e)
        {
            return _flowManager != null && _flowManager.CanDeletRefRouteCommand();
        }

        #endregion

        #region Select all member

        #endregion

        #endregion Context menu item command

        #region Supported menu

        /// <summary>
        /// InitSupportedMenu
        /// </summary>
        private void InitSupportedMenu()
        {
            InitSupportedMenuListForEEditMode();

            InitSupportedMenuForCurrentEditMode();
        }

        /// <summary>
        /// InitSupportedMenuListForEEditMode
        /// for example:
        /// In UES_MODE, Group menu is forbidden
        /// </summary>
        private void InitSupportedMenuListForEEditMode()
        {
            // Every EEditMode used by CurrentEditMode must have a key here, otherwise the lookups
            // in the Create*Menu methods and in InitSupportedMenuForCurrentEditMode throw
            // KeyNotFoundException.
            _supportedMenuForEEditMode.Add(EEditMode.Normal, new List<MenuType>());
            _supportedMenuForEEditMode.Add(EEditMode.Runtime, new List<MenuType>());
            _supportedMenuForEEditMode.Add(EEditMode.MacroRecord, new List<MenuType>());
            

            // Every MenuType value is placed in at least the Uas list, so Uas allows every entry.
            foreach (MenuType menuType in Enum.GetValues(typeof(MenuType)))
            {
                switch (menuType)
                {
                    //forbidden group operate in ues mode
                    case MenuType.Group:
                    case MenuType.SubGroup:
                    case MenuType.SubUngroup:
                    case MenuType.SubDeleteGroup:
                    //forbidden annotation operate in ues mode
                    case MenuType.SubAddAnnotation:
                    case MenuType.SubDeleteAnnotation:
                        // Group entries and add/delete annotation are allowed only in Uas.
                        // SubEditAnnotation falls to the default branch, so it stays available in
                        // Ues and Rdes.
                        _supportedMenuForEEditMode[EEditMode.Normal].Add(menuType);
                        break;
                    default:
                        _supportedMenuForEEditMode[EEditMode.Normal].Add(menuType);
                        _supportedMenuForEEditMode[EEditMode.Runtime].Add(menuType);
                        _supportedMenuForEEditMode[EEditMode.MacroRecord].Add(menuType);
                        break;
                }
            }
        }

        /// <summary>
        /// InitSupportedMenuForCurrentEditMode
        /// </summary>
        private void InitSupportedMenuForCurrentEditMode()
        {
            #region Init Supported Menu for group 
            
            //for Gating group. we do not support any menu
            _supportedMenuForCurrentEditMode.Add(FlowTypes.GatingGroup, new Dictionary<RoutableType, List<MenuType>>() 
            {
                {(RoutableType)int.MaxValue, new List<MenuType>()}
            });

            //for Input group
            _supportedMenuForCurrentEditMode.Add(FlowTypes.InputGroup, new Dictionary<RoutableType, List<MenuType>>() 
            {
                {(RoutableType)int.MaxValue , new List<MenuType>()}
            });

            //for Output group
            _supportedMenuForCurrentEditMode.Add(FlowTypes.OutputGroup, new Dictionary<RoutableType, List<MenuType>>() 
            {
                {(RoutableType)int.MaxValue , new List<MenuType>() }
            });

            //for InOut group
            _supportedMenuForCurrentEditMode.Add(FlowTypes.InOutGroup, new Dictionary<RoutableType, List<MenuType>>() 
            {
                {(RoutableType)int.MaxValue , new List<MenuType>()}
            });

            #endregion Init Supported Menu for group

            //Input
            _supportedMenuForCurrentEditMode.Add(FlowTypes.Input, new Dictionary<RoutableType, List<MenuType>>());
            // Each input routable type gets its own list, so group support can differ per type
            // through AddMenuToDic.
            foreach(RoutableType routableType in FlowFactory.Instance.GetEnumerableInputType())
            {
                _supportedMenuForCurrentEditMode[FlowTypes.Input].Add(routableType, new List<MenuType>());
            }

            //InOut
            _supportedMenuForCurrentEditMode.Add(FlowTypes.InOut, new Dictionary<RoutableType, List<MenuType>>());
            foreach (ModelResourceType modelResourceType in FlowFactory.Instance.GetEnumerableInOutType())
            {
                // InOut types come from model resource types and are converted, so the keys must
                // match the RoutableType that channels report.
                _supportedMenuForCurrentEditMode[FlowTypes.InOut].Add(FlowFactory.Instance.ChangeIntoRoutableType(modelResourceType), new List<MenuType>());
            }
            
            //Output
            _supportedMenuForCurrentEditMode.Add(FlowTypes.Output, new Dictionary<RoutableType, List<MenuType>>());
            foreach (RoutableType routableType in FlowFactory.Instance.GetEnumerableOutputType())
            {
                _supportedMenuForCurrentEditMode[FlowTypes.Output].Add(routableType, new List<MenuType>());
            }
            
            //Internal route group member
            _supportedMenuForCurrentEditMode.Add(FlowTypes.InternalRouteGroupMember, new Dictionary<RoutableType, List<MenuType>>() 
            {
                {(RoutableType)int.MaxValue , new List<MenuType>()}
            });
            
            //Internal route gating group member
            _supportedMenuForCurrentEditMode.Add(FlowTypes.InternalRouteGatingGroupMember, new Dictionary<RoutableType, List<MenuType>>() 
            {
                {(RoutableType)int.MaxValue , new List<MenuType>()}
            });
            
            //Internal route channel
            _supportedMenuForCurrentEditMode.Add(FlowTypes.InternalRouteChannel, new Dictionary<RoutableType, List<MenuType>>()
            {
                {(RoutableType)int.MaxValue , new List<MenuType>()}
            });

            //External route group group
            _supportedMenuForCurrentEditMode.Add(FlowTypes.ExternelRouteGroupGroup, new Dictionary<RoutableType, List<MenuType>>()
            {
                {(RoutableType)int.MaxValue , new List<MenuType>()}
            });

            //External route group channel
            _supportedMenuForCurrentEditMode.Add(FlowTypes.ExternalRouteGroupChannel, new Dictionary<RoutableType, List<MenuType>>()
            {
                {(RoutableType)int.MaxValue , new List<MenuType>()}
            });
            
            //add supported menu for special _editMode
            foreach (MenuType menuType in Enum.GetValues(typeof(MenuType)))
            {
                // Only entries allowed by the edit mode at construction time are copied into the
                // per-type table. A later mode change does not rebuild this table or the submenus
                // built in the constructor.
                if (_supportedMenuForEEditMode[_flowManager.CurrentEditMode()].Contains(menuType))
                {
                    switch (menuType)
                    {
                        case MenuType.Annotation:
                        case MenuType.SubAddAnnotation:
                        case MenuType.SubEditAnnotation:
                        case MenuType.SubDeleteAnnotation:
                            //for Gating group
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.GatingGroup], menuType);
                            //for InputGroup
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InputGroup], menuType);
                            //for OutputGroup
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.OutputGroup], menuType);
                            //for InOutGroup
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InOutGroup], menuType);
                            //for Input
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.Input], menuType);
                            //for InOut
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InOut], menuType);
                            //for Output
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.Output], menuType);
                            break;
                        case MenuType.Group:
                        case MenuType.SubUngroup:
                        case MenuType.SubDeleteGroup:
                            //for Gating group
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.GatingGroup], menuType);
                            //for InputGroup
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InputGroup], menuType);
                            //for OutputGroup
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.OutputGroup], menuType);
                            //for InOutGroup
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InOutGroup], menuType);
                            //for Input
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.Input], menuType);
                            //for InOut
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InOut], menuType);
                            //for Output
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.Output], menuType);
                            //for internal route group member
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InternalRouteGroupMember], menuType);
                            //for internal route gating group member
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InternalRouteGatingGroupMember], menuType);
                            break;
                        case MenuType.SubGroup:
                            //for Input
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.Input], menuType);
                            //for InOut
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InOut], menuType);
                            //for Output
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.Output], menuType);
                            break;
                        case MenuType.Route:
                        case MenuType.SubEnableRoute:
                        case MenuType.SubDisableRoute:
                        case MenuType.SubRoute:
                        case MenuType.SubUnroute:
                            //for InputGroup
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InputGroup], menuType);
                            //for OutputGroup
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.OutputGroup], menuType);
                            //for InOutGroup
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InOutGroup], menuType);
                            //for Input
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.Input], menuType);
                            //for InOut
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InOut], menuType);
                            //for Output
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.Output], menuType);
                            //for internal route
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InternalRouteChannel], menuType);
                            //for external route group
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.ExternelRouteGroupGroup], menuType);
                            //for external route channel
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.ExternalRouteGroupChannel], menuType);
                            break;
                        case MenuType.Highlight:
                        case MenuType.ShowProperties:
                            //for Gating group
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.GatingGroup], menuType); 
                            //for InputGroup
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InputGroup], menuType);
                            //for OutputGroup
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.OutputGroup], menuType);
                            //for InOutGroup
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InOutGroup], menuType);
                            //for Input
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.Input], menuType);
                            //for InOut
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InOut], menuType);
                            //for Output
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.Output], menuType);
                            //for internal
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.InternalRouteChannel], menuType);
                            //for external route channel
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.ExternalRouteGroupChannel], menuType);
                            //for external route group group
                            AddMenuToDic(_supportedMenuForCurrentEditMode[FlowTypes.ExternelRouteGroupGroup], menuType);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Add menu to routableTypeDic
        /// </summary>
        /// <param name="routableTypeDic">dictionary<RoutableType, List<MenuType>></param>
        /// <param name="menuType">MenuType</param>
        private void AddMenuToDic(Dictionary<RoutableType, List<MenuType>> routableTypeDic, MenuType menuType)
        {
            // Group-family entries are filtered per routable type: a key of int.MaxValue (group,
            // route-member and similar entries) takes every group entry, a type the factory
            // reports as group-capable takes all four, and a gating-group-only type takes just
            // Group and SubUngroup. For example, SubGroup or SubDeleteGroup never reach a
            // gating-group-only channel type.
            if (menuType == MenuType.Group || menuType == MenuType.SubGroup || menuType == MenuType.SubUngroup || menuType == MenuType.SubDeleteGroup)
            {
                foreach (KeyValuePair<RoutableType, List<MenuType>> menuDic in routableTypeDic)
                {
                    // int.MaxValue is the catch-all key used for entries that have no per-type
                    // split, so the group filter is skipped for them.
                    if ((int)menuDic.Key == int.MaxValue)//like for gating group, input group, output group, etc.
                    {
                        menuDic.Value.Add(menuType);
                    }
                    else
                    {
                        if (FlowFactory.Instance.IsGroupSupport(menuDic.Key))
                        {
                            menuDic.Value.Add(menuType);
                        }
                        else if (FlowFactory.Instance.IsGatingGroupSupport(menuDic.Key))
                        {
                            if (menuType == MenuType.Group || menuType == MenuType.SubUngroup)
                            {
                                menuDic.Value.Add(menuType);
                            }
                        }
                    }
                }
            }
            else
            {
                // Every non-group entry is added to every routable type in the dictionary, so a
                // flow type with an empty dictionary gets nothing.
                foreach (KeyValuePair<RoutableType, List<MenuType>> menuDic in routableTypeDic)
                {
                    menuDic.Value.Add(menuType);
                }
            }
        }

        #endregion Supported menu

        #region Recalculate Toshow Context Menu

        /// <summary>
        /// ShowOrCollapseContextMenu
        /// </summary>
        /// <param name="toShowingMenuItems">contextMenu show list</param>
        private void ShowOrCollapseContextMenu(List<MenuType> toShowingMenuItems)
        {
            //if the context-menu is empty, it will collapsed
            if (toShowingMenuItems.Count == 0)
            {
                // Collapsing the ContextMenu itself keeps a right-click with nothing applicable
                // from showing an empty popup.
                _objectContextMenu.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                _objectContextMenu.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// ShowOrCollpaseMenuItems
        /// </summary>
        /// <param name="toShowingMenuItems"></param>
        private void ShowOrCollapseMenuItems(List<MenuType> toShowingMenuItems)
        {
            foreach (KeyValuePair<MenuType, MenuItem> menuItem in _menuItemList)
            {
                ShowOrCollapseMenuItem(menuItem.Value, toShowingMenuItems.Contains(menuItem.Key));

                // Every top-level menu type needs a _subMenuItemList entry, even an empty one, or
                // this lookup throws. That is why Highlight, ShowProperties and SelectAllMembers
                // register empty dictionaries.
                ShowOrCollapseSubMenuItems(_subMenuItemList[menuItem.Key], toShowingMenuItems);
            }
        }

        /// <summary>
        /// ShowOrCollpseMenuItem
        /// </summary>
        /// <param name="menuItem"></param>
        /// <param name="isShowed"></param>
        private void ShowOrCollapseMenuItem(MenuItem menuItem, bool isShowed)
        {
            if (menuItem != null)
            {
                //if is showed, visible
                if (isShowed)
                {
                    menuItem.Visibility = System.Windows.Visibility.Visible;
                }
                //if not showed , collpase
                else
                {
                    menuItem.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// ShowOrCollpaseSubMenuItems
        /// </summary>
        /// <param name="subMenuItems"></param>
        /// <param name="toShowingMenuItems"></param>
        private void ShowOrCollapseSubMenuItems(Dictionary<MenuType, MenuItem> subMenuItems, List<MenuType> toShowingMenuItems)
        {
            foreach (KeyValuePair<MenuType, MenuItem> subMenuItem in subMenuItems)
            {
                ShowOrCollapseMenuItem(subMenuItem.Value, toShowingMenuItems.Contains(subMenuItem.Key));
            }
        }

        /// <summary>
        /// ShowOrCollpaseSeparator
        /// </summary>
        private void ShowOrCollapseSeparator()
        {
            //if the contextMenu has two part, show the separator between two parts
            bool isFirstPart = ((_menuItemList[MenuType.Group] != null && _menuItemList[MenuType.Group].Visibility == System.Windows.Visibility.Visible) || 
                                _menuItemList[MenuType.Annotation].Visibility == System.Windows.Visibility.Visible || 
                                _menuItemList[MenuType.Route].Visibility == System.Windows.Visibility.Visible);
            
            bool isSecondPart = (_menuItemList[MenuType.Highlight].Visibility == System.Windows.Visibility.Visible ||
                                 _menuItemList[MenuType.ShowProperties].Visibility == System.Windows.Visibility.Visible);

            bool isShowSeparator = isFirstPart && isSecondPart;
            
            // Only the Route separator is toggled here. The SubDisableRoute separator is never
            // placed, because SubDisableRoute is not in any order list.
            ShowOrCollapseSeparator(_separatorList[MenuType.Route], isShowSeparator);
        }

        /// <summary>
        /// ShowOrCollpaseSeparator
        /// </summary>
        /// <param name="separator"></param>
        /// <param name="isShowed"></param>
        private void ShowOrCollapseSeparator(Separator separator, bool isShowed)
        {
            if (separator != null)
            {
                //if is showed, visible
                if (isShowed)
                {
                    separator.Visibility = System.Windows.Visibility.Visible;
                }
                //if not showed , collpase
                else
                {
                    separator.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// CalculateToShowingMenuItems
        /// </summary>
        /// <param name="selectedChannels"></param>
        /// <param name="toShowingMenuItems"></param>
        private void CalculateToShowingMenuItems(IEnumerable<FlowLazyChannelVM> selectedChannels, List<MenuType> toShowingMenuItems)
        {
            // If the list already holds as many entries as MenuType has names, nothing more can be
            // merged, so the scan is skipped. This relies on the merge never adding duplicates.
            if (toShowingMenuItems.Count >= Enum.GetNames(typeof(MenuType)).Length)
            {
                return;
            }

            foreach (FlowLazyChannelVM channel in selectedChannels)
            {
                // Throws if a selected channel's FlowType or RoutableType was not registered in
                // InitSupportedMenuForCurrentEditMode. Each FlowType there must list every
                // routable type the factory can produce for it.
                MergeToShowingMenuItems(toShowingMenuItems, _supportedMenuForCurrentEditMode[channel.FlowType][channel.RoutableType]);
            }
        }

        /// <summary>
        /// CalculateToShowingMenuItems
        /// </summary>
        /// <param name="selectedGroups"></param>
        /// <param name="toShowingMenuItems"></param>
        private void CalculateToShowingMenuItems(IEnumerable<FlowLazyGroupVM> selectedGroups, List<MenuType> toShowingMenuItems)
        {
            if (toShowingMenuItems.Count >= Enum.GetNames(typeof(MenuType)).Length)
            {
                return;
            }

            foreach (FlowLazyGroupVM group in selectedGroups)
            {
                // Groups have no per-type table, so they always read the int.MaxValue entry of
                // their FlowType.
                MergeToShowingMenuItems(toShowingMenuItems, _supportedMenuForCurrentEditMode[group.FlowType][(RoutableType)int.MaxValue]);
            }
        }

        /// <summary>
        /// CalculateToShowingMenuItems
        /// </summary>
        /// <param name="selectedRoutes"></param>
        /// <param name="toShowingMenuItems"></param>
        private void CalculateToShowingMenuItems(IEnumerable<FlowAbstractRouteVM> selectedRoutes, List<MenuType> toShowingMenuItems)
        {
            if (toShowingMenuItems.Count >= Enum.GetNames(typeof(MenuType)).Length)
            {
                return;
            }

            foreach (FlowAbstractRouteVM flowRoute in selectedRoutes)
            {
                // Routes are also looked up under the int.MaxValue key, so any route FlowType must
                // be registered with that key.
                MergeToShowingMenuItems(toShowingMenuItems, _supportedMenuForCurrentEditMode[flowRoute.FlowType][(RoutableType)int.MaxValue]);
            }
        }

        /// <summary>
        /// MergeToShowingMenuItems
        /// </summary>
        /// <param name="currentContextMenu"></param>
        /// <param name="canAddedContextMenu"></param>
        private void MergeToShowingMenuItems(List<MenuType> currentContextMenu, List<MenuType> canAddedContextMenu)
        {
            // This merges as a union without duplicates. The visible set is everything that any
            // selected item supports, not only what all of them share.
            foreach (MenuType menuType in canAddedContextMenu)
            {
                if (!currentContextMenu.Contains(menuType))
                {
                    currentContextMenu.Add(menuType);
                }
            }
        }

        /// <summary>
        /// RecalculateVisibleOrCollpasedMenuItems
        /// </summary>
        /// <param name="toShowingMenuItems"></param>
        private void RecalculateVisibleOrCollpasedMenuItems(List<MenuType> toShowingMenuItems)
        {
            // The list is copied because the Recalculate* handlers remove entries from
            // toShowingMenuItems. Removing from the list being enumerated would throw
            // InvalidOperationException.
            List<MenuType> currentContextMenu = new List<MenuType>(toShowingMenuItems);

            foreach (MenuType menuType in currentContextMenu)
            {
                switch (menuType)
                {
                    case MenuType.Group:
                        RecalculateVisibleOrCollapsedGroupMenu(toShowingMenuItems);
                        break;
                    case MenuType.Annotation:
                        RecalculateVisibleOrCollapsedAnnotationMenu(toShowingMenuItems);
                        break;
                    case MenuType.Route:
                        RecalculateVisibleOrCollapsedRouteMenu(toShowingMenuItems);
                        break;
                    case MenuType.Highlight:
                        RecalculateVisibleOrCollapsedHighlightMenu(toShowingMenuItems);
                        break;
                    case MenuType.ShowProperties:
                        RecalculateVisibleOrCollapsedShowPropertiesMenu(toShowingMenuItems);
                        break;
                }
            }
        }

        /// <summary>
        /// RecalculateVisibleOrCollapsedGroupMenu
        /// </summary>
        /// <param name="toShowingMenuItems"></param>
        private void RecalculateVisibleOrCollapsedGroupMenu(List<MenuType> toShowingMenuItems)
        {
            // The Group parent is hidden only when none of its three commands can run. Any single
            // enabled child keeps the whole submenu visible.
            if (CanAddGroupCommand(null) || CanDeleteGroupCommand(null) || CanDeleteMemberCommand(null))
            {
                return;
            }

            toShowingMenuItems.Remove(MenuType.Group);
        }

        /// <summary>
        /// RecalculateVisibleOrCollpasedRouteMenu
        /// </summary>
        /// <param name="toShowingMenuItems"></param>
        private void RecalculateVisibleOrCollapsedRouteMenu(List<MenuType> toShowingMenuItems)
        {
            // CanCreateRouteCommand returns false when the owner is a route, so on a route only
            // Unroute can keep this menu visible.
            if (CanCreateRouteCommand(null) || CanDeleteRouteCommand(null))
            {
                return;
            }

            toShowingMenuItems.Remove(MenuType.Route);
        }

        /// <summary>
        /// RecalculateVisibleOrCollpasedAnnotationMenu
        /// </summary>
        /// <param name="toShowingMenuItems"></param>
        private void RecalculateVisibleOrCollapsedAnnotationMenu(List<MenuType> toShowingMenuItems)
        {
            if (CanCreateAnnotationCommand(null) || CanModifyAnnotationCommand(null) || CanDeleteAnnotationCommand(null))
            {
                return;
            }

            toShowingMenuItems.Remove(MenuType.Annotation);
        }

        /// <summary>
        /// RecalculateVisibleOrCollpasedHighlightMenu
        /// </summary>
        /// <param name="toShowingMenuItems"></param>
        private void RecalculateVisibleOrCollapsedHighlightMenu(List<MenuType> toShowingMenuItems)
        {
            if (CanHighlightCommand(null))
            {
                return;
            }

            toShowingMenuItems.Remove(MenuType.Highlight);
        }

        /// <summary>
        /// RecalculateVisibleOrCollpasedShowPropertiesMenu
        /// </summary>
        /// <param name="toShowingMenuItems"></param>
        private void RecalculateVisibleOrCollapsedShowPropertiesMenu(List<MenuType> toShowingMenuItems)
        {
            if (CanShowPropertiesCommand(null))
            {
                return;
            }

            toShowingMenuItems.Remove(MenuType.ShowProperties);
        }

        /// <summary>
        /// CalculateToShowingContextMenu
        /// </summary>
        internal void CalculateToShowingContextMenu()
        {
            // Order matters here. First the union of supported entries is gathered, then entries
            // whose commands cannot run are pruned, then visibility is applied. The separator
            // check reads the visibility just set, so it must come after ShowOrCollapseMenuItems.
            List<MenuType> toShowingContextMenu = new List<MenuType>();
            
            CalculateToShowingMenuItems(_flowManager.SelectedChannels.Values, toShowingContextMenu);

            CalculateToShowingMenuItems(_flowManager.SelectedGroups.Values, toShowingContextMenu);

            CalculateToShowingMenuItems(_flowManager.SelectedGatingGroups.Values, toShowingContextMenu);

            CalculateToShowingMenuItems(_flowManager.SelectedRouteGroupMembers, toShowingContextMenu);

            CalculateToShowingMenuItems(_flowManager.SelectedRoutes, toShowingContextMenu);

            CalculateToShowingMenuItems(_flowManager.SelectedRouteGroupGroups, toShowingContextMenu);

            CalculateToShowingMenuItems(_flowManager.SelectedRouteGroupChannels, toShowingContextMenu);

            RecalculateVisibleOrCollpasedMenuItems(toShowingContextMenu);

            ShowOrCollapseMenuItems(toShowingContextMenu);

            ShowOrCollapseSeparator();

            // Collapsing the whole menu when nothing is left avoids opening an empty popup.
            ShowOrCollapseContextMenu(toShowingContextMenu);
        }

        #endregion Recalculate Toshow Context Menu
    }
}
