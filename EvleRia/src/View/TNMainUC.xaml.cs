/*
 * Connects a NavigationBar, built in the constructor, with the TNMainVM that is set as the
 * control's DataContext, so that each side drives the other. User actions on the bar are forwarded
 * to the view model, and the view model's events call back into the bar to select, enable, refresh
 * or update its items. Wiring happens in two steps: the bar's events are hooked once at
 * construction, and the view model's events only once a TNMainVM arrives as DataContext. Refresh
 * and Update requests are queued on the application dispatcher, while the other view model events
 * call the bar directly on the raising thread.
 */
using EvleRia.Enumerations;
using EvleRia.NavigationModel;
using EvleRia.ViewModel;
using Model.Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EvleRia.View
{
    /// <summary>
    /// Interaction logic for TNMainUC.xaml
    /// </summary>
    public partial class TNMainUC : UserControl
    {
        /// <summary>
        /// Holds the current DataContext cast to TNMainVM, or null when the DataContext is not a
        /// TNMainVM.
        /// </summary>
        TNMainVM _viewModel = null;

        public TNMainUC()
        {
            InitializeComponent();

            // Must come after InitializeComponent, because the named NavBarContainer element is
            // assigned there.
            NavBar = new NavigationBar(NavBarContainer);
            NavBar.ViewSelectionChangedEvent += this.NavBar_ViewSelectionChangedEvent;
            NavBar.WorkflowSelectionChangedEvent += this.NavBar_WorkflowSelectionChangedEvent;
            NavBar.NavCommandEvent += this.NavBar_NavCommandEvent;
        }

        private void NavBar_NavCommandEvent(NavCommandPayload navCommandPayload)
        {
            (this.DataContext as TNMainVM).NavPayloadCommand(navCommandPayload);
        }

        /// <summary>
        /// The panel id is not passed on; the view model is only told that the workflow selection
        /// changed.
        /// </summary>
        private void NavBar_WorkflowSelectionChangedEvent(uint panelSelectorID)
        {
            (this.DataContext as TNMainVM).WorkflowSelectionChanged();
        }

        private void NavBar_ViewSelectionChangedEvent(NavViewSelectorPayload navViewPayload)
        {
            (this.DataContext as TNMainVM).NavViewChange(navViewPayload, false);
        }

        #region public properties
        /// <summary>
        /// Reads DataContext on every get instead of using _viewModel, so it reflects the current
        /// DataContext.
        /// </summary>
        public ICommand NavCommand { get { return (this.DataContext as TNMainVM).NavCommand; } }
        public NavigationBar NavBar { get; }
        public TNMainVM ViewModel
        {
            get { return _viewModel; }
        }


        #endregion

        /// <summary>
        /// Caches the new DataContext as TNMainVM; when it is not one, _viewModel becomes null and
        /// nothing is subscribed or copied to the bar.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _viewModel = this.DataContext as TNMainVM;

            if (_viewModel != null)
            {
                _viewModel.AppStateChangedEvent += ViewModel_AppStateChangedEvent;
                _viewModel.ChangeNavSelectionEvent += ViewModel_ChangeNavSelectionEvent;
                _viewModel.SetNavItemIsEnabledEvent += ViewModel_SetNavItemIsEnabledEvent;
                _viewModel.UpdateNavigationEvent += ViewModel_UpdateNavigationEvent;
                _viewModel.SetIsEnabledViewStateEvent += ViewModel_SetIsEnabledViewStateEvent;
                _viewModel.RefreshNavPanelEvent += ViewModel_RefreshNavigationEvent;
                _viewModel.SelectNavPanelEvent += ViewModel_SelectNavPanelEvent;

                // Seeds the bar with the view model's current kernel manager and app state; later
                // app state changes come through AppStateChangedEvent.
                NavBar.KernelMgr = _viewModel.KernelMgr;
                NavBar.AppState = _viewModel.AppState;
            }
        }

        /// <summary>
        /// The bar's result is handed back to the view model that raised the event.
        /// </summary>
        private bool ViewModel_SelectNavPanelEvent(uint id)
        {
            return NavBar.SelectPanel(id);
        }

        private void ViewModel_RefreshNavigationEvent(NavViewSelectorPayload selectedView, bool isConnected, bool hasCompatibleFirmware, bool hasProject, bool hasLiveValues)
        {
            // BeginInvoke queues the refresh at Normal priority on the UI thread and returns
            // without waiting, so the view model can raise this event from another thread.
            Application.Current.Dispatcher.BeginInvoke((Action)(() =>
            {
                NavBar.RefreshNavPanel(selectedView, isConnected, hasCompatibleFirmware, hasProject, hasLiveValues);
            }), System.Windows.Threading.DispatcherPriority.Normal, null);
        }

        private void ViewModel_SetIsEnabledViewStateEvent(EViewRequiredState state, bool isEnabled)
        {
            NavBar.SetViewSelectorEnabled(state, isEnabled);
        }

        private void ViewModel_UpdateNavigationEvent(ModelChangedPayload payload)
        {
            // Same dispatcher hand-off as the refresh: NavBar.Update runs later on the UI thread,
            // not inside the raising call.
            Application.Current.Dispatcher.BeginInvoke((Action)(() =>
            {
                NavBar.Update(payload);
            }), System.Windows.Threading.DispatcherPriority.Normal, null);
        }

        private void ViewModel_SetNavItemIsEnabledEvent(NavSelectAddress selectPayload, bool isEnabled)
        {
            NavBar.SetViewEnabled(selectPayload, isEnabled);
        }

        private bool ViewModel_ChangeNavSelectionEvent(NavSelectAddress selectPayload)
        {
            return NavBar.SelectViewSelector(selectPayload);
        }

        /// <summary>
        /// Keeps the bar's AppState in step with the value first copied in the DataContext handler.
        /// </summary>
        private void ViewModel_AppStateChangedEvent(ENavAppState appState)
        {
            NavBar.AppState = appState;
        }
    }
}
