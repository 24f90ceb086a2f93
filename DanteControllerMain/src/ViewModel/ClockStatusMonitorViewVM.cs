using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Common;
using DanteController.Model;

namespace DanteControllerMain.ViewModel
{
    /// <summary>
    /// View-model of the clock status monitor: the devices with their clock status, and a Close
    /// that asks the window showing it to close.
    /// </summary>
    public class ClockStatusMonitorViewVM : ModelBase
    {
        private readonly Window _owner;

        public ClockStatusMonitorViewVM(ObservableCollection<Device> devices, Window owner)
        {
            Devices = devices;
            _owner = owner;
            ClickCloseButton = new RelayCommand(param => ClosingRequest?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler ClosingRequest;

        public ObservableCollection<Device> Devices { get; private set; }

        public ICommand ClickCloseButton { get; set; }

        /// <summary>
        /// Drops the close handlers of windows shown before.
        /// </summary>
        public void ResetClosingRequest()
        {
            ClosingRequest = null;
        }
    }
}
