/*
 * View model for the main selection screen: it hosts the selection view, turns menu and
 * command-binding actions into dialogs, external launches or events for the host, and checks for
 * software updates once at startup. Selection actions from the selection view model come back
 * through the MainVM_ forwarders and are raised as Common events. A host that has not subscribed
 * to an event gets no effect. The update check is queued from the constructor and runs later on
 * the dispatcher. If a newer release is found, the user is prompted, the download dialog is shown
 * and the installer is launched. A per-user registry timestamp limits how often the optional
 * update prompt appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using ViewModelSupport;
using System.Windows;
using Common;
using Common.Enumerations;
using System.Diagnostics;
using System.IO;
using Common.Helpers;
using Common.Dialogs;
using UCDialogs.View;
using Selection.ViewModel;
using Selection.View;
using Common.Interfaces;
using SyslogViewer.View;
using System.Windows.Threading;
using RmrProtocol_V10;

using UCAppMain.Properties;
using PropertyChannels.View;
using Templates;
using ProductUpdateViewer.ViewModel;
using ProductUpdate;
using static Common.ManualConnectionMRU;

namespace UCAppMain.ViewModel
{
	public class UCMainVM : ViewModelBase, IChildAppVM, IDisposable, IMainVM
	{
		#region Constants

		private const string LASTUPDATENOTICE = "LastUpdateNotice";
		/// <summary>
		/// Per-user registry path built from the application attributes; LastUpdateNotice reads and
		/// writes its value under this key.
		/// </summary>
		readonly string RegistryKey = @"Software\" + ApplicationAttributes.CompanyName + @"\" + ApplicationAttributes.ProductName;

		#endregion // Constants

		#region Fields

		/// <summary>
		/// Created in the constructor with this instance as its owner and bound to the selection
		/// view; theme changes from the preferences dialog refresh it.
		/// </summary>
		private readonly SelectVM _selectVM;

		/// <summary>
		/// Holds the single modeless log viewer while it is open; it is reset to null when the
		/// window closes, so the next request builds a fresh window.
		/// </summary>
		private SyslogViewDLG _SysLogViewer;

		#endregion // Fields

		#region Constructor

        /// <summary>
        /// The agent, discovery and MRU properties are set before the SelectVM is built, so they
        /// already hold values when it receives this instance. SoftwareVersionCheck only queues
        /// work at idle priority, so the constructor returns before any transfer happens.
        /// Application.Current must exist at that point.
        /// </summary>
        public UCMainVM(Common.CommonAppInfo cmnAppInfo)
        {
			_cmmAppInfo = cmnAppInfo;
            this.SelectAgent = _cmmAppInfo.SelectAgent;
			this.DiscoveryAgent = SelectAgent.DiscoveryAgent;
			this.FileMRU = SelectAgent.FileMRU;
			this.ConnectionMRU = SelectAgent.ConnectionMRU;
			_selectedLanguage = cmnAppInfo.Language;
			_selectVM = new SelectVM(this);
			SelectView selectV = new SelectView() { DataContext = _selectVM };
			this.LocationView = selectV;
            SoftwareVersionCheck();
		}

		/// <summary>
		/// No resources of its own are released here; disposal is passed straight to the base
		/// class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#endregion // Constructor

		#region Public Interface

		public ISelect SelectAgent { get; }

		public int MajorVersion { get; set; }
		public int MinorVersion { get; set; }

		#region Selection View Forwarders

		/// <summary>
		/// Each forwarder raises its event only when a handler is attached; with no subscriber the
		/// call does nothing.
		/// </summary>
		public void MainVM_Connect(IDiscoveryDeviceInfo deviceInfo)
		{
			if (CommonConnectEvent != null)
				CommonConnectEvent(deviceInfo);
		}

		public void MainVM_OpenMru(string filename)
		{
			if (CommonOpenMRUDocumentEvent != null)
				CommonOpenMRUDocumentEvent(filename);
		}

		public void MainVM_OpenDocument(EActiveProduct products)
		{
			if (CommonOpenDocumentEvent != null)
				CommonOpenDocumentEvent(products);
		}

		public void MainVM_NewDocument(EActiveProduct products)
		{
			if (CommonNewDocumentEvent != null)
				CommonNewDocumentEvent(products);
		}

		public void MainVM_LoadApp(EActiveProduct app)
		{
			if (CommonLoadAppEvent != null)
				CommonLoadAppEvent(app);
		}

		public IDiscoveryAgent DiscoveryAgent { get; }

		public FileMRU FileMRU { get; }

		public ConnectionMRU ConnectionMRU { get; }

		#endregion // Selection View Forwarders

		#region IChildAppVM Implementation

		/// <summary>
		/// Raises the app-name event with an empty string to the subscribed host.
		/// </summary>
		public void CommonUpdateRequest()
		{
            if (CommonAppNameEvent != null)
                CommonAppNameEvent("");
		}

		/// <summary>
		/// Always allows exit; this view model has no unsaved state to protect.
		/// </summary>
		public bool CommonCanExitApp()
		{
			return true;
		}

		public void CommonShutDown()
		{
		}

		public void CommonNewDocument()
		{
		}

		/// <summary>
		/// Document and connect requests are not handled by this view model: opening always reports
		/// false and connecting returns None.
		/// </summary>
		public bool CommonOpenDocument(string filePath)
		{
			return false;
		}

		public EConnectionResponse CommonConnect(Common.Interfaces.IDiscoveryDeviceInfo deviceInfo)
		{
			return EConnectionResponse.None;
		}

		#endregion // IChildAppVM Implementation		

		#region CanExecute Event

		/// <summary>
		/// this is subscribed to the CanExecute event of all the CommandBindings on the MainWindow.
		/// Here we set the CanExecute property of the given CanExecuteRoutedEventArgs.
		/// </summary>
		public void CommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
		{
			// Commands that are not RoutedUICommand, and names not listed below, leave CanExecute
			// at its default, so those bindings stay disabled.
			RoutedUICommand command = e.Command as RoutedUICommand;
			if (command == null)
				return;
			switch (command.Name)
			{
				case "New":
				case "Open":
				case "Save":
					e.CanExecute = true;
					break;

				case "Exit":
					e.CanExecute = true;
					break;
				case "Preferences":
					e.CanExecute = true;
					break;

			}
		}

		#endregion // CanExecute Event

		#region Command Binding

		/// <summary>
		/// this is subscribed to the Executed event of all the CommandBindings on the MainWindow.
		/// It will execute the appropriate command
		/// </summary>
		public void CommandBinding_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
		{
			RoutedUICommand command = e.Command as RoutedUICommand;
			if (command == null)
				return;
			// New and Open pass EActiveProduct.None, so the subscriber to the document events
			// decides which product handles the request.
			switch (command.Name)
			{
				case "New":
					MainVM_NewDocument(EActiveProduct.None);
					break;
				case "Open":
					MainVM_OpenDocument(EActiveProduct.None);
					break;
				case "Exit":
					ExitApp();
					break;
				case "Preferences":
					ShowPreferences();
					break;
			}
		}

		#endregion // Command Binding

		#region Events

		public event CloseAppDelegate CommonCloseAppEvent;

		public event OpenDocumentDelegate CommonOpenDocumentEvent;
		public event OpenMRUDocumentDelegate CommonOpenMRUDocumentEvent;
		public event ConnectDelegate CommonConnectEvent;
		public event NewDocumentDelegate CommonNewDocumentEvent;
		public event ChangeLanguageDelegate CommonChangeLanguageEvent;
        public event AppNameDelegate CommonAppNameEvent;
		public event ShowAboutDelegate CommonShowAboutEvent;
		public event LoadAppDelegate CommonLoadAppEvent;


		#endregion // Events

		#region Properties

        private readonly CommonAppInfo _cmmAppInfo;
        public CommonAppInfo CmmAppInfo
        {
            get { return _cmmAppInfo; }
        }

		private FrameworkElement _locationView;
		public FrameworkElement LocationView
		{
			get { return _locationView; }
			// A different previous view that implements IDisposable is disposed before it is
			// replaced. Assigning the same instance again skips disposal but still raises the
			// change notification.
			protected set
			{
				if (value != _locationView && _locationView != null && _locationView is IDisposable)
					(_locationView as IDisposable).Dispose();

				_locationView = value;
				RaisePropertyChanged("LocationView");
			}
		}

		ELanguage _selectedLanguage;
		public ELanguage SelectedLanguage
		{
			get { return _selectedLanguage; }
			set
			{
				// None and unchanged values are ignored. The old value is kept in
				// _previousLanguage so ExecuteLanguageCommand can restore it when the user
				// declines the change.
				if (value != ELanguage.None && _selectedLanguage != value)
				{
					_previousLanguage = _selectedLanguage;
					_selectedLanguage = value;
					RaisePropertyChanged("SelectedLanguage");
				}
			}
		}
		ELanguage _previousLanguage;

		/// <summary>
		/// Checked against the file system on every read with no caching; true only when the dialer
		/// executable exists in its Program Files folder.
		/// </summary>
		public bool IsDialerVisible
		{
			get
			{
				string StandAlonePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "LorneDex" + @"\CP2_Dialer\");
				string StandAloneExe = StandAlonePath + "CP2_Dialer.exe";
				if (File.Exists(StandAloneExe))
					return true;
				return false;
			}
		}

		#endregion // Properties

		#region Locatation Changing

		void ExitApp()
		{
			// Exit works by closing the main window, so the window's own closing handling decides
			// what happens next.
			Application.Current.MainWindow.Close();
		}

		void About()
		{
			if (CommonShowAboutEvent != null)
				CommonShowAboutEvent();
		}

		void ShowHelp()
		{
			// With web help enabled the URL is opened through the shell. Otherwise the compiled
			// help file is looked up under the user's Documents folder, and an error box is shown
			// if it is missing.
			if (Utahsystem.USE_WEB_HELP)
			{
				System.Diagnostics.Process.Start(Utahsystem.WEB_HELP_URL);
			}
			else
			{
				string help = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "LorneDex" + @"\ConsoleAI\Help\");
				help = Path.Combine(help, "Console AI Help.chm");
				if (!File.Exists(help))
				{
					C1MessageBox.Show(Resources.Help_FileNotFound, Resources.ErrorDlgTitle, MessageBoxButton.OK, MessageBoxImage.Error);
					return;
				}
				System.Windows.Forms.Help.ShowHelp(null, help);
			}
		}

		#endregion // Locatation Changing

		void Dlg_ThemeChangedEvent()
		{
			if (_selectVM != null)
				_selectVM.RefreshView();
		}

		/// <summary>
		/// The restart is queued on the dispatcher rather than run here, so the handler returns
		/// true to the dialog before the process is relaunched and shut down.
		/// </summary>
		bool Dlg_ActiveAppsChangedEvent()
		{
			// Restart the application
			Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
				new Action(delegate ()
				{
					RestartApplication();
				}));
			return true;
		}

		void RestartApplication()
		{
			// Starts a new copy of this executable with the /RESTART argument before shutting the
			// current one down, so the new process starts while this one exits.
			System.Diagnostics.Process.Start(Application.ResourceAssembly.Location, "/RESTART");
			Application.Current.Shutdown();
		}

		public void ShowPreferences()
		{
			ConsolePreferences.View.PreferencesDlg dlg = new ConsolePreferences.View.PreferencesDlg(_cmmAppInfo.AllowedApps)
			{
				Owner = Application.Current.MainWindow
			};
			// Handlers are attached only for the duration of the modal ShowDialog call and removed
			// afterwards, so the dialog keeps no reference to this view model.
			dlg.ThemeChangedEvent += Dlg_ThemeChangedEvent;
			dlg.ActiveAppsChangedEvent += Dlg_ActiveAppsChangedEvent;
			dlg.ShowDialog();
			dlg.ThemeChangedEvent -= Dlg_ThemeChangedEvent;
			dlg.ActiveAppsChangedEvent -= Dlg_ActiveAppsChangedEvent;
		}

		public void ShowCheckForUpdates()
		{
			Window window = new ProductUpdateViewer.View.GetAnyFileDLG();
			window.Owner = Application.Current.MainWindow; // Override owner from parent
			window.ShowDialog();

		}

		public void ShowVoipDialer()
		{
			// Prefers the copy under Program Files, which is the path IsDialerVisible tests; if it
			// is absent, falls back to the executable name in the current working directory,
			// whether or not it exists there.
			string	StandAlonePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "LorneDex" + @"\CP2_Dialer\");
			string StandAloneExe = StandAlonePath + "CP2_Dialer.exe";
			if (!File.Exists(StandAloneExe))
			{
				StandAloneExe = Path.Combine(Environment.CurrentDirectory, "CP2_Dialer.exe");
			}
			string args = string.Empty;
			CommonMethods.LaunchApplication(StandAloneExe, args, false);
		}

		public void ShowLogViewer()
		{
			// A closed WPF window cannot be shown again, so the Closed handler clears the field
			// and the next call creates a new viewer. While one is open, the same instance is
			// shown again.
			if (_SysLogViewer == null)
			{
				_SysLogViewer = new SyslogViewDLG(null) { Owner = Application.Current.MainWindow };
				_SysLogViewer.Closed += (a, b) =>
				{
					_SysLogViewer = null;
				};
			}
			_SysLogViewer.Show();
		}

		#region NewCommand

		RelayCommand _newSolutionCommand;
		public ICommand NewSolutionCommand
		{
			get
			{
				// Each command is created on first read and cached, so bindings always get the
				// same RelayCommand instance.
				if (_newSolutionCommand == null)
				{
					_newSolutionCommand = new RelayCommand(
						(param) => this.ExecuteNewSolutionCommand(),
						(param) => this.CanExecuteNewSolutionCommand());
				}
				return _newSolutionCommand;
			}
		}
		void ExecuteNewSolutionCommand()
		{
			MainVM_NewDocument(EActiveProduct.None);
		}

		bool CanExecuteNewSolutionCommand()
		{
			return true;
		}
		#endregion // NewCommand

		#region OpenCommand

		RelayCommand _openSolutionCommand;
		public ICommand OpenSolutionCommand
		{
			get
			{
				if (_openSolutionCommand == null)
				{
					_openSolutionCommand = new RelayCommand(
						param => this.ExecuteOpenSolutionCommand(param),
						param => this.CanExecuteOpenSolutionCommand(param));
				}
				return _openSolutionCommand;
			}
		}
		void ExecuteOpenSolutionCommand(object e)
		{
            MainVM_OpenDocument(EActiveProduct.None);
		}

		bool CanExecuteOpenSolutionCommand(object e)
		{
			return true;
		}


		#endregion // OpenCommand

		#region ExitAppCommand

		RelayCommand _exitAppCommand;
		public ICommand ExitAppCommand
		{
			get
			{
				if (_exitAppCommand == null)
				{
					_exitAppCommand = new RelayCommand(
						param => this.ExecuteExitAppCommand(param),
						param => this.CanExecuteExitAppCommand(param));
				}
				return _exitAppCommand;
			}
		}

		void ExecuteExitAppCommand(object e)
		{
			ExitApp();
		}

		bool CanExecuteExitAppCommand(object e)
		{
			return true;
		}

		#endregion // ExitAppCommand

		#region AboutCommand

		RelayCommand _aboutCommand;
		public ICommand AboutCommand
		{
			get
			{
				if (_aboutCommand == null)
				{
					_aboutCommand = new RelayCommand(
						param => this.ExecuteAboutCommand(param),
						param => this.CanExecuteAboutCommand(param));
				}
				return _aboutCommand;
			}
		}

		void ExecuteAboutCommand(object e)
		{
			About();
		}

		bool CanExecuteAboutCommand(object e)
		{
			return true;
		}

		#endregion // AboutCommand

		#region ViewHelpCommand

		RelayCommand _viewHelpCommand;
		public ICommand ViewHelpCommand
		{
			get
			{
				if (_viewHelpCommand == null)
				{
					_viewHelpCommand = new RelayCommand(
						param => this.ExecuteViewHelpCommand(param),
						param => this.CanExecuteViewHelpCommand(param));
				}
				return _viewHelpCommand;
			}
		}

		void ExecuteViewHelpCommand(object e)
		{
			ShowHelp();
		}

		bool CanExecuteViewHelpCommand(object e)
		{
			return true;
		}

		#endregion // ViewHelpCommand

		#region ViewQuickTipsCommand

		RelayCommand _viewQuickTipsCommand;
		public ICommand ViewQuickTipsCommand
		{
			get
			{
				if (_viewQuickTipsCommand == null)
				{
					_viewQuickTipsCommand = new RelayCommand(
						(param) => this.ShowQuickTips(param),
						(param) => true);
				}
				return _viewQuickTipsCommand;
			}
		}

		private void ShowQuickTips(object e)
		{
			QuickTipsDlg qtDlg = new QuickTipsDlg();
			qtDlg.Owner = Application.Current.MainWindow; // Override owner from parent
			qtDlg.ShowDialog();
		}

		#endregion // ViewQuickTipsCommand

		#region LanguageCommand

		RelayCommand _languageCommand;
		public ICommand LanguageCommand
		{
			get
			{
				if (_languageCommand == null)
				{
					_languageCommand = new RelayCommand(
						param => this.ExecuteLanguageCommand(param),
						param => this.CanExecuteLanguageCommand(param));
				}
				return _languageCommand;
			}
		}

		void ExecuteLanguageCommand(object e)
		{
			// The parameter must be an ELanguage, or the cast throws. It is compared with the
			// language held in the app info, not with SelectedLanguage. For example, with English
			// active and German picked, SelectedLanguage is already German and _previousLanguage
			// is English. Answering No resets SelectedLanguage to English, and Yes raises the
			// change event with German.
			ELanguage lang = (ELanguage)e;
			if (lang != _cmmAppInfo.Language)
			{
				MessageBoxResult result =
					C1MessageBox.Show(Resources.LanguageChangeMsg, Resources.LanguageChangeTitle, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
				if (result == MessageBoxResult.Yes)
				{
					if (CommonChangeLanguageEvent != null)
					{
						CommonChangeLanguageEvent(lang);
					}
				}
				else
				{
					SelectedLanguage = _previousLanguage;
				}
			}
		}

		bool CanExecuteLanguageCommand(object e)
		{
			return true;
		}

		#endregion // LanguageCommand

		#region PreferencesCommand

		RelayCommand _preferencesCommand;
		public ICommand PreferencesCommand
		{
			get
			{
				if (_preferencesCommand == null)
				{
					_preferencesCommand = new RelayCommand(
						param => this.ExecutePreferencesCommand(param),
						param => this.CanExecutePreferencesCommand(param));
				}
				return _preferencesCommand;
			}
		}

		void ExecutePreferencesCommand(object e)
		{
			ShowPreferences();
		}

		bool CanExecutePreferencesCommand(object e)
		{
			return true;
		}

		#endregion // PreferencesCommand

		#region CheckForUpdatesCommand

		RelayCommand _checkForUpdatesCommand;
		public ICommand CheckForUpdatesCommand
		{
			get
			{
				if (_checkForUpdatesCommand == null)
				{
					_checkForUpdatesCommand = new RelayCommand(
						param => this.ExecuteCheckForUpdatesCommand(param),
						param => this.CanExecuteCheckForUpdatesCommand(param));
				}
				return _checkForUpdatesCommand;
			}
		}

		void ExecuteCheckForUpdatesCommand(object e)
		{
			ShowCheckForUpdates();
		}

		bool CanExecuteCheckForUpdatesCommand(object e)
		{
			return true;
		}

		#endregion // CheckForUpdatesCommand

		#region VoipDialerCommand

		RelayCommand _voipDialerCommand;
		public ICommand VoipDialerCommand
		{
			get
			{
				if (_voipDialerCommand == null)
				{
					_voipDialerCommand = new RelayCommand(
						param => this.ExecuteVoipDialerCommand(param),
						param => this.CanExecuteVoipDialerCommand(param));
				}
				return _voipDialerCommand;
			}
		}

		void ExecuteVoipDialerCommand(object e)
		{
			ShowVoipDialer();
		}

		bool CanExecuteVoipDialerCommand(object e)
		{
			return true;
		}

		#endregion // VoipDialerCommand

		#region HandheldDialerUpdaterCommand

		RelayCommand _handheldDialerUpdaterCommand;
		public ICommand HandheldDialerUpdaterCommand
		{
			get
			{
				if (_handheldDialerUpdaterCommand == null)
				{
					_handheldDialerUpdaterCommand = new RelayCommand(
						param => this.ExecuteHandheldDialerUpdaterCommand(param),
						param => this.CanExecuteHandheldDialerUpdaterCommand(param));
				}
				return _handheldDialerUpdaterCommand;
			}
		}

		void ExecuteHandheldDialerUpdaterCommand(object e)
		{
			var window = new DialerInstallerUtility.View.DialerInstallerUC();
			window.DataContext = new DialerInstallerUtility.ViewModel.DialerVM();
			// The owner is the one window that is currently active; SingleOrDefault yields null
			// when no window is active.
			window.Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);
			window.Show();
		}

		bool CanExecuteHandheldDialerUpdaterCommand(object e)
		{
			// Disabled while any installer window is open, so only one instance can exist at a
			// time.
			return !Application.Current.Windows.OfType<DialerInstallerUtility.View.DialerInstallerUC>().Any();
		}

		#endregion // HandheldDialerUpdaterCommand

		#region LogViewerCommand

		RelayCommand _LogViewerCommand;
		public ICommand LogViewerCommand
		{
			get
			{
				if (_LogViewerCommand == null)
				{
					_LogViewerCommand = new RelayCommand(
						param => this.ExecuteLogViewerCommand(param),
						param => this.CanExecuteLogViewerCommand(param));
				}
				return _LogViewerCommand;
			}
		}

		void ExecuteLogViewerCommand(object e)
		{
			ShowLogViewer();
		}

		bool CanExecuteLogViewerCommand(object e)
		{
			return true;
		}

		#endregion // LogViewerCommand

		#region TemplateEditor

		RelayCommand _templateEditorCommand;
		public ICommand TemplateEditorCommand
		{
			get
			{
				if (_templateEditorCommand == null)
				{
					_templateEditorCommand = new RelayCommand(
						param => this.ExecuteTemplateEditorCommand(param),
						param => this.CanExecuteTemplateEditorCommand(param));
				}
				return _templateEditorCommand;
			}
		}

		void ExecuteTemplateEditorCommand(object e)
		{
			// Opens the template editor with a null first argument and passes the allowed and
			// active app lists from the shared app info.
			TemplateEditorDlg.ShowEditor(null, _cmmAppInfo.AllowedApps, _cmmAppInfo.ActiveApps);
		}

		bool CanExecuteTemplateEditorCommand(object e)
		{
			return true;
		}

		#endregion // TemplateEditor

        #region sc_20150331
        /// <summary>
        /// No-op members: saving reports false, and the disconnect and rename calls do nothing
        /// here.
        /// </summary>
        public bool SaveDeviceProject()
        {
            return false;
        }

        public void NotifyUserInitiatedDisconnect()
        {
        }

        public void RenameSubroom(uint a, uint b)
        {

        }
        #endregion

		#region Dialog 2.0 Updater

		/// <summary>
		/// The expression body creates a new RelayCommand on every read. The can-execute check
		/// blocks a second transmitter window while one is already open.
		/// </summary>
		public ICommand Dialog20Updater => new RelayCommand(_ => {
			Window dlg = new global::Dialog20Updater.View.Dialog20UpdateTransmitter {
				Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive)
			};
			dlg.DataContext = new global::Dialog20Updater.ViewModel.Dialog20UpdateTransmitter();
			dlg.Show();
		}, action => !Application.Current.Windows.OfType<global::Dialog20Updater.View.Dialog20UpdateTransmitter>().Any());
		private void SoftwareVersionCheck()
        {
            // Runs on the UI dispatcher at ApplicationIdle priority, after startup work is
            // processed. The transfer and file work below therefore run on the UI thread.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle,
                new Action(() =>
                {
                    string location = @"LorneDex\ConsoleAI\Updates\";
                    // A leading backslash would make Path.Combine treat the segment as rooted and
                    // drop the Documents folder, so it is stripped first.
                    if (location[0] == '\\')
                        location = location.Substring(1);
                    Access.ValidateOutputFile(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), location));
                    // From here on, location is the full path of the downloaded list file, not the
                    // folder.
                    location = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), location, ExtConstants.WEBSITEDOWNLOADFILE);
                    string hostName = ExtConstants.WEBSITEURL;
                    string loginName = ExtConstants.WEBSITELOGIN;
                    string loginPassword = ExtConstants.WEBSITEPASSWORD;
                    string ftpFolder = string.Empty;
                    string fileName = ExtConstants.WEBSITEDOWNLOADFILE;
                    // The list is fetched as text using the host and login from ExtConstants, with
                    // an empty remote folder.
                    string json = Access.TransferTextFile(hostName, loginName, loginPassword, ftpFolder, fileName);
                    if (!string.IsNullOrWhiteSpace(json))  // workaround to detect a blank json file returned by WEBSITEDOWNLOADFILE
                    {
                        // The text is saved to disk first because GetFileList reads the entries
                        // back from that saved file.
                        File.WriteAllText(location, json);
                        IEnumerable<ProductUpdate.LocalModel.File> files = Access.GetFileList(location);
                        var latestSW = (from r in files
                                        where r.FileType.ToLowerInvariant() == "software"
                                        orderby r.VersionMajor descending, r.VersionMinor descending, r.VersionBuild descending , r.VersionRevision descending
                                        select r).FirstOrDefault();
                        if (latestSW != null)
                        {
                            // Without an installed version in the registry there is nothing to
                            // compare against, so the check stops silently.
                            string version = InstallerRegKeys.Version();
                            if (string.IsNullOrEmpty(version))
                                return;
                            // Only a positive CompareVersion result against the installed version
                            // leads to an update prompt.
                            if (latestSW.CompareVersion(version) > 0)
                            {
                                List<ProductUpdate.LocalModel.File> fileList = new List<ProductUpdate.LocalModel.File>();
                                // Download progress and error text are reset so the download
                                // dialog starts each file from zero.
                                latestSW.TotalDownloaded = 0;
                                latestSW.DowloadErrorString = string.Empty;
                                latestSW.LocalDirectoryName = AdminUtils.GetLocalDirectoryName(latestSW.FileType);
                                fileList.Add(latestSW);
                                foreach (var comp in latestSW.CompatibleWith)
                                {
                                    // For each product the release is compatible with, takes the
                                    // highest-version file used with that product whose version
                                    // meets the stated minimum.
                                    var f = (from r in files
                                             where r.UsedWith.Contains(comp.ProductName) && (r.CompareVersion(comp.Version) >= 0)
                                             orderby r.Version descending
                                             select r).FirstOrDefault();
                                    if (f != null)
                                    {
                                        // Skips a file already in the list by FileName, so one
                                        // file shared by several products is downloaded once.
                                        // Companion files get the same local directory as the
                                        // software entry.
                                        if ((from r in fileList where r.FileName == f.FileName select r).Count() <= 0)
                                        {
                                            f.TotalDownloaded = 0;
                                            f.DowloadErrorString = string.Empty;
                                            f.LocalDirectoryName = AdminUtils.GetLocalDirectoryName(latestSW.FileType);
                                            fileList.Add(f);
                                        }
                                    }
                                }
                                // A required update is shown unconditionally: notice, modal
                                // download, then the installer. The finally block closes the main
                                // window whether or not the installer process started.
                                if (latestSW.RequiredUpdateCheck)
                                {
                                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send,
                                        new Action(() =>
                                        {
                                            C1MessageBox.Show(string.Format(Common.Properties.Resources.SoftwareUpgradeIsManditory, latestSW.Version), Common.Properties.Resources.Notice, MessageBoxButton.OK, MessageBoxImage.Information);
                                            Window window = new ProductUpdateViewer.View.DownloadFilesDLG(fileList, string.Empty, true);
                                            window.Owner = Application.Current.MainWindow;
                                            window.ShowDialog();
                                            try
                                            {
                                                var startInfo = new ProcessStartInfo()
                                                {
                                                    Arguments = string.Empty,
                                                    FileName = latestSW.LocalFileName,
                                                    WindowStyle = ProcessWindowStyle.Normal,
                                                    CreateNoWindow = true
                                                };
                                                Process.Start(startInfo);
                                            }
                                            catch
                                            {
                                            }
                                            finally
                                            {
                                                this.ExecuteExitAppCommand(null);
                                            }
                                        }));
                                }
                                else
                                {
                                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send,
                                        new Action(() =>
                                        {
                                            // The optional prompt appears only while the user
                                            // preference allows it and more than 24 hours have
                                            // passed since the last notice. For example, a notice
                                            // at 09:00 yesterday with the check at 10:00 today is
                                            // 25 hours old, so it is shown.
                                            bool showMeAgain = ConsolePreferences.Properties.Settings.Default.ShowSoftwareUpdatePossible;
                                            if (showMeAgain)
                                            {
                                                if (DateTime.Now.AddHours(-24) > this.LastUpdateNotice)
                                                {
                                                    // The timestamp is written before the prompt, so
                                                    // declining the update also suppresses the prompt
                                                    // for the next 24 hours.
                                                    this.LastUpdateNotice = DateTime.Now;
                                                    MessageBoxResult result = C1MessageBox.Show(string.Format(Common.Properties.Resources.SoftwareUpgradePossible,
                                                        latestSW.Version), Common.Properties.Resources.Notice, MessageBoxButton.YesNo, MessageBoxImage.Information, ref showMeAgain);
                                                    // The message box updates showMeAgain through ref;
                                                    // once the user clears it, the preference is saved
                                                    // as false and later startups skip this prompt.
                                                    if (!showMeAgain)
                                                    {
                                                        ConsolePreferences.Properties.Settings.Default.ShowSoftwareUpdatePossible = false;
                                                        ConsolePreferences.Properties.Settings.Default.Save();
                                                    }
                                                    // Accepting follows the same path as a required
                                                    // update: modal download, installer launch, then the
                                                    // main window is closed in the finally block.
                                                    if (result == MessageBoxResult.Yes)
                                                    {
                                                        Window window = new ProductUpdateViewer.View.DownloadFilesDLG(fileList, string.Empty, true);
                                                        window.Owner = Application.Current.MainWindow;
                                                        window.ShowDialog();
                                                        try
                                                        {
                                                            var startInfo = new ProcessStartInfo()
                                                            {
                                                                Arguments = string.Empty,
                                                                FileName = latestSW.LocalFileName,
                                                                WindowStyle = ProcessWindowStyle.Normal,
                                                                CreateNoWindow = true
                                                            };
                                                            Process.Start(startInfo);
                                                        }
                                                        catch 
                                                        { 
                                                        }
                                                        finally
                                                        {
                                                            this.ExecuteExitAppCommand(null);
                                                        }
                                                    }
                                                }
                                            }
                                        }));
                                }
                            }
                        }
                    }
                }));
        }

		public DateTime LastUpdateNotice
		{
			get
			{
				// Reading creates the key when it is missing. An absent value defaults to 0, and
				// DateTime.FromBinary(0) is DateTime.MinValue, so the first check always counts as
				// more than 24 hours ago.
				var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegistryKey);
				if (key == null)
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegistryKey);
				var item = (long)key.GetValue(LASTUPDATENOTICE, 0L);
				key.Close();
				return DateTime.FromBinary(item);
			}
			set
			{
                // The key is created if absent and then reopened writable, because OpenSubKey
                // without true returns a read-only handle.
                if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegistryKey) == null)
					Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegistryKey);

				var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegistryKey, true);
				// Stored as a QWord from ToBinary, which keeps the DateTime kind, so the getter's
				// FromBinary restores the same local time.
				key.SetValue(LASTUPDATENOTICE, value.ToBinary(), Microsoft.Win32.RegistryValueKind.QWord);
				key.Close();
			}
		}

		#endregion Dialog 2.0 Updater

		#endregion
	}

}
