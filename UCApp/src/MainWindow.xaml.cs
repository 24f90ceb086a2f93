using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Enumerations;
using Common.Helpers;
using Common.Interfaces;
using ConsolePreferences.Properties;

namespace UCApp
{
    /// <summary>
    /// The suite's main window. It names the products the suite allows and starts with, takes the
    /// document given on the command line, and hosts the current product workspace.
    /// </summary>
    public partial class MainWindow : Window, IMainWindow
    {
        /// <summary>
        /// Every product that owns a workspace; all are allowed, and the preferences choose which
        /// of them are active.
        /// </summary>
        private const EActiveProduct AllProducts = EActiveProduct.ConvergeMatrix | EActiveProduct.TimpNR
                                                 | EActiveProduct.Huddle | EActiveProduct.Dialog360;

        /// <summary>
        /// The window's Exit and Preferences commands; the workspaces switch on their names.
        /// </summary>
        public static readonly RoutedUICommand Exit = new RoutedUICommand("Exit", "Exit", typeof(MainWindow));
        public static readonly RoutedUICommand Preferences = new RoutedUICommand("Preferences", "Preferences", typeof(MainWindow));

        private readonly UCAppManager.UCAppManager _manager;

        public MainWindow()
        {
            InitializeComponent();

            AllowedApps = AllProducts;
            ActiveApps = Settings.Default.ActiveApps;
            AppLanguage = Settings.Default.Localization;

            // The first argument that is no switch names a document to open at start.
            StartDocument = CommandLineHelper.CommandLineDocument();

            Title = Utahsystem.ConsoleName;

            // The first window of the application is already its MainWindow, which the manager's
            // dialogs and Utahsystem read as the IMainWindow.
            _manager = new UCAppManager.UCAppManager(AppLanguage, AllowedApps, ActiveApps);
            _manager.CurrentAppNameEvent += appName => Title = Utahsystem.ConsoleName + appName;
            _manager.ChangeLanguageEvent += Manager_ChangeLanguageEvent;
            DataContext = _manager;

            foreach (RoutedUICommand command in new[] { ApplicationCommands.New, ApplicationCommands.Open, ApplicationCommands.Save, Exit, Preferences })
            {
                CommandBindings.Add(new CommandBinding(command, _manager.CommandBinding_Executed, _manager.CommandBinding_CanExecute));
            }

            if (!string.IsNullOrEmpty(StartDocument))
            {
                _manager.OpenDocument(StartDocument);
            }
        }

        #region IMainWindow
        public EActiveProduct ActiveApps { get; private set; }

        public EActiveProduct AllowedApps { get; private set; }
        #endregion

        /// <summary>
        /// The language the workspaces start in.
        /// </summary>
        public ELanguage AppLanguage { get; private set; }

        /// <summary>
        /// The document named on the command line, or string.Empty.
        /// </summary>
        public string StartDocument { get; private set; }

        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = !_manager.CanExitApp();
            base.OnClosing(e);
        }

        protected override void OnClosed(System.EventArgs e)
        {
            _manager.Dispose();
            base.OnClosed(e);
        }

        /// <summary>
        /// A new language is saved and takes effect in a new process, as the preferences restart.
        /// </summary>
        private void Manager_ChangeLanguageEvent(ELanguage language)
        {
            Settings.Default.Localization = language;
            Settings.Default.Save();
            System.Diagnostics.Process.Start(Application.ResourceAssembly.Location, CommandLineHelper.CMD_SWITCH_RESTART);
            Application.Current.Shutdown();
        }
    }
}
