/*
 * Wraps one device from the kernel model as a view model that splits its GPIO pins into native
 * pins, whose host p-link ID is 0, and pins on p-link expanders, and wraps each pin in a
 * GPIOFlyWeight. Pin lists, flyweights and expanders are built lazily on first read and then
 * cached, and nothing in this class resets them. Native flyweights are held directly and expander
 * flyweights through their GpioExpander. Change notifications from both are relayed as
 * DividerAllocationUpdate and PinIDString changes. SelectedGPIOPin keeps at most one flyweight
 * marked selected across native and expander pins, and Dispose releases the native flyweights and
 * the expanders.
 */
using Common;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using TNGPIOConfig.Views;
using ViewModelSupport;
using static Common.Devices.PlinkDeviceInfo;

namespace TNGPIOConfig.ViewModels
{
    public class Device : ViewModelBase
    {
        #region Constructor

        /// <summary>
        /// The public constructor chains here first, so deviceName is set to "" and then
        /// overwritten with the passed name.
        /// </summary>
        internal Device()
        {
            deviceName = "";
        }

        public Device(string deviceName, uint idOfDevice, Kernel kernel, IRoomResources roomModel,
            ICommunicationManager communicationManager, IKernelManager kernelManager, uint activeSubroomId, uint activeConfigID, bool isOnline) : this()
        {
            this.deviceName = deviceName;
            this.idOfDevice = idOfDevice;
            this.kernel = kernel;
            this.roomModel = roomModel;
            this.communicationManager = communicationManager;
            this.kernelManager = kernelManager;
            this.isOnline = isOnline;
            gpioOverrideStatus = isOnline;
            ActiveSubroomId = activeSubroomId;
            ActiveConfigID = activeConfigID;
        }
        #endregion

        #region Local Declarative Memebers
        
		private string deviceName;
        private uint idOfDevice;
        private IList<GPIOPin> gPIOPins;
        private Kernel kernel;
        private IRoomResources roomModel;
        private IList<GPIOFlyWeight> gPIOFlyWeights;
        private ICommunicationManager communicationManager;
        private IKernelManager kernelManager;
        private bool isOnline;
        private bool gpioOverrideStatus;
        private IList<GpioExpander> gpioExpanders;
        private IList<GPIOPin> nativePins;
        private IList<GPIOPin> expanderPins;
        private IList<GPIOFlyWeight> nativeFlyWeights;
        private GPIOFlyWeight selectedGPIOPin;
        #endregion

        #region Properties
        internal IRoomResources RoomModel
        {
            get
            {
                return roomModel;
            }

        }

        /// <summary>
        /// Lists native pins first and then expander pins, each in the order the kernel returned
        /// them, unsorted. The ?? is needed because ExpanderPins stays null for a device with no
        /// p-links.
        /// </summary>
        internal IList<GPIOPin> GPIOPins
        {
            get
            {
                if (gPIOPins == null)
                {
                    // Cached on first read, so pins the kernel adds later are not picked up by
                    // this instance.
                    gPIOPins = NativePins.Concat(ExpanderPins ?? Enumerable.Empty<GPIOPin>()).ToList();
                }
                return gPIOPins;
            }
       
        }

        internal Kernel Kernel
        {
            get
            {
                return kernel;
            }
        }

        /// <summary>
        /// Gets the divider Contact closures.
        /// </summary>
        /// <value>
        /// The divider contact closures collection.
        /// </value>
        internal IEnumerable<GPIOFlyWeight> DividerAllocatedFlyWeights
        {
            get
            {
                return GPIOFlyWeights?.Where(flyWeight => flyWeight.IsDivider);
            }
        }

        public string DeviceName
        {
            get
            {
                return deviceName;
            }
        }

        internal uint IdOfDevice
        {
            get
            {
                return idOfDevice;
            }
        }

        internal bool DividerAllocationUpdate
        {
            get;
        }

        /// <summary>
        /// Yields flyweights expander by expander, in GpioExpanders order, so every expander
        /// flyweight comes from the same cached list that its GpioExpander owns and disposes.
        /// </summary>
        internal IEnumerable<GPIOFlyWeight> ExpanderFlyWeights
        {
            get
            {
                foreach (var item in GpioExpanders)
                {
                    foreach (var subitem in item.GpioFlyWeights)
                    {
                        yield return subitem;
                    }
                }
            }
        }

        public IEnumerable<GPIOPin> NativePins
        {
            get
            {
                if(nativePins == null)
                {
                    var pins = kernel.GetGPIOPinsByDevice(idOfDevice);
                    // A host p-link ID of 0 marks a pin that sits on the device itself rather than
                    // on an expander.
                    nativePins = (pins.Where(pin => (pin.HostPlinkDeviceID == 0))).ToList();
                }
                return nativePins;
            }
        }
        public IEnumerable<GPIOPin> ExpanderPins
        {
            get
            {
                if (expanderPins == null)
                {
                    var pins = kernel.GetGPIOPinsByDevice(idOfDevice);
                    // With no p-links the field is left null, so the getter returns null and
                    // queries the kernel again on each read until a p-link exists.
                    if (kernel.GetAllPLinkForDevice(IdOfDevice).Count > 0)
                    {
                        expanderPins = pins.Where(pin => (pin.HostPlinkDeviceID != 0)).ToList ();
                    }
                }

                return expanderPins;
            }
        }

        public bool AreExpandersAvailable
        {
            get
            {
                // Only GPIO expander p-links count here, while ExpanderPins accepts any p-link, so
                // the two can disagree for other product IDs.
                return kernel.GetAllPLinkForDevice(IdOfDevice).Where(x => x.PLinkProductID == PlinkProductID.CP2_GPIO_Expander).Any();
            }
        }

        public string DeviceBasedExpanderName
        {
            get
            {
                return DeviceName + " Expander";
            }
        }

        public IList<GpioExpander> GpioExpanders
        {
            get
            {
                if (gpioExpanders == null) 
                {
                    gpioExpanders = new List<GpioExpander>();
                    // When this is true the device has at least one p-link, so ExpanderPins has
                    // been filled and is not null in the query below.
                    if (AreExpandersAvailable)
                    {
                        // Grouping by host p-link ID gives one GpioExpander per expander. For
                        // example, pins hosted on IDs 5, 5 and 7 give two expanders, one with two
                        // pins and one with one.
                        var expanderPins = ExpanderPins.Where(pin => (pin.HostPlinkDeviceID != 0)).GroupBy(x => x.HostPlinkDeviceID);
                        var pLinks = kernel.GetAllPLinkForDevice(IdOfDevice);
                        foreach (var expPins in expanderPins)
                        {
                            var exId = expPins.Key;
                            // First throws if no p-link has an ID equal to the host ID, so
                            // every expander pin must map to a listed p-link.
                            var pLinkProp = pLinks.Where(x => x.ID == exId).First();
                            var gpioExp = new GpioExpander(expPins.ToList(), exId, pLinkProp, this);
                            // A name change inside the expander changes the text PinIDString may
                            // show, so it is re-raised on the device.
                            gpioExp.Register(nameof(GpioExpander.NameChanged), () => { RaisePropertyChanged(nameof(PinIDString)); });
                            gpioExp.Register(nameof(GpioExpander.DividerAllocationUpdate), () => { RaisePropertyChanged(nameof(DividerAllocationUpdate)); });

                            gpioExpanders.Add(gpioExp);
                        }
                    }
                }

                return gpioExpanders;
            }
        }

        public IList<GPIOFlyWeight> GPIOFlyWeights
        {
            get
            {
                if(gPIOFlyWeights == null)
                {
                    // Native flyweights come first, sorted by pin number, followed by each
                    // expander's flyweights, also sorted within their expander.
                    gPIOFlyWeights = NativeFlyWeights.Concat(ExpanderFlyWeights).ToList();
                }

                return gPIOFlyWeights;
            }
        }

        public IEnumerable<GPIOFlyWeight> NativeFlyWeights
        {
            get
            {
                if (nativeFlyWeights == null)
                {
                    nativeFlyWeights = new List<GPIOFlyWeight>();

                    // Sorting by PinNumber fixes the display order independently of the order in
                    // which the kernel returns the pins.
                    foreach (var pin in NativePins.OrderBy(x=>x.PinNumber))
                    {
                        // The last argument is false here, while GpioExpander passes true for its
                        // pins. Both kinds receive this device as their parent.
                        var weight = new GPIOFlyWeight(pin, this, isOnline, false);
                        weight.Register(nameof(GPIOFlyWeight.DividerAllocationUpdate), () => { RaisePropertyChanged(nameof(DividerAllocationUpdate)); });
                        weight.Register(nameof(GPIOFlyWeight.Name), () => { RaisePropertyChanged(nameof(PinIDString)); });
                        nativeFlyWeights.Add(weight);
                    }
                }
                return nativeFlyWeights;
            }
        }
        #endregion


        public bool IsAnyPinActive
        {
            get
            {
                return SelectedGPIOPin != null;
            }
        }


        /// <summary>
        /// For a selected native pin 3 described as "Mic" on a device named "Amp", the result is
        /// "Device: Amp, Pin-No: 3, Pin-Name: Mic". For an expander pin, the product ID of its host
        /// p-link is inserted after the device name.
        /// </summary>
        public string PinIDString
        {
            get
            {
                if (IsAnyPinActive)
                {
                    if (SelectedGPIOPin.IsNotExpanderPin)
                    {
                        return "Device: " + DeviceName + ", Pin-No: " + SelectedGPIOPin.PinNumber.ToString() + ", Pin-Name: " + SelectedGPIOPin.PinDescription;
                    }
                    else
                    {
                        // Looks up the p-link by the pin's host ID on every read, so the text
                        // follows the kernel's current product ID.
                        return "Device: " + DeviceName + ", Expander: " + kernel.GetPLinkDevice(SelectedGPIOPin.GPIOPin.HostPlinkDeviceID).PLinkProductID.ToString() + ", Pin-No: " + SelectedGPIOPin.PinNumber.ToString() + ", Pin-Name: " + SelectedGPIOPin.PinDescription;
                    }
                }
                else
                {
                    return "Device: " + DeviceName; 
                }
            }
        }
        /// <summary>
        /// Forwards the subroom and config IDs to every native and expander flyweight.
        /// </summary>
        internal void ObserveConfigChange(uint subroomID, uint configID)
        {
            foreach (var item in GPIOFlyWeights)
            {
                item.ObserveConfigChange(subroomID, configID);
            }
        }
        /// <summary>
        /// Clears the flag on all flyweights, not only the previous selection, so no stale
        /// selection survives a change.
        /// </summary>
        private void ResetSelectionParameter()
        {
            foreach (var item in GPIOFlyWeights)
            {
                item.IsSelected = false;
            }
        }

        public GPIOFlyWeight SelectedGPIOPin
        {
            get
            {
                return selectedGPIOPin;
            }
            set
            {
                // Setting the same flyweight again does nothing and raises no notifications.
                if (selectedGPIOPin != value)
                {
                    ResetSelectionParameter();
                    RaisePropertyChanged(nameof(Device.SelectedGPIOPin));
                    selectedGPIOPin = value;
                    // Assigning null leaves every pin unselected, makes IsAnyPinActive false and
                    // reduces PinIDString to the device name only.
                    if(selectedGPIOPin != null)
                    {
                        selectedGPIOPin.IsSelected = true;
                    }

                    RaisePropertyChanged(nameof(IsAnyPinActive));
                    RaisePropertyChanged(nameof(PinIDString));
                    RaisePropertyChanged(nameof(Device.SelectedGPIOPin));
                }
            }
        }

        public ICommunicationManager CommunicationManager => communicationManager;
        public IKernelManager KernelManager => kernelManager;
        public bool IsOnline => isOnline;
        public uint ActiveSubroomId { get; private set; }
        public uint ActiveConfigID { get; private set; }

        /// <summary>
        /// Expander flyweights are not disposed directly here, because each GpioExpander disposes
        /// its own flyweights in its Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            foreach (var gpioFlyWeight in NativeFlyWeights)
            {
                gpioFlyWeight.Dispose();
            }

            foreach (var gpioExpander in GpioExpanders)
            {
                gpioExpander.Dispose();
            }
        }
    }
}
