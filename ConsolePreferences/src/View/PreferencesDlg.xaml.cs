/*
 * Shows a preferences panel bound to a view model built from the allowed products, and passes the
 * view model's theme change on to its own subscribers. On the button click, a changed active apps
 * setting is offered to ActiveAppsChangedEvent subscribers, and if they reject it the starting
 * value is saved back before the dialog closes.
 */
using System.Windows;
using ConsolePreferences.ViewModel;
using Common.Enumerations;

namespace ConsolePreferences.View
{
    /// <summary>
    /// Interaction logic for PreferencesDlg.xaml
    /// </summary>
    public partial class PreferencesDlg
    {
        private PreferencesVM _vm;

        #region Events
        public delegate void ThemeChangedDelegate();
        public event ThemeChangedDelegate ThemeChangedEvent;

        public delegate void FlowViewRouteStyleChangedDelegate();
        public event FlowViewRouteStyleChangedDelegate FlowViewRouteStyleChangedEvent;

        /// <summary>
        /// A false return rejects the new active apps, and the setting is rolled back.
        /// </summary>
        public delegate bool ActiveAppsChangedDelegate();
        public event ActiveAppsChangedDelegate ActiveAppsChangedEvent;

        #endregion

        public PreferencesDlg(EActiveProduct allowedApps)
        {
            InitializeComponent();

            PreferencesUC puc = new PreferencesUC();
            _vm = new PreferencesVM(allowedApps);
            _vm.ThemeChangedEvent += _vm_ThemeChangedEvent;
            puc.DataContext = _vm;
            PreferencesContent.Content = puc;

            Owner = Application.Current.MainWindow;
        }

        private void Vm_FlowViewRouteStyleChangedEvent()
        {
            FlowViewRouteStyleChangedEvent?.Invoke();
        }

        private void _vm_ThemeChangedEvent()
        {
            ThemeChangedEvent?.Invoke();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The subscriber is asked only when the saved value differs from the value captured at
            // start and someone is listening.
            if ((Properties.Settings.Default.ActiveApps != _vm.StartActiveApps) && ActiveAppsChangedEvent != null)
                if (!ActiveAppsChangedEvent())
                {
                    Properties.Settings.Default.ActiveApps = _vm.StartActiveApps;
                    Properties.Settings.Default.Save();
                    // still continue closing
                }
            // Detaching stops the view model from raising into a closed dialog.
            _vm.ThemeChangedEvent -= _vm_ThemeChangedEvent;
            Close();
        }
    }
}
