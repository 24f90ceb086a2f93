/*
 * Shows a dialog around a CmdEditorVM built from the command text, kernel, room resources,
 * platform and editor kind. The OK button uses a lazily created relay command that is enabled only
 * while the view model reports IsCompleteAndValid, and running it sets DialogResult to true.
 * Callers then read the edited text through Command. Dispose disposes the data context if it is
 * disposable, then runs the release step the finalizer also uses.
 */
namespace MacroCommandCompiler.View
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    using Common;
    using Model;
    using Model.Interfaces;
    using Model.Utilities;
    using MacroCommandCompiler.Processors;
    using MacroCommandCompiler.ViewModel;
    using ZalviVio;
    using Slf;

    /// <summary>
    /// Interaction logic for CmdEditorDlg.xaml
    /// </summary>
    public partial class CmdEditorDlg : Window, IDisposable
    {
        private CmdEditorVM _cmdVM;
        private ICommand _cmdEditorClickCmd;

        public CmdEditorDlg()
        {
            InitializeComponent();
            // CanExecute reads DataContext on each query, so the command works even though the
            // view model is set only after this constructor returns.
            OKBtn.Command = CmdEditorClickCmd;
            // The application's main window must already exist when the dialog is built.
            this.Owner = Application.Current.MainWindow;
        }

        public CmdEditorDlg(string cmd, Kernel kernel, IRoomResources roomModel, ZalviVio.UtahPlatforms platform, CmdEditorSupported editor, MacroSubroomPair? macroSubroomPair = null, Model.Config config = null) : this()
        {
            _cmdVM = new CmdEditorVM(cmd, kernel, roomModel, platform, editor, macroSubroomPair, config);
            DataContext = _cmdVM;
        }

        ~CmdEditorDlg()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // From the finalizer path the data context is not touched.
            if (disposing)
            {
                ReleaseManagedResources();
            }
            ReleaseUnmangedResources();
        }

        private void ReleaseManagedResources()
        {
            if (DataContext is IDisposable vm)
                vm.Dispose();
        }

        private void ReleaseUnmangedResources()
        {

            GC.Collect();
            GC.SuppressFinalize(this);
        }

        public string Command
        {
            get
            {
                // Only the parameterized constructor sets _cmdVM, so on a dialog built without it
                // this throws.
                var macroCmd = _cmdVM.Command;
                MyDebug.WriteLine("CmdEditorDlg", "Command", "CmdEditorDlg: " + macroCmd, LogLevel.DEBUG1);
                return macroCmd;
            }
        }



        public ICommand CmdEditorClickCmd
        {
            get
            {
                if (_cmdEditorClickCmd == null)
                {
                    _cmdEditorClickCmd = new RelayCommand(
                        param => this.ExecuteOKCommand(param),
                        param => this.CanExecuteOKCommand(param));
                }
                return _cmdEditorClickCmd;
            }
        }

        private void ExecuteOKCommand(object param)
        {
            DialogResult = true;
        }

        private bool CanExecuteOKCommand(object param)
        {
            return DataContext is CmdEditorVM vm && vm.IsCompleteAndValid;
        }

        private void ReleaseResoucre(object sender, EventArgs e)
        {
            ReleaseUnmangedResources();
        }

    }
}
