/*
 * Groups the GPIO pins that sit on one p-link expander of a parent Device, wraps each pin as a
 * GPIOFlyWeight and offers a command that opens the expander's property dialog. Flyweights are
 * built lazily, sorted by pin number and split into input and output views. Their name and divider
 * changes are relayed as this object's NameChanged and DividerAllocationUpdate notifications,
 * which the parent Device listens for.
 */
using Common;
using static Common.Utahsystem;
using Model;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using TNGPIOConfig.Views;
using ViewModelSupport;

namespace TNGPIOConfig.ViewModels
{
    public class GpioExpander: ViewModelBase
    {
        /// <summary>
        /// Every pin passed in is expected to have pLinkId as its host p-link ID. Device builds
        /// each instance from one such group.
        /// </summary>
        public GpioExpander(IList<GPIOPin> gPIOPins, uint pLinkId, IPLinkDeviceProps pLinkDeviceProps,
            Device parentDevice)
        {
            this.gPIOPins = gPIOPins;
            this.pLinkId = pLinkId;
            this.parentDevice = parentDevice;
            this.pLinkDeviceProps = pLinkDeviceProps;
        }

        public ICommand ShowDevicePropsCommand
        {
            get
            {
                if (gpioPropsCommand == null)
                {
                    // The command can always execute. A parameter that is not a Window becomes
                    // null and leaves the dialog without an owner.
                    gpioPropsCommand = new RelayCommand(param =>
                    ExecuteDevicePropsCommand(param as Window),
                    param =>
                    {
                        return true;
                    });
                }
                return gpioPropsCommand;
            }
        }

        private void ExecuteDevicePropsCommand(Window window)
        {
            var propsVM = new ExpanderPropVM(parentDevice.IdOfDevice, parentDevice.Kernel,
                parentDevice.CommunicationManager, pLinkDeviceProps, pLinkId);
            var dialog = new ExpanderPropDlg() { DataContext = propsVM, Owner = window };
            // Blocks until the modal dialog closes, so the view model is disposed only after the
            // user has finished with it.
            dialog.ShowDialog();
            propsVM.Dispose();
            // An empty property name, by INotifyPropertyChanged convention, tells bindings that
            // any property may have changed, so values such as ExpanderName are read again after
            // edits made in the dialog.
            RaisePropertyChanged(string.Empty);
        }

        private IList<GPIOPin> gPIOPins;
        private uint pLinkId;
        private IPLinkDeviceProps pLinkDeviceProps;
        private IList<GPIOFlyWeight> gpioFlyWeights;
       
        private Device parentDevice;

        private ICommand gpioPropsCommand;

        public IList<GPIOPin> GPIOPins
        {
            get
            {
                return gPIOPins;
            }
        }

        /// <summary>
        /// Input and output views split the same cached list, so each flyweight appears in exactly
        /// one of them. Every pin type other than Logic_Input counts as output.
        /// </summary>
        public IEnumerable<GPIOFlyWeight> InPutPins {
            get {
                return GpioFlyWeights.Where(weight => weight.GPIOPin.PinType == EGPIOPinType.Logic_Input);
            }
        }

        public IEnumerable<GPIOFlyWeight> OutPutPins
        {
            get
            {
                return GpioFlyWeights.Where(weight => weight.GPIOPin.PinType != EGPIOPinType.Logic_Input);
            }
        }

        internal bool IsOnline
        {
            get
            {
                return parentDevice.IsOnline;
            }
        }

        public uint PLinkId
        {
            get
            {
                return pLinkId;
            }
        }

        public string ExpanderName
        {
            get
            {
                return pLinkDeviceProps.Name;
            }
        }
        public string DetailedName
        {
            get
            {
                return pLinkDeviceProps.PLinkProductID.ToString();
            }
        }

        internal bool DividerAllocationUpdate
        {
            get { return parentDevice.DividerAllocationUpdate; }
        }

        /// <summary>
        /// The value is constant. Only the notification under this name matters, and Device turns
        /// it into a PinIDString refresh.
        /// </summary>
        internal bool NameChanged
        {
            get
            {
                return true;
            }
        }

        public IList<GPIOFlyWeight> GpioFlyWeights
        {
            get
            {
                if (gpioFlyWeights == null)
                {
                    gpioFlyWeights = new List<GPIOFlyWeight>();

                    foreach (var pin in GPIOPins.OrderBy(x => x.PinNumber))
                    {
                        // Each flyweight is given the parent Device rather than this expander, and
                        // true as its last argument, whereas Device passes false for native pins.
                        var weight = new GPIOFlyWeight(pin, parentDevice, IsOnline, true);
                        weight.Register(nameof(GPIOFlyWeight.DividerAllocationUpdate), () => { RaisePropertyChanged(nameof(DividerAllocationUpdate)); });
                        weight.Register(nameof(GPIOFlyWeight.Name), () => { RaisePropertyChanged(nameof(NameChanged)); });
                        gpioFlyWeights.Add(weight);
                    }
                }
                return gpioFlyWeights;
            }
        }
        public Device ParentDevice { get => parentDevice; }

        /// <summary>
        /// Disposes the flyweights this expander owns. Device relies on this call for all expander
        /// pins.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            foreach (var gpioFlyWeight in GpioFlyWeights)
            {
                gpioFlyWeight.Dispose();
            }
        }

    }
}
