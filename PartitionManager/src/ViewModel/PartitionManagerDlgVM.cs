/*
 * Wraps a partition-manager user control and its view model for use as a dialog. The constructor
 * builds both from the kernel, room and change flag. OK handling, command enablement and disposal
 * are forwarded to the inner view model, and the OK command also closes the window passed as its
 * parameter.
 */
using System;
using Model;
using System.Windows.Input;
using ViewModelSupport;
using System.Windows;
using PartitionManager.View;
using Common;

namespace PartitionManager.ViewModel
{
    public class PartitionManagerDlgVM : ViewModelBase
    {
        #region Public constructors and destructors

        public PartitionManagerDlgVM(Kernel kernel, PhysicalRoom physicalRoom, bool allowPartitionChanges)
        {
            UserControl = new PartitionManagerUC() { };
            PartitionManagerUCViewModel =
                new PartitionManagerUCVM(kernel, physicalRoom, allowPartitionChanges);
        }
        #endregion

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            // The inner view model is disposed whatever the value of disposing.
            PartitionManagerUCViewModel.Dispose();
        }

        #endregion

        #region Public properties

        public PartitionManagerUCVM PartitionManagerUCViewModel { get; }

        public PartitionManagerUC UserControl { get; }

        public bool OKHandler()
        {
            return
                PartitionManagerUCViewModel.OKHandler();
        }

        #endregion

        #region Private  

        private ICommand _okCommand;
        public ICommand OkCommand
        {
            get
            {
                if (_okCommand == null)
                {
                    // The command is created on first access and reused afterwards. It is enabled
                    // only while the inner view model's CanApplyChanges returns true.
                    _okCommand = new RelayCommand(param => ExecuteOkCommand(param),
                        param => PartitionManagerUCViewModel.CanApplyChanges());
                }
                return _okCommand;
            }

        }
        private void ExecuteOkCommand(object o)
        {
            PartitionManagerUCViewModel.OKHandler();
            // The window closes whatever the inner OKHandler returns. A parameter that is not a
            // Window is not closed.
            if (o is Window wew)
            {
                wew.Close();
            }

        }

        #endregion
    }
}
