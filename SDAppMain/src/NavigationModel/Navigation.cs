/*
 * Builds and holds the menubar, toolbar and sidebar trees of NavigationData, and searches those
 * trees. The constructor creates the three collections and calls RebuildNavigationMap, which fills
 * the menubar and toolbar and leaves the sidebar empty. A rebuild clears and refills the same
 * collection objects, so holders of a reference see the new contents through change notifications.
 * Each item's Label comes from its ENavigationItem value through EnumToString. The search helpers
 * walk the trees depth-first through each item's Children.
 */
using Common;
using Common.Attributes;
using SDAppMain.Properties;
using EvleRia.Enumerations;
using EvleRia.NavigationModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;

namespace SDAppMain.NavigationModel
{
    public class Navigation
    {
        #region Constructors
        public Navigation()
        {
            // The collections must exist before RebuildNavigationMap runs, because the rebuild
            // methods clear them and add to them.
            _menubarNavigationMap = new ObservableCollection<NavigationData>();
            _toolbarNavigationMap = new ObservableCollection<NavigationData>();
            _sidebarNavigationMap = new ObservableCollection<NavigationData>();

            RebuildNavigationMap();
        }
        #endregion

        #region Properties

        public ObservableCollection<NavigationData> SidebarNavigationMap { get { return _sidebarNavigationMap; } }
        public ObservableCollection<NavigationData> MenubarNavigationMap { get { return _menubarNavigationMap; } }
        public ObservableCollection<NavigationData> ToolbarNavigationMap { get { return _toolbarNavigationMap; } }
        #endregion

        #region Methods

        public void RebuildNavigationMap()
        {
            // Only the menubar and toolbar are rebuilt; SidebarNavigationMap keeps whatever it
            // holds.
            RebuildMenubarMap();
            RebuildToolbarMap();
        }


        public void RebuildMenubarMap()
        {
            // Clearing first makes the method repeatable: each call yields exactly the File and
            // Help sections instead of appending duplicates.
            MenubarNavigationMap.Clear();
            List<NavigationData> menu1NavItems = new List<NavigationData>()
            {                                            
                new NavigationData(ENavigationItem.NewDocument, new CommandPayload(ENavigationCommand.NewDocument), ENavigationItemControl.Default),
                new NavigationData(ENavigationItem.OpenDocument, new CommandPayload(ENavigationCommand.OpenDocument), ENavigationItemControl.Default),
                new NavigationData(ENavigationItem.Separator, new CommandPayload(ENavigationCommand.None), ENavigationItemControl.Default),
                new NavigationData(ENavigationItem.Separator, new CommandPayload(ENavigationCommand.None), ENavigationItemControl.Default),
                new NavigationData(ENavigationItem.ExitApp, new CommandPayload(ENavigationCommand.ExitApp), ENavigationItemControl.Default),
            };
            AddMenubarNavSection(Resources.Menu_File_Section, menu1NavItems);

            // CreateSubMenu labels and wraps whatever is in this list; it is passed empty here, so
            // the Language submenu is built with no children.
            List<NavigationData> subMenuNavItems = new List<NavigationData>();
            List<NavigationData> menu4NavItems = new List<NavigationData>()
            {
                new NavigationData(ENavigationItem.Help, new CommandPayload(ENavigationCommand.Help), ENavigationItemControl.Default),
                CreateSubMenu(Resources.Language, subMenuNavItems),
                new NavigationData(ENavigationItem.Separator, new CommandPayload(ENavigationCommand.None), ENavigationItemControl.Default),
                new NavigationData(ENavigationItem.About, new CommandPayload(ENavigationCommand.About), ENavigationItemControl.Default)
            };
            AddMenubarNavSection(Resources.Menu_Help_Section, menu4NavItems);
        }

        public void RebuildToolbarMap()
        {
            ToolbarNavigationMap.Clear();
            List<NavigationData> navItems = new List<NavigationData>()
            {                
                new NavigationData(ENavigationItem.NewDocument, new CommandPayload(ENavigationCommand.NewDocument), ENavigationItemControl.Default),
                new NavigationData(ENavigationItem.OpenDocument, new CommandPayload(ENavigationCommand.OpenDocument), ENavigationItemControl.Default),
            };
            AddToolbarNavSection(navItems);
        }

        /// <summary>
        /// Gives each item a label from its enum value, then wraps the items under a SubMenu node
        /// whose label is the given text.
        /// </summary>
        public NavigationData CreateSubMenu(string submenuLabel, List<NavigationData> navItems)
        {
            ObservableCollection<NavigationData> items = new ObservableCollection<NavigationData>();
            foreach (NavigationData navItem in navItems)
            {
                navItem.Label = EnumToString(navItem.NavigationItem);
                items.Add(navItem);
            }
            return new NavigationData(ENavigationItem.SubMenu, submenuLabel, items);
        }

        public void AddMenubarNavSection(string mainMenuLabel, List<NavigationData> navItems)
        {
            ObservableCollection<NavigationData> items = new ObservableCollection<NavigationData>();
            foreach (NavigationData navItem in navItems)
            {
                // A SubMenu node already carries the label given to CreateSubMenu. Re-labelling it
                // from ENavigationItem.SubMenu would replace that text with the enum's name or
                // description.
                if (navItem.NavigationItem != ENavigationItem.SubMenu)
                {
                    navItem.Label = EnumToString(navItem.NavigationItem);
                }
                items.Add(navItem);
            }
            _menubarNavigationMap.Add(new NavigationData(mainMenuLabel, items));
        }

        /// <summary>
        /// Labels items the same way as the menubar, but puts them all into a single group with a
        /// null label, appended to the toolbar map.
        /// </summary>
        public void AddToolbarNavSection(List<NavigationData> navItems)
        {
            ObservableCollection<NavigationData> items = new ObservableCollection<NavigationData>();
            foreach (NavigationData navItem in navItems)
            {
                navItem.Label = EnumToString(navItem.NavigationItem);
                items.Add(navItem);
            }
            _toolbarNavigationMap.Add(new NavigationData(null, items));
        }

        /// <summary>
        /// Scans only the top level of SidebarNavigationMap and returns the first match, or null.
        /// Nested items are not reached, unlike the overload that takes a collection.
        /// </summary>
        public NavigationData GetSideBarNavDataByNavItem(ENavigationItem item)
        {
            foreach (NavigationData navItem in SidebarNavigationMap)
            {
                if (navItem.NavigationItem == item)
                {
                    return navItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Depth-first, pre-order search: an item is tested before its Children, and the first
        /// match in that order wins, so a matching parent hides any matching descendants.
        /// </summary>
        public NavigationData GetSideBarNavDataByNavItem(ObservableCollection<NavigationData> navigationMap, ENavigationItem item)
        {
            foreach (NavigationData navItem in navigationMap)
            {
                if (navItem.NavigationItem == item)
                {
                    return navItem;
                }
                else
                {
                    NavigationData rval = GetSideBarNavDataByNavItem(navItem.Children, item);
                    if (rval != null) 
                    { 
                        return rval; 
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the first item, depth-first, whose payload is a CommandPayload with the given
        /// command. Items with another payload type, such as ViewPayload, never match, but their
        /// children are still searched. Example: searching the menubar for ENavigationCommand.About
        /// descends into the Help section and returns the About item.
        /// </summary>
        public static NavigationData GetNavDataByNavCommand(ObservableCollection<NavigationData> navigationMap, ENavigationCommand navCommand)
        {
            foreach (NavigationData navItem in navigationMap)
            {
                CommandPayload payload = navItem.Payload as CommandPayload;
                if (payload != null)
                {
                    if (payload.NavCommand == navCommand)
                    {
                        return navItem;
                    }
                }
                NavigationData rval =  GetNavDataByNavCommand(navItem.Children, navCommand);
                if (rval != null) { return rval; }
            }
            return null;
        }

        /// <summary>
        /// Uses the same depth-first order as GetSideBarNavDataByNavItem, but returns the
        /// collection that directly contains the match, together with its index there. Example:
        /// finding ENavigationItem.About in the menubar yields the Help section's child collection
        /// and index 3 (Help, Language submenu, Separator, About).
        /// </summary>
        public static NavItemIndexResult GetNavItemIndexResultByNavItem(ObservableCollection<NavigationData> navigationMap, ENavigationItem navItem)
        {
            foreach (NavigationData item in navigationMap)
            {
                if (item.NavigationItem == navItem)
                {
                    NavItemIndexResult result = new NavItemIndexResult(navigationMap, navigationMap.IndexOf(item));
                    return result;
                }
                else
                {
                    NavItemIndexResult rval = GetNavItemIndexResultByNavItem(item.Children, navItem);
                    if (rval != null) { return rval; }
                }
            }
            return null;
        }

        /// <summary>
        /// Empties all three maps without rebuilding; RebuildNavigationMap restores only the
        /// menubar and toolbar.
        /// </summary>
        public void ClearNavigationMap()
        {
            ToolbarNavigationMap.Clear();
            MenubarNavigationMap.Clear();
            SidebarNavigationMap.Clear();
        }

        /// <summary>
        /// Resolves a label by reflecting on the enum field named by value.ToString(). It returns
        /// the first LocalizableDescriptionAttribute's Description if that is non-empty, otherwise
        /// the member name. A null value gives String.Empty, as does a value whose ToString() names
        /// no field, such as an undefined number like 42 or a flag combination like "A, B".
        /// </summary>
        private string EnumToString(object value)
        {
            if (value != null)
            {
                FieldInfo enumField = value.GetType().GetField(value.ToString());
                if (enumField != null)
                {
                    LocalizableDescriptionAttribute[] attribs =
                        (LocalizableDescriptionAttribute[]) enumField.GetCustomAttributes(typeof(LocalizableDescriptionAttribute), false);
                    if (attribs.Length > 0 && !String.IsNullOrEmpty(attribs[0].Description))
                    {
                        return attribs[0].Description;
                    }
                    else
                    {
                        return value.ToString();
                    }
                }
            }
            return String.Empty ;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Rebuilds change these instances in place rather than replacing them, so the public
        /// properties expose the same objects for the whole lifetime.
        /// </summary>
        ObservableCollection<NavigationData> _sidebarNavigationMap;
        ObservableCollection<NavigationData> _menubarNavigationMap;
        ObservableCollection<NavigationData> _toolbarNavigationMap;
        #endregion
    }

}
