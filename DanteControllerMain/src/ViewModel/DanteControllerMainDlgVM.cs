/*
 * View model for the main window. When the window's Loaded command fires, it checks that two
 * Windows services are running and that DanteHelper.IsExistDanteProccess reports false. If both
 * checks pass, it builds the common app info and hosts a DanteControllerContent view whose view
 * model receives the window. If either check fails, an error box is shown and the window closes.
 * The Closed command disposes the hosted view when it implements IDisposable, then clears it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using Common.Dialogs;
using DanteController.Common.Utilities;
using DanteController.Business;
using DanteController.Translation.Properties;
using Common;
using DanteControllerMain.View;
using ConsolePreferences.Properties;
using Resources = DanteController.Translation.Properties.Resources;
using log4net;
using DanteController.Business.Wrapper;
using System.ServiceProcess;
using Common.Enumerations;
using Selection;
using DanteController.Model;
using DanteControllerMain.ViewModel;

namespace DanteControllerMain.ViewModel
{
    public class DanteControllerMainDlgVM : ModelBase
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set on load. It is the owner of every error box here and the window that is closed when
        /// a check fails.
        /// </summary>
        private Window _currentWindow;

        private FrameworkElement _view;
        public FrameworkElement View
        {
            get
            {
                return _view;
            }
            set
            {
                _view = value;
                // The change notification lets bindings on View pick up the new content, including
                // null after the window closes.
                OnPropertyChanged("View");
            }
        }
        public ICommand WindowLoaded { get; set; }
        public ICommand WindowClosed { get; set; }
        public DanteControllerMainDlgVM()
        {
            // The command parameter is expected to be the window being loaded; it is cast with
            // "as".
            WindowLoaded = new RelayCommand((param) =>
            {
                Window_Loaded(param as Window);
            });

            WindowClosed = new RelayCommand((param) =>
            {
                WindowClosedFunction();
            });
        }

		private void WindowClosedFunction()
		{
            // Disposal comes before clearing View, because once View is null the old content can
            // no longer be reached for disposal.
            if (View != null && View is IDisposable)
            {
                ((IDisposable)View).Dispose();
            }

            View = null;
		}

        /// <summary>
        /// The handler of the window load event.
        /// </summary>
        /// <param name="current">The window that was loaded.</param>
        private void Window_Loaded(Window current)
        {
            // This has to be assigned before IsRequiredServicesAvailable runs, because its message
            // boxes use _currentWindow as their owner.
            _currentWindow = current;

            if (IsRequiredServicesAvailable())
            {
                // Check if another Dante Controler process is running.
                if (!DanteHelper.IsExistDanteProccess())
                {
                    // Initialize Dante Controller common app informations
                    Common.CommonAppInfo appInfo = new Common.CommonAppInfo(
                                                        new SelectAgent(new DiscoveryAgent(EActiveProduct.AUDIO_VIDEO),
                                                                        new FileMRU(),
                                                                        new ConnectionMRU(),
                                                                        new ManualConnectionMRU()),
                                                        EActiveProduct.AUDIO_VIDEO,
                                                        EActiveProduct.AUDIO_VIDEO);
                    // The language comes from the stored Localization setting.
                    appInfo.Language = Settings.Default.Localization;

                    View = new DanteControllerContent();

                    // The content view model gets the same window that was passed to the Loaded
                    // command.
                    View.DataContext = new DanteControllerContentVM(current);
                }
                else
                {
                    C1MessageBox.Show(_currentWindow,
                                      Resources.ANOTHER_DANTE_PROCCESS_IS_RUNNING,
                                      Resources.ErrorDlgTitle,
                                      MessageBoxButton.OK,
                                      MessageBoxImage.Error);

                    // The window closes only after the user dismisses the error box, because Show
                    // is called first.
                    _currentWindow.Close();
                }
            }
            else
            {
                // No message is shown here, because IsRequiredServicesAvailable has already shown
                // one for the failing service.
                _currentWindow.Close();
            }
        }

        /// <summary>
        /// Check that require services are running.
        /// </summary>
        /// <returns>True if service available, otherwise false.</returns>
        private bool IsRequiredServicesAvailable()
        {
            bool result = true;

            // This lists every service on the local machine, and both lookups below search this
            // one snapshot.
            ServiceController[] services = ServiceController.GetServices(System.Environment.MachineName);

            //Dante discovery service
            ServiceController discoveryService = services.FirstOrDefault(s => s.ServiceName == ServiceNameConstant.DanteDiscoveryServiceName);

            // A missing service, or any status other than Running (for example StartPending or
            // Stopped), counts as unavailable.
            if (discoveryService == null || discoveryService.Status.Equals(ServiceControllerStatus.Running) == false)
            {
                C1MessageBox.Show(_currentWindow, Help.GetUIString("DANTE_DISCOVERY_SERVICE_UNAVAILABLE_ERROR_MESSAGE"),
                                Resources.ErrorDlgTitle,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);

                result = false;
            }
            else
            {
                //Dante common manager service
                ServiceController commonService = services.FirstOrDefault(s => s.ServiceName == ServiceNameConstant.DanteConmonManagerServiceName);

                // The common manager service is checked only when the discovery service passed, so
                // at most one error box is shown per load.
                if (commonService == null || commonService.Status.Equals(ServiceControllerStatus.Running) == false)
                {
                    C1MessageBox.Show(_currentWindow, Help.GetUIString("DANTE_COMMON_SERVICE_UNAVAILABLE_ERROR_MESSAGE"),
                                    Resources.ErrorDlgTitle,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error);

                    result = false;
                }
            }

            // True only when both services were found and Running.
            return result;
        }
    }
}
