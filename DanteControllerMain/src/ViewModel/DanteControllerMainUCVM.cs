/*
 * A WPF view model that hosts one child view in LocationView and passes menu, command and
 * selection requests on by raising its Common*Event events for whatever subscribes. The
 * constructor copies the select and discovery agents from the supplied app info and falls back to
 * the application's main window when none is given. It then tries to show the controller content,
 * or, if DanteHelper reports another such process, shows an error and restarts the application.
 * Replacing LocationView disposes the previous view, so the dispose, shutdown and restart paths
 * all release the view by setting it to null. Language changes must be confirmed by the user and
 * are reverted when declined.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

using Common;
using Common.Dialogs;
using Common.Enumerations;
using Common.Interfaces;
using Selection.ViewModel;
using ConsolePreferences.View;
using DanteController.Common;
using DanteController.Translation;
using DanteController.Business.Wrapper;

namespace DanteControllerMain.ViewModel
{
   /// <summary>
   /// Several interface members return fixed answers: exit is allowed, connect reports Success,
   /// opening a document reports false, and SaveDeviceProject reports false.
   /// </summary>
   public class DanteControllerMainUCVM : IChildAppVM, IDisposable, IMainVM, INotifyPropertyChanged
   {
      #region ChildVM
      /// <summary>
      /// Each event is null-checked before it is raised, so with no subscriber the matching request
      /// is silently dropped.
      /// </summary>
      public event AppNameDelegate CommonAppNameEvent;
      public event ChangeLanguageDelegate CommonChangeLanguageEvent;
      public event CloseAppDelegate CommonCloseAppEvent;
      public event ConnectDelegate CommonConnectEvent;
      public event NewDocumentDelegate CommonNewDocumentEvent;
      public event OpenDocumentDelegate CommonOpenDocumentEvent;
      public event OpenMRUDocumentDelegate CommonOpenMRUDocumentEvent;
      public event ShowAboutDelegate CommonShowAboutEvent;
      public event LoadAppDelegate CommonLoadAppEvent;
      #endregion

      #region ctor
      ~DanteControllerMainUCVM()
      {
      }
      /// <summary>
      /// cmnAppInfo is dereferenced at once, so null throws here. The window is resolved before
      /// ShowDanteController because its message boxes use _mainWindow as owner.
      /// </summary>
      public DanteControllerMainUCVM(CommonAppInfo cmnAppInfo, Window window)
      {
         _cmmAppInfo = cmnAppInfo;
         _selectAgent = _cmmAppInfo.SelectAgent;
         _discoveryAgent = _selectAgent.DiscoveryAgent;
         // This goes through the setter, so a None language is ignored and _previousLanguage keeps
         // the field's default value.
         SelectedLanguage = _cmmAppInfo.Language;
         _mainWindow = window;
         if (null == _mainWindow)
         {
            _mainWindow = Application.Current.MainWindow;
         }
         ShowDanteController();
      }
      #endregion

      #region Interface

      /// <summary>
      /// This clears the view through the LocationView setter, which disposes the old view. A
      /// second call finds both values null and does nothing but raise PropertyChanged.
      /// </summary>
      public void Dispose()
      {
         LocationView = null;
      }

      public bool CommonCanExitApp()
      {
         return true;
      }

      public EConnectionResponse CommonConnect(IDiscoveryDeviceInfo deviceInfo)
      {
         return (EConnectionResponse.Success);
      }

      public void CommonNewDocument()
      {
      }

      public bool CommonOpenDocument(string filePath)
      {
         return (false);
      }

      public void CommonShutDown()
      {
         Dispose();
      }

      /// <summary>
      /// Asks subscribers to append a fixed suffix to the application name.
      /// </summary>
      public void CommonUpdateRequest()
      {
         if (null != CommonAppNameEvent)
         {
            CommonAppNameEvent(" -- Dante Network");
         }
      }

      public bool SaveDeviceProject()
      {
         return false;
      }
      #endregion

      #region Preferences stuff
      private void Dlg_ThemeChangedEvent()
      {
      }
      #endregion

      #region Properties

      private Window _mainWindow;

      private FrameworkElement _locationView;
      public FrameworkElement LocationView
      {
         get
         {
            return _locationView;
         }
         set
         {
            // The old view is disposed only when a different value replaces a non-null view.
            // Assigning the same instance keeps it alive but still raises PropertyChanged.
            if ((value != _locationView) && (_locationView != null))
            {
               if (_locationView is IDisposable)
               {
                  ((IDisposable)_locationView).Dispose();
               }
            }
            _locationView = value;
            RaisePropertyChanged("LocationView");
         }
      }

      private ELanguage _selectedLanguage;
      private ELanguage _previousLanguage;
      public ELanguage SelectedLanguage
      {
         get
         {
            return _selectedLanguage;
         }
         set
         {
            // None and unchanged values are ignored without notification. For example, going from
            // English to German stores English in _previousLanguage so ExecuteLanguageCommand can
            // restore it.
            if ((value != ELanguage.None) && (_selectedLanguage != value))
            {
               _previousLanguage = _selectedLanguage;
               _selectedLanguage = value;
               RaisePropertyChanged("SelectedLanguage");
            }
         }
      }
      private ISelect _selectAgent;
      private CommonAppInfo _cmmAppInfo;
      private IDiscoveryAgent _discoveryAgent;

      public ISelect SelectAgent { get { return _selectAgent; } }
      public CommonAppInfo CmmAppInfo { get { return _cmmAppInfo; } }
      public IDiscoveryAgent DiscoveryAgent { get { return _discoveryAgent; } }

      public int MajorVersion { get; set; }
      public int MinorVersion { get; set; }

      /// <summary>
      /// This closes Application.Current.MainWindow, which can differ from the _mainWindow passed
      /// to the constructor.
      /// </summary>
      private void ExitApp()
      {
         Application.Current.MainWindow.Close();
      }

      private void About()
      {
         if (null != CommonShowAboutEvent)
         {
            CommonShowAboutEvent();
         }
      }

      /// <summary>
      /// No help content is opened; the user only sees a not-found error box.
      /// </summary>
      private void ShowHelp()
      {
         C1MessageBox.Show(
            _mainWindow,
            DanteController.Translation.Properties.Resources.Help_FileNotFound,
            DanteController.Translation.Properties.Resources.ErrorDlgTitle,
            MessageBoxButton.OK,
            MessageBoxImage.Hand);
      }


      private void ShowDanteController()
      {
         // If a conflicting process exists, the error box blocks until it is dismissed, and then
         // the whole application is restarted rather than showing the content.
         if (DanteHelper.IsExistDanteProccess())
         {
            C1MessageBox.Show(
            _mainWindow,
            DanteController.Translation.Properties.Resources.ANOTHER_DANTE_PROCCESS_IS_RUNNING,
            DanteController.Translation.Properties.Resources.ErrorDlgTitle,
            MessageBoxButton.OK,
            MessageBoxImage.Hand);

            RestartApplication();

         }
         else
         {
            // The view is stored first so that setting the DataContext applies to the newly
            // created view, and any previous view is disposed by the setter.
            LocationView = new View.DanteControllerContent();
            DanteControllerContentVM danteController = new DanteControllerContentVM(_mainWindow);
            LocationView.DataContext = danteController;
         }               

      }
      /// <summary>
      /// Passing this to SelectVM lets the selection screen call back into the MainVM_* methods
      /// below, which raise the shell events.
      /// </summary>
      private void ShowSelect()
      {
         LocationView = new Selection.View.SelectView();
         LocationView.DataContext = new SelectVM(this);
      }

      #endregion

      #region SelectVM interface

      /// <summary>
      /// Each MainVM_* method forwards its argument unchanged to the matching event if one is
      /// subscribed.
      /// </summary>
      public void MainVM_Connect(IDiscoveryDeviceInfo deviceInfo)
      {
         if (null != CommonConnectEvent)
         {
            CommonConnectEvent(deviceInfo);
         }
      }

      public void MainVM_NewDocument(EActiveProduct products)
      {
         if (null != CommonNewDocumentEvent)
         {
            CommonNewDocumentEvent(products);
         }
      }

      public void MainVM_OpenDocument(EActiveProduct products)
      {
         if (null != CommonOpenDocumentEvent)
         {
            CommonOpenDocumentEvent(products);
         }
      }
      public void MainVM_OpenMru(string filename)
      {
         if (null != CommonOpenMRUDocumentEvent)
         {
            CommonOpenMRUDocumentEvent(filename);
         }
      }

      public void MainVM_LoadApp(EActiveProduct app)
      {
         if (null != CommonLoadAppEvent)
         {
            CommonLoadAppEvent(app);
         }
      }


      public void NotifyUserInitiatedDisconnect()
      {
      }
      public void RenameSubroom(uint a, uint b)
      {
      }
      #endregion

      #region Commands

      /// <summary>
      /// Only these six command names are enabled. Any other name, or a command that is not a
      /// RoutedUICommand, leaves e.CanExecute unchanged.
      /// </summary>
      public void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
      {
         //Determine which command is hooking into this event
         RoutedUICommand command = e.Command as RoutedUICommand;
         if (command != null)
         {
            string name = command.Name;
            switch (name)
            {
               case "New":
                  e.CanExecute = true;
                  break;
               case "Open":
                  e.CanExecute = true;
                  break;
               case "Exit":
                  e.CanExecute = true;
                  break;
               case "Options":
                  e.CanExecute = true;
                  break;
               case "Help":
                  e.CanExecute = true;
                  break;
               case "About":
                  e.CanExecute = true;
                  break;
               default:
                  break;
            }
         }
      }

      /// <summary>
      /// Dispatches by command name. New and Open are fixed to the DANTE product regardless of the
      /// sender.
      /// </summary>
      public void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
      {
         RoutedUICommand command = e.Command as RoutedUICommand;
         if (command != null)
         {
            string name = command.Name;
            switch (name)
            {
               case "New":
                  MainVM_NewDocument(EActiveProduct.DANTE);
                  break;
               case "Open":
                  MainVM_OpenDocument(EActiveProduct.DANTE);
                  break;
               case "Exit":
                  ExitApp();
                  break;
               case "Options":
                  ShowPreferences();
                  break;
               case "Help":
                  ShowHelp();
                  break;
               case "About":
                  About();
                  break;
               default:
                  break;
            }
         }
      }


      /// <summary>
      /// ShowDialog blocks, so both handlers are attached only while the dialog is open. Removing a
      /// new delegate instance works because delegates compare by target and method.
      /// </summary>
      public void ShowPreferences()
      {
         PreferencesDlg dlg = new PreferencesDlg(_cmmAppInfo.AllowedApps);
         dlg.Owner = Application.Current.MainWindow;
         dlg.ThemeChangedEvent += new PreferencesDlg.ThemeChangedDelegate(Dlg_ThemeChangedEvent);
         dlg.ActiveAppsChangedEvent += Dlg_ActiveAppsChangedEvent;
         dlg.ShowDialog();
         dlg.ThemeChangedEvent -= new PreferencesDlg.ThemeChangedDelegate(Dlg_ThemeChangedEvent);
         dlg.ActiveAppsChangedEvent -= Dlg_ActiveAppsChangedEvent;
      }

      private bool Dlg_ActiveAppsChangedEvent()
      {
         // The restart is queued on the dispatcher rather than run inside the dialog's event, so
         // the handler can return true before the application shuts down.
         Application.Current.Dispatcher.BeginInvoke(new System.Action(() => { RestartApplication(); }), DispatcherPriority.Normal);

         return true;
      }

      /// <summary>
      /// The order matters: the view is released first, then a new instance of the entry assembly
      /// is started with the /RESTART argument, then this instance shuts down.
      /// </summary>
      private void RestartApplication()
      {
         ShutDown();
         System.Diagnostics.Process.Start(Application.ResourceAssembly.Location, "/RESTART");
         Application.Current.Shutdown();
      }

      private void ShutDown()
      {
         LocationView = null;
      }


      /// <summary>
      /// Each command is created lazily on first access and cached, so bindings always receive the
      /// same instance.
      /// </summary>
      private ICommand _showSelectCommandCommand;
      public ICommand ShowSelectCommand
      {
         get
         {
            if (_showSelectCommandCommand == null)
               _showSelectCommandCommand = new RelayCommand(param => this.ExecuteShowSelectView(param), 
                  param => true);
            return _showSelectCommandCommand;
         }
      }
      private void ExecuteShowSelectView(object e)
      {
         ShowSelect();
      }

      private ICommand _showDanteControllerCommand;
      public ICommand ShowDanteControllerCommand
      {
         get
         {
            if (_showDanteControllerCommand == null)
               _showDanteControllerCommand = new RelayCommand(param => this.ExecuteShowDanteControllerView(param),
                  param => true);
            return _showDanteControllerCommand;
         }
      }
      private void ExecuteShowDanteControllerView(object e)
      {
         ShowDanteController();
      }

      private ICommand _newSolutionCommand;
      public ICommand NewSolutionCommand
      {
         get
         {
            if (_newSolutionCommand == null)
               _newSolutionCommand = new RelayCommand(param => this.ExecuteNewSolutionCommand(param),param => 
                  this.CanExecuteNewSolutionCommand(param));
            return _newSolutionCommand;
         }
      }
      private void ExecuteNewSolutionCommand(object e)
      {
         MainVM_NewDocument(EActiveProduct.DANTE);
      }
      private bool CanExecuteNewSolutionCommand(object e)
      {
         return true;
      }

      private ICommand _openSolutionCommand;
      public ICommand OpenSolutionCommand
      {
         get
         {
            if (_openSolutionCommand == null)
               _openSolutionCommand = new RelayCommand(param => this.ExecuteOpenSolutionCommand(param), 
                  param => this.CanExecuteOpenSolutionCommand(param));
            return _openSolutionCommand;
         }
      }
      private void ExecuteOpenSolutionCommand(object e)
      {
         MainVM_OpenDocument(EActiveProduct.DANTE);
      }
      private bool CanExecuteOpenSolutionCommand(object e)
      {
         return true;
      }


      private ICommand _exitAppCommand;
      public ICommand ExitAppCommand
      {
         get
         {
            if (_exitAppCommand == null)
               _exitAppCommand = new RelayCommand(param => this.ExecuteExitAppCommand(param), param => this.CanExecuteExitAppCommand(param));
            return _exitAppCommand;
         }
      }
      private void ExecuteExitAppCommand(object e)
      {
         ExitApp();
      }
      private bool CanExecuteExitAppCommand(object e)
      {
         return true;
      }

      private ICommand _closeAppCommand;
      public ICommand CloseAppCommand
      {
         get
         {
            if (_closeAppCommand == null)
               _closeAppCommand = new RelayCommand(param =>
                  this.ExecuteCloseAppCommand(param), param => this.CanExecuteCloseAppCommand(param));
            return _closeAppCommand;
         }
      }
      private void ExecuteCloseAppCommand(object e)
      {
         if (null != CommonCloseAppEvent)
         {
            CommonCloseAppEvent();
         }
      }
      private bool CanExecuteCloseAppCommand(object e)
      {
         return true;
      }

      private ICommand _languageCommand;
      public ICommand LanguageCommand
      {
         get
         {
            if (_languageCommand == null)
               _languageCommand = new RelayCommand(param =>
                  this.ExecuteLanguageCommand(param), param => this.CanExecuteLanguageCommand(param));
            return _languageCommand;
         }
      }
      /// <summary>
      /// The parameter must be a boxed ELanguage. Null or another type makes the cast throw.
      /// </summary>
      private void ExecuteLanguageCommand(object e)
      {
         ELanguage lang = (ELanguage)e;
         // The comparison uses the language in the app info, not SelectedLanguage, so re-selecting
         // the current language shows no prompt.
         if (lang != _cmmAppInfo.Language)
         {
            bool doChange = false;
            if (MessageBoxResult.Yes == C1MessageBox.Show(
            _mainWindow,
            DanteController.Translation.Properties.Resources.LanguageChangeMsg,
            DanteController.Translation.Properties.Resources.LanguageChangeTitle,
            MessageBoxButton.YesNo,
            MessageBoxImage.Exclamation))
            {
               doChange = true;
            }
            // Declining, or having no subscriber, reverts the bound selection. For example, if the
            // UI moved English to French, SelectedLanguage returns to English, and
            // _previousLanguage then holds French.
            if (doChange && (null != CommonChangeLanguageEvent))
            {
               CommonChangeLanguageEvent(lang);
            }
            else
            {
               SelectedLanguage = _previousLanguage;
            }
         }
      }
      private bool CanExecuteLanguageCommand(object e)
      {
         return true;
      }

      #endregion

      #region INotifyPropertyChanged


      public event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// Bindings match the name string exactly, so it must equal the property name, such as
      /// "LocationView".
      /// </summary>
      protected void RaisePropertyChanged(string name)
      {
         if (PropertyChanged != null)
         {
            PropertyChanged(this, new PropertyChangedEventArgs(name));
         }
      }
      #endregion
   }

}
