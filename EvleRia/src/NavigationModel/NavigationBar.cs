/*
 * Builds and drives a WPF navigation bar described by XML. BuildNavBar loads a document for the
 * current app state, and BuildNavBarFromXml turns it into a fixed-width DockPanel with a combo box
 * of panels. Choosing a combo item makes BuildPanel load that panel's XML resource and render its
 * view selectors, expanders, headers and command buttons. Every view selector is a radio button in
 * one shared group whose Tag carries a NavDataObject payload, and the static tree helpers find
 * selectors again by matching those payloads. Panel switches, view checks and command clicks are
 * reported through three events, each raised later through the dispatcher, and the last view
 * checked in each panel is remembered by panel ID until the bar is rebuilt.
 */
using Common.Helpers;
using ModelDialogs;
using Model.Interfaces;
using Slf;
using System;
using System.Collections.Generic;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using EvleRia.Enumerations;
using EvleRia.NavigationModel;
using EvleRia.NavPanels.Tools;

namespace EvleRia.NavigationModel {
    /// <summary>
    /// Most builders and selection methods touch WPF objects directly and so must run on the UI
    /// thread; only the AppState setter and BuildNavBarFromXml marshal their work themselves
    /// through Dispatcher.Invoke.
    /// </summary>
    public class NavigationBar {
        /// <summary>
        /// Every view selector joins this one radio group, so checking a view in any panel,
        /// expander or header unchecks the previous one, which is what fires Item_Unchecked and
        /// drops that button's expander highlight.
        /// </summary>
        private const string  NAVBARRADIOGROUP               = "NavBarGroup";
        /// <summary>
        /// Left padding per nesting level: a header or expander built at depth 2 gets 2 * 15 = 30
        /// units before its content.
        /// </summary>
        private const uint    NAV_INDENT                     = 15;

        /// <summary>
        /// Root panel that BuildNavBarFromXml recreates and puts into the container; every payload
        /// search starts here, so GetViewSelector returns null before the first build.
        /// </summary>
        private DockPanel     _navBarContent                 = null;
        /// <summary>
        /// Holds the panel currently rendered; BuildPanel detaches it from _selectionPanel before
        /// adding a replacement, so only one panel is shown at a time.
        /// </summary>
        private DockPanel     _panelContent                  = null;
        /// <summary>
        /// Created by BuildPanelSelector to stack the combo box above the panel content; if the XML
        /// has no PanelSelector it stays null and BuildPanel builds a panel without attaching it
        /// anywhere.
        /// </summary>
        private DockPanel     _selectionPanel                = null;
        /// <summary>
        /// The panel combo box; its SelectionChanged is the usual route into BuildPanel, and
        /// AppState, SelectPanel and Update drive it from code.
        /// </summary>
        private ComboBox      _selector                      = null;
        /// <summary>
        /// Item_Checked files each checked view under this key, so it has to be set before a
        /// panel's views get checked, which Selector_SelectionChanged does before building the
        /// panel.
        /// </summary>
        private uint          _lastSelectedPanelID           = 0;
        /// <summary>
        /// Kept so RefreshNavPanel can rebuild the same panel; BuildNavBar clears it, after which
        /// RefreshNavPanel rebuilds nothing until a panel is picked again.
        /// </summary>
        private NavPanelSelectorPayload _currentSelectedPanel = null;

        /// <summary>
        /// Remembers the last checked view per panel, keyed by the combo item's positional ID. It
        /// is null until BuildNavBarFromXml first creates it and is recreated empty on every
        /// rebuild; Item_Checked writes it and the restore queued by Selector_SelectionChanged
        /// reads it.
        /// </summary>
        private Dictionary<uint, NavSelectAddress> _selectedViewsByPanel = null;

        private IKernelManager         _kernelMgr   = null;
        /// <summary>
        /// Zero means no state yet; BuildNavBar skips loading while it stays zero.
        /// </summary>
        private ENavAppState           _appState    = 0;
        private ContentControl         _navBarContainer = null;

        /// <summary>
        /// Leaves the kernel manager unset; BuildNavBar does nothing until KernelMgr is assigned.
        /// </summary>
        public NavigationBar(ContentControl navBarContainer) {
            this._navBarContainer = navBarContainer;
        }

        /// <summary>
        /// Stores the kernel manager that BuildNavBar and BuildPanel need to load and expand the
        /// navigation XML.
        /// </summary>
        public NavigationBar(TNKernelManager.KernelMgr kernelMgr, ContentControl navBarContainer) {
            this._kernelMgr = kernelMgr;
            this._navBarContainer = navBarContainer;
        }

        public IKernelManager KernelMgr {
            get { return this._kernelMgr; }
            set { this._kernelMgr = value; }
        }

        public ENavAppState AppState {
            get { return this._appState; }
            set {
                this._appState = value;
                // BuildNavBarFromXml waits on Dispatcher.Invoke, so the new combo box already
                // exists when the block below searches it.
                BuildNavBar();

                // Send priority with Invoke runs this block before the setter returns, after the
                // rebuild, and ahead of anything already queued at normal priority.
                Application.Current.Dispatcher.Invoke(new Action(() => {
                    // move to the first enabled item
                    if (this._selector != null) {
                        // Selecting the first enabled item, which is the first one that is neither
                        // header nor separator, changes the new combo box's selection and so runs
                        // Selector_SelectionChanged, which builds that panel synchronously and
                        // queues its view restore.
                        foreach (ComboBoxItem item in _selector.Items) {
                            if (item.IsEnabled) {
                                this._selector.SelectedItem = item;
                                break;
                            }
                        }
                    }
                    // When going to app state 'Start' select the Select view
                    if (this._appState == ENavAppState.Start) {
                        // SelectViewSelector records Select for the current panel synchronously
                        // through Item_Checked, so the restore that Selector_SelectionChanged
                        // queued at Normal priority later reselects it instead of falling back to
                        // the default chain; nothing is selected if that selector is absent or
                        // disabled.
                        var args = new NavSelectAddress(EViewID.Select, null);
                        this.SelectViewSelector(args);
                    }
                }), System.Windows.Threading.DispatcherPriority.Send, null);
            }
        }

        /// <summary>
        /// Changing this does not move an existing bar; the next BuildNavBarFromXml puts its new
        /// root into whatever container is set at that time.
        /// </summary>
        public ContentControl NavBarContainer {
            get { return this._navBarContainer; }
            set { this._navBarContainer = value; }
        }

        /// <summary>
        /// Reacts to a panel pick: it records the panel, rebuilds its content synchronously, then
        /// queues two Normal-priority actions that run in order after this handler returns, first
        /// the WorkflowSelectionChangedEvent with the panel ID and then the restore of the
        /// remembered or default view. The event args are not read, so Update passes null.
        /// </summary>
        private void Selector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            var tagObject = (sender as System.Windows.Controls.ComboBox).SelectedItem as ComboBoxItem;
            var navDataObj = tagObject.Tag as NavDataObject;
            // An item whose Label or Url could not be read in BuildPanelSelector has no Tag, and
            // choosing it throws here instead of building a panel.
            if (navDataObj == null) {
                throw new Exception("NavDataObject is null");
            }
            var payload = navDataObj.SelectorPayload as NavPanelSelectorPayload;
            if (payload == null) {
                throw new Exception("PanelSelectorPayload is null");
            }
            _currentSelectedPanel = payload; // Save off the current panel in case we need to rebuild a newer version of the panel if switching firmware.
            // Set before BuildPanel and the queued restore, since any view checked from here on is
            // filed under this ID.
            this._lastSelectedPanelID = payload.ID;
            BuildPanel(payload);

            if (this.WorkflowSelectionChangedEvent != null) {
                Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                    this.WorkflowSelectionChangedEvent(payload.ID);
                }), System.Windows.Threading.DispatcherPriority.Normal, null);
            }

            // A remembered address is tried first; SelectViewSelector returns false when that
            // selector no longer exists or is disabled, for example because its required state is
            // off, and then the default chain ProjectProperties, OnlineNetwork, Select is used.
            Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                if (this._selectedViewsByPanel.ContainsKey(this._lastSelectedPanelID)) {
                    if (!SelectViewSelector(this._selectedViewsByPanel[this._lastSelectedPanelID]))
                        SelectDefaultView();
                } else {
                    SelectDefaultView();
                }
            }), System.Windows.Threading.DispatcherPriority.Normal, null);
        }

        /// <summary>
        /// Runs when a view radio button becomes checked, or directly from SelectViewSelector when
        /// the selector was already checked. It queues ViewSelectionChangedEvent, overwrites the
        /// remembered view for the current panel at once, and for configuration views queues an
        /// update of the expander highlights.
        /// </summary>
        private void Item_Checked(object sender, RoutedEventArgs e) {
            RadioButton rb = sender as RadioButton;
            if (rb != null) {
                var navDataObj = rb.Tag as NavDataObject;
                if (navDataObj == null) {
                    throw new Exception("NavDataObject is null");
                }
                var selectorPayload = navDataObj.SelectorPayload;
                var payload = selectorPayload as NavViewSelectorPayload;
                if (payload == null) {
                    throw new Exception("NavViewSelectorPayload is null");
                }
                if (payload != null) {
                    if (this.ViewSelectionChangedEvent != null) {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                            this.ViewSelectionChangedEvent(payload);
                        }), System.Windows.Threading.DispatcherPriority.Normal, null);
                    }
                    // Remove before Add replaces any earlier entry for this panel, since
                    // Dictionary.Add throws on a duplicate key.
                    if (this._selectedViewsByPanel.ContainsKey(_lastSelectedPanelID))
                        this._selectedViewsByPanel.Remove(_lastSelectedPanelID);
                    this._selectedViewsByPanel.Add(_lastSelectedPanelID, new NavSelectAddress(NavViewPayloadToNavSelectAddress(payload)));
                    // Only configuration views highlight their enclosing expander; Input priority
                    // is lower than Normal, so this runs after the Normal-priority work already
                    // queued.
                    if (payload.ViewID == EViewID.Configuration) {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                            Expander expander = null;
                            List<Expander> allExpanders = new List<Expander>();
                            // All expanders are reset first, so at most the one containing this
                            // selector stays highlighted.
                            FindAllVisualChildrenOfType<Expander>(this._navBarContent, ref allExpanders);

                            foreach (Expander ex in allExpanders) {
                                HighlightExpander(ex, false);
                            }

                            // A selector that sits in no expander leaves every expander
                            // unhighlighted.
                            expander = FindParentExpander(rb);
                            if (expander != null)
                                HighlightExpander(expander, true);
                        }), System.Windows.Threading.DispatcherPriority.Input, null);
                    }
                }
            }
        }

        /// <summary>
        /// Fires for the previously checked button when another button in the group is checked,
        /// including through SetViewSelector, which detaches only Checked; it removes that button's
        /// expander highlight.
        /// </summary>
        private void Item_Unchecked(object sender, RoutedEventArgs e) {
            RadioButton rb = sender as RadioButton;
            if (rb != null) {
                Expander expander = FindParentExpander(rb);
                if (expander != null)
                    HighlightExpander(expander, false);
            }
        }

        /// <summary>
        /// Swaps between two application-resource styles; BuildExpander starts every expander on
        /// NavExpanderStyle, the unhighlighted one.
        /// </summary>
        private void HighlightExpander(Expander expander, bool higlight) {
            ResourceDictionary resources = Application.Current.Resources;
            if (higlight) expander.Style = (Style)resources["NavExpanderHighlightStyle"];
            else expander.Style = (Style)resources["NavExpanderStyle"];
        }

        /// <summary>
        /// Only menu items whose command and IDs all parsed are tagged and wired to this handler;
        /// the event is queued at Normal priority, so subscribers run after the click handling has
        /// returned.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e) {
            MenuItem menuItem = sender as MenuItem;
            if (menuItem != null) {
                if (menuItem.Tag is NavCommandPayload payload) {
                    if (this.NavCommandEvent != null) {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                            this.NavCommandEvent(payload);
                        }), System.Windows.Threading.DispatcherPriority.Normal, null);
                    }
                }
            }
        }

        /// <summary>
        /// CreateButton tags and wires every button, even when its attributes only partly parsed,
        /// so the payload here can carry the Null command and zero IDs.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e) {
            Button button = sender as Button;
            if (button != null) {
                if (button.Tag is NavCommandPayload payload) {
                    if (this.NavCommandEvent != null) {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                            this.NavCommandEvent(payload);
                        }), System.Windows.Threading.DispatcherPriority.Normal, null);
                    }
                }
            }
        }

        private Expander FindParentExpander(FrameworkElement element) {
            return FindParent<Expander>(element);
        }

        /// <summary>
        /// Walks visual parents until an object whose runtime type is exactly T; a subclass of T
        /// does not match, and the result is null once the top of the tree is passed.
        /// </summary>
        static public T FindParent<T>(DependencyObject item) where T : DependencyObject {
            DependencyObject obj = item;
            while (obj != null && obj.GetType() != typeof(T)) {
                obj = VisualTreeHelper.GetParent(obj);
            }

            return obj as T;
        }

        /// <summary>
        /// Reapplies connection, firmware, project and live-value state without raising view
        /// events: it rebuilds the remembered panel (nothing if none), enables or disables
        /// selectors by their required state, then checks the given view silently. The enabling has
        /// to come before the check, because SetViewSelector skips disabled selectors; a null
        /// selectedView skips everything.
        /// </summary>
        public void RefreshNavPanel(NavViewSelectorPayload selectedView, bool isConnected,
                                    bool hasCompatibleFirmware, bool hasProject, bool hasLiveValues) {
            if (selectedView != null) {
                _navBarContent.Background = (Brush)Application.Current.Resources["Navigation.Static.BackgroundBrush"];
                BuildPanel(_currentSelectedPanel); // Rebuild the current panel to pick up any new sub panels or product features.
                SetViewSelectorEnabled(EViewRequiredState.Connected, isConnected);
                SetViewSelectorEnabled(EViewRequiredState.CompatibleFirmware, hasCompatibleFirmware);
                SetViewSelectorEnabled(EViewRequiredState.Project, hasProject);
                SetViewSelectorEnabled(EViewRequiredState.Live, hasLiveValues);
                SetViewSelector(NavViewPayloadToNavSelectAddress(selectedView));
            }
        }

        /// <summary>
        /// Raised through the dispatcher with the payload of the checked view selector, including
        /// any audit payload that SelectViewSelector copied onto it.
        /// </summary>
        public delegate void ViewSelectionChangedDelegate(NavViewSelectorPayload payload);
        public event ViewSelectionChangedDelegate ViewSelectionChangedEvent;

        /// <summary>
        /// Raised through the dispatcher with the command payload of a clicked context-menu item or
        /// extended-item button.
        /// </summary>
        public delegate void NavCommandDelegate(NavCommandPayload payload);
        public event NavCommandDelegate NavCommandEvent;

        /// <summary>
        /// Raised through the dispatcher with the 1-based positional ID of the chosen combo item.
        /// </summary>
        public delegate void WorkflowSelectionChangedDelegate(uint panelSelectorID);
        public event WorkflowSelectionChangedDelegate WorkflowSelectionChangedEvent;

        /// <summary>
        /// Rebuilds the current panel after a model change while keeping the user's place. The
        /// checked view is read first, because rebuilding replaces the radio buttons, then the
        /// panel selection is replayed and either the newly added configuration or the earlier view
        /// is checked. That synchronous check records its address in _selectedViewsByPanel, so the
        /// restore queued by Selector_SelectionChanged later lands on the same view rather than on
        /// the default.
        /// </summary>
        public void Update(ModelChangedPayload payload) {
            RadioButton rb = FindSelectedView<RadioButton>(this._navBarContent);
            NavViewSelectorPayload selectedView = null;
            if (rb != null) {
                var navDataObj = rb.Tag as NavDataObject;
                if (navDataObj == null) {
                    throw new Exception("NavDataObject is null");
                }
                var selectorPayload = navDataObj.SelectorPayload;
                selectedView = selectorPayload as NavViewSelectorPayload;
                if (selectedView == null) {
                    throw new Exception("NavViewSelectorPayload is null");
                }
            }
            if (_selector != null)
                Selector_SelectionChanged(_selector, null);

            if (payload.Action == EChangeAction.Add) {
                // Focus on newly created config.
                SelectViewSelector(new NavSelectAddress(EViewID.Configuration, payload.RoomID, payload.SubroomID, payload.ConfigID));
            } else if (selectedView != null) {
                NavSelectAddress payloadView = this.NavViewPayloadToNavSelectAddress(selectedView);
                SelectViewSelector(payloadView);
            }
        }
        /// <summary>
        /// Reduces a view payload to its view ID plus room, subroom and config args, each 0 when
        /// absent; args RoomID "3" and ConfigID "7" give room 3, subroom 0, config 7.
        /// </summary>
        public NavSelectAddress NavViewPayloadToNavSelectAddress(NavViewSelectorPayload viewPayload) {
            EViewID viewID = viewPayload.ViewID;
            uint roomID = GetRoomIdFromArgs(viewPayload.Args);
            uint subroomID = GetSubroomIdFromArgs(viewPayload.Args);
            uint configID = GetConfigIdFromArgs(viewPayload.Args);
            return new NavSelectAddress(viewID, roomID, subroomID, configID);
        }

        /// <summary>
        /// Returns the first enabled combo item whose panel payload has this ID, or null. IDs count
        /// up from 1 over the readable PanelSelectorItems in XML order, so after a rebuild an ID
        /// names whatever item now sits in that position.
        /// </summary>
        public ComboBoxItem GetViewSelectorByID(uint id) {
            if (this._selector != null) {
                foreach (ComboBoxItem item in this._selector.Items) {
                    if (item.IsEnabled) {
                        var navDataObj = item.Tag as NavDataObject;
                        if (navDataObj != null) {
                            var payload = navDataObj.SelectorPayload as NavPanelSelectorPayload;
                            if (payload != null && payload.ID == id) {
                                return item;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Setting SelectedItem raises SelectionChanged only when it differs from the current item,
        /// so selecting the panel already shown returns true without rebuilding it.
        /// </summary>
        public bool SelectPanel(uint id) {
            var view = GetViewSelectorByID(id);
            if (view != null) {
                _selector.SelectedItem = view;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the enabled selector at this address and returns whether it ends up checked,
        /// false when none matches. The address's audit payload is first copied onto the selector's
        /// view payload so the event carries it. An already checked selector would not raise
        /// Checked again, so Item_Checked is called directly to re-announce the view; a disabled
        /// match is left alone and its current state returned.
        /// </summary>
        public bool SelectViewSelector(NavSelectAddress selectPayload) {

            RadioButton selector = GetViewSelector(selectPayload);

            if (selector != null && selector.IsEnabled) {
                var navDataObject = selector.Tag as NavDataObject;
                if (navDataObject != null) {
                    var payload = navDataObject.SelectorPayload as NavViewSelectorPayload;
                    if (payload != null) {
                        payload.NavFileAuditPayload = selectPayload.NavFileAuditPayload;
                    }
                }

                if (selector.IsChecked == true) {
                    Item_Checked(selector, new RoutedEventArgs());
                } else {
                    selector.IsChecked = true;
                }
            }

            return selector != null ? selector.IsChecked == true : false;
        }

        /// <summary>
        /// Uses the same lookup and return value as SelectViewSelector, but Checked is detached
        /// around the assignment, so no ViewSelectionChangedEvent, no remembered-view update and no
        /// highlight follow. Unchecked stays attached, so the previously checked selector still
        /// loses its expander highlight.
        /// </summary>
        public bool SetViewSelector(NavSelectAddress selectPayload) {
            RadioButton selector = GetViewSelector(selectPayload);
            if (selector != null && selector.IsEnabled) {
                selector.Checked -= Item_Checked;
                selector.IsChecked = true;
                selector.Checked += Item_Checked;
            }

            return selector != null ? selector.IsChecked == true : false;
        }

        /// <summary>
        /// Each fallback step runs only when the previous selector was missing or disabled.
        /// </summary>
        public void SelectDefaultView() {
            NavSelectAddress viewInfo = new NavSelectAddress(EViewID.ProjectProperties);

            bool viewFound = false;

            viewFound = SelectViewSelector(viewInfo);

            if (!viewFound) {
                viewInfo = new NavSelectAddress(EViewID.OnlineNetwork);
                viewFound = SelectViewSelector(viewInfo);
            }

            if (!viewFound)
                SelectViewSelector(new NavSelectAddress(EViewID.Select));
        }

        /// <summary>
        /// Affects only the first selector matching the address in depth-first order.
        /// </summary>
        public void SetViewEnabled(NavSelectAddress selectPayload, bool isEnabled) {
            RadioButton rb = GetViewSelector(selectPayload);
            if (rb != null) {
                rb.IsEnabled = isEnabled;
            }
        }

        public RadioButton GetViewSelector(NavSelectAddress selectPayload) {
            if (this._navBarContent != null) {
                return FindVisualChildByPayload<RadioButton>(this._navBarContent, selectPayload);
            }
            return null;
        }

        /// <summary>
        /// Enables or disables every element in the bar whose view payload requires this state,
        /// whatever its control type.
        /// </summary>
        public void SetViewSelectorEnabled(EViewRequiredState requiredState, bool isEnabled) {
            SetVisualChildrenIsEnabledByViewRequiredState<RadioButton>(this._navBarContent, requiredState, isEnabled);
        }

        public static void DegugVisualTree<T>(DependencyObject parent) where T : DependencyObject {
            if (parent is ScrollViewer) {
                parent = (DependencyObject)((ScrollViewer)parent).Content;
            }
            else if (parent is HeaderedContentControl) {
                parent = (DependencyObject)((HeaderedContentControl)parent).Content;
            }
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++) {
                FrameworkElement v = VisualTreeHelper.GetChild(parent, i) as FrameworkElement;
                if (v != null) {
                    var navDataObj = v.Tag as NavDataObject;
                    if (navDataObj != null) {
                        var payload = navDataObj.SelectorPayload as NavViewSelectorPayload;
                    }
                    DegugVisualTree<T>(v);
                }
            }
        }

        /// <summary>
        /// Depth-first walk that, like the other static helpers here, steps straight into the
        /// Content of a ScrollViewer or HeaderedContentControl (Expander derives from it) instead
        /// of walking its template, so the panels nested inside are searched while header contents
        /// are not visited.
        /// </summary>
        public static void SetVisualChildrenIsEnabledByViewRequiredState<T>(DependencyObject parent, EViewRequiredState requiredState, bool isEnabled)
            where T : DependencyObject {
            if (parent is ScrollViewer) {
                parent = (DependencyObject)((ScrollViewer)parent).Content;
            }
            else if (parent is HeaderedContentControl) {
                parent = (DependencyObject)((HeaderedContentControl)parent).Content;
            }
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++) {
                FrameworkElement v = VisualTreeHelper.GetChild(parent, i) as FrameworkElement;
                if (v != null) {
                    var navDataObj = v.Tag as NavDataObject;
                    if (navDataObj != null) {
                        var payload = navDataObj.SelectorPayload as NavViewSelectorPayload;
                        if (payload != null) {
                            if(payload.ViewRequiredState == requiredState)
                                v.IsEnabled = isEnabled;
                        }
                    }
                    // Recursion continues below a matching element, so selectors nested under it
                    // are updated too.
                    SetVisualChildrenIsEnabledByViewRequiredState<T>(v, requiredState, isEnabled);
                }
            }
        }

        /// <summary>
        /// Returns the first element, depth first in child order, whose view payload has the
        /// address's view ID and whose room, subroom and config args equal the address's. Missing
        /// args read as 0, so an address with all three at 0 matches a selector carrying none of
        /// those args. A match that is not a T comes back as null through the as cast.
        /// </summary>
        public static T FindVisualChildByPayload<T>(DependencyObject parent, NavSelectAddress selectPayload) where T : DependencyObject {
            if (parent is ScrollViewer) {
                parent = (DependencyObject)((ScrollViewer)parent).Content;
            }
            else if (parent is HeaderedContentControl) {
                parent = (DependencyObject)((HeaderedContentControl)parent).Content;
            }
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++) {
                FrameworkElement v = VisualTreeHelper.GetChild(parent, i) as FrameworkElement;
                if (v != null) {
                    var navDataObj = v.Tag as NavDataObject;
                    if (navDataObj != null) {
                        var payload = navDataObj.SelectorPayload as NavViewSelectorPayload;
                        if (payload != null && payload.ViewID == selectPayload.ViewID
                            && selectPayload.RoomID == GetRoomIdFromArgs(payload.Args)
                            && selectPayload.SubroomID == GetSubroomIdFromArgs(payload.Args)
                            && selectPayload.ConfigID == GetConfigIdFromArgs(payload.Args)) {
                            return v as T;
                        }
                    }
                    T vChild = FindVisualChildByPayload<T>(v, selectPayload);
                    if (vChild != null) return vChild;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first checked RadioButton met depth first, or null when none is checked.
        /// </summary>
        public static T FindSelectedView<T>(DependencyObject parent) where T : DependencyObject {
            if (parent is ScrollViewer) {
                parent = (DependencyObject)((ScrollViewer)parent).Content;
            }
            else if (parent is HeaderedContentControl) {
                parent = (DependencyObject)((HeaderedContentControl)parent).Content;
            }
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++) {
                FrameworkElement v = VisualTreeHelper.GetChild(parent, i) as FrameworkElement;
                if (v != null) {
                    RadioButton rb = v as RadioButton;
                    if (rb != null) {
                        if(rb.IsChecked == true) return v as T;
                    }
                    T vChild = FindSelectedView<T>(v);
                    if (vChild != null) return vChild;
                }
            }
            return null;
        }

        /// <summary>
        /// Appends every element whose runtime type is exactly T, depth first, creating the list
        /// when null; the list is never cleared, so repeated calls with one list accumulate.
        /// </summary>
        public static void FindAllVisualChildrenOfType<T>(DependencyObject parent, ref List<T> output) where T : DependencyObject {
            if (output == null) {
                output = new List<T>();
            }
            if (parent is ScrollViewer) {
                parent = (DependencyObject)((ScrollViewer)parent).Content;
            }
            else if (parent is HeaderedContentControl) {
                parent = (DependencyObject)((HeaderedContentControl)parent).Content;
            }
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++) {
                FrameworkElement v = VisualTreeHelper.GetChild(parent, i) as FrameworkElement;
                if (v != null) {
                    if (typeof(T) == v.GetType()) {
                        output.Add(v as T);
                    }
                    FindAllVisualChildrenOfType<T>(v, ref output);
                }
            }
        }

        /// <summary>
        /// Returns the first RoomID arg converted with Convert.ToUInt32, or 0 when there is none;
        /// "12" gives 12, while non-numeric or negative text throws.
        /// </summary>
        static uint GetRoomIdFromArgs(List<NavArg> args) {
            uint roomId = 0;
            foreach (NavArg navArg in args) {
                if (navArg.ArgType == ENavArgType.RoomID) {
                    roomId = Convert.ToUInt32(navArg.ArgValue);
                    break;
                }
            }
            return roomId;
        }
        /// <summary>
        /// Same rule as GetRoomIdFromArgs, applied to the first SubroomID arg.
        /// </summary>
        static uint GetSubroomIdFromArgs(List<NavArg> args) {
            uint subroomId = 0;
            foreach (NavArg navArg in args) {
                if (navArg.ArgType == ENavArgType.SubroomID) {
                    subroomId = Convert.ToUInt32(navArg.ArgValue);
                    break;
                }
            }
            return subroomId;
        }
        /// <summary>
        /// Same rule as GetRoomIdFromArgs, applied to the first ConfigID arg.
        /// </summary>
        static uint GetConfigIdFromArgs(List<NavArg> args) {
            uint configId = 0;
            foreach (NavArg navArg in args) {
                if (navArg.ArgType == ENavArgType.ConfigID) {
                    configId = Convert.ToUInt32(navArg.ArgValue);
                    break;
                }
            }
            return configId;
        }

        /// <summary>
        /// Loads the navigation XML for the current state through XMLNavigation and rebuilds the
        /// whole bar from it; nothing happens while the state is 0 or no kernel manager is set.
        /// </summary>
        public void BuildNavBar() {
            if (this._appState != 0 && this.KernelMgr != null) {
                // Clear out this._currentSelectedPanel in case there have been structural 
                // changes that would affect the currently selected panel.
                this._currentSelectedPanel = null;
                XmlDocument doc = XMLNavigation.LoadNavigation(this.KernelMgr, this._appState);
                BuildNavBarFromXml(doc);
            }
        }

        /// <summary>
        /// Replaces the whole bar. The remembered views are reset before the dispatcher call, and
        /// the UI work runs synchronously through Invoke, so the new controls exist when this
        /// returns; the old radio buttons and their check state go away with the old root.
        /// </summary>
        public void BuildNavBarFromXml(XmlDocument doc) {
            _selectedViewsByPanel = new Dictionary<uint, NavSelectAddress>();

            Application.Current.Dispatcher.Invoke(new Action(() => {

                this._navBarContent = new DockPanel();
                this._navBarContent.Background = (Brush)Application.Current.Resources["Navigation.Static.BackgroundBrush"];
                Brush accentBrush = (Brush)Application.Current.Resources["TabItem.Hot.Edge.Brush"];

                // The bar is set to 90 wide on every rebuild, whatever width the container had.
                this.NavBarContainer.Width = 90d;
                this.NavBarContainer.Content = this._navBarContent;
                //Add navigation bar accent
                Border navBarAccent = new Border() {
                    Height = 4,
                    Background = accentBrush
                };
                // Added first with Dock.Top so it sits above every section; all later children
                // also dock to the top and stack in document order.
                DockPanel.SetDock(navBarAccent, Dock.Top);
                this._navBarContent.Children.Add(navBarAccent);

                // Enumerating DocumentElement visits its child nodes; a PanelSelector becomes the
                // combo box section and any other node goes through RecursiveBuildPanel at depth
                // 0, which skips names it does not know.
                foreach (XmlNode node in doc.DocumentElement) {
                    switch (node.Name) {
                        case "PanelSelector":
                            var _layout = BuildPanelSelector(node);
                            DockPanel.SetDock(_layout, Dock.Top);
                            this._navBarContent.Children.Add(_layout);
                            break;
                        default:
                            RecursiveBuildPanel(node, this._navBarContent, 0);
                            break;
                    }
                }
            }), System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// Creates a fresh selection panel and combo box, replacing the fields. Each
        /// PanelSelectorItem takes an ID from 1 upward only after its Label and Url are read, so an
        /// item missing either is still added and enabled but untagged and uses no ID: for A, B
        /// without Url, C the IDs are 1, none, 2. Headers and separators are disabled, so users
        /// cannot pick them and AppState and GetViewSelectorByID pass over them; unknown child
        /// names are ignored.
        /// </summary>
        public FrameworkElement BuildPanelSelector(XmlNode node) {
            this._selectionPanel = new DockPanel();
            this._selector = new ComboBox() {
                Style = (Style)Application.Current.Resources["NavigationPanelSelectorStyle"]
            };
            DockPanel.SetDock(this._selector, Dock.Top);
            this._selectionPanel.Children.Add(this._selector);
            // The handler is attached once per new combo box; the previous combo box is dropped
            // with the previous root.
            this._selector.SelectionChanged += Selector_SelectionChanged;

            ComboBoxItem selectorItem;
            uint id = 1;
            foreach (XmlNode childNode in node.ChildNodes) {
                switch (childNode.Name) {
                    case "PanelSelectorItem":
                        selectorItem = new ComboBoxItem();
                        try {
                            selectorItem.Content = childNode.Attributes["Label"].Value;
                            string url = childNode.Attributes["Url"].Value;
                            selectorItem.Tag = new NavDataObject(new NavPanelSelectorPayload(id++, url));
                        } catch (Exception) {
                        }
                        this._selector.Items.Add(selectorItem);
                        break;
                    case "PanelSelectorHeader":
                        selectorItem = new ComboBoxItem();
                        selectorItem.IsEnabled = false;
                        try {
                        selectorItem.Content = childNode.Attributes["Label"].Value;
                        } catch (Exception) {
                        }
                        this._selector.Items.Add(selectorItem);
                        break;
                    case "PanelSelectorSeparator":
                        selectorItem = new ComboBoxItem();
                        selectorItem.HorizontalContentAlignment = HorizontalAlignment.Stretch;
                        Separator separator = new Separator();
                        separator.Width = 100;
                        selectorItem.Content = separator;
                        selectorItem.IsEnabled = false;
                        this._selector.Items.Add(selectorItem);
                        break;
                }
            }

            return this._selectionPanel;
        }

        /// <summary>
        /// Replaces the shown panel: the old content is detached, the panel resource named by
        /// payload.URL and the shared views resource are loaded from this assembly's manifest,
        /// XMLNavigation expands the panel document using the kernel manager and views, and the
        /// result is rendered at depth 0. Any exception, such as a missing resource or bad XML, is
        /// caught and dropped, leaving the panel area empty or partly built because the old content
        /// is already gone. A null payload does nothing.
        /// </summary>
        public void BuildPanel(NavPanelSelectorPayload payload) {
            if (payload == null) return;

            if (this._panelContent != null && this._selectionPanel != null) {
                this._selectionPanel.Children.Remove(this._panelContent);
            }

            try {
                XmlDocument docNav = new XmlDocument();
                XmlDocument docViews = new XmlDocument();

                Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                docNav.Load(assembly.GetManifestResourceStream(payload.URL));
                docViews.Load(assembly.GetManifestResourceStream("EvleRia.NavPanels.Views.xml"));

                XMLNavigation.RecursiveExpandNode(docNav.DocumentElement, _kernelMgr, docViews);

                this._panelContent = new DockPanel();
                // Without a selection panel the content is built but attached to nothing.
                if (this._selectionPanel != null) {
                    DockPanel.SetDock(this._panelContent, Dock.Top);
                    this._selectionPanel.Children.Add(this._panelContent);
                }

                RecursiveBuildPanel(docNav.DocumentElement, this._panelContent, 0);

            } catch (Exception) {
            }
        }

        /// <summary>
        /// Dispatches one XML element by name to its builder and skips unknown names, including
        /// comment and text nodes. Navigation is a transparent wrapper whose children go to the
        /// same parent at the same depth; Rooms adds an auto-scrolling ScrollViewer with an inner
        /// DockPanel and builds its children there, also without adding depth. Builders that nest
        /// raise the depth themselves.
        /// </summary>
        public void RecursiveBuildPanel(XmlNode node, Panel parent, uint recursionLevel) {

            switch (node.Name) {
                case "Navigation":
                    foreach (XmlNode childNode in node.ChildNodes) {
                        RecursiveBuildPanel(childNode, parent, recursionLevel);
                    }
                    break;
                case "Rooms":
                    var scroller = new ScrollViewer() {
                        VerticalScrollBarVisibility = ScrollBarVisibility.Auto
                    };
                    DockPanel.SetDock(scroller, Dock.Top);
                    var rooms = new DockPanel();
                    DockPanel.SetDock(rooms, Dock.Top);
                    scroller.Content = rooms;
                    parent.Children.Add(scroller);
                    parent = rooms; //jump by reference
                    foreach (XmlNode childNode in node.ChildNodes) {
                        RecursiveBuildPanel(childNode, parent, recursionLevel);
                    }
                    break;
                case "ViewSelector":
                    BuildViewSelector(node, parent, recursionLevel);
                    break;
                case "Expander":
                    BuildExpander(node, parent, recursionLevel);
                    break;
                case "ContentHeader":
                    BuildContentHeader(node, parent, recursionLevel);
                    break;
                case "FooterContentHeader":
                    BuildFooterContentHeader(node, parent, recursionLevel);
                    break;
                case "ProductHeader":
                    BuildProductHeader(node, parent, recursionLevel);
                    break;
                case "TitleHeader":
                    BuildTitleHeader(node, parent, recursionLevel);
                    break;
                case "BoldLine":
                    BuildBoldLine(node, parent, recursionLevel);
                    break;
                case "DoubleLine":
                    BuildDoubbleLine(node, parent, recursionLevel);
                    break;
            }
        }
        /// <summary>
        /// Builds one radio-button view selector and adds it to parent. Its content is a Grid whose
        /// first star-width column holds the icon and/or label, with each ExtendedItem adding an
        /// auto-width column to the right. The Tag, holding view ID, required state, view and
        /// view-model types, args and the context-selector flag, is set last after all children are
        /// read, and is what every lookup in this class matches.
        /// </summary>
        public void BuildViewSelector(XmlNode node, Panel parent, uint depth) {
            // initial values.
            EViewID viewID = EViewID.Null;
            EViewRequiredState requiredState = EViewRequiredState.None;
            bool useContextSelector = false;
            Type view = typeof(object);
            Type viewModel = typeof(object);
            List<NavArg> args = new List<NavArg>();

            RadioButton button = new RadioButton();

            BitmapImage iconBitmap = null;
            Image iconImage = null;
            ENavLabelPosition labelPosition = ENavLabelPosition.None;
            // LabelPosition is read only when there is an image, so without one the position stays
            // None.
            if (((XmlElement)node).Attributes["ImageUri"] != null)
            {
                //Ex. Usage : ImageUri="/EvleRia;component/NavigationModel/NavGraphicResources/Icons/Folder-Blue-icon.png"
                //We can also pass absolute path for the png source.
                iconBitmap = new BitmapImage(new Uri(((XmlElement)node).Attributes["ImageUri"].Value, UriKind.Relative));
                iconImage = new Image() { Source = iconBitmap };
                if (((XmlElement)node).Attributes["LabelPosition"] != null){
                    Enum.TryParse(((XmlElement)node).Attributes["LabelPosition"].Value, out labelPosition);
                }
            }
           // A right-hand label gets depth-based padding: depth 1 gives 1 * 15 + 6 = 21 on the
           // left; other layouts keep the style's padding.
           if (labelPosition == ENavLabelPosition.Right)
            {
                uint indent = (depth * NAV_INDENT) + 6;
                button.Padding = new Thickness(indent, 0, 5, 0);
            }
            // An AudioConfigDefault child can later replace this style.
            button.Style = (Style)Application.Current.Resources["NavSelectorStyle"];
            button.Checked += Item_Checked;
            button.Unchecked += Item_Unchecked;
            if (((XmlElement)node).Attributes["Tooltip"] != null)
                button.ToolTip = ((XmlElement)node).Attributes["Tooltip"].Value;
            Grid navGrid = new Grid();
            ColumnDefinition navGridCol = new ColumnDefinition() {
                Width = new GridLength(1, GridUnitType.Star)
            };
            navGrid.ColumnDefinitions.Add(navGridCol);
            button.Content = navGrid;

            // ViewID and ViewRequiredState are required: a missing attribute or unknown name
            // throws out of this method, which under BuildPanel stops the build of the rest of the
            // panel.
            viewID = (EViewID)Enum.Parse(typeof(EViewID), node.Attributes["ViewID"].Value);
            requiredState = (EViewRequiredState)Enum.Parse(typeof(EViewRequiredState), node.Attributes["ViewRequiredState"].Value);
            // A missing UseContextSelector attribute throws inside the try and is logged as an
            // error, leaving the flag false; a present but unparsable value leaves it false
            // silently.
            try {
                bool.TryParse(((XmlElement)node).Attributes["UseContextSelector"].Value, out useContextSelector);
            } catch(Exception ex) {
                LoggerService.GetLogger().Error("[NavigationBar][BuildViewSelector] Error {0} ", ex.ToString());
            }


            TextBlock viewLabel = null;
            if (((XmlElement)node).Attributes["Label"] != null) {
                viewLabel = new TextBlock();
                TextBlockUtils.SetAutoTooltip(viewLabel, true);
                viewLabel.Text = node.Attributes["Label"].Value;
            }
            // Three layouts: an icon with no label position shows a 20x20 icon alone even when a
            // Label exists; an icon, a label and a position are combined in a StackPanel ordered
            // and oriented by the position; otherwise the label alone is shown.
            if (iconImage != null && labelPosition == ENavLabelPosition.None) {
                iconImage.Height = 20;
                iconImage.Width = 20;
                navGrid.Children.Add(iconImage);
            } else if (iconImage != null && viewLabel != null && labelPosition != ENavLabelPosition.None) {
                iconImage.Height = 20;
                iconImage.Width = 20;
                StackPanel panelIconImageTextBlock = new StackPanel();
                switch (labelPosition) {
                    case ENavLabelPosition.Bottom:
                        panelIconImageTextBlock.Orientation = Orientation.Vertical;
                        panelIconImageTextBlock.Children.Add(iconImage);
                        viewLabel.Margin = new Thickness(0, 0, 0, 0);
                        viewLabel.TextAlignment = TextAlignment.Center;
                        viewLabel.TextWrapping = TextWrapping.WrapWithOverflow;
                        panelIconImageTextBlock.Children.Add(viewLabel);
                        break;
                    case ENavLabelPosition.Right:
                        panelIconImageTextBlock.Orientation = Orientation.Horizontal;
                        panelIconImageTextBlock.Children.Add(iconImage);
                        viewLabel.Margin = new Thickness(5, 0, 0, 0);
                        panelIconImageTextBlock.Children.Add(viewLabel);
                        break;
                    case ENavLabelPosition.Left:
                        panelIconImageTextBlock.Orientation = Orientation.Horizontal;
                        viewLabel.Margin = new Thickness(0, 0, 5, 0);
                        panelIconImageTextBlock.Children.Add(viewLabel);
                        panelIconImageTextBlock.Children.Add(iconImage);
                        break;
                    case ENavLabelPosition.Top:
                        panelIconImageTextBlock.Orientation = Orientation.Vertical;
                        viewLabel.Margin = new Thickness(0, 0, 0, 0);
                        viewLabel.TextAlignment = TextAlignment.Center;
                        viewLabel.TextWrapping = TextWrapping.WrapWithOverflow;
                        panelIconImageTextBlock.Children.Add(viewLabel);
                        panelIconImageTextBlock.Children.Add(iconImage);
                        break;
                }
                navGrid.Children.Add(panelIconImageTextBlock);
            } else if (viewLabel != null) {
                navGrid.Children.Add(viewLabel);
            }
            button.GroupName = NAVBARRADIOGROUP;
            DockPanel.SetDock(button, Dock.Top);
            parent.Children.Add(button);

            // Counts only ExtendedItems that produced a control, so they fill columns 1, 2 and
            // onward in order with no gaps.
            int index = 0;
            foreach (XmlNode childNode in node.ChildNodes) {
                switch (childNode.Name) {
                    case "View":
                        // Source is resolved with Type.GetType, so a type outside this assembly or
                        // the core library needs an assembly-qualified name; an unresolved View
                        // throws.
                        string url = childNode.Attributes["Source"].Value;
                        view = Type.GetType(url);
                        if (view == null)
                            throw new Exception(String.Format("{0}: is missing from execution folder", url));
                        break;
                    case "ViewModel":
                        string viewModelURL = childNode.Attributes["Source"].Value;
                        viewModel = Type.GetType(viewModelURL);
                        if (view == null)
                            throw new Exception(String.Format("{0}: is missing from execution folder", viewModelURL));
                        // Each Arg needs ArgNum, ArgType and ArgValue attributes: a missing one or
                        // an unknown type skips that arg silently, and an unparsable ArgNum
                        // becomes 0. ArgValue is kept as the attribute string, which the
                        // Get...IdFromArgs helpers convert later.
                        foreach (XmlNode argNode in childNode.ChildNodes) {
                            if (argNode.Name == "Arg") {
                                try {
                                    uint argNum;
                                    uint.TryParse(argNode.Attributes["ArgNum"].Value, out argNum);
                                    ENavArgType argType = (ENavArgType)Enum.Parse(typeof(ENavArgType), argNode.Attributes["ArgType"].Value);
                                    object argValue = argNode.Attributes["ArgValue"].Value;
                                    args.Add(new NavArg(argNum, argType, argValue));
                                } catch (Exception) {
                                }
                            }
                        }
                        break;
                    case "ExtendedItem":
                        FrameworkElement el = CreateExtendedItemControl(childNode);
                        if (el != null) {
                            index++;
                            navGridCol = new ColumnDefinition() {
                                Width = new GridLength(1, GridUnitType.Auto)
                            };
                            navGrid.ColumnDefinitions.Add(navGridCol);
                            navGrid.Children.Add(el);
                            el.SetValue(Grid.ColumnProperty, index);
                        }
                        break;
                    // Label is read outside the try, so a MenuItem without it throws out of the
                    // method. Command, RoomID, SubroomID and ConfigID are required inside the try:
                    // if ConfigID is missing, the item is still added but has no Tag and no Click
                    // handler, so it does nothing when clicked.
                    case "ContextMenu":
                        var selectorMenu = new ContextMenu();
                        foreach (XmlNode menuNode in childNode.ChildNodes) {
                            MenuItem item;
                            switch (menuNode.Name) {
                                case "MenuItem":
                                    item = new MenuItem() {
                                        Header = menuNode.Attributes["Label"].Value,
                                    };
                                    ENavCommand command = ENavCommand.Null;
                                    uint roomID = 0;
                                    uint subroomID = 0;
                                    uint configID = 0;
                                    try {
                                        command = (ENavCommand)Enum.Parse(typeof(ENavCommand), menuNode.Attributes["Command"].Value);
                                        uint.TryParse(menuNode.Attributes["RoomID"].Value, out roomID);
                                        uint.TryParse(menuNode.Attributes["SubroomID"].Value, out subroomID);
                                        uint.TryParse(menuNode.Attributes["ConfigID"].Value, out configID);
                                        item.Tag = new NavCommandPayload(command, roomID, subroomID, configID);
                                        item.Click += MenuItem_Click;
                                    } catch (Exception) {
                                    }
                                    selectorMenu.Items.Add(item);
                                    break;
                                case "MenuSeparator":
                                    selectorMenu.Items.Add(new Separator());
                                    break;
                            }
                        }
                        button.ContextMenu = selectorMenu;
                        break;
                    case "AudioConfigDefault":
                        // Prefixes the label with [] for default overridden Audio Configurations, also changes the style of the button
                        viewLabel.Text = String.Format("[{0}]", viewLabel.Text);
                        // This overrides the NavSelectorStyle set earlier; the label TextBlock is
                        // already in the grid, so the bracketed text is what shows.
                        button.Style = (Style)Application.Current.Resources["NavSelectorDefaultStyle"];
                        break;
                }
            }
            // View and view-model types stay typeof(object) when their child elements are absent.
            button.Tag = new NavDataObject(new NavViewSelectorPayload(viewID, requiredState, view, viewModel, args, useContextSelector));
        }
        /// <summary>
        /// Builds an expander, initially open and unhighlighted and indented by depth * 15, whose
        /// header grid holds the required Label plus ExtendedItem controls in auto columns. Context
        /// menu items follow the rules in BuildViewSelector but carry no ConfigID, so their
        /// NavCommandPayload holds command, room and subroom only.
        /// </summary>
        public void BuildExpander(XmlNode node, Panel parent, uint depth) {
            Expander expander = new Expander();
            uint indent = depth * NAV_INDENT;
            expander.Padding = new Thickness(indent, 0, 0, 0);
            ResourceDictionary resources = Application.Current.Resources;
            expander.Style = (Style)resources["NavExpanderStyle"];
            expander.IsExpanded = true;
            DockPanel dockPanel = new DockPanel();
            DockPanel.SetDock(dockPanel, Dock.Top);
            expander.Content = dockPanel;
            Grid navGrid = new Grid();
            ColumnDefinition navGridCol = new ColumnDefinition() {
                Width = new GridLength(1, GridUnitType.Star)
            };
            navGrid.ColumnDefinitions.Add(navGridCol);
            expander.Header = navGrid;

            TextBlock expanderLabel = new TextBlock() {
                VerticalAlignment = VerticalAlignment.Center,
                Text = node.Attributes["Label"].Value
            };
            navGrid.Children.Add(expanderLabel);
            DockPanel.SetDock(expander, Dock.Top);
            parent.Children.Add(expander);
            int index = 0;
            foreach (XmlNode childNode in node.ChildNodes) {
                switch (childNode.Name) {
                    case "ExtendedItem":
                        FrameworkElement el = CreateExtendedItemControl(childNode);
                        if (el != null) {
                            index++;
                            navGridCol = new ColumnDefinition() {
                                Width = new GridLength(1, GridUnitType.Auto)
                            };
                            navGrid.ColumnDefinitions.Add(navGridCol);
                            navGrid.Children.Add(el);
                            el.SetValue(Grid.ColumnProperty, index);
                        }
                        break;
                    case "ContextMenu":
                        var selectorMenu = new ContextMenu();
                        foreach (XmlNode menuNode in childNode.ChildNodes) {

                            MenuItem item;
                            switch (menuNode.Name) {
                                case "MenuItem":
                                    item = new MenuItem() {
                                        Header = menuNode.Attributes["Label"].Value,
                                    };
                                    ENavCommand command = ENavCommand.Null;
                                    uint roomID = 0;
                                    uint subroomID = 0;
                                    try {
                                        command = (ENavCommand)Enum.Parse(typeof(ENavCommand), menuNode.Attributes["Command"].Value);
                                        uint.TryParse(menuNode.Attributes["RoomID"].Value, out roomID);
                                        uint.TryParse(menuNode.Attributes["SubroomID"].Value, out subroomID);
                                        item.Tag = new NavCommandPayload(command, roomID, subroomID);
                                        item.Click += MenuItem_Click;
                                    } catch (Exception) {
                                    }
                                        selectorMenu.Items.Add(item);
                                    break;
                                case "MenuSeparator":
                                    selectorMenu.Items.Add(new Separator());
                                    break;
                            }
                        }
                        expander.ContextMenu = selectorMenu;
                        break;
                    default:
                        // Any other child, including a nested expander, is built into the
                        // expander's DockPanel one level deeper, so a nested expander gets 15 more
                        // units of padding.
                        RecursiveBuildPanel(childNode, (Panel)expander.Content, depth + 1);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a styled header with an optional centred Label. ExtendedItem children go into the
        /// header beside the label; every other child is built into the DockPanel content at depth
        /// + 1, which the static helpers reach through HeaderedContentControl.Content.
        /// </summary>
        public void BuildContentHeader(XmlNode node, Panel parent, uint depth) {
            var headerContent = new HeaderedContentControl() {
                Padding = new Thickness(depth * NAV_INDENT, 0, 0, 0),
                IsTabStop = false,
                Style = (Style)Application.Current.Resources["NavContentHeaderStyle"],
            };
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(panel, Dock.Top);
            headerContent.Content = panel;
            StackPanel stackPanel = new StackPanel() {
                Orientation = Orientation.Horizontal
            };
            headerContent.Header = stackPanel;
            TextBlock labelBlock = null;
            if (((XmlElement)node).Attributes["Label"] != null) {
                labelBlock = new TextBlock() {
                    Text = node.Attributes["Label"].Value,
                    HorizontalAlignment = HorizontalAlignment.Center
                };
                stackPanel.Children.Add(labelBlock);
            }
            DockPanel.SetDock(headerContent, Dock.Top);
            parent.Children.Add(headerContent);

            foreach (XmlNode childNode in node.ChildNodes) {
                if (childNode.Name == "ExtendedItem") {
                    if (this.CreateExtendedItemControl(childNode) != null) {
                        stackPanel.Children.Add(this.CreateExtendedItemControl(childNode));
                    }
                } else {
                    RecursiveBuildPanel(childNode, (Panel)headerContent.Content, depth + 1);
                }
            }
        }

        /// <summary>
        /// Adds an empty styled HeaderedContentControl whose look comes entirely from
        /// NavBoldLineStyle; the node's attributes and children are not read, so nothing can be
        /// nested in it.
        /// </summary>
        public void BuildBoldLine(XmlNode node, Panel parent, uint depth) {
            var lineSepset = new HeaderedContentControl() {
                Padding = new Thickness(depth * NAV_INDENT, 0, 0, 0),
                IsTabStop = false,
                Style = (Style)Application.Current.Resources["NavBoldLineStyle"],
            };
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(panel, Dock.Top);
            lineSepset.Content = panel;
            StackPanel stackPanel = new StackPanel() {
                Orientation = Orientation.Horizontal
            };
            lineSepset.Header = stackPanel;
            DockPanel.SetDock(lineSepset, Dock.Top);
            parent.Children.Add(lineSepset);

        }

        /// <summary>
        /// Same empty shape as BuildBoldLine, styled with NavDoubleLineStyle.
        /// </summary>
        public void BuildDoubbleLine(XmlNode node, Panel parent, uint depth) {
            var lineSepset = new HeaderedContentControl() {
                Padding = new Thickness(depth * NAV_INDENT, 0, 0, 0),
                IsTabStop = false,
                Style = (Style)Application.Current.Resources["NavDoubleLineStyle"],
            };
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(panel, Dock.Top);
            lineSepset.Content = panel;
            StackPanel stackPanel = new StackPanel() {
                Orientation = Orientation.Horizontal
            };
            lineSepset.Header = stackPanel;
            DockPanel.SetDock(lineSepset, Dock.Top);
            parent.Children.Add(lineSepset);

        }

        /// <summary>
        /// Same empty shape with NavFooterContentHeaderStyle: no label is shown and child nodes are
        /// not built.
        /// </summary>
        public void BuildFooterContentHeader(XmlNode node, Panel parent, uint depth) {
            var headerContent = new HeaderedContentControl() {
                Padding = new Thickness(depth * NAV_INDENT, 0, 0, 0),
                IsTabStop = false,
                Style = (Style)Application.Current.Resources["NavFooterContentHeaderStyle"],
            };
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(panel, Dock.Top);
            headerContent.Content = panel;
            StackPanel stackPanel = new StackPanel() {
                Orientation = Orientation.Horizontal
            };
            headerContent.Header = stackPanel;
            DockPanel.SetDock(headerContent, Dock.Top);
            parent.Children.Add(headerContent);
        }

        /// <summary>
        /// Builds a header with an optional icon and label, then adds a separate auto-scrolling
        /// ScrollViewer after it in the same parent. Children other than ExtendedItem go into that
        /// scroller at depth + 1, so they scroll while the header, outside the scroller, does not;
        /// the header's own content panel stays empty.
        /// </summary>
        public void BuildProductHeader(XmlNode node, Panel parent, uint depth) {
            var headerContent = new HeaderedContentControl() {
                Padding = new Thickness(depth * NAV_INDENT, 0, 0, 0),
                IsTabStop = false,
                Style = (Style)Application.Current.Resources["NavProductHeaderStyle"],
            };

            BitmapImage iconBitmap = null;
            Image iconImage = null;
            if (((XmlElement)node).Attributes["ImageUri"] != null) {
                //Ex. Usage : ImageUri="/EvleRia;component/NavigationModel/NavGraphicResources/Icons/Folder-Blue-icon.png"
                //We can also pass absolute path for the png source.
                iconBitmap = new BitmapImage(new Uri(((XmlElement)node).Attributes["ImageUri"].Value, UriKind.Relative));
                iconImage = new Image() { Source = iconBitmap };
            }

            DockPanel panel = new DockPanel();
            DockPanel.SetDock(panel, Dock.Top);
            headerContent.Content = panel;
            StackPanel stackPanel = new StackPanel() {
                Orientation = Orientation.Horizontal
            };
            headerContent.Header = stackPanel;
            TextBlock labelBlock = null;
            if (((XmlElement)node).Attributes["Label"] != null) {
                labelBlock = new TextBlock() {
                    Text = node.Attributes["Label"].Value,
                    HorizontalAlignment = HorizontalAlignment.Center
                };
            }
            // An icon alone is shown at 30x30; with a label it shrinks to 20x20 with 5 units
            // before the label.
            if (iconImage != null && labelBlock == null) {
                iconImage.Height = 30;
                iconImage.Width = 30;
                stackPanel.Children.Add(iconImage);
            } else if (iconImage != null && labelBlock != null) {
                iconImage.Height = 20;
                iconImage.Width = 20;
                labelBlock.Margin = new Thickness(5, 0, 0, 0);
                stackPanel.Children.Add(iconImage);
                stackPanel.Children.Add(labelBlock);
            } else if (labelBlock != null) {
                stackPanel.Children.Add(labelBlock);
            }
            DockPanel.SetDock(headerContent, Dock.Top);
            parent.Children.Add(headerContent);

            ScrollViewer scroller = new ScrollViewer() {
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto
            };
            DockPanel.SetDock(scroller, Dock.Top);
            DockPanel scrollerPanel = new DockPanel();
            DockPanel.SetDock(scrollerPanel, Dock.Top);
            scroller.Content = scrollerPanel;
            parent.Children.Add(scroller);
            parent = scrollerPanel; //jump by reference
            foreach (XmlNode childNode in node.ChildNodes) {
                if (childNode.Name == "ExtendedItem") {
                    if (this.CreateExtendedItemControl(childNode) != null) {
                        stackPanel.Children.Add(this.CreateExtendedItemControl(childNode));
                    }
                } else {
                    RecursiveBuildPanel(childNode, parent, depth + 1);
                }
            }
        }

        /// <summary>
        /// Unlike BuildContentHeader, the Label is required here and a missing one throws out of
        /// the method; children are handled the same way, extended items into the header and the
        /// rest into the content at depth + 1.
        /// </summary>
        public void BuildTitleHeader(XmlNode node, Panel parent, uint depth) {
            var headerContent = new HeaderedContentControl() {
                Padding = new Thickness(depth * NAV_INDENT, 0, 0, 0),
                IsTabStop = false,
                Style = (Style)Application.Current.Resources["NavTitleHeaderStyle"],
            };
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(panel, Dock.Top);
            headerContent.Content = panel;
            StackPanel stackPanel = new StackPanel() {
                Orientation = Orientation.Horizontal
            };
            TextBlock label = new TextBlock() {
                Text = node.Attributes["Label"].Value,
            };
            stackPanel.Children.Add(label);
            headerContent.Header = stackPanel;
            DockPanel.SetDock(headerContent, Dock.Top);
            parent.Children.Add(headerContent);

            foreach (XmlNode childNode in node.ChildNodes) {
                if (childNode.Name == "ExtendedItem") {
                    if (this.CreateExtendedItemControl(childNode) != null) {
                        stackPanel.Children.Add(this.CreateExtendedItemControl(childNode));
                    }
                } else {
                    RecursiveBuildPanel(childNode, (Panel)headerContent.Content, depth + 1);
                }
            }
        }

        /// <summary>
        /// Returns the control for the first Button or SubroomGraphic child, passing over other
        /// child names; when it returns null the callers add nothing.
        /// </summary>
        public FrameworkElement CreateExtendedItemControl(XmlNode node) {
            FrameworkElement control = null;
            foreach (XmlNode childNode in node.ChildNodes) {

                switch (childNode.Name) {
                    case "Button":
                        return CreateButton(childNode);
                    case "SubroomGraphic":
                        return CreateNavSubroomGraphic(childNode);
                }
            }
            return control;
        }

        /// <summary>
        /// Builds a non-focusable command button. Attributes are parsed in the order Command,
        /// RoomID, SubroomID, ConfigID, and the first missing one stops parsing with what was read
        /// so far: Command plus RoomID="2" gives that command, room 2 and zeros, while an unknown
        /// command leaves Null and all zeros. Unlike menu items, the Tag and Click handler are
        /// always set; content and style follow the command, and unlisted commands keep the
        /// defaults.
        /// </summary>
        public FrameworkElement CreateButton(XmlNode node) {
            Button button = new Button() {
                Focusable = false,
                Margin = new Thickness(5, 2, 5, 2),
                MinWidth = 10
            };
            ENavCommand command = ENavCommand.Null;
            uint roomID = 0;
            uint subroomID = 0;
            uint configID = 0;
            try {
                command = (ENavCommand)Enum.Parse(typeof(ENavCommand), node.Attributes["Command"].Value);
                uint.TryParse(node.Attributes["RoomID"].Value, out roomID);
                uint.TryParse(node.Attributes["SubroomID"].Value, out subroomID);
                uint.TryParse(node.Attributes["ConfigID"].Value, out configID);
            } catch (Exception) {
            }
            button.Tag = new NavCommandPayload(command, roomID, subroomID, configID);
            ResourceDictionary resources = Application.Current.Resources;
            switch (command) {
                case ENavCommand.AddConfig:
                    button.Content = "+";
                    button.Style = (Style)resources["NavAddButtonStyle"];
                    break;
                case ENavCommand.CloneConfig:
                    button.Content = "ʭ";
                    button.Style = (Style)resources["NavCloneButtonStyle"];
                    break;
                case ENavCommand.DeleteConfig:
                    button.Content = "-";
                    break;
                case ENavCommand.RenameConfig:
                    break;
            }
            button.Click += Button_Click;
            return button;
        }

        public FrameworkElement CreateNavSubroomGraphic(XmlNode node) {
            return null;
        }
    }
}
