/*
 * Defines the contract between a host and each child application's view model. The host calls the
 * Common methods to check exit, shut down, connect, create or open documents and request updates.
 * The child raises the Common events, each typed by one of the delegates declared here, to ask the
 * host to act. The interface extends IDisposable, so a child also releases its own resources.
 */
using System.Windows.Input;
using Common.Enumerations;
using RmrProtocol_V10;

namespace Common.Interfaces
{
	public delegate void CloseAppDelegate();
	public delegate void OpenDocumentDelegate(EActiveProduct products);
	public delegate void OpenMRUDocumentDelegate(string filePath);
	public delegate void ConnectDelegate(IDiscoveryDeviceInfo deviceInfo);
	public delegate void NewDocumentDelegate(EActiveProduct products);
	public delegate void ChangeLanguageDelegate(ELanguage language);
	public delegate void AppNameDelegate(string appName);
	public delegate void ShowAboutDelegate();
	public delegate void LoadAppDelegate(EActiveProduct app);

	public interface IChildAppVM : System.IDisposable
    {
		#region Interface
		IDiscoveryAgent DiscoveryAgent { get; }

		// Common implementations - each child app impl:
		bool CommonCanExitApp();
		void CommonShutDown();
		/// <summary>
		/// Returns an EConnectionResponse instead of a bool, so callers can tell why a connection
		/// did not succeed.
		/// </summary>
		EConnectionResponse CommonConnect(IDiscoveryDeviceInfo deviceInfo);
		void CommonNewDocument();
		bool CommonOpenDocument(string filePath);
		void CommonUpdateRequest();
		/// <summary>
		/// These are standard WPF routed-command handler signatures, so a host can attach them to a
		/// CommandBinding and route command checks and execution to the child.
		/// </summary>
		void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e);
		void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e);




		/// <summary>
		/// If there are open documents, request nicely for the user to save them before closing.
		/// </summary>
		event CloseAppDelegate CommonCloseAppEvent;

		event OpenDocumentDelegate CommonOpenDocumentEvent;

		event OpenMRUDocumentDelegate CommonOpenMRUDocumentEvent;

		event ConnectDelegate CommonConnectEvent;

		event NewDocumentDelegate CommonNewDocumentEvent;

		event ChangeLanguageDelegate CommonChangeLanguageEvent;

		event AppNameDelegate CommonAppNameEvent;

		event ShowAboutDelegate CommonShowAboutEvent;

		event LoadAppDelegate CommonLoadAppEvent;
		#endregion
	}
}
